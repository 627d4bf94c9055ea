using Foundation;
using BraveRel.iOS.CustomControls;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    partial class SecurityOfficerRequestFormLocationDetailsViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView btn_regulated_no { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        RadioButtonView btn_regulated_yes { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btnNext { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel City_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel Direction_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel local_police_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel local_police_phone_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel Site_address_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel siteName_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel state_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_city { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_Directions { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_local_police_dept { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_local_police_dept_phone { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_site_address { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_site_name { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_site_security_phone { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_state { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomNumberPad txt_zipcode { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel zipCode_Caption { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_regulated_no != null) {
                btn_regulated_no.Dispose();
                btn_regulated_no = null;
            }

            if (btn_regulated_yes != null) {
                btn_regulated_yes.Dispose();
                btn_regulated_yes = null;
            }

            if (btnNext != null) {
                btnNext.Dispose();
                btnNext = null;
            }

            if (City_caption != null) {
                City_caption.Dispose();
                City_caption = null;
            }

            if (Direction_caption != null) {
                Direction_caption.Dispose();
                Direction_caption = null;
            }

            if (local_police_caption != null) {
                local_police_caption.Dispose();
                local_police_caption = null;
            }

            if (local_police_phone_caption != null) {
                local_police_phone_caption.Dispose();
                local_police_phone_caption = null;
            }

            if (progressLevelView != null) {
                progressLevelView.Dispose();
                progressLevelView = null;
            }

            if (Site_address_caption != null) {
                Site_address_caption.Dispose();
                Site_address_caption = null;
            }

            if (siteName_Caption != null) {
                siteName_Caption.Dispose();
                siteName_Caption = null;
            }

            if (state_Caption != null) {
                state_Caption.Dispose();
                state_Caption = null;
            }

            if (TitleViewContainer != null) {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_city != null) {
                txt_city.Dispose();
                txt_city = null;
            }

            if (txt_Directions != null) {
                txt_Directions.Dispose();
                txt_Directions = null;
            }

            if (txt_local_police_dept != null) {
                txt_local_police_dept.Dispose();
                txt_local_police_dept = null;
            }

            if (txt_local_police_dept_phone != null) {
                txt_local_police_dept_phone.Dispose();
                txt_local_police_dept_phone = null;
            }

            if (txt_site_address != null) {
                txt_site_address.Dispose();
                txt_site_address = null;
            }

            if (txt_site_name != null) {
                txt_site_name.Dispose();
                txt_site_name = null;
            }

            if (txt_site_security_phone != null) {
                txt_site_security_phone.Dispose();
                txt_site_security_phone = null;
            }

            if (txt_state != null) {
                txt_state.Dispose();
                txt_state = null;
            }

            if (txt_zipcode != null) {
                txt_zipcode.Dispose();
                txt_zipcode = null;
            }

            if (zipCode_Caption != null) {
                zipCode_Caption.Dispose();
                zipCode_Caption = null;
            }
        }
    }
}
