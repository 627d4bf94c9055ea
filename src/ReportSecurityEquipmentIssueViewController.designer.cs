using Foundation;
using BraveRel.iOS.CustomControls;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
    partial class ReportSecurityEquipmentIssueViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_back_photo { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_Clear1 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_Clear2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_Clear3 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_Clear4 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_Clear5 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_Location { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btnCancel { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btnSubmit { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView choose_fromgallery_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel description_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView fifth_euipement_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIImageView fifth_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIImageView firstEqipement_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView firstEqipement_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView fourth_euipement_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIImageView fourth_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_fifth { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_Fifth_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_first_eqipement { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_fourth { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_Fourth_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_second { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_second_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_third { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lbl_Third_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel location_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView photo_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.NSLayoutConstraint photoView_Top { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel roomNumber_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView second_euipement_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIImageView secong_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView take_photo_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView third_euipement_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIImageView third_img { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_description { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_location { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_roomno { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_slid { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_back_photo != null)
            {
                btn_back_photo.Dispose();
                btn_back_photo = null;
            }

            if (btn_Clear1 != null)
            {
                btn_Clear1.Dispose();
                btn_Clear1 = null;
            }

            if (btn_Clear2 != null)
            {
                btn_Clear2.Dispose();
                btn_Clear2 = null;
            }

            if (btn_Clear3 != null)
            {
                btn_Clear3.Dispose();
                btn_Clear3 = null;
            }

            if (btn_Clear4 != null)
            {
                btn_Clear4.Dispose();
                btn_Clear4 = null;
            }

            if (btn_Clear5 != null)
            {
                btn_Clear5.Dispose();
                btn_Clear5 = null;
            }

            if (btn_Location != null)
            {
                btn_Location.Dispose();
                btn_Location = null;
            }

            if (btnCancel != null)
            {
                btnCancel.Dispose();
                btnCancel = null;
            }

            if (btnSubmit != null)
            {
                btnSubmit.Dispose();
                btnSubmit = null;
            }

            if (choose_fromgallery_view != null)
            {
                choose_fromgallery_view.Dispose();
                choose_fromgallery_view = null;
            }

            if (description_Caption != null)
            {
                description_Caption.Dispose();
                description_Caption = null;
            }

            if (fifth_euipement_View != null)
            {
                fifth_euipement_View.Dispose();
                fifth_euipement_View = null;
            }

            if (fifth_img != null)
            {
                fifth_img.Dispose();
                fifth_img = null;
            }

            if (firstEqipement_img != null)
            {
                firstEqipement_img.Dispose();
                firstEqipement_img = null;
            }

            if (firstEqipement_View != null)
            {
                firstEqipement_View.Dispose();
                firstEqipement_View = null;
            }

            if (fourth_euipement_View != null)
            {
                fourth_euipement_View.Dispose();
                fourth_euipement_View = null;
            }

            if (fourth_img != null)
            {
                fourth_img.Dispose();
                fourth_img = null;
            }

            if (lbl_fifth != null)
            {
                lbl_fifth.Dispose();
                lbl_fifth = null;
            }

            if (lbl_Fifth_img != null)
            {
                lbl_Fifth_img.Dispose();
                lbl_Fifth_img = null;
            }

            if (lbl_first_eqipement != null)
            {
                lbl_first_eqipement.Dispose();
                lbl_first_eqipement = null;
            }

            if (lbl_fourth != null)
            {
                lbl_fourth.Dispose();
                lbl_fourth = null;
            }

            if (lbl_Fourth_img != null)
            {
                lbl_Fourth_img.Dispose();
                lbl_Fourth_img = null;
            }

            if (lbl_second != null)
            {
                lbl_second.Dispose();
                lbl_second = null;
            }

            if (lbl_second_img != null)
            {
                lbl_second_img.Dispose();
                lbl_second_img = null;
            }

            if (lbl_third != null)
            {
                lbl_third.Dispose();
                lbl_third = null;
            }

            if (lbl_Third_img != null)
            {
                lbl_Third_img.Dispose();
                lbl_Third_img = null;
            }

            if (location_Caption != null)
            {
                location_Caption.Dispose();
                location_Caption = null;
            }

            if (photo_view != null)
            {
                photo_view.Dispose();
                photo_view = null;
            }

            if (photoView_Top != null)
            {
                photoView_Top.Dispose();
                photoView_Top = null;
            }

            if (roomNumber_Caption != null)
            {
                roomNumber_Caption.Dispose();
                roomNumber_Caption = null;
            }

            if (second_euipement_View != null)
            {
                second_euipement_View.Dispose();
                second_euipement_View = null;
            }

            if (secong_img != null)
            {
                secong_img.Dispose();
                secong_img = null;
            }

            if (take_photo_view != null)
            {
                take_photo_view.Dispose();
                take_photo_view = null;
            }

            if (third_euipement_View != null)
            {
                third_euipement_View.Dispose();
                third_euipement_View = null;
            }

            if (third_img != null)
            {
                third_img.Dispose();
                third_img = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_description != null)
            {
                txt_description.Dispose();
                txt_description = null;
            }

            if (txt_location != null)
            {
                txt_location.Dispose();
                txt_location = null;
            }

            if (txt_roomno != null)
            {
                txt_roomno.Dispose();
                txt_roomno = null;
            }

            if (txt_slid != null)
            {
                txt_slid.Dispose();
                txt_slid = null;
            }
        }
    }
}
