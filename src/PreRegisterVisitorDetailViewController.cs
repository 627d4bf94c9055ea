/*
 * Runs the first step of pre-registering a visitor: a form for visit details whose fields are
 * bound to PreRegisterVisitorDetailViewModel, with date/time dialogs, user-search host fields and
 * picker-backed dropdowns. ViewDidLoad sets up the view model and chrome, then calls InitViews,
 * InitBindings and InitEvents in that order. InitBindings awaits the view model's data load before
 * it binds anything, so bindings, pickers and the dropdown handlers can attach after InitEvents
 * has run. Most handlers write straight into the view model, and the Next button hands control to
 * the view model's navigation command.
 */
using CoreGraphics;
using Foundation;
using BraveRel.Core.ViewModels.PreVisitRegister;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.Helper;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using System;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "PreRegisterVisitor")]
    [Register ("PreRegisterVisitorDetailViewController")]
    public partial class PreRegisterVisitorDetailViewController : BaseMvxViewController<PreRegisterVisitorDetailViewModel>
    {
        /// <summary>
        /// Typed reference to the view model, set once in ViewDidLoad and used by every handler.
        /// </summary>
        private PreRegisterVisitorDetailViewModel _vm;

        /// <summary>
        /// SetPickerView gives each field a picker of its own, with this frame below the 44-point
        /// toolbar.
        /// </summary>
        UIPickerView pickerView = new UIPickerView(new CGRect(0, 44, 320, 216));

        public PreRegisterVisitorDetailViewController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Order matters: _vm must be set before InitBindings and InitEvents, because both read it.
        /// </summary>
        public override void ViewDidLoad()
        {
            // When no view model has been supplied to the view, one is built through the MvvmCross
            // IoC container so the controller can still run.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<PreRegisterVisitorDetailViewModel>();
            }

            this._vm = (PreRegisterVisitorDetailViewModel)ViewModel;

            customNavigationBar();
            SetTitle();
            DismissKeyboardOnBackgroundTap();

            InitViews();
            InitBindings();
            InitEvents();
        }

        private void HomeButton_Clicked(object sender, EventArgs e)
        {
        }

        private void InitViews()
        {
            // Each hint label gets markup that shows the field name followed by a differently
            // colored asterisk, which marks the field as mandatory.
            SetMandotoryFieldLabel(Label_VisitDesc_Hint, "<font color='#000000'>Visit Description</font><font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Label_Location_Hint, "<font color='#000000'>Location</font><font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Label_Visit_Hint, "<font color='#000000'>Visit Type</font><font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Label_Escort_Hint, "<font color='#000000'>Escort Required</font><font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Label_ArrivalTime_Hint, "<font color='#000000'>Arrival Time</font><font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Label_EndTime_Hint, "<font color='#000000'>End Time</font><font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Label_Host_Hint, "<font color='#000000'>Host</font><font color='#ff4d4d'>*</font>");

            // The two-step progress header shows this screen as the first step, with the visitors
            // step next.
            var progressLevelViewUI = ProgressTwo.Create();

            progressLevelViewUI.label1.Text = "Visit Details";
            progressLevelViewUI.label2.Text = "Visitors";
            progressLevelViewUI.firstBtn.Selected = true;

            // The progress bar fills the placeholder view it is added into.
            progressLevelViewUI.Frame = progressLevelView.Bounds;

            progressLevelView.AddSubview(progressLevelViewUI);
        }

        private void InitEvents()
        {
            escortrequired_yes.TouchUpInside += Escortrequired_Yes_TouchUpInside;
            escortrequired_no.TouchUpInside += Escortrequired_No_TouchUpInside;
            txt_arrival_time.EditingDidBegin += Txt_Arrival_Time_EditingDidBegin;
            // Returning false rejects every typed or pasted change, so this field's text comes
            // only from the date/time dialogs.
            txt_arrival_time.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) => { return false; };
            txt_end_time.EditingDidBegin += Txt_End_Time_EditingDidBegin;
            btnNextVisitors.TouchUpInside += BtnNextVisitors_TouchUpInside;
            txt_host.EditingDidBegin += Txt_Host_EditingDidBegin;
            txt_host.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) => { return false; };
            txt_backuphost.EditingDidBegin += Txt_Backuphost_EditingDidBegin;
            txt_backuphost.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) => { return false; };
        }

        private void Escortrequired_Yes_TouchUpInside(object sender, EventArgs e)
        {
            // Escort choice is kept as the string "Yes" or "No". UpdateRadioButton then leaves
            // exactly one of the pair selected.
            _vm.EscortRequried = "Yes";
            UpdateRadioButton(escortrequired_yes, escortrequired_no);
        }

        private void Txt_Host_EditingDidBegin(object sender, EventArgs e)
        {
            // The host field only triggers the view model's user search. Giving up focus right
            // away keeps the field from being edited in place.
            _vm.SearchUserCommand.Execute();
            txt_host.ResignFirstResponder();
        }
        private void Txt_Backuphost_EditingDidBegin(object sender, EventArgs e)
        {
            _vm.SearchBackUpHostCommand.Execute();
            txt_backuphost.ResignFirstResponder();
        }

        private void Scroll_View_Scrolled(object sender, EventArgs e)
        {
        }

        private void Escortrequired_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.EscortRequried = "No";
            UpdateRadioButton(escortrequired_no, escortrequired_yes);
        }

        /// <summary>
        /// Arrival time is chosen in two dialogs: a date picker that starts at now, then, from its
        /// callback, a time picker that starts at TimeRoundUp(now).
        /// </summary>
        private void Txt_Arrival_Time_EditingDidBegin(object sender, EventArgs e)
        {
            pickerView.ResignFirstResponder();
            txt_location.ResignFirstResponder();
            txt_visit_type.ResignFirstResponder();

            var startingTime = DateTime.Now;
            var dialog = new PreRegisterDatePickerDialog();
            dialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (dt) =>
            {

                var selectedDate = dt.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                txt_arrival_time.ResignFirstResponder();

                var timeDialog = new PreRegisterDatePickerDialog();
                timeDialog.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dateTime) =>
                {
                    // The date and time are joined with one space, in the same invariant format
                    // that ParseExact reads back. For example, a time of 14:05 becomes "02:05 PM"
                    // after the date, and the parsed DateTime has zero seconds.
                    var selectedDateTime = selectedDate + " " + dateTime.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);

                    txt_arrival_time.Text = selectedDateTime;
                    DateTime finalDateTime = DateTime.ParseExact(selectedDateTime, "MM/dd/yyyy hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    // The view model gets both the display string and the parsed DateTime, so the
                    // text and the value stay in step.
                    _vm.ArrivalTime = txt_arrival_time.Text;
                    _vm.ArrivalDateTime = finalDateTime;
                    txt_arrival_time.ResignFirstResponder();
                }, TimeRoundUp(startingTime));
                txt_arrival_time.ResignFirstResponder();
            }, startingTime);
            // The first dialog's Show call returns before its callbacks, and the field resigns
            // here as well, so editing ends even if the dialogs are cancelled.
            txt_arrival_time.ResignFirstResponder();
        }

        /// <summary>
        /// Same two-dialog flow as arrival time, writing to EndTime and EndDateTime instead.
        /// </summary>
        private void Txt_End_Time_EditingDidBegin(object sender, EventArgs e)
        {
            pickerView.ResignFirstResponder();
            txt_location.ResignFirstResponder();
            txt_visit_type.ResignFirstResponder();

            var startingTime = DateTime.Now;
            var dialog = new PreRegisterDatePickerDialog();

            dialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (dt) =>
            {
                var selectedDate = dt.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                var timeDialog = new PreRegisterDatePickerDialog();
                timeDialog.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dateTime) =>
                {
                    var selectedDateTime = selectedDate + " " + dateTime.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);

                    txt_end_time.Text = selectedDateTime;
                    DateTime finalDateTime = DateTime.ParseExact(selectedDateTime, "MM/dd/yyyy hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    _vm.EndTime = txt_end_time.Text;
                    _vm.EndDateTime = finalDateTime;
                    txt_end_time.ResignFirstResponder();
                }, TimeRoundUp(startingTime));

                txt_end_time.ResignFirstResponder();

            }, startingTime);

            txt_end_time.ResignFirstResponder();
        }

        /// <summary>
        /// Ends editing in every input before navigation, so no keyboard or picker stays open over
        /// the next screen.
        /// </summary>
        private void BtnNextVisitors_TouchUpInside(object sender, EventArgs e)
        {
            txt_visit_description.ResignFirstResponder();
            txt_visit_type.ResignFirstResponder();
            txt_location.ResignFirstResponder();
            txt_arrival_time.ResignFirstResponder();
            txt_end_time.ResignFirstResponder();
            txt_host.ResignFirstResponder();
            txt_backuphost.ResignFirstResponder();
            txt_additionalcomments.ResignFirstResponder();
            // ControllerName is set before the navigate command runs.
            ControllerName = "pre";
            _vm.NavigateToVisitorCommand.Execute();
        }

        /// <summary>
        /// async void: the method returns to ViewDidLoad at the first await if the load has not
        /// finished, and the code below runs only after GetPreRegisterInformations completes.
        /// </summary>
        private async void InitBindings()
        {
            await _vm.GetPreRegisterInformations();

            var set = this.CreateBindingSet<PreRegisterVisitorDetailViewController, PreRegisterVisitorDetailViewModel>();

            // Bindings
            set.Bind(txt_visit_description)
                      .To(vm => vm.VisitDescription);

            set.Bind(txt_visit_type)
               .To(vm => vm.VisitType);
            set.Bind(txt_location)
               .To(vm => vm.Location);
            set.Bind(txt_arrival_time)
               .To(vm => vm.ArrivalTime);
            set.Bind(txt_end_time)
               .To(vm => vm.EndTime);
            set.Bind(txt_host)
               .To(vm => vm.Host);
            set.Bind(txt_backuphost)
               .To(vm => vm.BackupHost);
            set.Bind(txt_additionalcomments)
               .To(vm => vm.AdditionalInfo);
            set.Bind(homeButton).To(vm => vm.NavigateToHomeCommand);
            set.Bind(notification).To(vm => vm.NavigateToFeedsCommand);

            set.Apply();

            //Bind Spinners
            if (_vm.ValidateInputData())
            {
                SetPickerView("Visit Type", txt_visit_type);
                SetPickerView("Location", txt_location);
            }

            //bind events
            txt_location.EditingDidBegin += Txt_Location_EditingDidBegin;
            // These handlers are added after the data load, so focusing the dropdowns before the
            // load completes does not seed a value.
            txt_visit_type.EditingDidBegin += Txt_Visit_Type_EditingDidBegin;
        }

        private void Txt_Visit_Type_EditingDidBegin(object sender, EventArgs e)
        {
            // When nothing has been chosen yet, the field is seeded with the first list entry,
            // which matches the picker's initial row 0.
            if (_vm.ValidateInputData() && _vm.VisitType == null)
                _vm.VisitType = _vm.VisitTypeList[0].visitType;
        }

        private void Txt_Location_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.ValidateInputData() && _vm.Location == null)
                _vm.Location = _vm.LocationList[0].location;
        }

        private void UpdateRadioButton(UIButton SelectedButton, UIButton NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
        }

        private void SetTitle()
        {
            // Looks in the first subview of the title container for a child whose first subview
            // has tag 110, sets that label's text and stops at the first match. Every subview
            // checked must have at least one child, or the [0] index throws.
            var view = TitleViewContainer.Subviews[0];
            foreach (var subview in view.Subviews)
            {
                if (subview.Subviews[0].Tag == 110)
                {
                    UILabel v = (UILabel)subview.Subviews[0];

                    v.Text = "Add Pre-Register Visitor";
                    return;
                }
            }
        }

        /// <summary>
        /// Builds a 320×216 picker below a 44-point toolbar and installs them as the text field's
        /// input view and accessory, in place of the keyboard. This local pickerView shadows the
        /// field of the same name.
        /// </summary>
        public void SetPickerView(string fieldName, UITextField textField)
        {
            UIToolbar toolBar = new UIToolbar(new CGRect(0, 0, 320, 44));

            // The flexible space pushes Done to the right edge of the toolbar.
            UIBarButtonItem flexibleSpace = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace);

            UIBarButtonItem Done = new UIBarButtonItem(UIBarButtonSystemItem.Done);
            var pickerView = new UIPickerView(new CGRect(0, 44, 320, 216));
            pickerView.ShowSelectionIndicator = true;

            // Each known field name gets a picker model over the matching view-model list, and
            // picking a row writes the value into the view model. Any other name leaves the picker
            // without a model.
            switch (fieldName)
            {
                case "Location":
                    // Ends editing on the other dropdown, so only one picker is open at a time.
                    txt_visit_type.ResignFirstResponder();
                    var locationModel = new ViewController.PreRegisterVisitor.PickerModel.LocationPickerModel(_vm.LocationList);
                    pickerView.Model = locationModel;
                    locationModel.PickerChanged += (sender, e) =>
                    {
                        _vm.Location = e.SelectedValue;
                    };
                    break;
                case "Visit Type":
                    txt_location.ResignFirstResponder();
                    var visitTypeModel = new ViewController.PreRegisterVisitor.PickerModel.VisitTypePickerModel(_vm.VisitTypeList);
                    pickerView.Model = visitTypeModel;

                    visitTypeModel.PickerChanged += (sender, e) =>
                    {
                        _vm.VisitType = e.SelectedValue;
                    };
                    break;
                default:
                    break;
            }

            // Done only resigns the text field. The value has already been written by
            // PickerChanged.
            Done.Clicked += (sender, e) =>
            {
                textField.ResignFirstResponder();
            };

            //create done button
            UIBarButtonItem[] toolbarButtons = new[] { flexibleSpace, Done };
            toolBar.SetItems(toolbarButtons, false);

            //put textfield together
            textField.InputAccessoryView = toolBar;
            textField.InputView = pickerView;
        }
    }
}
