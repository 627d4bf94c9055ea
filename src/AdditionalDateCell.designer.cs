using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    [Register ("AdditionalDateCell")]
    partial class AdditionalDateCell
    {
        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIButton btn_delete { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel lbl_endDate { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UILabel lbl_startDate { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (btn_delete != null) {
                btn_delete.Dispose ();
                btn_delete = null;
            }

            if (lbl_endDate != null) {
                lbl_endDate.Dispose ();
                lbl_endDate = null;
            }

            if (lbl_startDate != null) {
                lbl_startDate.Dispose ();
                lbl_startDate = null;
            }
        }
    }
}
