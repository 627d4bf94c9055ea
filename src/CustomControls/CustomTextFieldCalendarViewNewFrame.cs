/*
 * A read-only date field with a calendar icon pinned to its right edge. Every keyboard edit is
 * refused, so its text changes only when code sets it. Each layout pass draws the same rounded
 * 0.5-point border as the other custom fields, and its colour changes with focus.
 */
using System;
using System.Drawing;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    [Foundation.Register("CustomTextFieldCalendarViewNewFrame")]
    public class CustomTextFieldCalendarViewNewFrame : UITextField
    {
        UIButton button = new UIButton();
        /// <summary>
        /// This constructor skips both setup helpers, so a field built with it has no icon and
        /// accepts typing.
        /// </summary>
        public CustomTextFieldCalendarViewNewFrame()
        {
            
        }

        public CustomTextFieldCalendarViewNewFrame(CGRect frame) : base(frame)
        {
            InitializeLabel();
            CalendarIconView();
        }


        public CustomTextFieldCalendarViewNewFrame(IntPtr handle) : base(handle)
        {
            InitializeLabel();
            CalendarIconView();
		
        }

        private void InitializeLabel()
        {
			BorderStyle = UITextBorderStyle.RoundedRect;
            // Returning false for every range and replacement string blocks typing, deleting and
            // pasting alike.
            ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };


        }

        void CalendarIconView()
        {
            // The rectangle given here is replaced once the image is set, so only the later frame
            // sizes the icon view.
            UIImageView imgCalendarIcon = new UIImageView(new RectangleF(-3, 0, 20, 20));
            UIImage image = UIImage.FromBundle("Calendar");
            imgCalendarIcon.Image = image;
            RightView = imgCalendarIcon;
            imgCalendarIcon.ContentMode = UIViewContentMode.Center;
            // A 20-point-wide icon view, whatever the field's width.
            imgCalendarIcon.Frame = new CGRect(0, 0, 20, Frame.Size.Height);
            RightViewMode = UITextFieldViewMode.Always;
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
