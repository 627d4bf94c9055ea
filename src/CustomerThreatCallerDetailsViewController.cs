using CoreGraphics;
using System;
using System.CodeDom.Compiler;
using Foundation;
using UIKit;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.CustomerThreat;
using MvvmCross.Platform;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using BraveRel.Core.Constants;
using MvvmCross.iOS.Views;
using BraveRel.iOS.CustomControls;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "CustomerThreat")]
    [Foundation.Register("CustomerThreatCallerDetailsViewController")]
    public class CustomerThreatCallerDetailsViewController : BaseMvxViewController<CustomerThreatCallerDetailsViewModel>
    {
        private CustomerThreatCallerDetailsViewModel _vm;
        public CustomerThreatCallerDetailsViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<CustomerThreatCallerDetailsViewModel>();
            }

            _vm = (CustomerThreatCallerDetailsViewModel)ViewModel;

            InitViews();
            SetTitle();
            InitBindings();
        }

        private async void InitViews()
        {

            await _vm.GetCustomerInformations();
            ProgressBarLevel stepperview = ProgressBarLevel.Create();
            stepperview.label1.Text = "Caller Details";
            stepperview.label2.Text = "Threat Details";
            stepperview.label3.Text = "Additional Details";
            stepperview.firstBtn.Selected = true;
            progressLevelView.AddSubview(stepperview);
            stepperview.Frame = progressLevelView.Bounds;

            SetMandotoryFieldLabel(firstname_hint, "<font color='#000000'>First name of person making threat</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(lastname_hint, "<font color='#000000'>Last name of person making threat</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(address_hint, "<font color='#000000'>Address of person making threat</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(city_hint, "<font color='#000000'>City of person making threat</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(state_hint, "<font color='#000000'>State of person making threat</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(zipcode_hint, "<font color='#000000'>Zip code of person making threat</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(reporters_callback_hint, "<font color='#000000'>Reporters call back number</font> <font color='#ff4d4d'>*</font>");

            btn_next.TouchUpInside += Btn_Next_TouchUpInside;
        }

        private void InitBindings()
        {
            var set = this.CreateBindingSet<CustomerThreatCallerDetailsViewController, CustomerThreatCallerDetailsViewModel>();
            set.Bind(txt_person_making_threat).To(vm => vm.FirstNameOfThePersonMakingThreat);
            set.Bind(txt_last_name).To(vm => vm.LastNameOfThePersonMakingThreat);
            set.Bind(txt_address).To(vm => vm.AddressOfThePersonMakingThreat);
            set.Bind(txt_city_of_person).To(vm => vm.CityOfThePersonMakingThreat);
            set.Bind(txt_state_person).To(vm => vm.StateOfThePersonMakingThreat);
            set.Bind(txt_zip_code_person).To(vm => vm.ZipCodeOfThePersonMakingThreat);
            set.Bind(txt_callBack_number).To(vm => vm.CallBackNumber);
            set.Apply();
        }

        private void Btn_Next_TouchUpInside(object sender, EventArgs e)
        {
            txt_person_making_threat.ResignFirstResponder();
            txt_last_name.ResignFirstResponder();
            txt_address.ResignFirstResponder();
            txt_state_person.ResignFirstResponder();
            txt_city_of_person.ResignFirstResponder();
            txt_zip_code_person.ResignFirstResponder();
            txt_callBack_number.ResignFirstResponder();
            _vm.NavigateToDetailsViewModelCommand.Execute();
        }

        private void SetTitle()
        {
            var subViews = this.TitleViewContainer.Subviews;
            var outterSubViews = subViews[0].Subviews;
            foreach (var item in outterSubViews)
            {
                if (item.Subviews[0].Tag == 110)
                {
                    var label = (UILabel)item.Subviews[0];
                    label.Text = "Add Customer Threat Report";
                    break;
                }
            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel address_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel city_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel firstname_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lastname_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel reporters_callback_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel state_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_address { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_callBack_number { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_city_of_person { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_last_name { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_person_making_threat { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_state_person { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_zip_code_person { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel zipcode_hint { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (address_hint != null)
            {
                address_hint.Dispose();
                address_hint = null;
            }

            if (btn_next != null)
            {
                btn_next.Dispose();
                btn_next = null;
            }

            if (city_hint != null)
            {
                city_hint.Dispose();
                city_hint = null;
            }

            if (firstname_hint != null)
            {
                firstname_hint.Dispose();
                firstname_hint = null;
            }

            if (lastname_hint != null)
            {
                lastname_hint.Dispose();
                lastname_hint = null;
            }

            if (progressLevelView != null)
            {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (reporters_callback_hint != null)
            {
                reporters_callback_hint.Dispose();
                reporters_callback_hint = null;
            }

            if (state_hint != null)
            {
                state_hint.Dispose();
                state_hint = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_address != null)
            {
                txt_address.Dispose();
                txt_address = null;
            }

            if (txt_callBack_number != null)
            {
                txt_callBack_number.Dispose();
                txt_callBack_number = null;
            }

            if (txt_city_of_person != null)
            {
                txt_city_of_person.Dispose();
                txt_city_of_person = null;
            }

            if (txt_last_name != null)
            {
                txt_last_name.Dispose();
                txt_last_name = null;
            }

            if (txt_person_making_threat != null)
            {
                txt_person_making_threat.Dispose();
                txt_person_making_threat = null;
            }

            if (txt_state_person != null)
            {
                txt_state_person.Dispose();
                txt_state_person = null;
            }

            if (txt_zip_code_person != null)
            {
                txt_zip_code_person.Dispose();
                txt_zip_code_person = null;
            }

            if (zipcode_hint != null)
            {
                zipcode_hint.Dispose();
                zipcode_hint = null;
            }
        }
    }
}
