using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
	partial class DashboardButtonView
	{
		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIImageView viewImage { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UILabel viewLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (viewImage != null) {
				viewImage.Dispose ();
				viewImage = null;
			}

			if (viewLabel != null) {
				viewLabel.Dispose ();
				viewLabel = null;
			}
		}
	}
}
