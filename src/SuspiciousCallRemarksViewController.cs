/*
 * Runs the last step of a three-step suspicious call report. ViewDidLoad makes sure a view model
 * exists, draws a step indicator with all three steps marked done, binds the submit and back
 * buttons and three text inputs to the view model, and sets the header text. The bindings use
 * designer outlets that the storyboard has already connected.
 */
using Foundation;
using System;
using UIKit;
using MvvmCross.iOS.Views;
using BraveRel.Core.ViewModels.SuspiciousCall;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.Utilities;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SuspiciousCall")]
    [Register("SuspiciousCallRemarksViewController")]
    public partial class SuspiciousCallRemarksViewController : BaseMvxViewController<SuspiciousCallRemarksViewModel>
    {
        SuspiciousCallRemarksViewModel _vm;
    
        public SuspiciousCallRemarksViewController(nint handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {

            // If navigation did not supply a view model, one is built through the MvvmCross IoC
            // container so the bindings have a source.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<SuspiciousCallRemarksViewModel> ();
            }
            _vm = (SuspiciousCallRemarksViewModel)ViewModel;


           
            // All three step buttons are selected, and the later two labels and both connecting
            // lines share one highlight colour, which marks this screen as the final step.
            ProgressBarLevel screenLevel = ProgressBarLevel.Create();
            screenLevel.label1.Text = "Caller Details";
            screenLevel.label2.Text = "Threat Details";
            screenLevel.label3.Text = "Additional Details";
            screenLevel.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            screenLevel.label3.TextColor = UIColor.FromRGB(118, 188, 33);
            screenLevel.firstBtn.Selected = true;
            screenLevel.secondBtn.Selected = true;
            screenLevel.thirdBtn.Selected = true;
            screenLevel.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            screenLevel.ProgressLine_Two.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            // The indicator is sized to the placeholder's bounds before it is added, so it fills
            // the placeholder.
            screenLevel.Frame = this.progressLevelViews.Bounds;
            this.progressLevelViews.AddSubview(screenLevel);
            InitBindings();
            this.SetTitle();
            base.ViewDidLoad();

        }
        

        private void InitBindings()
        {
           // The Bind calls only describe the bindings; no values flow until Apply runs.
           var bindingSet = this.CreateBindingSet <SuspiciousCallRemarksViewController, SuspiciousCallRemarksViewModel>();
           bindingSet.Bind(btn_Submit).To(vm => vm.SubmitSuspiciousCallReportCommand);
            bindingSet.Bind(btn_Previous).To(vm => vm.BackCommand);
            bindingSet.Bind(txt_Title).To(vm => vm.YourTitle);
            bindingSet.Bind(txt_Remarks).To(vm => vm.Remarks);
            bindingSet.Bind(txt_FullName).To(vm => vm.FullName);
            bindingSet.Apply();
            // Each caption gets markup that shows the field name followed by an asterisk in a
            // second colour, which flags the field as required.
            this.SetMandotoryFieldLabel(fullname_caption, "<font color='#000000'>Your full name</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(title_caption, "<font color='#000000'>Your title</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(remaks_Caption, "<font color='#000000'>Remarks</font> <font color='#ff4d4d'>*</font>");



        }

        private void SetTitle()
        {
            // Only the first child under the container's first subview whose own first subview has
            // tag 110 gets the header text. An empty Subviews array at any level makes the [0]
            // index throw, and a tagged view that is not a UILabel fails the cast.
            var titleViewSubviews = TitleViewContainer.Subviews;
            var subviews = titleViewSubviews[0].Subviews;
            foreach (var subview in subviews)
            {
                if (subview.Subviews[0].Tag == 110)
                {
                    var label = (UILabel)subview.Subviews[0];
                    label.Text = "Add Suspicious Call Report";
                    break;

                }
            }
        }


    }
}
