/*
 * A borderless text field with an underline layer and a floating label that repeats the
 * placeholder above the text once the field has text. InitializeLabel runs from the frame
 * constructor or AwakeFromNib and builds the label and the underline. The Placeholder override
 * keeps the label's text and size in step with the placeholder. TextRect and EditingRect push the
 * text down by the label's line height. LayoutSubviews refits the underline, colors it by focus,
 * and moves or fades the label. It animates only when the field is focused and the label's
 * visibility must change.
 */
using CoreGraphics;
using CoreAnimation;
using Foundation;
using UIKit;
using System;
using System.ComponentModel;
using System.Drawing;

namespace BraveRel.iOS.CustomControls
{
    [Register("FloatingTextField")]
    public class FloatingTextField : UITextField
    {
        /// <summary>
        /// Both stay null until InitializeLabel runs. TextRect and EditingRect check for that, but
        /// LayoutSubviews and the Placeholder setter use them directly.
        /// </summary>
        UILabel _floatingLabel;
        CALayer _bottomLayer;

        public UIFont FloatingLabelFont
        {
            get { return _floatingLabel.Font; }
            set { _floatingLabel.Font = value; }
        }
        /// <summary>
        /// Label color while the field is unfocused. It is read on every layout pass.
        /// </summary>
        [DisplayName("Label Color"), Export("FloatingLabelTextColor"), Browsable(true)]
        public UIColor FloatingLabelTextColor { get; set; } = UIColor.LightGray;

        /// <summary>
        /// Label color while the field is focused. By default it matches the unfocused color.
        /// </summary>
        [DisplayName("Label Active Color"), Export("FloatingLabelActiveTextColor"), Browsable(true)]
        public UIColor FloatingLabelActiveTextColor { get; set; } = UIColor.LightGray;

        public FloatingTextField(CGRect frame) : base(frame)
        {
            // With the standard border removed, the underline layer is the only edge line.
            BorderStyle = UITextBorderStyle.None;
            InitializeLabel();
        }

        public FloatingTextField(IntPtr handle) : base(handle)
        {

        }

        public override void AwakeFromNib() => InitializeLabel();

        void InitializeLabel()
        {
            _floatingLabel = new UILabel
            {
                Alpha = 0,
                Font = UIFont.SystemFontOfSize(10) // Default Size
            };

            _bottomLayer = new CALayer();
            // Placed at y equal to the frame height, the 1.2 pt underline sits just below the
            // visible bounds; LayoutSubviews fits it again to the current frame.
            _bottomLayer.Frame = new RectangleF(0.0f, (float)Frame.Height, (float)Frame.Size.Width, 1.2f);
            Layer.AddSublayer(_bottomLayer);
            AddSubview(_floatingLabel);
            // Reassigning the current placeholder runs the override setter, which copies the
            // placeholder into the new label, sizes the label and places it at its hidden
            // position.
            Placeholder = Placeholder;
        }

        public override string Placeholder
        {
            get { return base.Placeholder; }
            set
            {
                // The system placeholder and the floating label always get the same string.
                base.Placeholder = value;
                _floatingLabel.Text = value;
                _floatingLabel.SizeToFit();
                // The hidden position is x 0, one line height down. LayoutSubviews keeps this x
                // and changes only y.
                _floatingLabel.Frame = new CGRect(0, _floatingLabel.Font.LineHeight, _floatingLabel.Frame.Size.Width, _floatingLabel.Frame.Size.Height);
            }
        }

        public override CGRect TextRect(CGRect forBounds)
        {
            // Before InitializeLabel has run, the base rect is returned unchanged.
            if (_floatingLabel == null) return base.TextRect(forBounds);
            // A top inset of one line height leaves room for the label, and 5 pt pads the left. A
            // base rect (0,0,200,40) with a 12 pt line height gives (5,12,195,28).
            return InsetRect(base.TextRect(forBounds), new UIEdgeInsets(_floatingLabel.Font.LineHeight, 5, 0, 0));
        }

        public override CGRect EditingRect(CGRect forBounds)
        {
            if (_floatingLabel == null) return base.EditingRect(forBounds);
            // Uses the same inset as TextRect, so the text does not jump when editing starts or
            // ends.
            return InsetRect(base.EditingRect(forBounds), new UIEdgeInsets(_floatingLabel.Font.LineHeight, 5, 0, 0));
        }

        public override void LayoutSubviews()
        { // Should We Animate ?
            base.LayoutSubviews();
            // Refitting on each layout keeps the underline as wide as the current frame and at its
            // bottom edge.
            _bottomLayer.Frame = new RectangleF(0.0f, (float)Frame.Height, (float)Frame.Size.Width, 1.2f);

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
                // The underline takes a fixed RGB color while focused and light gray otherwise.
                _bottomLayer.BackgroundColor = UIColor.FromRGB(1,150,214).CGColor;
                _floatingLabel.TextColor = FloatingLabelActiveTextColor;

                // True when the label's visibility already matches Text. Then the label is placed
                // without animation.
                if (!string.IsNullOrEmpty(Text) == (_floatingLabel.Alpha == 1))
                { // No Changes Needed, Already found in the desired state
                    updateLabel();
                }
                else
                { // Animate !!!
                    // Animates for 0.3 s with ease-out, starting from the current state if an
                    // earlier animation is still running.
                    UIView.Animate(duration: 0.3, delay: 0.0, options: UIViewAnimationOptions.BeginFromCurrentState | UIViewAnimationOptions.CurveEaseOut, animation: () => updateLabel(), completion: () => { });
                }
            }
            else
            { // No Focused
                _bottomLayer.BackgroundColor = UIColor.LightGray.CGColor;
                _floatingLabel.TextColor = FloatingLabelTextColor;
                updateLabel();
            }
        }

        /// <summary>
        /// Shrinks rect by each inset. For example, (0,0,200,40) with top 12 and left 5 gives
        /// (5,12,195,28).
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
