/*
 * Builds the vehicle step of a suspicious-activity report screen from a storyboard and binds its
 * buttons and two groups of vehicle fields to the view model. ViewDidLoad makes sure a view model
 * exists, then runs SetTitle, InitViews and InitBindings in that order. Each of these reads
 * storyboard outlets, which are set only once the view has loaded. The second group of text fields
 * binds to properties suffixed with 2, so two sets of vehicle details can be entered on one page.
 */
using CoreGraphics;
using Foundation;
using BraveRel.Core.Convertors;
using BraveRel.Core.ViewModels.ReportSuspiciousActivity;
using BraveRel.iOS.Config;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using System;
using UIKit;
using static BraveRel.Core.ViewModels.ReportTypeViewModel;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SuspiciousPersonOrVehicle")]
    [Register(nameof(ReportSuspiciousActivityVehicleViewController))]
    public partial class ReportSuspiciousActivityVehicleViewController : BaseMvxViewController<ReportSuspiciousActivityVehicleViewModel>
    {

        /// <summary>
        /// Typed reference to ViewModel, set once in ViewDidLoad after any fallback construction.
        /// </summary>
        ReportSuspiciousActivityVehicleViewModel _vm;

        public ReportSuspiciousActivityVehicleViewController(IntPtr handle)
            : base(handle)
        {            
        }

        public override void ViewDidLoad()
        {
            // The base loads the navigated view model first. When presented without MvvmCross
            // navigation, no view model is set, so one is built from the IoC container so the
            // bindings below have a source.
            base.ViewDidLoad();
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<ReportSuspiciousActivityVehicleViewModel>();
            }
            // The cast comes after the null check, so _vm points to the same view model the
            // bindings use.
            _vm = (ReportSuspiciousActivityVehicleViewModel)ViewModel;

            SetTitle();
            InitViews();
            InitBindings();

        }

        void InitViews()
        {
            // All three step buttons are marked selected and both connecting lines take the label
            // color, so the progress bar shows every step up to the third as reached.
            var progressView = ProgressBarLevel.Create();
            progressView.label1.Text = "Details";
            progressView.label2.Text = "Report Person";
            progressView.label3.Text = "Report Vehicle";

            progressView.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            progressView.label3.TextColor = UIColor.FromRGB(118, 188, 33);

            progressView.firstBtn.Selected = true;
            progressView.secondBtn.Selected = true;
            progressView.thirdBtn.Selected = true;

            progressView.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            progressView.ProgressLine_Two.BackgroundColor = UIColor.FromRGB(118, 188, 33);

            // The progress view fills the placeholder: its Bounds, in its own coordinates.
            progressView.Frame = progressLevelViews.Bounds;
            progressLevelViews.AddSubview(progressView);
        }

        void InitBindings()
        {
            // Apply at the end activates every binding together, so none of these links take
            // effect until it runs.
            var set = this.CreateBindingSet<ReportSuspiciousActivityVehicleViewController, ReportSuspiciousActivityVehicleViewModel>();
            set.Bind(btn_submit).To(vm => vm.ReportSuspiciousActivityCommand);
            set.Bind(btn_prev).To(vm => vm.BackCommand);

            set.Bind(txt_make).To(vm => vm.VehicleBrand);
            set.Bind(txt_model).To(vm => vm.VehicleModel);
            set.Bind(txt_year).To(vm => vm.VehicleYear);
            set.Bind(txt_color).To(vm => vm.VehicleColor);
            set.Bind(txt_tagnumber).To(vm => vm.VehicleTagNumber);
            // tag_state is a CustomTextField, while the tag number and year fields are
            // CustomNumberPad outlets.
            set.Bind(tag_state).To(vm => vm.VehicleTagState);
            set.Bind(txt_distinguishing_features).To(vm => vm.VehicleDistinguishingFeatures);

            // The second vehicle's fields mirror the first group one to one, though they are bound
            // in a different order.
            set.Bind(txt_brand2).To(vm => vm.VehicleBrand2);
            set.Bind(txt_model2).To(vm => vm.VehicleModel2);
            set.Bind(txt_color2).To(vm => vm.VehicleColor2);
            set.Bind(txt_year2).To(vm => vm.VehicleYear2);
            set.Bind(txt_tag2).To(vm => vm.VehicleTagNumber2);
            set.Bind(txt_tagState2).To(vm => vm.VehicleTagState2);
            set.Bind(txt_distinguish2).To(vm => vm.VehicleDistinguishingFeatures2);
            set.Apply();
        }
        void SetTitle()
        {
            // Walks from TitleViewContainer to its first child, then checks the first subview of
            // each grandchild for tag 110. subviews[0] and view.Subviews[0] throw if either array
            // is empty, so the storyboard must keep this nesting.
            UIView[] subviews = TitleViewContainer.Subviews;
            UIView[] subSubviews = subviews[0].Subviews;
            foreach (UIView view in subSubviews)
            {
                if (view.Subviews[0].Tag == 110)
                {
                    // The cast requires the tagged view to be a UILabel, and break stops at the
                    // first match, so only one title is changed.
                    UILabel title = (UILabel)view.Subviews[0];
                    title.Text = "Report Suspicious Person/Vehicle";
                    break;
                }
            }
        }
    }
}
