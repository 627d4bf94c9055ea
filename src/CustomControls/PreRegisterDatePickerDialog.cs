using System;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    /// <summary>
    /// A date or time dialog over the current screen (PreRegisterDatePickerDialog.xib): Done hands the picked value to the
    /// callback, Cancel leaves the field as it was.
    /// </summary>
    [Register("PreRegisterDatePickerDialog")]
    public class PreRegisterDatePickerDialog : UIViewController
    {
        [Outlet]
        UILabel lbl_title { get; set; }

        [Outlet]
        UIDatePicker datePicker { get; set; }

        [Outlet]
        UIButton btn_done { get; set; }

        [Outlet]
        UIButton btn_cancel { get; set; }

        public override void LoadView()
        {
            NSBundle.MainBundle.LoadNib("PreRegisterDatePickerDialog", this, null);
        }

        public void Show(string title, string doneButtonTitle, string cancelButtonTitle, UIDatePickerMode mode, Action<DateTime> callback, DateTime initialDate)
        {
            LoadViewIfNeeded();
            ModalPresentationStyle = UIModalPresentationStyle.OverFullScreen;
            lbl_title.Text = title;
            datePicker.Mode = mode;
            datePicker.Date = (NSDate)DateTime.SpecifyKind(initialDate, DateTimeKind.Local);
            btn_done.SetTitle(doneButtonTitle, UIControlState.Normal);
            btn_cancel.SetTitle(cancelButtonTitle, UIControlState.Normal);
            btn_done.TouchUpInside += (sender, e) => DismissViewController(true, () => callback(((DateTime)datePicker.Date).ToLocalTime()));
            btn_cancel.TouchUpInside += (sender, e) => DismissViewController(true, null);

            var top = UIApplication.SharedApplication.KeyWindow.RootViewController;
            while (top.PresentedViewController != null)
                top = top.PresentedViewController;
            top.PresentViewController(this, true, null);
        }
    }
}
