/*
 * A date picker controller writes each chosen date, as local short-date text, into a shared
 * singleton view model that raises PropertyChanged for bindings. On phones, a Done strip above the
 * picker dismisses the controller. PresentFromPopover instead shows the controller in a popover
 * anchored to a given view.
 */
using System;
using UIKit;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace BraveRel.iOS.CustomControls
{
    public class DateViewModel :  INotifyPropertyChanged
    {
        private static DateViewModel instance;

        private string labelText;
        public string LabelText
        {
            get { return labelText; }
            // PropertyChanged is raised only when the value changes, so picking the same date
            // twice notifies once.
            set { if (labelText != value)  { labelText = value; NotifyChange(); } }
        }
   
        public static DateViewModel Instance
        {
            get
            {
                // Created on first access, so every picker and every binding shares this one
                // instance and its LabelText.
                return instance ?? (instance = new DateViewModel());
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setter above reports
        /// "LabelText".
        /// </summary>
        void NotifyChange([CallerMemberName] string propertyName = "")
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    public class DataPickerController : UIViewController
    {     
        UIPopoverController popover;
        public override void ViewDidLoad()
        {
            ModalTransitionStyle = UIModalTransitionStyle.CrossDissolve;
            ModalPresentationStyle = UIModalPresentationStyle.Popover;

            base.ViewDidLoad();

            // This stays 0 when the device is not a phone, so the picker starts at the top and the
            // frame math below leaves no room for a button.
            int buttonHeight = 0;
            View.BackgroundColor = UIColor.Clear;
            View.Alpha = 0.4f;

            // The view becomes the bottom third of its height with the button strip above it. For a
            // 600-point height it sits at 350–600: the button at its top 50 points, the picker below.
            var height = (float)View.Bounds.Height / 3;

            if (UIDevice.CurrentDevice.UserInterfaceIdiom == UIUserInterfaceIdiom.Phone)
            {
                buttonHeight = 50;
                var closeButton = UIButton.FromType(UIButtonType.System);
                closeButton.Frame = new RectangleF(0, 0, (float)View.Bounds.Width, buttonHeight);
                closeButton.AutoresizingMask = UIViewAutoresizing.FlexibleWidth;
                closeButton.SetTitle("Done", UIControlState.Normal);
                View.AddSubview(closeButton);
                closeButton.TouchUpInside += (sender, args) => DismissViewController(true, null);
            }

            UIDatePicker picker = new UIDatePicker()
            {
                Mode = UIDatePickerMode.Date
            };
            picker.BackgroundColor = UIColor.Gray;
            picker.Frame = new RectangleF(0, buttonHeight, (float)View.Bounds.Width, height);
            picker.AutoresizingMask = UIViewAutoresizing.FlexibleWidth | UIViewAutoresizing.FlexibleHeight | UIViewAutoresizing.FlexibleBottomMargin;

            View.AddSubview(picker);
    
            // The NSDate is converted to DateTime by an explicit cast and then to local time
            // before it is formatted as a short date in the current culture.
            picker.ValueChanged += (sender, args) => DateViewModel.Instance.LabelText =((DateTime)picker.Date).ToLocalTime().ToShortDateString();

                View.Frame = new RectangleF(0, height + height - buttonHeight, (float)View.Frame.Size.Width, height + buttonHeight);
        }

        public void PresentFromPopover(UIView sender)
        {
            popover = new UIPopoverController(this);
            // The content size is fixed at 300 by 150 points, whatever the size of the view.
            popover.PopoverContentSize = new SizeF(300f, 150f);
            // The origin is 0,0 because the rectangle is read in the sender's own coordinates, so
            // the arrow points at the sender's whole area.
            var rect = new RectangleF(0, 0, (float)sender.Frame.Width, (float)sender.Frame.Height);
            popover.PresentFromRect(rect, sender, UIPopoverArrowDirection.Any, true);
        }
    }
}
