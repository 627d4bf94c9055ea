/*
 * A storyboard-backed view controller that tints its title bar view blue on load and pops itself
 * off the navigation stack when its back handler runs.
 */
using System;

using Foundation;
using UIKit;

namespace BraveRel.iOS
{
    [Register("CommonTitleBarId")]
	public partial class CommonTitleBarId : UIViewController
	{
		public CommonTitleBarId(IntPtr handle) : base(handle)
        {

		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			titleview.BackgroundColor = UIColor.FromRGB(66, 151, 196);
		}

        void BtnBack_TouchUpInside(object sender, EventArgs e)
        {
            NavigationController.PopViewController(true);
        }
	}
}
