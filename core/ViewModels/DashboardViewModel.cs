using System.Threading.Tasks;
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

        // Returns with the unread list loaded; the load runs off the calling (main) thread so its continuations cannot wait on it.
        public void GetFeedNotificationsData() => Task.Run(LoadFeedsAsync).Wait();
    }
}
