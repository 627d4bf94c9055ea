using System.Net;
using System.Net.Sockets;

namespace BraveRel.iOS.Native
{
    /// <summary>
    /// Tells whether a host name can be reached from the device.
    /// </summary>
    public static class Reachability
    {
        public static bool IsHostReachable(string host)
        {
            if (string.IsNullOrEmpty(host))
            {
                return false;
            }
            try
            {
                return Dns.GetHostAddresses(host).Length > 0;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
