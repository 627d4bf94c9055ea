/*
 * A UIButton subclass that adds an empty UIImageView as a subview, but only when built from a
 * native handle.
 */
using System;
using UIKit;
using Foundation;
using CoreGraphics;
namespace BraveRel.iOS.CustomControls
{
   
    public class CustomButton : UIButton
    {
        public CustomButton()
            : base()
        {



        }
        public CustomButton(IntPtr handle)
           : base(handle)
        {
            Add(new UIImageView());
        }
       
    }
}
