// Stand-in for MvvmCross 5's iOS platform (MvvmCross.iOS.Platform) and the PictureChooser iOS plugin: app delegate base, setup, picture task.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Foundation;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.iOS;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.iOS.Views.Presenters;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;
using UIKit;

namespace MvvmCross.iOS.Platform
{
    public interface IMvxApplicationDelegate : IUIApplicationDelegate
    {
    }

    /// <summary>
    /// This stub's application delegate is empty, unlike the MvvmCross class, which raises lifetime
    /// events when the app launches, goes to the background, comes back to the foreground or
    /// terminates.
    /// </summary>
    public class MvxApplicationDelegate : UIApplicationDelegate, IMvxApplicationDelegate
    {
    }

    public class MvxIosMainThreadDispatcher : IMvxMainThreadDispatcher
    {
        static readonly NSObject Anchor = new NSObject();

        public bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            Anchor.BeginInvokeOnMainThread(() =>
            {
                try { action(); }
                catch (Exception e) when (maskExceptions) { Mvx.Error("Exception masked on the main thread: {0}", e); }
            });
            return true;
        }
    }

    // Initialize(): fresh IoC, trace, dispatchers, presenter, UIKit bindings, the setup assembly's bootstrap actions (plugins),
    // then the App (CreateApp + Initialize) and the value converters of the App's and the setup's assemblies.
    public abstract class MvxIosSetup
    {
        protected MvxIosSetup(IMvxApplicationDelegate applicationDelegate, UIWindow window)
        {
            ApplicationDelegate = applicationDelegate;
            Window = window;
        }

        protected IMvxApplicationDelegate ApplicationDelegate { get; }
        protected UIWindow Window { get; }

        public virtual void Initialize()
        {
            MvxSimpleIoCContainer.Initialize();
            var trace = CreateDebugTrace();
            if (trace != null) Mvx.RegisterSingleton(trace);
            InitializeFirstChance();
            var main = new MvxIosMainThreadDispatcher();
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(main);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new MvxViewDispatcher(main));
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            var presenter = CreatePresenter();
            Mvx.RegisterSingleton(presenter);
            Mvx.RegisterSingleton<IMvxViewPresenter>(presenter);
            MvxIosBindingBuilder.FillTargetFactories(MvxTargetBindingFactoryRegistry.Instance);
            foreach (var t in GetType().Assembly.GetTypes().Where(t => !t.IsAbstract && typeof(IMvxBootstrapAction).IsAssignableFrom(t)))
                ((IMvxBootstrapAction)Activator.CreateInstance(t)).Run();
            var app = CreateApp();
            Mvx.RegisterSingleton(app);
            app.Initialize();
            MvxValueConverterRegistry.Instance.Fill(new[] { app.GetType().Assembly, GetType().Assembly });
            InitializeLastChance();
        }

        protected abstract IMvxApplication CreateApp();
        protected virtual IMvxTrace CreateDebugTrace() => null;
        protected virtual void InitializeFirstChance() { }
        protected virtual void InitializeLastChance() { }
        protected virtual IMvxIosViewPresenter CreatePresenter() => new MvxIosViewPresenter(ApplicationDelegate, Window);
    }
}

namespace MvvmCross.Plugins.PictureChooser.iOS
{
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterType<IMvxPictureChooserTask, MvxImagePickerTask>();
            MvxValueConverterRegistry.Instance.AddOrOverwrite("InMemoryImage", new MvxInMemoryImageValueConverter());
        }
    }

    public class MvxInMemoryImageValueConverter : MvxValueConverter<byte[], UIImage>
    {
        protected override UIImage Convert(byte[] value, Type targetType, object parameter, CultureInfo culture) => UIImage.LoadFromData(NSData.FromArray(value));
    }

    // The device asks for an image file (null stream = cancelled); the picture is handed on as the file's bytes, not rescaled.
    public class MvxImagePickerTask : IMvxPictureChooserTask
    {
        /// <summary>
        /// The stub ignores maxPixelDimension and percentQuality in both picture methods, whereas
        /// the PictureChooser plugin uses them to scale the image down and to set its JPEG
        /// compression.
        /// </summary>
        public Task<Stream> ChoosePictureFromLibrary(int maxPixelDimension, int percentQuality) => Pick("Choose a picture from the photo library");

        public Task<Stream> TakePicture(int maxPixelDimension, int percentQuality) => Pick("Take a picture with the camera");

        static Task<Stream> Pick(string prompt)
        {
            // The picker is a full-screen modal: the screen under it appears again once the picture is handed on.
            var top = UIApplication.SharedApplication.KeyWindow.RootViewController;
            while (top.PresentedViewController != null)
                top = top.PresentedViewController;
            var picker = new UIViewController { Title = prompt };
            top.PresentViewController(picker, false, null);
            var bytes = DeviceConsole.AskForImage(prompt);
            NSObject.MainContext.Post(_ => picker.DismissViewController(false, null), null);
            return Task.FromResult(bytes == null ? null : (Stream)new MemoryStream(bytes));
        }
    }
}
