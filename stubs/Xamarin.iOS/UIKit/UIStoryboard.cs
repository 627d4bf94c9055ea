// Stand-in for UIKit's storyboards and nibs (Xamarin.iOS): reads the .storyboard / .xib XML at run time and builds controllers and views.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UIStoryboard : NSObject
    {
        readonly XDocument doc;
        UIStoryboard(string name, XDocument doc) { Name = name; this.doc = doc; }
        public string Name { get; }

        /// <summary>
        /// Reads the XML .storyboard file from the bundle's Resources folder and caches the parsed
        /// document by path, where UIKit loads the compiled storyboard.
        /// </summary>
        public static UIStoryboard FromName(string name, NSBundle storyboardBundleOrNil) =>
            new UIStoryboard(name, NibReader.Load(name, ".storyboard", storyboardBundleOrNil));

        public UIViewController InstantiateViewController(string identifier)
        {
            var e = NibReader.Scenes(doc).FirstOrDefault(x => (string)x.Attribute("storyboardIdentifier") == identifier)
                ?? throw new InvalidOperationException($"Storyboard ({Name}) doesn't contain a view controller with identifier '{identifier}'");
            return new NibReader(doc, Name, this, null).Controller(e);
        }
    }

    /// <summary>
    /// UIStoryboardSegue has no members in this stub, unlike UIKit's, which carries an Identifier
    /// and the source and destination view controllers.
    /// </summary>
    public class UIStoryboardSegue : NSObject
    {
    }

    public partial class UIViewController
    {
        public UIStoryboard Storyboard { get; internal set; }
        /// <summary>
        /// This stub never calls PrepareForSegue, not even for the embed segues it builds; UIKit
        /// calls it before each segue, embed segues included.
        /// </summary>
        public virtual void PrepareForSegue(UIStoryboardSegue segue, NSObject sender) { }
    }

    public class UINib : NSObject
    {
        readonly string name;
        readonly NSBundle bundle;
        UINib(string name, NSBundle bundle) { this.name = name; this.bundle = bundle; }
        public static UINib FromName(string name, NSBundle bundleOrNil) => new UINib(name, bundleOrNil);
        public NSObject[] Instantiate(NSObject ownerOrNil, NSDictionary optionsOrNil) =>
            new NibReader(NibReader.Load(name, ".xib", bundle), name, null, ownerOrNil).TopLevel();
    }

    public partial class UITableView
    {
        public void RegisterNibForCellReuse(UINib nib, string reuseIdentifier) =>
            RegisterCellFactory(reuseIdentifier, () => nib.Instantiate(null, null).OfType<UITableViewCell>().First());
    }
}

namespace Foundation
{
    public partial class NSBundle
    {
        public NSArray LoadNib(string nibName, NSObject owner, NSDictionary options) =>
            NSArray.FromNSObjects(UIKit.UINib.FromName(nibName, this).Instantiate(owner, options));
    }
}

namespace UIKit
{
    // Builds the objects of one storyboard scene or one xib: views by element name (customClass wins), outlets by reflection, embed segues.
    sealed class NibReader
    {
        static readonly ConcurrentDictionary<string, XDocument> cache = new ConcurrentDictionary<string, XDocument>();
        static readonly ConcurrentDictionary<string, Type> types = new ConcurrentDictionary<string, Type>();
        static readonly Dictionary<string, string> classes = new Dictionary<string, string>
        {
            ["view"] = "UIView", ["label"] = "UILabel", ["button"] = "UIButton", ["textField"] = "UITextField", ["textView"] = "UITextView",
            ["webView"] = "UIWebView", ["tableView"] = "UITableView", ["tableViewCell"] = "UITableViewCell", ["imageView"] = "UIImageView",
            ["datePicker"] = "UIDatePicker", ["scrollView"] = "UIScrollView", ["viewController"] = "UIViewController",
        };
        readonly XDocument doc;
        readonly string name;
        readonly UIStoryboard storyboard;
        readonly NSObject owner;
        readonly Dictionary<string, object> ids = new Dictionary<string, object>();
        readonly List<(XElement e, object o)> made = new List<(XElement, object)>();

        internal NibReader(XDocument doc, string name, UIStoryboard storyboard, NSObject owner) { this.doc = doc; this.name = name; this.storyboard = storyboard; this.owner = owner; }

