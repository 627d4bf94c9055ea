using System;

using Foundation;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.Common;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using UIKit;

namespace BraveRel.iOS
{
    [MvvmCross.iOS.Views.MvxFromStoryboard(StoryboardName = "Common")]
    [Register("FeedsDetailsViewController")]
    public class FeedsDetailsViewController : MvxViewController<FeedsDetailsViewModel>
    {
        FeedsDetailsViewModel _vm;
        protected UIBarButtonItem homeButton;
        protected UIBarButtonItem notificationButton;

        public FeedsDetailsViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            if (ViewModel == null)
            {
                ViewModel = MvvmCross.Platform.Mvx.IocConstruct<FeedsDetailsViewModel>();

            }
            _vm = ViewModel;
            InitViews();
            customNavigationBar();
            base.ViewDidLoad();
        }
        public void customNavigationBar()
        {
            this.View.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            NavigationController.NavigationBar.BarTintColor = UIColor.FromRGB(30, 135, 191);
            NavigationController.NavigationBar.BarStyle = UIBarStyle.Default;
            NavigationController.NavigationBar.TintColor = UIColor.White;

            NavigationItem.BackBarButtonItem = new UIBarButtonItem("", UIBarButtonItemStyle.Plain, null);
            NavigationController.NavigationBar.ShadowImage = UIImage.FromBundle("Nav");
            UIBarButtonItem.Appearance.SetBackButtonTitlePositionAdjustment(new UIOffset(-100, 0), UIBarMetrics.Default);
            NavigationController.NavigationBar.ShadowImage = new UIImage();
            NavigationController.NavigationBar.ClipsToBounds = false;

            var logo = UIImage.FromBundle("CSLogo");
            var imageView = new UIImageView(logo);
            var view = new UIView();
            view.AddSubview(imageView);

            imageView.Frame = new CoreGraphics.CGRect(0, 0, 30, 30);
            imageView.ContentMode = UIViewContentMode.ScaleAspectFit;
            NavigationItem.TitleView = imageView;
        }

        private void InitViews()
        {
            homeButton = new UIBarButtonItem(UIImage.FromBundle("home_icon"), UIBarButtonItemStyle.Plain, null);
            NavigationItem.RightBarButtonItem = homeButton;
            var bindingSet = this.CreateBindingSet<FeedsDetailsViewController, FeedsDetailsViewModel>();
            bindingSet.Bind(txt_Description).To(vm => vm.Description);
            bindingSet.Bind(lbl_Title).To(vm => vm.Title);
            bindingSet.Bind(homeButton).To(vm => vm.NavigateToHomeCommand);
            bindingSet.Apply();
            txt_Description.BackgroundColor = UIColor.Clear;
            txt_Description.Layer.BorderColor = UIColor.Clear.CGColor;
            txt_Description.Layer.BorderWidth = 0;

        }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_Title { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UITextView txt_Description { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (lbl_Title != null)
            {
                lbl_Title.Dispose();
                lbl_Title = null;
            }

            if (txt_Description != null)
            {
                txt_Description.Dispose();
                txt_Description = null;
            }
        }
    }
}
