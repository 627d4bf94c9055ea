/*
 * Loads its layout from a nib with itself as owner and presents itself over the topmost presented
 * controller. Show must run on each use: it fills the outlets, sets the picker's mode, start date
 * and limits, and hooks up the buttons. The chosen value leaves only through the callback stored
 * by Show.
 */
using System;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    // A modal date or time picker (nib "DatePickerDialog") over the top screen: Done closes it and hands the chosen local time to the
    // callback, Cancel only closes it.
    [Register("DatePickerDialog")]
    public class DatePickerDialog : UIViewController
    {
        Action<DateTime> callback;

        public DatePickerDialog()
        {
            // OverFullScreen leaves the presenting screen in place underneath, so it shows through
            // the dialog's clear parts.
            ModalPresentationStyle = UIModalPresentationStyle.OverFullScreen;
        }

        public override void LoadView()
        {
            View = (UIView)UINib.FromName("DatePickerDialog", null).Instantiate(this, null)[0];
        }

        public void Show(string title, string doneButtonTitle, string cancelButtonTitle, UIDatePickerMode datePickerMode, Action<DateTime> callback,
            DateTime defaultDate, DateTime? maximumDate = null, DateTime? minimumDate = null)
        {
            // Forces LoadView so the outlets exist before they are written; otherwise they would
            // still be null.
            LoadViewIfNeeded();
            this.callback = callback;
            lbl_title.Text = title;
            btn_done.SetTitle(doneButtonTitle, UIControlState.Normal);
            btn_cancel.SetTitle(cancelButtonTitle, UIControlState.Normal);
            datePicker.Mode = datePickerMode;
            datePicker.Date = (NSDate)defaultDate;
            // A null limit clears the picker's bound.
            datePicker.MaximumDate = maximumDate == null ? null : (NSDate)maximumDate.Value;
            datePicker.MinimumDate = minimumDate == null ? null : (NSDate)minimumDate.Value;
            btn_done.TouchUpInside += (sender, e) =>
            {
                DismissViewController(true, null);
                // The NSDate converts to a UTC DateTime, so ToLocalTime gives the device's local
                // time.
                this.callback(((DateTime)datePicker.Date).ToLocalTime());
            };
            btn_cancel.TouchUpInside += (sender, e) => DismissViewController(true, null);
            // Walks to the last presented controller, since a controller that is already
            // presenting cannot present another.
            var top = UIApplication.SharedApplication.KeyWindow.RootViewController;
            while (top.PresentedViewController != null)
                top = top.PresentedViewController;
            top.PresentViewController(this, true, null);
        }

        [Outlet]
        UILabel lbl_title { get; set; }

        [Outlet]
        UIDatePicker datePicker { get; set; }

        [Outlet]
        UIButton btn_done { get; set; }

        [Outlet]
        UIButton btn_cancel { get; set; }
    }
}
