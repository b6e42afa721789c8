/*
 * Holds the data a window binds to: a fixed list of users and an observable collection of time
 * bookings, where each row can report its own property changes. Every class derives from
 * ViewModelBase, whose OnPropertyChanged raises PropertyChanged so that bound views refresh after
 * a setter runs. MainViewModel builds both lists once in its constructor and exposes them through
 * DataRows and Users. A TimeBooking keeps its UserName in step with its UserID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ComboBinding
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name, and does nothing when no handler is
        /// subscribed.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }

    public class MainViewModel : ViewModelBase
    {
        TimeBookingRows dataRows;

        /// <summary>
        /// Seeds five users with IDs 1 to 5 and five booking rows, then publishes the rows through
        /// DataRows.
        /// </summary>
        public MainViewModel()
        {
            Users = new List<User>()
            {
                new User()
                {
                    UserID = 1,
                    UserName="user 1", 
                },
                new User()
                {
                    UserID = 2,
                    UserName="user 2", 
                },
                new User()
                {
                    UserID = 3,
                    UserName="user 3", 
                },
                new User()
                {
                    UserID = 4,
                    UserName="user 4", 
                },
                new User()
                {
                    UserID = 5,
                    UserName="user 5", 
                }
            };

            TimeBookingRows rows = new TimeBookingRows();
            rows.Add(new TimeBooking()
            {
                BookingID = 1,
                BookingDate = DateTime.Now,
                UserID = 1
            });

            rows.Add(new TimeBooking()
            {
                BookingID = 2,
                BookingDate = DateTime.Now.AddDays(10),
                UserID = 4
            });

            rows.Add(new TimeBooking()
            {
                BookingID = 3,
                BookingDate = DateTime.Now.AddDays(16),
                UserID = 3
            });

            // This row's UserID of 7 matches no User in Users, so a lookup by ID against that list
            // finds nothing for this row.
            rows.Add(new TimeBooking()
            {
                BookingID = 3,
                BookingDate = DateTime.Now.AddDays(16),
                UserID = 7,
                Notes = "Here the user details are missing in the comboboxes row sources."
            });

            rows.Add(new TimeBooking()
            {
                BookingID = 3,
                BookingDate = DateTime.Now.AddDays(16),
                UserID = 2
            });

            // Assigning through the property rather than the field also raises a DataRows change
            // notification.
            this.DataRows = rows;
        }

        public TimeBookingRows DataRows
        {
            get { return dataRows; }
            set
            {
                dataRows = value;
                OnPropertyChanged("DataRows");
            }
        }

        List<User> users;
        public List<User> Users
        {
            get { return users; }
            set
            {
                users = value;
                OnPropertyChanged("Users");
            }
        }
    }

    /// <summary>
    /// ObservableCollection reports adds and removals to bound views, and this subclass adds
    /// nothing beyond that.
    /// </summary>
    public class TimeBookingRows : ObservableCollection<TimeBooking>
    {
        public TimeBookingRows()
        { }
    }

    public class TimeBooking : ViewModelBase
    {
        int bookingID;
        public int BookingID
        {
            get { return this.bookingID; }
            set
            {
                this.bookingID = value;
                OnPropertyChanged("BookingID");
            }
        }

        DateTime bookingDate;
        public DateTime BookingDate
        {
            get { return this.bookingDate; }
            set
            {
                this.bookingDate = value;
                OnPropertyChanged("BookingDate");
            }
        }

        int userID;
        public int UserID
        {
            get { return userID; }
            // Setting the ID also rewrites UserName, so UserID 4 gives "User 4", and raises change
            // notifications for both properties.
            set
            {
                userID = value;
                OnPropertyChanged("UserID");
                //Change the name whenever the id is changed
                this.UserName = string.Format("User {0}",userID);
                OnPropertyChanged("UserName");
            }
        }

        string userName;
        public string UserName
        {
            get { return userName; }
            // The private setter raises no notification, so the UserID setter raises the UserName
            // change after assigning it.
            private set { userName = value; }
        }

        public string Notes { get; set; }
    }

    /// <summary>
    /// A user entry whose UserName is set directly and raises its own change notification, unlike
    /// the derived name in TimeBooking.
    /// </summary>
    public class User : ViewModelBase
    {
        int userID;
        public int UserID
        {
            get { return userID; }
            set
            {
                userID = value;
                OnPropertyChanged("UserID");
            }
        }

        string userName;
        public string UserName
        {
            get { return userName; }
            set { userName = value; OnPropertyChanged("UserName"); }
        }
    }
}
