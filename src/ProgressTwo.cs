using System;
using Foundation;
using UIKit;
using CoreGraphics;
using ObjCRuntime;
using BraveRel.iOS.CustomControls;
namespace BraveRel.iOS
{
    [Register("ProgressTwo")]
    public class ProgressTwo : UIView
    {
        public UILabel label1 { get { return label_1; } }
        public UILabel label2 { get { return label_2; } }
        public UIButton firstBtn { get { return firts_Btn; } }
        public UIButton secondBtn { get { return second_Btn; } }
        public UIView ProgressLine_one { get { return progressLine_One; } }
        public ProgressTwo(IntPtr handle) : base(handle)
        {
        }

        public static ProgressTwo Create()
        {
            var arr = NSBundle.MainBundle.LoadNib("ProgressTwo", null, null);
            var v = Runtime.GetNSObject<ProgressTwo>(arr.ValueAt(0));
            v.Layer.ShadowOffset = new CGSize(0, 3);
            v.Layer.ShadowOpacity = 0.6f;
            v.Layer.ShadowRadius = 3;
            v.Layer.ShadowColor = UIColor.Gray.CGColor;
            return v;
        }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        ProgressButtonView firts_Btn { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UILabel label_1 { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UILabel label_2 { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        UIView progressLine_One { get; set; }

        [Outlet]
        [System.CodeDom.Compiler.GeneratedCode("iOS Designer", "1.0")]
        ProgressButtonView second_Btn { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (firts_Btn != null)
            {
                firts_Btn.Dispose();
                firts_Btn = null;
            }

            if (label_1 != null)
            {
                label_1.Dispose();
                label_1 = null;
            }

            if (label_2 != null)
            {
                label_2.Dispose();
                label_2 = null;
            }

            if (progressLine_One != null)
            {
                progressLine_One.Dispose();
                progressLine_One = null;
            }

            if (second_Btn != null)
            {
                second_Btn.Dispose();
                second_Btn = null;
            }
        }
    }
}
