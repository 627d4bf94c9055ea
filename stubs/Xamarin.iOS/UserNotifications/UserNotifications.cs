// Stand-in for UserNotifications (Xamarin.iOS): the notification center; the console's `notify` hands a notification to its delegate.
using System;
using Foundation;
using UIKit;

namespace UserNotifications
{
    /// <summary>
    /// The iOS enum also declares further flags, such as Provisional and CriticalAlert; only these
    /// three are declared here.
    /// </summary>
    [Flags] public enum UNAuthorizationOptions : ulong { None = 0, Badge = 1, Sound = 2, Alert = 4 }

    /// <summary>
    /// Only None is declared here, while iOS also defines Badge, Sound, Alert, List and Banner.
    /// </summary>
    [Flags] public enum UNNotificationPresentationOptions : ulong { None = 0 }

    public interface IUNUserNotificationCenterDelegate { }

    public class UNUserNotificationCenter : NSObject
    {
        public static UNUserNotificationCenter Current { get; } = new UNUserNotificationCenter();
        public IUNUserNotificationCenterDelegate Delegate { get; set; }

        // Permission is granted; the answer comes later, as iOS answers after the user's choice.
        public void RequestAuthorization(UNAuthorizationOptions options, Action<bool, NSError> completionHandler) =>
            DeviceConsole.Later(() => completionHandler?.Invoke(true, null));

        internal string Present(string title, string body)
        {
            var n = new UNNotification(new UNNotificationRequest(Guid.NewGuid().ToString(), new UNNotificationContent { Title = title, Body = body }));
            Action<UNNotificationPresentationOptions> done = o => { };
            if (TryInvokeExport(Delegate, "userNotificationCenter:willPresentNotification:withCompletionHandler:", out _, this, n, done)) return null;
            var m = Delegate?.GetType().GetMethod("WillPresentNotification", new[] { typeof(UNUserNotificationCenter), typeof(UNNotification), typeof(Action<UNNotificationPresentationOptions>) });
            if (m == null) return "no notification center delegate takes the notification";
            m.Invoke(Delegate, new object[] { this, n, done });
            return null;
        }
    }

    public class UNNotification : NSObject
    {
        internal UNNotification(UNNotificationRequest request) { Request = request; Date = NSDate.Now; }
        public UNNotificationRequest Request { get; }
        public NSDate Date { get; }
    }

    public class UNNotificationRequest : NSObject
    {
        internal UNNotificationRequest(string identifier, UNNotificationContent content) { Identifier = identifier; Content = content; }
        public string Identifier { get; }
        public UNNotificationContent Content { get; }
    }

    public class UNNotificationContent : NSObject
    {
        public string Title { get; internal set; }
        public string Body { get; internal set; }
    }
}
