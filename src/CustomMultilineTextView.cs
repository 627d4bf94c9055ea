/*
 * A white text view that serves as its own delegate and draws a rounded half-point border, blue
 * while it is being edited and grey otherwise. The editing callbacks recolor the border when focus
 * changes, and each layout pass sets the color again from first-responder state.
 */
using Foundation;
using System;
using UIKit;

namespace BraveRel.iOS
{
    [Register("CustomMultilineTextView")]
    public class CustomMultilineTextView : UITextView, IUITextViewDelegate
    {
        public CustomMultilineTextView(nint handle) : base(handle)
        {
            InitializeLabel();
        }

        public CustomMultilineTextView(CoreGraphics.CGRect frame) : base(frame)
        {
            InitializeLabel();
        }

        void InitializeLabel()
        {
            BackgroundColor = UIColor.White;
            // The view is its own delegate so that the exported editing callbacks below receive
            // events. Assigning another delegate would stop them.
            Delegate = this;
        }

        [Export("textViewShouldBeginEditing:")]
        public bool ShouldBeginEditing(UITextView textView)
        {
            Layer.BorderColor = UIColor.FromRGB(30, 135, 191).CGColor;
            return true;
        }

        [Export("textViewShouldEndEditing:")]
        public bool ShouldEndEditing(UITextView textView)
        {
            Layer.BorderColor = UIColor.FromRGB(166, 166, 166).CGColor;
            return true;
        }

        public override void LayoutSubviews()
        {
            Layer.BorderWidth = 0.5f;
            Layer.CornerRadius = 5;
            Layer.MasksToBounds = true;
            // Choosing the color from current focus on every layout pass keeps the border
            // consistent with editing state.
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

        void ReleaseDesignerOutlets()
        {
        }
    }
}
