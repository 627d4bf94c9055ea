// Stand-in for MvvmCross 5's iOS views (MvvmCross.iOS.Views*, MvvmCross.Platform.iOS.*): view controllers and the view presenter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using UIKit;

// Namespaces named only by usings in src (BaseMvxViewController, Disclaimer, SuspiciousCallerDetails, GSI employee); nothing in them is called.
namespace MvvmCross.Platform.iOS.Views { internal static class MvxUsingOnly { } }
namespace MvvmCross.Platform.iOS.Presenters.Attributes { internal static class MvxUsingOnly { } }
namespace MvvmCross.iOS.Views.Presenters.Attributes { internal static class MvxUsingOnly { } }
namespace MvvmCross.iOS.Support.Views { internal static class MvxUsingOnly { } }

namespace MvvmCross.iOS.Views
{
    public interface IMvxIosView : IMvxBindable
    {
        IMvxViewModel ViewModel { get; set; }
        MvxViewModelRequest Request { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MvxFromStoryboardAttribute : Attribute
    {
        public MvxFromStoryboardAttribute(string storyboardName = null) { StoryboardName = storyboardName; }
        public string StoryboardName { get; set; }
    }

    // ViewModel is the binding context's DataContext; without one at ViewDidLoad it is loaded from the navigation request.
    public class MvxViewController : UIViewController, IMvxIosView
    {
        IMvxBindingContext _bindingContext;

        public MvxViewController() { }
        public MvxViewController(IntPtr handle) : base(handle) { }

        public IMvxBindingContext BindingContext
        {
            get => _bindingContext ??= new MvxBindingContext();
            set => _bindingContext = value;
        }
        public object DataContext { get => BindingContext.DataContext; set => BindingContext.DataContext = value; }
        public IMvxViewModel ViewModel { get => DataContext as IMvxViewModel; set => DataContext = value; }
        public MvxViewModelRequest Request { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            if (ViewModel == null && Request != null) ViewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(Request);
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            ViewModel?.ViewAppearing();
        }
    }

    public class MvxViewController<TViewModel> : MvxViewController where TViewModel : class, IMvxViewModel
    {
        public MvxViewController() { }
        public MvxViewController(IntPtr handle) : base(handle) { }

        public new TViewModel ViewModel { get => base.ViewModel as TViewModel; set => base.ViewModel = value; }
    }
}

namespace MvvmCross.iOS.Views.Presenters
{
    using MvvmCross.iOS.Views;

    public interface IMvxIosViewPresenter : IMvxViewPresenter
    {
    }

    // First Show makes a navigation controller the window's root; later Shows push. Close pops back past the view model's controller.
    public class MvxIosViewPresenter : IMvxIosViewPresenter
    {
        static Dictionary<Type, Type> _viewTypes;
        protected readonly IUIApplicationDelegate ApplicationDelegate;
        protected readonly UIWindow Window;

        public MvxIosViewPresenter(IUIApplicationDelegate applicationDelegate, UIWindow window)
        {
            ApplicationDelegate = applicationDelegate;
            Window = window;
        }

        public UINavigationController MasterNavigationController { get; protected set; }

        public virtual void Show(MvxViewModelRequest request) => Show(CreateViewControllerFor(request), request);

        /// <summary>
        /// The stub reads no presentation attributes, whereas the MvvmCross 5 presenter chooses a
        /// root, child or modal presentation from the attribute on the view type.
        /// </summary>
        public virtual void Show(UIViewController viewController, MvxViewModelRequest request)
        {
            if (MasterNavigationController == null)
            {
                MasterNavigationController = new UINavigationController(viewController);
                Window.RootViewController = MasterNavigationController;
            }
            else
                MasterNavigationController.PushViewController(viewController, true);
        }

