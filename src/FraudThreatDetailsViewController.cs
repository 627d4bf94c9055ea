/*
 * Drives the fraud-details step of a three-step fraud report form, showing the second step as
 * reached. ViewDidLoad makes sure a view model exists, sets the title, builds the progress
 * indicator and required-field labels, then binds the fields and buttons to the view model. The
 * date/time field and the rep ID field block typing: the first gets its value from a date dialog
 * followed by a time dialog, the second from a search command. The contact-type field uses a
 * picker in place of the keyboard, and its picks are written straight into the view model.
 */
using System;
using Foundation;
using MvvmCross.Platform;
using UIKit;
using BraveRel.Core.ViewModels.Fraud;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using BraveRel.iOS.Shared;
using CoreAnimation;
using BraveRel.iOS.ViewController.Fraud.PickerModel;
using System.Globalization;

namespace BraveRel.iOS
{
    [MvvmCross.iOS.Views.MvxFromStoryboard(StoryboardName = "Fraud")]
    [Register("FraudThreatDetailsViewController")]
    public partial class FraudThreatDetailsViewController : BaseMvxViewController<FraudThreatDetailsViewModel>
    {
        #region VM
        /// <summary>
        /// Typed copy of ViewModel, set in ViewDidLoad before any handler or binding code reads it.
        /// </summary>
        FraudThreatDetailsViewModel _vm;
        #endregion
        #region Constructor
        public FraudThreatDetailsViewController(nint handle) : base(handle)
        {
        }
        #endregion
        #region Lifecycle Methods
        public override void ViewDidLoad()
        {
            // If navigation supplied no view model, one is built through the IoC container so the
            // bindings below have a source.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<FraudThreatDetailsViewModel>();
            }
            _vm = (FraudThreatDetailsViewModel)ViewModel;
            SetTitle();
            InitViews();
            InitBindings();
            // The base ViewDidLoad runs only after the title, views and bindings are set up.
            base.ViewDidLoad();
        }
        #endregion
        #region Init Methods
        void InitViews()
        {
            //Progresslevel circle dots
            //Set Views
            ProgressBarLevel progressBarLevel = ProgressBarLevel.Create();
            progressBarLevel.label1.Text = "Customer Details";
            progressBarLevel.label2.Text = "Fraud Details";
            progressBarLevel.label3.Text = "Additional Details";
            // The first two step buttons are selected and the third is not; the highlight color
            // goes on the first connector line and the second step's label.
            progressBarLevel.firstBtn.Selected = true;
            progressBarLevel.secondBtn.Selected = true;
            progressBarLevel.thirdBtn.Selected = false;
            var highlightColor = UIColor.FromRGB(118, 188, 33);
            progressBarLevel.ProgressLine_one.BackgroundColor = highlightColor;
            progressBarLevel.label2.TextColor = highlightColor;
            progressLevelView.AddSubview(progressBarLevel);

            // Focusing the field opens the date and time dialogs, and returning false from
            // ShouldChangeCharacters blocks typed edits, so the value can only come from the
            // dialogs.
            txt_DateTimeRecieved.EditingDidBegin += Txt_DateTimeRecieved_EditingDidBegin;
            txt_DateTimeRecieved.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };

             
            // Each hint is font markup: the prompt in one color, then an asterisk in a second
            // color marking the field as required.
            SetMandotoryFieldLabel(datetime_of_fraud_hint, "<font color='#000000'>When did the fraud contact occur?</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(fraudulent_contact_hint, "<font color='#000000'>Type of fraudulent contact</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(company_name_hint, "<font color='#000000'>Suspect company or product name</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(firstname_lastname_hint, "<font color='#000000'>Suspect first and last name</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(phone_number_hint, "<font color='#000000'>Suspect phone number</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(summary_of_fraud_hint, "<font color='#000000'>Summary of fraud call</font> <font color='#ff4d4d'>*</font>");
        }
        void InitBindings()
        {
            var bindingSet = this.CreateBindingSet<FraudThreatDetailsViewController, FraudThreatDetailsViewModel>();

            bindingSet.Bind(btn_Next).To(vm => vm.NavigateToRemarksViewModelCommand);

            bindingSet.Bind(btn_Previous).To(vm => vm.BackCommand);

            bindingSet.Bind(txt_DateTimeRecieved).To(vm => vm.DateTimeRecieved);
            bindingSet.Bind(txt_TypeOfFraudulentContact).To(vm => vm.TypeOfFraudulentContact);
            bindingSet.Bind(txt_SuspectProductName).To(vm => vm.SuspectProductName);
            bindingSet.Bind(txt_SuspectPhoneNumber).To(vm => vm.SuspectPhoneNumber);
            bindingSet.Bind(txt_SummaryOfFraudCall).To(vm => vm.SummaryOfFraudCall);
            bindingSet.Bind(txt_SuspectFirstLastName).To(vm => vm.SuspectFirstLastName);
            bindingSet.Bind(txt_repID).To(vm => vm.RepID);
            // No binding in the set takes effect until Apply is called.
            bindingSet.Apply();

            // The contact-type picker is attached only when ValidateInputData returns true; the
            // two handler subscriptions after it run either way.
            if (_vm.ValidateInputData())
            SetPickerView("Contact Type", txt_TypeOfFraudulentContact);
            txt_TypeOfFraudulentContact.EditingDidBegin += Txt_TypeOfFraudulentContact_EditingDidBegin;
            txt_repID.EditingDidBegin += Txt_RepID_EditingDidBegin;
            // Typing is blocked, so the rep ID changes only through the search started in
            // Txt_RepID_EditingDidBegin.
            txt_repID.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };
        }

        /// <summary>
        /// Tapping the rep ID field runs the supervisor search command, then drops focus so no
        /// keyboard stays up.
        /// </summary>
        private void Txt_RepID_EditingDidBegin(object sender, EventArgs e)
        {
            _vm.SearchSupervisorCommand.Execute();
            txt_repID.ResignFirstResponder();
        }

        void Txt_TypeOfFraudulentContact_EditingDidBegin(object sender, EventArgs e)
        {
            // When the data is valid and nothing is chosen yet, focusing the field preselects the
            // first contact type in the list.
            if (_vm.ValidateInputData())
            {
                if (_vm.TypeOfFraudulentContact == null)
                    _vm.TypeOfFraudulentContact = _vm.ListFraudulentContactTypes[0].contactType;
            }
        }

        void Txt_DateTimeRecieved_EditingDidBegin(object sender, EventArgs e)
        {
            // Both the date dialog and the time dialog open at the current moment.
            DateTime startingTime = DateTime.Now;

            DatePickerDialog datePicker = new DatePickerDialog();
            datePicker.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date,
                (dt) =>
                {
                // The date is kept in MM/dd/yyyy form until the time dialog returns, when the two
                // parts are joined.
                string selectedDate = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                    DatePickerDialog timePicker = new DatePickerDialog();
                    timePicker.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time,
                        (dateTime) =>
                        {
                        // Joins the chosen date with the chosen time, e.g. 03/14/2024 plus 02:05
                        // PM gives "03/14/2024 02:05 PM". Both parts use the invariant culture,
                        // as ParseExact below does.
                        string date = selectedDate + " " + dateTime.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                            txt_DateTimeRecieved.Text = date;
                            // hh is a 12-hour hour, so tt is what tells 02:05 AM from 02:05 PM;
                            // the format here matches the one used to build the string.
                            DateTime parsedDate = DateTime.ParseExact(date, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);

                        // The view model gets both the display text and the parsed DateTime.
                        _vm.DateTimeRecieved = txt_DateTimeRecieved.Text;
                            // The chosen day joined with the chosen time.
                            _vm.DateTimeRecievedDateTime = parsedDate;
                            txt_DateTimeRecieved.ResignFirstResponder();
                        },
                        startingTime);
                    txt_DateTimeRecieved.ResignFirstResponder();
                },
                startingTime);
            // Focus is dropped right after the date dialog is shown, so the keyboard does not come
            // up.
            txt_DateTimeRecieved.ResignFirstResponder();
        }



        #region Picker View
        /// <summary>
        /// The picker replaces the keyboard as the field's InputView, and a 44-point toolbar sits
        /// above it as the InputAccessoryView. The picker is placed at y 44, just under the
        /// toolbar.
        /// </summary>
        public void SetPickerView(string fieldName, UITextField textField)
        {
            UIToolbar toolBar = new UIToolbar(new CGRect(0.0f, 0.0f, 320f, 44.0f));
            // The flexible space pushes Cancel, the toolbar's only button, to the right edge.
            UIBarButtonItem flexibleSpace = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null, null);
            UIPickerView picker = new UIPickerView(new CGRect(0.0f, 44f, 320f, 216f));
            UIBarButtonItem cancelButton = new UIBarButtonItem(UIBarButtonSystemItem.Cancel);
            picker.ShowSelectionIndicator = true;

            // Only "Contact Type" gets a data model; any other name, or a null or empty list,
            // leaves the picker with no model.
            switch (fieldName)
            {
                case "Contact Type":
                    if (_vm.ListFraudulentContactTypes != null && _vm.ListFraudulentContactTypes.Count > 0)
                    {
                        var contactTypePickerModel = new FaudulentContactTypesPickerModel(_vm.ListFraudulentContactTypes);
                        picker.Model = contactTypePickerModel;
                        // Each change in the picker is written to TypeOfFraudulentContact at once,
                        // and the binding on that property updates the text field.
                        contactTypePickerModel.PickerChanged += (sender, e) =>
                        {
                            _vm.TypeOfFraudulentContact = e.SelectedValue;
                        };
                    }
                    break;

                default:
                    break;
            }
            // Cancel only closes the picker; any value picked before it stays in the view model.
            cancelButton.Clicked += (object sender, EventArgs e) =>
            {
                textField.ResignFirstResponder();
            };
            toolBar.SetItems(new UIBarButtonItem[] { flexibleSpace, cancelButton }, false);
            textField.InputAccessoryView = toolBar;
            textField.InputView = picker;
        }
        #endregion

        #region  Set Title
        /// <summary>
        /// Sets the header text by looking through the children of the container's first subview.
        /// </summary>
        private void SetTitle()
        {
            var subviews =TitleViewContainer.Subviews;
            var titleViews =subviews[0].Subviews;
            foreach (var item in titleViews)
            {
                // A child whose first subview has tag 110 is taken as the title label; the loop
                // stops at the first match, and with no match the title stays as it was.
                if (item.Subviews[0].Tag == 110)
                {

                    var label =(UILabel) item.Subviews[0];
                    label.Text = "Add Fraud Report"; 
                    return;
                }
            }
        }
        #endregion
        #endregion
    }
}
