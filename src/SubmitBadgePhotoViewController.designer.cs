// WARNING
//
// This file has been generated automatically by Visual Studio to store outlets and
// actions made in the UI designer. If it is removed, they will be lost.
// Manual changes to this file may not be handled correctly.
//
using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
	partial class SubmitBadgePhotoViewController
	{
		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIButton btn_from_gallery { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIButton btn_take_photo { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		BraveRel.iOS.CustomControls.NegativeActionButton btnCancel { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		PositiveActionButton btnSubmit { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIView choose_from_galary_view { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIImageView img_SubmitBadge { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		CustomTextField SLID { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIView take_photo_view { get; set; }

		[Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
		UIKit.UIView TitleViewContainer { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (btn_from_gallery != null) {
				btn_from_gallery.Dispose ();
				btn_from_gallery = null;
			}

			if (btn_take_photo != null) {
				btn_take_photo.Dispose ();
				btn_take_photo = null;
			}

			if (btnCancel != null) {
				btnCancel.Dispose ();
				btnCancel = null;
			}

			if (btnSubmit != null) {
				btnSubmit.Dispose ();
				btnSubmit = null;
			}

			if (choose_from_galary_view != null) {
				choose_from_galary_view.Dispose ();
				choose_from_galary_view = null;
			}

			if (img_SubmitBadge != null) {
				img_SubmitBadge.Dispose ();
				img_SubmitBadge = null;
			}

			if (SLID != null) {
				SLID.Dispose ();
				SLID = null;
			}

			if (take_photo_view != null) {
				take_photo_view.Dispose ();
				take_photo_view = null;
			}

			if (TitleViewContainer != null) {
				TitleViewContainer.Dispose ();
				TitleViewContainer = null;
			}
		}
	}
}
