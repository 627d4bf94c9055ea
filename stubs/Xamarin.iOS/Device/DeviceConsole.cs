// Stand-in for the phone itself: the console through which a person or a test sees the screen and touches the app (DESIGN.md section 3).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Foundation;
using UserNotifications;

namespace UIKit
{
    public static class DeviceConsole
    {
        sealed class Item { public string Kind, Name, Label; public object A, B; }

        static readonly MainLoop loop = new MainLoop { Crash = e => Print("exception: " + Describe(e)) };
        static readonly object gate = new object(), printing = new object();
        static readonly TimeSpan busy = TimeSpan.FromSeconds(30);
        static List<Item> items = new List<Item>();
        static StringBuilder capture;

        public static bool Driven { get; set; }
        public static TextWriter Output { get; set; } = Console.Out;
        public static Func<string> ImageAnswer { get; set; }

        internal static void Print(string line)
        {
            lock (printing) capture?.AppendLine(line);
            Output.WriteLine(line);
        }

        internal static void Later(Action a)
        {
            if (NSObject.MainContext == null) a(); else NSObject.MainContext.Post(_ => a(), null);
        }

        internal static void Run(Action launch)
        {
            NSObject.MainContext = loop;
            UIKitState.ResetForLaunch();
            UIViewController.NibViewLoader = vc => vc.NibName == null && NSBundle.MainBundle.PathForResource(vc.GetType().Name, "xib") == null ? null
                : UINib.FromName(vc.NibName ?? vc.GetType().Name, vc.NibBundle).Instantiate(vc, null).OfType<UIView>().FirstOrDefault();
            OnMain(() => { launch(); return null; }, true);
            if (Driven) return;
            string line;
            while (true)
            {
                if (!Console.IsInputRedirected) Output.Write("> ");
                if ((line = Console.In.ReadLine()) == null) break;
                if ((line = line.Trim()).Length == 0) continue;
                if (Console.IsInputRedirected) Output.WriteLine("> " + line);
                Execute(line);
                if (line == "quit") return;
            }
            Execute("quit");
        }

        // Runs one console command on the main context, waits until the app is idle and returns what was printed.
        public static string Execute(string command) => OnMain(() => Command((command ?? "").Trim()));

        static string OnMain(Func<string> work, bool rethrow = false)
        {
            lock (gate)
            {
                var prev = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(loop);
                capture = new StringBuilder();
                try
                {
                    string error;
                    try { error = work(); }
                    catch (Exception e) { Print("exception: " + Describe(e)); if (rethrow) throw; error = null; }
                    if (error == "") return capture.ToString();
                    if (error != null) { Print("error: " + error); return capture.ToString(); }
                    if (!loop.Pump(busy)) Print("error: the app is still busy after 30 s");
                    foreach (var l in Screen()) Print(l);
                    return capture.ToString();
                }
                finally
                {
                    capture = null;
                    SynchronizationContext.SetSynchronizationContext(prev);
                }
            }
        }

        static string Describe(Exception e)
        {
            while ((e is TargetInvocationException || e is AggregateException) && e.InnerException != null) e = e.InnerException;
            var at = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            return $"{e.GetType().Name}: {e.Message}" + (at != null ? " " + at : "");
        }

        // Picture prompt for the camera / photo library stand-ins: a path to an image file, empty = cancel.
        public static byte[] AskForImage(string prompt)
        {
            Print(prompt + " (image file path, empty line = cancel)");
            var path = ImageAnswer != null ? ImageAnswer() : Console.In.ReadLine();
            if (ImageAnswer == null && Console.IsInputRedirected) Output.WriteLine("> " + path);
            path = path?.Trim().Trim('"');
            if (string.IsNullOrEmpty(path)) return null;
            if (File.Exists(path)) return File.ReadAllBytes(path);
            Print("error: no file " + path);
            return null;
        }

        // ---- commands ----

        static string Next(ref string rest)
        {
            rest = rest.TrimStart();
            if (rest.Length == 0) return null;
            int end;
            string tok;
            if (rest[0] == '"') { end = rest.IndexOf('"', 1); if (end < 0) end = rest.Length; tok = rest.Substring(1, end - 1); end++; }
            else { end = rest.IndexOf(' '); if (end < 0) end = rest.Length; tok = rest.Substring(0, end); }
            rest = end >= rest.Length ? "" : rest.Substring(end);
            return tok;
        }

