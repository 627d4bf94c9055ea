/*
 * Serves as the base screen for MvvmCross views. On load it styles the navigation bar, puts a logo
 * in the title, builds home and notification buttons with an unread count badge, binds both to the
 * view model's navigation commands and lets a background tap close the keyboard. Keyboard show and
 * hide notifications, registered only by the handle constructor, run inside an animation that
 * insets an enclosing scroll view and scrolls the active field into view, then undoes the insets
 * on hide. ControllerName, set before ViewDidLoad, decides which right bar buttons appear, and the
 * keyboard observers are dropped once the controller leaves its parent.
 */
using System;
using BraveRel.Contracts.Model.Feeds;
using CoreGraphics;
using Foundation;
using BraveRel.Contracts.Model.PreRegisterVisitor;
using BraveRel.Core.I;
using BraveRel.Core.ViewModels.Base;
using BraveRel.iOS.Extensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.iOS.Support.Views;
using MvvmCross.iOS.Views;
using UIKit;
using System.Drawing;

namespace BraveRel.iOS.ViewController.Base
{
    public class BaseMvxViewController<TViewModel> : MvxViewController where TViewModel : MvxViewModel
    {
        
        protected Appbar NavigationBarView;
        protected string ControllerName;
        protected UIBarButtonItem homeButton;
        protected UIBarButtonItem notificationButton;
        protected UIButton notification;
        public UILabel notificationCountLabel;
        private BaseViewModel _vm;

        /// <summary>
        /// When set, this view is scrolled into place on keyboard show instead of the current first
        /// responder.
        /// </summary>
        protected UIView ViewToCenterOnKeyboardShown;


        /// <summary>
        /// Unlike the handle constructor, this one registers no keyboard observers, so a controller
        /// built this way does not react to the keyboard.
        /// </summary>
        public BaseMvxViewController()
        {
        }

        public BaseMvxViewController(IntPtr handle) : base(handle)
        {
            RegisterForKeyboardNotifications();
        }

        public override void DidReceiveMemoryWarning()
        {
            base.DidReceiveMemoryWarning();
        }

        public override void ViewDidLoad()
        {
            // NavigationController is dereferenced without a check, so the controller must already
            // sit in a navigation stack when its view loads.
            this.NavigationController.SetNavigationBarHidden(false, true);
            NavigationController.NavigationItem.SetHidesBackButton(false, true);
            NavigationController.NavigationItem.HidesBackButton = false;
            View.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            // customNavigationBar has to run before the bindings below because it creates
            // homeButton and notification; until it runs they are null and there is nothing to
            // bind.
            customNavigationBar();
            DismissKeyboardOnBackgroundTap();


            // The cast throws InvalidCastException unless the view model derives from
            // BaseViewModel, even though TViewModel only requires MvxViewModel.
            _vm = (BaseViewModel) ViewModel;

            // Binding against BaseViewModel lets the home and notification buttons reach its
            // navigation commands whatever TViewModel is.
            var set = this.CreateBindingSet<BaseMvxViewController<TViewModel>, BaseViewModel>();
            set.Bind(homeButton).To(vm => vm.NavigateToHomeCommand);
            set.Bind(notification).To(vm => vm.NavigateToFeedsCommand);
            set.Apply();
            base.ViewDidLoad();
            
        }



        public override void ViewDidAppear(bool animated)
        {
            this.NavigationController.SetNavigationBarHidden(false, true);
            base.ViewDidAppear(animated);
        }

        public override void ViewWillAppear(bool animated)
        {
            this.NavigationController.SetNavigationBarHidden(false, true);
            base.ViewWillAppear(animated);

        }

