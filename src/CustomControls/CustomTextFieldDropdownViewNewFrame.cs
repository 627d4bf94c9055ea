/*
 * A read-only dropdown field in an 11-point system font with a dropdown arrow image always shown
 * at its right. All typed, deleted or pasted text is refused, so only code can set its contents.
 * On each layout pass it redraws a rounded 0.5-point border, coloured by whether it has focus.
 */
using System;
using System.Drawing;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    [Foundation.Register("CustomTextFieldDropdownViewNewFrame")]
    public class CustomTextFieldDropdownViewNewFrame : UITextField
    {
        /// <summary>
        /// Only the frame and handle constructors run the setup helpers; this one leaves a default
        /// text field with no icon and no edit block.
        /// </summary>
        public CustomTextFieldDropdownViewNewFrame()
        {
        }

        public CustomTextFieldDropdownViewNewFrame(CGRect frame) : base(frame)
        {
            InitializeLabel();
            DropdownIconView();
        }

        public CustomTextFieldDropdownViewNewFrame(IntPtr handle) : base(handle)
        {
            InitializeLabel();
            DropdownIconView();
        }

        private void InitializeLabel()
        {
            BorderStyle = UITextBorderStyle.RoundedRect;
            this.Font = UIFont.SystemFontOfSize(11);
            ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };
        }

        void DropdownIconView()
        {
            RightViewMode = UITextFieldViewMode.Always;
            // The 10 × 5 rectangle is temporary: the frame is reset below to 20 points wide and
            // the field's height before the view becomes RightView.
            UIImageView imageView = new UIImageView(new RectangleF(-8, 0, 10, 5));
            UIImage image = UIImage.FromBundle("dropdown_icon");
            imageView.Image = image;
            imageView.ContentMode = UIViewContentMode.Center;
            // A 20-point-wide icon view, whatever the field's width.
            imageView.Frame = new CGRect(0, 0, 20, Frame.Size.Height);
            RightView = imageView;
        }

        public override void LayoutSubviews()
        {

            Layer.BorderWidth = 0.5f;
            Layer.CornerRadius = 4;
            Layer.MasksToBounds = true;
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
