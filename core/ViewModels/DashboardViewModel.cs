using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.Dashboard;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels
{
    public class DashboardViewModel : BaseViewModel
    {
        public DashboardViewModel()
        {
            SettingsCommand = new MvxCommand(() => ShowViewModel<ProfileViewModel>());
            LogoutCommand = new MvxCommand(SignOut);
        }

        public IMvxCommand SettingsCommand { get; }
        public IMvxCommand LogoutCommand { get; }

        public async void GetFeedNotificationsData() => await LoadFeedsAsync();
    }
}
