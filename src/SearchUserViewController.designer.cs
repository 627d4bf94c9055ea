using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
    partial class SearchUserViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIButton btn_add_new { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        CustomTextField txt_searchtext { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UITableView usersearchtableview { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_add_new != null)
            {
                btn_add_new.Dispose();
                btn_add_new = null;
            }

            if (txt_searchtext != null)
            {
                txt_searchtext.Dispose();
                txt_searchtext = null;
            }

            if (usersearchtableview != null)
            {
                usersearchtableview.Dispose();
                usersearchtableview = null;
            }
        }
    }
}
