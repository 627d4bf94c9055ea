/*
 * A white multi-line text view with a 1 pt border and 10 pt rounded corners. LayoutSubviews colors
 * the border one way while the view is first responder and uses the dark text color otherwise.
 */
using System;
using CoreGraphics;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    [System.ComponentModel.DesignTimeVisible(true)]
    public class CustomTextView : UITextView
    {
        public CustomTextView(CGRect frame) : base(frame)
        {
            InitializeLabel();
        }
        public CustomTextView(IntPtr handle) : base(handle)
        {
            InitializeLabel();
        }
        void InitializeLabel()
        {
            // Both constructors set the background, so every instance starts white.
            BackgroundColor = UIColor.White;
        }
        public override void LayoutSubviews()
        {
            // border radius
            Layer.BorderWidth = 1.0f;
            Layer.CornerRadius = 10;
            Layer.MasksToBounds = true;


            // The border color is chosen only here, during layout, not when focus changes.
            if (IsFirstResponder)
            {
                Layer.BorderColor = UIColor.FromRGB(30, 135, 191).CGColor;
            }
            else
            {
                Layer.BorderColor = UIColor.DarkTextColor.CGColor;
            }
            base.LayoutSubviews();
        }
    }

}