        static string Command(string line)
        {
            var rest = line;
            var verb = Next(ref rest);
            string key = null, err = null;
            Item it = null;
            if (verb == "tap" || verb == "type" || verb == "pick" || verb == "date")
            {
                key = Next(ref rest);
                if (key == null) return $"usage: {verb} N" + (verb == "tap" ? "" : verb == "type" ? " text" : verb == "pick" ? " row" : " yyyy-MM-dd HH:mm");
                it = Find(key, out err);
                if (it == null) return err;
            }
            var arg = rest.Trim();
            if (arg.Length > 1 && arg[0] == '"' && arg[arg.Length - 1] == '"') arg = arg.Substring(1, arg.Length - 2);
            switch (verb)
            {
                case null:
                case "screen": return null;
                case "tap": return Tap(it);
                case "type": return Enter(it, arg);
                case "pick": return Pick(it, arg);
                case "date": return Date(it, arg);
                case "swipe": return Swipe(arg);
                case "back": return Back();
                case "notify":
                    var title = Next(ref rest);
                    var body = Next(ref rest);
                    return title == null ? "usage: notify \"title\" \"body\"" : UNUserNotificationCenter.Current.Present(title, body);
                case "quit":
                    UIApplication.SharedApplication.Terminate();
                    return "";
                default: return $"unknown command '{verb}' (tap, type, pick, date, swipe, back, notify, screen, quit)";
            }
        }

        static Item Find(string key, out string err)
        {
            err = null;
            if (int.TryParse(key, out var n))
            {
                if (n >= 1 && n <= items.Count) return items[n - 1];
                err = $"there is no [{n}] on the screen";
                return null;
            }
            var it = items.FirstOrDefault(i => i.Name == key) ?? items.FirstOrDefault(i => i.Label == key)
                ?? items.FirstOrDefault(i => string.Equals(i.Label, key, StringComparison.OrdinalIgnoreCase));
            if (it == null) err = $"there is no '{key}' on the screen";
            return it;
        }

        static string What(Item it) => it.Kind == "view" ? TypeName(it.A) + (it.Name != null ? " " + it.Name : "") : it.Kind + " " + Q(it.Label ?? it.Name);

        static string Tap(Item it)
        {
            switch (it.A)
            {
                case UIView v when it.Kind == "view": return TapView(v);
                case UIBarButtonItem b:
                    if (!b.Enabled) return What(it) + " is disabled";
                    if (b.CustomView != null) return TapView(b.CustomView);
                    b.Fire();
                    return null;
                case UITableView tv: return tv.TapRow((NSIndexPath)it.B) ? null : "the row cannot be selected";
                case UIAlertAction a:
                    if (!a.Enabled) return What(it) + " is disabled";
                    a.Fire();
                    return null;
                case UIAlertView av: av.Click((int)it.B); return null;
                case UIWebView wv:
                    if (it.Kind != "submit") return $"use: type {it.Name} text";
                    wv.Submit((UIWebView.Input)it.B);
                    return null;
            }
            return "nothing to tap";
        }

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<UITableViewCell, Tuple<UITableView, NSIndexPath>> RowOf =
            new System.Runtime.CompilerServices.ConditionalWeakTable<UITableViewCell, Tuple<UITableView, NSIndexPath>>();

        static string TapView(UIView v)
        {
            if (!v.UserInteractionEnabled) return TypeName(v) + " does not take touches";
            if (v is UIControl c && !c.Enabled) return TypeName(v) + " is disabled";
            switch (v)
            {
                case UITextField _:
                case UITextView _:
                    v.BecomeFirstResponder();
                    return null;
                case UIControl ctl:
                    // A tap is these two control events back to back, with no UIEvent and no touch
                    // position, so drag, cancel and TouchUpOutside events never occur, unlike a
                    // finger on a device.
                    ctl.SendActionForControlEvents(UIControlEvent.TouchDown);
                    ctl.SendActionForControlEvents(UIControlEvent.TouchUpInside);
                    return null;
            }
            for (var x = v; x != null; x = x.Superview)
            {
                // A touch on a row's content that nothing in the row takes selects the row.
                if (x is UITableViewCell cell && RowOf.TryGetValue(cell, out var row))
                    return row.Item1.TapRow(row.Item2) ? null : "the row cannot be selected";
                var taps = x.GestureRecognizers.OfType<UITapGestureRecognizer>().Where(g => g.Enabled).ToArray();
                if (taps.Length == 0) continue;
                foreach (var g in taps) g.Fire();
                return null;
            }
            return "nothing happens on a tap at " + TypeName(v);
        }

