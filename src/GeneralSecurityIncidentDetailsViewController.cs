using System;
using System.CodeDom.Compiler;
using CoreGraphics;
using Foundation;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.GeneralSecurityIncident;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.ViewController.Theft.PickerModel;
using MvvmCross.Platform;
using MvvmCross.Binding.BindingContext;
using UIKit;

namespace BraveRel.iOS
{
    [MvvmCross.iOS.Views.MvxFromStoryboard(StoryboardName = "GeneralSecurityIncident")]
    [Register("GeneralSecurityIncidentDetailsViewController")]
    public class GeneralSecurityIncidentDetailsViewController : BaseMvxViewController<GeneralSecurityIncidentDetailsViewModel>
    {
        GeneralSecurityIncidentDetailsViewModel _vm;


        public GeneralSecurityIncidentDetailsViewController(nint handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {

            if (ViewModel == null)
                ViewModel = Mvx.IocConstruct<GeneralSecurityIncidentDetailsViewModel>();
            _vm = (GeneralSecurityIncidentDetailsViewModel)ViewModel;

            SetTitle();
            InitViews();
            InitBindings();

            base.ViewDidLoad();
        }

        void InitBindings()
        {
            var set = this.CreateBindingSet<GeneralSecurityIncidentDetailsViewController, GeneralSecurityIncidentDetailsViewModel>();
            set.Bind<CustomTextField>(txt_involved_firstname).To(vm => vm.FirstNameOfPersonInvolved);
            set.Bind<CustomTextField>(txt_involved_lastname).To(vm => vm.LastNameOfPersonInvolved);
            set.Bind<CustomTextField>(txt_inc_city).To(vm => vm.IncidentCity);
            set.Bind<CustomTextField>(txt_inc_state).To(vm => vm.IncidentState);
            set.Bind<CustomMultilineTextView>(txt_incident_address).To(vm => vm.IncidentAddress);
            set.Bind<CustomMultilineTextView>(txt_incident_summary).To(vm => vm.IncidentSummary);
            set.Bind<CustomTextField>(txt_agency_name).To(vm => vm.AgencyName);
            set.Bind<CustomNumberPad>(txt_inc_zipcode).To(vm => vm.IncidentZipcode);
            set.Bind<CustomTextFieldDropdownView>(txt_inc_district).To(vm => vm.IncidentDistrict);
            set.Bind<CustomNumberPad>(txt_phone_number).To(vm => vm.AgencyPhoneNumber);
            set.Bind<CustomNumberPad>(txt_law_case_number).To(vm => vm.CaseNumber);
            set.Bind<CustomTextField>(txt_officer_name_badgeumber).To(vm => vm.OfficerBadgeNumber);
            set.Bind<CustomTextFieldDropdownView>(txt_law_enforcement).To(vm => vm.LawEnforcementNotified);
            set.Bind<PositiveActionButton>(btn_submit).To(vm => vm.SubmitGeneralSecurityIncidentCommand);
            set.Bind<NegativeActionButton>(btn_previous).To(vm => vm.BackCommand);
            set.Apply();
        }

        void InitViews()
        {
            ProgressBarLevel view = ProgressBarLevel.Create();
            view.label1.Text = "Customer Details";
            view.label2.Text = "Threat Details";
            view.label3.Text = "Additional Details";
            view.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            view.label3.TextColor = UIColor.FromRGB(118,188,33);

            view.firstBtn.Selected = true;
            view.secondBtn.Selected = true;
            view.thirdBtn.Selected = true;
            view.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118,188,33);
            view.ProgressLine_Two.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            progressLevelView.AddSubview(view);

            SetPickerView("Law Enforcement Notified", txt_law_enforcement);

            if (_vm.ValidateInputData())
                SetPickerView("Incident District", txt_inc_district);

            txt_inc_district.EditingDidBegin += Txt_Inc_District_EditingDidBegin;
            txt_law_enforcement.EditingDidBegin += Txt_Law_Enforcement_EditingDidBegin;

            SetMandotoryFieldLabel(lbl_incident_summary, "<font color='#000000'>Incident summary(please be as detailed as possible)</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(lbl_lawenforcement, "<font color='#000000'>Law enforcement notified?</font> <font color='#ff4d4d'>*</font>");
        }

        void Txt_Law_Enforcement_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.LawEnforcementNotified == null)
                _vm.LawEnforcementNotified = _vm._lawEnforcementList[0].Item;
        }
        void Txt_Inc_District_EditingDidBegin(object sender, EventArgs e)
        {
            if(_vm.ValidateInputData() && _vm.IncidentDistrict == null )
            _vm.IncidentDistrict = _vm.ListIncidentDistrict[0].districtName;
        }

