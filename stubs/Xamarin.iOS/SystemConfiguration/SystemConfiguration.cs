// Stand-in for SystemConfiguration (Xamarin.iOS): the app only imports the namespace (its Reachability uses DNS); one real enum keeps it declared.
using System;

namespace SystemConfiguration
{
    [Flags] public enum NetworkReachabilityFlags : uint { TransientConnection = 1, Reachable = 2, ConnectionRequired = 4, IsLocalAddress = 65536, IsDirect = 131072 }
}
