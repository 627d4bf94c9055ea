using Foundation;
using System.CodeDom.Compiler;
using BraveRel.iOS.CustomControls;

namespace BraveRel.iOS
{
    partial class PreRegisterVisitorRecurringVisitViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView additional_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_additional_Date { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_additional_visit_Bool { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_friday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_monday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_previous_week { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_saturday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_submit_additionalView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_submit_weekView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_sunday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_thursday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_tuesday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_wednesday { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_weeklyVisit_Bool { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.NSLayoutConstraint height_contraint { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView progress_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTableView tableView_Additional_Date { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView titltle_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_End_Time { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_scheduled_end_date { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_Scheduled_end_time { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_scheduled_start_date { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_scheduled_Start_time { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextFieldCalendarViewNewFrame txt_Start_Time { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView weekly_view { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (additional_view != null)
            {
                additional_view.Dispose();
                additional_view = null;
            }

            if (btn_additional_Date != null)
            {
                btn_additional_Date.Dispose();
                btn_additional_Date = null;
            }

            if (btn_additional_visit_Bool != null)
            {
                btn_additional_visit_Bool.Dispose();
                btn_additional_visit_Bool = null;
            }

            if (btn_friday != null)
            {
                btn_friday.Dispose();
                btn_friday = null;
            }

            if (btn_monday != null)
            {
                btn_monday.Dispose();
                btn_monday = null;
            }

            if (btn_previous != null)
            {
                btn_previous.Dispose();
                btn_previous = null;
            }

            if (btn_previous_week != null)
            {
                btn_previous_week.Dispose();
                btn_previous_week = null;
            }

            if (btn_saturday != null)
            {
                btn_saturday.Dispose();
                btn_saturday = null;
            }

            if (btn_submit_additionalView != null)
            {
                btn_submit_additionalView.Dispose();
                btn_submit_additionalView = null;
            }

            if (btn_submit_weekView != null)
            {
                btn_submit_weekView.Dispose();
                btn_submit_weekView = null;
            }

            if (btn_sunday != null)
            {
                btn_sunday.Dispose();
                btn_sunday = null;
            }

            if (btn_thursday != null)
            {
                btn_thursday.Dispose();
                btn_thursday = null;
            }

            if (btn_tuesday != null)
            {
                btn_tuesday.Dispose();
                btn_tuesday = null;
            }

            if (btn_wednesday != null)
            {
                btn_wednesday.Dispose();
                btn_wednesday = null;
            }

            if (btn_weeklyVisit_Bool != null)
            {
                btn_weeklyVisit_Bool.Dispose();
                btn_weeklyVisit_Bool = null;
            }

            if (height_contraint != null)
            {
                height_contraint.Dispose();
                height_contraint = null;
            }

            if (progress_view != null)
            {
                progress_view.Dispose();
                progress_view = null;
            }

            if (tableView_Additional_Date != null)
            {
                tableView_Additional_Date.Dispose();
                tableView_Additional_Date = null;
            }

            if (titltle_view != null)
            {
                titltle_view.Dispose();
                titltle_view = null;
            }

            if (txt_End_Time != null)
            {
                txt_End_Time.Dispose();
                txt_End_Time = null;
            }

            if (txt_scheduled_end_date != null)
            {
                txt_scheduled_end_date.Dispose();
                txt_scheduled_end_date = null;
            }

            if (txt_Scheduled_end_time != null)
            {
                txt_Scheduled_end_time.Dispose();
                txt_Scheduled_end_time = null;
            }

            if (txt_scheduled_start_date != null)
            {
                txt_scheduled_start_date.Dispose();
                txt_scheduled_start_date = null;
            }

            if (txt_scheduled_Start_time != null)
            {
                txt_scheduled_Start_time.Dispose();
                txt_scheduled_Start_time = null;
            }

            if (txt_Start_Time != null)
            {
                txt_Start_Time.Dispose();
                txt_Start_Time = null;
            }

            if (weekly_view != null)
            {
                weekly_view.Dispose();
                weekly_view = null;
            }
        }
    }
}
