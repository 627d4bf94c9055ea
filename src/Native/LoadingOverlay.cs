using CoreGraphics;
using UIKit;

namespace BraveRel.iOS.Native
{
    /// <summary>
    /// Full-screen busy overlay that TouchDialogProvider shows while the app waits; Hide takes it away.
    /// </summary>
    public class LoadingOverlay : UIView
    {
        public LoadingOverlay(CGRect frame) : base(frame)
        {
            AddSubview(new UILabel(frame) { Text = "Loading..." });
        }

        public void Hide()
        {
            RemoveFromSuperview();
        }
    }
}
