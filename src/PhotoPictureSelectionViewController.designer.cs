using Foundation;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS
{
    [Register ("PhotoPictureSelectionViewController")]
    partial class PhotoPictureSelectionViewController
    {
        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIView gallery_UIView { get; set; }

        [Outlet]
        [GeneratedCode ("iOS Designer", "1.0")]
        UIView take_Photo_UIView { get; set; }

        void ReleaseDesignerOutlets ()
        {
            if (gallery_UIView != null) {
                gallery_UIView.Dispose ();
                gallery_UIView = null;
            }

            if (take_Photo_UIView != null) {
                take_Photo_UIView.Dispose ();
                take_Photo_UIView = null;
            }
        }
    }
}
