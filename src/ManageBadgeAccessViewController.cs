using System;
using System.CodeDom.Compiler;
using Foundation;
using UIKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using BraveRel.Core.ViewModels.ManageBadgeAccess;
using BraveRel.iOS.ViewController.ManageBadgeAccess.ViewCell;
using BraveRel.iOS.ViewController.Base;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "ManageBadgeAccess")]
    [Register(nameof(ManageBadgeAccessViewController))]
    public class ManageBadgeAccessViewController : BaseMvxViewController<ManageBadgeAccessViewModel>
    {
        ManageBadgeAccessViewModel _vm;

        public ManageBadgeAccessViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<ManageBadgeAccessViewModel>();
            }
            _vm = (ManageBadgeAccessViewModel)ViewModel;
            InitViews();
            InitEvents();
            base.ViewDidLoad();
        }

        private void HomeButton_Clicked(object sender, EventArgs e) => _vm.BackCommand.Execute();

        void InitViews()
        {
            var source = new MvxSimpleTableViewSource(badge_tableview, "ManageBadgeAccessTableViewViewCell", ManageBadgeAccessTableViewViewCell.Key);
            badge_tableview.RowHeight = 40;
            badge_tableview.SeparatorColor = UIColor.White;
            badge_tableview.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            var set = this.CreateBindingSet<ManageBadgeAccessViewController, ManageBadgeAccessViewModel>();
            set.Bind(source).To(vm => vm.BadgeMenuList);
            set.Bind(source).For(s => s.SelectionChangedCommand).To(vm => vm.ItemSelectedCommand);

            set.Apply();
            badge_tableview.Source = source;
            badge_tableview.TableFooterView = new UIView();
            badge_tableview.ReloadData();
        }

        private void InitEvents()
        {}

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UITableView badge_tableview { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (badge_tableview != null)
            {
                badge_tableview.Dispose();
                badge_tableview = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }
        }
    }
}
