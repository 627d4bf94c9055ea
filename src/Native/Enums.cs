/*
 * Defines network reachability states with fixed values 0 to 2, and a nested set of storyboard
 * name constants for the report and badge access screens.
 */
namespace BraveRel.iOS.Native
{
    public enum NetworkStatus
    {
        /// <summary>
        /// NotReachable is 0, so a default NetworkStatus means no connection.
        /// </summary>
        NotReachable = 0,
        ReachableViaCarrierDataNetwork=1,
        ReachableViaWiFiNetwork=2
    }

    public static class iOSConstants
    {

        public static class StoryBoard {
            
            public const string BombThreatReport = "BombThreatReport";
            public const string CustomerThreat = "CustomerThreat";
            public const string Theft = "Theft";
            public const string Fraud = "Fraud";
            public const string SuspiciousCall = "SuspiciousCall";
            public const string ManageBadgeAccess = "ManageBadgeAccess";
            public const string ReportSuspiciousPersonVehicle = "ReportSuspiciousPersonVehicle";
        }
    }

}
