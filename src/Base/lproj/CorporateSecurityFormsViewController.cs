/*
 * A storyboard-registered view controller with no outlets or behavior beyond its base
 * UIViewController.
 */
using UIKit;
using Foundation;
using System;

namespace BraveRel.iOS.Base.lproj
{
    [Register("CorporateSecurityFormsViewController")]
    public class CorporateSecurityFormsViewController : UIViewController
    {
        public CorporateSecurityFormsViewController(IntPtr handle) : base(handle)
        {
        }

        void ReleaseDesignerOutlets ()
        {
        }
    }
}
