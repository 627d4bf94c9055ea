/*
 * Shows the feed notifications list in a storyboard-loaded MvvmCross screen. ViewDidLoad gets or
 * builds the view model and asks it to load feed data. It also sets the title label, shows the
 * send button only to admins, and puts a logo and a home button in the navigation bar. The first
 * ViewWillAppear builds the table source and binds it to FeedsNotificationsList and
 * ItemSelectedCommand. Button taps run navigation commands on the view model.
 */
using Foundation;
using System;
using UIKit;
using MvvmCross.Binding.BindingContext;
using BraveRel.Core.ViewModels.Dashboard;
using MvvmCross.iOS.Views;
using MvvmCross.Binding.iOS.Views;
using BraveRel.iOS.ViewController.Dashboard.ViewCell;
using BraveRel.iOS.ViewController.Dashboard.ViewSource;
using BraveRel.Core.Classes;
using CoreGraphics;
using MvvmCross.Platform;
using BraveRel.Core.ViewModels.Base;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "FeedsStoryboard")]
    [Register(nameof(NotificationFeedsViewController))]
    public partial class NotificationFeedsViewController : MvxViewController
    {
        /// <summary>
        /// Typed copy of ViewModel, set in ViewDidLoad; both click handlers use it and so depend on
        /// ViewDidLoad having run first.
        /// </summary>
        NotificationFeedsViewModel _vm = null;
        /// <summary>
        /// Created in NavBar; its Clicked event runs NavigateToHomeCommand.
        /// </summary>
        protected UIBarButtonItem homeButtonCustom;
        public NotificationFeedsViewController (IntPtr handle) : base (handle)
        {
            
        }

        /// <summary>
        /// Runs once per load. Bindings are built later, at the first ViewWillAppear, so this only
        /// prepares the view model, the title and the navigation bar.
        /// </summary>
        public override void ViewDidLoad()
        {
            
            // If no view model has been supplied yet, one is built through the IoC container, so
            // the cast below always has an instance.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<NotificationFeedsViewModel>();
            }
            _vm = (NotificationFeedsViewModel)ViewModel;

            // The data is requested before any binding exists; the binding made at first
            // appearance reads FeedsNotificationsList as it is at that point.
            _vm.GetFeedNotificationsData();

            SetTitle();

            // The static admin flag sets visibility only; the touch handler below is attached
            // whether the button is shown or not.
            if (UserDetails.isAdmin)
                btn_Send_Notifications.Hidden = false;
            else
                btn_Send_Notifications.Hidden = true;

            btn_Send_Notifications.TouchUpInside += Btn_Send_Notifications_TouchUpInside;

            NavBar();

            base.ViewDidLoad();
        }


        public override void ViewWillAppear(bool animated)
        {
            // Runs on every appearance and before base; the table source and binding set are made
            // at the first one only.
            if (Feeds_TableView.Source == null)
                InitBindings();
            base.ViewWillAppear(animated);
        }

        void Btn_Send_Notifications_TouchUpInside(object sender, EventArgs e)
        {
            _vm.NavigateToSendNotificationsCommand.Execute();
        }


        /// <summary>
        /// Reads NavigationController.NavigationBar, so the controller must be inside a navigation
        /// controller or this throws. The bundled logo gets a fixed 30 by 30 frame with aspect fill
        /// and becomes the title view.
        /// </summary>
        void NavBar()
        {
            var imagecenter = UIImage.FromBundle("CSLogo");
            var imageView = new UIImageView(imagecenter);

            var containerView = new UIView();
            containerView.AddSubview(imageView);


            var screenWidth = this.NavigationController.NavigationBar.Frame.Size.Width;
            var screenHeight = this.NavigationController.NavigationBar.Frame.Size.Height;
            var cX = screenWidth / 2 - imagecenter.Size.Width / 2;
            var cY = screenHeight / 2 - imagecenter.Size.Height / 2;

            imageView.Frame = new CGRect(0, 0, 30, 30);
            imageView.ContentMode = UIViewContentMode.ScaleAspectFill;

            this.NavigationItem.TitleView = imageView;

            homeButtonCustom = new UIBarButtonItem(UIImage.FromBundle("home_icon"), UIBarButtonItemStyle.Plain, null);

            NavigationItem.RightBarButtonItems = new UIBarButtonItem[] { homeButtonCustom };

            homeButtonCustom.Clicked += HomeButtonCustom_Clicked;


        }


        void HomeButtonCustom_Clicked(object sender, EventArgs e)
        {
            _vm.NavigateToHomeCommand.Execute();
        }

        void InitBindings()
        {
            // FeedsViewTableViewCell.Key serves as both the nib name and the reuse identifier for
            // the cells.
            var source_feeds = new MvxSimpleTableViewSource(Feeds_TableView, FeedsViewTableViewCell.Key, FeedsViewTableViewCell.Key);
            
            Feeds_TableView.SeparatorColor = UIColor.Clear;
            Feeds_TableView.RowHeight = 130;

            Feeds_TableView.Layer.CornerRadius = 5;
            Feeds_TableView.Layer.BorderColor = UIColor.Clear.CGColor;
            Feeds_TableView.Layer.BorderWidth = 5;
            Feeds_TableView.Layer.ShadowOpacity = 1.0f;
            Feeds_TableView.Layer.ShadowColor = UIColor.LightGray.CGColor;
            Feeds_TableView.Layer.ShadowRadius = 5;
            // Clips the table's content to the 5-point rounded corners.
            Feeds_TableView.Layer.MasksToBounds = true;
            this.View.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            Feeds_TableView.BackgroundColor = this.View.BackgroundColor;

            var set = this.CreateBindingSet<NotificationFeedsViewController, NotificationFeedsViewModel>();

            set.Bind(source_feeds).To(vm => vm.FeedsNotificationsList);
            // A row tap runs ItemSelectedCommand with the selected item.
            set.Bind(source_feeds).For(s => s.SelectionChangedCommand).To(vm => vm.ItemSelectedCommand);

            // Bindings are applied before the source is attached, so the first ReloadData already
            // sees the bound list.
            set.Apply();

            // Once Source is set, the null check in ViewWillAppear fails, so later appearances do
            // not create a second source or binding set.
            Feeds_TableView.Source = source_feeds;
            Feeds_TableView.TableFooterView = new UIView();
            Feeds_TableView.ReloadData();
        }


        /// <summary>
        /// Walks TitleViewContainer's first subview, then the first subview of each of its
        /// children, and labels the first view tagged 110. Any level with no subviews throws on
        /// index 0. When nothing matches, the title is left as it is.
        /// </summary>
        void SetTitle()
        {
            var subviews = TitleViewContainer.Subviews;
            var secondLevelSubViews = subviews[0].Subviews;

            foreach (var item in secondLevelSubViews)
            {
                var innerItems = item.Subviews;
                if (innerItems[0].Tag == 110)
                {
                    var label = (UILabel)innerItems[0];
                    label.Text = "Feed Notifications";
                    return;
                }
            }
        }
    }
}
