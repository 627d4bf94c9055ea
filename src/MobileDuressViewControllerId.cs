/*
 * Tapping the duress view presents an alert that either dismisses or asks the system to open a
 * tel: URL for a fixed number.
 */
using System;

using Foundation;
using UIKit;

namespace BraveRel.iOS
{
    [Register("MobileDuressViewControllerId")]
	public partial class MobileDuressViewControllerId : UIViewController
	{
		public MobileDuressViewControllerId(IntPtr handle) : base(handle)
		{

		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// Each tap builds and presents a new alert, and each call to ViewDidLoad adds another
			// recognizer to the view.
			MobileDuressView.AddGestureRecognizer(new UITapGestureRecognizer(()=> {
                var alert = UIAlertController.Create("Corporate Security", " If this an Emergency, please dial 911.\n\nClick call to reach the Security Operation Center ", UIAlertControllerStyle.Alert);
				// The Cancel handler does nothing because the alert dismisses itself once any
				// action is chosen.
				alert.AddAction(UIAlertAction.Create("Cancel", UIAlertActionStyle.Default, obj =>
				{
				}));

                alert.AddAction(UIAlertAction.Create("Call", UIAlertActionStyle.Default, obj =>
				{
					var phoneUrl = new NSUrl("tel:5550100123");

                    UIApplication.SharedApplication.OpenUrl(phoneUrl);
				}));

                PresentViewController(alert, true,null);


			}));
		}
	}
}
