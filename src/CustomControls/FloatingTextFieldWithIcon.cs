/*
 * A text field with a floating label, a thin underline drawn a little below the frame, and white
 * default label colors. InitializeLabel runs from the frame constructor or AwakeFromNib and
 * creates the label and underline. The Placeholder override keeps the label text in step with the
 * placeholder. TextRect and EditingRect push the text down by the label's line height.
 * ClearButtonRect moves the clear button by half that amount. LayoutSubviews refits the underline
 * and moves or fades the label, animating only when the field is focused and the label's
 * visibility has to change.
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
    [Register("FloatingTextFieldWithIcon")]
    public class FloatingTextFieldWithIcon : UITextField
    {
        /// <summary>
        /// Null until InitializeLabel runs. The rect overrides check for null, but LayoutSubviews
        /// and the Placeholder setter do not.
        /// </summary>
        UILabel _floatingLabel;
        CALayer _bottomLayer;
        /// <summary>
        /// InitializeLabel sets this to a 20 pt left inset.
        /// </summary>
        UIEdgeInsets _edgeInsets;

        public UIFont FloatingLabelFont
        {
            get { return _floatingLabel.Font; }
            set { _floatingLabel.Font = value; }
        }
        /// <summary>
        /// Label color while the field is unfocused. Like the focused color, it defaults to white.
        /// </summary>
        [DisplayName("Label Color"), Export("FloatingLabelTextColor"), Browsable(true)]
        public UIColor FloatingLabelTextColor { get; set; } = UIColor.White;

        [DisplayName("Label Active Color"), Export("FloatingLabelActiveTextColor"), Browsable(true)]
        public UIColor FloatingLabelActiveTextColor { get; set; } = UIColor.White;

        public FloatingTextFieldWithIcon(CGRect frame) : base(frame)
        {
            InitializeLabel();
        }

        public FloatingTextFieldWithIcon(IntPtr handle) : base(handle)
        {

        }

        public override void AwakeFromNib() => InitializeLabel();

        void InitializeLabel()
        {
            _floatingLabel = new UILabel
            {
                Alpha = 0,
                Font = UIFont.BoldSystemFontOfSize(12) // Default Size
            };

            // 20 pt left, with all other sides 0.
            _edgeInsets = new UIEdgeInsets(0, 20, 0, 0);

            _bottomLayer = new CALayer();
            // A 0.9 pt underline 5 pt below the bottom edge of the frame; LayoutSubviews fits it
            // again to the current frame.
            _bottomLayer.Frame = new RectangleF(0.0f, (float)Frame.Height + 5f, (float)Frame.Width, 0.9f);
            Layer.AddSublayer(_bottomLayer);
            AddSubview(_floatingLabel);
            // Reassigning the placeholder routes it through the override setter, so the new label
            // gets the placeholder text, its size and its hidden position.
            Placeholder = Placeholder;
        }

        public override string Placeholder
        {
            get { return base.Placeholder; }
            set
            {
                base.Placeholder = value;
                _floatingLabel.Text = value;
                _floatingLabel.SizeToFit();
                // The hidden position is x 0, one line height down. LayoutSubviews later changes
                // only y.
                _floatingLabel.Frame = new CGRect(0, _floatingLabel.Font.LineHeight, _floatingLabel.Frame.Size.Width, _floatingLabel.Frame.Size.Height);
            }
        }

        public override CGRect TextRect(CGRect forBounds)
        {
            // Before InitializeLabel has run, the base rect is returned unchanged.
            if (_floatingLabel == null) return base.TextRect(forBounds);
            // Only the top is inset, with no left padding. A base rect (0,0,200,40) with a 12 pt
            // line height gives (0,12,200,28).
            return InsetRect(base.TextRect(forBounds), new UIEdgeInsets(_floatingLabel.Font.LineHeight, 0, 0, 0));
        }

        public override CGRect EditingRect(CGRect forBounds)
        {
            if (_floatingLabel == null) return base.EditingRect(forBounds);
            // Uses the same inset as TextRect, so the text stays in place between editing and
            // display.
            return InsetRect(base.EditingRect(forBounds), new UIEdgeInsets(_floatingLabel.Font.LineHeight, 0, 0, 0));
        }

        /// <summary>
        /// Keeps the clear button level with the lowered text. With a 14 pt line height, the button
        /// moves down 7 pt.
        /// </summary>
        public override CGRect ClearButtonRect(CGRect forBounds)
        {
            CGRect buttonRect = base.ClearButtonRect(forBounds);

            if (_floatingLabel == null)
                return buttonRect;
            return new CGRect(buttonRect.X, buttonRect.Y + _floatingLabel.Font.LineHeight / 2f,
                buttonRect.Size.Width, buttonRect.Size.Height);
        }


        public override void LayoutSubviews()
        { // Should We Animate ?
            base.LayoutSubviews();
            // Refit on each layout so the underline follows the frame's width and height.
            _bottomLayer.Frame = new RectangleF(0.0f, (float)Frame.Height + 5f, (float)Frame.Width, 0.9f);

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
                // The underline is white in both focus states. Focus changes only the label color
                // and the label's motion.
                _bottomLayer.BackgroundColor = UIColor.White.CGColor;
                _floatingLabel.TextColor = FloatingLabelActiveTextColor;

                // True when the label's visibility already matches Text. Then the frame is set
                // without animation.
                if (!string.IsNullOrEmpty(Text) == (_floatingLabel.Alpha == 1))
                { // No Changes Needed, Already found in the desired state
                    updateLabel();
                }
                else
                { // Animate !!!
                    // A 0.3 s ease-out animation that starts from any animation already in
                    // progress.
                    UIView.Animate(duration: 0.3, delay: 0.0, options: UIViewAnimationOptions.BeginFromCurrentState | UIViewAnimationOptions.CurveEaseOut, animation: () => updateLabel(), completion: () => { });
                }
            }
            else
            { // No Focused
                _bottomLayer.BackgroundColor = UIColor.White.CGColor;
                _floatingLabel.TextColor = FloatingLabelTextColor;

                updateLabel();
            }
        }

        /// <summary>
        /// Shrinks rect by each inset. For example, (0,0,200,40) with top 12 gives (0,12,200,28).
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
