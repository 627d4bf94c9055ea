/*
 * A button that rounds itself into a circle from its width at construction and writes a line to
 * the console on each tap.
 */
using CoreAnimation;
using CoreGraphics;
using Foundation;
using System;
using System.Drawing;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    public class FloatingButton : UIButton
    {
        public FloatingButton(IntPtr handle) : base(handle)
        {
            Initilize();
        }

        public FloatingButton(CGRect frame) : base(frame)
        {
            Initilize();
        }
        void Initilize()
        {
            // The radius is half the width at construction, so a 56 pt wide button gets 28. Later
            // frame changes leave the radius as it is.
            Layer.CornerRadius = Frame.Size.Width / 2;
            ClipsToBounds = true;
            TouchUpInside += FloatingButton_TouchUpInside;
        }

        void FloatingButton_TouchUpInside(object sender, EventArgs e)
        {
            Console.WriteLine("Hotline Clicked");
        }
    }
}
