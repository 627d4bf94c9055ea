/*
 * A button styled at construction, whether built in code or from a storyboard: white fill, blue
 * title and thin blue border with 3-point corners, a grey 3-point shadow and a 12-point title
 * font.
 */
using System;
using Foundation;
using UIKit;
using CoreGraphics;

namespace BraveRel.iOS
{
    [Register("PositiveActionButton")]
    public partial class PositiveActionButton : UIButton
    {
        public PositiveActionButton(CGRect frame) : base(frame)
        {
            InitializeLabel();
        }

        public PositiveActionButton(IntPtr handle) : base(handle)
        {
            InitializeLabel();
        }

        void InitializeLabel()
        {

            // Width and top are read before the frame is replaced, so that on iPad the button
            // keeps them while x becomes 0 and height becomes 90.
            nfloat width = this.Frame.Width;
            nfloat top = this.Frame.Top;

            // A frame-built button reads the rect passed to its constructor here, while a
            // storyboard-built one reads the frame decoded from the storyboard.
            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Pad)
            {
                this.Frame = new CGRect(0, top, width, 90);
            }
            this.BackgroundColor = UIColor.White;
            this.SetTitleColor(UIColor.FromRGB(30, 135, 191), UIControlState.Normal);

            this.Layer.BorderWidth = 0.5f;
            this.Layer.BorderColor = UIColor.FromRGB(30, 135, 191).CGColor;
            this.Layer.CornerRadius = 3;

            this.Layer.ShadowRadius = 3;
            this.Layer.ShadowColor = UIColor.Gray.CGColor;
            this.TitleLabel.Font = this.TitleLabel.Font.WithSize(12);
        }
    }
}
