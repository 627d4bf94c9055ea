/*
 * A read-only text field with a user-search icon on its right and a thin rounded border colored by
 * focus. The frame and handle constructors run the border setup, the handler that blocks all
 * edits, and the icon setup. The parameterless constructor runs none of these. LayoutSubviews
 * reapplies the layer style on each layout pass, so the border color follows first-responder
 * state.
 */
using System;
using UIKit;
using Foundation;
using CoreGraphics;
using System.Drawing;

namespace BraveRel.iOS.CustomControls
{


    [Register("CustomTextFieldUserSearch")]
    public class CustomTextFieldUserSearch : UITextField
    {
        public CustomTextFieldUserSearch()
            : base()
        {

        }

        public CustomTextFieldUserSearch(CGRect frame) : base(frame)
        {
            InitializeLabel();
            UserSearchIconView();
        }

        public CustomTextFieldUserSearch(IntPtr handle) : base(handle)
        {
            InitializeLabel();
            UserSearchIconView();
        }

        void InitializeLabel()
        {
            BorderStyle = UITextBorderStyle.Line;

            // Returning false refuses every change, so typing and pasting do nothing and only code
            // can set the text.
            ShouldChangeCharacters += delegate (UITextField textField, NSRange range, string replacementString)
            {
                return false;
            };
        }


        private void UserSearchIconView()
        {
            RightViewMode = UITextFieldViewMode.Always;
            // This starting frame is replaced below, so only the image and content mode set on
            // this view last.
            var rightView = new UIImageView(new RectangleF(-3, 0, 20, 20));
            var rightImage = UIImage.FromBundle("User_Search");
            rightView.Image = rightImage;
            // Unlike the calendar and dropdown fields, this icon frame does not follow the field's
            // height.
            rightView.ContentMode = UIViewContentMode.Center;
            // Icon area is 20 pt high and 20 pt wide, whatever the field's width.
            rightView.Frame = new CGRect(0, 0, 20, 20);
            RightView = rightView;
        }


        /// <summary>
        /// The border color is chosen on each layout pass from whether the field is first
        /// responder.
        /// </summary>
        public override void LayoutSubviews()
        {
            Layer.BorderWidth = 0.5f;
            Layer.CornerRadius = 4;
            Layer.MasksToBounds = true;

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
