/*
 * Gives the dashboard's home tiles, profile, hotline and notifications screens their view models.
 * Each home tile property builds a new command on every read, and each command opens one feature's
 * first screen. SearchUser asks users/search for the signed-in user name and refreshes UserDetails
 * from the one entry whose userName matches exactly. The profile screen's only action is the
 * inherited sign-out. The hotline and notifications view models add nothing of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveRel.Core.Classes;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.Common;
using BraveRel.Core.ViewModels.ManageBadgeAccess;
using BraveRel.Core.ViewModels.PreVisitRegister;
using BraveRel.Core.ViewModels.ReportSecurityEquipmentIssue;
using BraveRel.Core.ViewModels.ReportSuspiciousActivity;
using BraveRel.Core.ViewModels.SecurityOfficerRequestForm;
using MvvmCross.Core.ViewModels;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.ViewModels.Dashboard
{
    // The home tiles: each opens its feature's first screen.
    public class HomeViewModel : BaseViewModel
    {
        public IMvxCommand SubmitBadgePhotoCommand => new MvxCommand(() => ShowViewModel<PhotoGuideLinesViewModel>());
        public IMvxCommand ManageBadgeAccessCommand => new MvxCommand(() => ShowViewModel<ManageBadgeAccessViewModel>());
        public IMvxCommand PreRegisterVistorCommand => new MvxCommand(() => ShowViewModel<PreRegisterVisitorDetailViewModel>());
        public IMvxCommand SecurityOfficerRequestFormCommand => new MvxCommand(() => ShowViewModel<SecurityOfficerRequestFormDisclaimerViewModel>());
        public IMvxCommand CorporateSecurityFormsCommand => new MvxCommand(() => ShowViewModel<SecurityFormsViewModel>());
        public IMvxCommand ReportSuspiciousActivityCommand => new MvxCommand(() => ShowViewModel<ReportSuspiciousActivityDetailsViewModel>());
        public IMvxCommand SecurityEquipmentIssueCommand => new MvxCommand(() => ShowViewModel<ReportSecurityEquipmentIssueGuidelineViewModel>());
        public IMvxCommand CorporateSecurityTeamCommand => new MvxCommand(() => ShowViewModel<HotlineViewModel>());

        // Refreshes the signed-in user's details from the directory.
        public async void SearchUser()
        {
            // A null user name is sent as an empty query. EscapeDataString keeps spaces or '&' in
            // a name from breaking the query string.
            var found = await Api.GetAsync<List<JObject>>("users/search?q=" + Uri.EscapeDataString(UserDetails.userName ?? ""));
            // The search can return several users. Only an exact, case-sensitive userName match is
            // used, and a null response simply gives no match.
            var me = found?.FirstOrDefault(u => (string)u["userName"] == UserDetails.userName);
            // With no match, UserDetails keeps its current values.
            if (me != null)
                UserDetails.Fill(me);
        }
    }

    public class ProfileViewModel : BaseViewModel
    {
        public ProfileViewModel()
        {
            // Signing out from the profile runs the same inherited SignOut that the dashboard's
            // logout command uses.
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
