/*
 * Xunit tests that build a fresh MainViewModel each time and check its seeded users and bookings,
 * that setting a booking's UserID raises change events for UserID and UserName, and that adding
 * then removing a DataRows entry raises one Add and one Remove event.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xunit;

namespace ComboBinding.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void NewViewModelHoldsTheWindowsUsersAndBookings()
        {
            MainViewModel viewModel = new MainViewModel();

            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, viewModel.Users.Select(u => u.UserID));
            Assert.Equal(new[] { "user 1", "user 2", "user 3", "user 4", "user 5" }, viewModel.Users.Select(u => u.UserName));
            Assert.Equal(5, viewModel.DataRows.Count);
            // Exactly one seeded booking has UserID 7, and the next line checks that no user
            // carries that ID.
            TimeBooking orphan = Assert.Single(viewModel.DataRows, b => b.UserID == 7);
            Assert.DoesNotContain(viewModel.Users, u => u.UserID == orphan.UserID);
        }

        [Fact]
        public void ChoosingABookingsUserRenamesItAndAnnouncesBoth()
        {
            TimeBooking booking = new MainViewModel().DataRows[0];
            List<string> changed = new List<string>();
            booking.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            booking.UserID = 4;

            // The expected name is capitalised "User 4", unlike the "user 4" in Users.
            Assert.Equal("User 4", booking.UserName);
            // Exactly these two events must arrive, UserID before UserName.
            Assert.Equal(new[] { "UserID", "UserName" }, changed);
        }

        [Fact]
        public void AddingAndRemovingBookingsIsAnnounced()
        {
            MainViewModel viewModel = new MainViewModel();
            List<NotifyCollectionChangedAction> actions = new List<NotifyCollectionChangedAction>();
            viewModel.DataRows.CollectionChanged += (sender, e) => actions.Add(e.Action);
            TimeBooking booking = new TimeBooking() { BookingID = 6, UserID = 5 };

            viewModel.DataRows.Add(booking);
            viewModel.DataRows.Remove(booking);

            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove }, actions);
        }
    }
}
