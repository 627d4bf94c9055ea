using BraveRel.Contracts.Native;
using BraveRel.Core.Helpers.Service;
using BraveRel.Core.Security;
using BraveRel.iOS.Helpers;
using BraveRel.iOS.Native;
using BraveRel.iOS.Security;
using MvvmCross.Core.ViewModels;
using MvvmCross.iOS.Platform;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using UIKit;

namespace BraveRel.iOS
{
    /// <summary>
    /// MvvmCross setup: creates Core's App, traces through DebugTrace and registers the app start and the iOS services
    /// Core asks for. The Bootstrap classes load their plugins during Initialize.
    /// </summary>
    public class Setup : MvxIosSetup
    {
        public Setup(MvxApplicationDelegate applicationDelegate, UIWindow window) : base(applicationDelegate, window)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            return new Core.App();
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new DebugTrace();
        }

        protected override void InitializeFirstChance()
        {
            Mvx.RegisterSingleton<IDialogProvider>(new TouchDialogProvider());
            Mvx.RegisterSingleton<ICredentialsService>(new CredentialsService());
            Mvx.RegisterSingleton<IInternetConnectivity>(new iOSConnectivity());
            base.InitializeFirstChance();
        }

        protected override void InitializeLastChance()
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new AppStart());
            base.InitializeLastChance();
        }
    }
}
