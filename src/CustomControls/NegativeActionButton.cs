/*
 * A button styled with a fixed RGB background, a white title and border, 3 pt corners, shadow
 * radius and color, and a 12 pt title font. On iPad it also resets its frame to x 0 with a height
 * of 90, keeping the top and width. Only the frame and handle constructors apply this style.
 */
using System;
using UIKit;
using Foundation;
using CoreGraphics;
using ObjCRuntime;
using System.Drawing;
using BraveRel.iOS.Views;
using MvvmCross.Platform;
using MvvmCross.iOS.Views;
using MvvmCross.Core.Navigation;
using BraveRel.Core.Infra.Helpers;
using BraveRel.Core.ViewModels;
using BraveRel.Core.Constants;

namespace BraveRel.iOS.CustomControls
{
    [Register("NegativeActionButton")]
    public class NegativeActionButton : UIButton
    {
        public NegativeActionButton():base()
        {
           
           
        }
        public NegativeActionButton(CGRect frame) : base(frame)
        {
            InitializeLabel();
        }
       

        public NegativeActionButton(IntPtr handle) : base(handle)
        {
            InitializeLabel();
        }
        void InitializeLabel()
        {
            // Width and top are read before any change, so the iPad frame reuses them.
            var width = this.Frame.Width;
            var top = this.Frame.Top;

            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Pad)
            {
                // x becomes 0 whatever it was. A frame of (20,100,300,44) becomes (0,100,300,90).
                this.Frame = new CGRect(0, top, width, 90);
            }


            BackgroundColor = UIColor.FromRGB(62, 205, 66);
            SetTitleColor(UIColor.White, UIControlState.Normal);
            Layer.BorderWidth = 0.8f;
            Layer.BorderColor = UIColor.White.CGColor;
            Layer.CornerRadius = 3;

            // border radius
            Layer.CornerRadius = 3;

            // drop shadow
            Layer.ShadowRadius = 3;
            Layer.ShadowColor = UIColor.Gray.CGColor;
            // Keeps the title font's face and changes only its size.
            TitleLabel.Font = TitleLabel.Font.WithSize(12f);
        }
    }
}
