using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.ViewController.BaseView;
using BraveRel.Core.ViewModels.SecurityOfficerRequestForm;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using System;
using System.CodeDom.Compiler;
using System.Globalization;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SecurityOfficerRequestForm")]
    [Register("SecurityOfficerRequestFormFacilityDetailsViewController")]
    public class SecurityOfficerRequestFormFacilityDetailsViewController : BaseMvxViewController<SecurityOfficerRequestFormFacilityDetailsViewModel>
    {
        private SecurityOfficerRequestFormFacilityDetailsViewModel _vm;
        private bool isSundaySelected;
        private bool isMondaySelected;
        private bool isTuesdaySelected;
        private bool isWednesdaySelected;
        private bool isThursdaySelected;
        private bool isFridaySelected;
        private bool isSaturdaySelected;

        public SecurityOfficerRequestFormFacilityDetailsViewController(nint handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            if (this.ViewModel is null)
            {
                ViewModel = Mvx.IocConstruct<SecurityOfficerRequestFormFacilityDetailsViewModel>();
            }
            _vm = (SecurityOfficerRequestFormFacilityDetailsViewModel)ViewModel;
            InitViews();
            InitBindings();
            IntialView();
            InitEvents();
            SetTitle();
            base.ViewDidLoad();
        }

        private void InitEvents()
        {
            btn_Sunday.TouchUpInside += Btn_Sunday_TouchUpInside;
            btn_monday.TouchUpInside += Btn_Monday_TouchUpInside;
            btn_tuesday.TouchUpInside += Btn_Tuesday_TouchUpInside;
            btn_wednesday.TouchUpInside += Btn_Wednesday_TouchUpInside;
            btn_Thrusday.TouchUpInside += Btn_Thrusday_TouchUpInside;
            btn_friday.TouchUpInside += Btn_Friday_TouchUpInside;
            btn_saturday.TouchUpInside += Btn_Saturday_TouchUpInside;

            // Start Time Date Picker
            txt_start_date.EditingDidBegin += Txt_Start_Date_EditingDidBegin;

            txt_start_date.ResignFirstResponder();
            txt_start_date.ShouldChangeCharacters += (UITextField textField, Foundation.NSRange range, string replacementString) =>
            {
                return false;
            };

            //End Time Date Picker
            txt_enddate.EditingDidBegin += Txt_Enddate_EditingDidBegin;
            txt_enddate.ShouldChangeCharacters += (UITextField textField, Foundation.NSRange range, string replacementString) =>
            {
                return false;
            };

            SetMandotoryFieldLabel(post_Duties_Caption, "<font color='#000000'>Post duties & special instructions </font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(startDateTime_caption, "<font color='#000000'>Start date & daily start time</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(endDateTime_Caption, "<font color='#000000'>End date & daily end time</font> <font color='#ff4d4d'>*</font>");
        }

        private void Txt_Enddate_EditingDidBegin(object sender, EventArgs e)
        {
            var startingTime = DateTime.Now;
            Action<DateTime> action = (dt) =>
            {
                string selectedDate = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                txt_enddate.ResignFirstResponder();
                PreRegisterDatePickerDialog dialogTime = new PreRegisterDatePickerDialog();
                dialogTime.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dateTime) =>
                {
                    string selectedTime = selectedDate + " " + dateTime.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                    txt_enddate.Text = selectedTime;
                    var dateTimeValue = DateTime.ParseExact(selectedTime, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                    _vm.EndTime = txt_enddate.Text;
                    _vm.EndDateAndTime = dateTimeValue;
                    txt_enddate.ResignFirstResponder();
                }, TimeRoundUp(startingTime));
                txt_enddate.ResignFirstResponder();
            };
            PreRegisterDatePickerDialog dialog = new PreRegisterDatePickerDialog();
            dialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, action, startingTime);
            txt_enddate.ResignFirstResponder();
        }


        private void Txt_Start_Date_EditingDidBegin(object sender, EventArgs e)
        {
            var startingTime = DateTime.Now;
            Action<DateTime> action = (dt) =>
            {
                string selectedDate = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                txt_start_date.ResignFirstResponder();
                PreRegisterDatePickerDialog dialogTime = new PreRegisterDatePickerDialog();
                dialogTime.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dateTime) =>
                {
                    string selectedTime = selectedDate + " " + dateTime.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                    txt_start_date.Text = selectedTime;
                    var dateTimeValue = DateTime.ParseExact(selectedTime, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                    _vm.StartTime = txt_start_date.Text;
                    _vm.StartDateAndTime = dateTimeValue;
                    txt_start_date.ResignFirstResponder();
                }, TimeRoundUp(startingTime));
                txt_start_date.ResignFirstResponder();
            };
            PreRegisterDatePickerDialog dialog = new PreRegisterDatePickerDialog();
            dialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, action, startingTime);
            txt_start_date.ResignFirstResponder();
        }

        private void Btn_Saturday_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Saturday = SetSelected(_vm.Saturday);
            SetBackground(btn_saturday, _vm.Saturday);
        }

        private void Btn_Friday_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Friday = SetSelected(_vm.Friday);
            SetBackground(btn_friday, _vm.Friday);
        }

        private void Btn_Thrusday_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Thursday = SetSelected(_vm.Thursday);
            SetBackground(btn_Thrusday, _vm.Thursday);
        }

        private void Btn_Wednesday_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Wednesday = SetSelected(_vm.Wednesday);
            SetBackground(btn_wednesday, _vm.Wednesday);
        }

        private void Btn_Tuesday_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Tuesday = SetSelected(_vm.Tuesday);
            SetBackground(btn_tuesday, _vm.Tuesday);
        }

        private void Btn_Monday_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Monday = SetSelected(_vm.Monday);
            SetBackground(btn_monday, _vm.Monday);
        }

        private void Btn_Sunday_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Sunday = SetSelected(_vm.Sunday);
            SetBackground(btn_Sunday, _vm.Sunday);
        }

        private void IntialView()
        {
            buttonState(btn_monday);
            buttonState(btn_tuesday);
            buttonState(btn_wednesday);
            buttonState(btn_Thrusday);
            buttonState(btn_friday);
            buttonState(btn_saturday);
            buttonState(btn_Sunday);
        }

        void buttonState(UIButton btn)
        {
            btn.Layer.CornerRadius = 17;
            btn.Layer.BorderWidth = 1.0f;
            btn.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn.Layer.MasksToBounds = true;
        }

        private Boolean SetSelected(Boolean isSelected)
        {
            isSelected = !isSelected;
            return isSelected;
        }

        private void SetBackground(UIButton drawable, bool isSelected)
        {
            if (isSelected)
            {
                drawable.BackgroundColor = UIColor.FromRGB(0, 153, 204);
                drawable.SetTitleColor(UIColor.White, UIControlState.Normal);
                drawable.Layer.CornerRadius = 17;
                drawable.Layer.BorderWidth = 1.0f;
                drawable.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
                drawable.Layer.MasksToBounds = true;
            }
            else
            {
                drawable.BackgroundColor = UIColor.White;
                drawable.SetTitleColor(UIColor.Black, UIControlState.Normal);
                drawable.Layer.CornerRadius = 17;
                drawable.Layer.BorderWidth = 1.0f;
                drawable.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
                drawable.Layer.MasksToBounds = true;
            }
        }

        private void InitViews()
        {
            ProgressBarLevel progressBarLevel = ProgressBarLevel.Create();
            progressBarLevel.label1.Text = "Location Details";
            progressBarLevel.label2.Text = "Officer Duty/ Facility Details";
            progressBarLevel.label3.Text = "Company Contact Details";
            progressBarLevel.firstBtn.Selected = true;
            progressBarLevel.secondBtn.Selected = true;
            progressBarLevel.thirdBtn.Selected = false;
            progressBarLevel.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            progressBarLevel.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            progressBarLevel.Frame = progressLevelView.Bounds;
            progressLevelView.AddSubview(progressBarLevel);

            //Phone Access
            Secyurity_Phone_access_Yes.TouchUpInside += Secyurity_Phone_Access_Yes_TouchUpInside;
            Secyurity_Phone_access_No.TouchUpInside += Secyurity_Phone_Access_No_TouchUpInside;

            //Restroom
            restroom_yes.TouchUpInside += Restroom_Yes_TouchUpInside;
            restroom_no.TouchUpInside += Restroom_No_TouchUpInside;

            //Radio
            Radio_yes.TouchUpInside += Radio_Yes_TouchUpInside;
            Radio_no.TouchUpInside += Radio_No_TouchUpInside;
        }

        private void Secyurity_Phone_Access_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SecurityOfficerHasAccesstoPhone = "No";
            UpdateRadioButton(Secyurity_Phone_access_No, Secyurity_Phone_access_Yes);
        }

        private void Secyurity_Phone_Access_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SecurityOfficerHasAccesstoPhone = "Yes";
            UpdateRadioButton(Secyurity_Phone_access_Yes, Secyurity_Phone_access_No);
        }

        private void Radio_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Radio = "No";
            UpdateRadioButton(Radio_no, Radio_yes);
        }

        private void Radio_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Radio = "Yes";
            UpdateRadioButton(Radio_yes, Radio_no);
        }

        private void Restroom_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.RestroomAvailable = "No";
            UpdateRadioButton(restroom_no, restroom_yes);
        }

        private void Restroom_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.RestroomAvailable = "Yes";
            UpdateRadioButton(restroom_yes, restroom_no);
        }

        private void UpdateRadioButton(UIButton SelectedButton, UIButton NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
        }

        private void InitBindings()
        {
            var set = this.CreateBindingSet<SecurityOfficerRequestFormFacilityDetailsViewController, SecurityOfficerRequestFormFacilityDetailsViewModel>();
            set.Bind(txt_phonenum).To(vm => vm.Phone);
            set.Bind(txt_post_duties).To(vm => vm.PostDutiesAndInstructions);
            set.Bind(btnNext).To(vm => vm.NavigateToContactDetailsCommand);
            set.Bind(btnPrevious).To(vm => vm.BackCommand);
            set.Apply();
        }

        private void SetTitle()
        {
            UIView[] subViews = TitleViewContainer.Subviews;
            UIView[] subChild = subViews[0].Subviews;

            foreach (var item in subChild)
            {
                if (item.Subviews[0].Tag == 110)
                {
                    var label = (UILabel)item.Subviews[0];
                    label.Text = "Add Security Officer Request";
                    break;
                }
            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_friday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_monday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_saturday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_Sunday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_Thrusday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_tuesday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_wednesday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btnNext { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btnPrevious { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel endDateTime_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel post_Duties_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView Radio_no { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView Radio_yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView restroom_no { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView restroom_yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView Secyurity_Phone_access_No { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView Secyurity_Phone_access_Yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel startDateTime_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_enddate { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_phonenum { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_post_duties { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_start_date { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_friday != null)
            {
                btn_friday.Dispose();
                btn_friday = null;
            }

            if (btn_monday != null)
            {
                btn_monday.Dispose();
                btn_monday = null;
            }

            if (btn_saturday != null)
            {
                btn_saturday.Dispose();
                btn_saturday = null;
            }

            if (btn_Sunday != null)
            {
                btn_Sunday.Dispose();
                btn_Sunday = null;
            }

            if (btn_Thrusday != null)
            {
                btn_Thrusday.Dispose();
                btn_Thrusday = null;
            }

            if (btn_tuesday != null)
            {
                btn_tuesday.Dispose();
                btn_tuesday = null;
            }

            if (btn_wednesday != null)
            {
                btn_wednesday.Dispose();
                btn_wednesday = null;
            }

            if (btnNext != null)
            {
                btnNext.Dispose();
                btnNext = null;
            }

            if (btnPrevious != null)
            {
                btnPrevious.Dispose();
                btnPrevious = null;
            }

            if (endDateTime_Caption != null)
            {
                endDateTime_Caption.Dispose();
                endDateTime_Caption = null;
            }

            if (post_Duties_Caption != null)
            {
                post_Duties_Caption.Dispose();
                post_Duties_Caption = null;
            }

            if (progressLevelView != null)
            {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (Radio_no != null)
            {
                Radio_no.Dispose();
                Radio_no = null;
            }

            if (Radio_yes != null)
            {
                Radio_yes.Dispose();
                Radio_yes = null;
            }

            if (restroom_no != null)
            {
                restroom_no.Dispose();
                restroom_no = null;
            }

            if (restroom_yes != null)
            {
                restroom_yes.Dispose();
                restroom_yes = null;
            }

            if (Secyurity_Phone_access_No != null)
            {
                Secyurity_Phone_access_No.Dispose();
                Secyurity_Phone_access_No = null;
            }

            if (Secyurity_Phone_access_Yes != null)
            {
                Secyurity_Phone_access_Yes.Dispose();
                Secyurity_Phone_access_Yes = null;
            }

            if (startDateTime_caption != null)
            {
                startDateTime_caption.Dispose();
                startDateTime_caption = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_enddate != null)
            {
                txt_enddate.Dispose();
                txt_enddate = null;
            }

            if (txt_phonenum != null)
            {
                txt_phonenum.Dispose();
                txt_phonenum = null;
            }

            if (txt_post_duties != null)
            {
                txt_post_duties.Dispose();
                txt_post_duties = null;
            }

            if (txt_start_date != null)
            {
                txt_start_date.Dispose();
                txt_start_date = null;
            }
        }

    }


}
