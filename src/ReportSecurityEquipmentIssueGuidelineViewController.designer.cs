using Foundation;
using System.CodeDom.Compiler;
using BraveRel.iOS.CustomControls;

namespace BraveRel.iOS
{
    partial class ReportSecurityEquipmentIssueGuidelineViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_agree { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_cancel { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UITextView guidelines_view { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_agree != null)
            {
                btn_agree.Dispose();
                btn_agree = null;
            }

            if (btn_cancel != null)
            {
                btn_cancel.Dispose();
                btn_cancel = null;
            }

            if (guidelines_view != null)
            {
                guidelines_view.Dispose();
                guidelines_view = null;
            }
        }
    }
}
