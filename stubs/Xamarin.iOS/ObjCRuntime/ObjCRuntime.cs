// Stand-in for ObjCRuntime (Xamarin.iOS): handles map back to their managed objects; selectors are names.
using System;
using Foundation;

namespace ObjCRuntime
{
    public static class Runtime
    {
        public static T GetNSObject<T>(IntPtr handle) where T : NSObject => NSObject.Lookup(handle) as T;
    }

    public class Selector
    {
        public Selector(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }

}
