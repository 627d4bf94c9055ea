using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BraveRel.Contracts.Model;
using BraveRel.Contracts.Model.Feeds;
using BraveRel.Core.Classes;
using BraveRel.Core.Helpers.Service;
using BraveRel.Core.Security;
using BraveRel.Core.Services;
using BraveRel.Core.ViewModels.Common;
using BraveRel.Core.ViewModels.Dashboard;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.ViewModels.Base
{
    // Base of every screen's view model. Override (do not hide) the commands to change them.
    public class BaseViewModel : MvxViewModel
    {
        public BaseViewModel()
        {
            NavigateToHomeCommand = new MvxCommand(GoHome);
            NavigateToFeedsCommand = new MvxCommand(() => ShowViewModel<NotificationFeedsViewModel>());
            BackCommand = new MvxCommand(() => Close(this));
        }

        public virtual IMvxCommand NavigateToHomeCommand { get; }
        public virtual IMvxCommand NavigateToFeedsCommand { get; }
        public virtual IMvxCommand BackCommand { get; }
        public IMvxCommand NavigateToHome => NavigateToHomeCommand;
        public IMvxCommand NavigateToFeeds => NavigateToFeedsCommand;

        protected ApiClient Api => Mvx.Resolve<ApiClient>();

        // Back to the dashboard already on the stack.
        protected void GoHome() => ChangePresentation(new MvxPopToViewModelPresentationHint(typeof(DashboardViewModel)));

        protected void ShowMessage(string message, Action dismissed = null) => Dialog.Show(message, dismissed);

        // Opens the user search; the chosen user goes to chosen.
        protected void AskUser(Action<UserHRDetails> chosen)
        {
            SearchUserViewModel.Ask(chosen);
            ShowViewModel<SearchUserViewModel>();
        }

        // The first empty field (caption without its *) gives a message and false.
        protected bool RequireFields(params (string caption, string value)[] fields)
        {
            foreach (var field in fields)
                if (string.IsNullOrWhiteSpace(field.value))
                {
                    ShowMessage(field.caption.TrimEnd('*', ' ') + " is required.");
                    return false;
                }
            return true;
        }

        // POST reports/{kind}; on success says so and returns to the dashboard.
        protected async Task<bool> SubmitAsync(string kind, object report, string successMessage)
        {
            if (await Api.PostAsync<JObject>("reports/" + kind, report) == null)
                return false;
            ShowMessage(successMessage);
            GoHome();
            return true;
        }

        // The signed-in user's feeds; the unread ones go to NotificationFeedsDataModel (null when the call failed).
        protected async Task<List<FeedsNotificationModel>> LoadFeedsAsync()
        {
            var feeds = await Api.GetAsync<List<FeedsNotificationModel>>("feeds?user=" + Uri.EscapeDataString(UserDetails.userName ?? ""));
            if (feeds != null)
                NotificationFeedsDataModel.UnReadFeedsNotificationsList = feeds.Where(f => !f.isRead).ToList();
            return feeds;
        }

        // Forgets the user and the stored credentials, then shows a fresh sign-in screen as the only screen.
        protected void SignOut()
        {
            AuthService.SignOut();
            ChangePresentation(new MvxRootPresentationHint(typeof(LoginViewModel)));
        }
    }
}
