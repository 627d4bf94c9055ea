/*
 * Lists notification feeds and marks one as read when it is opened. The list is reloaded through
 * the inherited LoadFeedsAsync on every appearance after the first. Opening a row hands the feed
 * to the detail screen through a static property, then tells the server it was read. A successful
 * response updates the row and the shared unread list.
 */
using System;
using System.Collections.Generic;
using BraveRel.Contracts.Model.Feeds;
using BraveRel.Core.Classes;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.Common;
using MvvmCross.Core.ViewModels;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.ViewModels.Dashboard
{
    // The feeds list (FeedsStoryboard): a row opens its detail and is marked read; admins open AdminFeeds to send one.
    public class NotificationFeedsViewModel : BaseViewModel
    {
        List<FeedsNotificationModel> feeds = new List<FeedsNotificationModel>();
        /// <summary>
        /// Stays false until the first ViewAppearing, so the first appearance does not reload the
        /// list.
        /// </summary>
        bool shown;

        public NotificationFeedsViewModel()
        {
            ItemSelectedCommand = new MvxCommand<FeedsNotificationModel>(Open);
            NavigateToSendNotificationsCommand = new MvxCommand(() => ShowViewModel<AdminFeedsViewModel>());
        }

        public List<FeedsNotificationModel> FeedsNotificationsList
        {
            get => feeds;
            set => SetProperty(ref feeds, value);
        }

        public IMvxCommand<FeedsNotificationModel> ItemSelectedCommand { get; }
        public IMvxCommand NavigateToSendNotificationsCommand { get; }

        public async void GetFeedNotificationsData()
        {
            var loaded = await LoadFeedsAsync();
            // A null load keeps the list already shown.
            if (loaded != null)
                FeedsNotificationsList = loaded;
        }

        // Back from a detail or from sending: the list again, with its read state.
        public override void ViewAppearing()
        {
            if (shown)
                GetFeedNotificationsData();
            shown = true;
        }

        async void Open(FeedsNotificationModel feed)
        {
            if (feed == null)
                return;
            // The detail screen reads its feed from this static, so it must be set before
            // ShowViewModel.
            FeedsDetailsViewModel.Feed = feed;
            ShowViewModel<FeedsDetailsViewModel>();
            // Already-read feeds skip the POST. A null response leaves isRead false, so the next
            // open tries again.
            if (feed.isRead || await Api.PostAsync<JObject>($"feeds/{feed.id}/read?user={Uri.EscapeDataString(UserDetails.userName ?? "")}", null) == null)
                return;
            feed.isRead = true;
            // Removes every unread entry with this id from the shared list. Its null-conditional
            // call skips the removal when that list was never loaded.
            NotificationFeedsDataModel.UnReadFeedsNotificationsList?.RemoveAll(f => f.id == feed.id);
        }
    }
}
