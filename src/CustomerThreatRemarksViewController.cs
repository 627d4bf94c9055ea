using System;
using System.CodeDom.Compiler;
using CoreGraphics;
using BraveRel.Core.ViewModels.CustomerThreat;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "CustomerThreat")]
    [Register("CustomerThreatRemarksViewController")]
    public class CustomerThreatRemarksViewController : BaseMvxViewController<CustomerThreatRemarksViewModel>
    {
        private CustomerThreatRemarksViewModel _vm;

        public CustomerThreatRemarksViewController(nint handle) : base(handle) { }

        public override void ViewDidLoad()
        {
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<CustomerThreatRemarksViewModel>();
            }
            _vm = (CustomerThreatRemarksViewModel)ViewModel;

            InitViews();
            InitEvents();
            InitBindings();
            SetTitle();
            base.ViewDidLoad();
        }

        private void InitViews()
        {
            var loadView = ProgressBarLevel.Create();
            loadView.label1.Text = "Caller Details";
            loadView.label2.Text = "Threat Details";
            loadView.label3.Text = "Additional Details";
            loadView.label3.TextColor = UIColor.FromRGB(118, 188, 33);
            loadView.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            loadView.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            loadView.ProgressLine_Two.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            loadView.firstBtn.Selected = true;
            loadView.secondBtn.Selected = true;
            loadView.thirdBtn.Selected = true;
            loadView.Frame = progresslevelView.Bounds;
            this.progresslevelView.AddSubview(loadView);

            SetPickerView("Account Noted", txt_account_noted);
            SetPickerView("Call Recorded", txt_call_recorded);
            SetPickerView("Law Enforcement Notified", txt_enforcement_notified);
            SetPickerView("Schedule Return To Site", txt_scheduled_to_return);
            SetPickerView("Police Escort", txt_escort);

            SetMandotoryFieldLabel(person_enter_form_hint, "<font color='#000000'>Person entering threat form</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(supervisor_hint, "<font color='#000000'>Shift lead or Supervisor name</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(account_noted_hint, "<font color='#000000'>Account noted</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(call_recorded_hint, "<font color='#000000'>Call recorded</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(law_enforcment_notified_hint, "<font color='#000000'>Law enforcement notified</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Scheduled_hint, "<font color='#000000'>Scheduled to return to customer site</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(police_escort_hint, "<font color='#000000'>Police escort required</font> <font color='#ff4d4d'>*</font>");
        }

        private void InitEvents()
        {
            btn_submit.TouchUpInside += Btn_Submit_TouchUpInside;
            btn_Previous.TouchUpInside += Btn_Previous_TouchUpInside;

            txt_account_noted.EditingDidBegin += Txt_Account_Noted_EditingDidBegin;
            txt_call_recorded.EditingDidBegin += Txt_Call_Recorded_EditingDidBegin;
            txt_enforcement_notified.EditingDidBegin += Txt_Enforcement_Notified_EditingDidBegin;
            txt_scheduled_to_return.EditingDidBegin += Txt_Scheduled_To_Return_EditingDidBegin;
            txt_escort.EditingDidBegin += Txt_Escort_EditingDidBegin;
        }

        private void Txt_Escort_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.PoliceEscortRequired == null) _vm.PoliceEscortRequired = _vm._policeEscortRequired[0].Item;
        }

        private void Txt_Scheduled_To_Return_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.ScheduledToReturnToCustomerSite == null) _vm.ScheduledToReturnToCustomerSite = _vm._scheduledToReturnSiteList[0].Item;
        }

        private void Txt_Enforcement_Notified_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.LawEnforcementNotified == null) _vm.LawEnforcementNotified = _vm._lawEnforcementList[0].Item;
        }

        private void Txt_Call_Recorded_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.CallRecorded == null) _vm.CallRecorded = _vm._callRecorededList[0].Item;
        }

        private void Txt_Account_Noted_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.AccountNoted == null) _vm.AccountNoted = _vm._accountNotedList[0].Item;
        }

        private void InitBindings()
        {
            var set = this.CreateBindingSet<CustomerThreatRemarksViewController, CustomerThreatRemarksViewModel>();
            set.Bind(txt_entering_person).To(vm => vm.PersonEnteringForm);
            set.Bind(txt_supervisior).To(vm => vm.ShiftLeadSupervisior);
            set.Bind(txt_account_noted).To(vm => vm.AccountNoted);
            set.Bind(txt_call_recorded).To(vm => vm.CallRecorded);
            set.Bind(txt_enforcement_notified).To(vm => vm.LawEnforcementNotified);
            set.Bind(txt_law_phone).To(vm => vm.LawPhoneNumber);
            set.Bind(txt_officername).To(vm => vm.OfficerName);
            set.Bind(txt_case_number).To(vm => vm.LawEnforcementCaseNumber);
            set.Bind(txt_scheduled_to_return).To(vm => vm.ScheduledToReturnToCustomerSite);
            set.Bind(txt_escort).To(vm => vm.PoliceEscortRequired);
            set.Bind(txt_agency_name).To(vm => vm.LawAgencyName);

            set.Apply();

            txt_entering_person.EditingDidBegin += Txt_Entering_Person_EditingDidBegin;
            txt_entering_person.ShouldChangeCharacters += delegate { return false; };
            txt_supervisior.EditingDidBegin += Txt_Supervisior_EditingDidBegin;
            txt_supervisior.ShouldChangeCharacters += delegate { return false; };
        }

        private void Txt_Supervisior_EditingDidBegin(object sender, EventArgs e)
        {
            _vm.SearchSupervisorCommand.Execute();
            txt_supervisior.ResignFirstResponder();
        }

        private void Txt_Entering_Person_EditingDidBegin(object sender, EventArgs e)
        {
            _vm.SearchPersonCommand.Execute();
            txt_entering_person.ResignFirstResponder();
        }

        private void Btn_Submit_TouchUpInside(object sender, EventArgs e)
        {
            txt_entering_person.ResignFirstResponder();
            txt_supervisior.ResignFirstResponder();
            txt_law_phone.ResignFirstResponder();
            txt_agency_name.ResignFirstResponder();
            txt_officername.ResignFirstResponder();
            txt_case_number.ResignFirstResponder();
            _vm.SubmitCustomerThreatCommand.Execute();
        }

        private void Btn_Previous_TouchUpInside(object sender, EventArgs e)
        {
            txt_entering_person.ResignFirstResponder();
            txt_supervisior.ResignFirstResponder();
            txt_law_phone.ResignFirstResponder();
            txt_agency_name.ResignFirstResponder();
            txt_officername.ResignFirstResponder();
            txt_case_number.ResignFirstResponder();
            _vm.BackCommand.Execute();
        }

        void UpdateRadioButton(UIButton SelectedButton, UIButton NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
        }

        public void SetPickerView(string fieldName, UITextField textField)
        {
            var toolbar = new UIToolbar(new CGRect(0.0f, 0.0f, 320f, 44.0f));
            var spacerCell = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null, null);
            var picker = new UIPickerView(new CGRect(0.0f, 44.0f, 320f, 216f));
            var doneCell = new UIBarButtonItem(UIBarButtonSystemItem.Done);

            picker.ShowSelectionIndicator = true;

            switch (fieldName)
            {
                case "Account Noted":
                    {
                        var _picker = new ChoicePickerModel(_vm._accountNotedList);
                        picker.Model = _picker;

                        _picker.PickerChanged += (object sender, PickerChangedEventArgs e) =>
                        {
                            _vm.AccountNoted = e.SelectedValue;
                        };
                        break;
                    }
                case "Call Recorded":
                    {
                        var _picker = new ChoicePickerModel(_vm._callRecorededList);
                        picker.Model = _picker;
                        _picker.PickerChanged += (object sender, PickerChangedEventArgs e) =>
                        {
                            _vm.CallRecorded = e.SelectedValue;
                        };
                        break;
                    }
                case "Law Enforcement Notified":
                    {
                        var _picker = new ChoicePickerModel(_vm._lawEnforcementList);
                        picker.Model = _picker;
                        _picker.PickerChanged += (object sender, PickerChangedEventArgs e) =>
                        {
                            _vm.LawEnforcementNotified = e.SelectedValue;
                        };
                        break;
                    }
                case "Schedule Return To Site":
                    {
                        var _picker = new ChoicePickerModel(_vm._scheduledToReturnSiteList);
                        picker.Model = _picker;
                        _picker.PickerChanged += (object sender, PickerChangedEventArgs e) =>
                        {
                            _vm.ScheduledToReturnToCustomerSite = e.SelectedValue;
                        };
                        break;
                    }
                case "Police Escort":
                    {
                        var _picker = new ChoicePickerModel(_vm._policeEscortRequired);
                        picker.Model = _picker;
                        _picker.PickerChanged += (object sender, PickerChangedEventArgs e) =>
                        {
                            _vm.PoliceEscortRequired = e.SelectedValue;
                        };
                        break;
                    }
            }


            doneCell.Clicked += (object sender, EventArgs e) =>
            {
                textField.ResignFirstResponder();
            };

            UIBarButtonItem[] items = new UIBarButtonItem[] { spacerCell, doneCell };
            toolbar.SetItems(items, false);
            textField.InputAccessoryView = toolbar;
            textField.InputView = picker;
        }

        private void SetTitle()
        {
            var viewsinTitle = TitleViewContainer.Subviews;
            var subView = viewsinTitle[0].Subviews;
            foreach (var view in subView)
            {
                if (view.Subviews[0].Tag == 110)
                {
                    var label = (UILabel)view.Subviews[0];
                    label.Text = "Add Customer Threat Report";
                    break;
                }
            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel account_noted_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_Previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_submit { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel call_recorded_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel law_enforcment_notified_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel person_enter_form_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel police_escort_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progresslevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel Scheduled_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel supervisor_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_account_noted { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_agency_name { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_call_recorded { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_case_number { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_enforcement_notified { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldUserSearchNewFrame txt_entering_person { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_escort { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_law_phone { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_officername { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_scheduled_to_return { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldUserSearchNewFrame txt_supervisior { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (account_noted_hint != null)
            {
                account_noted_hint.Dispose();
                account_noted_hint = null;
            }

            if (btn_Previous != null)
            {
                btn_Previous.Dispose();
                btn_Previous = null;
            }

            if (btn_submit != null)
            {
                btn_submit.Dispose();
                btn_submit = null;
            }

            if (call_recorded_hint != null)
            {
                call_recorded_hint.Dispose();
                call_recorded_hint = null;
            }

            if (law_enforcment_notified_hint != null)
            {
                law_enforcment_notified_hint.Dispose();
                law_enforcment_notified_hint = null;
            }

            if (person_enter_form_hint != null)
            {
                person_enter_form_hint.Dispose();
                person_enter_form_hint = null;
            }

            if (police_escort_hint != null)
            {
                police_escort_hint.Dispose();
                police_escort_hint = null;
            }

            if (progresslevelView != null)
            {
                progresslevelView.Dispose();
                progresslevelView = null;
            }

            if (Scheduled_hint != null)
            {
                Scheduled_hint.Dispose();
                Scheduled_hint = null;
            }

            if (supervisor_hint != null)
            {
                supervisor_hint.Dispose();
                supervisor_hint = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_account_noted != null)
            {
                txt_account_noted.Dispose();
                txt_account_noted = null;
            }

            if (txt_agency_name != null)
            {
                txt_agency_name.Dispose();
                txt_agency_name = null;
            }

            if (txt_call_recorded != null)
            {
                txt_call_recorded.Dispose();
                txt_call_recorded = null;
            }

            if (txt_case_number != null)
            {
                txt_case_number.Dispose();
                txt_case_number = null;
            }

            if (txt_enforcement_notified != null)
            {
                txt_enforcement_notified.Dispose();
                txt_enforcement_notified = null;
            }

            if (txt_entering_person != null)
            {
                txt_entering_person.Dispose();
                txt_entering_person = null;
            }

            if (txt_escort != null)
            {
                txt_escort.Dispose();
                txt_escort = null;
            }

            if (txt_law_phone != null)
            {
                txt_law_phone.Dispose();
                txt_law_phone = null;
            }

            if (txt_officername != null)
            {
                txt_officername.Dispose();
                txt_officername = null;
            }

            if (txt_scheduled_to_return != null)
            {
                txt_scheduled_to_return.Dispose();
                txt_scheduled_to_return = null;
            }

            if (txt_supervisior != null)
            {
                txt_supervisior.Dispose();
                txt_supervisior = null;
            }
        }
    }
}
