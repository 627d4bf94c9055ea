using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
    partial class ReportSuspiciousActivityVehicleViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.NegativeActionButton btn_prev { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_submit { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView progressLevelViews { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField tag_state { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_brand2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_color { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_color2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_distinguish2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_distinguishing_features { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_make { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_model { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_model2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.CustomNumberPad txt_tag2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.CustomNumberPad txt_tagnumber { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_tagState2 { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.CustomNumberPad txt_year { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.CustomNumberPad txt_year2 { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_prev != null)
            {
                btn_prev.Dispose();
                btn_prev = null;
            }

            if (btn_submit != null)
            {
                btn_submit.Dispose();
                btn_submit = null;
            }

            if (progressLevelViews != null)
            {
                progressLevelViews.Dispose();
                progressLevelViews = null;
            }

            if (tag_state != null)
            {
                tag_state.Dispose();
                tag_state = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_brand2 != null)
            {
                txt_brand2.Dispose();
                txt_brand2 = null;
            }

            if (txt_color != null)
            {
                txt_color.Dispose();
                txt_color = null;
            }

            if (txt_color2 != null)
            {
                txt_color2.Dispose();
                txt_color2 = null;
            }

            if (txt_distinguish2 != null)
            {
                txt_distinguish2.Dispose();
                txt_distinguish2 = null;
            }

            if (txt_distinguishing_features != null)
            {
                txt_distinguishing_features.Dispose();
                txt_distinguishing_features = null;
            }

            if (txt_make != null)
            {
                txt_make.Dispose();
                txt_make = null;
            }

            if (txt_model != null)
            {
                txt_model.Dispose();
                txt_model = null;
            }

            if (txt_model2 != null)
            {
                txt_model2.Dispose();
                txt_model2 = null;
            }

            if (txt_tag2 != null)
            {
                txt_tag2.Dispose();
                txt_tag2 = null;
            }

            if (txt_tagnumber != null)
            {
                txt_tagnumber.Dispose();
                txt_tagnumber = null;
            }

            if (txt_tagState2 != null)
            {
                txt_tagState2.Dispose();
                txt_tagState2 = null;
            }

            if (txt_year != null)
            {
                txt_year.Dispose();
                txt_year = null;
            }

            if (txt_year2 != null)
            {
                txt_year2.Dispose();
                txt_year2 = null;
            }
        }
    }
}
