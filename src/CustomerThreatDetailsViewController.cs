/*
 * Drives the second step of a three-step customer threat report form, showing a storyboard screen
 * whose inputs are two-way bound to CustomerThreatDetailsViewModel. ViewDidLoad runs in a fixed
 * order: it makes sure a view model exists, caches it in _vm, builds the progress header,
 * mandatory-field labels and event handlers, sets the title, and then applies bindings and picker
 * input views. The date, person and supervisor fields reject typing and are filled only through a
 * date dialog or the view model's search commands. The three dropdown fields take their values
 * from picker wheels built from view model lists. The next button closes every input and then runs
 * the view model's navigation command.
 */
using System;
using System.CodeDom.Compiler;
using CoreGraphics;
using BraveRel.Core.ViewModels.CustomerThreat;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.ViewController.CustomerThreat.PickerModel;
using BraveRel.iOS.ViewController.Theft.PickerModel;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using UIKit;

namespace BraveRel.iOS
{
    /// <summary>
    /// Registered under this name so the storyboard named "CustomerThreat" can create it;
    /// MvxFromStoryboard tells MvvmCross to load it from that storyboard instead of building the
    /// view in code.
    /// </summary>
    [Register("CustomerThreatDetailsViewController")]
    [MvxFromStoryboard(StoryboardName = "CustomerThreat")]
    public class CustomerThreatDetailsViewController : BaseMvxViewController<CustomerThreatDetailsViewModel>
    {
        /// <summary>
        /// Typed copy of ViewModel, set in ViewDidLoad before any handler is attached; every event
        /// handler and picker callback below reads and writes the view model through this field.
        /// </summary>
        private CustomerThreatDetailsViewModel _vm;