        internal static XDocument Load(string name, string ext, NSBundle bundle)
        {
            var path = Path.Combine((bundle ?? NSBundle.MainBundle).BundlePath, "Resources", name + ext);
            return cache.GetOrAdd(path, p => File.Exists(p) ? XDocument.Load(p) : throw new FileNotFoundException($"Could not find a {ext.TrimStart('.')} named '{name}'", p));
        }

        internal static IEnumerable<XElement> Scenes(XDocument doc) =>
            doc.Root.Elements("scenes").Elements("scene").Elements("objects").Elements().Where(e => e.Name.LocalName.EndsWith("Controller"));

        // A [Register] name, else a type name, in the loaded assemblies.
        internal static Type FindType(string name)
        {
            Type found = null;
            if (name == null || types.TryGetValue(name, out found)) return found;
            var all = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } }).ToArray();
            string reg(Type t) { try { return t.GetCustomAttribute<RegisterAttribute>(false)?.Name; } catch (Exception) { return null; } }
            found = all.FirstOrDefault(t => reg(t) == name) ?? all.FirstOrDefault(t => t.Name == name && t.IsClass);
            return found == null ? null : types.GetOrAdd(name, found);
        }

        static object Create(Type t, bool custom)
        {
            var h = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr) }, null);
            var p = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (h == null && p == null) throw new InvalidOperationException(t.Name + " has no (IntPtr) or parameterless constructor");
            try { return custom && h != null || p == null ? h.Invoke(new object[] { IntPtr.Zero }) : p.Invoke(null); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        object Make(XElement e, string fallback)
        {
            var cls = (string)e.Attribute("customClass");
            var baseType = typeof(UIView).Assembly.GetType("UIKit." + (classes.TryGetValue(e.Name.LocalName, out var c) ? c : fallback)) ?? typeof(UIView).Assembly.GetType("UIKit." + fallback);
            var t = FindType(cls);
            if (cls != null && (t == null || !baseType.IsAssignableFrom(t)))
            {
                Console.Error.WriteLine($"warning: {name}: unknown class {cls} for <{e.Name.LocalName}>, using {baseType.Name}");
                t = null;
            }
            var o = Create(t ?? baseType, t != null);
            var id = (string)e.Attribute("id");
            if (id != null) ids[id] = o;
            made.Add((e, o));
            return o;
        }

        internal UIViewController Controller(XElement e)
        {
            var vc = (UIViewController)Make(e, "UIViewController");
            var ve = e.Elements().FirstOrDefault(x => (string)x.Attribute("key") == "view");
            if (ve != null) vc.View = View(ve);
            Finish();
            vc.Storyboard = storyboard;
            return vc;
        }

        internal NSObject[] TopLevel()
        {
            var top = new List<NSObject>();
            foreach (var e in doc.Root.Elements("objects").Elements())
            {
                if (e.Name.LocalName == "placeholder")
                {
                    var pid = (string)e.Attribute("id");
                    if ((string)e.Attribute("placeholderIdentifier") == "IBFilesOwner" && owner != null && pid != null) { ids[pid] = owner; made.Add((e, owner)); }
                }
                else top.Add(View(e));
            }
            Finish();
            return top.ToArray();
        }

        UIView View(XElement e)
        {
            var v = (UIView)Make(e, "UIView");
            // Only tag, hidden, label and text view text, text field placeholder and button titles
            // are read from the XML; frames, colors, fonts and the other attributes are ignored,
            // whereas UIKit applies all of them.
            var a = (Func<string, string>)(n => (string)e.Attribute(n));
            if (a("tag") is string tag) v.Tag = nint.Parse(tag, CultureInfo.InvariantCulture);
            if (a("hidden") == "YES") v.Hidden = true;
            var text = a("text");
            switch (v)
            {
                case UILabel l: if (text != null) l.Text = text; break;
                case UITextField f: f.Placeholder = a("placeholder") ?? f.Placeholder; break;
                case UITextView tv: if (text != null) tv.Text = text; break;
            }
            if (v is UIButton b)
                foreach (var s in e.Elements("state"))
                    if (s.Attribute("title") != null) b.SetTitle((string)s.Attribute("title"), UIControlState.Normal);
            Children(e, v);
            var content = e.Elements().FirstOrDefault(x => (string)x.Attribute("key") == "contentView");
            if (content != null)
            {
                var cv = v is UITableViewCell cell ? cell.ContentView : null;
                if (cv != null)
                {
                    if ((string)content.Attribute("id") is string cid) ids[cid] = cv;
                    made.Add((content, cv));
                    Children(content, cv);
                }
            }
            return v;
        }

        static double D(XElement e, string n) => double.TryParse((string)e.Attribute(n), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;

        void Children(XElement e, UIView v)
        {
            foreach (var s in e.Elements("subviews").Elements()) v.AddSubview(View(s));
            foreach (var c in e.Elements("constraints").Elements("constraint"))
                if ((string)c.Attribute("id") is string id) ids[id] = new NSLayoutConstraint { Constant = (nfloat)D(c, "constant") };
        }

        // Outlets and embed segues once every object of the scene exists; then awakeFromNib.
        void Finish()
        {
            var embeds = new List<(UIView, string)>();
            foreach (var (e, o) in made.ToArray())
                foreach (var c in e.Elements("connections").Elements())
                {
                    var dest = (string)c.Attribute("destination");
                    if (c.Name.LocalName == "outlet")
                    {
                        if (!ids.TryGetValue(dest ?? "", out var target)) throw new InvalidOperationException($"{name}: outlet {c.Attribute("property")} points at unknown id {dest}");
                        SetOutlet(o, (string)c.Attribute("property"), target);
                    }
                    else if (c.Name.LocalName == "action" && o is UIControl ctl && ids.TryGetValue(dest ?? "", out var t) && t is NSObject target
                        && Enum.TryParse<UIControlEvent>((string)c.Attribute("eventType"), true, out var ev))
                        ctl.AddTarget(target, new ObjCRuntime.Selector((string)c.Attribute("selector")), ev);
                    else if (c.Name.LocalName == "segue" && o is UIView container && (string)c.Attribute("kind") == "embed") embeds.Add((container, dest));
                }
            foreach (var (e, o) in made.ToArray())
                if (e.Attribute("customClass") != null && o is NSObject n && n != owner) n.AwakeFromNib();
            // Each embedded scene is built by its own reader and attached as a child view
            // controller without PrepareForSegue being called.
            foreach (var (container, dest) in embeds)
            {
                var parent = Owner(container);
                var child = Scene(dest);
                parent?.AddChildViewController(child);
                container.AddSubview(child.View);
                child.DidMoveToParentViewController(parent);
            }
        }

        UIViewController Owner(UIView v)
        {
            for (; v != null; v = v.Superview) if (v.ViewController != null) return v.ViewController;
            return made.Select(m => m.o).OfType<UIViewController>().FirstOrDefault();
        }

        UIViewController Scene(string id)
        {
            var e = doc.Descendants().FirstOrDefault(x => (string)x.Attribute("id") == id && x.Name.LocalName.EndsWith("Controller"))
                ?? throw new InvalidOperationException($"{name}: no scene with id {id}");
            return new NibReader(doc, name, storyboard, null).Controller(e);
        }

        void SetOutlet(object o, string prop, object value)
        {
            const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            if (prop == "view" && o is UIViewController vc && value is UIView vv) { vc.View = vv; return; }
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var p = t.GetProperty(prop, f);
                var fl = p == null ? t.GetField(prop, f) : null;
                var pt = p?.PropertyType ?? fl?.FieldType;
                if (pt == null || p != null && p.SetMethod == null && t.GetField($"<{prop}>k__BackingField", f) == null) continue;
                if (!pt.IsInstanceOfType(value)) throw new InvalidOperationException($"{name}: outlet {o.GetType().Name}.{prop} is {pt.Name} but gets {value.GetType().Name}");
                if (p == null) fl.SetValue(o, value);
                else if (p.SetMethod != null) p.SetValue(o, value);
                else t.GetField($"<{prop}>k__BackingField", f).SetValue(o, value);
                if (value is UIView v && v.OutletName == null) v.OutletName = prop;
                return;
            }
            throw new InvalidOperationException($"{name}: {o.GetType().Name} has no outlet {prop}");
        }
    }
}
