using Foundation;
using System.CodeDom.Compiler;
using UIKit;
using BraveRel.iOS.CustomControls;

namespace BraveRel.iOS
{
    partial class FraudRemarksViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_submit { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NSLayoutConstraint buttonTopLayout { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NSLayoutConstraint customerReportTop { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView excat_Bill_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView law_DetailsView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView personal_Info_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NSLayoutConstraint specific_Bill_amont_Top { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_bill_amount { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_law_enforce { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_LawEnforcementAgencyName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_LawEnforcementCaseNumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_LawEnforcementPhoneNumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_OfficersName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_personal_info { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_personal_info_drop { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_recalled_bill_amount { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_verify_amount { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NSLayoutConstraint typeof_Payment_Top { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NSLayoutConstraint view_Height_Constraint { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_previous != null)
            {
                btn_previous.Dispose();
                btn_previous = null;
            }

            if (btn_submit != null)
            {
                btn_submit.Dispose();
                btn_submit = null;
            }

            if (buttonTopLayout != null)
            {
                buttonTopLayout.Dispose();
                buttonTopLayout = null;
            }

            if (customerReportTop != null)
            {
                customerReportTop.Dispose();
                customerReportTop = null;
            }

            if (excat_Bill_View != null)
            {
                excat_Bill_View.Dispose();
                excat_Bill_View = null;
            }

            if (law_DetailsView != null)
            {
                law_DetailsView.Dispose();
                law_DetailsView = null;
            }

            if (personal_Info_view != null)
            {
                personal_Info_view.Dispose();
                personal_Info_view = null;
            }

            if (progressLevelView != null)
            {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (specific_Bill_amont_Top != null)
            {
                specific_Bill_amont_Top.Dispose();
                specific_Bill_amont_Top = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_bill_amount != null)
            {
                txt_bill_amount.Dispose();
                txt_bill_amount = null;
            }

            if (txt_law_enforce != null)
            {
                txt_law_enforce.Dispose();
                txt_law_enforce = null;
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

            if (txt_LawEnforcementPhoneNumber != null)
            {
                txt_LawEnforcementPhoneNumber.Dispose();
                txt_LawEnforcementPhoneNumber = null;
            }

            if (txt_OfficersName != null)
            {
                txt_OfficersName.Dispose();
                txt_OfficersName = null;
            }

            if (txt_personal_info != null)
            {
                txt_personal_info.Dispose();
                txt_personal_info = null;
            }

            if (txt_personal_info_drop != null)
            {
                txt_personal_info_drop.Dispose();
                txt_personal_info_drop = null;
            }

            if (txt_recalled_bill_amount != null)
            {
                txt_recalled_bill_amount.Dispose();
                txt_recalled_bill_amount = null;
            }

            if (txt_verify_amount != null)
            {
                txt_verify_amount.Dispose();
                txt_verify_amount = null;
            }

            if (typeof_Payment_Top != null)
            {
                typeof_Payment_Top.Dispose();
                typeof_Payment_Top = null;
            }

            if (view_Height_Constraint != null)
            {
                view_Height_Constraint.Dispose();
                view_Height_Constraint = null;
            }
        }
    }
}
