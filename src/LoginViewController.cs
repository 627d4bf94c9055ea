using System;
using System.CodeDom.Compiler;
using System.Net.Http;
using BraveRel.Core.Enum;
using BraveRel.Core.Security;
using BraveRel.Core.Utilities;
using BraveRel.Core.ViewModels;
using BraveRel.iOS.CommonClasses;
using BraveRel.iOS.Security;
using BraveRel.iOS.ViewController.Base;
using Foundation;
using LocalAuthentication;
using MvvmCross.Core.ViewModels;
using UIKit;
using static BraveRel.Core.Security.AuthService;

namespace BraveRel.iOS
{
    [MvvmCross.iOS.Views.MvxFromStoryboard(StoryboardName = "FirstView")]
    [Register("LoginViewController")]
    public class LoginViewController : BaseMvxViewController<LoginViewModel>, IUIScrollViewDelegate
    {

        #region Declaration
        private LoginViewModel _vm;
        private Foundation.NSError error;
        ICredentialsService oCredentialsService = new CredentialsService();
        string Test;
        private LAContext context = new LAContext();
        #endregion
        public LoginViewController(IntPtr handle) : base(handle)
        {

        }

        #region Override Method

        /// <summary>
        /// view did load 
        /// </summary>
        /// 
        
        public override void ViewDidLoad()
        {
            if (ViewModel == null)
            {
                ViewModel = MvvmCross.Platform.Mvx.IocConstruct<LoginViewModel>();
            }

            _vm = (LoginViewModel)ViewModel;
            NavigationController.SetNavigationBarHidden(true, true);

            NSUrl nsUrl = new NSUrl("https://auth.example/oauth2/authorize?response_type=token&client_id=YOUR_CLIENT_ID&redirect_uri=https%3A%2F%2Fportal.example%2Fcorpsecuritymobileapp%2F&identity_provider=sso.example");
            
            NSUrlRequest request = new NSUrlRequest(nsUrl);           
            webView.LoadRequest(request);
            webView.ScrollView.Delegate = this;
            WebNavigationDelegate webNavigationDelegate = new WebNavigationDelegate(this);

            webView.ScrollView.ScrollEnabled = false;
            webView.ScrollView.Bounces = false;
            webView.Delegate = webNavigationDelegate;
            base.ViewDidLoad();
        }


        /// <summary>
        /// Acccessibilities the scroll.
        /// </summary>
        /// <returns><c>true</c>, if scroll was accessibilitied, <c>false</c> otherwise.</returns>
        /// <param name="direction">Direction.</param>
        public override bool AccessibilityScroll(UIAccessibilityScrollDirection direction)
        {
            direction = UIAccessibilityScrollDirection.Down;
            return base.AccessibilityScroll(direction);
        }

        /// <summary>
        ///  view did appear 
        /// </summary>
        /// <param name="animated"></param>
        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            NavigationController.SetNavigationBarHidden(true, true);
        }

        /// <summary>
        /// Prepares for segue.
        /// </summary>
        /// <param name="segue">Segue.</param>
        /// <param name="sender">Sender.</param>
        public override void PrepareForSegue(UIStoryboardSegue segue, NSObject sender)
        {
            base.PrepareForSegue(segue, sender);
        }

        /// <summary>
        /// viewwill appear 
        /// </summary>
        /// <param name="animated"></param>
        /// 
        
        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            NavigationController.SetNavigationBarHidden(true, true);
        }

        #endregion

        #region CalbackMethod

        /// <summary>
        /// Cheking Key Board Notify
        /// </summary>
        /// <returns></returns>
        public override bool HandlesKeyboardNotifications()
        {
            return true;
        }

        /// <summary>
        /// Button command to event triger
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Events</param>

        void Login_Button_TouchUpInside(object sender, EventArgs e)
        {
            _vm.LoginCommand.Execute();
        }
        #endregion

        #region CommonMethod

        /// <summary>
        /// Common Method to Call Check Finger Print Login
        /// </summary>
        public void CheckFingerPrintAsync()
        {           
            _vm.LoginCommand.Execute();
        }

        public void UserDetails(string name, string pass)
        {
            oCredentialsService.Protect("UName", name);
            oCredentialsService.Protect("Upass", pass);
        }
        #endregion

        #region Outlets

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private UIWebView webView { get; set; }

        private void ReleaseDesignerOutlets()
        {
            if (webView != null)
            {
                webView.Dispose();
                webView = null;
            }
        }
        #endregion

    }
}
