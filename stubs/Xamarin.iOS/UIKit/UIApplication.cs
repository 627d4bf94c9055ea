// Stand-in for UIKit's UIApplication and its delegate (Xamarin.iOS): launch, URL opening and push registration on the device.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Foundation;

namespace UIKit
{
    public enum UIApplicationState : long { Active, Inactive, Background }

    public enum UIBackgroundFetchResult : ulong { NewData }

    [Flags] public enum UIUserNotificationType : ulong { None = 0, Badge = 1, Sound = 2, Alert = 4 }

    public class UIUserNotificationSettings : NSObject
    {
        UIUserNotificationSettings() { }
        /// <summary>
        /// Types and categories are dropped, unlike UIKit, whose settings keep them.
        /// </summary>
        public static UIUserNotificationSettings GetSettingsForTypes(UIUserNotificationType types, NSSet categories) => new UIUserNotificationSettings();
    }

    public interface IUIApplicationDelegate { }

    public class UIApplicationDelegate : NSObject, IUIApplicationDelegate
    {
        public virtual UIWindow Window { get; set; }
        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) => true;
        public virtual bool OpenUrl(UIApplication application, NSUrl url, string sourceApplication, NSObject annotation) => false;
        public virtual void RegisteredForRemoteNotifications(UIApplication application, NSData deviceToken) { }
        public virtual void DidReceiveRemoteNotification(UIApplication application, NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler) { }
        public virtual void OnActivated(UIApplication application) { }
        public virtual void OnResignActivation(UIApplication application) { }
        public virtual void DidEnterBackground(UIApplication application) { }
        public virtual void WillEnterForeground(UIApplication application) { }
        public virtual void WillTerminate(UIApplication application) { }
    }

    public class UIApplication : UIResponder
    {
        public static UIApplication SharedApplication { get; } = new UIApplication();
        public IUIApplicationDelegate Delegate { get; set; }
        public UIWindow KeyWindow => UIWindow.Key;
        public UIApplicationState ApplicationState { get; internal set; } = UIApplicationState.Inactive;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Main(string[] args, string principalClassName, string delegateClassName)
        {
            var seen = new System.Collections.Generic.HashSet<string>();
            foreach (var a in new[] { Assembly.GetEntryAssembly(), Assembly.GetCallingAssembly() }) LoadReferences(a, seen);
            var type = NibReader.FindType(delegateClassName) ?? throw new InvalidOperationException($"no class registered as {delegateClassName}");
            DeviceConsole.Run(() =>
            {
                var app = SharedApplication;
                app.Delegate = (IUIApplicationDelegate)Activator.CreateInstance(type, true);
                var d = app.Delegate as UIApplicationDelegate;
                d?.FinishedLaunching(app, null);
                app.ApplicationState = UIApplicationState.Active;
                d?.OnActivated(app);
            });
        }

        static void LoadReferences(Assembly a, System.Collections.Generic.HashSet<string> seen)
        {
            if (a == null || !seen.Add(a.GetName().Name)) return;
            foreach (var n in a.GetReferencedAssemblies())
                if (!n.Name.StartsWith("System") && !n.Name.StartsWith("Microsoft") && n.Name != "netstandard" && n.Name != "mscorlib")
                    try { LoadReferences(Assembly.Load(n), seen); } catch (Exception) { }
        }

        /// <summary>
        /// Only prints the URL and reports success, unlike UIKit, which passes it to the system and
        /// reports whether it could be opened.
        /// </summary>
        public bool OpenUrl(NSUrl url)
        {
            DeviceConsole.Print("open " + url);
            return true;
        }

        // APNs answers later with a token made on this device.
        public void RegisterForRemoteNotifications()
        {
            var token = new byte[32];
            new Random().NextBytes(token);
            DeviceConsole.Later(() => (Delegate as UIApplicationDelegate)?.RegisteredForRemoteNotifications(this, NSData.FromArray(token)));
        }

        /// <summary>
        /// Empty body: no prompt is shown and the delegate hears nothing back, unlike UIKit.
        /// </summary>
        public void RegisterUserNotificationSettings(UIUserNotificationSettings notificationSettings) { }

        internal void Terminate()
        {
            if (Delegate is UIApplicationDelegate d) { d.OnResignActivation(this); ApplicationState = UIApplicationState.Background; d.DidEnterBackground(this); d.WillTerminate(this); }
        }
    }
}
