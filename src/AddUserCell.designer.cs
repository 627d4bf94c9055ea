using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    [Register ("AddUserCell")]
    partial class AddUserCell
    {
        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIButton btn_remove { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIView card_View { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel lbl_Id { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel lbl_name { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (btn_remove != null) {
                btn_remove.Dispose ();
                btn_remove = null;
            }

            if (card_View != null) {
                card_View.Dispose ();
                card_View = null;
            }

            if (lbl_Id != null) {
                lbl_Id.Dispose ();
                lbl_Id = null;
            }

            if (lbl_name != null) {
                lbl_name.Dispose ();
                lbl_name = null;
            }
        }
    }
}
