namespace BraveRel.iOS
{
    [Foundation.Register ("BadgeLostViewController")]
    public partial class BadgeLostViewController : BraveRel.iOS.ViewController.Base.BaseMvxViewController<BraveRel.Core.ViewModels.ManageBadgeAccess.BadgeLostViewModel>
    {
        [Foundation.Outlet]
        [System.CodeDom.Compiler.GeneratedCodeAttribute ("iOS Designer", "1.0")]
        PositiveActionButton btnSubmit { get; set; }

        [Foundation.Outlet]
        [System.CodeDom.Compiler.GeneratedCodeAttribute ("iOS Designer", "1.0")]
        CustomTextField SLID { get; set; }

        [Foundation.Outlet]
        [System.CodeDom.Compiler.GeneratedCodeAttribute ("iOS Designer", "1.0")]
        UIKit.UIView TitleViewContainer { get; set; }

        [Foundation.Outlet]
        [System.CodeDom.Compiler.GeneratedCodeAttribute ("iOS Designer", "1.0")]
        CustomTextField txt_MailCode { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (btnSubmit != null) {
                btnSubmit.Dispose ();
                btnSubmit = null;
            }

            if (SLID != null) {
                SLID.Dispose ();
                SLID = null;
            }

            if (TitleViewContainer != null) {
                TitleViewContainer.Dispose ();
                TitleViewContainer = null;
            }

            if (txt_MailCode != null) {
                txt_MailCode.Dispose ();
                txt_MailCode = null;
            }
        }
    }
}
