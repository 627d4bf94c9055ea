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

            var progressBar = ProgressBarLevel.Create();
            progressBar.label1.BackgroundColor = UIColor.Gray;
            progressBar.label1.TextColor = UIColor.White;
            progressBar.label1.Layer.CornerRadius = 12;
            progressBar.label1.Layer.MasksToBounds = true;

            progressBar.label2.BackgroundColor = UIColor.White;
            progressBar.label2.TextColor = UIColor.LightGray;
            progressBar.label2.Layer.BorderColor = UIColor.LightGray.CGColor;
            progressBar.label2.Layer.BorderWidth = 1;
            progressBar.label3.BackgroundColor = UIColor.White;
            progressBar.label3.TextColor = UIColor.LightGray;
            progressBar.label3.Layer.BorderColor = UIColor.LightGray.CGColor;
            progressBar.label3.Layer.BorderWidth = 1;
            View.AddSubview(progressBar);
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
