using System;
using Foundation;
using BraveRel.Core.ViewModels.Theft;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using UIKit;

namespace BraveRel.iOS
{
    [MvvmCross.iOS.Views.MvxFromStoryboard(StoryboardName = "Theft")]
    [Register("TheftRemarksViewController")]
    public class TheftRemarksViewController : BaseMvxViewController<TheftRemarksViewModel>
    {
        TheftRemarksViewModel _vm;

        public TheftRemarksViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            if (ViewModel == null)
            {
                ViewModel = MvvmCross.Platform.Mvx.IocConstruct<TheftRemarksViewModel>();

            }
            _vm = ViewModel as TheftRemarksViewModel;
            InitViews();
            InitBindings();
            InitEvents();
            SetTitle();
            base.ViewDidLoad();
        }

        private void InitViews()
        {
            var ProgressView = ProgressBarLevel.Create();
            ProgressView.label1.Text = "Customer Details";
            ProgressView.label2.Text = "Theft Details";
            ProgressView.label3.Text = "Remarks";
            ProgressView.Frame = progressLevelViews.Bounds;
            ProgressView.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            ProgressView.label3.TextColor = UIColor.FromRGB(118, 188, 33);
            ProgressView.label3.TextColor = UIColor.FromRGB(118, 188, 33);
            ProgressView.firstBtn.Selected = true;
            ProgressView.secondBtn.Selected = true;
            ProgressView.thirdBtn.Selected = true;
            ProgressView.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            ProgressView.ProgressLine_Two.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            progressLevelViews.AddSubview(ProgressView);
            SetMandotoryFieldLabel(lawenforcement_notified_caption, "<font color='#000000'>Law enforcement notified</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(area_of_security_caption, "<font color='#000000'>Area security manager notified</font> <font color='#ff4d4d'>*</font>");
           


        }

        private void InitEvents()
        {
            radio_law_yes.TouchUpInside += Radio_Law_Yes_TouchUpInside;
            radio_law_no.TouchUpInside += Radio_Law_No_TouchUpInside;

            radio_Area_yes.TouchUpInside += Radio_Area_Yes_TouchUpInside;
            radio_Area_no.TouchUpInside += Radio_Area_No_TouchUpInside;


            radio_law_no.TouchUpInside += Radio_Law_No_TouchUpInside;
            btn_Submit.TouchUpInside += Btn_Submit_TouchUpInside;

        }

        void Radio_Area_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.IsSecurityManagerNotified = "NO";
            UpdateRadioButton(radio_Area_no,radio_Area_yes);

        }

        void Radio_Area_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.IsSecurityManagerNotified = "YES";
            UpdateRadioButton(radio_Area_yes, radio_Area_no);

        }

        void Btn_Submit_TouchUpInside(object sender, EventArgs e)
        {
            txt_LawEnforcementAgencyName.ResignFirstResponder();
            txt_OfficersName.ResignFirstResponder();
            txt_LawEnforcementPhone.ResignFirstResponder();
            txt_LawEnforcementCaseNumber.ResignFirstResponder();
            _vm.SubmitThreatReportCommand.Execute();
        }

        void Radio_Law_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.IsLawEnforced = "YES";
            UpdateRadioButton(radio_law_yes, radio_law_no);

        }

        void Radio_Law_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.IsLawEnforced = "NO";
            UpdateRadioButton(radio_law_no, radio_law_yes);
        }

        void UpdateRadioButton(UIButton SelectedButton, UIButton NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
        }

        private void InitBindings()
        {
            var bindingSet = this.CreateBindingSet<TheftRemarksViewController, TheftRemarksViewModel>();
            bindingSet.Bind(btn_Previous).To(vm => vm.BackCommand);
            bindingSet.Bind(txt_OfficersName).To(vm => vm.OfficersName);
            bindingSet.Bind(txt_LawEnforcementPhone).To(vm => vm.LawEnforcementPhone);
            bindingSet.Bind(txt_LawEnforcementAgencyName).To(vm => vm.LawEnforcementAgencyName);
            bindingSet.Bind(txt_LawEnforcementCaseNumber).To(vm => vm.LawEnforcementCaseNumber);
            bindingSet.Apply();
        }

        void SetTitle()
        {
            var subviews = TitleViewContainer.Subviews;
            var titleViews = subviews[0].Subviews;
            foreach (var view in titleViews)
            {
                if (view.Subviews[0].Tag == 110)
                {
                    var label = (UILabel)view.Subviews[0];
                    label.Text = "Add Theft Report";
                    return;
                }
            }
        }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UILabel area_of_security_caption { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_Previous { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Submit { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UILabel lawenforcement_notified_caption { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelViews { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_Area_no { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_Area_yes { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_law_no { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView radio_law_yes { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_LawEnforcementAgencyName { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_LawEnforcementCaseNumber { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_LawEnforcementPhone { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_OfficersName { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (area_of_security_caption != null)
            {
                area_of_security_caption.Dispose();
                area_of_security_caption = null;
            }

            if (btn_Previous != null)
            {
                btn_Previous.Dispose();
                btn_Previous = null;
            }

            if (btn_Submit != null)
            {
                btn_Submit.Dispose();
                btn_Submit = null;
            }

            if (lawenforcement_notified_caption != null)
            {
                lawenforcement_notified_caption.Dispose();
                lawenforcement_notified_caption = null;
            }

            if (progressLevelViews != null)
            {
                progressLevelViews.Dispose();
                progressLevelViews = null;
            }

            if (radio_Area_no != null)
            {
                radio_Area_no.Dispose();
                radio_Area_no = null;
            }

            if (radio_Area_yes != null)
            {
                radio_Area_yes.Dispose();
                radio_Area_yes = null;
            }

            if (radio_law_no != null)
            {
                radio_law_no.Dispose();
                radio_law_no = null;
            }

            if (radio_law_yes != null)
            {
                radio_law_yes.Dispose();
                radio_law_yes = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_LawEnforcementAgencyName != null)
            {
                txt_LawEnforcementAgencyName.Dispose();
                txt_LawEnforcementAgencyName = null;
            }

            if (txt_LawEnforcementCaseNumber != null)
            {
                txt_LawEnforcementCaseNumber.Dispose();
                txt_LawEnforcementCaseNumber = null;
            }

            if (txt_LawEnforcementPhone != null)
            {
                txt_LawEnforcementPhone.Dispose();
                txt_LawEnforcementPhone = null;
            }

            if (txt_OfficersName != null)
            {
                txt_OfficersName.Dispose();
                txt_OfficersName = null;
            }
        }
    }
}
