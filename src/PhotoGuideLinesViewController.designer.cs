using Foundation;
using BraveRel.iOS.CustomControls;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    [Register ("PhotoGuideLinesViewController")]
    partial class PhotoGuideLinesViewController
    {
        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        PositiveActionButton btn_agree { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        NegativeActionButton btn_cancel { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UITextView guidelines_textview { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UITextView note_textview { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (btn_agree != null) {
                btn_agree.Dispose ();
                btn_agree = null;
            }

            if (btn_cancel != null) {
                btn_cancel.Dispose ();
                btn_cancel = null;
            }

            if (guidelines_textview != null) {
                guidelines_textview.Dispose ();
                guidelines_textview = null;
            }

            if (note_textview != null) {
                note_textview.Dispose ();
                note_textview = null;
            }
        }
    }
}
