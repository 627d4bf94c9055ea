using Foundation;
using System;
using System.CodeDom.Compiler;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using BraveRel.Core.ViewModels.Dashboard;
using UIKit;
using MvvmCross.Platform;
using BraveRel.Core.Classes;
using BraveRel.Core.ViewModels.Base;

namespace BraveRel.iOS
{

    [MvvmCross.iOS.Views.MvxFromStoryboard(StoryboardName = "Common")]
    [Register("ProfileViewController")]
    public class ProfileViewController : BaseMvxViewController<ProfileViewModel>
    {
        private ProfileViewModel _vm;
        protected UIBarButtonItem homeButtonCustom;
        protected UIBarButtonItem notificationButtonCustom;

        public ProfileViewController (IntPtr handle) : base (handle)
        {
        }
        public override void ViewDidLoad()
        {
            if(ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<ProfileViewModel>();
            }
            _vm = (ProfileViewModel)ViewModel;
            initViews();
            base.ViewDidLoad();
        }
        
        private void initViews(){
            this.btn_logoutcmd.Layer.BorderWidth = 2;
            this.btn_logoutcmd.Layer.BorderColor = UIColor.White.CGColor;
            this.btn_logoutcmd.Layer.MasksToBounds = true;

            var set = this.CreateBindingSet<ProfileViewController, ProfileViewModel>();
            set.Apply();
            this.lbl_name.Text = UserDetails.firstName + " "+UserDetails.lastName;
            this.lbl_role.Text = UserDetails.role;
            this.lbl_department.Text = UserDetails.department;
            this.btn_logoutcmd.TouchUpInside += Btn_Logoutcmd_TouchUpInside;
        }

        private void Btn_Logoutcmd_TouchUpInside(object sender, EventArgs e)
        {
            NSHttpCookieStorage storage = NSHttpCookieStorage.SharedStorage;

            foreach (NSHttpCookie cookie in storage.Cookies)
                storage.DeleteCookie(cookie);

            this._vm.LogoutCommand.Execute();
        }

        private void NavBar()
        {
            homeButtonCustom = new UIBarButtonItem(UIImage.FromBundle("home_icon"), UIBarButtonItemStyle.Plain, null);
            notificationButtonCustom = new UIBarButtonItem(UIImage.FromBundle("notifications_icon"), UIBarButtonItemStyle.Plain, null);
            NavigationItem.RightBarButtonItems = new UIBarButtonItem[] { this.notificationButtonCustom, this.homeButtonCustom };
            homeButtonCustom.Clicked += HomeButtonCustom_Clicked;
            notificationButtonCustom.Clicked += NotificationButtonCustom_Clicked;
        }

        private void NotificationButtonCustom_Clicked(object sender, EventArgs e)
        {
            _vm.NavigateToFeedsCommand.Execute();
        }

        private void HomeButtonCustom_Clicked(object sender, EventArgs e)
        {
            _vm.NavigateToHomeCommand.Execute();
        }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIButton btn_logoutcmd { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel lbl_department { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel lbl_name { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel lbl_role { get; set; }

        [Action ("UIButton6SpDDwDL_TouchUpInside:")]
        [GeneratedCode ("iOS Designer", "1.0")]
        void UIButton6SpDDwDL_TouchUpInside (UIKit.UIButton sender)
        {
            UIApplication.SharedApplication.OpenUrl(new NSUrl("app-settings:"));
        }

        void ReleaseDesignerOutlets ()
        {
            if (btn_logoutcmd != null) {
                btn_logoutcmd.Dispose ();
                btn_logoutcmd = null;
            }

            if (lbl_department != null) {
                lbl_department.Dispose ();
                lbl_department = null;
            }

            if (lbl_name != null) {
                lbl_name.Dispose ();
                lbl_name = null;
            }

            if (lbl_role != null) {
                lbl_role.Dispose ();
                lbl_role = null;
            }
        }
    }
}