        public void SetPickerView(string fieldName, UITextField textField)
        {
            var toolbar = new UIToolbar(new CGRect(0, 0, 320, 44));
            var flex = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace);

            var done = new UIBarButtonItem(UIBarButtonSystemItem.Done);

            var pickerView = new UIPickerView(new CGRect(0, 44, 320, 216));
            pickerView.ShowSelectionIndicator = true;


            switch (fieldName)
            {
                case "Law Enforcement Notified":
                    var _LawEnforcementPickerModel = new ChoicePickerModel(_vm._lawEnforcementList);
                    pickerView.Model = _LawEnforcementPickerModel;
                    _LawEnforcementPickerModel.PickerChanged += (sender, e) =>
                    {
                        _vm.LawEnforcementNotified = e.SelectedValue;
                    };
                    break;
                case "Incident District":
                    var _incDistPickerModel = new IncidentDistrictPickerModel(_vm.ListIncidentDistrict);
                    pickerView.Model = _incDistPickerModel;
                    _incDistPickerModel.PickerChanged += (sender, e) =>
                    {
                        _vm.IncidentDistrict = e.SelectedValue;
                    };
                    break;
                default:
                    break;
            }

            done.Clicked += (sender, e) =>
            {
                textField.ResignFirstResponder();
            };

            UIBarButtonItem[] barButtons = { flex, done };
            toolbar.SetItems(barButtons, false);

            textField.InputAccessoryView = toolbar;
            textField.InputView = pickerView;
        }

        void SetTitle()
        {
            UIView[] subviews = titleContainerView.Subviews;
            UIView stackViewSuperView = subviews[0];
            UIView[] childviews = stackViewSuperView.Subviews;

            for (int i = 0; i < childviews.Length; i++)
            {
                UIView item = childviews[i];
                if (item.Subviews[0].Tag == 110)
                {
                    UILabel lbl = (UILabel)item.Subviews[0];
                    lbl.Text = "Add General Security Incident";
                    break;
                }
            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_submit { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_incident_summary { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_lawenforcement { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel lbl_summary { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView titleContainerView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_agency_name { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_inc_city { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_inc_district { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_inc_state { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_inc_zipcode { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_incident_address { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_incident_summary { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_involved_firstname { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_involved_lastname { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_law_case_number { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_law_enforcement { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_officer_name_badgeumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_phone_number { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_previous != null)
            {
                btn_previous.Dispose();
                btn_previous = null;
            }

            if (btn_submit != null)
            {
                btn_submit.Dispose();
                btn_submit = null;
            }

            if (lbl_incident_summary != null)
            {
                lbl_incident_summary.Dispose();
                lbl_incident_summary = null;
            }

            if (lbl_lawenforcement != null)
            {
                lbl_lawenforcement.Dispose();
                lbl_lawenforcement = null;
            }

            if (lbl_summary != null)
            {
                lbl_summary.Dispose();
                lbl_summary = null;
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

            if (txt_agency_name != null)
            {
                txt_agency_name.Dispose();
                txt_agency_name = null;
            }

            if (txt_inc_city != null)
            {
                txt_inc_city.Dispose();
                txt_inc_city = null;
            }

            if (txt_inc_district != null)
            {
                txt_inc_district.Dispose();
                txt_inc_district = null;
            }

            if (txt_inc_state != null)
            {
                txt_inc_state.Dispose();
                txt_inc_state = null;
            }

            if (txt_inc_zipcode != null)
            {
                txt_inc_zipcode.Dispose();
                txt_inc_zipcode = null;
            }

            if (txt_incident_address != null)
            {
                txt_incident_address.Dispose();
                txt_incident_address = null;
            }

            if (txt_incident_summary != null)
            {
                txt_incident_summary.Dispose();
                txt_incident_summary = null;
            }

            if (txt_involved_firstname != null)
            {
                txt_involved_firstname.Dispose();
                txt_involved_firstname = null;
            }

            if (txt_involved_lastname != null)
            {
                txt_involved_lastname.Dispose();
                txt_involved_lastname = null;
            }

            if (txt_law_case_number != null)
            {
                txt_law_case_number.Dispose();
                txt_law_case_number = null;
            }

            if (txt_law_enforcement != null)
            {
                txt_law_enforcement.Dispose();
                txt_law_enforcement = null;
            }

            if (txt_officer_name_badgeumber != null)
            {
                txt_officer_name_badgeumber.Dispose();
                txt_officer_name_badgeumber = null;
            }

            if (txt_phone_number != null)
            {
                txt_phone_number.Dispose();
                txt_phone_number = null;
            }
        }
    }
}
