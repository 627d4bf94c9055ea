using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    partial class SuspiciousCallThreatDetailsViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.NegativeActionButton btn_Previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel date_time_ended_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel date_time_received_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel excat_wording_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelViews { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.CustomTextFieldCalendarView txt_dateTime_Ended { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.CustomTextFieldCalendarView txt_datetime_Received { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_ExcatWord { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_Referring_Location { get; set; }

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

            if (date_time_ended_caption != null)
            {
                date_time_ended_caption.Dispose();
                date_time_ended_caption = null;
            }

            if (date_time_received_caption != null)
            {
                date_time_received_caption.Dispose();
                date_time_received_caption = null;
            }

            if (excat_wording_caption != null)
            {
                excat_wording_caption.Dispose();
                excat_wording_caption = null;
            }

            if (progressLevelViews != null)
            {
                progressLevelViews.Dispose();
                progressLevelViews = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_dateTime_Ended != null)
            {
                txt_dateTime_Ended.Dispose();
                txt_dateTime_Ended = null;
            }

            if (txt_datetime_Received != null)
            {
                txt_datetime_Received.Dispose();
                txt_datetime_Received = null;
            }

            if (txt_ExcatWord != null)
            {
                txt_ExcatWord.Dispose();
                txt_ExcatWord = null;
            }

            if (txt_Referring_Location != null)
            {
                txt_Referring_Location.Dispose();
                txt_Referring_Location = null;
            }
        }
    }
}
