/*
 * Drives the recurring-visit step of visitor pre-registration, which has two modes: a weekly
 * schedule built from day-of-week toggles with start and end dates and times, and a table of
 * additional one-off visits, each with a start and end date-time. The text fields never accept
 * typing. Each one opens PreRegisterDatePickerDialog and writes the formatted pick both into the
 * field and into the shared view model held in _vm. The additional-visit table reads a snapshot of
 * the view model's AdditionalVisitList, so it is rebuilt after each add and after each RemoveObj
 * callback from its data source. The mode toggles switch the visible panel and set
 * isAdditionalVisitEnabled, and both submit buttons run the same command.
 */
using System;
using System.Linq;
using CoreGraphics;
using BraveRel.Core.ViewModels.PreVisitRegister;
using Foundation;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.PreRegisterVisitor.DataSource;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using UIKit;
using BraveRel.iOS.ViewController.PreRegisterVisitor.Interfaces;
using System.Collections.Generic;
using BraveRel.Contracts.Model.PreRegisterVisitor;
using System.Globalization;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "PreRegisterVisitor")]
    [Register("PreRegisterVisitorRecurringVisitViewController")]
    public partial class PreRegisterVisitorRecurringVisitViewController : MvxViewController<PreRegisterVisitorRecurringVisitViewModel>, IRemoveItem
    {
        /// <summary>
        /// Assigned once in ViewDidLoad before any handler is wired, so every handler below can
        /// read it without a null check.
        /// </summary>
        PreRegisterVisitorRecurringVisitViewModel _vm ;
        /// <summary>
        /// Created in NavBar; their Clicked handlers forward to the view model's navigation
        /// commands.
        /// </summary>
        protected UIBarButtonItem homeButtonCustom;
        protected UIBarButtonItem notificationButtonCustom;
        public PreRegisterVisitorRecurringVisitViewController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// The order matters: the base loads the navigated view model, and _vm must be assigned
        /// before the bindings and events that use it are wired. customNavigationBar reads
        /// NavigationController, so this screen must be shown inside a navigation controller.
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Covers a controller created without navigation supplying a view model; one is built
            // through the IoC container so _vm is always set afterwards.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<PreRegisterVisitorRecurringVisitViewModel>();
            }

            _vm = ViewModel;
            customNavigationBar();

            IntialButtonState();
            InitBindings();
            InitEvents();
            IntialView();
            SetTitle();
            NavBar();
        }

        /// <summary>
        /// Sets the starting mode to additional visits: additional_view is shown, that toggle is
        /// filled blue with a white title, and the weekly toggle is white with a black title.
        /// </summary>
        private void IntialView()
        {
            //corner button borders
            btn_sunday.Layer.CornerRadius = 17;
            btn_sunday.Layer.BorderWidth = 1;
            btn_sunday.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_sunday.Layer.MasksToBounds = true;
            btn_monday.Layer.CornerRadius = 17;
            btn_monday.Layer.BorderWidth = 1;
            btn_monday.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_monday.Layer.MasksToBounds = true;
            btn_tuesday.Layer.CornerRadius = 17;
            btn_tuesday.Layer.BorderWidth = 1;
            btn_tuesday.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_tuesday.Layer.MasksToBounds = true;
            btn_wednesday.Layer.CornerRadius = 17;
            btn_wednesday.Layer.BorderWidth = 1;
            btn_wednesday.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_wednesday.Layer.MasksToBounds = true;
            btn_thursday.Layer.CornerRadius = 17;
            btn_thursday.Layer.BorderWidth = 1;
            btn_thursday.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_thursday.Layer.MasksToBounds = true;
            btn_friday.Layer.CornerRadius = 17;
            btn_friday.Layer.BorderWidth = 1;
            btn_friday.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_friday.Layer.MasksToBounds = true;
            btn_saturday.Layer.CornerRadius = 17;
            btn_saturday.Layer.BorderWidth = 1;
            btn_saturday.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_saturday.Layer.MasksToBounds = true;

            btn_weeklyVisit_Bool.BackgroundColor = UIColor.White;
            btn_weeklyVisit_Bool.SetTitleColor(UIColor.Black, UIControlState.Normal);
            btn_weeklyVisit_Bool.Layer.BorderWidth = 1;
            btn_weeklyVisit_Bool.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_additional_visit_Bool.BackgroundColor = UIColor.FromRGB(0, 153, 204);
            btn_additional_visit_Bool.SetTitleColor(UIColor.Black, UIControlState.Normal);
            btn_additional_visit_Bool.Layer.BorderWidth = 1;
            btn_additional_visit_Bool.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            additional_view.Hidden = false;
            // This overrides the black title set a few lines above, so the selected toggle reads
            // white on blue.
            btn_additional_visit_Bool.SetTitleColor(UIColor.White, UIControlState.Normal);


            // The progress bar marks this as the third step, with the first two step buttons shown
            // as done. It fills progress_view, taking its bounds.
            ProgressBarLevel progressBar = ProgressBarLevel.Create();
            progressBar.label1.Text = "Visit Details";
            progressBar.label2.Text = "Visitor";
            progressBar.label3.Text = "Recurring Visit";
            progressBar.firstBtn.Selected = true;
            progressBar.secondBtn.Selected = true;
            progressBar.ProgressLine_one.BackgroundColor = UIColor.FromRGB(1, 150, 214);
            progressBar.label2.TextColor = UIColor.FromRGB(1, 150, 214);
            progressBar.label3.TextColor = UIColor.FromRGB(1, 150, 214);
            progressBar.Frame = progress_view.Bounds;
            progress_view.AddSubview(progressBar);
        }

        /// <summary>
        /// Every text field gets the same two handlers. EditingDidBegin opens a picker.
        /// ShouldChangeCharacters returns false, which rejects typing and pasting, so field text
        /// changes only through the picker callbacks.
        /// </summary>
        private void InitEvents()
        {
            btn_sunday.TouchUpInside += Btn_Sunday_TouchUpInside;
            btn_monday.TouchUpInside += Btn_Monday_TouchUpInside;
            btn_tuesday.TouchUpInside += Btn_Tuesday_TouchUpInside;
            btn_wednesday.TouchUpInside += Btn_Wednesday_TouchUpInside;
            btn_thursday.TouchUpInside += Btn_Thursday_TouchUpInside;
            btn_friday.TouchUpInside += Btn_Friday_TouchUpInside;
            btn_saturday.TouchUpInside += Btn_Saturday_TouchUpInside;
            // These two toggles get a second handler in InitBindings. That one was subscribed
            // first, so on a tap the view model flag is set before the panel switch below runs.
            btn_weeklyVisit_Bool.TouchUpInside += Btn_WeeklyVisit_TouchUpInside;
            btn_additional_visit_Bool.TouchUpInside += Btn_Additional_Visit_TouchUpInside;
            txt_Start_Time.EditingDidBegin += Txt_Start_Time_EditingDidBegin;
            txt_Start_Time.ShouldChangeCharacters += (textField, range, replacementString) => false;
            txt_End_Time.EditingDidBegin += Txt_End_Time_EditingDidBegin;
            txt_End_Time.ShouldChangeCharacters += (textField, range, replacementString) => false;
            txt_scheduled_start_date.EditingDidBegin += Txt_Scheduled_Start_Date_EditingDidBegin;
            txt_scheduled_start_date.ShouldChangeCharacters += (textField, range, replacementString) => false;
            txt_scheduled_end_date.EditingDidBegin += Txt_Scheduled_End_Date_EditingDidBegin;
            txt_scheduled_end_date.ShouldChangeCharacters += (textField, range, replacementString) => false;
            txt_scheduled_Start_time.EditingDidBegin += Txt_Scheduled_Start_Time_EditingDidBegin;
            txt_scheduled_Start_time.ShouldChangeCharacters += (textField, range, replacementString) => false;
            txt_Scheduled_end_time.EditingDidBegin += Txt_Scheduled_End_Time_EditingDidBegin;
            txt_Scheduled_end_time.ShouldChangeCharacters += (textField, range, replacementString) => false;
        }

        /// <summary>
        /// Drops seconds and fractions, then rounds the minute up to the next multiple of 15. For
        /// example, 10:07:45 becomes 10:07:00 + 8 = 10:15, 10:45:30 stays 10:45, and 23:52 becomes
        /// 00:00 on the next day because AddMinutes carries into the hour and date. It is used only
        /// as a picker's starting value.
        /// </summary>
        public DateTime TimeRoundUp(DateTime input)
        {
            var r = new DateTime(input.Year, input.Month, input.Day, input.Hour, input.Minute, 0);
            return r.AddMinutes((input.Minute % 15 == 0) ? 0 : 15 - input.Minute % 15);
        }

        /// <summary>
        /// Opens a time-mode picker that starts at now rounded up. On Done it stores a 12-hour
        /// "hh:mm tt" string in the field and in WeeklyVisitEndTime. No culture is passed, so the
        /// AM/PM designator follows the device culture. The ResignFirstResponder after Show ends
        /// editing at once, so the field does not stay in edit mode behind the dialog.
        /// </summary>
        private void Txt_Scheduled_End_Time_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;
            var timeDialog = new PreRegisterDatePickerDialog();
            timeDialog.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dt) =>
            {
                txt_Scheduled_end_time.Text = dt.ToString("hh:mm tt");
                _vm.WeeklyVisitEndTime = dt.ToString("hh:mm tt");
                txt_Scheduled_end_time.ResignFirstResponder();
            }, TimeRoundUp(startingTime));
            txt_Scheduled_end_time.ResignFirstResponder();
        }

        /// <summary>
        /// Mirrors the end-time handler but writes WeeklyVisitStartTime. Nothing here compares the
        /// start time with the end time.
        /// </summary>
        private void Txt_Scheduled_Start_Time_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;
            var timeDialog = new PreRegisterDatePickerDialog();
            timeDialog.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dt) =>
            {
                txt_scheduled_Start_time.Text = dt.ToString("hh:mm tt");
                _vm.WeeklyVisitStartTime = dt.ToString("hh:mm tt");
                txt_scheduled_Start_time.ResignFirstResponder();
            }, TimeRoundUp(startingTime));
            txt_scheduled_Start_time.ResignFirstResponder();
        }

        /// <summary>
        /// Opens a date-mode picker starting at the current moment, not rounded, and stores
        /// "MM/dd/yyyy" in WeeklyVisitEndDate. With no culture given, "/" is replaced by the device
        /// culture's date separator.
        /// </summary>
        private void Txt_Scheduled_End_Date_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;
            var dateDialog = new PreRegisterDatePickerDialog();
            dateDialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (dt) =>
            {
                txt_scheduled_end_date.Text = dt.ToString("MM/dd/yyyy");
                _vm.WeeklyVisitEndDate = dt.ToString("MM/dd/yyyy");
                txt_scheduled_end_date.ResignFirstResponder();
            }, startingTime);
            txt_scheduled_end_date.ResignFirstResponder();
        }

        /// <summary>
        /// Mirrors the end-date handler but writes WeeklyVisitStartDate. The order of the start and
        /// end dates is not checked here.
        /// </summary>
        private void Txt_Scheduled_Start_Date_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;
            var dateDialog = new PreRegisterDatePickerDialog();
            dateDialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (dt) =>
            {
                txt_scheduled_start_date.Text = dt.ToString("MM/dd/yyyy");
                _vm.WeeklyVisitStartDate = dt.ToString("MM/dd/yyyy");
                txt_scheduled_start_date.ResignFirstResponder();
            }, startingTime);
            txt_scheduled_start_date.ResignFirstResponder();
        }

        /// <summary>
        /// Takes two steps: a date picker first, then, inside its Done callback, a time picker
        /// starting at now rounded up. The combined text goes to the field and to
        /// AdditionalVisitEndDateTime. The add-visit handler in InitBindings later clears this
        /// field.
        /// </summary>
        private void Txt_End_Time_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;

            var dateDialog = new PreRegisterDatePickerDialog();
            dateDialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (dt) =>
            {
                var selectedDate = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                var timeDialog = new PreRegisterDatePickerDialog();
                timeDialog.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dateTime =>
                {
                    // This builds "MM/dd/yyyy hh:mm tt". Both parts use the invariant culture,
                    // and the same pattern is parsed back just below. If the pattern here changes,
                    // the ParseExact format has to change with it, or ParseExact throws
                    // FormatException.
                    var t = selectedDate + " " + dateTime.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                    txt_End_Time.Text = t;

                    DateTime dateValue = DateTime.ParseExact(t, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);

                    _vm.AdditionalVisitEndDateTime = txt_End_Time.Text;
                    txt_End_Time.ResignFirstResponder();
                }), TimeRoundUp(startingTime));
                // Runs as soon as the time dialog is shown, before any time is picked, so the
                // field stays out of edit mode between the two dialogs.
                txt_End_Time.ResignFirstResponder();
            }, startingTime);
            txt_End_Time.ResignFirstResponder();
        }

        /// <summary>
        /// Mirrors the end-time handler: a date pick, then a time pick, combined into
        /// AdditionalVisitStartDateTime.
        /// </summary>
        private void Txt_Start_Time_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime startingTime = DateTime.Now;

            var dateDialog = new PreRegisterDatePickerDialog();
            dateDialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (dt) =>
            {
                var selectedDate = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                var timeDialog = new PreRegisterDatePickerDialog();
                timeDialog.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dateTime =>
                {
                    // Uses the same invariant-culture "MM/dd/yyyy hh:mm tt" round trip as the
                    // end-time handler, so the two patterns must change together here as well.
                    var t = selectedDate+" "+ dateTime.ToString("hh:mm tt", CultureInfo.InvariantCulture);
                    txt_Start_Time.Text = t;

                    DateTime dateValue =DateTime.ParseExact(t, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);

                    _vm.AdditionalVisitStartDateTime =txt_Start_Time.Text;
                    txt_Start_Time.ResignFirstResponder();
                }), TimeRoundUp(startingTime));
                txt_Start_Time.ResignFirstResponder();
            }, startingTime);
            txt_Start_Time.ResignFirstResponder();

        }
   

        /// <summary>
        /// Each day handler flips its own view model flag through SetSelected, then restyles from
        /// the new value, so the button's look always follows the flag. For example, Saturday false
        /// becomes true and turns blue with a white title; a second tap makes it false and white
        /// again.
        /// </summary>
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

        private void Btn_Thursday_TouchUpInside(object sender, EventArgs e)
        {
            _vm.Thursday = SetSelected(_vm.Thursday);
            SetBackground(btn_thursday, _vm.Thursday);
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
            SetBackground(btn_sunday, _vm.Sunday);
        }

        /// <summary>
        /// Switches to additional-visit mode: it shows additional_view, hides weekly_view, swaps
        /// the toggle styles and sets height_contraint to 750, against 610 in weekly mode.
        /// </summary>
        private void Btn_Additional_Visit_TouchUpInside(object sender, EventArgs e)
        {
            additional_view.Hidden = false;
            weekly_view.Hidden = true;
            btn_weeklyVisit_Bool.BackgroundColor = UIColor.White;
            btn_weeklyVisit_Bool.SetTitleColor(UIColor.Black, UIControlState.Normal);
            btn_weeklyVisit_Bool.Layer.BorderWidth = 1;
            btn_weeklyVisit_Bool.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_additional_visit_Bool.BackgroundColor = UIColor.FromRGB(0, 153, 204);
            btn_additional_visit_Bool.SetTitleColor(UIColor.White, UIControlState.Normal);
            btn_additional_visit_Bool.Layer.BorderWidth = 1;
            btn_additional_visit_Bool.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            height_contraint.Constant = 750;
        }

        /// <summary>
        /// Switches to weekly mode, the reverse of the handler above, with a height constant of
        /// 610.
        /// </summary>
        private void Btn_WeeklyVisit_TouchUpInside(object sender, EventArgs e)
        {
            additional_view.Hidden = true;
            weekly_view.Hidden = false;
            btn_additional_visit_Bool.BackgroundColor = UIColor.White;
            btn_additional_visit_Bool.SetTitleColor(UIColor.Black, UIControlState.Normal);
            btn_additional_visit_Bool.Layer.BorderWidth = 1;
            btn_additional_visit_Bool.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn_weeklyVisit_Bool.BackgroundColor = UIColor.FromRGB(0, 153, 204);
            btn_weeklyVisit_Bool.SetTitleColor(UIColor.White, UIControlState.Normal);
            btn_weeklyVisit_Bool.Layer.BorderWidth = 1;
            btn_weeklyVisit_Bool.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            height_contraint.Constant = 610;

        }

        /// <summary>
        /// Gives all seven day buttons the shared rounded outline. Their selected look is applied
        /// only by SetBackground on a tap.
        /// </summary>
        private void IntialButtonState()
        {
            buttonState(btn_monday);
            buttonState(btn_tuesday);
            buttonState(btn_wednesday);
            buttonState(btn_thursday);
            buttonState(btn_friday);
            buttonState(btn_saturday);
            buttonState(btn_sunday);
            SetSelected(true);
        }

        /// <summary>
        /// Returns the negation of its argument and changes no state, so a caller must assign the
        /// result back, as the day handlers do.
        /// </summary>
        private bool SetSelected(bool isSelected)
        {
            isSelected = !isSelected;
            return isSelected;
        }

        /// <summary>
        /// A corner radius of 17 with MasksToBounds clips the background fill to the rounded shape.
        /// SetBackground reapplies these same values.
        /// </summary>
        private void buttonState(UIButton btn)
        {
            btn.Layer.CornerRadius = 17;
            btn.Layer.BorderWidth = 1;
            btn.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
            btn.Layer.MasksToBounds = true;
        }

        /// <summary>
        /// A selected button gets a blue fill and white title; an unselected one gets a white fill
        /// and black title. Both branches restate the border and corner values, so the outline
        /// stays the same in either state.
        /// </summary>
        private void SetBackground(UIButton drawable, bool isSelected)
        {
            if (isSelected)
            {
                drawable.BackgroundColor = UIColor.FromRGB(0, 153, 204);
                drawable.SetTitleColor(UIColor.White, UIControlState.Normal);
                drawable.Layer.CornerRadius = 17;
                drawable.Layer.BorderWidth = 1;
                drawable.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
                drawable.Layer.MasksToBounds = true;
            }
            else
            {
                drawable.BackgroundColor = UIColor.White;
                drawable.SetTitleColor(UIColor.Black, UIControlState.Normal);
                drawable.Layer.CornerRadius = 17;
                drawable.Layer.BorderWidth = 1;
                drawable.Layer.BorderColor = UIColor.FromRGB(51, 153, 51).CGColor;
                drawable.Layer.MasksToBounds = true;
            }
        }

        /// <summary>
        /// The data source gets a ToList copy of AdditionalVisitList, plus this controller as
        /// IRemoveItem so rows can call RemoveObj. Because the source holds a copy, changes to the
        /// view model's list show only after a new source is made, as the add handler and RemoveObj
        /// do.
        /// </summary>
        private void InitBindings()
        {
            var source = new PreRegisterRecurringVisitDataSource(_vm.AdditionalVisitList.ToList(),this);

            tableView_Additional_Date.SeparatorColor = UIColor.Black;
            tableView_Additional_Date.Source = source;
            tableView_Additional_Date.BackgroundColor = UIColor.Clear;
            tableView_Additional_Date.RowHeight = 95;
            tableView_Additional_Date.Layer.CornerRadius = 5;
            tableView_Additional_Date.Layer.BorderColor = UIColor.Clear.CGColor;
            tableView_Additional_Date.Layer.BorderWidth = 5;
            tableView_Additional_Date.Layer.ShadowOpacity = 1.0f;
            tableView_Additional_Date.Layer.ShadowColor = UIColor.LightGray.CGColor;
            tableView_Additional_Date.Layer.ShadowRadius = 5;
            tableView_Additional_Date.Layer.MasksToBounds = true;
            this.View.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            // An empty footer view is the usual UIKit way to stop separator lines from drawing
            // below the last row.
            tableView_Additional_Date.TableFooterView = new UIView();
            tableView_Additional_Date.ReloadData();

            var set = this.CreateBindingSet<PreRegisterVisitorRecurringVisitViewController, PreRegisterVisitorRecurringVisitViewModel>();

            // Runs the add command, then rebuilds the source from a fresh snapshot so the new
            // visit appears. It then clears the two date-time fields for the next entry.
            btn_additional_Date.TouchUpInside += (sender, e) =>
            {
                _vm.AddAdditionalVisitsCommand.Execute();

                var source = new PreRegisterRecurringVisitDataSource(_vm.AdditionalVisitList.ToList(), this);
                tableView_Additional_Date.Source = source;
                tableView_Additional_Date.TableFooterView = new UIView();
                tableView_Additional_Date.ReloadData();

                txt_Start_Time.Text = string.Empty;
                txt_End_Time.Text = string.Empty;
            };

            // Each mode has its own back button, and both bind to the same BackCommand. The
            // bindings take effect at Apply.
            set.Bind(btn_previous).To(vm => vm.BackCommand);
            set.Bind(btn_previous_week).To(vm => vm.BackCommand);

            set.Apply();

            // Both panels submit through the same command. The chosen mode reaches the view model
            // only through isAdditionalVisitEnabled, which the toggle handlers below set.
            btn_submit_weekView.TouchUpInside += Btn_Submit_TouchUpInside;
            btn_submit_additionalView.TouchUpInside += Btn_Submit_AdditionalView_TouchUpInside;
            btn_additional_visit_Bool.TouchUpInside += Btn_Additional_Visit_Bool_TouchUpInside;
            btn_weeklyVisit_Bool.TouchUpInside += Btn_WeeklyVisit_Bool_TouchUpInside;
        }

        private void Btn_WeeklyVisit_Bool_TouchUpInside(object sender, EventArgs e)
        {
            _vm.isAdditionalVisitEnabled = false;
        }

        private void Btn_Additional_Visit_Bool_TouchUpInside(object sender, EventArgs e)
        {
            _vm.isAdditionalVisitEnabled = true;
        }

        private void Btn_Submit_AdditionalView_TouchUpInside(object sender, EventArgs e)
        {
           _vm.SubmitPreRegisterVisitorCommand.Execute();
        }

        private void Btn_Submit_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SubmitPreRegisterVisitorCommand.Execute();
        }

        /// <summary>
        /// UIKit lays out RightBarButtonItems from the right edge, so notifications sits outermost
        /// and home sits to its left.
        /// </summary>
        private void NavBar()
        {
            homeButtonCustom = new UIBarButtonItem(UIImage.FromBundle("home_icon"), UIBarButtonItemStyle.Plain, null);

            notificationButtonCustom = new UIBarButtonItem(UIImage.FromBundle("notifications_icon"), UIBarButtonItemStyle.Plain, null);

            NavigationItem.RightBarButtonItems = new UIBarButtonItem[] { notificationButtonCustom, homeButtonCustom };

            homeButtonCustom.Clicked += HomeButtonCustom_Clicked;
            notificationButtonCustom.Clicked += NotificationButtonCustom_Clicked;
        }

        private void NotificationButtonCustom_Clicked(object sender, EventArgs e)
        {
            _vm.NavigateToFeeds.Execute();
        }

        private void HomeButtonCustom_Clicked(object sender, EventArgs e)
        {
            _vm.NavigateToHome.Execute();
        }

        /// <summary>
        /// This is the IRemoveItem callback that the table's data source receives. It removes the
        /// row's item from the view model's list, then rebuilds the source from a new snapshot,
        /// because the current source still holds the old copy.
        /// </summary>
        public void RemoveObj(AdditionalVisitsList visitsList)
        {
            _vm.AdditionalVisitList.Remove(visitsList);

            var source = new PreRegisterRecurringVisitDataSource(_vm.AdditionalVisitList.ToList(), this);
            tableView_Additional_Date.Source = source;
            tableView_Additional_Date.TableFooterView = new UIView();
            tableView_Additional_Date.ReloadData();
        }

        /// <summary>
        /// Sets the logo image view itself as the navigation title view, with a fixed 100 by 100
        /// point frame. ScaleAspectFit keeps the logo's proportions inside that frame.
        /// </summary>
        public void customNavigationBar()
        {
            UIImage logo = UIImage.FromBundle("CSLogo");
            UIImageView NavBarImage = new UIImageView(logo);
            UIView titleViewData = new UIView();
            titleViewData.AddSubview(NavBarImage);
            nfloat navbarWidth = this.NavigationController.NavigationBar.Frame.Size.Width;
            nfloat navbarHeight = this.NavigationController.NavigationBar.Frame.Size.Height;
            nfloat imgWidthData = (navbarWidth)/12 - (logo.Size.Width/2);
            nfloat imgHtData = (navbarHeight)/12 - (logo.Size.Height/2);
            NavBarImage.Frame = new CoreGraphics.CGRect(0f, 0f, 100f,100f);
            NavBarImage.ContentMode = UIViewContentMode.ScaleAspectFit;
            this.NavigationItem.TitleView = NavBarImage;
        }

        /// <summary>
        /// Walks the children of titltle_view's first subview and sets the text of the first one
        /// whose own first subview has Tag 110, then stops. This depends on the storyboard layout.
        /// Missing subviews make the indexing throw IndexOutOfRangeException, and a tagged view
        /// that is not a UILabel makes the cast throw. If no view has the tag, nothing changes.
        /// </summary>
        void SetTitle()
        {

            var subviews = titltle_view.Subviews;
            var titleViews = subviews[0].Subviews;
            foreach(var view in titleViews)
            {
                if(view.Subviews[0].Tag== 110)
                {

                    var label = (UILabel)view.Subviews[0];
                    label.Text = "Add Pre-Register Visitor";
                    return;
                }
            }





        }
    }

}
