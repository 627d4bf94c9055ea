/*
 * A radio-style button whose Checked state is the button's Selected state. It shows one bundled
 * image when selected and another otherwise. Each completed tap flips Selected. Text is write-only
 * and sets the normal-state title, which is left-aligned and sits 10 pt from the image. Every
 * constructor runs the same setup.
 */
using System;
using UIKit;
using Foundation;
using CoreGraphics;

namespace BraveRel.iOS.CustomControls
{
    [Register("RadioButtonView")]
    public class RadioButtonView : UIButton
    {
        public RadioButtonView()
        {
            Initialize();
        }

        public RadioButtonView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

		public RadioButtonView(CGRect bounds)
			: base(bounds)
        {
            Initialize();
        }

        /// <summary>
        /// Reads and writes Selected directly, so setting Checked in code changes the image just as
        /// a tap does.
        /// </summary>
        public bool Checked
        {
            get
            {
                return Selected;
            }
            set
            {
                Selected = value;
            }
        }

        /// <summary>
        /// Setter only. It sets the Normal-state title, which the button also shows in states that
        /// have no title of their own.
        /// </summary>
        public string Text
        {
            set
            {
                SetTitle(value, UIControlState.Normal);
            }
        }

        private void Initialize()
        {
            AdjustEdgeInsets();
            ApplyStyle();
            TintColor = UIColor.Clear;
            SetTitleColor(UIColor.DarkTextColor, UIControlState.Normal);
            // The title color is the same when selected and unselected, so checking changes only
            // the image.
            SetTitleColor(UIColor.DarkTextColor, UIControlState.Selected);
			// Toggles on each tap, so a second tap on a checked button unchecks it.
			TouchUpInside += (object sender, EventArgs args) => Selected = !Selected;
        }

        private void AdjustEdgeInsets()
        {
            HorizontalAlignment = UIControlContentHorizontalAlignment.Left;
            // Moves the title 10 pt right so it does not touch the radio image.
            TitleEdgeInsets = new UIEdgeInsets(0, 10, 0, 0);
        }

        private void ApplyStyle()
        {
            SetImage(UIImage.FromBundle("radiobtn_selected"), UIControlState.Selected);
            SetImage(UIImage.FromBundle("radiobtn_normal"), UIControlState.Normal);
        }
    }
}
