/*
 * A read-only text field that shows a dropdown arrow on its right, uses an 11 pt system font and
 * has a thin rounded border colored by focus. The frame and handle constructors both apply the
 * border, the font, the edit-blocking handler and the arrow icon. The parameterless constructor
 * applies none of them. LayoutSubviews reapplies the layer style on each layout pass, so the
 * border color tracks whether the field is first responder.
 */
using System;
using UIKit;
using Foundation;
using CoreGraphics;
using ObjCRuntime;
using System.Drawing;
using BraveRel.Core.Infra.Helpers;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;

namespace BraveRel.iOS.CustomControls
{

    [Register("CustomTextFieldDropdownView")]
    public class CustomTextFieldDropdownView : UITextField
    {
        public CustomTextFieldDropdownView() : base()
        {

        }

        public CustomTextFieldDropdownView(CGRect frame) : base(frame)
        {
            InitializeLabel();
            DropdownIconView();
        }

        public CustomTextFieldDropdownView(IntPtr handle) : base(handle)
        {
            InitializeLabel();
            DropdownIconView();
        }

        void InitializeLabel()
        {
            BorderStyle = UITextBorderStyle.Line;
            Font = UIFont.SystemFontOfSize(11);


            // Returning false rejects every edit from the keyboard or paste, leaving the text to
            // be set only by code.
            ShouldChangeCharacters += delegate (UITextField textField, NSRange range, string replacementString)
            {
                return false;
            };
        }


        private void DropdownIconView()
        {
            RightViewMode = UITextFieldViewMode.Always;
            // This starting frame is replaced below, so only the image and content mode set on
            // this view last.
            var rightView = new UIImageView(new RectangleF(-8, 0,10 , 5));
            var rightImage = UIImage.FromBundle("dropdown_icon");
            rightView.Image = rightImage;
            // Center draws the small arrow at its own size, centered in the taller icon frame.
            rightView.ContentMode = UIViewContentMode.Center;
            // A 20 pt arrow area, whatever the field's width.
            rightView.Frame = new CGRect(0, 0, 20, this.Frame.Size.Height);
            RightView = rightView;
        }


        /// <summary>
        /// Border settings live here so the focus color is chosen again on every layout pass.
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
