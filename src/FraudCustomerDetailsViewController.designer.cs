using Foundation;
using System.CodeDom.Compiler;
using BraveRel.iOS.CustomControls;

namespace BraveRel.iOS
{
    [Register("FraudCustomerDetailsViewController")]
    partial class FraudCustomerDetailsViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView btn_no_account { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel callback_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView complainant_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel customeraccount_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel firstname_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.NSLayoutConstraint phone_top_constraint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_callbacknumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_Compant_State { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_Company_Zipcode { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_Complany_City { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_compliant_address { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_customer_account_number { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_First_Last_Name { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_Next != null)
            {
                btn_Next.Dispose();
                btn_Next = null;
            }

            if (btn_no_account != null)
            {
                btn_no_account.Dispose();
                btn_no_account = null;
            }

            if (callback_hint != null)
            {
                callback_hint.Dispose();
                callback_hint = null;
            }

            if (complainant_view != null)
            {
                complainant_view.Dispose();
                complainant_view = null;
            }

            if (customeraccount_hint != null)
            {
                customeraccount_hint.Dispose();
                customeraccount_hint = null;
            }

            if (firstname_hint != null)
            {
                firstname_hint.Dispose();
                firstname_hint = null;
            }

            if (phone_top_constraint != null)
            {
                phone_top_constraint.Dispose();
                phone_top_constraint = null;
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

            if (txt_callbacknumber != null)
            {
                txt_callbacknumber.Dispose();
                txt_callbacknumber = null;
            }

            if (txt_Compant_State != null)
            {
                txt_Compant_State.Dispose();
                txt_Compant_State = null;
            }

            if (txt_Company_Zipcode != null)
            {
                txt_Company_Zipcode.Dispose();
                txt_Company_Zipcode = null;
            }

            if (txt_Complany_City != null)
            {
                txt_Complany_City.Dispose();
                txt_Complany_City = null;
            }

            if (txt_compliant_address != null)
            {
                txt_compliant_address.Dispose();
                txt_compliant_address = null;
            }

            if (txt_customer_account_number != null)
            {
                txt_customer_account_number.Dispose();
                txt_customer_account_number = null;
            }

            if (txt_First_Last_Name != null)
            {
                txt_First_Last_Name.Dispose();
                txt_First_Last_Name = null;
            }
        }
    }
}
