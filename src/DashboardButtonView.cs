/*
 * A light-grey storyboard view that exposes its designer label and image outlets as read-only
 * title and icon properties, alongside plain public Title and Icon strings.
 */
using System;
using System.CodeDom.Compiler;
using Foundation;
using UIKit;

namespace BraveRel.iOS
{
    [Register("DashboardButtonView")]
	public partial class DashboardButtonView : UIView
	{
		public UILabel title { get { return viewLabel; } }
		public UIImageView icon { get { return viewImage; } }

		public string Title;
		public string Icon;

		public DashboardButtonView(IntPtr handle) : base(handle)
		{
			this.BackgroundColor = UIColor.FromRGB(229, 230, 230);
		}

		public override void AwakeFromNib()
		{

		}
	}
}
