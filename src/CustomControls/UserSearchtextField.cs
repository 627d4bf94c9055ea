/*
 * A read-only user-search field in an 11-point system font with a search image always shown at its
 * right. Every keyboard edit is refused, so its text is set only in code. Each layout pass redraws
 * a rounded 0.5-point border, coloured by whether the field has focus.
 */
using System;
using System.Drawing;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    [Foundation.Register("UserSearchtextField")]
    public class UserSearchtextField : UITextField

    {
        /// <summary>
        /// The parameterless constructor skips setup, so the field has no icon, uses the default
        /// font and accepts typing.
        /// </summary>
        public UserSearchtextField()
        {
        }

        public UserSearchtextField(CGRect frame) : base(frame)
        {
            InitializeLabel();
            UserSearchIconView();
        }

        public UserSearchtextField(IntPtr handle) : base(handle)

        {
            InitializeLabel();
            UserSearchIconView();
		
        }

        private void InitializeLabel()
        {
			BorderStyle = UITextBorderStyle.RoundedRect;
            this.Font = UIFont.SystemFontOfSize(11);
            // Returning false for every change stops typing, deletion and paste alike.
            ShouldChangeCharacters += (UITextField textField, NSRange range, string replacementString) =>
            {
                return false;
            };


        }

        void UserSearchIconView()
        {
            RightViewMode = UITextFieldViewMode.Always;
            // This 10 × 5 frame is replaced below by one 20 points wide and as tall as the field,
            // so it never takes effect.
            UIImageView imgUserSearchIcon = new UIImageView(new RectangleF(-8, 0, 10, 5));
            UIImage image = UIImage.FromBundle("User_Search");
            imgUserSearchIcon.Image = image;
            imgUserSearchIcon.ContentMode = UIViewContentMode.Center;
            // A 20-point-wide icon view, whatever the field's width.
            imgUserSearchIcon.Frame = new CGRect(0, 0, 20, Frame.Size.Height);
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
