using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
    partial class SecurityFormsViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView Bg_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UITableView forms_tableview { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView TitleViewContainer { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (Bg_View != null)
            {
                Bg_View.Dispose();
                Bg_View = null;
            }

            if (forms_tableview != null)
            {
                forms_tableview.Dispose();
                forms_tableview = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }
        }
    }
}
