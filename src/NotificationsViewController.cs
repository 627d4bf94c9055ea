using System;
using System.CodeDom.Compiler;
using UIKit;
using Foundation;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using BraveRel.Core.ViewModels.Dashboard;

namespace BraveRel.iOS
{
    [Register("NotificationsViewController")]
    public class NotificationsViewController : MvvmCross.iOS.Views.MvxViewController
    {
        NotificationsViewModel _vm;
        public NotificationsViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<NotificationsViewModel>();
            }
            _vm = (NotificationsViewModel)ViewModel;
            base.ViewDidLoad();

            var ooo = ProgressBarLevel.Create();
            ooo.label1.BackgroundColor = UIColor.Gray;
            ooo.label1.TextColor = UIColor.White;
            ooo.label1.Layer.CornerRadius = 12;
            ooo.label1.Layer.MasksToBounds = true;

            ooo.label2.BackgroundColor = UIColor.White;
            ooo.label2.TextColor = UIColor.LightGray;
            ooo.label2.Layer.BorderColor = UIColor.LightGray.CGColor;
            ooo.label2.Layer.BorderWidth = 1;
            ooo.label3.BackgroundColor = UIColor.White;
            ooo.label3.TextColor = UIColor.LightGray;
            ooo.label3.Layer.BorderColor = UIColor.LightGray.CGColor;
            ooo.label3.Layer.BorderWidth = 1;
            View.AddSubview(ooo);
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        BraveRel.iOS.CustomControls.FloatingMultiLineTextView txt { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (txt != null)
            {
                txt.Dispose();
                txt = null;
            }
        }
    }
}
