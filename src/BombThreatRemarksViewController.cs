/*
 * Runs the last step of the bomb threat report form. ViewDidLoad first makes sure a view model
 * exists, then sets up the progress header and the required-date label, binds the input fields,
 * and sets the header title, in that order. The date field cannot be typed into. Its value comes
 * from a date picker, which writes both a short date string and a time-free DateTime to the view
 * model. Submit closes every input, then runs the view model's SaveBombThreatReport command.
 */
using Foundation;
using System;
using UIKit;
using BraveRel.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using BraveRel.iOS.Constants;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using BraveRel.iOS.CustomControls;
using BraveRel.Core.ViewModels.BombThreatReport;
using System.Globalization;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = Constants.Storyboard.BombThreatReport)]
    [Register("BombThreatRemarksViewController")]
    public partial class BombThreatRemarksViewController : BraveRel.iOS.ViewController.Base.BaseMvxViewController<BombThreatRemarksViewModel>
    {
        /// <summary>
        /// Typed copy of ViewModel, set in ViewDidLoad. The date picker callback and the submit
        /// handler read it, so they depend on ViewDidLoad having run first.
        /// </summary>
        private BombThreatRemarksViewModel _vm;
        public BombThreatRemarksViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // When no view model was supplied, one is built from the IoC container so the bindings
            // below have a source.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<BombThreatRemarksViewModel>();
            }
            _vm = (BombThreatRemarksViewModel)ViewModel;

            InitViews();
            InitBindings();
            SetTitle();


        }

        private void InitViews()
        {
            // The created progress view is sized to the outlet's bounds. Selecting all three
            // buttons and giving labels 2 and 3 and both connector lines the same accent color
            // marks this screen as the third step reached.
            var view = ProgressBarLevel.Create();
            progressLevelView.AddSubview(view);

            view.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            view.label3.TextColor = UIColor.FromRGB(118, 188, 33);
            view.firstBtn.Selected = true;
            view.secondBtn.Selected = true;
            view.thirdBtn.Selected = true;
            view.ProgressLine_one.BackgroundColor= UIColor.FromRGB(118, 188, 33);
            view.ProgressLine_Two.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            view.Frame = progressLevelView.Bounds;

            // The date label is set from HTML-style markup, with a colored asterisk after the text
            // to mark the field as required.
            SetMandotoryFieldLabel(lable_Date_hint, "<font color='#000000'>Date </font> <font color='#ff4d4d'>*</font>");
            
        }

        private void InitBindings()
        {
            // Each text field is bound to a view model string, and Previous is bound to
            // BackCommand. None of these bindings take effect until Apply runs.
            var set = this.CreateBindingSet<BombThreatRemarksViewController, BombThreatRemarksViewModel>();
            set.Bind(txt_remarks).To(vm => vm.Remarks);
            set.Bind(txt_date).To(vm => vm.DateofCall);
            set.Bind(txt_name_person).To(vm => vm.PersonRecievingCall);
            set.Bind(txt_call_recieved_at).To(vm => vm.NumberCallRecieved);
            set.Bind(txt_title).To(vm => vm.Title);
            set.Bind(txt_police_agency_called).To(vm => vm.PoliceAgencyCalled);
            set.Bind(txt_home_phone).To(vm => vm.HomePhone);
            set.Bind(txt_poilice_case_num).To(vm => vm.PoliceCaseNumber);
            set.Bind(btnPrevious).To(vm => vm.BackCommand);
            set.Apply();

            btnSubmit.TouchUpInside += BtnSubmit_TouchUpInside;
            txt_date.EditingDidBegin += Txt_Date_EditingDidBegin;

            // Rejecting every character change blocks typing, so the field's value can only come
            // from the picker.
            txt_date.ShouldChangeCharacters += (textField, range, replacementString) =>{
                return false;
                };

        }


        /// <summary>
        /// Each time editing begins, a picker opens preset to the current date. Resigning right
        /// after Show stops the keyboard from appearing under the picker.
        /// </summary>
        private void Txt_Date_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime _currentDate = DateTime.Now;
            
            DatePickerDialog picker = new DatePickerDialog();
            picker.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, ((DateTime dt) =>
            {

                // On Done, three values are written. The field shows the full DateTime.ToString()
                // form, DateofCall gets the short date string, and DateofCallDateTime gets the
                // date with its time removed.
                txt_date.Text = dt.ToString();
                _vm.DateofCall = dt.ToShortDateString();
                _vm.DateofCallDateTime = DateFormaterBomb(dt);
                txt_date.ResignFirstResponder();
            }), _currentDate, null, null);
            txt_date.ResignFirstResponder();

        }

        
        /// <summary>
        /// Rebuilds the date as zero-padded MM/dd/yyyy text, then parses it with the invariant
        /// culture, which gives midnight of the same day. For example, month 3, day 9 at 14:05
        /// becomes "03/09/" plus the year, and parses back to 00:00 on that day.
        /// </summary>
        public static DateTime DateFormaterBomb(DateTime date)
        {
            var convert=date.Month.ToString().PadLeft(2, '0') + "/" + date.Day.ToString().PadLeft(2, '0') + "/" + date.Year.ToString();
            return DateTime.ParseExact(convert, "MM/dd/yyyy", CultureInfo.InvariantCulture);
        }
        void BtnSubmit_TouchUpInside(object sender, EventArgs e)
        {
            // Every input resigns first responder so the keyboard is dismissed before the save
            // command runs.
            txt_remarks.ResignFirstResponder();
            txt_date.ResignFirstResponder();
            txt_name_person.ResignFirstResponder();
            txt_call_recieved_at.ResignFirstResponder();
            txt_title.ResignFirstResponder();
            txt_police_agency_called.ResignFirstResponder();
            txt_home_phone.ResignFirstResponder();
            txt_poilice_case_num.ResignFirstResponder();
            _vm.SaveBombThreatReport.Execute();
        }

        /// <summary>
        /// Searches the first child of TitleViewContainer: for each of its subviews, it checks that
        /// subview's own first subview for tag 110 and labels the first match. It assumes the
        /// container has a child and that each view checked has at least one subview.
        /// </summary>
        private void SetTitle()
        {
            var customViews = TitleViewContainer.Subviews;
            var embeddedSubviews = customViews[0].Subviews;
            foreach (var view in embeddedSubviews)
            {
                if (view.Subviews[0].Tag == 110)
                {
                    var viewAsLabel = (UILabel)view.Subviews[0];
                    viewAsLabel.Text = "Add Bomb Threat Report";
                    break;
                }
            }
        }
    }
}