        public virtual void ChangePresentation(MvxPresentationHint hint)
        {
            if (hint is MvxClosePresentationHint close) Close(close.ViewModelToClose);
            else if (hint is MvxPopToViewModelPresentationHint popTo) PopTo(popTo.ViewModelType);
            else if (hint is MvxRootPresentationHint root && MasterNavigationController != null)
            {
                DismissModals(false);
                MasterNavigationController.SetViewControllers(new[] { CreateViewControllerFor(new MvxViewModelRequest(root.ViewModelType)) }, false);
            }
            else if (hint is MvxRootPresentationHint first) Show(new MvxViewModelRequest(first.ViewModelType));
        }

        void DismissModals(bool animated)
        {
            foreach (var vc in new[] { MasterNavigationController.TopViewController, MasterNavigationController })
                if (vc?.PresentedViewController != null) vc.DismissViewController(animated, null);
        }

        public virtual void Close(IMvxViewModel toClose)
        {
            var nav = MasterNavigationController;
            if (nav == null) return;
            foreach (var vc in new[] { nav.TopViewController, nav })
                if (vc?.PresentedViewController is IMvxIosView modal && modal.ViewModel == toClose)
                {
                    vc.DismissViewController(true, null);
                    return;
                }
            var stack = nav.ViewControllers;
            var i = Array.FindLastIndex(stack, c => (c as IMvxIosView)?.ViewModel == toClose);
            if (i > 0) nav.PopToViewController(stack[i - 1], true);
            else Mvx.Warning("Close: no view to close for {0}", toClose?.GetType().Name);
        }

        protected virtual void PopTo(Type viewModelType)
        {
            var nav = MasterNavigationController;
            var stack = nav?.ViewControllers ?? new UIViewController[0];
            var i = Array.FindLastIndex(stack, c => viewModelType.IsInstanceOfType((c as IMvxIosView)?.ViewModel));
            if (i < 0)
            {
                Show(new MvxViewModelRequest(viewModelType));
                return;
            }
            DismissModals(false);
            if (i < stack.Length - 1) nav.PopToViewController(stack[i], true);
        }

        // XViewModel -> XViewController (or XView, or a MvxViewController<XViewModel>), from its storyboard if it names one.
        public virtual UIViewController CreateViewControllerFor(MvxViewModelRequest request)
        {
            var viewType = FindViewType(request.ViewModelType);
            var story = viewType.GetCustomAttribute<MvxFromStoryboardAttribute>();
            var vc = story != null
                ? UIStoryboard.FromName(story.StoryboardName ?? viewType.Name, null).InstantiateViewController(viewType.Name)
                : viewType.GetConstructor(Type.EmptyTypes) != null ? (UIViewController)Activator.CreateInstance(viewType)
                : (UIViewController)Activator.CreateInstance(viewType, IntPtr.Zero);
            if (vc is IMvxIosView view) view.Request = request;
            return vc;
        }

        protected virtual Type FindViewType(Type viewModelType)
        {
            if (_viewTypes == null || !_viewTypes.ContainsKey(viewModelType))
            {
                var views = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(Types)
                    .Where(t => typeof(IMvxIosView).IsAssignableFrom(t) && typeof(UIViewController).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters).ToList();
                var n = viewModelType.Name.EndsWith("ViewModel") ? viewModelType.Name.Substring(0, viewModelType.Name.Length - 9) : viewModelType.Name;
                var found = views.FirstOrDefault(t => t.Name == n + "ViewController") ?? views.FirstOrDefault(t => t.Name == n + "View")
                    ?? views.FirstOrDefault(t => MvxValues.Property(t, "ViewModel")?.PropertyType == viewModelType)
                    ?? throw new InvalidOperationException("No view found for " + viewModelType.Name);
                _viewTypes = new Dictionary<Type, Type>(_viewTypes ?? new Dictionary<Type, Type>()) { [viewModelType] = found };
            }
            return _viewTypes[viewModelType];
        }

        static IEnumerable<Type> Types(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }
}
