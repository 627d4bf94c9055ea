// Stand-in for Foundation's NSUserDefaults (Xamarin.iOS): the app's preferences, kept in memory for the run.
using System.Collections.Concurrent;

namespace Foundation
{
    public class NSUserDefaults : NSObject
    {
        readonly ConcurrentDictionary<string, object> values = new ConcurrentDictionary<string, object>();
        public static NSUserDefaults StandardUserDefaults { get; } = new NSUserDefaults();

        public void SetString(string value, string defaultName) { if (value == null) RemoveObject(defaultName); else values[defaultName] = value; }
        public void SetBool(bool value, string defaultName) => values[defaultName] = value;
        public string StringForKey(string defaultName) => values.TryGetValue(defaultName, out var v) ? v as string : null;
        /// <summary>
        /// Only the strings "1", "YES" and "true" read as true here. Apple also accepts other
        /// strings starting with Y, T or 1-9.
        /// </summary>
        public bool BoolForKey(string defaultName) => values.TryGetValue(defaultName, out var v) && (v is bool b ? b : v is string s && (s == "1" || s == "YES" || s.ToLowerInvariant() == "true"));
        public void RemoveObject(string defaultName) => values.TryRemove(defaultName, out _);
    }
}
