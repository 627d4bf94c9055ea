using Foundation;
using BraveRel.iOS.CustomControls;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    partial class PreRegisterVisitorDetailViewController
    {
        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        PositiveActionButton btnNextVisitors { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        RadioButtonView escortrequired_no { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        RadioButtonView escortrequired_yes { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel Label_ArrivalTime_Hint { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel Label_EndTime_Hint { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel Label_Escort_Hint { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel Label_Host_Hint { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel Label_Location_Hint { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel Label_Visit_Hint { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel Label_VisitDesc_Hint { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIView progressLevelView { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIScrollView scroll_View { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomMultilineTextView txt_additionalcomments { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_arrival_time { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextFieldUserSearchNewFrame txt_backuphost { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_end_time { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextFieldUserSearchNewFrame txt_host { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_location { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextField txt_visit_description { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_visit_type { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (btnNextVisitors != null) {
                btnNextVisitors.Dispose ();
                btnNextVisitors = null;
            }

            if (escortrequired_no != null) {
                escortrequired_no.Dispose ();
                escortrequired_no = null;
            }

            if (escortrequired_yes != null) {
                escortrequired_yes.Dispose ();
                escortrequired_yes = null;
            }

            if (Label_ArrivalTime_Hint != null) {
                Label_ArrivalTime_Hint.Dispose ();
                Label_ArrivalTime_Hint = null;
            }

            if (Label_EndTime_Hint != null) {
                Label_EndTime_Hint.Dispose ();
                Label_EndTime_Hint = null;
            }

            if (Label_Escort_Hint != null) {
                Label_Escort_Hint.Dispose ();
                Label_Escort_Hint = null;
            }

            if (Label_Host_Hint != null) {
                Label_Host_Hint.Dispose ();
                Label_Host_Hint = null;
            }

            if (Label_Location_Hint != null) {
                Label_Location_Hint.Dispose ();
                Label_Location_Hint = null;
            }

            if (Label_Visit_Hint != null) {
                Label_Visit_Hint.Dispose ();
                Label_Visit_Hint = null;
            }

            if (Label_VisitDesc_Hint != null) {
                Label_VisitDesc_Hint.Dispose ();
                Label_VisitDesc_Hint = null;
            }

            if (progressLevelView != null) {
                progressLevelView.Dispose ();
                progressLevelView = null;
            }

            if (scroll_View != null) {
                scroll_View.Dispose ();
                scroll_View = null;
            }

            if (TitleViewContainer != null) {
                TitleViewContainer.Dispose ();
                TitleViewContainer = null;
            }

            if (txt_additionalcomments != null) {
                txt_additionalcomments.Dispose ();
                txt_additionalcomments = null;
            }

            if (txt_arrival_time != null) {
                txt_arrival_time.Dispose ();
                txt_arrival_time = null;
            }

            if (txt_backuphost != null) {
                txt_backuphost.Dispose ();
                txt_backuphost = null;
            }

            if (txt_end_time != null) {
                txt_end_time.Dispose ();
                txt_end_time = null;
            }

            if (txt_host != null) {
                txt_host.Dispose ();
                txt_host = null;
            }

            if (txt_location != null) {
                txt_location.Dispose ();
                txt_location = null;
            }

            if (txt_visit_description != null) {
                txt_visit_description.Dispose ();
                txt_visit_description = null;
            }

            if (txt_visit_type != null) {
                txt_visit_type.Dispose ();
                txt_visit_type = null;
            }
        }
    }
}
