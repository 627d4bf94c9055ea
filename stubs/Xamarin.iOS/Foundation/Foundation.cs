// Stand-in for Foundation (Xamarin.iOS): objects, strings, data, dates, URLs, dictionaries, notifications, bundles.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    public class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string selector) { Selector = selector; }
        public string Selector { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class OutletAttribute : ExportAttribute
    {
        public OutletAttribute() { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ActionAttribute : ExportAttribute
    {
        public ActionAttribute(string selector) : base(selector) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
    }

    public partial class NSObject : IDisposable
    {
        public static SynchronizationContext MainContext;
        static long lastHandle;
        static readonly Dictionary<IntPtr, WeakReference<NSObject>> live = new Dictionary<IntPtr, WeakReference<NSObject>>();
        IntPtr handle;

        public NSObject() { }
        public NSObject(IntPtr handle) { if (handle != IntPtr.Zero) Register(handle); }

        public IntPtr Handle
        {
            // The handle is a counter value taken on first read and registered for lookup by
            // Runtime.GetNSObject. It is not a native object pointer as in Xamarin.iOS.
            get { if (handle == IntPtr.Zero) Register(new IntPtr(Interlocked.Increment(ref lastHandle))); return handle; }
        }

        void Register(IntPtr h)
        {
            handle = h;
            lock (live) live[h] = new WeakReference<NSObject>(this);
        }

        internal static NSObject Lookup(IntPtr h)
        {
            lock (live) return live.TryGetValue(h, out var w) && w.TryGetTarget(out var o) ? o : null;
        }

        public virtual void AwakeFromNib() { }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

        protected virtual void Dispose(bool disposing) { }

        /// <summary>
        /// With no MainContext set, or when the caller already runs on it, the action runs at once,
        /// before this returns. Xamarin.iOS queues it for the main thread instead.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action)
        {
            var ctx = MainContext;
            if (ctx == null || SynchronizationContext.Current == ctx) action();
            else ctx.Post(_ => action(), null);
        }

        // Calls the method of target exported under selector (Objective-C style optional delegate methods).
        internal static bool TryInvokeExport(object target, string selector, out object result, params object[] args)
        {
            result = null;
            if (target == null) return false;
            foreach (var m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var ex = (ExportAttribute)Attribute.GetCustomAttribute(m, typeof(ExportAttribute), true);
                if (ex == null || ex.Selector != selector || m.GetParameters().Length != args.Length) continue;
                result = m.Invoke(target, args);
                return true;
            }
            return false;
        }

        public static NSObject FromObject(object obj)
        {
            switch (obj)
            {
                case null: return null;
                case NSObject o: return o;
                case string s: return new NSString(s);
                case bool b: return new NSNumber(b);
                case IConvertible c when obj.GetType().IsPrimitive: return new NSNumber(c.ToDouble(CultureInfo.InvariantCulture));
                default: throw new ArgumentException("Cannot wrap " + obj.GetType());
            }
        }
    }

    public enum NSStringEncoding : ulong { UTF8 = 4, Unicode = 10 }

    public class NSString : NSObject
    {
        readonly string value;
        public NSString(string str) { value = str ?? throw new ArgumentNullException(nameof(str)); }
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is NSString s && s.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public static implicit operator string(NSString s) => s?.value;
        public static NSString FromData(NSData data, NSStringEncoding encoding) => data == null ? null : new NSString(NSData.Enc(encoding).GetString(data.ToArray()));
    }

    public class NSNumber : NSObject
    {
        /// <summary>
        /// Every number, ints and bools included, is kept as a double, so a long above 2^53 loses
        /// digits when it passes through FromObject. Foundation's NSNumber keeps the original
        /// numeric type.
        /// </summary>
        readonly double value;
        public NSNumber(double v) { value = v; }
        public NSNumber(int v) { value = v; }
        public NSNumber(bool v) { value = v ? 1 : 0; }
        public nint NIntValue => (nint)value;
        public double DoubleValue => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
        public override bool Equals(object obj) => obj is NSNumber n && n.value == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public class NSData : NSObject
    {
        readonly byte[] bytes;
        NSData(byte[] b) { bytes = b; }
        internal static Encoding Enc(NSStringEncoding e) => e == NSStringEncoding.Unicode ? Encoding.Unicode : new UTF8Encoding(false);
        public static NSData FromString(string s) => FromString(s, NSStringEncoding.UTF8);
        public static NSData FromString(string s, NSStringEncoding encoding)
        {
            var b = Enc(encoding).GetBytes(s);
            if (encoding == NSStringEncoding.Unicode) b = Encoding.Unicode.GetPreamble().Concat(b).ToArray();
            return new NSData(b);
        }
        public static NSData FromArray(byte[] b) => new NSData((byte[])b.Clone());
        public static NSData FromFile(string path) => File.Exists(path) ? new NSData(File.ReadAllBytes(path)) : null;
        public byte[] ToArray() => (byte[])bytes.Clone();
        public Stream AsStream() => new MemoryStream(bytes, false);
        public override string ToString() => new UTF8Encoding(false).GetString(bytes);
    }

    public class NSDate : NSObject
    {
        static readonly DateTime reference = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public NSDate() : this((DateTime.UtcNow - reference).TotalSeconds) { }
        NSDate(double secs) { SecondsSinceReferenceDate = secs; }
        public double SecondsSinceReferenceDate { get; }
        public static NSDate Now => new NSDate();
        public static NSDate DistantFuture => new NSDate(63113904000.0);
        public static NSDate FromTimeIntervalSinceReferenceDate(double secs) => new NSDate(secs);
        public NSDate AddSeconds(double secs) => new NSDate(SecondsSinceReferenceDate + secs);
        public int Compare(NSDate other) => SecondsSinceReferenceDate.CompareTo(other.SecondsSinceReferenceDate);
        public static explicit operator DateTime(NSDate d) => reference.AddSeconds(d.SecondsSinceReferenceDate);
        public static explicit operator NSDate(DateTime dt) => new NSDate((dt.ToUniversalTime() - reference).TotalSeconds);
        public override bool Equals(object obj) => obj is NSDate d && d.SecondsSinceReferenceDate == SecondsSinceReferenceDate;
        public override int GetHashCode() => SecondsSinceReferenceDate.GetHashCode();
        public override string ToString() => ((DateTime)this).ToString("yyyy-MM-dd HH:mm:ss +0000", CultureInfo.InvariantCulture);
    }

    public class NSUuid : NSObject
    {
        readonly Guid guid;
        public NSUuid() { guid = Guid.NewGuid(); }
        public string AsString() => guid.ToString().ToUpperInvariant();
        public override string ToString() => AsString();
    }

    [Serializable]
    public struct NSRange
    {
        public nint Location;
        public nint Length;
        public NSRange(nint start, nint len) { Location = start; Length = len; }
        public override string ToString() => $"[{Location}, {Length}]";
    }

    public class NSError : NSObject
    {
    }

    public class NSArray : NSObject
    {
        internal readonly List<NSObject> items;
        internal NSArray(IEnumerable<NSObject> objs) { items = objs.ToList(); }
        public static NSArray FromNSObjects(params NSObject[] items) => new NSArray(items);
        public IntPtr ValueAt(nuint idx) => items[(int)idx]?.Handle ?? IntPtr.Zero;
    }

    public class NSSet : NSObject { }

    public class NSDictionary : NSObject
    {
        internal readonly Dictionary<NSObject, NSObject> map = new Dictionary<NSObject, NSObject>();
        public NSDictionary() { }
        internal NSDictionary(NSObject[] objects, NSObject[] keys, int count) { for (int i = 0; i < count; i++) map[keys[i]] = objects[i]; }
        public virtual NSObject this[NSObject key] { get => ObjectForKey(key); set => throw new NotSupportedException("NSDictionary is read-only"); }
        public virtual NSObject this[NSString key] { get => ObjectForKey(key); set => this[(NSObject)key] = value; }
        public virtual NSObject this[string key] { get => ObjectForKey(new NSString(key)); set => this[(NSObject)new NSString(key)] = value; }
        public NSObject ObjectForKey(NSObject key) => key != null && map.TryGetValue(key, out var v) ? v : null;
        public override string ToString() => "{" + string.Join("; ", map.Select(kv => kv.Key + " = " + kv.Value)) + "}";
    }

    public class NSMutableDictionary : NSDictionary
    {
        public NSMutableDictionary() { }
        public override NSObject this[NSObject key] { get => ObjectForKey(key); set => map[key] = value; }
        public void Add(NSObject key, NSObject value) => map[key] = value;
    }

    public class NSDictionary<TKey, TValue> : NSDictionary where TKey : NSObject where TValue : NSObject
    {
        NSDictionary(NSObject[] objects, NSObject[] keys, int count) : base(objects, keys, count) { }
        public static NSDictionary<TKey, TValue> FromObjectsAndKeys(object[] objects, object[] keys, nint count) =>
            new NSDictionary<TKey, TValue>(objects.Select(o => (NSObject)(TValue)FromObject(o)).ToArray(), keys.Select(k => (NSObject)(TKey)FromObject(k)).ToArray(), (int)count);
    }

    public class NSNotification : NSObject
    {
        public NSNotification(string name, NSObject obj, NSDictionary userInfo) { Name = name; Object = obj; UserInfo = userInfo; }
        public string Name { get; }
        public NSObject Object { get; }
        public NSDictionary UserInfo { get; }
    }

    public class NSNotificationEventArgs : EventArgs
    {
        public NSNotificationEventArgs(NSNotification n) { Notification = n; }
        public NSNotification Notification { get; }
    }

    public class NSNotificationCenter : NSObject
    {
        sealed class Observer : NSObject { public string Name; public NSObject From; public Action<NSNotification> Handler; }
        readonly List<Observer> observers = new List<Observer>();
        public static NSNotificationCenter DefaultCenter { get; } = new NSNotificationCenter();

        public NSObject AddObserver(NSString name, Action<NSNotification> handler, NSObject fromObject = null)
        {
            var o = new Observer { Name = name?.ToString(), From = fromObject, Handler = handler };
            lock (observers) observers.Add(o);
            return o;
        }

        public void RemoveObserver(NSObject observer) { lock (observers) observers.Remove(observer as Observer); }

        internal void RemoveAllObservers() { lock (observers) observers.Clear(); }

        public void PostNotification(NSNotification n)
        {
            Observer[] targets;
            lock (observers) targets = observers.Where(o => (o.Name == null || o.Name == n.Name) && (o.From == null || o.From == n.Object)).ToArray();
            foreach (var o in targets) o.Handler(n);
        }

        public void PostNotificationName(string name, NSObject obj, NSDictionary userInfo) => PostNotification(new NSNotification(name, obj, userInfo));
    }

    public class NSUrl : NSObject
    {
        readonly Uri uri;
        public NSUrl(string url)
        {
            AbsoluteString = url ?? throw new ArgumentNullException(nameof(url));
            Uri.TryCreate(url, UriKind.Absolute, out uri);
        }
        public static NSUrl FromString(string url) => url != null && Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out _) ? new NSUrl(url) : null;
        public string AbsoluteString { get; }
        // A relative reference ("?a=b", "page?x=1#f") keeps its query as written.
        string Relative => AbsoluteString.Split('#')[0];
        public string Query => uri != null ? (uri.Query.Length == 0 ? null : uri.Query.Substring(1)) : Relative.IndexOf('?') is int q && q >= 0 ? Relative.Substring(q + 1) : null;
        public override string ToString() => AbsoluteString;
        public override bool Equals(object obj) => obj is NSUrl u && u.AbsoluteString == AbsoluteString;
        public override int GetHashCode() => AbsoluteString.GetHashCode();
    }

    public class NSUrlQueryItem : NSObject
    {
        public NSUrlQueryItem(string name, string value) { Name = name; Value = value; }
        public string Name { get; }
        public string Value { get; }
    }

    public class NSUrlComponents : NSObject
    {
        public NSUrlComponents(string url)
        {
            Query = new NSUrl(url).Query;
            QueryItems = Query?.Split('&').Where(p => p.Length > 0).Select(p =>
            {
                int i = p.IndexOf('=');
                return i < 0 ? new NSUrlQueryItem(Uri.UnescapeDataString(p), null)
                    : new NSUrlQueryItem(Uri.UnescapeDataString(p.Substring(0, i)), Uri.UnescapeDataString(p.Substring(i + 1)));
            }).ToArray();
        }
        public string Query { get; }
        public NSUrlQueryItem[] QueryItems { get; }
    }

    public class NSUrlRequest : NSObject
    {
        public NSUrlRequest(NSUrl url) { Url = url; }
        public NSUrl Url { get; internal set; }
        public string HttpMethod { get; internal set; } = "GET";
        public NSData Body { get; internal set; }
        public override string ToString() => HttpMethod + " " + Url;
    }

    public class NSHttpCookie : NSObject { }

    public class NSHttpCookieStorage : NSObject
    {
        /// <summary>
        /// Nothing ever adds to this list, so Cookies is always empty here. The real shared storage
        /// collects cookies from web responses.
        /// </summary>
        readonly List<NSHttpCookie> cookies = new List<NSHttpCookie>();
        public static NSHttpCookieStorage SharedStorage { get; } = new NSHttpCookieStorage();
        public NSHttpCookie[] Cookies { get { lock (cookies) return cookies.ToArray(); } }
        public void DeleteCookie(NSHttpCookie c) { lock (cookies) cookies.Remove(c); }
    }

    public partial class NSBundle : NSObject
    {
        NSBundle(string path) { BundlePath = path; }
        public static NSBundle MainBundle { get; } = new NSBundle(AppContext.BaseDirectory);
        public string BundlePath { get; }
        /// <summary>
        /// Gives the entry assembly's name, where Xamarin.iOS reads the app's bundle identifier
        /// from Info.plist.
        /// </summary>
        public string BundleIdentifier => Assembly.GetEntryAssembly()?.GetName().Name;
        // Resources are copied under Resources/ of the output folder; the bundle root is searched too.
        public string PathForResource(string name, string ofType)
        {
            var file = string.IsNullOrEmpty(ofType) ? name : name + "." + ofType.TrimStart('.');
            foreach (var dir in new[] { System.IO.Path.Combine(BundlePath, "Resources"), BundlePath })
            {
                var p = System.IO.Path.Combine(dir, file);
                if (File.Exists(p)) return p;
            }
            return null;
        }
    }

    public enum NSDocumentType { PlainText, HTML = 3 }

    public class NSAttributedStringDocumentAttributes
    {
        public NSDocumentType DocumentType { get; set; }
    }

    public class NSAttributedString : NSObject
    {
        public NSAttributedString(string str) { Value = str ?? throw new ArgumentNullException(nameof(str)); }
        /// <summary>
        /// HTML is only reduced to plain text by the regexes in HtmlToText, and error is never set.
        /// Foundation renders the HTML and keeps its styling as attributes.
        /// </summary>
        public NSAttributedString(NSData data, NSAttributedStringDocumentAttributes options, ref NSError error)
        {
            string text;
            using (var r = new StreamReader(data.AsStream(), NSData.Enc(NSStringEncoding.UTF8), true)) text = r.ReadToEnd();
            Value = options?.DocumentType == NSDocumentType.HTML ? HtmlToText(text) : text;
        }
        public string Value { get; }
        public override string ToString() => Value;

        static string HtmlToText(string html)
        {
            var s = System.Text.RegularExpressions.Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            s = System.Text.RegularExpressions.Regex.Replace(s, @"\s+", " ");
            s = System.Text.RegularExpressions.Regex.Replace(s, @"<\s*(br|/p|/div|/li|/h\d|/tr)\b[^>]*>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            s = System.Text.RegularExpressions.Regex.Replace(s, "<[^>]*>", "");
            s = System.Net.WebUtility.HtmlDecode(s);
            return string.Join("\n", s.Split('\n').Select(l => l.Trim())).Trim();
        }
    }

}

namespace Foundation
{
    public class NSValue : NSObject
    {
        NSValue(CoreGraphics.CGRect r) { CGRectValue = r; }
        public static NSValue FromCGRect(CoreGraphics.CGRect r) => new NSValue(r);
        public CoreGraphics.CGRect CGRectValue { get; }
    }
}
