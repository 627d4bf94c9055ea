using System;
using System.CodeDom.Compiler;

using Foundation;
using UIKit;
using BraveRel.Core;
using BraveRel.Core.ViewModels;
using MvvmCross.Platform;
using CoreGraphics;
using System.Drawing;
using MvvmCross.iOS.Views;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "FirstView")]
    [Register(nameof(DashboardViewController))]
    public partial class DashboardViewController : BaseMvxViewController<DashboardViewModel>
    {
        DashboardViewModel _vm;
        protected UIBarButtonItem homeButtonCustom;
        protected UIBarButtonItem notificationButtonCustom;
        public UIView vview;
        UIStoryboard dashboard;
        HomeViewController oHomeViewController;
        bool isMenuVisible;
        public DashboardViewController(IntPtr handle) : base(handle)
        {
        }

        public DashboardViewController() : base() { }

        public override void ViewDidLoad()
        {
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<DashboardViewModel>();
            }
            _vm = (DashboardViewModel)ViewModel;
            ControllerName = "Dashboard";
            InitViews();
            dashboard = UIStoryboard.FromName("FirstView", NSBundle.MainBundle);
            oHomeViewController = dashboard.InstantiateViewController("HomeViewController") as HomeViewController;
            oHomeViewController.View.Frame = this.View.Frame;
            HamMenuBackgrondView.Hidden = true;
            HamMenuBackgrondView.BackgroundColor = UIColor.Black.ColorWithAlpha(0.5f);
            txt_name.Text = Core.Classes.UserDetails.fullName;
            txt_tilte.Text = Core.Classes.UserDetails.role;
            txt_department.Text = Core.Classes.UserDetails.department;
            HamburgerMenuView.Hidden = true;
            var homeButton = new UIBarButtonItem(UIImage.FromBundle("HamBurger"), UIBarButtonItemStyle.Plain, null);
            homeButton.Clicked += NavToHamburgerMenu;
            this.NavigationItem.LeftBarButtonItem = homeButton;
            this.NavigationItem.SetHidesBackButton(true, false);
            UISwipeGestureRecognizer rightGesture = new UISwipeGestureRecognizer(Swiped);
            rightGesture.Direction = UISwipeGestureRecognizerDirection.Right;
            UISwipeGestureRecognizer leftGesture = new UISwipeGestureRecognizer(Swiped);
            leftGesture.Direction = UISwipeGestureRecognizerDirection.Left;
            this.View.AddGestureRecognizer(rightGesture);
            this.View.AddGestureRecognizer(leftGesture);
            DismissMenuonTap();
            NavigationController.SetNavigationBarHidden(false, true);
            base.ViewDidLoad();
        }

        public override void ViewDidAppear(bool animated)
        {
            if (BraveRel.Contracts.Model.Feeds.NotificationFeedsDataModel.UnReadFeedsNotificationsList != null)
                if (BraveRel.Contracts.Model.Feeds.NotificationFeedsDataModel.UnReadFeedsNotificationsList.Count == 0)
                {
                    notificationCountLabel.Hidden = true;
                }
                else
                {
                    notificationCountLabel.Hidden = false;
                    notificationCountLabel.Text = BraveRel.Contracts.Model.Feeds.NotificationFeedsDataModel.UnReadFeedsNotificationsList.Count.ToString();
                }

            NavigationController.SetNavigationBarHidden(false, true);
            base.ViewDidAppear(animated);
        }
        public override void ViewWillAppear(bool animated)
        {
            NavigationController.SetNavigationBarHidden(false, true);
            _vm.GetFeedNotificationsData();

            if (BraveRel.Contracts.Model.Feeds.NotificationFeedsDataModel.UnReadFeedsNotificationsList != null)
                if (BraveRel.Contracts.Model.Feeds.NotificationFeedsDataModel.UnReadFeedsNotificationsList.Count == 0)
                {
                    notificationCountLabel.Hidden = true;
                }
                else
                {
                    notificationCountLabel.Hidden = false;
                    notificationCountLabel.Text = BraveRel.Contracts.Model.Feeds.NotificationFeedsDataModel.UnReadFeedsNotificationsList.Count.ToString();
                }

            base.ViewWillAppear(animated);
        }
        public void InitViews()
        {
            permission_view.AddGestureRecognizer(new UITapGestureRecognizer(() => UIApplication.SharedApplication.OpenUrl(new NSUrl("app-settings:"))));
            dashboard_View.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                ShowHamburgerMenu(false);
            }));

            settings_view.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                _vm.SettingsCommand.Execute();
            }));

            logout_view.AddGestureRecognizer(new UITapGestureRecognizer(() => {
                var cookieStorage = NSHttpCookieStorage.SharedStorage;
                foreach (var cookie in cookieStorage.Cookies)
                {
                    cookieStorage.DeleteCookie(cookie);
                }
                _vm.LogoutCommand.Execute();
            }));
        }

        public void DismissMenuonTap()
        {
            HamMenuBackgrondView.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                ShowHamburgerMenu(false);
            }));
        }

        void NavToHamburgerMenu(object sender, EventArgs e)
        {
            ShowHamburgerMenu(!isMenuVisible);
        }

        void Swiped(UISwipeGestureRecognizer recognizer)
        {
            ShowHamburgerMenu(recognizer.Direction == UISwipeGestureRecognizerDirection.Right);
        }

        void ShowHamburgerMenu(bool visible)
        {
            isMenuVisible = visible;
            HamMenuBackgrondView.Hidden = !visible;
            HamburgerMenuView.Hidden = !visible;
        }

      

        public void CreateButton(string btnImage, string btnName, UIView btn)
        {
            //Layout views constants
            var kIconDimension = (float)btn.Frame.Size.Height / 3;
            var kLabelVerticalPadding = kIconDimension;
            var kTopPadding = 0f;
            var frame = new RectangleF(0, kTopPadding, (float)btn.Frame.Size.Width, kIconDimension + kIconDimension);
            var cardView = new UIView(frame);
            cardView.BackgroundColor = UIColor.LightGray;
            var icon = new UIButton(new RectangleF(0, 10, (float)btn.Frame.Size.Width, kIconDimension + kIconDimension));
            icon.SetImage(UIImage.FromBundle(btnImage), UIControlState.Normal);
            var label = new UILabel(new RectangleF(0, (float)(icon.Frame.X + icon.Frame.Height), (float)btn.Frame.Size.Width, kIconDimension));
            label.Text = btnName;
            label.Lines = 0;
            label.TextAlignment = UITextAlignment.Center;
            label.Font = UIFont.SystemFontOfSize(12);
            btn.AddSubview(cardView);
            btn.AddSubview(icon);
            btn.AddSubview(label);
            btn.Layer.BackgroundColor = UIColor.White.CGColor;
            btn.Layer.CornerRadius = 5.0f;
            btn.Layer.MasksToBounds = true;
            btn.Layer.BorderColor = UIColor.LightGray.CGColor;
            btn.Layer.BorderWidth = 0.2f;
            btn.Layer.ShadowColor = UIColor.FromRGB((nfloat)0.88235295, (nfloat)0.89411765, (nfloat)0.89411765).CGColor;
            btn.Layer.ShadowOpacity = 1.0f;
            btn.Layer.ShadowRadius = 5.0f;
            btn.Layer.ShadowOffset = new CoreGraphics.CGSize(5.0, 5.0);
            this.View.BringSubviewToFront(btn);
        }

        [Outlet]
        UIView SubmitNewBadgePhoto { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView dashboard_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView HamburgerMenuView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView HamMenuBackgrondView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NSLayoutConstraint HamMenuLeading { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView logout_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView MainUIView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView permission_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView settings_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel txt_department { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel txt_name { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel txt_tilte { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (dashboard_View != null)
            {
                dashboard_View.Dispose();
                dashboard_View = null;
            }

            if (HamburgerMenuView != null)
            {
                HamburgerMenuView.Dispose();
                HamburgerMenuView = null;
            }

            if (HamMenuBackgrondView != null)
            {
                HamMenuBackgrondView.Dispose();
                HamMenuBackgrondView = null;
            }

            if (HamMenuLeading != null)
            {
                HamMenuLeading.Dispose();
                HamMenuLeading = null;
            }

            if (logout_view != null)
            {
                logout_view.Dispose();
                logout_view = null;
            }

            if (MainUIView != null)
            {
                MainUIView.Dispose();
                MainUIView = null;
            }

            if (permission_view != null)
            {
                permission_view.Dispose();
                permission_view = null;
            }

            if (settings_view != null)
            {
                settings_view.Dispose();
                settings_view = null;
            }

            if (txt_department != null)
            {
                txt_department.Dispose();
                txt_department = null;
            }

            if (txt_name != null)
            {
                txt_name.Dispose();
                txt_name = null;
            }

            if (txt_tilte != null)
            {
                txt_tilte.Dispose();
                txt_tilte = null;
            }
        }
    }
}
