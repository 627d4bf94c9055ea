using System;
using Foundation;
using Firebase.Core;
using Firebase.CloudMessaging;
using Firebase.Crashlytics;
using UIKit;
using MvvmCross.Core.ViewModels;
using CoreGraphics;
using MvvmCross.Platform;
using ObjCRuntime;
using MvvmCross.iOS.Platform;
using BraveRel.Core.Classes;
using BraveRel.Core.Enum;
using UserNotifications;
using Firebase.InstanceID;
using System.Net.Http;

namespace BraveRel.iOS
{
    // The UIApplicationDelegate for the application. This class is responsible for launching the
    // User Interface of the application, as well as listening (and optionally responding) to application events from iOS.
    [Register("AppDelegate")]
    public class AppDelegate : MvxApplicationDelegate, IUNUserNotificationCenterDelegate
    {
        // class-level declarations
        public override UIWindow Window
        {
            get;
            set;
        }
        
        /// <summary>
        /// Order matters here: the window exists before Setup because Setup is handed it, and
        /// IMvxAppStart can only be resolved after Initialize has run.
        /// </summary>
        public override bool FinishedLaunching(UIApplication app, NSDictionary options)
        {
            Window = new UIWindow(UIScreen.MainScreen.Bounds);
            var setup = new Setup(this, Window);
            setup.Initialize();

            var startup = Mvx.Resolve<IMvxAppStart>();
            // Start shows the first view before the window is made key and visible.
            startup.Start();

            Window.MakeKeyAndVisible();

            //Register for remote notitifications
            UIApplication.SharedApplication.RegisterForRemoteNotifications();

            // Set before the version check so notifications shown while the app is in front reach
            // WillPresentNotification on every path.
            UNUserNotificationCenter.Current.Delegate = this;
            // Initialize FireBase
            App.Configure();

            // App.Configure must run first, because Firebase services such as Crashlytics need the
            // default Firebase app to be configured.
            Crashlytics.Configure();

            var currentToken = InstanceId.SharedInstance.Token;

            var token = InstanceId.SharedInstance.Token;
            var tokenRefreshNotification = InstanceId.TokenRefreshNotification;
            Console.WriteLine("NewToken---->>>   " + token);
            var deviceId = UIDevice.CurrentDevice.IdentifierForVendor.ToString();

            // Each refreshed token is saved under "fcmToken", so the read at the end of this
            // method can find it on a later launch.
            InstanceId.Notifications.ObserveTokenRefresh((sender, e) =>

            {
                var refreshToken = InstanceId.SharedInstance.Token;

                // store token in Nsuser defaults.
                var userDefaults = NSUserDefaults.StandardUserDefaults;
                userDefaults.SetString(refreshToken, "fcmToken");
                UserDetails.DeviceToken = refreshToken;
            });

            // The UNUserNotificationCenter authorization API exists only from iOS 10; older
            // systems register through UIUserNotificationSettings instead.
            if (UIDevice.CurrentDevice.CheckSystemVersion(10, 0))
            {
                UNAuthorizationOptions authOptions = UNAuthorizationOptions.Alert | UNAuthorizationOptions.Badge | UNAuthorizationOptions.Sound;
                // The callback only logs the result, so startup continues whether or not
                // permission is granted.
                UNUserNotificationCenter.Current.RequestAuthorization(authOptions, (granted, error) =>
                {
                    Console.WriteLine(granted);
                });
                UNUserNotificationCenter.Current.Delegate = this;
                
            }
            else
            {
                var allNotificationTypes = UIUserNotificationType.Alert | UIUserNotificationType.Badge | UIUserNotificationType.Sound;
                var settings = UIUserNotificationSettings.GetSettingsForTypes(allNotificationTypes, null);
                UIApplication.SharedApplication.RegisterUserNotificationSettings(settings);
            }
            var prefs = NSUserDefaults.StandardUserDefaults;
            // This reads the token saved by an earlier refresh. If no refresh has happened yet,
            // StringForKey returns null and DeviceToken stays null until the observer above runs.
            UserDetails.DeviceToken = prefs.StringForKey("fcmToken");
            return true;
        }

        public override bool OpenUrl(UIApplication application, NSUrl url, string sourceApplication, NSObject annotation)
        {
            NSUrl ozeki_url = NSUrl.FromString("https://auth.example/login?response_type=token&client_id=YOUR_CLIENT_ID&redirect_uri=https://portal.example/corpsecuritymobileapp/");          

            url = ozeki_url;

            var ok = application.OpenUrl(url);

            if (!ok)
                return false;

            return true;
        }

