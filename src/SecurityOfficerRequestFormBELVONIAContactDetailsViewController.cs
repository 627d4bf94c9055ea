using System;
using System.CodeDom.Compiler;
using Foundation;
using BraveRel.Core.Utility;
using BraveRel.Core.ViewModels.SecurityOfficerRequestForm;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.iOS.Views;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SecurityOfficerRequestForm")]
    [Register("SecurityOfficerRequestFormBELVONIAContactDetailsViewController")]
    public class SecurityOfficerRequestFormBELVONIAContactDetailsViewController : BaseMvxViewController<SecurityOfficerRequestFormBELVONIAContactDetailsViewModel>
    {

        private SecurityOfficerRequestFormBELVONIAContactDetailsViewModel _vm;

        public SecurityOfficerRequestFormBELVONIAContactDetailsViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<SecurityOfficerRequestFormBELVONIAContactDetailsViewModel>();
            }

            this._vm = (SecurityOfficerRequestFormBELVONIAContactDetailsViewModel)this.ViewModel;

            SetTitle();
            InitViews();
            InitBindings();
            base.ViewDidLoad();
        }

        void InitViews()
        {

            ProgressBarLevel progressView = ProgressBarLevel.Create();
            progressView.label1.Text = "Location Details";
            progressView.label2.Text = "Officer Duty/ Facility Details";
            progressView.label3.Text = "Contoso Contact Details";
            progressView.Frame = progressLevelView.Bounds;
            progressView.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            progressView.label3.TextColor = UIColor.FromRGB(118, 188, 33);

            progressView.firstBtn.Selected = true;
            progressView.secondBtn.Selected = true;
            progressView.thirdBtn.Selected = true;
           
            progressView.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            progressView.ProgressLine_Two.BackgroundColor = UIColor.FromRGB(118, 188, 33);

            progressLevelView.AddSubview(progressView);
        }

        void InitBindings()
        {
            var set = this.CreateBindingSet<SecurityOfficerRequestFormBELVONIAContactDetailsViewController, SecurityOfficerRequestFormBELVONIAContactDetailsViewModel>();

            set.Bind(txt_email).To(vm => vm.BELVONIAContactEmail);
            set.Bind(txt_phone).To(vm => vm.BELVONIAContactPhone);
            set.Bind(txt_contactName).To(vm => vm.BELVONIAContactName);
            set.Bind(txt_iopo).To(vm => vm.IOPO);
            set.Bind(btnPrevious).To(vm => vm.BackCommand);
            set.Bind(btnSubmit).To(vm => vm.SubmitFormViewModelCommand);
            set.Apply();

            SetMandotoryFieldLabel(contactname_caption, "<font color='#000000'>Contoso contact name</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(contactemail_caption, "<font color='#000000'>Contoso contact e-mail</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(contactphone_caption, "<font color='#000000'>Contoso contact phone#</font> <font color='#ff4d4d'>*</font>");
        }

        void SetTitle()
        {
            var titleLabelContainer = this.TitleViewContainer.Subviews;
            foreach (var val in titleLabelContainer[0].Subviews)
            {
                if (val.Subviews[0].Tag == 110)
                {
                    UILabel label = (UILabel)val.Subviews[0];
                    label.Text = "Add Security Officer Request";
                    return;
                }
            }
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btnPrevious { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btnSubmit { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel contactemail_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel contactname_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel contactphone_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_contactName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_email { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_iopo { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_phone { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btnPrevious != null)
            {
                btnPrevious.Dispose();
                btnPrevious = null;
            }

            if (btnSubmit != null)
            {
                btnSubmit.Dispose();
                btnSubmit = null;
            }

            if (contactemail_caption != null)
            {
                contactemail_caption.Dispose();
                contactemail_caption = null;
            }

            if (contactname_caption != null)
            {
                contactname_caption.Dispose();
                contactname_caption = null;
            }

            if (contactphone_caption != null)
            {
                contactphone_caption.Dispose();
                contactphone_caption = null;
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

            if (txt_contactName != null)
            {
                txt_contactName.Dispose();
                txt_contactName = null;
            }

            if (txt_email != null)
            {
                txt_email.Dispose();
                txt_email = null;
            }

            if (txt_iopo != null)
            {
                txt_iopo.Dispose();
                txt_iopo = null;
            }

            if (txt_phone != null)
            {
                txt_phone.Dispose();
                txt_phone = null;
            }
        }
    }
}
