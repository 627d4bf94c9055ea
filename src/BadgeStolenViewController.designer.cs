namespace BraveRel.iOS
{
    /// <summary>
    /// BadgeStolenViewController view controller
    /// </summary>
    [Foundation.Register ("BadgeStolenViewController")]
    public partial class BadgeStolenViewController : BraveRel.iOS.ViewController.Base.BaseMvxViewController<BraveRel.Core.ViewModels.ManageBadgeAccess.BadgeStolenViewModel>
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
        CustomTextField txt_Mailcode { get; set; }
        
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

            if (txt_Mailcode != null) {
                txt_Mailcode.Dispose ();
                txt_Mailcode = null;
            }
        }
    }
}
