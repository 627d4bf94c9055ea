using System;
using System.CodeDom.Compiler;
using CoreGraphics;
using Firebase.Crashlytics;
using BraveRel.Core.ViewModels.TheftReport;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ExtensionMethods;
using BraveRel.iOS.ViewController.Base;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "Theft")]
    [Register("TheftReportCustomerDetailsViewController")]
    public class TheftReportCustomerDetailsViewController : BaseMvxViewController<TheftReportCustomerDetailsViewModel>
    {
        TheftReportCustomerDetailsViewModel _vm;
        public TheftReportCustomerDetailsViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            if (ViewModel == null)
                ViewModel = Mvx.IocConstruct<TheftReportCustomerDetailsViewModel>();

            _vm = ViewModel as TheftReportCustomerDetailsViewModel;

            InitViews();
            InitBindings();
            SetTitle();

            base.ViewDidLoad();
        }

        async void InitViews()
        {
            await _vm.GetTheftInformations();
            
            var progressView = ProgressBarLevel.Create();
            progressView.label1.Text = "Customer Details";
            progressView.label2.Text = "Theft Details";
            progressView.label3.Text = "Remarks";
            progressView.firstBtn.Selected = true;

            progressView.Frame = this.progressLevelViews.Bounds;
            this.progressLevelViews.AddSubview(progressView);
            
            SetMandotoryFieldLabel(worklocation_caption, "<font color='#000000'>Your work location</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(sitecode_caption, "<font color='#000000'>Site code</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(name_caption, "<font color='#000000'> Name</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(lbl_supervisor_lastname, "<font color='#000000'>Supervisor last name</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(lbl_work_phone, "<font color='#000000'>Work phone</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(supervisor_name_caption, "<font color='#000000'>Supervisor first name</font> <font color='#ff4d4d'>*</font>");
        }

        void InitBindings()
        {
            var set = this.CreateBindingSet<TheftReportCustomerDetailsViewController, TheftReportCustomerDetailsViewModel>();
            set.Bind(btn_Next).To(vm => vm.NavigateToThreatViewModelCommand);
            set.Bind(txt_WorkLocation).To(vm => vm.WorkLocation);
            set.Bind(txt_YourName).To(vm => vm.YourName);
            set.Bind(txt_work_Phone).To(vm => vm.WorkPhone);
            set.Bind(txt_SiteCode).To(vm => vm.SiteCode);
            set.Bind(txt_SupervisorName).To(vm => vm.SupervisorFirstName);
            set.Bind(txt_supervisor_lastname).To(vm => vm.SupervisorLastName);
            set.Apply();
        }

        private void SetTitle()
        {
            var firstlvlView = TitleViewContainer.Subviews;
            foreach (var item in firstlvlView[0].Subviews)
            {
                if (item.Subviews[0].Tag == 110)
                {
                    (item.Subviews[0] as UILabel).Text = @"Add Theft Report";
                    break;
                }
            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_supervisor_lastname { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_work_phone { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel name_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelViews { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel sitecode_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel supervisor_name_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_SiteCode { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_supervisor_lastname { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_SupervisorName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_work_Phone { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_WorkLocation { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_YourName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel worklocation_caption { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_Next != null)
            {
                btn_Next.Dispose();
                btn_Next = null;
            }

            if (lbl_supervisor_lastname != null)
            {
                lbl_supervisor_lastname.Dispose();
                lbl_supervisor_lastname = null;
            }

            if (lbl_work_phone != null)
            {
                lbl_work_phone.Dispose();
                lbl_work_phone = null;
            }

            if (name_caption != null)
            {
                name_caption.Dispose();
                name_caption = null;
            }

            if (progressLevelViews != null)
            {
                progressLevelViews.Dispose();
                progressLevelViews = null;
            }

            if (sitecode_caption != null)
            {
                sitecode_caption.Dispose();
                sitecode_caption = null;
            }

            if (supervisor_name_caption != null)
            {
                supervisor_name_caption.Dispose();
                supervisor_name_caption = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_SiteCode != null)
            {
                txt_SiteCode.Dispose();
                txt_SiteCode = null;
            }

            if (txt_supervisor_lastname != null)
            {
                txt_supervisor_lastname.Dispose();
                txt_supervisor_lastname = null;
            }

            if (txt_SupervisorName != null)
            {
                txt_SupervisorName.Dispose();
                txt_SupervisorName = null;
            }

            if (txt_work_Phone != null)
            {
                txt_work_Phone.Dispose();
                txt_work_Phone = null;
            }

            if (txt_WorkLocation != null)
            {
                txt_WorkLocation.Dispose();
                txt_WorkLocation = null;
            }

            if (txt_YourName != null)
            {
                txt_YourName.Dispose();
                txt_YourName = null;
            }

            if (worklocation_caption != null)
            {
                worklocation_caption.Dispose();
                worklocation_caption = null;
            }
        }
    }
}
