using System.Threading.Tasks;
using BraveRel.Core.Classes;
using BraveRel.Core.Security;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        public LoginViewModel()
        {
            LoginCommand = new MvxAsyncCommand(LoginAsync);
        }

        public IMvxCommand LoginCommand { get; }

        // After the single sign-on page: the dashboard becomes the only screen; a failure (already told) gives a fresh sign-in screen.
        async Task LoginAsync()
        {
            var ok = await AuthService.SignInAsync(Api, UserDetails.SAMLUserData, UserDetails.DeviceToken);
            if (ok)
                await LoadFeedsAsync();
            ChangePresentation(new MvxRootPresentationHint(ok ? typeof(DashboardViewModel) : typeof(LoginViewModel)));
        }
    }
}
