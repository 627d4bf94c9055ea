using System;
using System.CodeDom.Compiler;
using CoreGraphics;
using BraveRel.Core.ViewModels.PreVisitRegister;
using BraveRel.iOS.ControllerUtilities;
using BraveRel.iOS.CustomControls;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using UIKit;

namespace BraveRel.iOS
{
    [MvvmCross.iOS.Views.MvxFromStoryboard(StoryboardName = "PreRegisterVisitor")]
    [Register("AddNewVisitorViewController")]
    public class AddNewVisitorViewController : MvxViewController<AddNewVisitorViewModel>
    {
        public AddNewVisitorViewController(IntPtr handle) : base(handle) { }

        public AddNewVisitorViewController() : base() { }

        public override void ViewDidLoad()
        {
            this.InitBindings();
            this.SetTitle();
            this.btn_Invite.TouchUpInside += Btn_Invite_TouchUpInside;
            this.btn_Close.TouchUpInside += Btn_Close_TouchUpInside;
            this.InitEvents();
            this.DismissKeyboardOnBackgroundTap();
            base.ViewDidLoad();
        }

        #region - Dispose Methods
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region - Button Click Methods
        private void Btn_Close_TouchUpInside(object sender, EventArgs e)
        {
            this.ViewModel.CloseCommand.Execute();
        }

        private void Btn_Invite_TouchUpInside(object sender, EventArgs e)
        {
            this.ViewModel.SendUserDetailsCommand.Execute();
        }
        #endregion

        #region - Init Methods
        private void InitEvents()
        {
            this.SetMandotoryFieldLabel(this.first_Name_Caption, "<font color='#000000'>First name</font><font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(this.last_Name_Caption, "<font color='#000000'>Last name</font><font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(this.phone_caption, "<font color='#000000'>Phone</font><font color='#ff4d4d'>*</font>");
            this.Vehicle_Yes.TouchUpInside += Vehicle_Yes_TouchUpInside;
            this.Vehicle_No.TouchUpInside += Vehicle_No_TouchUpInside;
        }

        #region - Set Mandatory Fields with star sign at the end of title
        public void SetMandotoryFieldLabel(UILabel label, string hint)
        {
            NSAttributedStringDocumentAttributes documentAttributes = new NSAttributedStringDocumentAttributes();
            NSError error = new NSError();
            documentAttributes.DocumentType = NSDocumentType.HTML;

            NSData data = NSData.FromString(hint, NSStringEncoding.Unicode);

            label.AttributedText = new NSAttributedString(data, documentAttributes, ref error);
            label.Font = UIFont.FromName("Helvetica Neue", 10.5f);
        }
        #endregion

        private void Vehicle_No_TouchUpInside(object sender, EventArgs e)
        {
            ViewModel.ElectricVechicleCharging = "No";
            this.UpdateRadioButton(this.Vehicle_No, this.Vehicle_Yes);
        }

        private void Vehicle_Yes_TouchUpInside(object sender, EventArgs e)
        {
            ViewModel.ElectricVechicleCharging = "Yes";
            this.UpdateRadioButton(this.Vehicle_Yes, this.Vehicle_No);
        }

        private void InitBindings()
        {
            var set = this.CreateBindingSet<AddNewVisitorViewController, AddNewVisitorViewModel>();
            set.Bind(this.txt_FirstName).To(vm => vm.FirstName);
            set.Bind(this.txt_LastName).To(vm => vm.LastName);
            set.Bind(this.txt_Email).To(vm => vm.Email);
            set.Bind(this.txt_Phone).To(vm => vm.Phone);
            set.Bind(this.txt_Company).To(vm => vm.Company);
            set.Apply();
        }

        protected void DismissKeyboardOnBackgroundTap()
        {
            var tap = new UITapGestureRecognizer() { CancelsTouchesInView = false };
            tap.AddTarget(() => View.EndEditing(true));
            View.AddGestureRecognizer(tap);
        }

        #region Update radio button check
        private void UpdateRadioButton(RadioButtonView SelectedButton, RadioButtonView NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
        }
        #endregion

        private void SetTitle()
        {
            UIView[] subviews = this.TitleViewContainer.Subviews;

            foreach (var item in subviews[0].Subviews)
            {
                if (item.Subviews[0].Tag == 110)
                {
                    UILabel label = (UILabel)item.Subviews[0];
                    label.Text = "Add New Visitor";
                    break;
                }
            }
        }
        #endregion

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_Close { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Invite { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel first_Name_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel last_Name_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel phone_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_Company { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_Email { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_FirstName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_LastName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_Phone { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView Vehicle_No { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView Vehicle_Yes { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_Close != null) {
                btn_Close.Dispose();
                btn_Close = null;
            }

            if (btn_Invite != null) {
                btn_Invite.Dispose();
                btn_Invite = null;
            }

            if (first_Name_Caption != null) {
                first_Name_Caption.Dispose();
                first_Name_Caption = null;
            }

            if (last_Name_Caption != null) {
                last_Name_Caption.Dispose();
                last_Name_Caption = null;
            }

            if (phone_caption != null) {
                phone_caption.Dispose();
                phone_caption = null;
            }

            if (TitleViewContainer != null) {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_Company != null) {
                txt_Company.Dispose();
                txt_Company = null;
            }

            if (txt_Email != null) {
                txt_Email.Dispose();
                txt_Email = null;
            }

            if (txt_FirstName != null) {
                txt_FirstName.Dispose();
                txt_FirstName = null;
            }

            if (txt_LastName != null) {
                txt_LastName.Dispose();
                txt_LastName = null;
            }

            if (txt_Phone != null) {
                txt_Phone.Dispose();
                txt_Phone = null;
            }

            if (Vehicle_No != null) {
                Vehicle_No.Dispose();
                Vehicle_No = null;
            }

            if (Vehicle_Yes != null) {
                Vehicle_Yes.Dispose();
                Vehicle_Yes = null;
            }
        }
    }
}