        private async void AWSCAll()
        {
            var tokenAWS = await SAMLAdapter.GetTheSAMLREsponse("companynt\\<USERNAME>", "<PASSWORD>");
            Console.WriteLine("aaaa--->>" + (tokenAWS == null ? "no token" : "token received"));
        }

        [Export("messaging:didReceiveRegistrationToken:")]
        public void DidReceiveRegistrationToken(Messaging messaging, string fcmToken)
        {
            Console.WriteLine($"Firebase registration token: {fcmToken}");
        }

        /// <summary>
        /// Notification Delegates
        /// </summary>
        /// <param name="application">Application.</param>
        /// <param name="deviceToken">Device token.</param>
        public override void RegisteredForRemoteNotifications(UIApplication application, NSData deviceToken)
        {
            // Set the token as APNS type.
            Messaging.SharedInstance.ApnsToken = deviceToken;
        }

        #region APP LIFECYCLE
        public override void OnResignActivation(UIApplication application)
        {
            // Invoked when the application is about to move from active to inactive state.
            // This can occur for certain types of temporary interruptions (such as an incoming phone call or SMS message) 
            // or when the user quits the application and it begins the transition to the background state.
            // Games should use this method to pause the game.
        }
        #endregion

        /// <summary>
        /// On Notification Recieved
        /// </summary>
        /// <param name="application">Application.</param>
        /// <param name="userInfo">User info.</param>
        /// <param name="completionHandler">Completion handler.</param>
        public override void DidReceiveRemoteNotification(UIApplication application, NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler)
        {
            // The visible notification is displayed in iOS
            // So We can not process our custom data
            // So We can not redirect users to perform specific action.

            Messaging.SharedInstance.AppDidReceiveMessage(userInfo);

            NSString[] values = new NSString[] { new NSString("Event_type") };
            NSObject[] keys = new NSObject[] { new NSString("Recieve_Notification") };
            NSDictionary<NSString, NSObject> remoteInfo = NSDictionary<NSString, NSObject>.FromObjectsAndKeys(values, keys, values.Length);

            // Payload fields are read only while the app is active. The as-casts and ?. give null
            // for a missing or wrongly typed entry instead of throwing.
            if (application.ApplicationState == UIApplicationState.Active)
            {
                System.Diagnostics.Debug.WriteLine(userInfo);

                NSDictionary aps = userInfo["aps"] as NSDictionary;
                NSDictionary alerts = aps?["alert"] as NSDictionary;
                NSString alert = alerts?["body"] as NSString;
                NSString title = alerts?["title"] as NSString;
            }
            // The completion handler must be called on every path; it always reports NewData,
            // whatever the payload held.
            completionHandler(UIBackgroundFetchResult.NewData);
        }

        #region UNUserNotificationCenterDelegate

        /// <summary>
        /// iOS calls this only for notifications that arrive while the app is in the foreground.
        /// </summary>
        [Export("userNotificationCenter:willPresentNotification:withCompletionHandler:")]
        public void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler)
        {
            string notificationTitle = notification.Request.Content.Title; 
            string message = notification.Request.Content.Body;

            debugAlert(notificationTitle, message);
            // The alert above shows it, so the system adds no banner of its own.
            completionHandler(UNNotificationPresentationOptions.None);
        }
        #endregion

        private void debugAlert(string title, string message)
        {
            // A null title or message is replaced with placeholder text, so the alert never shows
            // empty fields.
            var DebugAlert = new UIAlertView(title ?? "Title", message ?? "Message",null,"Cancel","OK");
            DebugAlert.Show();
        }

        #region APP LIFECYCLE
        public override void DidEnterBackground(UIApplication application)
        {
            // Use this method to release shared resources, save user data, invalidate timers and store the application state.
            // If your application supports background execution this method is called instead of WillTerminate when the user quits.
        }
        #endregion

        #region APP LIFECYCLE
        public override void WillEnterForeground(UIApplication application)
        {
            // Called as part of the transiton from background to active state.
            // Here you can undo many of the changes made on entering the background.
        }
        #endregion

        #region APP LIFECYCLE
        public override void OnActivated(UIApplication application)
        {
            // Restart any tasks that were paused (or not yet started) while the application was inactive.
            // If the application was previously in the background, optionally refresh the user interface.
        }
        #endregion

        #region APP LIFECYCLE
        public override void WillTerminate(UIApplication application)
        {
            // Every shared cookie is deleted, so the next launch starts the web login without the
            // previous session.
            var cookieStore = NSHttpCookieStorage.SharedStorage;
            foreach (var cookie in cookieStore.Cookies)
                cookieStore.DeleteCookie(cookie);
        }
        #endregion
    }
}
