using System;
using System.CodeDom.Compiler;

using UIKit;
using Foundation;
using ObjCRuntime;
namespace BraveRel.iOS
{
    [Register("Appbar")]
    public class Appbar : UIView
    {
        public UILabel title { get { return ViewTitle; } }
        public UIButton buttonBack { get { return backBtn; } }
        public Appbar(IntPtr handle) : base(handle)
        {

        }

        public static Appbar Create()
        {

            var arr = NSBundle.MainBundle.LoadNib("Appbar", null, null);
            return Runtime.GetNSObject<Appbar>(arr.ValueAt(0));
        }
        public string Title { get { return ViewTitle.Text; } set { ViewTitle.Text = value; } }

        public override void AwakeFromNib()
        {
            ViewTitle.Text = Title;
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private UIButton backBtn { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        private UILabel ViewTitle { get; set; }

        private void ReleaseDesignerOutlets()
        {
            if (backBtn != null)
            {
                backBtn.Dispose();
                backBtn = null;
            }

            if (ViewTitle != null)
            {
                ViewTitle.Dispose();
                ViewTitle = null;
            }
        }
    }
}
