/*
 * Drives the badge-broken form. ViewDidLoad makes sure a BadgeBrokenViewModel exists, binds the
 * submit button and the mail code and SLID fields to it, then writes the screen title into a label
 * found by tag. The outlets come from the ManageBadgeAccess storyboard, so they are loaded before
 * these steps run.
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
    public partial class BadgeBrokenViewController : BaseMvxViewController<BadgeBrokenViewModel>
    {
        private BadgeBrokenViewModel _vm;
        #region Constructor
        public BadgeBrokenViewController(IntPtr handle) : base(handle)
        {

        }
        #endregion

        #region ViewControllerlifeCycle
        public override void ViewDidLoad()
        {
            // Falls back to the IoC container when navigation supplied no view model, so the
            // binding set below has a source to bind to.
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<BadgeBrokenViewModel>();
            }
            _vm = ViewModel as BadgeBrokenViewModel;
            SetTitle();
            InitBindings();
            base.ViewDidLoad();
        }
        private void InitBindings()
        {
            var set = this.CreateBindingSet<BadgeBrokenViewController, BadgeBrokenViewModel>();
            set.Bind(btnSubmit).To(vm => vm.SubmitBadgeBrokenCommand);
            set.Bind(txt_Mailcode).To(vm => vm.Mailcode);
            set.Bind(SLID).To(vm => vm.SLID);
            set.Apply();
        }
        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
        }
        void SetTitle()
        {

            // Scans the children of the title container's first subview and renames the first one
            // whose own first subview has tag 110. If none matches, the title stays as designed in
            // the storyboard.
            foreach (var item in TitleViewContainer.Subviews[0].Subviews)
            {

                if (item.Subviews[0].Tag == 110)
                {
                    UILabel lbl = (UILabel)item.Subviews[0];
                    lbl.Text = "Badge Broken";
                    break;
                }
            }

        }
        #endregion
    }
}