        static string Enter(Item it, string text)
        {
            if (it.A is UIWebView && it.B is UIWebView.Input input)
            {
                if (it.Kind != "input") return What(it) + " takes no text";
                input.Value = text;
                return null;
            }
            if (!(it.A is UITextField) && !(it.A is UITextView) || it.Kind != "view") return What(it) + " takes no text";
            var v = (UIView)it.A;
            if (v is UIControl c && !c.Enabled || v is UITextView tv0 && !tv0.Editable) return What(it) + " is not editable";
            // Text goes in through TypeText between gaining and resigning focus, so every type
            // command ends editing, unlike the keyboard, which leaves the field first responder
            // after typing.
            if (!v.BecomeFirstResponder() || !v.IsFirstResponder) { Print("note: " + What(it) + " did not start editing"); return null; }
            if (!(v is UITextField f ? f.TypeText(text) : ((UITextView)v).TypeText(text))) Print("note: " + What(it) + " refused the text");
            v.ResignFirstResponder();
            return null;
        }

        // A field whose InputView is the picker: begin editing (its handlers may build the picker), use it, then end editing.
        static T Wheel<T>(Item it, out UITextField field) where T : UIView
        {
            field = it.Kind == "view" ? it.A as UITextField : null;
            if (it.A is T direct && it.Kind == "view") return direct;
            if (field == null || !field.Enabled) return null;
            field.BecomeFirstResponder();
            if (field.InputView is T p) return p;
            field.ResignFirstResponder();
            return null;
        }

        static string Pick(Item it, string arg)
        {
            var p = Wheel<UIPickerView>(it, out var field);
            if (p == null) return What(it) + " has no picker";
            var rows = (int)p.RowsInComponent(0);
            if (!int.TryParse(arg, out var row))
                row = Enumerable.Range(0, rows).FirstOrDefault(r => string.Equals(p.Model?.GetTitle(p, r, 0), arg, StringComparison.OrdinalIgnoreCase), -1);
            if (row < 0 || row >= rows) return $"no row '{arg}' in the picker (rows 0..{rows - 1})";
            p.PickRow(row);
            field?.ResignFirstResponder();
            return null;
        }

