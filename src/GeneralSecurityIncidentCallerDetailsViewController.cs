/*
 * Drives the first step of a three-step incident form by binding four text fields and a next
 * button to its view model through an MvvmCross binding set. ViewDidLoad sets the title, the
 * progress indicator and the bindings, in that order. The bindings are applied only after the
 * customer information has loaded. Two search fields run view-model commands when focused. The
 * date field chains a date dialog into a time dialog and writes both the text and a parsed
 * DateTime to the view model. The classification field gets a picker only when the view model's
 * data validates.
 */
using System;
using System.Globalization;
using BraveRel.Core;
using BraveRel.Core.Model;
using BraveRel.Core.ViewModels.GeneralSecurityIncident;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.CustomerThreat.PickerModel;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboardAttribute(StoryboardName = "GeneralSecurityIncident")]
    public partial class GeneralSecurityIncidentCallerDetailsViewController : ViewController.Base.BaseMvxViewController<GeneralSecurityIncidentCallerDetailsViewModel>
    {
        /// <summary>
        /// Typed copy of ViewModel, set in ViewDidLoad before any handler is attached; every
        /// handler below reads it.
        /// </summary>
        GeneralSecurityIncidentCallerDetailsViewModel _vm;
        public GeneralSecurityIncidentCallerDetailsViewController(nint handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            // When the controller was not given a view model, one is built through the IoC
            // container.
            if (ViewModel == null)
                ViewModel = Mvx.IocConstruct<GeneralSecurityIncidentCallerDetailsViewModel>();

            _vm = (GeneralSecurityIncidentCallerDetailsViewModel)ViewModel;

            SetTitle();
            InitViews();
            InitBindings();
            base.ViewDidLoad();
		}

        /// <summary>
        /// ViewDidLoad does not await this method, so it returns first. The fields stay unbound,
        /// and have no handlers, until GetCustomerInformations completes.
        /// </summary>
        async void InitBindings()
        {
            await _vm.GetCustomerInformations();
			var set = this.CreateBindingSet<GeneralSecurityIncidentCallerDetailsViewController, GeneralSecurityIncidentCallerDetailsViewModel>();

            set.Bind(btn_next).To(vm => vm.NavigateToEmployeeDetailsCommand);
			set.Bind(txt_person_threat_from).To(vm => vm.PersonEntering);
            set.Bind(txt_lead_supervisor_name).To(vm => vm.ShiftLeadOrSupervisor);
			set.Bind(txt_date_time).To(vm => vm.DateOfIncident);
            set.Bind(txt_reporting_incident).To(vm => vm.ClassificationOfPersonReportingIncident);

            txt_date_time.EditingDidBegin += Txt_Date_Time_EditingDidBegin;
            // Returning false rejects every keystroke, so the field's text changes only through
            // the date and time dialogs or through the binding.
            txt_date_time.ShouldChangeCharacters += (UITextField textField, Foundation.NSRange range, string replacementString) =>
            {
                return false;
            };

            set.Apply();

            // This check runs once, after the data load. If it fails, the classification field
            // gets no picker input view.
            if (_vm.ValidateInputData())
                SetPickerView("Classification Of Threat", txt_reporting_incident);

            txt_reporting_incident.EditingDidBegin += Txt_Reporting_Incident_EditingDidBegin;

			SetMandotoryFieldLabel(lbl_person_threat_from, "<font color='#000000'>Person entering incident form</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(lbl_lead_or_supervisor_name, "<font color='#000000'>Shift lead or supervisor name</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(lbl_date_time, "<font color='#000000'>Date & time incident occurred</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(lbl_classification_of_person, "<font color='#000000'>Classification of person reporting incident</font> <font color='#ff4d4d'>*</font>");

            txt_person_threat_from.EditingDidBegin += Txt_Person_Threat_From_EditingDidBegin;
            txt_person_threat_from.ShouldChangeCharacters += (UITextField textField, Foundation.NSRange range, string replacementString) => { return false; };

            txt_lead_supervisor_name.EditingDidBegin += Txt_Lead_Supervisor_Name_EditingDidBegin;
			txt_lead_supervisor_name.ShouldChangeCharacters += (UITextField textField, Foundation.NSRange range, string replacementString) => { return false; };
        }

        void Txt_Reporting_Incident_EditingDidBegin(object sender, EventArgs e)
        {
            if(_vm.ValidateInputData())
            {
                // Defaults to the first entry so the field shows a value even if the picker is
                // never scrolled. ListClassificationOfThreat must hold at least one item.
                if (_vm.ClassificationOfPersonReportingIncident == null)
                    _vm.ClassificationOfPersonReportingIncident = _vm.ListClassificationOfThreat[0].ThreatClass;
            }
        }

        void Txt_Lead_Supervisor_Name_EditingDidBegin(object sender, EventArgs e)
        {
            // Focus runs the search command and resigns at once, so the keyboard never appears for
            // this field.
            _vm.SearchSupervisorCommand.Execute();
			txt_lead_supervisor_name.ResignFirstResponder();
        }

        void Txt_Person_Threat_From_EditingDidBegin(object sender, EventArgs e)
        {
            _vm.SearchPersonEnteringCommand.Execute();
			txt_person_threat_from.ResignFirstResponder();
        }

		/// <summary>
		/// The flexible space pushes the Done button to the right edge of the 44-point toolbar, and
		/// the picker sits below it. Only the "Classification Of Threat" name gets a model; any
		/// other name leaves the picker without one.
		/// </summary>
		public void SetPickerView(string fieldName, UITextField textField)
		{
            UIToolbar toolbar = new UIToolbar(new CoreGraphics.CGRect(0, 0, 320, 44));
            UIBarButtonItem flexibleSpace = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null, null);
			
			UIPickerView _pickerView = new UIPickerView(new CoreGraphics.CGRect(0, 44, 320, 216));
			UIBarButtonItem btnDone = new UIBarButtonItem(UIBarButtonSystemItem.Done);
			_pickerView.ShowSelectionIndicator = true;


			switch (fieldName)
            {
                case "Classification Of Threat":
                    var model = new ClassificationOfThreatPickerModel(_vm.ListClassificationOfThreat);
					_pickerView.Model = model;

                    model.PickerChanged += (object sender, ViewController.Base.PickerChangedEventArgs e) =>
					{
						// Each selection is written to the view model, and the binding then
						// refreshes the text field.
						_vm.ClassificationOfPersonReportingIncident = e.SelectedValue;
					};
                    break;
            }
		
			// Done only dismisses the picker; the value was already stored by PickerChanged.
			btnDone.Clicked += (object sender, EventArgs e) =>
			{
				textField.ResignFirstResponder();
			};
			

			toolbar.SetItems(new UIBarButtonItem[] {
				flexibleSpace,
                btnDone
			}, false);

            textField.InputAccessoryView = toolbar;
            textField.InputView = _pickerView;
		}

        void Txt_Date_Time_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;

            DatePickerDialog datePickerDialog = new DatePickerDialog();

            // When a date is chosen, a time dialog opens and the date text is kept for its
            // callback.
            datePickerDialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (DateTime dt) =>
               {
                   string selectedDate = dt.ToString("MM/dd/yyyy",CultureInfo.InvariantCulture);
                   DatePickerDialog timePickerDialog = new DatePickerDialog();

                   timePickerDialog.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time,(DateTime dateTime) => 
                   {
                       // Joins the date with a 12-hour time; for example, 14:05 becomes "02:05
                       // PM".
                       string finalDate = selectedDate + " " + dateTime.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                       txt_date_time.Text = finalDate;
                       // Parses with the same pattern and culture that built the string, so the
                       // text and the DateTime stay in step.
                       var date = DateTime.ParseExact(finalDate, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                    
                       _vm.DateOfIncident = txt_date_time.Text;
                       _vm.DateOfIncidentDateTime = date;

                       txt_date_time.ResignFirstResponder();
                   }, startingTime);

                   // Runs while the time dialog is open, keeping the keyboard hidden behind it.
                   txt_date_time.ResignFirstResponder();
               }, startingTime);

            // Runs right after the date dialog is shown, before any selection is made.
            txt_date_time.ResignFirstResponder();
        }

        void InitViews()
        {
            // Labels the three form steps and marks the first as current.
            ProgressBarLevel progress = ProgressBarLevel.Create();
            progress.label1.Text = "Customer Details";
            progress.label2.Text = "Threat Details";
            progress.label3.Text = "Additional Details";
            progress.firstBtn.Selected = true;

            progressLevelView.AddSubview(progress);
        }

        void SetTitle()
        {
            // Expects titleContainerView to have at least one subview, and each of that subview's
            // children to have one of its own.
            UIView[] titleContainers = titleContainerView.Subviews;

            UIView[] containersView = titleContainers[0].Subviews;

            foreach (UIView item in containersView)
            {
                // The first child whose first subview has tag 110 is taken as the title label, and
                // the loop stops there.
                if (item.Subviews[0].Tag == 110)
                {
                    UILabel title = (UILabel)item.Subviews[0];
                    title.Text = "Add General Security Incident";
                    break;
                }
            }
        }
    }
}
