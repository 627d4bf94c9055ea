/*
 * Runs the middle step of the suspicious call report. ViewDidLoad ensures a view model exists,
 * then sets up bindings, header text, the step indicator and text-field events, in that order,
 * before calling the base method. The next and back buttons and two text inputs are bound to the
 * view model. The two date-time fields reject typing. Starting to edit either one opens a date
 * picker and then a time picker. The combined choice is written to the field and stored on the
 * view model as both text and a DateTime.
 */
using Foundation;
using System;
using UIKit;
using MvvmCross.iOS.Views;
using BraveRel.iOS.ViewController.Base;
using BraveRel.Core.ViewModels.SuspiciousCall;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.Utilities;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SuspiciousCall")]
    [Register("SuspiciousCallThreatDetailsViewController")]
    public partial class SuspiciousCallThreatDetailsViewController : BaseMvxViewController<SuspiciousCallThreatDetailsViewModel>
    {

        /// <summary>
        /// Typed view model that the picker callbacks use to store the chosen times.
        /// </summary>
        SuspiciousCallThreatDetailsViewModel _vm;

        public SuspiciousCallThreatDetailsViewController(nint handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            // If navigation did not supply a view model, one is built through the MvvmCross IoC
            // container so the bindings and picker callbacks have a target.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<SuspiciousCallThreatDetailsViewModel>();
            }
            _vm = (SuspiciousCallThreatDetailsViewModel)ViewModel;

            InitBindings();
            this.SetTitle();
            this.intitViews();
            this.InitEvents();
            base.ViewDidLoad();
        }

        private void InitBindings()
        {
            var bindingSet = this.CreateBindingSet<SuspiciousCallThreatDetailsViewController, SuspiciousCallThreatDetailsViewModel>();
            bindingSet.Bind(btn_Next).To(vm => vm.NavigateToRemarksViewModel);
            bindingSet.Bind(btn_Previous).To(vm => vm.BackCommand);
            bindingSet.Bind(txt_Referring_Location).To(vm => vm.LocationReferring);
            bindingSet.Bind(txt_ExcatWord).To(vm => vm.ExactWordingOfCall);
            
            bindingSet.Apply();
            // Each caption gets markup that shows the field name followed by an asterisk in a
            // second colour, which flags it as required.
            this.SetMandotoryFieldLabel(date_time_received_caption, "<font color='#000000'>Date and time call received</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(date_time_ended_caption, "<font color='#000000'>Date and time call ended</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(excat_wording_caption, "<font color='#000000'>Exact wording of caller</font> <font color='#ff4d4d'>*</font>");

        }

        private void intitViews()
        {
            // Steps one and two are selected, and only the second label and first line are
            // highlighted; step three stays unselected because the next button leads on to the
            // remarks screen.
            ProgressBarLevel screenLevel = ProgressBarLevel.Create();
            screenLevel.label1.Text = "Caller Details";
            screenLevel.label2.Text = "Threat Details";
            screenLevel.label3.Text = "Additional Details";
            screenLevel.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            screenLevel.firstBtn.Selected = true;
            screenLevel.secondBtn.Selected = true;
            screenLevel.thirdBtn.Selected = false;
            screenLevel.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            // The indicator is sized to the placeholder's bounds before it is added, so it fills
            // the placeholder.
            screenLevel.Frame = this.progressLevelViews.Bounds;
            this.progressLevelViews.AddSubview(screenLevel);

        }
        private void InitEvents()
        {
            this.txt_datetime_Received.EditingDidBegin += Txt_Datetime_Received_EditingDidBegin;
            // Rejecting every character change keeps the field read-only from the keyboard, so its
            // text only ever comes from the picker callbacks.
            this.txt_datetime_Received.ShouldChangeCharacters += (textField, range, replacementString) => false;

            this.txt_dateTime_Ended.EditingDidBegin += Txt_DateTime_Ended_EditingDidBegin;
            this.txt_dateTime_Ended.ShouldChangeCharacters += (textField, range, replacementString) => false;

        }



        /// <summary>
        /// Opens a date picker preset to now, and its callback opens a time picker. Only the date
        /// part of the first result and the time part of the second are kept, so 03/14/2024 and
        /// 9:05 PM give "03/14/2024 09:05 PM".
        /// </summary>
        private void Txt_DateTime_Ended_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;
            DatePickerDialog datePicker = new DatePickerDialog();
            datePicker.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (dt) =>
            {
                var selectedDate = dt.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                DatePickerDialog timePicker = new DatePickerDialog();
                timePicker.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dateTime) => {
                    var timeString = selectedDate + " " + dateTime.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    txt_dateTime_Ended.Text = timeString;
                    // Formatting and parsing both use the invariant culture and the same pattern,
                    // so the AM/PM designator round-trips on any device locale, and text built
                    // this way always parses.
                    var selectedDateTime = DateTime.ParseExact(timeString, "MM/dd/yyyy hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    // The view model receives both the displayed string and the parsed value.
                    _vm.EndTime = txt_dateTime_Ended.Text;
                    _vm.EndDateTime = selectedDateTime;
                    this.txt_dateTime_Ended.ResignFirstResponder();
                }, startingTime, null, null);
                this.txt_dateTime_Ended.ResignFirstResponder();
            }, startingTime, null, null);
            // Focus is resigned right after the picker is requested and again in each callback, so
            // the field's keyboard does not stay up while a value is chosen.
            this.txt_dateTime_Ended.ResignFirstResponder();
        }

        /// <summary>
        /// Same two-picker flow as the end-time handler, but it fills the received field and the
        /// view model's received properties.
        /// </summary>
        private void Txt_Datetime_Received_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;
            DatePickerDialog datePicker = new DatePickerDialog();
            datePicker.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (dt) => 
            {
                var selectedDate = dt.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                DatePickerDialog timePicker = new DatePickerDialog();
                timePicker.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dateTime) => {
                    var timeString = selectedDate + " " + dateTime.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    txt_datetime_Received.Text = timeString;
                    var selectedDateTime = DateTime.ParseExact(timeString, "MM/dd/yyyy hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    _vm.RecievedTime = txt_datetime_Received.Text;
                    _vm.ReceivedDateTime = selectedDateTime;
                    this.txt_datetime_Received.ResignFirstResponder();
                }, startingTime, null, null);
                this.txt_datetime_Received.ResignFirstResponder();
            }, startingTime, null, null);
            this.txt_datetime_Received.ResignFirstResponder();
        }

        private void SetTitle()
        {
            // Only the first child under the container's first subview whose own first subview has
            // tag 110 gets the header text. An empty Subviews array at either level throws on [0],
            // and a tagged view that is not a UILabel fails the cast.
            var titleViewSubviews = TitleViewContainer.Subviews;
            var subviews = titleViewSubviews[0].Subviews;
            foreach (var subview in subviews)
            {
                if (subview.Subviews[0].Tag == 110)
                {
                    var label = (UILabel)subview.Subviews[0];
                    label.Text = "Add Suspicious Call Report";
                    break;

                }
            }
        }




    }
}