        static string Date(Item it, string arg)
        {
            var p = Wheel<UIDatePicker>(it, out var field);
            if (p == null) return What(it) + " has no date picker";
            var formats = new[] { "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "HH:mm" };
            if (!DateTime.TryParseExact(arg, formats, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal | DateTimeStyles.NoCurrentDateDefault, out var dt))
                return "date wants yyyy-MM-dd HH:mm";
            if (dt.Year == 1) dt = DateTime.Today.Add(dt.TimeOfDay);
            var d = (NSDate)dt;
            if (p.MinimumDate != null && d.Compare(p.MinimumDate) < 0 || p.MaximumDate != null && d.Compare(p.MaximumDate) > 0) return "the date is outside the picker's range";
            p.Date = d;
            p.SendActionForControlEvents(UIControlEvent.ValueChanged);
            field?.ResignFirstResponder();
            return null;
        }

        static string Swipe(string dir)
        {
            var want = dir == "left" ? UISwipeGestureRecognizerDirection.Left : dir == "right" ? UISwipeGestureRecognizerDirection.Right : (UISwipeGestureRecognizerDirection)0;
            if (want == 0) return "usage: swipe left|right";
            var vc = Top();
            // Only recognizers on the top controller's root view are fired, and with no touch
            // position, whereas on a device a swipe reaches recognizers on whatever view lies
            // under the finger.
            var gs = vc?.View.GestureRecognizers.OfType<UISwipeGestureRecognizer>().Where(g => g.Enabled && (g.Direction & want) != 0).ToArray();
            if (gs == null || gs.Length == 0) return $"nothing happens on a {dir} swipe here";
            foreach (var g in gs) g.Fire();
            return null;
        }

        static string Back()
        {
            var vc = Top();
            var nav = vc?.NavigationController;
            if (nav == null || nav.ViewControllers.Length < 2 || nav.NavigationBarHidden || vc.NavigationItem.HidesBackButton) return "there is no back button on this screen";
            nav.PopViewController(true);
            return null;
        }

        // ---- the screen ----

        static UIViewController Top()
        {
            var vc = UIWindow.Key?.RootViewController;
            while (vc != null)
            {
                if (vc.PresentedViewController != null && vc.PresentedViewController != vc) vc = vc.PresentedViewController;
                else if (vc is UINavigationController n && n.TopViewController != null) vc = n.TopViewController;
                else break;
            }
            return vc;
        }

        static string TypeName(object o) { var n = o.GetType().Name; var i = n.IndexOf('`'); return i < 0 ? n : n.Substring(0, i); }

        static string Q(string s) => "\"" + (s ?? "").Replace("\r", "").Replace("\n", "\\n") + "\"";

        static void Add(List<string> o, int depth, string text, string kind, object a, object b, string name, string label)
        {
            items.Add(new Item { Kind = kind, A = a, B = b, Name = name, Label = label });
            o.Add($"[{items.Count}] " + new string(' ', depth * 2) + text);
        }

        static List<string> Screen()
        {
            items = new List<Item>();
            var o = new List<string>();
            var av = UIAlertView.Shown.LastOrDefault();
            var vc = Top();
            if (av != null)
            {
                o.Add($"== UIAlertView {Q(av.Title)} {Q(av.Message)}");
                for (int i = 0; i < av.Buttons.Count; i++) Add(o, 0, "button " + Q(av.Buttons[i]), "button", av, i, null, av.Buttons[i]);
            }
            else if (vc is UIAlertController ac)
            {
                o.Add($"== UIAlertController {Q(ac.Title)} {Q(ac.Message)}");
                foreach (var a in ac.Actions) Add(o, 0, "action " + Q(a.Title), "action", a, null, null, a.Title);
            }
            else if (vc == null) o.Add("== (nothing on the screen)");
            else
            {
                var title = vc.Title ?? vc.NavigationItem.Title;
                o.Add("== " + TypeName(vc) + (string.IsNullOrEmpty(title) ? "" : " " + Q(title)));
                var nav = vc.NavigationController;
                if (nav != null && !nav.NavigationBarHidden)
                {
                    var ni = vc.NavigationItem;
                    if (nav.ViewControllers.Length > 1 && !ni.HidesBackButton) o.Add("    < back");
                    foreach (var (side, list) in new[] { ("left", ni.LeftBarButtonItems), ("right", ni.RightBarButtonItems) })
                        foreach (var b in list ?? new UIBarButtonItem[0])
                        {
                            var custom = b.CustomView as UIButton;
                            var name = b.Title ?? b.Image?.Name ?? (custom?.ImageForState(UIControlState.Normal) ?? custom?.BackgroundImageForState(UIControlState.Normal))?.Name
                                ?? b.SystemItem?.ToString() ?? "image";
                            var text = b.CustomView != null ? TypeName(b.CustomView) + Texts(b.CustomView) : b.Title != null ? Q(b.Title) : "<" + name + ">";
                            Add(o, 0, $"bar {side} {text}", "bar", b, null, name, b.Title);
                        }
                }
                View(o, vc.View, 0);
            }
            return o;
        }

        // The texts inside a view, for one-line summaries (bar items with custom views).
        static string Texts(UIView v)
        {
            var all = new List<string>();
            void Walk(UIView x)
            {
                if (x.Hidden) return;
                if (x is UILabel l && !string.IsNullOrEmpty(l.Text)) all.Add(Q(l.Text));
                if (x is UIButton b) all.Add(b.Title(UIControlState.Normal) is string t ? Q(t) : "<" + (b.ImageForState(UIControlState.Normal) ?? b.BackgroundImageForState(UIControlState.Normal))?.Name + ">");
                foreach (var s in x.Subviews) Walk(s);
            }
            Walk(v);
            return all.Count == 0 ? "" : " " + string.Join(" ", all);
        }

        static void View(List<string> o, UIView v, int depth)
        {
            if (v == null || v.Hidden) return;
            var s = new StringBuilder(TypeName(v));
            if (v.OutletName != null) s.Append(' ').Append(v.OutletName);
            string label = null;
            switch (v)
            {
                case UILabel l: s.Append(' ').Append(Q(label = l.Text)); break;
                case UITextField f:
                    s.Append(' ').Append(Q(f.SecureTextEntry ? new string('*', (f.Text ?? "").Length) : f.Text));
                    if (!string.IsNullOrEmpty(label = f.Placeholder)) s.Append(" (").Append(f.Placeholder).Append(')');
                    break;
                case UITextView t: s.Append(' ').Append(Q(t.Text)); break;
                case UIButton b:
                    label = b.Title(UIControlState.Normal);
                    var img = (b.ImageForState(UIControlState.Normal) ?? b.BackgroundImageForState(UIControlState.Normal))?.Name;
                    s.Append(label != null ? " " + Q(label) : img != null ? " <" + img + ">" : "");
                    break;
                case UIDatePicker dp: s.Append(' ').Append(((DateTime)dp.Date).ToLocalTime().ToString(dp.Mode == UIDatePickerMode.Time ? "HH:mm" : dp.Mode == UIDatePickerMode.Date ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)); break;
                case UIPickerView pv:
                    var row = pv.SelectedRowInComponent(0);
                    s.Append($" rows={pv.RowsInComponent(0)}");
                    if (row >= 0 && pv.Model != null) s.Append(' ').Append(Q(pv.Model.GetTitle(pv, row, 0)));
                    break;
                case UIImageView iv: if (iv.Image != null) s.Append(" <" + (iv.Image.Name ?? "image") + ">"); break;
                case UIWebView wv: s.Append(' ').Append(wv.Request?.Url?.AbsoluteString ?? "(blank)"); if (wv.Loading) s.Append(" loading"); break;
            }
            if (v is UIControl c) { if (c.Selected) s.Append(" selected"); if (!c.Enabled) s.Append(" disabled"); }
            if (v.IsFirstResponder) s.Append(" editing");
            Add(o, depth, s.ToString(), "view", v, null, v.OutletName, label);
            switch (v)
            {
                case UITableView tv: Rows(o, tv, depth + 1); break;
                case UIWebView wv: Web(o, wv, depth + 1); break;
                default: foreach (var sub in v.Subviews) View(o, sub, depth + 1); break;
            }
        }

        static void Rows(List<string> o, UITableView tv, int depth)
        {
            var src = tv.Source;
            if (src == null) return;
            for (int sec = 0; sec < src.NumberOfSections(tv); sec++)
            {
                // At most 100 rows per section are asked for and listed, while a real table asks
                // its source only for cells of the rows scrolled into view.
                var n = Math.Min((int)src.RowsInSection(tv, sec), 100);
                for (int r = 0; r < n; r++)
                {
                    var ip = NSIndexPath.FromRowSection(r, sec);
                    UITableViewCell cell;
                    try { cell = src.GetCell(tv, ip); }
                    catch (Exception e) { o.Add(new string(' ', depth * 2 + 4) + $"row {sec}.{r} exception: " + Describe(e)); continue; }
                    Add(o, depth, $"row {sec}.{r}" + (cell == null ? "" : " " + TypeName(cell) + (cell.Accessory == UITableViewCellAccessory.Checkmark ? " checked" : "")),
                        "row", tv, ip, null, cell == null ? null : FirstText(cell));
                    if (cell != null) RowOf.AddOrUpdate(cell, Tuple.Create(tv, ip));
                    if (cell == null || cell.Hidden) continue;
                    foreach (var sub in cell.Subviews)
                        if (sub == cell.ContentView) foreach (var x in sub.Subviews) View(o, x, depth + 1);
                        else View(o, sub, depth + 1);
                }
            }
        }

        static string FirstText(UIView v)
        {
            if (v.Hidden) return null;
            if (v is UILabel l && !string.IsNullOrEmpty(l.Text)) return l.Text;
            foreach (var s in v.Subviews) if (FirstText(s) is string t) return t;
            return null;
        }

        static void Web(List<string> o, UIWebView wv, int depth)
        {
            var pad = new string(' ', depth * 2 + 4);
            foreach (var t in wv.Texts) o.Add(pad + "| " + t);
            foreach (var i in wv.Inputs)
            {
                var id = i.Id ?? i.Name;
                switch (i.Type)
                {
                    case "hidden": break;
                    case "submit": Add(o, depth, "submit " + Q(i.Label), "submit", wv, i, id, i.Label); break;
                    default: Add(o, depth, $"input {id} {Q(i.Type == "password" ? new string('*', i.Value.Length) : i.Value)} ({i.Type})", "input", wv, i, id, i.Label); break;
                }
            }
        }
    }
}
