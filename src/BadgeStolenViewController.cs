/*
 * Drives the badge-stolen form. ViewDidLoad makes sure a BadgeStolenViewModel exists, binds the
 * submit button to SubmitBadgeStolenCommand and the mail code and SLID fields to their properties,
 * then sets the title label. Bindings are applied before base.ViewDidLoad runs.
 */
using BraveRel.Core.ViewModels.CommitteeMemberManagement;
using BraveRel.Core.ViewModels.ManageBadgeAccess;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.ViewControllers.Dashboard;
using MvvmCross.Platform;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using System;
using UIKit;
using Foundation;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(null, StoryboardName = "ManageBadgeAccess")]
    public partial class BadgeStolenViewController : BaseMvxViewController<BadgeStolenViewModel>
    {
        private BadgeStolenViewModel _vm;
        #region Constructor
        public BadgeStolenViewController(IntPtr handle) : base(handle)
        {

        }
        #endregion

        #region ViewControllerlifeCycle
        public override void ViewDidLoad()
        {
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<BadgeStolenViewModel>();
            }
            _vm = ViewModel as BadgeStolenViewModel;
            InitBindings();
            SetTitle();
            base.ViewDidLoad();
        }
        private void InitBindings()
        {
            // The binding set ties outlets to view model members, but nothing is bound until Apply
            // is called.
            var set = this.CreateBindingSet<BadgeStolenViewController, BadgeStolenViewModel>();
            set.Bind(btnSubmit).To(vm => vm.SubmitBadgeStolenCommand);
            set.Bind(txt_Mailcode).To(vm => vm.MailCode);
            set.Bind(SLID).To(vm => vm.SLID);
            set.Apply();
        }
        void SetTitle()
        {

            foreach (var item in TitleViewContainer.Subviews[0].Subviews)
            {

                // Stops at the first child whose first subview carries tag 110 and sets its text;
                // the other children are left untouched.
                if (item.Subviews[0].Tag == 110)
                {
                    UILabel lbl = (UILabel)item.Subviews[0];
                    lbl.Text = "Badge Stolen";
                    break;
                }
            }

        }
        #endregion
    }
}
