using Foundation;
using System;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS.Base.lproj
{
    [Register ("SecurityFormsViewControlle")]
    public class SecurityFormsViewControlle : UIViewController
    {
        public SecurityFormsViewControlle (IntPtr handle) : base (handle)
        {
        }
        
        [Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
        UIKit.UITableView corporate_forms_list_tableview { get; set; }

        [Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
        UIKit.UIView TitleViewContainer { get; set; }
        
        void ReleaseDesignerOutlets ()
        {
            if (corporate_forms_list_tableview != null) {
                corporate_forms_list_tableview.Dispose ();
                corporate_forms_list_tableview = null;
            }
            
            if (TitleViewContainer != null) {
                TitleViewContainer.Dispose ();
                TitleViewContainer = null;
            }
        }
    }
}
