/*
 * Loads the home screen from the storyboard, makes sure a HomeViewModel exists, and turns taps on
 * eight outlet views into calls to that view model's commands. Then it starts a user search before
 * handing control to the base ViewDidLoad.
 */
using Foundation;
using BraveRel.Core.ViewModels.Dashboard;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using System;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "FirstView")]
    [Register("HomeViewController")]
    public partial class HomeViewController : MvxViewController<HomeViewModel>
    {
        HomeViewModel _vm;

        public HomeViewController(nint handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            // When no view model has been assigned, one is built through the Mvx container, so _vm
            // and the tap handlers always have a target.
            if (this.ViewModel == null)
                this.ViewModel = Mvx.IocConstruct<HomeViewModel>();

            _vm = ViewModel;

            CustomViewControllerElements();

            _vm.SearchUser();

            base.ViewDidLoad();
        }

        /// <summary>
        /// The outlets must already be bound, so call this only after the view has loaded. Each
        /// call adds another recognizer to every view, so calling it twice makes one tap run a
        /// command twice.
        /// </summary>
        public void CustomViewControllerElements()
        {
            SubmitNewBadgePhotoView.AddGestureRecognizer(new UITapGestureRecognizer(
                                   () => _vm.SubmitBadgePhotoCommand.Execute()));
            ManageBadgeView.AddGestureRecognizer(new UITapGestureRecognizer(
                                    () => _vm.ManageBadgeAccessCommand.Execute()));
            PreRegisterVisitorView.AddGestureRecognizer(new UITapGestureRecognizer(
                                 () => _vm.PreRegisterVistorCommand.Execute()));
            SecurityOfficerReqView.AddGestureRecognizer(new UITapGestureRecognizer(
                               () => _vm.SecurityOfficerRequestFormCommand.Execute()));
            CorporateSecurityFormsView.AddGestureRecognizer(new UITapGestureRecognizer(
                           () => _vm.CorporateSecurityFormsCommand.Execute()));
            ReportSuspiciousPersonVehicleView.AddGestureRecognizer(new UITapGestureRecognizer(
                          () => _vm.ReportSuspiciousActivityCommand.Execute()));
            ReportSecEqipIssueView.AddGestureRecognizer(new UITapGestureRecognizer(
                          () => _vm.SecurityEquipmentIssueCommand.Execute()));
            CorporateSecurityTeamView.AddGestureRecognizer(new UITapGestureRecognizer(
                          () => _vm.CorporateSecurityTeamCommand.Execute()));
        }
    }
}
