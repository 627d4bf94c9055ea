using BraveRel.Contracts.Model.Feeds;
using BraveRel.Core.ViewModels.Base;

namespace BraveRel.Core.ViewModels.Common
{
    // One feed, the one the list opened last.
    public class FeedsDetailsViewModel : BaseViewModel
    {
        internal static FeedsNotificationModel Feed;

        public string Title { get; set; } = Feed?.title;
        public string Description { get; set; } = Feed?.description;
    }
}
