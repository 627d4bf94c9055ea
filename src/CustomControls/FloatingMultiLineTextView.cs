/*
 * A multi-line text view that imitates a placeholder by putting the placeholder string into Text,
 * and shows a small floating label above the text. InitializeLabel runs from the frame constructor
 * or from AwakeFromNib. It creates the label and installs editing handlers that take the
 * placeholder out of Text and put it back. On each pass, LayoutSubviews moves and fades the label
 * by whether Text is empty. It animates only when the view is focused and the label's visibility
 * has to change.
 */
using CoreGraphics;
using CoreAnimation;
using Foundation;
using UIKit;
using System;
using System.ComponentModel;

namespace BraveRel.iOS.CustomControls
{
    [Register("FloatingMultiLineTextView")]
    public class FloatingMultiLineTextView : UITextView
    {
        /// <summary>
        /// Created in InitializeLabel. FloatingLabelFont and LayoutSubviews read it directly, so
        /// they need that setup to have run first.
        /// </summary>
        UILabel _floatingLabel;

        public UIFont FloatingLabelFont
        {
            get { return _floatingLabel.Font; }
            set { _floatingLabel.Font = value; }
        }
        /// <summary>
        /// Label color used while the view is not first responder. It is read on each layout pass,
        /// so a change shows at the next layout.
        /// </summary>
        [DisplayName("Label Color"), Export("FloatingLabelTextColor"), Browsable(true)]
        public UIColor FloatingLabelTextColor { get; set; } = UIColor.Gray;

        /// <summary>
        /// Label color used while the view is first responder. It is applied on each focused layout
        /// pass.
        /// </summary>
        [DisplayName("Label Active Color"), Export("FloatingLabelActiveTextColor"), Browsable(true)]
        public UIColor FloatingLabelActiveTextColor { get; set; } = UIColor.Blue;

        public FloatingMultiLineTextView(CGRect frame) : base(frame)
        {
            InitializeLabel();
        }

        public FloatingMultiLineTextView(IntPtr handle) : base(handle)
        {

        }

        /// <summary>
        /// InitializeLabel sets this to a fixed string. The editing handlers compare Text against
        /// it to tell the placeholder from real input.
        /// </summary>
        public string Placeholder { get; set; }

        /// <summary>
        /// Performs the setup for instances loaded from a storyboard or nib, because the handle
        /// constructor does none.
        /// </summary>
        public override void AwakeFromNib() => InitializeLabel();

        void InitializeLabel()
        {
            Placeholder = "Enter Name";
            _floatingLabel = new UILabel
            {
                Alpha = 0,
                Font = UIFont.BoldSystemFontOfSize(12) // Default Size
            };

            AddSubview(_floatingLabel);
            _floatingLabel.Text = Placeholder;
            _floatingLabel.SizeToFit();
            // Starts the label one line height down, its hidden position. With a line height of
            // 14, y is 14. LayoutSubviews lifts it to y 2 when shown.
            _floatingLabel.Frame = new CGRect(0, _floatingLabel.Font.LineHeight, _floatingLabel.Frame.Size.Width, _floatingLabel.Frame.Size.Height);

            // Because Text starts as the placeholder, the first layout finds Text non-empty and
            // shows the label at y 2.
            Text = Placeholder;

            // Assigning the property replaces any earlier handler. When editing starts on the
            // placeholder, Text is emptied and the label is reset to the placeholder string.
            base.ShouldBeginEditing = (UITextView t) =>
            {
                if (this.Text == Placeholder)
                {
                    this.Text = string.Empty;
                    this._floatingLabel.Text = Placeholder;
                    this._floatingLabel.SizeToFit();
                    this._floatingLabel.Frame = new CGRect(0, this._floatingLabel.Font.LineHeight, this._floatingLabel.Frame.Size.Width, this._floatingLabel.Frame.Size.Height);
                }
                return true;
            };
            // When editing ends with nothing typed, the placeholder goes back into Text and the
            // label's own text is emptied.
            base.ShouldEndEditing = (UITextView t) =>
            {
                if (string.IsNullOrEmpty(this.Text))
                {
                    this.Text = Placeholder;
                    this._floatingLabel.Text = string.Empty;
                    this._floatingLabel.SizeToFit();
                    this._floatingLabel.Frame = new CGRect(0, this._floatingLabel.Font.LineHeight, this._floatingLabel.Frame.Size.Width, this._floatingLabel.Frame.Size.Height);
                }
                return true;
            };
        }

        public override void LayoutSubviews()
        { // Should We Animate ?
            base.LayoutSubviews();

            // Used by both the direct and the animated path. Non-empty Text shows the label at y
            // 2. Empty Text hides it one line height down. The label's x is kept.
            Action updateLabel = () =>
            {
                if (!string.IsNullOrEmpty(Text))
                {
                    _floatingLabel.Alpha = 1;
                    _floatingLabel.Frame = new CGRect(_floatingLabel.Frame.Location.X, 2f, _floatingLabel.Frame.Size.Width, _floatingLabel.Frame.Size.Height);
                }
                else
                {
                    _floatingLabel.Alpha = 0;
                    _floatingLabel.Frame = new CGRect(_floatingLabel.Frame.Location.X, _floatingLabel.Font.LineHeight, _floatingLabel.Frame.Size.Width, _floatingLabel.Frame.Size.Height);
                }
            };


            // Pseudo-class :focused
            if (IsFirstResponder)
            { // Focused
                _floatingLabel.TextColor = FloatingLabelActiveTextColor;

                // True when the label's visibility already matches Text, for example Text "abc"
                // with Alpha 1. In that case the frame is set without animation.
                if (!string.IsNullOrEmpty(Text) == (_floatingLabel.Alpha == 1))
                { // No Changes Needed, Already found in the desired state
                    updateLabel();
                }
                else
                { // Animate 
                    // BeginFromCurrentState starts a new animation from wherever a running one has
                    // reached. It runs for 0.3 s with ease-out.
                    UIView.Animate(duration: 0.3, delay: 0.0, options: UIViewAnimationOptions.BeginFromCurrentState | UIViewAnimationOptions.CurveEaseOut, animation: () => updateLabel(), completion: () => { });
                }
            }
            else
            { // No Focused
                // When not focused, changes apply immediately without animation.
                _floatingLabel.TextColor = FloatingLabelTextColor;
                updateLabel();
            }
        }

        /// <summary>
        /// Shrinks rect by each inset. For example, (0,0,100,40) with top 14 and left 5 gives
        /// (5,14,95,26).
        /// </summary>
        static CGRect InsetRect(CGRect rect, UIEdgeInsets insets)
        {
            return new CGRect(
                    rect.X + insets.Left,
                    rect.Y + insets.Top,
                    rect.Width - insets.Left - insets.Right,
                    rect.Height - insets.Top - insets.Bottom);
        }
    }
}
