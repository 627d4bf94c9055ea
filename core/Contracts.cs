/*
 * Shared contracts: the connectivity check that ApiClient consults before each request when one is
 * registered, the feed row, and the unread-feed list the badge reads.
 */
using System.Collections.Generic;

namespace BraveRel.Contracts.Native
{
    public interface IInternetConnectivity
    {
        bool IsConnected();
    }
}

namespace BraveRel.Contracts.Model.Feeds
{
    public class FeedsNotificationModel
    {
        public int id { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string location { get; set; }
        public bool isRead { get; set; }
    }

    // The unread feeds of the signed-in user: what the bell's badge counts.
    public class NotificationFeedsDataModel
    {
        /// <summary>
        /// Null until the feeds are first loaded, and set back to null at sign-out.
        /// </summary>
        public static List<FeedsNotificationModel> UnReadFeedsNotificationsList { get; set; }
    }
}

namespace BraveRel.Core.Model
{
    public class ChoiceModel
    {
        public string Item { get; set; }
    }
}

namespace BraveRel.API.Response.HR4U
{
    public class DirectReport
    {
    }
}
