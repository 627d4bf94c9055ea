/*
 * Shows a read-only screen of photo guidelines for reporting damaged security equipment, with the
 * navigation bar hidden. The agree and cancel buttons are routed to the view model's commands. The
 * guideline text and the button bindings are set up once in ViewDidLoad.
 */
using System;
using Foundation;
using BraveRel.Core.ViewModels.ReportSecurityEquipmentIssue;

using UIKit;
using MvvmCross.iOS.Views;
using MvvmCross.Binding.BindingContext;
using BraveRel.Core.ViewModels;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SubmitBadgePhoto")]
    [Register("ReportSecurityEquipmentIssueGuidelineViewController")]

    public partial class ReportSecurityEquipmentIssueGuidelineViewController : MvxViewController<ReportSecurityEquipmentIssueGuidelineViewModel>
    {
        public ReportSecurityEquipmentIssueGuidelineViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            guidelines_view.Text = "1. One photo must provide the general area of damaged equipment(e.g. photo broken card reader that includes room number).\n\n2. If physical damage is present, second photo to include close up of device clearly showing the damage.";
            InitBindings();
            // Read-only, so the user cannot change the guideline text.
            guidelines_view.Editable = false;


            this.NavigationController.SetNavigationBarHidden(true, true);
            base.ViewDidLoad();
        }

        public override void ViewWillAppear(bool animated)
        {
            // ViewDidLoad runs only once, so the bar is hidden again here each time the screen
            // reappears.
            this.NavigationController.SetNavigationBarHidden(true, true);
            base.ViewWillAppear(animated);
        }

        private void InitBindings()
        {
            // Apply makes both command bindings live.
            var set = this.CreateBindingSet<ReportSecurityEquipmentIssueGuidelineViewController, ReportSecurityEquipmentIssueGuidelineViewModel>();
            set.Bind(btn_agree).To(vm => vm.IAgreeCommand);
            set.Bind(btn_cancel).To(vm => vm.CancelCommand);


            set.Apply();
        }
    }


}
