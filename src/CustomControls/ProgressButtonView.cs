/*
 * A radio-style button: each tap toggles its Selected state, and the image switches between the
 * "Selected" and "radiobtn_normal" bundle images to show it. Checked is another name for Selected,
 * and Text sets the normal-state title. The title is left aligned, inset 10 points, in dark text
 * for both states.
 */
using System;
using CoreGraphics;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    [Foundation.Register("ProgressButtonView")]
    public class ProgressButtonView : UIButton
    {
        public ProgressButtonView()
        {
            Initialize();
        }

        public ProgressButtonView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        public ProgressButtonView(CGRect bounds) : base(bounds)
        {
            Initialize();
        }

        public bool Checked
        {
            get { return Selected; }
            set { Selected = value; }
        }

        public string Text { set { SetTitle(value, UIControlState.Normal); } }

        void Initialize()
        {
            AdjustEdgeInsets();
            ApplyStyle();
            TintColor = UIColor.Clear;
            SetTitleColor(UIColor.DarkTextColor, UIControlState.Normal);
            SetTitleColor(UIColor.DarkTextColor, UIControlState.Selected);
            // Each tap flips the state, so tapping a checked button unchecks it; nothing here
            // clears other buttons in a group.
            TouchUpInside += (object sender, EventArgs args) => Selected = !Selected;
        }

        void AdjustEdgeInsets()
        {
            HorizontalAlignment = UIControlContentHorizontalAlignment.Left;
            TitleEdgeInsets = new UIEdgeInsets(0, 10, 0, 0);
        }

        void ApplyStyle()
        {
            SetImage (UIImage.FromBundle("Selected"), UIControlState.Selected);
            SetImage(UIImage.FromBundle("radiobtn_normal"), UIControlState.Normal);
        }
    }
}
