// Stand-in for the Firebase iOS SDK (Core, CloudMessaging, Crashlytics, InstanceID): the push token is made on the device.
using System;
using System.Collections.Generic;
using Foundation;

namespace Firebase.Core
{
    public static class App
    {
        /// <summary>
        /// Does nothing here, whereas the real call reads the app's GoogleService-Info.plist and
        /// sets up the default Firebase app.
        /// </summary>
        public static void Configure() { }
    }
}

namespace Firebase.Crashlytics
{
    // Reports crashes on the device's error stream.
    public static class Crashlytics
    {
        static bool on;
        public static void Configure()
        {
            if (on) return;
            on = true;
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Console.Error.WriteLine("crashlytics: " + e.ExceptionObject);
        }
    }
}

namespace Firebase.CloudMessaging
{
    public class Messaging : NSObject
    {
        NSData apns;
        public static Messaging SharedInstance { get; } = new Messaging();

        // The APNs token arriving is what lets the instance ID make the FCM token.
        public NSData ApnsToken
        {
            get => apns;
            set { apns = value; if (value != null) InstanceID.InstanceId.SharedInstance.Refresh(); }
        }

        public void AppDidReceiveMessage(NSDictionary message) { }
    }
}

namespace Firebase.InstanceID
{
    public class InstanceId : NSObject
    {
        static readonly List<EventHandler<NSNotificationEventArgs>> observers = new List<EventHandler<NSNotificationEventArgs>>();
        public static InstanceId SharedInstance { get; } = new InstanceId();
        public static NSString TokenRefreshNotification { get; } = new NSString("com.firebase.iid.notif.refresh-token");
        public string Token { get; private set; }

        internal void Refresh()
        {
            Token = Guid.NewGuid().ToString("N") + ":APA91b" + Guid.NewGuid().ToString("N");
            EventHandler<NSNotificationEventArgs>[] all;
            lock (observers) all = observers.ToArray();
            var args = new NSNotificationEventArgs(new NSNotification(TokenRefreshNotification, this, null));
            foreach (var h in all) h(this, args);
        }

        public static class Notifications
        {
            /// <summary>
            /// The returned object is not linked to the handler, so disposing it leaves the handler
            /// registered, unlike the observer token of a real notification.
            /// </summary>
            public static NSObject ObserveTokenRefresh(EventHandler<NSNotificationEventArgs> handler)
            {
                lock (observers) observers.Add(handler);
                return new NSObject();
            }
        }
    }
}
