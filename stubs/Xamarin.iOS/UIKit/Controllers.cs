// Stand-in for UIKit's view controllers (Xamarin.iOS): life cycle, navigation stack, modal presentation, alerts, popovers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public partial class UIViewController : UIResponder
    {
        UIView view;
        bool loaded, appeared;
        UINavigationItem navigationItem;
        UIViewController presented, presenting;
        bool coversPresenter;
        readonly List<UIViewController> children = new List<UIViewController>();
        // Device hook: builds the view of a controller from its nib name, or from a view file of its class name when it names none.
        internal static Func<UIViewController, UIView> NibViewLoader;

        public UIViewController() { }
        public UIViewController(IntPtr handle) : base(handle) { }
        public UIViewController(string nibName, NSBundle bundle) { NibName = nibName; NibBundle = bundle; }

        public string NibName { get; }
        public NSBundle NibBundle { get; }

        public virtual UIView View
        {
            get
            {
                if (view == null) LoadView();
                if (view == null) View = new UIView(UIScreen.MainScreen.Bounds);
                if (!loaded) { loaded = true; ViewDidLoad(); }
                return view;
            }
            set { if (view != null && view.ViewController == this) view.ViewController = null; view = value; if (value != null) value.ViewController = this; }
        }
        public bool IsViewLoaded => loaded;
        public virtual void LoadView() { if (NibViewLoader != null) View = NibViewLoader(this); }
        public void LoadViewIfNeeded() { _ = View; }

        public virtual void ViewDidLoad() { }
        public virtual void ViewWillAppear(bool animated) { }
        public virtual void ViewDidAppear(bool animated) { }
        public virtual void DidReceiveMemoryWarning() { }
        public virtual void WillMoveToParentViewController(UIViewController parent) { }
        public virtual void DidMoveToParentViewController(UIViewController parent) { }

        public virtual string Title { get => title; set { title = value; if (navigationItem != null) navigationItem.Title = value; } }
        string title;
        public UINavigationItem NavigationItem => navigationItem ??= new UINavigationItem(title);
        public UIViewController ParentViewController { get; private set; }
        public UINavigationController NavigationController
        {
            get { for (var p = ParentViewController; p != null; p = p.ParentViewController) if (p is UINavigationController n) return n; return null; }
        }
        public virtual void AddChildViewController(UIViewController child)
        {
            if (child == null || child.ParentViewController == this) return;
            child.RemoveFromParentViewController();
            child.WillMoveToParentViewController(this);
            children.Add(child);
            child.ParentViewController = this;
        }
        public virtual void RemoveFromParentViewController()
        {
            if (ParentViewController == null) return;
            ParentViewController.children.Remove(this);
            ParentViewController = null;
            DidMoveToParentViewController(null);
        }
        internal void SetParent(UIViewController parent) => ParentViewController = parent;

        public UIModalTransitionStyle ModalTransitionStyle { get; set; }
        public UIModalPresentationStyle ModalPresentationStyle { get; set; }
        public bool ProvidesPresentationContextTransitionStyle { get; set; }
        public bool DefinesPresentationContext { get; set; }
        /// <summary>
        /// Always Portrait in this stub, whereas UIKit reports the device's current orientation.
        /// </summary>
        public virtual UIInterfaceOrientation InterfaceOrientation => UIInterfaceOrientation.Portrait;

        public void Add(UIView view) => View.AddSubview(view);

        // Appearance: a controller and the children it shows get ViewWillAppear (view loaded first), then ViewDidAppear.
        internal virtual IEnumerable<UIViewController> ShownChildren => children;
        void Collect(List<UIViewController> list, bool appear)
        {
            if (appeared == appear) return;
            appeared = appear;
            if (appear) _ = View;
            list.Add(this);
            foreach (var c in ShownChildren.ToArray()) c.Collect(list, appear);
        }
        internal bool Appeared => appeared;
        internal void Appear(bool animated)
        {
            var l = new List<UIViewController>();
            Collect(l, true);
            foreach (var c in l) c.ViewWillAppear(animated);
            foreach (var c in l) c.ViewDidAppear(animated);
        }
        /// <summary>
        /// Controllers that disappear get no ViewWillDisappear or ViewDidDisappear here, unlike
        /// UIKit. Only the appeared flag is cleared and editing is ended.
        /// </summary>
        internal void Disappear(bool animated)
        {
            var l = new List<UIViewController>();
            Collect(l, false);
            if (l.Count > 0) view?.EndEditing(true);
        }

        // Presentation happens from the outermost container; every controller inside it sees the presented one.
        UIViewController Context { get { var c = this; while (c.ParentViewController != null) c = c.ParentViewController; return c; } }
        public UIViewController PresentedViewController => Context.presented;
        public UIViewController PresentingViewController { get { for (var c = this; c != null; c = c.ParentViewController) if (c.presenting != null) return c.presenting; return null; } }

        /// <summary>
        /// The completion handler runs before this method returns, even when animated is true, and
        /// the same holds in DismissViewController. UIKit calls it after the transition ends.
        /// </summary>
        public virtual void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
        {
            var ctx = Context;
            if (viewControllerToPresent == null) throw new ArgumentNullException(nameof(viewControllerToPresent));
            if (ctx.presented != null)
            {
                Console.Error.WriteLine($"Warning: Attempt to present {viewControllerToPresent.GetType().Name} on {GetType().Name} which is already presenting {ctx.presented.GetType().Name}");
                return;
            }
            ctx.presented = viewControllerToPresent;
            viewControllerToPresent.presenting = ctx;
            viewControllerToPresent.coversPresenter = viewControllerToPresent.ModalPresentationStyle == UIModalPresentationStyle.FullScreen && ctx.appeared;
            if (viewControllerToPresent.coversPresenter) ctx.Disappear(animated);
            viewControllerToPresent.Appear(animated);
            completionHandler?.Invoke();
        }

        public virtual void DismissViewController(bool animated, Action completionHandler)
        {
            var ctx = Context;
            if (ctx.presented != null) ctx.DismissPresented(animated);
            else PresentingViewController?.Context.DismissPresented(animated);
            completionHandler?.Invoke();
        }
        public Task DismissViewControllerAsync(bool animated)
        {
            DismissViewController(animated, null);
            return Task.CompletedTask;
        }
        void DismissPresented(bool animated)
        {
            var p = presented;
            if (p == null) return;
            p.Context.DismissPresented(animated);
            p.Disappear(animated);
            presented = null;
            p.presenting = null;
            if (p.coversPresenter) Appear(animated);
        }
    }

    public class UINavigationItem : NSObject
    {
        public UINavigationItem(string title) { Title = title; }
        public virtual string Title { get; set; }
        public virtual UIView TitleView { get; set; }
        public virtual UIBarButtonItem BackBarButtonItem { get; set; }
        public virtual bool HidesBackButton { get; set; }
        public virtual UIBarButtonItem[] LeftBarButtonItems { get; set; }
        public virtual UIBarButtonItem[] RightBarButtonItems { get; set; }
        public virtual UIBarButtonItem LeftBarButtonItem { get => LeftBarButtonItems?.FirstOrDefault(); set => LeftBarButtonItems = value == null ? null : new[] { value }; }
        public virtual UIBarButtonItem RightBarButtonItem { get => RightBarButtonItems?.FirstOrDefault(); set => RightBarButtonItems = value == null ? null : new[] { value }; }
        public void SetHidesBackButton(bool hides, bool animated) => HidesBackButton = hides;
    }

    public class UINavigationController : UIViewController
    {
        readonly List<UIViewController> stack = new List<UIViewController>();
        UINavigationBar bar;
        public UINavigationController(UIViewController rootViewController) { Adopt(rootViewController); stack.Add(rootViewController); }

        public UIViewController[] ViewControllers { get => stack.ToArray(); set => SetViewControllers(value, false); }
        public UIViewController TopViewController => stack.LastOrDefault();
        public UINavigationBar NavigationBar => bar ??= new UINavigationBar();
        public virtual bool NavigationBarHidden { get; set; }
        public virtual void SetNavigationBarHidden(bool hidden, bool animated) => NavigationBarHidden = hidden;
        internal override IEnumerable<UIViewController> ShownChildren => stack.Count == 0 ? Enumerable.Empty<UIViewController>() : new[] { stack[stack.Count - 1] };

        void Adopt(UIViewController vc)
        {
            if (vc == null) throw new ArgumentNullException(nameof(vc));
            if (vc.ParentViewController != this) { vc.RemoveFromParentViewController(); vc.WillMoveToParentViewController(this); }
            vc.SetParent(this);
        }
        static void Release(UIViewController vc) { vc.WillMoveToParentViewController(null); vc.SetParent(null); vc.DidMoveToParentViewController(null); }

        public virtual void PushViewController(UIViewController viewController, bool animated)
        {
            if (stack.Contains(viewController)) throw new InvalidOperationException("Pushing the same view controller instance more than once is not supported");
            var old = TopViewController;
            Adopt(viewController);
            stack.Add(viewController);
            viewController.DidMoveToParentViewController(this);
            if (old != null && old.Appeared) old.Disappear(animated);
            viewController.Appear(animated);
        }

        public virtual UIViewController PopViewController(bool animated)
        {
            if (stack.Count <= 1) return null;
            var popped = stack[stack.Count - 1];
            stack.RemoveAt(stack.Count - 1);
            popped.Disappear(animated);
            Release(popped);
            TopViewController.Appear(animated);
            return popped;
        }

        public virtual UIViewController[] PopToViewController(UIViewController viewController, bool animated)
        {
            int i = stack.IndexOf(viewController);
            if (i < 0) throw new InvalidOperationException("Tried to pop to a view controller that doesn't exist.");
            return PopTo(i, animated);
        }

        UIViewController[] PopTo(int index, bool animated)
        {
            var popped = stack.Skip(index + 1).ToArray();
            if (popped.Length == 0) return popped;
            stack.RemoveRange(index + 1, popped.Length);
            popped[popped.Length - 1].Disappear(animated);
            foreach (var p in popped) Release(p);
            TopViewController.Appear(animated);
            return popped;
        }

        public virtual void SetViewControllers(UIViewController[] controllers, bool animated)
        {
            var old = TopViewController;
            var removed = stack.Except(controllers).ToArray();
            if (old != null && old != controllers.LastOrDefault()) old.Disappear(animated);
            stack.Clear();
            foreach (var r in removed) Release(r);
            foreach (var c in controllers) { Adopt(c); stack.Add(c); }
            TopViewController?.Appear(animated);
        }
    }

    public class UIAlertAction : NSObject
    {
        internal Action<UIAlertAction> Handler;
        internal UIAlertController Controller;
        public UIAlertAction() { }
        public static UIAlertAction Create(string title, UIAlertActionStyle style, Action<UIAlertAction> handler) => new UIAlertAction { Title = title, Style = style, Handler = handler };
        public string Title { get; private set; }
        public UIAlertActionStyle Style { get; private set; }
        public bool Enabled { get; set; } = true;

        // Device hook: the user taps the action; the alert goes away, then the handler runs.
        internal void Fire()
        {
            if (!Enabled) return;
            Controller?.DismissViewController(true, null);
            Handler?.Invoke(this);
        }
    }

    public class UIAlertController : UIViewController
    {
        readonly List<UIAlertAction> actions = new List<UIAlertAction>();
        public UIAlertController() { ModalPresentationStyle = UIModalPresentationStyle.Custom; }
        /// <summary>
        /// preferredStyle is dropped, so this stub has no PreferredStyle. In UIKit that style
        /// chooses between an alert and an action sheet.
        /// </summary>
        public static UIAlertController Create(string title, string message, UIAlertControllerStyle preferredStyle) =>
            new UIAlertController { Title = title, Message = message };
        public string Message { get; set; }
        public UIAlertAction[] Actions => actions.ToArray();
        public void AddAction(UIAlertAction action) { action.Controller = this; actions.Add(action); }
    }

    public class UIButtonEventArgs : EventArgs
    {
        public UIButtonEventArgs(nint buttonIndex) { ButtonIndex = buttonIndex; }
        public nint ButtonIndex { get; set; }
    }

    public interface IUIAlertViewDelegate { }

    public class UIAlertViewDelegate : NSObject, IUIAlertViewDelegate
    {
        [Export("alertView:clickedButtonAtIndex:")] public virtual void Clicked(UIAlertView alertview, nint buttonIndex) { }
    }

    public class UIAlertView : UIView
    {
        internal static readonly List<UIAlertView> Shown = new List<UIAlertView>();
        internal readonly List<string> Buttons = new List<string>();
        public UIAlertView(string title, string message, IUIAlertViewDelegate del, string cancelButtonTitle, params string[] otherButtons)
        {
            Title = title; Message = message; Delegate = del;
            if (cancelButtonTitle != null) Buttons.Add(cancelButtonTitle);
            foreach (var b in otherButtons ?? new string[0]) if (b != null) Buttons.Add(b);
        }
        public string Title { get; set; }
        public string Message { get; set; }
        public IUIAlertViewDelegate Delegate { get; set; }
        public event EventHandler<UIButtonEventArgs> Clicked;

        /// <summary>
        /// Show only adds the alert to Shown, and nothing is drawn. The alert stays there until
        /// Click removes it.
        /// </summary>
        public void Show()
        {
            if (!Shown.Contains(this)) Shown.Add(this);
        }

        // Device hook: the user taps button `index` (cancel first, then the others); the alert goes away.
        internal void Click(int index)
        {
            if (index < 0 || index >= Buttons.Count) throw new ArgumentOutOfRangeException(nameof(index));
            Clicked?.Invoke(this, new UIButtonEventArgs(index));
            TryInvokeExport(Delegate, "alertView:clickedButtonAtIndex:", out _, this, (nint)index);
            Shown.Remove(this);
        }
    }

    public class UIPopoverController : NSObject
    {
        public UIPopoverController(UIViewController contentViewController) { ContentViewController = contentViewController; }
        public UIViewController ContentViewController { get; set; }
        public CGSize PopoverContentSize { get; set; }

        /// <summary>
        /// rect, arrowDirections and PopoverContentSize are ignored. The content is presented
        /// modally from the controller of the nearest view up the superview chain, or else from the
        /// key window's root, rather than anchored with an arrow as in UIKit.
        /// </summary>
        public void PresentFromRect(CGRect rect, UIView view, UIPopoverArrowDirection arrowDirections, bool animated)
        {
            UIViewController owner = null;
            for (var v = view; v != null && owner == null; v = v.Superview) owner = v.ViewController;
            owner ??= UIWindow.Key?.RootViewController ?? throw new InvalidOperationException("Popover presented from a view that is not in a window");
            ContentViewController.ModalPresentationStyle = UIModalPresentationStyle.Popover;
            owner.PresentViewController(ContentViewController, animated, null);
        }
    }
}
