using System;
using System.CodeDom.Compiler;
using CoreGraphics;
using Foundation;
using UIKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.CustomControls;
using BraveRel.Core.ViewModels.ReportSuspiciousActivity;
using MvvmCross.Platform;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SuspiciousPersonOrVehicle")]
	[Register ("ReportSuspiciousActivityPersonViewController")]
	public class ReportSuspiciousActivityPersonViewController : BaseMvxViewController<ReportSuspiciousActivityPersonViewModel>
    {
        public ReportSuspiciousActivityPersonViewController(nint handle) : base(handle)
        {

        }

        private ReportSuspiciousActivityPersonViewModel _vm;


        public override void ViewDidLoad()
        {
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<ReportSuspiciousActivityPersonViewModel>();
            }

            _vm = (ReportSuspiciousActivityPersonViewModel) ViewModel;

            SetTitle();
            InitViews();
            InitBindings();
            base.ViewDidLoad();
        }

        void InitViews()
        {
            var progressView = ProgressBarLevel.Create();
            progressView.label1.Text  = "Details";
            progressView.label2.Text  = "Report Person";
            progressView.label3.Text  = "Report Vehicle";
            progressView.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            progressView.firstBtn.Selected = true;
            progressView.secondBtn.Selected = true;
            progressView.thirdBtn.Selected = false;
            progressView.ProgressLine_one.BackgroundColor =  UIColor.FromRGB(118, 188, 33);
            progressView.Frame = progressLevelView.Bounds;
            progressLevelView.AddSubview(progressView);
        }



        void InitBindings()
        {
            var set = this.CreateBindingSet<ReportSuspiciousActivityPersonViewController, ReportSuspiciousActivityPersonViewModel>();

            set.Bind(btn_next).To(vm => vm.NavigateToVehicleViewModel);
            set.Bind(btn_prev).To(vm => vm.BackCommand);

            set.Bind(txt_personGender1).To(vm => vm.PersonSex);
            set.Bind(txt_haircolor).To(vm => vm.PersonHairColor);
            set.Bind(txt_height).To(vm => vm.PersonHeight);
            set.Bind(txt_distinguishing_features).To(vm => vm.DistinguishingFeatures);
            set.Bind(txt_eyecolor).To(vm => vm.PersonEyeColor);

            set.Bind(txt_person_gender2).To(vm => vm.PersonSex2);
            set.Bind(txt_height2).To(vm => vm.PersonHeight2);
            set.Bind(txt_eye_color2).To(vm => vm.PersonEyeColor2);
            set.Bind(txt_distingush2).To(vm => vm.DistinguishingFeatures2);
            set.Bind(txt_hair_color2).To(vm => vm.PersonHairColor2);
            set.Bind(txt_cloth_shoe).To(vm => vm.ClothingAndShoes);
            set.Bind(txt_cloth_shoe2).To(vm => vm.ClothingAndShoes2);
            set.Apply();

            SetPickerView("Person Sex",txt_personGender1);
            SetPickerView("Hair Color",txt_haircolor);
            SetPickerView("Height",txt_height);
            SetPickerView("Person Sex2",txt_person_gender2);
            SetPickerView("Hair Color2",txt_hair_color2);
            SetPickerView("Height2",txt_height2);

            txt_personGender1.EditingDidBegin += Txt_PersonGender1_EditingDidBegin;

            txt_haircolor.EditingDidBegin += Txt_Haircolor_EditingDidBegin;

            txt_height.EditingDidBegin += Txt_Height_EditingDidBegin;

            txt_person_gender2.EditingDidBegin += Txt_Person_Gender2_EditingDidBegin;

            txt_hair_color2.EditingDidBegin += Txt_Hair_Color2_EditingDidBegin;

            txt_height2.EditingDidBegin += Txt_Height2_EditingDidBegin;

        }

        private void Txt_Height2_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.PersonHeight2 == null) _vm.PersonHeight2 = _vm._personHeightList[0].Item;
        }

        private void Txt_Hair_Color2_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.PersonHairColor2 == null) _vm.PersonHairColor2 = _vm._personHairColorList[0].Item;
        }

        private void Txt_Person_Gender2_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.PersonSex2 == null) _vm.PersonSex2 = _vm._personGenderList[0].Item;
        }

        private void Txt_Height_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.PersonHeight == null) _vm.PersonHeight = _vm._personHeightList[0].Item;
        }

        private void Txt_Haircolor_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.PersonHairColor == null) _vm.PersonHairColor = _vm._personHairColorList[0].Item;
        }

        private void Txt_PersonGender1_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.PersonSex == null) _vm.PersonSex = _vm._personGenderList[0].Item;
        }

        public void SetPickerView(string fieldName, UITextField textField){
            var toolbar = new UIToolbar (new CGRect (0.0f, 0.0f, 320.0f, 44.0f));
            var flexibleSpace = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null, null);
            var pickerView = new UIPickerView (new CGRect (0.0f, 44.0f, 320.0f, 216.0f)){ ShowSelectionIndicator = true };
            var doneButton = new UIBarButtonItem(UIBarButtonSystemItem.Done);

            switch(fieldName)
            {
                case "Person Sex":
                    var genderModel = new ChoicePickerModel(_vm._personGenderList);
                    pickerView.Model = genderModel;
                    genderModel.PickerChanged += (sender, e) => {
                        _vm.PersonSex = e.SelectedValue;
                    };
                    break;
                case "Hair Color":
                    var hairColorModel = new ChoicePickerModel(_vm._personHairColorList);
                    pickerView.Model = hairColorModel;
                    hairColorModel.PickerChanged += (sender, e) => {
                        _vm.PersonHairColor = e.SelectedValue;
                    };
                    break;
                case "Height":
                    var heightModel = new ChoicePickerModel(_vm._personHeightList);
                    pickerView.Model = heightModel;
                    heightModel.PickerChanged += (sender, e) => {
                        _vm.PersonHeight = e.SelectedValue;
                    };
                    break;
                case "Person Sex2":
                    var genderModel2 = new ChoicePickerModel(_vm._personGenderList);
                    pickerView.Model = genderModel2;
                    genderModel2.PickerChanged += (sender, e) => {
                        _vm.PersonSex2 = e.SelectedValue;
                    };
                    break;
                case "Hair Color2":
                    var hairColorModel2 = new ChoicePickerModel(_vm._personHairColorList);
                    pickerView.Model = hairColorModel2;
                    hairColorModel2.PickerChanged += (sender, e) => {
                        _vm.PersonHairColor2 = e.SelectedValue;
                    };
                    break;
                case "Height2":
                    var heightModel2 = new ChoicePickerModel(_vm._personHeightList);
                    pickerView.Model = heightModel2;
                    heightModel2.PickerChanged += (sender, e) => {
                        _vm.PersonHeight2 = e.SelectedValue;
                    };
                    break;
            }


            

            doneButton.Clicked += delegate {
                textField.ResignFirstResponder ();
            };

            UIBarButtonItem[] items = { flexibleSpace, doneButton };
            toolbar.SetItems (items, false);

            textField.InputAccessoryView = toolbar;
            textField.InputView = pickerView;
        }




        private void SetTitle()
		{
			var subviews = this.TitleViewContainer.Subviews;
			var titleViews = subviews[0].Subviews;

			foreach (var view in titleViews)
			{
				if(view.Subviews[0].Tag == 110)
				{
					((UILabel)view.Subviews[0]).Text = "Report Suspicious Person/Vehicle";
					return;
				}
			}
		}

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_prev { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_cloth_shoe { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_cloth_shoe2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_distinguishing_features { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_distingush2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_eye_color2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_eyecolor { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_hair_color2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_haircolor { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_height { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_height2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_person_gender2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_personGender1 { get; set; }


        private void ReleaseDesignerOutlets()
        {
            if (btn_next != null)
            {
                btn_next.Dispose();
                btn_next = null;
            }
            if (btn_prev != null)
            {
                btn_prev.Dispose();
                btn_prev = null;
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
            if (txt_cloth_shoe != null)
            {
                txt_cloth_shoe.Dispose();
                txt_cloth_shoe = null;
            }
            if (txt_cloth_shoe2 != null)
            {
                txt_cloth_shoe2.Dispose();
                txt_cloth_shoe2 = null;
            }
            if (txt_distinguishing_features != null)
            {
                txt_distinguishing_features.Dispose();
                txt_distinguishing_features = null;
            }
            if (txt_distingush2 != null)
            {
                txt_distingush2.Dispose();
                txt_distingush2 = null;
            }
            if (txt_eye_color2 != null)
            {
                txt_eye_color2.Dispose();
                txt_eye_color2 = null;
            }
            if (txt_eyecolor != null)
            {
                txt_eyecolor.Dispose();
                txt_eyecolor = null;
            }
            if (txt_hair_color2 != null)
            {
                txt_hair_color2.Dispose();
                txt_hair_color2 = null;
            }
            if (txt_haircolor != null)
            {
                txt_haircolor.Dispose();
                txt_haircolor = null;
            }
            if (txt_height != null)
            {
                txt_height.Dispose();
                txt_height = null;
            }
            if (txt_height2 != null)
            {
                txt_height2.Dispose();
                txt_height2 = null;
            }
            if (txt_person_gender2 != null)
            {
                txt_person_gender2.Dispose();
                txt_person_gender2 = null;
            }
            if (txt_personGender1 != null)
            {
                txt_personGender1.Dispose();
                txt_personGender1 = null;
            }
        }
   }
}
