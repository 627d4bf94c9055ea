using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Foundation;
using BraveRel.Core.ViewModels.SuspiciousCall;
using BraveRel.iOS.CustomControls;
using static BraveRel.iOS.Helpers.Constants;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using MvvmCross.iOS.Views;
using MvvmCross.iOS.Views.Presenters.Attributes;
using MvvmCross.Platform.iOS.Presenters.Attributes;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SuspiciousCall")]
    [Register("SuspiciousCallerDetailsViewController")]
    public class SuspiciousCallerDetailsViewController : BaseMvxViewController<SuspiciousCallerDetailsViewModel>, BombThreatCallerDetailsViewController.SelectedCallerDetails
    {
        #region Properties
        private SuspiciousCallerDetailsViewModel _vm;
        #endregion

        #region Constructors
        public SuspiciousCallerDetailsViewController(nint handle) : base(handle)
        {
        }
        #endregion

        #region ViewController lifecycle and Data mapping
        public override void ViewDidLoad()
        {
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<SuspiciousCallerDetailsViewModel>();
            }
            _vm = (SuspiciousCallerDetailsViewModel)ViewModel;

            ProgressBarLevel progressView = ProgressBarLevel.Create();
            progressView.label1.Text = "Caller Details";
            progressView.label2.Text = "Threat Details";
            progressView.label3.Text = "Additional Details";
            progressView.firstBtn.Selected = true;
            progressView.Frame = progressLevelViews.Bounds;
            this.progressLevelViews.AddSubview(progressView);
            SetPickerView("Caller Race", this.txt_caller_race);
            InitBindings();
            SetTitle();
            InitEvents();
            base.ViewDidLoad();
        }

        private async void InitBindings()
        {
            await _vm.GetCustomerInformations();
            var set = this.CreateBindingSet<SuspiciousCallerDetailsViewController, SuspiciousCallerDetailsViewModel>();
            set.Bind(txt_CallerName).To(vm => vm.CallerName);
            set.Bind(txt_CallerAddress).To(vm => vm.CallerAddress);
            set.Bind(txt_age).To(vm => vm.AgeOfCaller);
            set.Bind(txt_LocationOrPhone).To(vm => vm.LocationOrPhone);
            set.Bind(btn_Next).To(vm => vm.NavigateToThreatViewModelCommand);
            // Dropdown
            set.Bind(this.txt_caller_race).To(vm => vm.RaceOfCaller);
            set.Bind(this.txt_call_language).To(vm => vm.CallLanguage);
            set.Bind(this.txt_caller_voice).To(vm => vm.CallerVoice);
            set.Bind(this.txt_background_sound).To(vm => vm.BackgroundSounds);
            set.Apply();
            this.SetMandotoryFieldLabel(location_or_phone_caption, "<font color='#000000'>Location and/or phone number shown on screen popup/call master</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(sex_of_the_caller_caption, "<font color='#000000'>Apparent sex of caller</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(caller_voice_caption, "<font color='#000000'>Caller voice</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(apparent_race_of_caller_caption, "<font color='#000000'>Apparent race of caller</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(language_Caption, "<font color='#000000'>Call language</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(background_sound_caption, "<font color='#000000'>Background sounds</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(age_of_caller_caption, "<font color='#000000'>Approximate age of caller</font> <font color='#ff4d4d'>*</font>");
            // Dropdown
            txt_caller_voice.EditingDidBegin += Txt_Caller_Voice_EditingDidBegin;
            txt_call_language.EditingDidBegin += Txt_Call_Language_EditingDidBegin;
            txt_background_sound.EditingDidBegin += Txt_Background_Sound_EditingDidBegin;
            txt_caller_race.EditingDidBegin += txt_caller_race_EditingDidBegin;
        }

        private void InitEvents()
        {
            // RadioButton
            radio_Phone_yes.TouchUpInside += Radio_Phone_Yes_TouchUpInside;
            radio_Phone_no.TouchUpInside += Radio_Phone_No_TouchUpInside;
            radio_male.TouchUpInside += Radio_Male_TouchUpInside;
            radio_Female.TouchUpInside += Radio_Female_TouchUpInside;
            radio_unknown.TouchUpInside += Radio_Unknown_TouchUpInside;
        }

        private void Radio_Unknown_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SexOfCaller = "Unknown";
            UpdateRadioButtonThree(radio_unknown, radio_male, radio_Female);
        }

        private void Radio_Female_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SexOfCaller = "Female";
            UpdateRadioButtonThree(radio_Female, radio_male,radio_unknown);
        }

        private void Radio_Male_TouchUpInside(object sender, EventArgs e)
        {
            _vm.SexOfCaller = "Male";
            UpdateRadioButtonThree(radio_male, radio_Female,radio_unknown);
        }

        private void Radio_Phone_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.IsCallerUsingPayPhone = false;
            UpdateRadioButton(radio_Phone_no, radio_Phone_yes);
        }

        private void Radio_Phone_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.IsCallerUsingPayPhone = true;   
            UpdateRadioButton(radio_Phone_yes, radio_Phone_no);
        }

        void UpdateRadioButton(UIButton SelectedButton, UIButton NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
        }
        void UpdateRadioButtonThree(UIButton SelectedButton1, UIButton NormalButton1, UIButton NormalButton2)
        {
            SelectedButton1.Selected = true;
            NormalButton1.Selected = false;
            NormalButton2.Selected = false;
        }
     
        private void Txt_Caller_Voice_EditingDidBegin(object sender, EventArgs e)
        {
            BombThreatConstants.SelectedMenu = "Suspicious Caller Voice";
            BombThreatConstants.ListCallerVoice = _vm.ListCallerVoice;
            var popupVC = new CallerDetailViewController
            {
                ProvidesPresentationContextTransitionStyle = true,
                DefinesPresentationContext = true,
                ModalTransitionStyle = UIModalTransitionStyle.CrossDissolve,
                ModalPresentationStyle = UIModalPresentationStyle.PageSheet,
                _SelectedCallerDetails = this
            };
            txt_caller_voice.ResignFirstResponder();
            if (string.IsNullOrEmpty(txt_caller_voice.Text))
                popupVC.IsNew = true;
            else
                popupVC.IsNew = false;
            PresentViewController(popupVC, true, () => { });
        }

        private void Txt_Call_Language_EditingDidBegin(object sender, EventArgs e)
        {
            BombThreatConstants.SelectedMenu = "Suspicious Call Language";
            BombThreatConstants.ListCallLanguage = _vm.ListcallLanguage;

            var popupVC = new CallerDetailViewController
            {
                ProvidesPresentationContextTransitionStyle = true,
                DefinesPresentationContext = true,
                ModalTransitionStyle = UIModalTransitionStyle.CrossDissolve,
                ModalPresentationStyle = UIModalPresentationStyle.PageSheet,
                _SelectedCallerDetails = this
            };
            txt_call_language.ResignFirstResponder();
            if (string.IsNullOrEmpty(txt_call_language.Text))
                popupVC.IsNew = true;
            else
                popupVC.IsNew = false;
            PresentViewController(popupVC, true, () => { });
        }

        private void Txt_Background_Sound_EditingDidBegin(object sender, EventArgs e)
        {
            BombThreatConstants.SelectedMenu = "Suspicious Background Sound";
            BombThreatConstants.ListBackgroundSounds = _vm.ListbackgroundSounds;

            var popupVC = new CallerDetailViewController
            {
                ProvidesPresentationContextTransitionStyle = true,
                DefinesPresentationContext = true,
                ModalTransitionStyle = UIModalTransitionStyle.CrossDissolve,
                ModalPresentationStyle = UIModalPresentationStyle.PageSheet,
                _SelectedCallerDetails = this
            };
            txt_background_sound.ResignFirstResponder();
            if (string.IsNullOrEmpty(txt_background_sound.Text))
                popupVC.IsNew = true;
            else
                popupVC.IsNew = false;
            PresentViewController(popupVC, true, () => { });
        }

        private void txt_caller_race_EditingDidBegin(object sender, EventArgs e)
        {
            if(_vm.RaceOfCaller == null)
                _vm.RaceOfCaller = _vm._raceOfTheCallerList[0].Item;
        }

        public void GetSelectedValue(List<Tuple<string, bool>> Values)
        {
            string Result = null;
            for (int i = 0; i < Values.Count; i++)
            {
                if (Values[i].Item2)
                    Result += Values[i].Item1 + ", ";
            }
            Result = Result?.Substring(0, Result.Length - 2);
            switch (BombThreatConstants.SelectedMenu)
            {
                case "Suspicious Caller Voice":
                    txt_caller_voice.Text = Result;
                    _vm.CallerVoice = Result;
                    break;
                case "Suspicious Background Sound":
                    txt_background_sound.Text = Result;
                    _vm.BackgroundSounds = Result;
                    break;
                case "Suspicious Call Language":
                    txt_call_language.Text = Result;
                    _vm.CallLanguage = Result;
                    break;
                case "Suspicious Race Of Caller":
                    txt_caller_race.Text = Result;
                    _vm.RaceOfCaller = Result;
                    break;
            }
        }

        public void SetPickerView(string fieldName, UITextField textField)
        {

            var toolBar = new UIToolbar(new CoreGraphics.CGRect(0, 0, 320, 44f));
            var flexibleSpace = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null, null);
            var pickerView = new UIPickerView(new CoreGraphics.CGRect(0, 44, 320, 216f));
            var doneButton = new UIBarButtonItem(UIBarButtonSystemItem.Done);
            pickerView.ShowSelectionIndicator = true;

            switch (fieldName)
            {

                case "Caller Race":
                    var chioceModel = new ViewController.Base.ChoicePickerModel(_vm._raceOfTheCallerList);
                    pickerView.Model = chioceModel;
                    chioceModel.PickerChanged += (sender, e) =>
                    {
                        _vm.RaceOfCaller = e.SelectedValue;
                    };
                    break;
            }
            doneButton.Clicked += (sender, e) =>
            {
                textField.ResignFirstResponder();
            };
            UIBarButtonItem[] barButtonItems = { flexibleSpace, doneButton };
            toolBar.SetItems(barButtonItems, false);
            textField.InputAccessoryView = toolBar;
            textField.InputView = pickerView;
        }
        #endregion
        private void SetTitle()
        {
            var sub = TitleViewContainer.Subviews;
            var subviews = sub[0].Subviews;
            for(int i=0; i < subviews.Length; i++)
            {
                var view = subviews[i];
                if(view.Subviews[0].Tag == 110)
                {
                    var label = (UILabel)view.Subviews[0];
                    label.Text = "Add Suspicious Call Report";
                    return;
                }
            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel age_of_caller_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel apparent_race_of_caller_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel background_sound_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel caller_voice_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel language_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel location_or_phone_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelViews { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_Female { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_male { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_Phone_no { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_Phone_yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_unknown { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel sex_of_the_caller_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_age { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_background_sound { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_call_language { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_caller_race { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_caller_voice { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_CallerAddress { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_CallerName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_LocationOrPhone { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (age_of_caller_caption != null)
            {
                age_of_caller_caption.Dispose();
                age_of_caller_caption = null;
            }

            if (apparent_race_of_caller_caption != null)
            {
                apparent_race_of_caller_caption.Dispose();
                apparent_race_of_caller_caption = null;
            }

            if (background_sound_caption != null)
            {
                background_sound_caption.Dispose();
                background_sound_caption = null;
            }

            if (btn_Next != null)
            {
                btn_Next.Dispose();
                btn_Next = null;
            }

            if (caller_voice_caption != null)
            {
                caller_voice_caption.Dispose();
                caller_voice_caption = null;
            }

            if (language_Caption != null)
            {
                language_Caption.Dispose();
                language_Caption = null;
            }

            if (location_or_phone_caption != null)
            {
                location_or_phone_caption.Dispose();
                location_or_phone_caption = null;
            }

            if (progressLevelViews != null)
            {
                progressLevelViews.Dispose();
                progressLevelViews = null;
            }

            if (radio_Female != null)
            {
                radio_Female.Dispose();
                radio_Female = null;
            }

            if (radio_male != null)
            {
                radio_male.Dispose();
                radio_male = null;
            }

            if (radio_Phone_no != null)
            {
                radio_Phone_no.Dispose();
                radio_Phone_no = null;
            }

            if (radio_Phone_yes != null)
            {
                radio_Phone_yes.Dispose();
                radio_Phone_yes = null;
            }

            if (radio_unknown != null)
            {
                radio_unknown.Dispose();
                radio_unknown = null;
            }

            if (sex_of_the_caller_caption != null)
            {
                sex_of_the_caller_caption.Dispose();
                sex_of_the_caller_caption = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_age != null)
            {
                txt_age.Dispose();
                txt_age = null;
            }

            if (txt_background_sound != null)
            {
                txt_background_sound.Dispose();
                txt_background_sound = null;
            }

            if (txt_call_language != null)
            {
                txt_call_language.Dispose();
                txt_call_language = null;
            }

            if (txt_caller_race != null)
            {
                txt_caller_race.Dispose();
                txt_caller_race = null;
            }

            if (txt_caller_voice != null)
            {
                txt_caller_voice.Dispose();
                txt_caller_voice = null;
            }

            if (txt_CallerAddress != null)
            {
                txt_CallerAddress.Dispose();
                txt_CallerAddress = null;
            }

            if (txt_CallerName != null)
            {
                txt_CallerName.Dispose();
                txt_CallerName = null;
            }

            if (txt_LocationOrPhone != null)
            {
                txt_LocationOrPhone.Dispose();
                txt_LocationOrPhone = null;
            }
        }
    }
}
