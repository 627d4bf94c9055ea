/*
 * A user-search text field that always shows a search image on its right and refuses every
 * keyboard edit, so its text can only be set from code. Layout gives it a rounded 0.5-point border
 * whose colour follows focus.
 */
using System;
using System.Drawing;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    [Foundation.Register("CustomTextFieldUserSearchNewFrame")]
    public class CustomTextFieldUserSearchNewFrame : UITextField
    {
        /// <summary>
        /// This constructor runs no setup, so the field has no icon and allows typing.
        /// </summary>
        public CustomTextFieldUserSearchNewFrame()
        {
        }

        public CustomTextFieldUserSearchNewFrame(CGRect frame) : base(frame)
        {
            InitializeLabel();
            UserSearchIconView();
        }

        public CustomTextFieldUserSearchNewFrame(IntPtr handle) : base(handle)
        {
            InitializeLabel();
            UserSearchIconView();
        }

        private void InitializeLabel()
        {
            BorderStyle = UITextBorderStyle.RoundedRect;
            // The handler returns false for any edit, including deletion and paste.
            ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };
        }

        void UserSearchIconView()
        {
            RightViewMode = UITextFieldViewMode.Always;
            UIImageView imgUserSearchIcon = new UIImageView(new RectangleF(-3, 0, 20, 20));
            UIImage image = UIImage.FromBundle("User_Search");
            imgUserSearchIcon.Image = image;
            imgUserSearchIcon.ContentMode = UIViewContentMode.Center;
            // Unlike the sibling fields, the icon view is a fixed 20 × 20 square and does not
            // follow the field's height; this replaces the frame passed to the constructor above.
            imgUserSearchIcon.Frame = new CGRect(0, 0, 20, 20);
            RightView = imgUserSearchIcon; 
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
