using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    partial class SuspiciousCallRemarksViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.NegativeActionButton btn_Previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Submit { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel fullname_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progressLevelViews { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel remaks_Caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UILabel title_caption { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_FullName { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomMultilineTextView txt_Remarks { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_Title { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_Previous != null)
            {
                btn_Previous.Dispose();
                btn_Previous = null;
            }

            if (btn_Submit != null)
            {
                btn_Submit.Dispose();
                btn_Submit = null;
            }

            if (fullname_caption != null)
            {
                fullname_caption.Dispose();
                fullname_caption = null;
            }

            if (progressLevelViews != null)
            {
                progressLevelViews.Dispose();
                progressLevelViews = null;
            }

            if (remaks_Caption != null)
            {
                remaks_Caption.Dispose();
                remaks_Caption = null;
            }

            if (title_caption != null)
            {
                title_caption.Dispose();
                title_caption = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_FullName != null)
            {
                txt_FullName.Dispose();
                txt_FullName = null;
            }

            if (txt_Remarks != null)
            {
                txt_Remarks.Dispose();
                txt_Remarks = null;
            }

            if (txt_Title != null)
            {
                txt_Title.Dispose();
                txt_Title = null;
            }
        }
    }
}