        public void customNavigationBar()
        {
            
            View.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            NavigationController.NavigationBar.BarTintColor = UIColor.FromRGB(30, 135, 191);
            NavigationController.NavigationBar.BarStyle = UIBarStyle.Default;
            NavigationController.NavigationBar.TintColor = UIColor.White;
            this.NavigationItem.BackBarButtonItem = new UIBarButtonItem("", UIBarButtonItemStyle.Plain, null);
            NavigationController.NavigationBar.ShadowImage = UIImage.FromBundle("Nav");
            // This goes through the appearance proxy, so it moves the back button title 100 points
            // left for every bar button item in the app, not only on this screen.
            UIBarButtonItem.Appearance.SetBackButtonTitlePositionAdjustment(new UIOffset(-100, 0), UIBarMetrics.Default);
            NavigationController.NavigationBar.ShadowImage = new UIImage();
            NavigationController.NavigationBar.ClipsToBounds = false;

            //Icon
            UIImage image = UIImage.FromBundle("CSLogo");
            UIImageView customView = new UIImageView(image);
            UIView titleContainer = new UIView();
            titleContainer.AddSubview(customView);

            var originX = NavigationController.NavigationBar.Frame.Size.Width / 2 - image.Size.Width / 2;
            var originY = NavigationController.NavigationBar.Frame.Size.Height / 2 - image.Size.Height / 2;
            // The logo view becomes the title view at 30 by 30 points, filled by aspect.
            customView.Frame = new CGRect(0f, 0f, 30f, 30);
            customView.ContentMode = UIViewContentMode.ScaleAspectFill;
            this.NavigationItem.TitleView = customView;
            
            homeButton = new UIBarButtonItem(UIImage.FromBundle("home_icon"), UIBarButtonItemStyle.Plain, null);

            

            notificationCountLabel = new UILabel();
            // A 20 point badge at x 10 and y -10 overlaps the top right corner of the 18 by 16
            // notification button and rises above it. A corner radius of half its height, 10,
            // makes it round.
            notificationCountLabel.Frame = new CGRect(10, -10, 20, 20);
            notificationCountLabel.Layer.BorderColor = UIColor.Clear.CGColor;
            notificationCountLabel.Layer.CornerRadius = notificationCountLabel.Bounds.Size.Height / 2;
            notificationCountLabel.TextAlignment = UITextAlignment.Center;
            notificationCountLabel.Layer.MasksToBounds = true;
            notificationCountLabel.TextColor = UIColor.White;
            notificationCountLabel.Font = UIFont.SystemFontOfSize(10);
            notificationCountLabel.BackgroundColor = UIColor.Red;

            // The count is read once, when the bar is built: three unread feeds show 3, while an
            // empty or null list hides the badge.
            if (NotificationFeedsDataModel.UnReadFeedsNotificationsList != null)
            {
                if (NotificationFeedsDataModel.UnReadFeedsNotificationsList.Count == 0)
                {
                    notificationCountLabel.Hidden = true;
                }
                else
                {
                    notificationCountLabel.Hidden = false;
                    notificationCountLabel.Text = NotificationFeedsDataModel.UnReadFeedsNotificationsList.Count.ToString();
                }
            }
            else
            {
                notificationCountLabel.Hidden = true;
            }

            notification = new UIButton();
            notification.Frame = new CoreGraphics.CGRect(0, 0, 18, 16);
            notification.SetBackgroundImage(UIImage.FromBundle("notifications_icon"), UIControlState.Normal);
            notification.AddSubview(notificationCountLabel);
            notificationButton = new UIBarButtonItem(notification);
            // Dashboard gets only the notification button and Feeds only home. Any other name,
            // null included, gets both, and since the first item sits rightmost, notification ends
            // up on the far right.
            if (ControllerName == "Dashboard")
                this.NavigationItem.RightBarButtonItems = new UIBarButtonItem[]
                {notificationButton};
            else if (ControllerName == "Feeds")
                this.NavigationItem.RightBarButtonItems = new UIBarButtonItem[]
                {homeButton};
            else
                this.NavigationItem.RightBarButtonItems = new UIBarButtonItem[]
                {notificationButton, homeButton};
            
            System.Diagnostics.Debug.WriteLine("asdadd"+this.NavigationItem.RightBarButtonItems);
            
        }

        /// <summary>
        /// The hint is parsed as HTML from UTF-16 bytes, so tags in it shape the text. Setting Font
        /// afterwards applies one 10.5 point face to the whole string.
        /// </summary>
        public void SetMandotoryFieldLabel(UILabel label, string hint)
        {
            var attr = new NSAttributedStringDocumentAttributes();
            var nsError = new NSError();
            attr.DocumentType = NSDocumentType.HTML;
            var myHtmlData = NSData.FromString(hint, NSStringEncoding.Unicode);
            label.AttributedText = new NSAttributedString(myHtmlData, attr, ref nsError);
            label.Font = UIFont.FromName("Helvetica Neue", 10.5f);
        }

        /// <summary>
        /// Drops seconds and smaller units, then moves forward to the next quarter hour. For
        /// example, 10:07:45 becomes 10:07, and 7 % 15 = 7 adds 8 to reach 10:15; 10:30:20 stays at
        /// 10:30; 23:50 adds 10 and crosses into the next day at 00:00.
        /// </summary>
        public DateTime TimeRoundUp(DateTime input)
        {
            var dateRoundDown = new DateTime(input.Year, input.Month, input.Day, input.Hour, input.Minute, 0);
            return dateRoundDown.AddMinutes(input.Minute % 15 == 0 ? 0 : 15 - input.Minute % 15);
        }


        #region KEYBOARD HANDLING
        //for keyboard handling
        public virtual bool HandlesKeyboardNotifications()
        {
            return false;
        }

        protected virtual void RegisterForKeyboardNotifications()
        {
            // The returned tokens are kept so DidMoveToParentViewController can remove exactly
            // these observers.
            keyboardWillHideObserver = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillHideNotification, OnKeyboardNotification);
            keyboardWillShowObserver = NSNotificationCenter.DefaultCenter.AddObserver(UIKeyboard.WillShowNotification, OnKeyboardNotification);
        }

        NSObject keyboardWillHideObserver, keyboardWillShowObserver;

        /// <summary>
        /// Taken out of its navigation controller the screen is closed, so its keyboard observers
        /// go; they would keep it alive and handling the keyboard.
        /// </summary>
        public override void DidMoveToParentViewController(UIViewController parent)
        {
            base.DidMoveToParentViewController(parent);
            // Checking for a stored observer skips removal when none was registered or when
            // removal already ran.
            if (parent == null && keyboardWillShowObserver != null)
            {
                NSNotificationCenter.DefaultCenter.RemoveObserver(keyboardWillHideObserver);
                NSNotificationCenter.DefaultCenter.RemoveObserver(keyboardWillShowObserver);
                keyboardWillHideObserver = keyboardWillShowObserver = null;
            }
        }
        
