// Stand-in for SystemConfiguration (Xamarin.iOS): the app only imports the namespace (its Reachability uses DNS); one real enum keeps it declared.
namespace SystemConfiguration
{
    public enum NetworkReachabilityFlags : uint { }
}
