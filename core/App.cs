using BraveRel.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace BraveRel.Core
{
    // The iOS Setup creates this app; it registers the platform services and the app start itself.
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            Mvx.RegisterSingleton(new ApiClient());
        }
    }
}
