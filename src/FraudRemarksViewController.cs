/*
 * Drives the last step of a fraud-report form, where text fields and YES/NO dropdowns are bound to
 * a FraudRemarksViewModel. ViewDidLoad sets the title and progress bar, hooks the editing events,
 * creates the bindings and picker input views, then collapses the optional sections. Focusing a
 * dropdown, or picking a value, writes the answer to the view model and calls a layout method.
 * That method shows or hides a detail view and moves the layout constraints. The isheightIncreased
 * flag is shared between Lawenforcement and the other layout methods, so the order of answers
 * affects the final container height.
 */
using System;

using UIKit;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using BraveRel.Core.Models;
using BraveRel.Core.ViewModels.Fraud;
using Foundation;
using BraveRel;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.CustomControls;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "Fraud")]
    [Register("FraudRemarksViewController")]
    public partial class FraudRemarksViewController : BaseMvxViewController<FraudRemarksViewModel>
    {
        bool islawViewVisible;
		/// <summary>
		/// Only Lawenforcement sets this: true while the law-enforcement details are shown.
		/// PersonalInfo, Billamount and Fund read it to choose the taller height (1000 or 1110)
		/// over the shorter one (780 to 870).
		/// </summary>
		bool isheightIncreased;
		FraudRemarksViewModel _vm;
        public FraudRemarksViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            // If no view model was supplied, one is built through the MvvmCross IoC container, so
            // that _vm and the bindings below have a target.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<FraudRemarksViewModel>();
            }

			_vm = (FraudRemarksViewModel)ViewModel;
            
            SetTitle();
            InitViews();
            InitEvents();
            InitBindings();
			// These run after InitBindings and collapse the optional sections: the top gaps are
			// zero and the content height starts at 710 until a dropdown answer changes it.
			specific_Bill_amont_Top.Constant = 0;
			typeof_Payment_Top.Constant = 0;
			view_Height_Constraint.Constant = 710;
            base.ViewDidLoad();
        }
        private void InitEvents(){
            btn_submit.TouchUpInside += Btn_Submit_TouchUpInside;

			txt_personal_info_drop.EditingDidBegin += Txt_Personal_Info_Drop_EditingDidBegin;
			txt_bill_amount.EditingDidBegin += Txt_Bill_Amount_EditingDidBegin;
			txt_verify_amount.EditingDidBegin += Txt_Verify_Amount_EditingDidBegin;
			txt_law_enforce.EditingDidBegin += Txt_Law_Enforce_EditingDidBegin;
        }

		/// <summary>
		/// A dropdown with no answer yet defaults to the first choice in the list. The layout is
		/// then reapplied, so if that first item is "YES" the details open at once. An empty choice
		/// list makes index 0 throw.
		/// </summary>
		void Txt_Law_Enforce_EditingDidBegin(object sender, EventArgs e)
		{
			if (_vm.DidLawEnforcementNotified == null) 
				_vm.DidLawEnforcementNotified = _vm._lawEnforce[0].Item;
			Lawenforcement();
		}

		/// <summary>
		/// This sets a default only and runs no layout method, because no section depends on this
		/// answer.
		/// </summary>
		void Txt_Verify_Amount_EditingDidBegin(object sender, EventArgs e)
		{
			if (_vm.DidCustomerVerfiyAmount == null) 
				_vm.DidCustomerVerfiyAmount = _vm._VerifyAmount[0].Item;
		}

		void Txt_Bill_Amount_EditingDidBegin(object sender, EventArgs e)
		{
			if (_vm.DidCustomerSpecficBillAmount == null) 
				_vm.DidCustomerSpecficBillAmount = _vm._billAmount[0].Item;
			Billamount();
		}

		void Txt_Personal_Info_Drop_EditingDidBegin(object sender, EventArgs e)
		{
			if (_vm.DidCustomerProvidePersonalInfomation == null) 
				_vm.DidCustomerProvidePersonalInfomation = _vm._personalInfo[0].Item;
			PersonalInfo();
		}

		/// <summary>
		/// Ending editing on the four law-enforcement fields comes before the submit command
		/// executes.
		/// </summary>
		void Btn_Submit_TouchUpInside(object sender, EventArgs e)
		{
			this.txt_LawEnforcementAgencyName.ResignFirstResponder();
			this.txt_LawEnforcementPhoneNumber.ResignFirstResponder();
			this.txt_OfficersName.ResignFirstResponder();
			this.txt_LawEnforcementCaseNumber.ResignFirstResponder();

			_vm.SubmitFraudReportCommand.Execute();
        }

		/// <summary>
		/// The comparison is an exact, case-sensitive match with "YES", so null or any other value
		/// collapses the section. For example, YES with the law details shown gives a gap of 90 and
		/// a height of 1110; NO with the details hidden gives a gap of 0 and a height of 780.
		/// </summary>
		public void PersonalInfo()
		{
			if(_vm.DidCustomerProvidePersonalInfomation == "YES")
			{
				specific_Bill_amont_Top.Constant = 90;
				personal_Info_view.Hidden = false;
				if(isheightIncreased)
				{
					view_Height_Constraint.Constant = 1110;
				}
				else{
					view_Height_Constraint.Constant = 800;
				}
			}
			else
			{
				specific_Bill_amont_Top.Constant = 0;
				personal_Info_view.Hidden = true;
				if(isheightIncreased)
				{
					view_Height_Constraint.Constant = 1000;
				}
				else{
					view_Height_Constraint.Constant = 780;
				}
			}
		}

		/// <summary>
		/// The section is shown or hidden and the next gap moves by 70. The height is 1000 when the
		/// law details are open, otherwise 800, whatever the answer.
		/// </summary>
		public void Billamount()
		{
			if(_vm.DidCustomerSpecficBillAmount == "YES")
			{
				typeof_Payment_Top.Constant = 70;
				excat_Bill_View.Hidden = false;
				if(isheightIncreased)
				{
					view_Height_Constraint.Constant = 1000;
				}
				else{
					view_Height_Constraint.Constant = 800;
				}
			}
			else
			{
				typeof_Payment_Top.Constant = 0;
				excat_Bill_View.Hidden = true;
				if(isheightIncreased)
				{
					view_Height_Constraint.Constant = 1000;
				}
				else
				{
					view_Height_Constraint.Constant = 800;
				}
			}
		}

		/// <summary>
		/// Only the container height changes here, because no view is shown or hidden: 1000 with
		/// the law details open, otherwise 840 for YES and 870 for anything else.
		/// </summary>
		public void Fund()
		{
			if(_vm.DidFundProvidedToCaller == "YES")
			{
				if(isheightIncreased)
				{
					view_Height_Constraint.Constant = 1000;
				}
				else
				{
					view_Height_Constraint.Constant = 840;
				}
			}
			else
			{
				if(isheightIncreased)
				{
					view_Height_Constraint.Constant = 1000;
				}
				else
				{
					view_Height_Constraint.Constant = 870;
				}
			}
		}

		/// <summary>
		/// Heights are written outright and never added up, so the last layout method called
		/// decides the height. For example, law YES gives 1020; a later bill-amount YES then sets
		/// 1000. The flag set here steers those later calls.
		/// </summary>
		public void Lawenforcement()
		{
			if(_vm.DidLawEnforcementNotified == "YES")
			{
				law_DetailsView.Hidden = false;
				buttonTopLayout.Constant = 330;
				view_Height_Constraint.Constant = 1020;
				isheightIncreased = true;
				islawViewVisible=!islawViewVisible;
			}
			else
			{
				law_DetailsView.Hidden = true;
				buttonTopLayout.Constant = 30;
				view_Height_Constraint.Constant = 780;
				isheightIncreased = false;
				islawViewVisible=!islawViewVisible;
			}
		}

		/// <summary>
		/// Each dropdown gets a picker as its keyboard replacement and a Done toolbar, both a fixed
		/// 320 points wide. The picker's choice list and change handler are chosen by field name.
		/// The handler stores the selection in the view model and reruns the matching layout
		/// method.
		/// </summary>
		public void SetPickerView(string fieldName,UITextField textField)
		{
			UIToolbar toolbar = new UIToolbar(new CGRect(0.0f, 0.0f,320f, 44.0f));     
			var flexibleSpace = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null, null);

            UIPickerView picker = new UIPickerView(new CGRect(0f, 44f, 320f, 216f))
			{
				ShowSelectionIndicator = true
			};

			UIBarButtonItem okButton = new UIBarButtonItem(UIBarButtonSystemItem.Done);

			// Names are matched literally; a name with no case leaves the picker without a Model.
			switch (fieldName)
			{
				case "Personal Info":
					var personalInfoModel = new ChoicePickerModel(_vm._personalInfo);
					picker.Model = personalInfoModel;
					personalInfoModel.PickerChanged += (sender, e) =>
					{
						_vm.DidCustomerProvidePersonalInfomation = e.SelectedValue;
						PersonalInfo();
					};
					break;
				case "Bill Amount":
					var billAmountModel = new ChoicePickerModel(_vm._billAmount);
					picker.Model = billAmountModel;
					billAmountModel.PickerChanged += (sender, e) =>
					{
						_vm.DidCustomerSpecficBillAmount = e.SelectedValue;
						Billamount();
					};
					break;	
				case "Exact Bill Amount":
					var exactBillAmountModel = new ChoicePickerModel(_vm._exactBillAmount);
					picker.Model = exactBillAmountModel;
					exactBillAmountModel.PickerChanged += (sender, e) =>
					{
						_vm.DidRecallsExactBill = e.SelectedValue;
					};
					break;		
				case "Verify Amount":
					var verifyAmountModel = new ChoicePickerModel(_vm._VerifyAmount);
					picker.Model = verifyAmountModel;
					verifyAmountModel.PickerChanged += (sender, e) =>
					{
						_vm.DidCustomerVerfiyAmount = e.SelectedValue;
					};
					break;				
				case "Fund":
					var fundModel = new ChoicePickerModel(_vm._Fund);
					picker.Model = fundModel;
					fundModel.PickerChanged += (sender, e) =>
					{
						_vm.DidFundProvidedToCaller = e.SelectedValue;
						Fund();
					};
					break;	
				case "Law Enforcement Notified":
					var lawEnforcementModel = new ChoicePickerModel(_vm._lawEnforce);
					picker.Model = lawEnforcementModel;
					lawEnforcementModel.PickerChanged += (sender, e) =>
					{
						_vm.DidLawEnforcementNotified = e.SelectedValue;
						Lawenforcement();
					};
					break;	
			}




            // Done only dismisses the picker. The value was already stored by the PickerChanged
            // handler while scrolling.
            okButton.Clicked += (sender, e) =>
            {
				textField.ResignFirstResponder();
            };

			UIBarButtonItem[] toolbarItems = new UIBarButtonItem[] { flexibleSpace, okButton };
			toolbar.SetItems(toolbarItems, false);

			textField.InputAccessoryView = toolbar;
			textField.InputView = picker;
		}

		/// <summary>
		/// Marks the first button selected and clears the second, giving a two-option radio
		/// behaviour.
		/// </summary>
		void UpdateRadioButton(UIButton SelectedButton,UIButton NormalButton)
		{
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
		}

        /// <summary>
        /// Each field is tied to its view-model property. This includes the dropdown fields, which
        /// show the YES/NO answers that the picker handlers and the editing defaults write.
        /// </summary>
        private void InitBindings()
        {
            var set = this.CreateBindingSet<FraudRemarksViewController, FraudRemarksViewModel>();
			set.Bind(btn_previous).To(vm => vm.BackCommand);


            set.Bind(txt_LawEnforcementAgencyName).To(vm => vm.LawEnforcementAgencyName);
            set.Bind(txt_LawEnforcementPhoneNumber).To(vm => vm.LawEnforcementPhoneNumber);
            set.Bind(txt_OfficersName).To(vm => vm.Officername);
            set.Bind(txt_LawEnforcementCaseNumber).To(vm => vm.CaseNumber);
			set.Bind(txt_personal_info_drop).To(vm => vm.DidCustomerProvidePersonalInfomation);
			set.Bind(txt_personal_info).To(vm => vm.IfPersonalInfoProvided);
			set.Bind(txt_bill_amount).To(vm => vm.DidCustomerSpecficBillAmount);
			set.Bind(txt_recalled_bill_amount).To(vm => vm.RecalledBillAmount);
			set.Bind(txt_verify_amount).To(vm => vm.DidCustomerVerfiyAmount);
			set.Bind(txt_law_enforce).To(vm => vm.DidLawEnforcementNotified);



			// Pickers are attached before Apply so that every dropdown has its input view once the
			// bindings go live.
			SetPickerView("Personal Info", txt_personal_info_drop);
			SetPickerView("Bill Amount",txt_bill_amount);
			SetPickerView("Verify Amount",txt_verify_amount);
			SetPickerView("Law Enforcement Notified",txt_law_enforce);





            // Nothing above takes effect until Apply is called.
            set.Apply();
        }

        private void Txt_BELVONIARepName_EditingDidBegin(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// The progress bar marks all three steps as selected. Both connecting lines and the second
        /// and third labels use the colour RGB(118, 188, 33), showing this screen as the final
        /// step.
        /// </summary>
        private void InitViews()
        {
            var progressBarObj = ProgressBarLevel.Create();
            progressBarObj.label1.Text = "Customer Details";
            progressBarObj.label2.Text = "Fraud Details";
            progressBarObj.label3.Text = "Additional Details";

            progressBarObj.firstBtn.Selected = true;
            progressBarObj.secondBtn.Selected = true;
            progressBarObj.thirdBtn.Selected = true;
			progressBarObj.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
			progressBarObj.ProgressLine_Two.BackgroundColor = UIColor.FromRGB(118, 188, 33);
			progressBarObj.label2.TextColor = UIColor.FromRGB(118, 188, 33);
			progressBarObj.label3.TextColor = UIColor.FromRGB(118, 188, 33);
            progressLevelView.AddSubview(progressBarObj);

        }
        private void Txt_DateTimeReceived_EditingDidBegin(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks under the first subview of the title container for a child whose first subview has
        /// tag 110, sets that label's text and stops at the first match. Any view with no subviews
        /// along the way makes the [0] indexing throw.
        /// </summary>
        void SetTitle()
        {
            var menuTitleView = TitleViewContainer.Subviews;
            var titleContainerSubviews = menuTitleView[0].Subviews;
            foreach (var item in titleContainerSubviews)
            {
                if (item.Subviews[0].Tag == 110)
                {
                    UILabel menu_title = (UILabel)item.Subviews[0];
                    menu_title.Text = "Add Fraud Report";
                    return;
                }
            }
        }
    }
}
