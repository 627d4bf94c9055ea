using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
    partial class BombThreatRemarksViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.NegativeActionButton btnPrevious { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btnSubmit { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UILabel lable_Date_hint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.ProgressLevelView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_call_recieved_at { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.CustomTextFieldCalendarView txt_date { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_home_phone { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_name_person { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_poilice_case_num { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_police_agency_called { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_remarks { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_title { get; set; }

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

            if (lable_Date_hint != null)
            {
                lable_Date_hint.Dispose();
                lable_Date_hint = null;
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

            if (txt_call_recieved_at != null)
            {
                txt_call_recieved_at.Dispose();
                txt_call_recieved_at = null;
            }

            if (txt_date != null)
            {
                txt_date.Dispose();
                txt_date = null;
            }

            if (txt_home_phone != null)
            {
                txt_home_phone.Dispose();
                txt_home_phone = null;
            }

            if (txt_name_person != null)
            {
                txt_name_person.Dispose();
                txt_name_person = null;
            }

            if (txt_poilice_case_num != null)
            {
                txt_poilice_case_num.Dispose();
                txt_poilice_case_num = null;
            }

            if (txt_police_agency_called != null)
            {
                txt_police_agency_called.Dispose();
                txt_police_agency_called = null;
            }

            if (txt_remarks != null)
            {
                txt_remarks.Dispose();
                txt_remarks = null;
            }

            if (txt_title != null)
            {
                txt_title.Dispose();
                txt_title = null;
            }
        }
    }
}
