// Stand-in for LocalAuthentication (Xamarin.iOS): this device has no biometrics set up.
using Foundation;

namespace LocalAuthentication
{
    public enum LAPolicy { DeviceOwnerAuthenticationWithBiometrics = 1, DeviceOwnerAuthentication = 2 }

    public class LAContext : NSObject
    {
        public bool CanEvaluatePolicy(LAPolicy policy, out NSError error)
        {
            error = new NSError(new NSString("com.apple.LocalAuthentication"), -7,
                new NSDictionary(NSError.LocalizedDescriptionKey, new NSString("No identities are enrolled.")));
            return false;
        }
    }
}
