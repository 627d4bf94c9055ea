/*
 * A read-only text field with a calendar icon on its right and a thin rounded border whose color
 * shows focus. The frame and handle constructors both run the border setup and the icon setup. The
 * parameterless constructor runs neither. LayoutSubviews reapplies the layer style on every layout
 * pass, so the border color follows whether the field is first responder.
 */
using System;
using UIKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using System.Drawing;
using CoreText;

namespace BraveRel.iOS.CustomControls
{

    [Register("CustomTextFieldCalendarView")]
    public class CustomTextFieldCalendarView : UITextField
    {


        public CustomTextFieldCalendarView()
            : base()
        {


        }

        public CustomTextFieldCalendarView(CGRect frame) : base(frame)
        {
            InitializeLabel();
            CalendarIconView();
        }

        public CustomTextFieldCalendarView(IntPtr handle) : base(handle)
        {
            InitializeLabel();
            CalendarIconView();
        }

        void InitializeLabel()
        {
            BorderStyle = UITextBorderStyle.Line;

            // Returning false refuses every typed, pasted or deleted change, so the text can
            // change only when code sets it.
            ShouldChangeCharacters += delegate (UITextField textField, NSRange range, string replacementString)
            {
                return false;
            };
        }


        private void CalendarIconView()
        {
            // This starting frame is replaced below, so only the image and content mode set here
            // last.
            var rightView = new UIImageView(new RectangleF(-3, 0, 20, 20));
            var rightImage = UIImage.FromBundle("Calendar");
            rightView.Image = rightImage;
            RightView = rightView;

            // Center keeps the image at its own size inside the wider or taller icon frame set
            // next.
            rightView.ContentMode = UIViewContentMode.Center;
            // A 20 pt icon area, whatever the field's width.
            rightView.Frame = new CGRect(0, 0, 20, this.Frame.Size.Height);
            RightViewMode = UITextFieldViewMode.Always;
        }


        /// <summary>
        /// The border width, radius and color are set here rather than in a constructor, so the
        /// focus color is picked again on each layout.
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
