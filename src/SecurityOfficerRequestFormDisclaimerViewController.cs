using System;
using Foundation;
using BraveRel.Core.ViewModels.SecurityOfficerRequestForm;
using BraveRel.iOS.CustomControls;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.iOS.Views.Presenters.Attributes;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SecurityOfficerRequestForm")]
    [Register("SecurityOfficerRequestFormDisclaimerViewController")]
    public class SecurityOfficerRequestFormDisclaimerViewController : MvxViewController<SecurityOfficerRequestFormDisclaimerViewModel>
    {
        SecurityOfficerRequestFormDisclaimerViewModel _vm;

        public SecurityOfficerRequestFormDisclaimerViewController(nint handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            ViewModel ??= MvvmCross.Platform.Mvx.IocConstruct<SecurityOfficerRequestFormDisclaimerViewModel>();

            _vm = ViewModel;
            InitBindings();
            NavigationController.SetNavigationBarHidden(true, true);
            base.ViewDidLoad();
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            NavigationController.SetNavigationBarHidden(true, true);
        }

        void InitBindings()
        {
            var set = this.CreateBindingSet<SecurityOfficerRequestFormDisclaimerViewController, SecurityOfficerRequestFormDisclaimerViewModel>();
            set.Bind(btn_agree).To(vm => vm.IAgreeCommand);
            set.Bind(btn_cancel).To(vm => vm.CancelCommand);
            set.Apply();
        }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_agree { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_cancel { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_agree != null)
            {
                btn_agree.Dispose();
                btn_agree = null;
            }

            if (btn_cancel != null)
            {
                btn_cancel.Dispose();
                btn_cancel = null;
            }
        }
    }
}
