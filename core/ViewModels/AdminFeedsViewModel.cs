/*
 * Admin screen that sends a feed. GetLocations fills the picker from the lookups. The send command
 * validates the entries, posts to feeds with the sender's user name, and closes the screen only
 * when the post succeeded.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BraveRel.Contracts.Model;
using BraveRel.Core.Classes;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.ViewModels
{
    // Send Feeds (admins): location, title (30 characters at most) and message go to every user's feeds, unread.
    public class AdminFeedsViewModel : BaseViewModel
    {
        public const int TitleLimit = 30;
        string location, title, message;

        public AdminFeedsViewModel()
        {
            SendPushNotificationCommand = new MvxAsyncCommand(SendAsync);
        }

        public List<LocationsForNotifications> LocationsList { get; private set; } = new List<LocationsForNotifications>();
        public LocationsForNotifications SelectedLocation { get; set; }
        public string Location { get => location; set => SetProperty(ref location, value); }
        public string Title { get => title; set => SetProperty(ref title, value); }
        public string Message { get => message; set => SetProperty(ref message, value); }
        public IMvxCommand SendPushNotificationCommand { get; }

        // The server's list, loaded with the lookups after sign-in.
        public Task GetLocations()
        {
            LocationsList = LookupData.Get<LocationsForNotifications>("locationsForNotifications");
            return Task.CompletedTask;
        }

        public bool ValidateInputData()
        {
            // This runs first so that Title is known to be non-null before its Length is read.
            if (!RequireFields(("Location", Location), ("Title", Title), ("Message", Message)))
                return false;
            // The length is counted before trimming, so 30 letters plus a trailing space are
            // refused even though the sent title would fit.
            if (Title.Length <= TitleLimit)
                return true;
            ShowMessage($"Title can have at most {TitleLimit} characters.");
            return false;
        }

        async Task SendAsync()
        {
            if (!ValidateInputData())
                return;
            // The location text and SelectedLocation are set separately; with no selection,
            // locationId is sent as null.
            var feed = new { title = Title.Trim(), description = Message.Trim(), location = Location, locationId = SelectedLocation?.locationid, sentBy = UserDetails.userName };
            // A failed post has already shown its message; the screen stays open with the entries
            // kept.
            if (await Api.PostAsync<JObject>("feeds", feed) == null)
                return;
            ShowMessage("The feed was sent.");
            Close(this);
        }
    }

    // FeedViewController's view model (that screen is not reached).
    public class FeedsViewModel : Dashboard.NotificationFeedsViewModel
    {
    }
}
