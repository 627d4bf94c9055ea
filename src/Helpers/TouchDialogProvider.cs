/*
 * Shows alerts, confirmations and a full-screen loading overlay through UIKit. Alerts use
 * UIAlertView and report the tapped button through callbacks. The progress overlay is kept in a
 * single field so HideProgressDialog can remove what ShowProgressDialog added, and showing again
 * hides the previous overlay first.
 */
using System;
using BraveRel.Core.Helpers.Service;
using BraveRel.iOS.Native;
using UIKit;
using LoadingOverlay = BraveRel.iOS.Native.LoadingOverlay;

namespace BraveRel.iOS.Helpers
{
    public class TouchDialogProvider : IDialogProvider
    {
        private LoadingOverlay loading;
        /// <summary>
        /// The alert has only the dismiss button, so any click runs dismissed, if one was given.
        /// </summary>
        public void ShowMessage(string title, string message, string dismissButtonTitle, Action dismissed)
        {
            var action = new UIAlertAction();
            var alertView = new UIAlertView(title,message,(UIAlertViewDelegate) null,dismissButtonTitle,new string [] {});
            alertView.Clicked+=(sender,e)=>{
                if(dismissed!=null){
                    dismissed();
                }
            };
            alertView.Show();
        }

        public void Confirm(string title, string message, string okButtonTitle, string dismissButtonTitle,
            Action confirmed, Action dismissed)
        {
            var alertView = new UIAlertView(title, message, (UIAlertViewDelegate) null, dismissButtonTitle,
                new string[] {okButtonTitle});
            alertView.Clicked += (sender, e) =>
            {

                // Index 0 is the dismiss (cancel) button and index 1 the only other button, the
                // one with the ok title.
                if (e.ButtonIndex == 1 && confirmed != null)
                {
                    confirmed();
                }

                if (e.ButtonIndex == 0 && dismissed != null)
                {
                    dismissed();
                }
            };
            alertView.Show();

        }

        public void ShowProgressDialog()
        {
            try
            {
                var screenBounds = UIScreen.MainScreen.Bounds;

                // to cover tabbar as well
                loading?.Hide();
                loading = new LoadingOverlay(screenBounds);
                UIWindow window = UIApplication.SharedApplication.KeyWindow;
                UIViewController vc = window?.RootViewController;
                // Follows the chain of presented controllers to the top-most one, so the overlay
                // lands above any modal screen; with no key window vc stays null and nothing is
                // added.
                while (vc?.PresentedViewController != null)
                {
                    vc = vc.PresentedViewController;
                }

                if (vc != null)
                {
                    vc.Add(loading);
                }
            }
            catch (Exception e)
            {
                var str = e.Message;

            }

        }
        public void HideProgressDialog()
        {
            // Only the most recent overlay is tracked; showing again first takes away the one
            // already shown.
            if (loading != null)
            {

                loading.Hide();

            }
        }

        public void ShowPopForFingerPrint()
        {
           
        }
    }
}
