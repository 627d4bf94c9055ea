/*
 * Drives the new-badge activation form. ViewDidLoad makes sure a NewBadgeViewModel exists, binds
 * the submit button to SubmitNewBadgeCommand and the number pad to SixDigitCode, then sets the
 * title label. Unlike the other badge screens, it collects a single code and has no mail code or
 * SLID field.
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
    public partial class NewBadgeViewController : BaseMvxViewController<NewBadgeViewModel>
    {
        #region Constructor
        public NewBadgeViewController(IntPtr handle) : base(handle)
        {
        }
        #endregion

        #region ViewControllerlifeCycle
        private NewBadgeViewModel _vm;
        public override void ViewDidLoad()
        {
            // Creates the view model from the IoC container only when none was assigned during
            // navigation.
            if(this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<NewBadgeViewModel>();
            }
            _vm = ViewModel as NewBadgeViewModel;
            InitBindings();
            SetTitle();
            base.ViewDidLoad();
        }
        private void InitBindings()
        {
            var set = this.CreateBindingSet<NewBadgeViewController, NewBadgeViewModel>();
            set.Bind(btnSubmit).To(vm => vm.SubmitNewBadgeCommand);
            set.Bind(txt_SixDigitNumber).To(vm => vm.SixDigitCode);
            set.Apply();
        }
        void SetTitle()
        {

            // Expects each child of the title container's first subview to have a subview of its
            // own. The one tagged 110 is cast to UILabel and given the title.
            foreach (var item in TitleViewContainer.Subviews[0].Subviews)
            {

                if (item.Subviews[0].Tag == 110)
                {
                    UILabel lbl = (UILabel)item.Subviews[0];
                    lbl.Text = "Activate New Badge";
                    break;
                }
            }

        }
        #endregion
    }
}
