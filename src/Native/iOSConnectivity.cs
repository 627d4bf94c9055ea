/*
 * Implements IInternetConnectivity by reporting a connection only when Reachability finds the host
 * named in Settings.InternetConnectivityHostName reachable, and false otherwise.
 */
using SystemConfiguration;
using UIKit;
using BraveRel.Contracts.Native;
using BraveRel.Core.Classes;

namespace BraveRel.iOS.Native
{
    public class iOSConnectivity:IInternetConnectivity
    {

        public bool IsConnected()
        {
            bool isConnected = false;


            if (Reachability.IsHostReachable(Settings.InternetConnectivityHostName))
            {
                isConnected = true;
            }


            return isConnected;
        }
    }
}
