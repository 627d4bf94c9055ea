/*
 * A phone-pad text field that restyles its layer on every layout pass: a 0.5-point border with
 * 4-point rounded corners, blue (30, 135, 191) while it has focus and grey (166, 166, 166)
 * otherwise.
 */
using System;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;
using ObjCRuntime;
using BraveRel.Core.Classes;

namespace BraveRel.iOS.CustomControls
{
    [Foundation.Register("CustomNumberPad")]
    public class CustomNumberPad : UITextField
    {
        public CustomNumberPad(CGRect frame) : base(frame)
        {
            InitializeLabel();
        }

        public CustomNumberPad(IntPtr handle) : base(handle)
        {
            InitializeLabel();

        }

        private void InitializeLabel()
        {
            BorderStyle = UITextBorderStyle.RoundedRect;
        }

        public override void LayoutSubviews()
        {

            Layer.BorderWidth = 0.5f;
            Layer.CornerRadius = 4;
            Layer.MasksToBounds = true;
            // The keyboard type is set again on every layout pass, so a different type set by a
            // caller is overwritten the next time the view lays out.
            KeyboardType = UIKeyboardType.PhonePad;
            if (this.IsFirstResponder)
            {
                this.Layer.BorderColor = UIColor.FromRGB(30, 135, 191).CGColor;
            }
            else
            {
                this.Layer.BorderColor = UIColor.FromRGB(166, 166, 166).CGColor;
            }
            base.LayoutSubviews();
        }
    }
}
