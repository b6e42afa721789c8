/*
 * Builds the window from its markup, then sets a new MainViewModel as the data context that the
 * window's bindings read.
 */
using System.Windows;
using System.Windows.Controls;

namespace ComboBinding
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            this.DataContext = new MainViewModel();
        }
    }
}