        protected virtual UIView KeyboardGetActiveView()
        {
            return this.View.FindFirstResponder();
        }
        
        private void OnKeyboardNotification(NSNotification notification)
        {
            // The notification center calls back for every keyboard change in the app while
            // observers exist, so a controller whose view isn't loaded ignores it.
            if (!IsViewLoaded) return;

            //Check if the keyboard is becoming visible
            bool visible = notification.Name == UIKeyboard.WillShowNotification;

            //Start an animation, using values from the keyboard
            UIView.BeginAnimations("AnimateForKeyboard");
            UIView.SetAnimationBeginsFromCurrentState(true);
            UIView.SetAnimationDuration(UIKeyboard.AnimationDurationFromNotification(notification));
            UIView.SetAnimationCurve((UIViewAnimationCurve) UIKeyboard.AnimationCurveFromNotification(notification));

            // When hiding, the begin frame is the keyboard's on-screen frame, so the height passed
            // along is the real keyboard height in both cases.
            CoreGraphics.CGRect keyboardFrame = visible
                ? UIKeyboard.FrameEndFromNotification(notification)
                : UIKeyboard.FrameBeginFromNotification(notification);

            // Adjustments made inside OnKeyboardChanged run within this animation block, so they
            // follow the keyboard's own timing and curve.
            // The frame is in screen coordinates that follow the orientation, so its height is the
            // keyboard's extent in landscape too.
            OnKeyboardChanged(visible, (float) keyboardFrame.Height);

            UIView.CommitAnimations();
        }

        /// <summary>
        /// Override to apply your own adjustments to the view
        /// </summary>
        protected virtual void OnKeyboardChanged(bool visible, float keyboardHeight)
        {
            //default implementation
            var activeView = ViewToCenterOnKeyboardShown ?? KeyboardGetActiveView();
            if (activeView == null) return;
            
            // Without an enclosing UIScrollView there is nothing to shift, so the layout is left
            // unchanged.
            var scrollView = activeView.FindSuperviewOfType(this.View, typeof(UIScrollView)) as UIScrollView;
            if (scrollView == null) return;

            if (!visible)
                RestoreScrollPosition(scrollView);
            else
                CenterViewInScroll(activeView, scrollView, keyboardHeight);
        }

        /// <summary>
        /// Centers the active view in scroll view
        /// </summary>
        protected virtual void CenterViewInScroll(UIView viewToCenter, UIScrollView scrollView, float keyboardHeight)
        {
            // A bottom inset equal to the keyboard height lets content scroll up far enough to
            // clear the keyboard.
            var insets = new UIEdgeInsets(0, 0, keyboardHeight, 0);
            scrollView.ContentInset = insets;
            scrollView.ScrollIndicatorInsets = insets;
            // Position of the active field relative to the scroll view
            CoreGraphics.CGRect relativeFrame = viewToCenter.Superview.ConvertRectToView(viewToCenter.Frame, scrollView);

            //View area height (taking keyboard + amount of covered scrollview area into account)
            var visibleSpaceHeight = scrollView.Frame.Height - keyboardHeight;

            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Pad)

            {
                // The field is placed a fraction of the free space below the top. Take a 600 point
                // scroll view, a 300 point keyboard and a 30 point field at y 500: the free space
                // is 270. The iPad divides by 5 for an offset of 500 - 54 = 446, while the phone
                // divides by 3 for 500 - 90 = 410.
                float offset = (float)relativeFrame.Y - (((float)visibleSpaceHeight - (float)viewToCenter.Frame.Height) / 5);

                scrollView.ContentOffset = new PointF(0, offset);

            }

            else
            {
                //Determine where we want to scroll to
                float offset = (float)relativeFrame.Y - (((float)visibleSpaceHeight - (float)viewToCenter.Frame.Height) / 3);

                //Scroll to the position
                scrollView.ContentOffset = new PointF(0, offset);

            }
        }

        /// <summary>
        /// Resets the scroll view scrolling and insets
        /// </summary>
        protected virtual void RestoreScrollPosition(UIScrollView scrollView)
        {
            // Only the insets are reset; ContentOffset keeps whatever CenterViewInScroll set.
            scrollView.ContentInset = UIEdgeInsets.Zero;
            scrollView.ScrollIndicatorInsets = UIEdgeInsets.Zero;
        }

        /// <summary>
        /// This will allow dismissal of the keyboard simply by clicking on any empty space in the view
        /// </summary>
        protected void DismissKeyboardOnBackgroundTap()
        {
            // With CancelsTouchesInView false, taps still reach the buttons and fields under them
            // while also ending editing.
            var tap = new UITapGestureRecognizer {CancelsTouchesInView = false};
            tap.AddTarget(() => View.EndEditing(true));
            this.View.AddGestureRecognizer(tap);
        }


        #endregion
    }
}
