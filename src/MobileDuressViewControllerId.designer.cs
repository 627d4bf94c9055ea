using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
	partial class MobileDuressViewControllerId
	{
		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIView MobileDuressView { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (MobileDuressView != null) {
				MobileDuressView.Dispose ();
				MobileDuressView = null;
			}
		}
	}
}
