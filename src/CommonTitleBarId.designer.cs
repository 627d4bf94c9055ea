using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
	partial class CommonTitleBarId
	{
		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UILabel lblTitle { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIView titleview { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (lblTitle != null) {
				lblTitle.Dispose ();
				lblTitle = null;
			}

			if (titleview != null) {
				titleview.Dispose ();
				titleview = null;
			}
		}
	}
}
