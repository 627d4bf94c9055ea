using System;
using System.CodeDom.Compiler;
using Foundation;
using UIKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using BraveRel.Core.ViewModels;
using BraveRel.iOS.ViewController.Dashboard.ViewCell;

namespace BraveRel.iOS
{
    [Register("FeedViewController")]
    public class FeedViewController : MvxViewController
    {
        FeedsViewModel _vm;

        public FeedViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<FeedsViewModel>();
            }
            _vm = (FeedsViewModel)ViewModel;
            btn_send_Notifications.TouchUpInside += Btn_Send_Notifications_TouchUpInside;
            InitBindings();
            base.ViewDidLoad();
        }

        private void Btn_Send_Notifications_TouchUpInside(object sender, EventArgs e)
        {}

        void InitBindings()
        {
            var source = new MvxSimpleTableViewSource(feeds_tableview, "FeedsViewTableViewCell", FeedsViewTableViewCell.Key);
            feeds_tableview.RowHeight = 40;
            feeds_tableview.SeparatorColor = UIColor.White;
            feeds_tableview.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            var feedsBinding = this.CreateBindingSet<FeedViewController, FeedsViewModel>();
            feedsBinding.Bind(source).To(vm => vm.FeedsNotificationsList);
            feedsBinding.Bind(source).For(s => s.SelectionChangedCommand).To(vm => vm.ItemSelectedCommand);

            feedsBinding.Apply();
            feeds_tableview.Source = source;
            feeds_tableview.TableFooterView = new UIView();
            feeds_tableview.ReloadData();
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_send_Notifications { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UITableView feeds_tableview { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_send_Notifications != null)
            {
                btn_send_Notifications.Dispose();
                btn_send_Notifications = null;
            }

            if (feeds_tableview != null)
            {
                feeds_tableview.Dispose();
                feeds_tableview = null;
            }
        }
    }
}
