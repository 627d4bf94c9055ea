/*
 * A multi-line text view that imitates a placeholder by putting a fixed string into Text while the
 * view is empty, and forces its height to 60 pt at construction. Every constructor runs
 * Initialize. Initialize also installs editing handlers that clear the placeholder when editing
 * starts and put it back when editing ends with empty text.
 */
using System;
using ObjCRuntime;
using UIKit;
using Foundation;
using CoreGraphics;

namespace BraveRel.iOS.CustomControls
{
    [Register("MultiLineTextView")]
    public class MultiLineTextView : UITextView
    {
        public string Placeholder { get; set; }

        public MultiLineTextView() : base()
        {
            Initialize();
        }

        public MultiLineTextView(CGRect frame) : base(frame)
        {
            Initialize();
        }

        public MultiLineTextView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        void Initialize()
        {

            Placeholder = "Enter the text";
            if (string.IsNullOrEmpty(this.Text))
                this.Text = this.Placeholder;
            // Keeps the origin and width and replaces only the height. A frame of (10,20,300,0)
            // becomes (10,20,300,60).
            CGRect frame = new CGRect((float)this.Frame.X, (float)this.Frame.Y, (float)this.Frame.Width, (float)this.Frame.Height);
            frame.Size = new CGSize((float)this.Frame.Width, 60f);
            this.Frame = frame;
            base.ShouldBeginEditing = (UITextView t) =>
            {
                // Text that exactly equals the placeholder, even if the user typed it, is cleared
                // when editing starts.
                if (this.Text == this.Placeholder)
                    this.Text = string.Empty;
                return true;
            };
            base.ShouldEndEditing = (UITextView t) =>
            {
                // An empty or null Text at the end of editing gets the placeholder back.
                if (string.IsNullOrEmpty(this.Text))
                    this.Text = this.Placeholder;
                return true;
            };
        }

    }
}
