/*
 * A view that, when created from a frame or a handle, moves itself to the origin and resets its
 * height by device: on iPad it keeps its width and grows 100 points taller, and elsewhere it
 * becomes 70 points tall.
 */
using System;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    [Foundation.Register("ProgressLevelView")]
    public class ProgressLevelView : UIView
    {
        public ProgressLevelView()
        {
            
        }


        public ProgressLevelView(CGRect frame) : base(frame)
        {
            InitView();
        }

        public ProgressLevelView(IntPtr handle) : base(handle)
        {
            InitView();
        }

        void InitView()
        {
            nfloat IntialWidth = this.Frame.Width;
            nfloat IntialTop = this.Frame.Top;
            nfloat IntialBottom = this.Frame.Bottom;
            nfloat IntialHeight = this.Frame.Height;

            // For example, a 300 × 50 frame becomes 300 × 150 on iPad and 300 × 70 on a phone.
            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Pad)
            {
                this.Frame = new CoreGraphics.CGRect(0, 0, IntialWidth, IntialHeight + 100);
            }
            else
            {
                this.Frame = new CoreGraphics.CGRect(0, 0, IntialWidth, 70); 
            }
        }
    }
}
