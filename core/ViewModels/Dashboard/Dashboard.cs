using System;
using System.Collections.Generic;
using System.Linq;
using BraveRel.Core.Classes;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.ViewModels.Dashboard
{
    // The home tiles. Each opens its feature's first screen, found by its view model's name once the feature exists.
    public class HomeViewModel : BaseViewModel
    {
        public IMvxCommand SubmitBadgePhotoCommand => Tile("PhotoGuideLinesViewModel");
        public IMvxCommand ManageBadgeAccessCommand => Tile("ManageBadgeAccessViewModel");
        public IMvxCommand PreRegisterVistorCommand => Tile("PreRegisterVisitorDetailViewModel");
        public IMvxCommand SecurityOfficerRequestFormCommand => Tile("SecurityOfficerRequestFormDisclaimerViewModel");
        public IMvxCommand CorporateSecurityFormsCommand => Tile("SecurityFormsViewModel");
        public IMvxCommand ReportSuspiciousActivityCommand => Tile("ReportSuspiciousActivityDetailsViewModel");
        public IMvxCommand SecurityEquipmentIssueCommand => Tile("ReportSecurityEquipmentIssueGuidelineViewModel");
        public IMvxCommand CorporateSecurityTeamCommand => Tile(nameof(HotlineViewModel));

        IMvxCommand Tile(string viewModel) => new MvxCommand(() =>
        {
            var type = GetType().Assembly.GetTypes().FirstOrDefault(t => t.Name == viewModel && typeof(IMvxViewModel).IsAssignableFrom(t));
            if (type != null)
                ShowViewModel(type);
        });

        // Refreshes the signed-in user's details from the directory.
        public async void SearchUser()
        {
            var found = await Api.GetAsync<List<JObject>>("users/search?q=" + Uri.EscapeDataString(UserDetails.userName ?? ""));
            var me = found?.FirstOrDefault(u => (string)u["userName"] == UserDetails.userName);
            if (me != null)
                UserDetails.Fill(me);
        }
    }

    public class ProfileViewModel : BaseViewModel
    {
        public ProfileViewModel()
        {
            LogoutCommand = new MvxCommand(SignOut);
        }

        public IMvxCommand LogoutCommand { get; }
    }

    // The corporate security team's hotline screen (HotlineViewController).
    public class HotlineViewModel : BaseViewModel
    {
    }

    public class NotificationsViewModel : BaseViewModel
    {
    }
}
