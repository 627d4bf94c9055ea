/*
 * A date-and-time picker controller publishes each selection into a shared TimeViewModel
 * singleton, both as local short-time text and as a local DateTime. Each of these raises
 * PropertyChanged only on change. On phones, a 50-point Done strip at the top dismisses the
 * controller, and the picker fills the rest of the view. NSDateToDateTime converts the picker's
 * value by counting seconds from the NSDate reference date.
 */
using System;
using UIKit;
using System.Drawing;
using CoreGraphics;
using Foundation;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BraveRel.iOS.CustomControls
{
    public class TimeViewModel : INotifyPropertyChanged
    {
        private static TimeViewModel instance;

        private string labelText;
        public string LabelText
        {
            get { return labelText; }
            set { if (labelText != value) { labelText = value; NotifyChange(); } }
        }

        private DateTime selectedDateTime;
        public DateTime SelectedDateTime
        {
            get { return selectedDateTime; }
            // DateTime equality compares ticks, so a reselected identical moment raises no
            // notification.
            set { if (selectedDateTime != value) { selectedDateTime = value; NotifyChange(); } }
        }

        public static TimeViewModel Instance
        {
            get
            {
                return instance ?? (instance = new TimeViewModel());
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        void NotifyChange([CallerMemberName] string propertyName = "")
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class TimePickerViewController : UIViewController
    {
        UIPopoverController popover;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            int buttonHeight = 0;
            View.BackgroundColor = UIColor.FromRGB(1, 1, 1);
            View.Alpha = 0.5f;

            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Phone)
            {
                buttonHeight = 50;
                var closeButton = UIButton.FromType(UIButtonType.System);
                closeButton.Frame = new RectangleF((float)View.Bounds.X, (float)View.Bounds.Y, (float)View.Bounds.Width, buttonHeight);
                closeButton.AutoresizingMask = UIViewAutoresizing.FlexibleWidth;
                closeButton.SetTitle("Done", UIControlState.Normal);
                View.AddSubview(closeButton);
                closeButton.TouchUpInside += (sender, args) => DismissViewController(true, null);
            }

            UIDatePicker picker = new UIDatePicker()
            {
                Mode = UIDatePickerMode.DateAndTime
            };

            // The picker takes the bounds minus the button strip: with 400-point bounds on a phone
            // it spans y 50 to 400 (height 350), and elsewhere it covers the full bounds.
            picker.Frame = new RectangleF(
                (float)View.Bounds.X,
                (float)View.Bounds.Y + buttonHeight,
                (float)View.Bounds.Width,
                (float)View.Bounds.Height - buttonHeight);

            picker.AutoresizingMask = UIViewAutoresizing.FlexibleWidth | UIViewAutoresizing.FlexibleHeight | UIViewAutoresizing.FlexibleBottomMargin;

            View.AddSubview(picker);

            // LabelText is set before SelectedDateTime, so listeners always get the text change
            // first.
            picker.ValueChanged += (sender, args) => {
                TimeViewModel.Instance.LabelText = NSDateToDateTime(picker.Date).ToShortTimeString();
                TimeViewModel.Instance.SelectedDateTime = NSDateToDateTime(picker.Date);
            };
        }

        public DateTime NSDateToDateTime(NSDate date)
        {
            // NSDate counts seconds from 2001-01-01 00:00:00 UTC. This DateTime has an unspecified
            // kind, which ToLocalTime treats as UTC. For example, 3600 seconds gives 01:00 UTC,
            // which is then shifted by the local offset.
            DateTime reference = new DateTime(2001, 1, 1, 0, 0, 0);
            DateTime utcDate = reference.AddSeconds(date.SecondsSinceReferenceDate);
            return utcDate.ToLocalTime();
        }

        public void PresentFromPopover(UIView sender)
        {
            popover = new UIPopoverController(this);
            popover.PopoverContentSize = new SizeF(300f, 150f);
            var rect = new RectangleF(0, 0, (float)sender.Frame.Width, (float)sender.Frame.Height);
            popover.PresentFromRect(rect, sender, UIPopoverArrowDirection.Any, true);
        }
    }
}
