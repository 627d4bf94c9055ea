// Stand-in for UIKit's view tree (Xamarin.iOS): responders, views, windows, screen, device, images, colors, fonts, labels, bars.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CoreAnimation;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class UIResponder : NSObject
    {
        /// <summary>
        /// One first responder is kept for the whole process, where UIKit keeps one per window.
        /// </summary>
        internal static UIResponder FirstResponder;
        public UIResponder() { }
        public UIResponder(IntPtr handle) : base(handle) { }
        public virtual bool IsFirstResponder => FirstResponder == this;
        public virtual bool CanBecomeFirstResponder => false;
        public virtual bool BecomeFirstResponder()
        {
            if (FirstResponder == this) return true;
            if (!CanBecomeFirstResponder || (FirstResponder != null && !FirstResponder.ResignFirstResponder())) return false;
            FirstResponder = this;
            return true;
        }
        public virtual bool ResignFirstResponder()
        {
            if (FirstResponder == this) FirstResponder = null;
            return true;
        }
        public virtual UIView InputView { get; set; }
        public virtual UIView InputAccessoryView { get; set; }
        public virtual bool AccessibilityScroll(UIAccessibilityScrollDirection direction) => false;
    }

    public partial class UIView : UIResponder
    {
        readonly List<UIView> subviews = new List<UIView>();
        readonly List<UIGestureRecognizer> recognizers = new List<UIGestureRecognizer>();
        CGRect frame;
        CALayer layer;
        internal string OutletName;
        internal UIViewController ViewController;

        public UIView() { }
        public UIView(CGRect frame) { Frame = frame; }
        public UIView(IntPtr handle) : base(handle) { }

        public virtual CGRect Frame { get => frame; set { frame = value; if (layer != null) layer.Frame = value; } }
        /// <summary>
        /// The bounds origin is always zero here, and setting Bounds only resizes the frame about
        /// its center; in UIKit the bounds origin can be set and follows a scroll view's content
        /// offset.
        /// </summary>
        public virtual CGRect Bounds { get => new CGRect(0, 0, frame.Width, frame.Height); set => Frame = new CGRect(frame.X + (frame.Width - value.Width) / 2, frame.Y + (frame.Height - value.Height) / 2, value.Width, value.Height); }
        public CALayer Layer => layer ??= new CALayer { Frame = frame };
        public virtual UIColor BackgroundColor { get; set; }
        public virtual UIColor TintColor { get; set; }
        public virtual nfloat Alpha { get; set; } = 1;
        public virtual bool Hidden { get; set; }
        public virtual bool ClipsToBounds { get; set; }
        public virtual bool UserInteractionEnabled { get; set; } = true;
        public virtual nint Tag { get; set; }
        public virtual UIViewContentMode ContentMode { get; set; }
        public virtual UIViewAutoresizing AutoresizingMask { get; set; }

        public UIView Superview { get; private set; }
        public UIView[] Subviews => subviews.ToArray();

        public virtual void AddSubview(UIView view)
        {
            // Adding a view to itself is silently ignored here; UIKit raises an exception.
            if (view == null || view == this) return;
            view.WillMoveToSuperview(this);
            view.Superview?.subviews.Remove(view);
            subviews.Add(view);
            view.Superview = this;
            view.MovedToSuperview();
        }
        public void Add(UIView view) => AddSubview(view);
        public virtual void InsertSubview(UIView view, nint index)
        {
            AddSubview(view);
            subviews.Remove(view);
            subviews.Insert((int)Math.Min(Math.Max(index, 0), subviews.Count), view);
        }
        public virtual void RemoveFromSuperview()
        {
            if (Superview == null) return;
            if (FirstResponder is UIView r && r.IsDescendantOfView(this)) r.ResignFirstResponder();
            WillMoveToSuperview(null);
            Superview.subviews.Remove(this);
            Superview = null;
            MovedToSuperview();
        }
        public void BringSubviewToFront(UIView view) { if (subviews.Remove(view)) subviews.Add(view); }
        public bool IsDescendantOfView(UIView view) { for (var v = this; v != null; v = v.Superview) if (v == view) return true; return false; }

        public virtual void WillMoveToSuperview(UIView newsuper) { }
        public virtual void MovedToSuperview() { }
        public virtual void LayoutSubviews() { }
        public virtual CGSize SizeThatFits(CGSize size) => frame.Size;
        public virtual void SizeToFit() { var s = SizeThatFits(frame.Size); Frame = new CGRect(frame.Location, s); }

        public CGRect ConvertRectToView(CGRect rect, UIView view)
        {
            // Offsets are found by adding up frame origins along the superview chain, with
            // transforms and bounds origins (scroll offsets) ignored, unlike UIKit.
            var p = Origin(this); var q = view == null ? CGPoint.Empty : Origin(view);
            return new CGRect(rect.X + p.X - q.X, rect.Y + p.Y - q.Y, rect.Width, rect.Height);
        }
        static CGPoint Origin(UIView v)
        {
            nfloat x = 0, y = 0;
            for (; v != null; v = v.Superview) { x += v.frame.X; y += v.frame.Y; }
            return new CGPoint(x, y);
        }

        public bool EndEditing(bool force)
        {
            if (FirstResponder is UIView r && r.IsDescendantOfView(this))
            {
                if (r.ResignFirstResponder()) return true;
                if (force && FirstResponder == r) FirstResponder = null;
            }
            return true;
        }

        public UIGestureRecognizer[] GestureRecognizers
        {
            get => recognizers.ToArray();
            set { recognizers.Clear(); foreach (var g in value ?? new UIGestureRecognizer[0]) AddGestureRecognizer(g); }
        }
        public void AddGestureRecognizer(UIGestureRecognizer recognizer) { if (!recognizers.Contains(recognizer)) recognizers.Add(recognizer); recognizer.View = this; }

        /// <summary>
        /// Runs the animation block and then the completion at once on the calling thread, with no
        /// delay or duration, where UIKit animates and calls the completion when the animation
        /// ends.
        /// </summary>
        public static void Animate(double duration, double delay, UIViewAnimationOptions options, Action animation, Action completion) { animation?.Invoke(); completion?.Invoke(); }
        /// <summary>
        /// These do nothing here, so changes made between BeginAnimations and CommitAnimations take
        /// effect at once without animation.
        /// </summary>
        public static void BeginAnimations(string animationID) { }
        public static void SetAnimationBeginsFromCurrentState(bool fromCurrentState) { }
        public static void SetAnimationDuration(double duration) { }
        public static void SetAnimationCurve(UIViewAnimationCurve curve) { }
        public static void CommitAnimations() { }
    }


    // Device hook: what a new process would not remember (first responder, key window, shown alerts, observers, session cookies).
    internal static class UIKitState
    {
        internal static void ResetForLaunch()
        {
            UIResponder.FirstResponder = null;
            UIWindow.Key = null;
            UIAlertView.Shown.Clear();
            NSNotificationCenter.DefaultCenter.RemoveAllObservers();
            foreach (var c in NSHttpCookieStorage.SharedStorage.Cookies) NSHttpCookieStorage.SharedStorage.DeleteCookie(c);
        }
    }

    public class NSLayoutConstraint : NSObject
    {
        public NSLayoutConstraint() { }
        /// <summary>
        /// Only Constant is kept; no constraint takes part in layout here, unlike UIKit.
        /// </summary>
        public nfloat Constant { get; set; }
    }

    public partial class UIWindow : UIView
    {
        internal static UIWindow Key;
        UIViewController root;
        bool visible;
        public UIWindow(CGRect frame) : base(frame) { }
        public virtual UIViewController RootViewController
        {
            get => root;
            set
            {
                if (root == value) return;
                var old = root;
                root = value;
                if (old != null) { if (visible) old.Disappear(false); old.View.RemoveFromSuperview(); }
                if (value != null) { AddSubview(value.View); if (visible) value.Appear(false); }
            }
        }
        public void MakeKeyAndVisible()
        {
            Key = this;
            Hidden = false;
            if (visible) return;
            visible = true;
            root?.Appear(false);
        }
    }

    public class UIScreen : NSObject
    {
        public static UIScreen MainScreen { get; } = new UIScreen();
        /// <summary>
        /// A fixed 375 by 667 screen whatever the device, where UIKit reports the real screen.
        /// </summary>
        public CGRect Bounds => new CGRect(0, 0, 375, 667);
    }

    public class UIDevice : NSObject
    {
        public static UIDevice CurrentDevice { get; } = new UIDevice();
        /// <summary>
        /// The idiom is always Phone and the system version always 11.4 here, rather than the
        /// device's.
        /// </summary>
        public UIUserInterfaceIdiom UserInterfaceIdiom => UIUserInterfaceIdiom.Phone;
        public string SystemVersion => "11.4";
        /// <summary>
        /// One new identifier is made per process, so it changes on every launch; UIKit keeps it
        /// the same across launches for apps of one vendor.
        /// </summary>
        public NSUuid IdentifierForVendor { get; } = new NSUuid();
        public bool CheckSystemVersion(int major, int minor) => new Version(SystemVersion) >= new Version(major, minor);
    }

    public class UIColor : NSObject
    {
        public UIColor(nfloat red, nfloat green, nfloat blue, nfloat alpha) { R = red; G = green; B = blue; A = alpha; }
        internal readonly nfloat R, G, B, A;
        public static UIColor FromRGB(int red, int green, int blue) => new UIColor(red / 255f, green / 255f, blue / 255f, 1);
        public static UIColor FromRGB(nfloat red, nfloat green, nfloat blue) => new UIColor(red, green, blue, 1);
        public UIColor ColorWithAlpha(nfloat alpha) => new UIColor(R, G, B, alpha);
        public CGColor CGColor => new CGColor(R, G, B, A);
        public static UIColor Black => new UIColor(0, 0, 0, 1);
        public static UIColor White => new UIColor(1, 1, 1, 1);
        public static UIColor Clear => new UIColor(0, 0, 0, 0);
        public static UIColor Red => new UIColor(1, 0, 0, 1);
        public static UIColor Blue => new UIColor(0, 0, 1, 1);
        public static UIColor Gray => new UIColor(0.5f, 0.5f, 0.5f, 1);
        public static UIColor LightGray => new UIColor(2 / 3f, 2 / 3f, 2 / 3f, 1);
        public static UIColor DarkTextColor => new UIColor(0, 0, 0, 1);
        public override bool Equals(object obj) => obj is UIColor c && c.R == R && c.G == G && c.B == B && c.A == A;
        public override int GetHashCode() => HashCode.Combine(R, G, B, A);
        public override string ToString() => FormattableString.Invariant($"UIColor({(int)Math.Round(R * 255)},{(int)Math.Round(G * 255)},{(int)Math.Round(B * 255)},{(double)A:0.##})");
    }

    public class UIFont : NSObject
    {
        UIFont(string name, nfloat size) { Name = name; PointSize = size; }
        public string Name { get; }
        public nfloat PointSize { get; }
        /// <summary>
        /// The line height is a fixed 1.2 times the point size, not taken from font metrics as
        /// UIKit does.
        /// </summary>
        public nfloat LineHeight => PointSize * 1.2f;
        /// <summary>
        /// Any name gives a font here, since no font is looked up; UIKit returns null for a font
        /// name it does not know.
        /// </summary>
        public static UIFont FromName(string name, nfloat size) => new UIFont(name, size);
        public static UIFont SystemFontOfSize(nfloat size) => new UIFont(".SFUIText", size);
        public static UIFont BoldSystemFontOfSize(nfloat size) => new UIFont(".SFUIText-Semibold", size);
        public UIFont WithSize(nfloat size) => new UIFont(Name, size);
        public override string ToString() => Name + " " + PointSize;
    }

    public partial class UIImage : NSObject
    {
        internal string Name;
        internal NSData Data;
        public UIImage() { }
        public UIImage(NSData data) : this(data, 1) { }
        public UIImage(NSData data, nfloat scale) { Data = data; CurrentScale = scale; Size = Measure(data?.ToArray(), scale); }
        public UIImage(CGImage image) : this(image, 1, UIImageOrientation.Up) { }
        public UIImage(CGImage image, nfloat scale, UIImageOrientation orientation)
        {
            CurrentScale = scale;
            if (image == null) return;
            Size = new CGSize(image.Width / scale, image.Height / scale);
            if (image.Data != null) Data = NSData.FromArray(image.Data);
        }
        public CGSize Size { get; private set; }
        public nfloat CurrentScale { get; private set; } = 1;
        public CGImage CGImage => new CGImage((nint)(double)(Size.Width * CurrentScale), (nint)(double)(Size.Height * CurrentScale), Data?.ToArray());

        public static UIImage FromBundle(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            var ext = Path.GetExtension(name);
            var stem = ext.Length > 0 ? name.Substring(0, name.Length - ext.Length) : name;
            foreach (var candidate in ext.Length > 0 ? new[] { name, stem + "@2x" + ext, stem + "@3x" + ext } : new[] { name + ".png", name + "@2x.png", name + "@3x.png", name + ".jpg" })
            {
                var path = NSBundle.MainBundle.PathForResource(candidate, null);
                if (path == null) continue;
                var scale = candidate.Contains("@3x") ? 3 : candidate.Contains("@2x") ? 2 : 1;
                return new UIImage(NSData.FromFile(path), scale) { Name = name };
            }
            return null;
        }
        /// <summary>
        /// Only PNG, GIF and JPEG headers are recognized, so data in any other image format gives
        /// null here, though UIKit can decode more formats.
        /// </summary>
        public static UIImage LoadFromData(NSData data) => data == null || Measure(data.ToArray(), 1).IsEmpty ? null : new UIImage(data);
        public override string ToString() => Name ?? (Data != null ? $"image {Size.Width}x{Size.Height}" : "image");

        // Pixel size from a PNG, JPEG or GIF header; empty when the bytes are not an image.
        static CGSize Measure(byte[] b, nfloat scale)
        {
            if (b == null || b.Length < 24) return CGSize.Empty;
            if (b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                return new CGSize((b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19]) / scale, (b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]) / scale);
            if (b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
                return new CGSize((b[6] | b[7] << 8) / scale, (b[8] | b[9] << 8) / scale);
            if (b[0] == 0xFF && b[1] == 0xD8)
            {
                for (int i = 2; i + 9 < b.Length;)
                {
                    if (b[i] != 0xFF) { i++; continue; }
                    int marker = b[i + 1], len = b[i + 2] << 8 | b[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return new CGSize((b[i + 7] << 8 | b[i + 8]) / scale, (b[i + 5] << 8 | b[i + 6]) / scale);
                    i += 2 + len;
                }
            }
            return CGSize.Empty;
        }
    }

    public class UIImageView : UIView
    {
        public UIImageView() { }
        public UIImageView(CGRect frame) : base(frame) { }
        public UIImageView(UIImage image) { Image = image; if (image != null) Frame = new CGRect(CGPoint.Empty, image.Size); }
        public virtual UIImage Image { get; set; }
        public override CGSize SizeThatFits(CGSize size) => Image?.Size ?? Frame.Size;
    }



    public class UILabel : UIView
    {
        string text;
        NSAttributedString attributed;
        public UILabel() { }
        public UILabel(CGRect frame) : base(frame) { }
        public virtual string Text { get => text; set { text = value; attributed = null; } }
        public virtual NSAttributedString AttributedText
        {
            get => attributed ?? (text == null ? null : new NSAttributedString(text));
            set { attributed = value; text = value?.Value; }
        }
        public virtual UIFont Font { get; set; } = UIFont.SystemFontOfSize(17);
        public virtual UIColor TextColor { get; set; } = UIColor.Black;
        public virtual UITextAlignment TextAlignment { get; set; }
        public virtual nint Lines { get; set; } = 1;
    }

    public interface IUIScrollViewDelegate { }


    public class UIScrollView : UIView
    {
        CGPoint offset;
        public UIScrollView() { }
        public UIScrollView(CGRect frame) : base(frame) { }
        public UIScrollView(IntPtr handle) : base(handle) { }
        public virtual IUIScrollViewDelegate Delegate { get; set; }
        public virtual CGPoint ContentOffset
        {
            get => offset;
            set { offset = value; NSObject.TryInvokeExport(Delegate, "scrollViewDidScroll:", out _, this); }
        }
        public virtual UIEdgeInsets ContentInset { get; set; }
        public virtual UIEdgeInsets ScrollIndicatorInsets { get; set; }
        public virtual bool ScrollEnabled { get; set; } = true;
        public virtual bool Bounces { get; set; } = true;
        public virtual bool AlwaysBounceVertical { get; set; }
    }

    public class UIToolbar : UIView
    {
        public UIToolbar() { }
        public UIToolbar(CGRect frame) : base(frame) { }
        /// <summary>
        /// The items are dropped, so the toolbar keeps no items here, unlike UIKit.
        /// </summary>
        public virtual void SetItems(UIBarButtonItem[] items, bool animated) { }
        public virtual UIBarStyle BarStyle { get; set; }
        public virtual bool Translucent { get; set; } = true;
        public override CGSize SizeThatFits(CGSize size) => new CGSize(size.Width > 0 ? size.Width : UIScreen.MainScreen.Bounds.Width, 44);
    }

    public class UINavigationBar : UIView
    {
        public UINavigationBar() : base(new CGRect(0, 20, 375, 44)) { }
        public virtual UIColor BarTintColor { get; set; }
        public virtual UIBarStyle BarStyle { get; set; }
        public virtual UIImage ShadowImage { get; set; }
    }

    public class UIProgressView : UIView
    {
        /// <summary>
        /// Progress is stored as given; UIKit pins values below 0 and above 1 to those limits.
        /// </summary>
        public virtual float Progress { get; set; }
    }

    public static class UIKeyboard
    {
        public static readonly NSString WillShowNotification = new NSString("UIKeyboardWillShowNotification");
        public static readonly NSString WillHideNotification = new NSString("UIKeyboardWillHideNotification");
        public static readonly NSString FrameBeginUserInfoKey = new NSString("UIKeyboardFrameBeginUserInfoKey");
        public static readonly NSString FrameEndUserInfoKey = new NSString("UIKeyboardFrameEndUserInfoKey");
        public static readonly NSString AnimationDurationUserInfoKey = new NSString("UIKeyboardAnimationDurationUserInfoKey");
        public static readonly NSString AnimationCurveUserInfoKey = new NSString("UIKeyboardAnimationCurveUserInfoKey");
        public static CGRect FrameBeginFromNotification(NSNotification n) => (n.UserInfo?[FrameBeginUserInfoKey] as NSValue)?.CGRectValue ?? CGRect.Empty;
        public static CGRect FrameEndFromNotification(NSNotification n) => (n.UserInfo?[FrameEndUserInfoKey] as NSValue)?.CGRectValue ?? CGRect.Empty;
        public static double AnimationDurationFromNotification(NSNotification n) => (n.UserInfo?[AnimationDurationUserInfoKey] as NSNumber)?.DoubleValue ?? 0;
        public static nint AnimationCurveFromNotification(NSNotification n) => (n.UserInfo?[AnimationCurveUserInfoKey] as NSNumber)?.NIntValue ?? 0;

        // The keyboard (or the field's InputView) slides in when a text input becomes first responder and out when it resigns.
        internal static void Post(bool show, UIResponder input)
        {
            var screen = UIScreen.MainScreen.Bounds;
            // The keyboard is always 216 points high unless the field has an InputView with a
            // height, and the notifications always report a 0.25 s duration and curve 7, whatever
            // the device.
            nfloat h = input.InputView != null && input.InputView.Frame.Height > 0 ? input.InputView.Frame.Height : 216;
            h += input.InputAccessoryView?.Frame.Height ?? 0;
            CGRect shown = new CGRect(0, screen.Height - h, screen.Width, h), hidden = new CGRect(0, screen.Height, screen.Width, h);
            var info = new NSMutableDictionary();
            info.Add(FrameBeginUserInfoKey, NSValue.FromCGRect(show ? hidden : shown));
            info.Add(FrameEndUserInfoKey, NSValue.FromCGRect(show ? shown : hidden));
            info.Add(AnimationDurationUserInfoKey, new NSNumber(0.25));
            info.Add(AnimationCurveUserInfoKey, new NSNumber(7));
            NSNotificationCenter.DefaultCenter.PostNotificationName(show ? WillShowNotification : WillHideNotification, null, info);
        }
    }
}
