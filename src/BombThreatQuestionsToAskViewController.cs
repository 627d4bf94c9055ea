using System;
using System.CodeDom.Compiler;
using CoreGraphics;
using CoreText;
using Foundation;
using BraveRel.Core.ViewModels.BombThreatReport;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "BombThreatReport")]
    [Register("BombThreatQuestionsToAskViewController")]
    public class BombThreatQuestionsToAskViewController : BaseMvxViewController<BombThreatQuestionsToAskViewModel>
    {
        BombThreatQuestionsToAskViewModel _vm;

        public BombThreatQuestionsToAskViewController(IntPtr handle) : base(handle)
        {

        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<BombThreatQuestionsToAskViewModel>();
            }
            _vm = (BombThreatQuestionsToAskViewModel)ViewModel;

            InitViews();
            InitBindings();
            InitEvents();
            SetTitle();
        }

        private void InitViews()
        {
            SetMandotoryFieldLabel(label_Name_Hint, "<font color='#000000'>Your name </font><font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(label_Address_Hint, "<font color='#000000'>Your address </font><font color='#ff4d4d'>*</font>");

            ProgressBarLevel progressbar = ProgressBarLevel.Create();

            progressbar.label2.TextColor = UIColor.FromRGB(118, 188, 33);

            progressbar.firstBtn.Selected = true;
            progressbar.secondBtn.Selected = true;
            progressbar.thirdBtn.Selected = false;
            progressbar.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            progressLevelView.AddSubview(progressbar);

            progressbar.Frame = progressLevelView.Bounds;
        }

        private void InitEvents()
        {
            bombplace_no.TouchUpInside += Bombplace_No_TouchUpInside;
            bombplace_yes.TouchUpInside += Bombplace_Yes_TouchUpInside;
            payphone_yes.TouchUpInside += Payphone_Yes_TouchUpInside;
            payphone_no.TouchUpInside += Payphone_No_TouchUpInside;
            gender_male.TouchUpInside += Gender_Male_TouchUpInside;
            gender_unknown.TouchUpInside += Gender_Unknown_TouchUpInside;
            gender_female.TouchUpInside += Gender_Female_TouchUpInside;
        }

        private void Gender_Female_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SexOfCaller = "Female";
            UpdateRadioButtonThree(gender_female, gender_male, gender_unknown);
        }

        private void Gender_Unknown_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SexOfCaller = "Unknown";
            UpdateRadioButtonThree(gender_unknown, gender_male, gender_female);
        }

        private void Gender_Male_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SexOfCaller = "Male";
            UpdateRadioButtonThree(gender_male, gender_unknown, gender_female);
        }

        private void InitBindings()
        {
            var set = this.CreateBindingSet<BombThreatQuestionsToAskViewController, BombThreatQuestionsToAskViewModel>();

            set.Bind(btnNavigateNext).To(vm => vm.NavigateToRemaksCommand);

            set.Bind(btnNavigatePrevious).To(vm => vm.NavigateToCallerDetailsCommand);

            set.Bind(txt_gng_to_explode).To(vm=>vm.WhenToExplode);

            set.Bind(txt_right_now).To(vm=>vm.WhereItIsRightNow);

            set.Bind(txt_looks_like).To(vm=>vm.LooksLike);

            set.Bind(txt_kind_of_bomb).To(vm=>vm.KindofBomb);

            set.Bind(txt_cause_to_explode).To(vm=>vm.CauseExplode);

            set.Bind(txt_why).To(vm=>vm.Why);

            set.Bind(txt_name).To(vm=>vm.YourName);

            set.Bind(txt_address).To(vm=>vm.YourAddress);

            set.Bind(txt_location_num).To(vm=>vm.LocationOrNumber);

            set.Bind(txt_race_of_caller).To(vm=>vm.RaceOfCaller);

            set.Bind(txt_age_of_caller).To(vm=>vm.AgeOfCaller);

            set.Apply();

        }

        private void SetTitle()
        {
            UIView[] parentview = TitleViewContainer.Subviews;
            UIView[] subviews = parentview[0].Subviews;
            foreach (var item in subviews)
            {
                if (item.Subviews[0].Tag == 110)
                {
                    var label = (UILabel)item.Subviews[0];
                    label.Text = "Add Bomb Threat Report";
                    return;
                }
            }
        }
        private void Bombplace_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.BombPlaced = "Yes";
            UpdateRadioButton(bombplace_yes, bombplace_no);
        }

        private void Bombplace_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.BombPlaced = "No";
            UpdateRadioButton(bombplace_no, bombplace_yes);
        }

        private void Payphone_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.PayPhone = "Yes";
            UpdateRadioButton(payphone_yes, payphone_no);
        }

        private void Payphone_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.PayPhone = "No";
            UpdateRadioButton(payphone_no, payphone_yes);
        }

        private void UpdateRadioButton(UIButton SelectedButton, UIButton NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
        }
        private void UpdateRadioButtonThree(UIButton SelectedButton1, UIButton NormalButton1, UIButton NormalButton2)
        {
            SelectedButton1.Selected = true;
            NormalButton1.Selected = false;
            NormalButton2.Selected = false;
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView bombplace_no { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView bombplace_yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btnNavigateNext { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btnNavigatePrevious { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView Content_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView gender_female { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView gender_male { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView gender_unknown { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel label_Address_Hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel label_Name_Hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView payphone_no { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView payphone_yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        ProgressLevelView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIScrollView scrollview { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_address { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_age_of_caller { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_cause_to_explode { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_gng_to_explode { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_kind_of_bomb { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_location_num { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_looks_like { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_name { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_race_of_caller { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_right_now { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_why { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (bombplace_no != null)
            {
                bombplace_no.Dispose();
                bombplace_no = null;
            }

            if (bombplace_yes != null)
            {
                bombplace_yes.Dispose();
                bombplace_yes = null;
            }

            if (btnNavigateNext != null)
            {
                btnNavigateNext.Dispose();
                btnNavigateNext = null;
            }

            if (btnNavigatePrevious != null)
            {
                btnNavigatePrevious.Dispose();
                btnNavigatePrevious = null;
            }

            if (Content_view != null)
            {
                Content_view.Dispose();
                Content_view = null;
            }

            if (gender_female != null)
            {
                gender_female.Dispose();
                gender_female = null;
            }

            if (gender_male != null)
            {
                gender_male.Dispose();
                gender_male = null;
            }

            if (gender_unknown != null)
            {
                gender_unknown.Dispose();
                gender_unknown = null;
            }

            if (label_Address_Hint != null)
            {
                label_Address_Hint.Dispose();
                label_Address_Hint = null;
            }

            if (label_Name_Hint != null)
            {
                label_Name_Hint.Dispose();
                label_Name_Hint = null;
            }

            if (payphone_no != null)
            {
                payphone_no.Dispose();
                payphone_no = null;
            }

            if (payphone_yes != null)
            {
                payphone_yes.Dispose();
                payphone_yes = null;
            }

            if (progressLevelView != null)
            {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (scrollview != null)
            {
                scrollview.Dispose();
                scrollview = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_address != null)
            {
                txt_address.Dispose();
                txt_address = null;
            }

            if (txt_age_of_caller != null)
            {
                txt_age_of_caller.Dispose();
                txt_age_of_caller = null;
            }

            if (txt_cause_to_explode != null)
            {
                txt_cause_to_explode.Dispose();
                txt_cause_to_explode = null;
            }

            if (txt_gng_to_explode != null)
            {
                txt_gng_to_explode.Dispose();
                txt_gng_to_explode = null;
            }

            if (txt_kind_of_bomb != null)
            {
                txt_kind_of_bomb.Dispose();
                txt_kind_of_bomb = null;
            }

            if (txt_location_num != null)
            {
                txt_location_num.Dispose();
                txt_location_num = null;
            }

            if (txt_looks_like != null)
            {
                txt_looks_like.Dispose();
                txt_looks_like = null;
            }

            if (txt_name != null)
            {
                txt_name.Dispose();
                txt_name = null;
            }

            if (txt_race_of_caller != null)
            {
                txt_race_of_caller.Dispose();
                txt_race_of_caller = null;
            }

            if (txt_right_now != null)
            {
                txt_right_now.Dispose();
                txt_right_now = null;
            }

            if (txt_why != null)
            {
                txt_why.Dispose();
                txt_why = null;
            }
        }
    }
}
