/*
 * Shows the list of bomb threat reports in a table whose rows are bound to the view model's
 * BombThreatReportList. A navigation bar "Add" button runs AddBombThreatCommand.
 */
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using BraveRel.Core.Models;
using BraveRel.Core.ViewModels;
using System;
using BraveRel.Core.ValueConverter;
using BraveRel.iOS.Constants;
using UIKit;
using BraveRel.Core.ViewModels.BombThreatReport;
using BraveRel.iOS.ViewController.BombThreatReport.ViewCell;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = Constants.Storyboard.BombThreatReport)]
    [Register("BombThreatReportViewController")]
    public partial class BombThreatReportViewController : BraveRel.iOS.ViewController.Base.BaseMvxViewController<BombThreatCallerDetailsViewModel>
    {
        /// <summary>
        /// Typed view model, cast in ViewDidLoad and captured by the Add button handler.
        /// </summary>
        private BombThreatReportViewModel _vm;

        public BombThreatReportViewController(IntPtr handle) : base(handle)
        {
        }
        public override void ViewDidLoad()
        {
            // The view model is built from the IoC container if none was supplied, and is assigned
            // before base.ViewDidLoad runs.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<BombThreatReportViewModel>();
            }
            this._vm = (BombThreatReportViewModel)ViewModel;
            base.ViewDidLoad();
            this.Title = "Bomb Threat Report";
            var addButton = new UIBarButtonItem("Add", UIBarButtonItemStyle.Plain, (sender, e) => { this._vm.AddBombThreatCommand.Execute(); });
            addButton.TintColor = UIColor.White;

            this.NavigationItem.RightBarButtonItem = addButton;


            // Cells come from the "BombThreatReportsViewCell" nib using the cell class's reuse
            // key, and every row is a fixed 40 points tall.
            MvxSimpleTableViewSource bomb_threat_source = new MvxSimpleTableViewSource(bomb_threat_tableview, "BombThreatReportsViewCell", BombThreatReportsViewCell.Key);
            bomb_threat_tableview.RowHeight = 40.0f;
            bomb_threat_tableview.SeparatorColor = UIColor.White;
            this.View.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            bomb_threat_tableview.Source = bomb_threat_source;
            // No items are bound yet when this reload runs; rows appear once the binding below
            // supplies BombThreatReportList.
            bomb_threat_tableview.ReloadData();

            var set = this.CreateBindingSet<BombThreatReportViewController, BombThreatReportViewModel>();
            set.Bind(bomb_threat_source).To(vm => vm.BombThreatReportList);
            set.Apply();

        }

    }
}
