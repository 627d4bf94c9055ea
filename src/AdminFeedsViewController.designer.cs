using Foundation;
using BraveRel.iOS.CustomControls;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    [Register ("AdminFeedsViewController")]
    partial class AdminFeedsViewController
    {
        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        PositiveActionButton btn_submit { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel location_Caption { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel message_Caption { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel title_Caption { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIView TitleContainer { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextFieldDropdownViewNewFrame txt_location { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomMultilineTextView txt_message { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        CustomTextField txt_Title { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (btn_submit != null) {
                btn_submit.Dispose ();
                btn_submit = null;
            }

            if (location_Caption != null) {
                location_Caption.Dispose ();
                location_Caption = null;
            }

            if (message_Caption != null) {
                message_Caption.Dispose ();
                message_Caption = null;
            }

            if (title_Caption != null) {
                title_Caption.Dispose ();
                title_Caption = null;
            }

            if (TitleContainer != null) {
                TitleContainer.Dispose ();
                TitleContainer = null;
            }

            if (txt_location != null) {
                txt_location.Dispose ();
                txt_location = null;
            }

            if (txt_message != null) {
                txt_message.Dispose ();
                txt_message = null;
            }

            if (txt_Title != null) {
                txt_Title.Dispose ();
                txt_Title = null;
            }
        }
    }
}
