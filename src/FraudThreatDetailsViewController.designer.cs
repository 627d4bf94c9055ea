using Foundation;
using System.CodeDom.Compiler;
using UIKit;
using BraveRel.iOS.CustomControls;

namespace BraveRel.iOS
{
    partial class FraudThreatDetailsViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_Previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel company_name_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel datetime_of_fraud_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel firstname_lastname_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel fraudulent_contact_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel phone_number_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel summary_of_fraud_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarView txt_DateTimeRecieved { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldUserSearch txt_repID { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_SummaryOfFraudCall { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_SuspectFirstLastName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_SuspectPhoneNumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_SuspectProductName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldDropdownView txt_TypeOfFraudulentContact { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_Next != null)
            {
                btn_Next.Dispose();
                btn_Next = null;
            }

            if (btn_Previous != null)
            {
                btn_Previous.Dispose();
                btn_Previous = null;
            }

            if (company_name_hint != null)
            {
                company_name_hint.Dispose();
                company_name_hint = null;
            }

            if (datetime_of_fraud_hint != null)
            {
                datetime_of_fraud_hint.Dispose();
                datetime_of_fraud_hint = null;
            }

            if (firstname_lastname_hint != null)
            {
                firstname_lastname_hint.Dispose();
                firstname_lastname_hint = null;
            }

            if (fraudulent_contact_hint != null)
            {
                fraudulent_contact_hint.Dispose();
                fraudulent_contact_hint = null;
            }

            if (phone_number_hint != null)
            {
                phone_number_hint.Dispose();
                phone_number_hint = null;
            }

            if (progressLevelView != null)
            {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (summary_of_fraud_hint != null)
            {
                summary_of_fraud_hint.Dispose();
                summary_of_fraud_hint = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_DateTimeRecieved != null)
            {
                txt_DateTimeRecieved.Dispose();
                txt_DateTimeRecieved = null;
            }

            if (txt_repID != null)
            {
                txt_repID.Dispose();
                txt_repID = null;
            }

            if (txt_SummaryOfFraudCall != null)
            {
                txt_SummaryOfFraudCall.Dispose();
                txt_SummaryOfFraudCall = null;
            }

            if (txt_SuspectFirstLastName != null)
            {
                txt_SuspectFirstLastName.Dispose();
                txt_SuspectFirstLastName = null;
            }

            if (txt_SuspectPhoneNumber != null)
            {
                txt_SuspectPhoneNumber.Dispose();
                txt_SuspectPhoneNumber = null;
            }

            if (txt_SuspectProductName != null)
            {
                txt_SuspectProductName.Dispose();
                txt_SuspectProductName = null;
            }

            if (txt_TypeOfFraudulentContact != null)
            {
                txt_TypeOfFraudulentContact.Dispose();
                txt_TypeOfFraudulentContact = null;
            }
        }
    }
}
