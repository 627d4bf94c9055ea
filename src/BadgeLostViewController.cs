/*
 * Drives the badge-lost form. ViewDidLoad makes sure a BadgeLostViewModel exists, shows the
 * navigation bar and binds the submit button and the mail code and SLID fields to the view model.
 * It then sets the title label. The title lookup relies on the storyboard's title container
 * layout.
 */
using CoreGraphics;
using Foundation;
using BraveRel.Core;
using BraveRel.Core.Services;
using System;
using BraveRel.Core.Model.BindableModel.DashboardModel;
using BraveRel.Core.ViewModels.ManageBadgeAccess;
using UIKit;
using BraveRel.Core.ViewModels.Dashboard.ShiftStartByForeman;
using MvvmCross.iOS.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using BraveRel.iOS.ViewController.Base;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(null, StoryboardName = "ManageBadgeAccess")]
    public partial class BadgeLostViewController : BaseMvxViewController<BadgeLostViewModel>
    {
        #region Constructor
        public BadgeLostViewController(IntPtr handle) : base(handle)
        {
        }
        #endregion

        #region ViewControllerlifeCycle
        public BadgeLostViewModel _vm;
        public override void ViewDidLoad()
        {
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<BadgeLostViewModel>();
            }
            _vm = ViewModel as BadgeLostViewModel;
            // Requires the controller to sit in a navigation stack, since NavigationController is
            // used here directly.
            NavigationController.NavigationBarHidden = false;
            // Sets the back button that screens pushed on top of this one will show, not this
            // screen's own back button.
            NavigationItem.BackBarButtonItem = new UIBarButtonItem(UIBarButtonSystemItem.Bookmarks);
            InitBindings();
            SetTitle();
            base.ViewDidLoad();
        }
        private void InitBindings()
        {
            var set = this.CreateBindingSet<BadgeLostViewController, BadgeLostViewModel>();
            set.Bind(btnSubmit).To(vm => vm.SubmitBadgeLostCommand);
            set.Bind(txt_MailCode).To(vm => vm.MailCode);
            set.Bind(SLID).To(vm => vm.SLID);
            set.Apply();
        }
        void SetTitle()
        {

            foreach (var item in TitleViewContainer.Subviews[0].Subviews)
            {

                // Each child is expected to have at least one subview, and the one tagged 110 must
                // be a UILabel for the cast below to succeed.
                if (item.Subviews[0].Tag == 110)
                {
                    UILabel lbl = (UILabel)item.Subviews[0];
                    lbl.Text = "Badge Lost";
                    break;
                }
            }

        }

        #endregion

    }
}
