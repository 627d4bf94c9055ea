using Foundation;
using System;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS.Base.lproj
{
    [Register ("PhotoGuidlinesViewController")]
    public class PhotoGuidlinesViewController : UIViewController
    {
        public PhotoGuidlinesViewController (IntPtr handle) : base (handle)
        {
        }
        
        [Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
        UIKit.UITextView Notes_UIView { get; set; }

        [Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
        UIKit.UITextView Points_UIView { get; set; }

        [Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
        UIKit.UITextView Title_UIView { get; set; }
        
        void ReleaseDesignerOutlets ()
        {
			if (Notes_UIView != null) {
				Notes_UIView.Dispose ();
				Notes_UIView = null;
			}

			if (Points_UIView != null) {
				Points_UIView.Dispose ();
				Points_UIView = null;
			}

			if (Title_UIView != null) {
				Title_UIView.Dispose ();
				Title_UIView = null;
			}
        }
    }
}
