// Stand-in for LocalAuthentication (Xamarin.iOS): this device has no biometrics set up.
using Foundation;

namespace LocalAuthentication
{
    public class LAContext : NSObject
    {
    }
}
