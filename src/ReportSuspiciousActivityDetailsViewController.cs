using CoreGraphics;
using BraveRel.Core.ViewModels;
using BraveRel.Core.ViewModels.ReportSuspiciousActivity;
using BraveRel.iOS.ViewController.Base;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using System;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
	[MvxFromStoryboard(StoryboardName = "SuspiciousPersonOrVehicle")]
	[Register("ReportSuspiciousActivityDetailsViewController")]
	public class ReportSuspiciousActivityDetailsViewController : BaseMvxViewController<ReportSuspiciousActivityDetailsViewModel>
	{        
        public ReportSuspiciousActivityDetailsViewController(nint handle) : base(handle)
        {
        }
        
        ReportSuspiciousActivityDetailsViewModel _vm;
        public override void ViewDidLoad()
        {
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<ReportSuspiciousActivityDetailsViewModel>();
            }

            _vm = (ReportSuspiciousActivityDetailsViewModel)ViewModel;
			
            SetTitle();
            InitViews();
            InitBindings();
            base.ViewDidLoad();
        }
		
		void InitViews()
		{
            var view = ProgressBarLevel.Create();
            view.label1.Text = "Details";
            view.label2.Text = "Report Person";
            view.label3.Text = "Report Vehicle";
            view.firstBtn.Selected = true;

            this.progressLevelView.AddSubview(view);
            view.Frame = progressLevelView.Bounds;

			SetMandotoryFieldLabel(lbl_facility, "<font color='#000000'>Facility</font> <font color='#ff4d4d'>*</font>");
		}
		
		void InitBindings()
		{
			var set = this.CreateBindingSet<ReportSuspiciousActivityDetailsViewController, ReportSuspiciousActivityDetailsViewModel>();
            set.Bind(btn_next).To(vm => vm.NavigateToPersonViewModel);

            set.Bind(txt_facility).To(vm => vm.Facility);
            set.Bind(txt_name).To(vm => vm.Name);
            set.Bind(txt_contact_number).To(vm => vm.ContactNumber);
            set.Bind(txt_email).To(vm => vm.EmailAddress);
            set.Bind(txt_street_address).To(vm => vm.StreetAddress);
            set.Bind(txt_city).To(vm => vm.City);
            set.Bind(txt_state).To(vm => vm.State);
            set.Bind(txt_suspicious_activity).To(vm => vm.DetailsOfSuspiciousActivity);
            set.Apply();
		}

        void SetTitle()
        {
            var subviews = this.TitleViewContainer.Subviews;
            var leftBarIcon = subviews[0];

            var containerViews = leftBarIcon.Subviews;

            foreach (var subview in containerViews)
            {
                if (subview.Subviews[0].Tag == 110) // Title
                {
                    var label = (UILabel)subview.Subviews[0];
                    label.Text = "Report Suspicious Person/Vehicle";
                    break;
                }
            }

           
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_facility { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_city { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_contact_number { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_email { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_facility { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_name { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_state { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_street_address { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_suspicious_activity { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_next != null)
            {
                btn_next.Dispose();
                btn_next = null;
            }

            if (lbl_facility != null)
            {
                lbl_facility.Dispose();
                lbl_facility = null;
            }

            if (progressLevelView != null)
            {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_city != null)
            {
                txt_city.Dispose();
                txt_city = null;
            }

            if (txt_contact_number != null)
            {
                txt_contact_number.Dispose();
                txt_contact_number = null;
            }

            if (txt_email != null)
            {
                txt_email.Dispose();
                txt_email = null;
            }

            if (txt_facility != null)
            {
                txt_facility.Dispose();
                txt_facility = null;
            }

            if (txt_name != null)
            {
                txt_name.Dispose();
                txt_name = null;
            }

            if (txt_state != null)
            {
                txt_state.Dispose();
                txt_state = null;
            }

            if (txt_street_address != null)
            {
                txt_street_address.Dispose();
                txt_street_address = null;
            }

            if (txt_suspicious_activity != null)
            {
                txt_suspicious_activity.Dispose();
                txt_suspicious_activity = null;
            }
        }
    }
}
