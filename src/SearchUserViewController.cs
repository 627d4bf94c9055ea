/*
 * Lists users from the view model's search results in a table, and runs the selected-user command
 * when a row is chosen. It also offers an add-new button. Setup runs in a fixed order: bindings
 * first, then layout, then the button's visibility. That visibility depends on a one-time "show"
 * flag in the standard user defaults.
 */
using CoreGraphics;
using Foundation;
using BraveRel.Core.Utility;
using BraveRel.Core.ViewModels.Common;
using BraveRel.iOS.ViewController.Common.ViewCell;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using MvvmCross.iOS.Views;
using System;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "Common")]
    [Register("SearchUserViewController")]
    public partial class SearchUserViewController : MvxViewController<SearchUserViewModel>
    {
        public string AddNewButtonControl;
        public SearchUserViewController(IntPtr handle) : base(handle)
        {
        }
        public SearchUserViewController()
        {
        }

        /// <summary>
        /// InitEvents must follow InitViews: InitViews unhides the add-new button, and InitEvents
        /// then sets its final visibility from the flag.
        /// </summary>
        public override void ViewDidLoad()
        {
            InitBindings();
            InitViews();
            InitEvents();
            base.ViewDidLoad();
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
        }

        private void InitEvents()
        {
            var appdefaults = NSUserDefaults.StandardUserDefaults;
            // BoolForKey yields false when the key was never set, so the button stays hidden by
            // default.
            var show = appdefaults.BoolForKey("show");
            // Only the visitor list (which sets "show") gets the add-new button.
            if (show == true)
            {
                btn_add_new.Hidden = false;
                // The flag is used up here, so the next opening of this screen hides the button
                // unless the flag is set again.
                appdefaults.RemoveObject("show");
            }
            else
            {
                btn_add_new.Hidden = true;
            }
        }

        private void InitViews()
        {
            usersearchtableview.RowHeight = 130;
            usersearchtableview.SeparatorColor = UIColor.Clear;
            usersearchtableview.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            View.BackgroundColor = UIColor.FromRGB(234, 233, 233);


            btn_add_new.Hidden = false;

            usersearchtableview.ReloadData();

            UIImage image = UIImage.FromBundle("CSLogo");
            UIImageView imageView = new UIImageView(image);
            // With a 100 by 100 frame and ScaleAspectFill, the logo may be cropped to fill the
            // title area.
            imageView.Frame = new CGRect(0, 0, 100, 100);
            imageView.ContentMode = UIViewContentMode.ScaleAspectFill;
            NavigationItem.TitleView = imageView;

        }



        private void InitBindings()
        {
            var set = this.CreateBindingSet<SearchUserViewController, SearchUserViewModel>();


            // Cells load by their class name, with UserSearchTableViewCell.Key as the reuse
            // identifier. Each row then takes the fixed 130-point height set in InitViews.
            var source = new MvxSimpleTableViewSource(usersearchtableview, nameof(UserSearchTableViewCell), UserSearchTableViewCell.Key);
            usersearchtableview.Source = source;
            set.Bind(source).To(vm => vm.SearchList);
            set.Bind(source).For(s => s.SelectionChangedCommand).To(vm => vm.SelectedUserCommand);


            //binds to search text property.
            set.Bind(txt_searchtext).To(vm => vm.SearchText);
            set.Bind(btn_add_new).To(vm => vm.AddNewCommand);
            set.Apply();
        }


    }


}