        #region View components
        #region UIButton
        /// <summary>
        /// Designer outlets are connected from the storyboard when the view loads. Each property's
        /// type decides which binding target and input behavior the field gets in InitBindings.
        /// </summary>
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_next { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_previous { get; set; }
        #endregion
        #region UILabel
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel classification_of_threat_hint { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel customer_account_number_hint { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel customer_telephone_num_hint { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel cutomer_Threat_Caption { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel incident_address_hint { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel incident_city_hint { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel incident_district_hint { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel incident_state_hint { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel incident_summary_hint { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UILabel incident_zip_hint { get; set; }
        #endregion
        #region CustomView
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UIView progresslevelView { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_account_number { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_calarification_of_threat { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_city { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_classification_of_person_making_threat { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_date_occured { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_district { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_incident_address { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldUserSearchNewFrame txt_personthreat { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_state { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldUserSearchNewFrame txt_supervisior { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_teephonenumber { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_threat_summary { get; set; }
        [Outlet, GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_zip_code { get; set; }
        #endregion
        /// <summary>
        /// Disposes each outlet that is still set and clears its reference. The null checks let the
        /// method run on a partly loaded view, and running it a second time does nothing.
        /// </summary>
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

            if (classification_of_threat_hint != null)
            {
                classification_of_threat_hint.Dispose();
                classification_of_threat_hint = null;
            }
            if (customer_account_number_hint != null)
            {
                customer_account_number_hint.Dispose();
                customer_account_number_hint = null;
            }
            if (customer_telephone_num_hint != null)
            {
                customer_telephone_num_hint.Dispose();
                customer_telephone_num_hint = null;
            }
            if (cutomer_Threat_Caption != null)
            {
                cutomer_Threat_Caption.Dispose();
                cutomer_Threat_Caption = null;
            }
            if (incident_address_hint != null)
            {
                incident_address_hint.Dispose();
                incident_address_hint = null;
            }
            if (incident_city_hint != null)
            {
                incident_city_hint.Dispose();
                incident_city_hint = null;
            }
            if (incident_district_hint != null)
            {
                incident_district_hint.Dispose();
                incident_district_hint = null;
            }
            if (incident_state_hint != null)
            {
                incident_state_hint.Dispose();
                incident_state_hint = null;
            }
            if (incident_summary_hint != null)
            {
                incident_summary_hint.Dispose();
                incident_summary_hint = null;
            }
            if (incident_zip_hint != null)
            {
                incident_zip_hint.Dispose();
                incident_zip_hint = null;
            }

            if (progresslevelView != null)
            {
                progresslevelView.Dispose();
                progresslevelView = null;
            }
            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_account_number != null)
            {
                txt_account_number.Dispose();
                txt_account_number = null;
            }

            if (txt_calarification_of_threat != null)
            {
                txt_calarification_of_threat.Dispose();
                txt_calarification_of_threat = null;
            }
            if (txt_city != null)
            {
                txt_city.Dispose();
                txt_city = null;
            }
            if (txt_classification_of_person_making_threat != null)
            {
                txt_classification_of_person_making_threat.Dispose();
                txt_classification_of_person_making_threat = null;
            }
            if (txt_date_occured != null)
            {
                txt_date_occured.Dispose();
                txt_date_occured = null;
            }
            if (txt_district != null)
            {
                txt_district.Dispose();
                txt_district = null;
            }
            if (txt_incident_address != null)
            {
                txt_incident_address.Dispose();
                txt_incident_address = null;
            }

            if (txt_personthreat != null)
            {
                txt_personthreat.Dispose();
                txt_personthreat = null;
            }
            if (txt_state != null)
            {
                txt_state.Dispose();
                txt_state = null;
            }
            if (txt_supervisior != null)
            {
                txt_supervisior.Dispose();
                txt_supervisior = null;
            }
            if (txt_teephonenumber != null)
            {
                txt_teephonenumber.Dispose();
                txt_teephonenumber = null;
            }
            if (txt_threat_summary != null)
            {
                txt_threat_summary.Dispose();
                txt_threat_summary = null;
            }
            if (txt_zip_code != null)
            {
                txt_zip_code.Dispose();
                txt_zip_code = null;
            }
        }
        #endregion
        /// <summary>
        /// Handle constructor used when the storyboard creates the controller. No setup happens
        /// here because the outlets are not connected until ViewDidLoad.
        /// </summary>
        public CustomerThreatDetailsViewController(nint handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // When the controller was not reached through MvvmCross navigation, no view model has
            // been attached, so one is built from the IoC container. Without it, the _vm cast and
            // every binding would work on null.
            if (ViewModel == null)
                ViewModel = Mvx.IocConstruct<CustomerThreatDetailsViewModel>();
            _vm = (CustomerThreatDetailsViewModel)ViewModel;
            // InitViews and SetTitle only touch outlets and handlers. InitBindings must come last
            // because it reads _vm lists to decide whether to build the pickers.
            InitViews();
            SetTitle();
            InitBindings();
        }

        private void InitViews()
        {
            #region ProgressBarLevel
            // Marks this screen as step two of three: the first two step buttons are selected, the
            // third is not, and label2 and the first connecting line share the highlight color.
            var view = ProgressBarLevel.Create();
            view.label1.Text = "Caller Details";
            view.label2.Text = "Threat Details";
            view.label3.Text = "Additional Details";
            view.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            view.firstBtn.Selected = true;
            view.secondBtn.Selected = true;
            view.thirdBtn.Selected = false;
            view.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            // The header fills the placeholder it is added to: its Bounds, in its own coordinates.
            view.Frame = progresslevelView.Bounds;

            progresslevelView.AddSubview(view);
            #endregion

            // Returning false rejects every keystroke and paste, so the date can only change
            // through the dialog opened on EditingDidBegin.
            txt_date_occured.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };
            txt_date_occured.EditingDidBegin += Txt_Date_Occured_EditingDidBegin;

            // Each mandatory label gets font-tag markup with a black caption and a second colored
            // span holding an asterisk. SetMandotoryFieldLabel is expected to turn that markup
            // into the label's styled text.
            SetMandotoryFieldLabel(classification_of_threat_hint, "<font color='#000000'>Classification of threat</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(customer_account_number_hint, "<font color='#000000'>Customer account number</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(customer_telephone_num_hint, "<font color='#000000'>Customer account telephone number</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(incident_address_hint, "<font color='#000000'>Incident address</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(incident_city_hint, "<font color='#000000'>Incident city</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(incident_state_hint, "<font color='#000000'>Incident state</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(incident_district_hint, "<font color='#000000'>Incident district</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(incident_zip_hint, "<font color='#000000'>Incident zip</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(incident_summary_hint, "<font color='#000000'>Incident threat summary</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(cutomer_Threat_Caption, "<font color='#000000'>Classification of person making threat</font> <font color='#ff4d4d'>*</font>");
            // The next button is wired as an event rather than bound, so that
            // Btn_Next_TouchUpInside can end editing on every field before the command runs. The
            // previous button is bound straight to BackCommand in InitBindings.
            btn_next.TouchUpInside += Btn_Next_TouchUpInside;
            txt_classification_of_person_making_threat.EditingDidBegin += Txt_Classification_Of_Person_Making_Threat_EditingDidBegin;
            txt_calarification_of_threat.EditingDidBegin += Txt_Calarification_Of_Threat_EditingDidBegin;
            txt_district.EditingDidBegin += Txt_District_EditingDidBegin;
        }

        /// <summary>
        /// When a district picker exists (the same ValidateInputData gate used in InitBindings) and
        /// no district is chosen yet, the first list entry is stored as soon as editing starts. The
        /// field then holds a value even if the wheel is never moved, because the picker handler
        /// writes only when its model raises PickerChanged. Reading index 0 requires
        /// ListIncidentDistrict to hold at least one entry.
        /// </summary>
        void Txt_District_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.ValidateInputData() && _vm.IncidentDistrict == null)
                _vm.IncidentDistrict = _vm.ListIncidentDistrict[0].districtName;
        }

        /// <summary>
        /// Same first-entry default as the district field, taken from
        /// ListClassificationOfThreat[0].ThreatClass. A value the user already picked is never
        /// overwritten, because of the null check.
        /// </summary>
        void Txt_Calarification_Of_Threat_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.ValidateInputData() && _vm.ClassificationOfThreat == null)
                _vm.ClassificationOfThreat = _vm.ListClassificationOfThreat[0].ThreatClass;

        }

        /// <summary>
        /// Same first-entry default, taken from ListClassificationOfPerson[0].Tpclass. It applies
        /// only while the view model value is still null.
        /// </summary>
        void Txt_Classification_Of_Person_Making_Threat_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.ValidateInputData() && _vm.ClassificationOfPersonMakingThreat == null)
                _vm.ClassificationOfPersonMakingThreat = _vm.ListClassificationOfPerson[0].Tpclass;
        }
        private void InitBindings()
        {
            // Binds each input to its view model property. Dropdown and search fields are bound
            // like text fields, so values the handlers write into _vm appear in the fields through
            // these bindings.
            var set = this.CreateBindingSet<CustomerThreatDetailsViewController, CustomerThreatDetailsViewModel>();
            set.Bind(txt_date_occured).To(vm => vm.DateOccured);
            set.Bind(txt_calarification_of_threat).To(vm => vm.ClassificationOfThreat);
            set.Bind(txt_classification_of_person_making_threat).To(vm => vm.ClassificationOfPersonMakingThreat);
            set.Bind(txt_account_number).To(vm => vm.CustomerAccountNumber);
            set.Bind(txt_teephonenumber).To(vm => vm.CustomerTelephoneNumber);
            set.Bind(txt_personthreat).To(vm => vm.PersonThreated);
            set.Bind(txt_supervisior).To(vm => vm.SupervisorofPerson);
            set.Bind(txt_incident_address).To(vm => vm.IncidentAddress);
            set.Bind(txt_city).To(vm => vm.IncidentCity);
            set.Bind(txt_state).To(vm => vm.IncidentState);
            set.Bind(txt_zip_code).To(vm => vm.IncidentZipCode);
            set.Bind(txt_district).To(vm => vm.IncidentDistrict);
            set.Bind(txt_threat_summary).To(vm => vm.IncidentSummary);
            set.Bind(btn_previous).To(vm => vm.BackCommand);
            set.Apply();

            // The three dropdown fields get picker input views only when ValidateInputData returns
            // true. Otherwise they keep their default input view. The EditingDidBegin defaults
            // above check the same condition before reading the lists.
            if (_vm.ValidateInputData())
            {
                SetPickerView("Classification Of Threat", txt_calarification_of_threat);
                SetPickerView("Classification Of Person", txt_classification_of_person_making_threat);
                SetPickerView("Incident District", txt_district);
            }
            // The person and supervisor fields are read-only. Typing is rejected, and focusing
            // either field starts a search command, whose result is expected to reach the field
            // through its binding.
            txt_personthreat.EditingDidBegin += Txt_Personthreat_EditingDidBegin;
            txt_personthreat.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };
            txt_supervisior.EditingDidBegin += Txt_Supervisior_EditingDidBegin;
            txt_supervisior.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };
        }

        /// <summary>
        /// Runs the supervisor search and drops focus at once, so no keyboard stays open behind
        /// whatever the command presents.
        /// </summary>
        private void Txt_Supervisior_EditingDidBegin(object sender, EventArgs e)
        {
            _vm.SearchSupervisorCommand.Execute();
            txt_supervisior.ResignFirstResponder();
        }

        /// <summary>
        /// Same flow as the supervisor field, using SearchPersonCommand for the person who was
        /// threatened.
        /// </summary>
        private void Txt_Personthreat_EditingDidBegin(object sender, EventArgs e)
        {
            _vm.SearchPersonCommand.Execute();
            txt_personthreat.ResignFirstResponder();
        }

        /// <summary>
        /// Resigns every input so that any open keyboard, picker or date entry closes and editing
        /// ends before navigation. Any check of the entered data is left to
        /// NavigateToRemarksViewModelCommand.
        /// </summary>
        void Btn_Next_TouchUpInside(object sender, EventArgs e)
        {
            txt_date_occured.ResignFirstResponder();
            txt_calarification_of_threat.ResignFirstResponder();
            txt_classification_of_person_making_threat.ResignFirstResponder();
            txt_account_number.ResignFirstResponder();
            txt_teephonenumber.ResignFirstResponder();
            txt_personthreat.ResignFirstResponder();
            txt_supervisior.ResignFirstResponder();
            txt_incident_address.ResignFirstResponder();
            txt_city.ResignFirstResponder();
            txt_state.ResignFirstResponder();
            txt_zip_code.ResignFirstResponder();
            txt_district.ResignFirstResponder();
            txt_threat_summary.ResignFirstResponder();

            _vm.NavigateToRemarksViewModelCommand.Execute();
        }

        /// <summary>
        /// Opens a date-only picker starting at today's date. The field text receives
        /// dt.ToString(), which includes a time part. The view model receives both a short date
        /// string in DateOccured and the full DateTime in DateOccuredDateTime.
        /// </summary>
        void Txt_Date_Occured_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime currentDate = DateTime.Now;
            var dialog = new DatePickerDialog();
            dialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, dt =>
            {
                txt_date_occured.Text = dt.ToString();
                _vm.DateOccured = dt.ToShortDateString();
                _vm.DateOccuredDateTime = dt;
                txt_date_occured.ResignFirstResponder();
            }, currentDate);
            // Drops focus right after showing the dialog, so no keyboard opens behind it. The Done
            // callback resigns again after it writes the chosen date.
            txt_date_occured.ResignFirstResponder();
        }

        /// <summary>
        /// Builds a picker input view with a Done toolbar for one dropdown field. fieldName must
        /// match one of the three case labels exactly. Any other string leaves the picker without a
        /// model or selection handler, though the toolbar and picker are still attached.
        /// </summary>
        public void SetPickerView(string fieldName, UITextField textField)
        {
            // The toolbar is 320 by 44 points and the picker is placed just below it (y = 44,
            // height 216). The toolbar becomes the input accessory, shown above the picker.
            var toolbar = new UIToolbar(new CGRect(0.0f, 0.0f, 320f, 44.0f));

            UIBarButtonItem flexibleSpaceRight = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace);

            UIPickerView picker = new UIPickerView(new CGRect(0, 44, 320, 216));
            UIBarButtonItem doneButton = new UIBarButtonItem(UIBarButtonSystemItem.Done);
            picker.ShowSelectionIndicator = true;
            switch (fieldName)
            {
                case "Classification Of Threat":
                    // Each case wraps the matching view model list in its picker model and copies
                    // e.SelectedValue into the bound property whenever PickerChanged fires. The
                    // binding then shows that value in the field.
                    ClassificationOfThreatPickerModel ClassificationOfThreatmodel = new ClassificationOfThreatPickerModel(_vm.ListClassificationOfThreat);
                    picker.Model = ClassificationOfThreatmodel;
                    ClassificationOfThreatmodel.PickerChanged += (sender, e) =>
                    {
                        _vm.ClassificationOfThreat = e.SelectedValue;
                    };
                    break;
                case "Classification Of Person":
                    ClassificationOfPersonPickerModel ClassificationOfPersonmodel = new ClassificationOfPersonPickerModel(_vm.ListClassificationOfPerson);
                    picker.Model = ClassificationOfPersonmodel;
                    ClassificationOfPersonmodel.PickerChanged += (sender, e) =>
                    {
                        _vm.ClassificationOfPersonMakingThreat = e.SelectedValue;
                    };
                    break;
                case "Incident District":
                    IncidentDistrictPickerModel IncidentDistrictmodel = new IncidentDistrictPickerModel(_vm.ListIncidentDistrict);
                    picker.Model = IncidentDistrictmodel;
                    IncidentDistrictmodel.PickerChanged += (sender, e) =>
                    {
                        _vm.IncidentDistrict = e.SelectedValue;
                    };
                    break;

            }

            // Done only ends editing on the field. The value has already been written by the
            // PickerChanged handler, or by the EditingDidBegin default when the wheel was never
            // moved.
            doneButton.Clicked += (sender, e) => { textField.ResignFirstResponder(); };

            UIBarButtonItem[] items = { flexibleSpaceRight, doneButton };
            toolbar.SetItems(items, false);

            textField.InputAccessoryView = toolbar;
            textField.InputView = picker;
        }
        /// <summary>
        /// Finds the title label inside the first subview of TitleViewContainer. It checks each
        /// child's first subview for tag 110, sets the text on the first match and stops there.
        /// Each child must have at least one subview, or indexing Subviews[0] fails. If no child
        /// matches, the title is left unchanged.
        /// </summary>
        private void SetTitle()
        {
            var TitleView = TitleViewContainer.Subviews;
            var requestTitle = TitleView[0].Subviews;
            foreach (var title in requestTitle)
            {
                if (title.Subviews[0].Tag == 110)
                {
                    UILabel myLabel = (UILabel)title.Subviews[0];
                    myLabel.Text = "Add Customer Threat Report";
                    return;
                }
            }
        }
    }
}
