using Foundation;
using System;
using System.CodeDom.Compiler;
using UIKit;
using BraveRel.Core.ViewModels.GeneralSecurityIncident;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using CoreGraphics;
using BraveRel.iOS.CustomControls;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Views;
using MvvmCross.iOS.Views;
using MvvmCross.Platform.iOS.Views;
using static BraveRel.Core.Models.ComplianceSettingModels.ComplianceSettingItemModel;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "GeneralSecurityIncident")]
    [Register(nameof(GeneralSecurityIncidentEmployeeDetailsViewController))]
    public class GeneralSecurityIncidentEmployeeDetailsViewController : BaseMvxViewController<GeneralSecurityIncidentEmployeeDetailsViewModel>
    {
        GeneralSecurityIncidentEmployeeDetailsViewModel _vm;

        public GeneralSecurityIncidentEmployeeDetailsViewController(IntPtr handle) : base(handle)
        {

        }

        public override void ViewDidLoad()
        {
            if (ViewModel == null) ViewModel = Mvx.IocConstruct<GeneralSecurityIncidentEmployeeDetailsViewModel>();
            _vm = (GeneralSecurityIncidentEmployeeDetailsViewModel)ViewModel;

            SetTitle();  
            InitViews();
            InitBindings();
            base.ViewDidLoad();
        }

        void InitBindings()
        {
            var set = this.CreateBindingSet<GeneralSecurityIncidentEmployeeDetailsViewController, GeneralSecurityIncidentEmployeeDetailsViewModel>();
            set.Bind<PositiveActionButton>(btn_next).To(vm => vm.NavigateToIncidentDetailsCommand);
            set.Bind<NegativeActionButton>(btn_previous).To(vm => vm.BackCommand);


            set.Bind<CustomTextField>(txt_firstname_report).To(vm => vm.FirstNameOfCaller);
            set.Bind<CustomTextField>(txt_lastname_report).To(vm => vm.LastNameOfCaller);
            set.Bind<CustomMultilineTextView>(txt_address_of_the_caller).To(vm => vm.AddressOfCaller);


            set.Bind<CustomTextField>(txt_report_incientCity).To(vm => vm.CityOfCaller);
            set.Bind<CustomTextField>(txt_report_incientState).To(vm => vm.StateOfCaller);
            set.Bind<CustomNumberPad>(txt_report_incientZip).To(vm => vm.ZipCodeOfCaller);
            set.Bind<CustomNumberPad>(txt_report_Customer_AccNum).To(vm => vm.CallerAccountNumber);
            set.Bind<CustomNumberPad>(txt_report_Telephone_num).To(vm => vm.CallerTelephoneNum);
            set.Apply();

            SetMandotoryFieldLabel(lbl_person_firstname, "<font color='#000000'>First name of caller reporting incident</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(lbl_person_lastname, "<font color='#000000'>Last name of caller reporting incident</font> <font color='#ff4d4d'>*</font>");
        }

        void InitViews()
        {
            ProgressBarLevel view = ProgressBarLevel.Create();
            view.label1.Text = "Customer Details";
            view.label2.Text = "Threat Details";
            view.label3.Text = "Additional Details";
            view.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            view.firstBtn.Selected = true;
            view.secondBtn.Selected = true;
            view.thirdBtn.Selected = false;
            view.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            progressLevelView.AddSubview(view);
        }

        void SetTitle()
        {

            UIView[] titleView = titleContainerView.Subviews;

            UIView[] title = titleView[0].Subviews;

            foreach (UIView item in title)
            {
                if (item.Subviews[0].Tag == 110)
                {

                    ((UILabel)item.Subviews[0]).Text = "Add General Security Incident";
                    return;
                }
            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_person_firstname { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_person_lastname { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView titleContainerView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_address_of_the_caller { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_firstname_report { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_lastname_report { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_report_Customer_AccNum { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_report_incientCity { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_report_incientState { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_report_incientZip { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_report_Telephone_num { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_next != null)
            {
                btn_next.Dispose();
                btn_next = null;
            }

            if (btn_previous != null)
            {
                btn_previous.Dispose();
                btn_previous = null;
            }

            if (lbl_person_firstname != null)
            {
                lbl_person_firstname.Dispose();
                lbl_person_firstname = null;
            }

            if (lbl_person_lastname != null)
            {
                lbl_person_lastname.Dispose();
                lbl_person_lastname = null;
            }

            if (progressLevelView != null)
            {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (titleContainerView != null)
            {
                titleContainerView.Dispose();
                titleContainerView = null;
            }

            if (txt_address_of_the_caller != null)
            {
                txt_address_of_the_caller.Dispose();
                txt_address_of_the_caller = null;
            }

            if (txt_firstname_report != null)
            {
                txt_firstname_report.Dispose();
                txt_firstname_report = null;
            }

            if (txt_lastname_report != null)
            {
                txt_lastname_report.Dispose();
                txt_lastname_report = null;
            }

            if (txt_report_Customer_AccNum != null)
            {
                txt_report_Customer_AccNum.Dispose();
                txt_report_Customer_AccNum = null;
            }

            if (txt_report_incientCity != null)
            {
                txt_report_incientCity.Dispose();
                txt_report_incientCity = null;
            }

            if (txt_report_incientState != null)
            {
                txt_report_incientState.Dispose();
                txt_report_incientState = null;
            }

            if (txt_report_incientZip != null)
            {
                txt_report_incientZip.Dispose();
                txt_report_incientZip = null;
            }

            if (txt_report_Telephone_num != null)
            {
                txt_report_Telephone_num.Dispose();
                txt_report_Telephone_num = null;
            }
        }
    }
}
