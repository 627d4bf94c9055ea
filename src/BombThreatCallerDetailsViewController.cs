using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using CoreGraphics;
using BraveRel.Core.ViewModels.BombThreatReport;
using BraveRel.iOS.CustomControls;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "BombThreatReport")]
    [Register("BombThreatCallerDetailsViewController")]
    public class BombThreatCallerDetailsViewController : ViewController.Base.BaseMvxViewController<BombThreatCallerDetailsViewModel>, BombThreatCallerDetailsViewController.SelectedCallerDetails
    {
        BombThreatCallerDetailsViewModel _vm;
        public List<Tuple<string, bool>> CallerVoiceList = new List<Tuple<string, bool>>()
        {
            Tuple.Create("Calm",false),
            Tuple.Create("Slow",false),
            Tuple.Create("Loud",false),
            Tuple.Create("Normal",false),
            Tuple.Create("Nasal",false),
            Tuple.Create("Clearing throat",false),
            Tuple.Create("Cracking throat",false),
            Tuple.Create("Accent",false),
            Tuple.Create("Angry",false),
            Tuple.Create("Rapid",false),
            Tuple.Create("Laughter",false),
            Tuple.Create("Distinct",false),
            Tuple.Create("Stutter",false),
            Tuple.Create("Deep",false),
            Tuple.Create("Deep breathing",false),
            Tuple.Create("Raspy",false),
            Tuple.Create("Disguised",false),
            Tuple.Create("Familiar",false),
            Tuple.Create("Excited",false),
            Tuple.Create("Soft",false),
            Tuple.Create("Crying",false),
            Tuple.Create("Slurred",false),
            Tuple.Create("Lisp",false),
            Tuple.Create("Ragged",false),
        };
        public static List<Tuple<string, bool>> BackgroundSoundsList = new List<Tuple<string, bool>>()
        {
            Tuple.Create("Street noises",false),
            Tuple.Create("PA System",false),
            Tuple.Create("Motor",false),
            Tuple.Create("Factory machines",false),
            Tuple.Create("Clear",false),
            Tuple.Create("Crockery",false),
            Tuple.Create("Music",false),
            Tuple.Create("Office Machinery",false),
            Tuple.Create("Animal noises",false),
            Tuple.Create("Static",false),
            Tuple.Create("Voices",false),
            Tuple.Create("House noises",false),
            Tuple.Create("Local",false),
            Tuple.Create("Long distance",false),
            Tuple.Create("Booth",false),
        };
        public static List<Tuple<string, bool>> ThreatLanguageList = new List<Tuple<string, bool>>()
        {
            Tuple.Create("Well spoken (educated) ",false),
            Tuple.Create("Irrational",false),
            Tuple.Create("Message read by threat maker",false),
            Tuple.Create("Incoherent",false),
            Tuple.Create("Foul",false),
            Tuple.Create("Taped",false),

        };
        protected UIBarButtonItem homeButtonCustom;
        protected UIBarButtonItem notificationButtonCustom;

        public BombThreatCallerDetailsViewController(IntPtr handle) : base(handle)
        {
        }

        private void TxtCallerVoice_EditingDidBegin(object sender, EventArgs e)
        {
            Helpers.Constants.BombThreatConstants.SelectedMenu = "Caller Voice";
            Helpers.Constants.BombThreatConstants.BombThreatCallerVoice = CallerVoiceList;
            CallerDetailViewController callerScreen = new CallerDetailViewController();
            callerScreen.ProvidesPresentationContextTransitionStyle = true;
            callerScreen.DefinesPresentationContext = true;
            callerScreen.ModalTransitionStyle = UIModalTransitionStyle.CrossDissolve;
            callerScreen.ModalPresentationStyle = UIModalPresentationStyle.PageSheet;
            callerScreen._SelectedCallerDetails = this;
            txt_CallerVoice.ResignFirstResponder();
            if (string.IsNullOrEmpty(txt_CallerVoice.Text))
                callerScreen.IsNew = true;
            else
                callerScreen.IsNew = false;
            this.PresentViewController(callerScreen, true, () => { });

        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            DismissKeyboardOnBackgroundTap();

            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<BombThreatCallerDetailsViewModel>();
            }
            _vm = (BombThreatCallerDetailsViewModel)ViewModel;
            ControllerName = "Bombthreat";
            SetTitle();
            InitViews();
            InitBindings();
            InitEvents();
            DismissKeyboardOnBackgroundTap();
            NavBar();
            Helpers.Constants.BombThreatConstants.SelectedMenu = null;
        }
        public override void ViewDidAppear(bool animated)
        {
            DismissKeyboardOnBackgroundTap();
            Helpers.Constants.BombThreatConstants.SelectedMenu = null;
            base.ViewDidAppear(animated);
        }
        public override bool HandlesKeyboardNotifications()
        {
            return true;
        }
        void NavBar()
        {
            UIImage logo = UIImage.FromBundle("CSLogo");
            UIImageView imageview = new UIImageView(logo);

            UIView titleview = new UIView();
            titleview.AddSubview(imageview);

            nfloat viewwidth = NavigationController.NavigationBar.Frame.Size.Width;
            nfloat viewheight = NavigationController.NavigationBar.Frame.Size.Height;

            nfloat imagex = viewwidth / 2 - logo.Size.Width / 2;
            nfloat imagey = viewheight / 2 - logo.Size.Height / 2;

            imageview.Frame = new CGRect(0, 0, 30, 30);

            imageview.ContentMode = UIViewContentMode.ScaleAspectFill;

            NavigationItem.TitleView = imageview;

            homeButtonCustom = new UIBarButtonItem(UIImage.FromBundle("home_icon"), UIBarButtonItemStyle.Plain, null);
            notificationButtonCustom = new UIBarButtonItem(UIImage.FromBundle("notifications_icon"), UIBarButtonItemStyle.Plain, null);

            this.NavigationItem.RightBarButtonItems = new UIBarButtonItem[] { notificationButtonCustom, homeButtonCustom };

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
        private void InitViews()
        {
            var levelview = ProgressBarLevel.Create();
            progressLevelView.AddSubview(levelview);
            levelview.firstBtn.Selected = true;

            levelview.Frame = progressLevelView.Bounds;
            SetMandotoryFieldLabel(label_Received_hint, "<font color='#000000'>Time call received</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(label_Ended_hint, "<font color='#000000'>Time call ended</font> <font color='#ff4d4d'>*</font>");
            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Phone)
            {
                this.ttttest.Constant = 80;
            }
        }

        private void InitBindings()
        {
            var set = this.CreateBindingSet<BombThreatCallerDetailsViewController, BombThreatCallerDetailsViewModel>();
            set.Bind(txt_CallRecievedTime).To(vm => vm.CallRecievedTime);
            set.Bind(txt_CallEndedTime).To(vm => vm.CallEndedTime);
            set.Bind(txt_CallerVoice).To(vm => vm.CallerVoice);
            set.Bind(txt_familiar_sound).To(vm => vm.FamiliarSoundLike);
            set.Bind(txt_backgroundsound).To(vm => vm.BackgroundSounds);
            set.Bind(txt_others).To(vm => vm.Others);
            set.Bind(txt_threat_language).To(vm => vm.ThreatLanguage);
            set.Bind(txt_excatwording_of_threat).To(vm => vm.ExactWordingOfThreat);
            set.Apply();
        }

        private void InitEvents()
        {
            txt_CallRecievedTime.EditingDidBegin += TxtCallRecievedTime_EditingDidBegin;
            txt_CallRecievedTime.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) => { return false; };
            txt_CallEndedTime.EditingDidBegin += TxtCallEndedTime_EditingDidBegin;
            txt_CallEndedTime.ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) => { return false; };
            txt_CallerVoice.EditingDidBegin += TxtCallerVoice_EditingDidBegin;
            txt_backgroundsound.EditingDidBegin += Txt_Backgroundsound_EditingDidBegin;
            txt_threat_language.EditingDidBegin += Txt_Threat_Language_EditingDidBegin;
            btnNext.TouchUpInside += BtnNext_TouchUpInside;
        }
        private void Txt_Backgroundsound_EditingDidBegin(object sender, EventArgs e)
        {
            DismissKeyboardOnBackgroundTap();
            Helpers.Constants.BombThreatConstants.SelectedMenu = "Background Sound";
            Helpers.Constants.BombThreatConstants.BombThreatBackgroundSounds = BackgroundSoundsList;
            CallerDetailViewController callerScreen = new CallerDetailViewController();
            callerScreen.ProvidesPresentationContextTransitionStyle = true;
            callerScreen.DefinesPresentationContext = true;
            callerScreen.ModalTransitionStyle = UIModalTransitionStyle.CrossDissolve;
            callerScreen.ModalPresentationStyle = UIModalPresentationStyle.PageSheet;
            callerScreen._SelectedCallerDetails = this;
            txt_backgroundsound.ResignFirstResponder();
            if (string.IsNullOrEmpty(txt_backgroundsound.Text))
                callerScreen.IsNew = true;
            else
                callerScreen.IsNew = false;
            this.PresentViewController(callerScreen, true, () => { });
        }
        private void Txt_Threat_Language_EditingDidBegin(object sender, EventArgs e)
        {
            DismissKeyboardOnBackgroundTap();
            Helpers.Constants.BombThreatConstants.SelectedMenu = "Threat Language";
            Helpers.Constants.BombThreatConstants.BombThreatThreatLanguage = ThreatLanguageList;
            CallerDetailViewController callerScreen = new CallerDetailViewController();
            callerScreen.ProvidesPresentationContextTransitionStyle = true;
            callerScreen.DefinesPresentationContext = true;
            callerScreen.ModalTransitionStyle = UIModalTransitionStyle.CrossDissolve;
            callerScreen.ModalPresentationStyle = UIModalPresentationStyle.PageSheet;
            callerScreen._SelectedCallerDetails = this;
            txt_threat_language.ResignFirstResponder();
            if (string.IsNullOrEmpty(txt_threat_language.Text))
                callerScreen.IsNew = true;
            else
                callerScreen.IsNew = false;
            this.PresentViewController(callerScreen, true, () => { });
        }

        private void BtnNext_TouchUpInside(object sender, EventArgs e)
        {
            txt_CallRecievedTime.ResignFirstResponder();
            txt_CallEndedTime.ResignFirstResponder();
            txt_familiar_sound.ResignFirstResponder();
            txt_others.ResignFirstResponder();
            _vm.NavigateToQuestionsCommand.Execute();
        }

        private void TxtCallRecievedTime_EditingDidBegin(object sender, EventArgs e)
        {
            var currentDate = DateTime.Now;
            var datepicker = new DatePickerDialog();
            datepicker.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dt) =>
            {
                txt_CallRecievedTime.Text = dt.ToString();
                _vm.CallRecievedTime = dt.ToShortTimeString();
                _vm.RecievedTime = dt;
                txt_CallRecievedTime.ResignFirstResponder();
            }, currentDate);
            txt_CallRecievedTime.ResignFirstResponder();
        }
        private void TxtCallEndedTime_EditingDidBegin(object sender, EventArgs e)
        {
            var currentDate = DateTime.Now;
            var datepicker = new DatePickerDialog();
            datepicker.Show("Select time", "Done", "Cancel", UIDatePickerMode.Time, (dt) =>
            {
                txt_CallEndedTime.Text = dt.ToString();
                _vm.CallEndedTime = dt.ToShortTimeString();
                _vm.EndTime = dt;
            }, currentDate);
            txt_CallEndedTime.ResignFirstResponder();
        }
        private void SetTitle()
        {
            var views = TitleViewContainer.Subviews;
            var titleViews = views[0].Subviews;
            for (int i = 0; i < titleViews.Length; i++)
            {
                var titleView = titleViews[i];
                if (titleView.Subviews[0].Tag == 110)
                {

                    var lblTitle = (UILabel)titleView.Subviews[0];
                    lblTitle.Text = "Add Bomb Threat Report";
                    return;
                }
            }
        }
        public void GetSelectedValue(List<Tuple<string, bool>> Values)
        {

            string strText = null;
            for (int i = 0; i < Values.Count; i++)
            {
                if (Values[i].Item2)
                    strText += Values[i].Item1 + ", ";
            }
            strText = strText?.Substring(0, strText.Length - 2);
            switch (Helpers.Constants.BombThreatConstants.SelectedMenu)
            {
                case "Caller Voice":
                    txt_CallerVoice.Text = strText;
                    _vm.CallerVoice = strText;
                    break;
                case "Background Sound":
                    txt_backgroundsound.Text = strText;
                    _vm.BackgroundSounds = strText;
                    break;
                case "Threat Language":
                    txt_threat_language.Text = strText;
                    _vm.ThreatLanguage = strText;
                    break;

            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btnNext { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel label_Ended_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel label_Received_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NSLayoutConstraint ttttest { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_backgroundsound { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarView txt_CallEndedTime { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_CallerVoice { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarView txt_CallRecievedTime { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_excatwording_of_threat { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_familiar_sound { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_others { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_threat_language { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btnNext != null)
            {
                btnNext.Dispose();
                btnNext = null;
            }

            if (label_Ended_hint != null)
            {
                label_Ended_hint.Dispose();
                label_Ended_hint = null;
            }

            if (label_Received_hint != null)
            {
                label_Received_hint.Dispose();
                label_Received_hint = null;
            }

            if (progressLevelView != null)
            {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (ttttest != null)
            {
                ttttest.Dispose();
                ttttest = null;
            }

            if (txt_backgroundsound != null)
            {
                txt_backgroundsound.Dispose();
                txt_backgroundsound = null;
            }

            if (txt_CallEndedTime != null)
            {
                txt_CallEndedTime.Dispose();
                txt_CallEndedTime = null;
            }

            if (txt_CallerVoice != null)
            {
                txt_CallerVoice.Dispose();
                txt_CallerVoice = null;
            }

            if (txt_CallRecievedTime != null)
            {
                txt_CallRecievedTime.Dispose();
                txt_CallRecievedTime = null;
            }

            if (txt_excatwording_of_threat != null)
            {
                txt_excatwording_of_threat.Dispose();
                txt_excatwording_of_threat = null;
            }

            if (txt_familiar_sound != null)
            {
                txt_familiar_sound.Dispose();
                txt_familiar_sound = null;
            }

            if (txt_others != null)
            {
                txt_others.Dispose();
                txt_others = null;
            }

            if (txt_threat_language != null)
            {
                txt_threat_language.Dispose();
                txt_threat_language = null;
            }
        }

        public interface SelectedCallerDetails
        {
            void GetSelectedValue(List<Tuple<string, bool>> Values);
        }
    }
}
