/*
 * A rounded-rect text field whose layer border is reapplied on every layout pass: clipped 4-point
 * corners, blue while it has focus, grey otherwise.
 */
using System;
using Foundation;
using UIKit;
using CoreGraphics;

namespace BraveRel.iOS
{
    [Register("CustomTextField")]
    public partial class CustomTextField : UITextField
    {

        public CustomTextField(CGRect frame) : base(frame)
        {
            InitializeLabel();
        }
        public CustomTextField(IntPtr handle) : base(handle)
        {
            InitializeLabel();
        }

        void InitializeLabel()
        {
            this.BorderStyle = UITextBorderStyle.RoundedRect;
        }

        public override void LayoutSubviews()
        {
            Layer.BorderWidth = 0.5f;
            Layer.CornerRadius = 4;
            Layer.MasksToBounds = true;

            // The colour is picked inside LayoutSubviews, so it follows the focus state as of the
            // latest layout pass.
            if (IsFirstResponder)
            {
                Layer.BorderColor = UIColor.FromRGB(30, 135, 191).CGColor;
            }
            else
            {
                Layer.BorderColor = UIColor.FromRGB(166, 166, 166).CGColor;
            }
            base.LayoutSubviews();
        }
    }
}
