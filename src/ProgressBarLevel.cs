using System;
using System.CodeDom.Compiler;

using UIKit;
using CoreGraphics;
using ObjCRuntime;
using BraveRel.iOS.CustomControls;

namespace BraveRel.iOS
{
    [Foundation.Register("ProgressBarLevel")]
    public class ProgressBarLevel : UIView
    {
        public UILabel label1 { get { return label_1; } }
        public UILabel label2 { get { return label_2; } }
        public UILabel label3 { get { return label_3; } }
        public UIButton firstBtn { get { return progress_First; } }
        public UIButton secondBtn { get { return progress_Second; } }
        public UIButton thirdBtn { get { return progress_Third; } }
        public UIView ProgressLine_one { get { return progress_Line_One; } }
        public UIView ProgressLine_Two { get { return progess_Line_Two; } }
        public ProgressBarLevel(IntPtr handle) : base(handle)
        {

        }

        public static ProgressBarLevel Create()
        {
            var arr = Foundation.NSBundle.MainBundle.LoadNib("ProgressBarLevel", null, null);
            var v = Runtime.GetNSObject<ProgressBarLevel>(arr.ValueAt(0));
            v.Layer.ShadowOffset = new CoreGraphics.CGSize(0, 3); // [horizontal offset, vertical offset]
            v.Layer.ShadowOpacity = 0.6f; // Shadow opacity
            v.Layer.ShadowRadius = 3; // Radius
            v.Layer.ShadowColor = UIColor.Gray.CGColor; // Color
            return v;
        }
      
        public override void AwakeFromNib()
        {
        }

        [Foundation.Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private UILabel label_1 { get; set; }

        [Foundation.Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private UILabel label_2 { get; set; }

        [Foundation.Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private UILabel label_3 { get; set; }

        [Foundation.Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private UIView progess_Line_Two { get; set; }

        [Foundation.Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private ProgressButtonView progress_First { get; set; }

        [Foundation.Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private UIView progress_Line_One { get; set; }

        [Foundation.Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private ProgressButtonView progress_Second { get; set; }

        [Foundation.Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private ProgressButtonView progress_Third { get; set; }

        private void ReleaseDesignerOutlets()
        {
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

            if (label_3 != null)
            {
                label_3.Dispose();
                label_3 = null;
            }

            if (progess_Line_Two != null)
            {
                progess_Line_Two.Dispose();
                progess_Line_Two = null;
            }

            if (progress_First != null)
            {
                progress_First.Dispose();
                progress_First = null;
            }

            if (progress_Line_One != null)
            {
                progress_Line_One.Dispose();
                progress_Line_One = null;
            }

            if (progress_Second != null)
            {
                progress_Second.Dispose();
                progress_Second = null;
            }

            if (progress_Third != null)
            {
                progress_Third.Dispose();
                progress_Third = null;
            }
        }
    }
}
