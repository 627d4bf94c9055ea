namespace BraveRel.iOS
{
	/// <summary>
	/// NewBadgeViewController view controller
	/// </summary>
	[Foundation.Register ("NewBadgeViewController")]
	public partial class NewBadgeViewController : BraveRel.iOS.ViewController.Base.BaseMvxViewController<BraveRel.Core.ViewModels.ManageBadgeAccess.NewBadgeViewModel>
	{
		[Foundation.Outlet]
		[System.CodeDom.Compiler.GeneratedCodeAttribute ("iOS Designer", "1.0")]
		PositiveActionButton btnSubmit { get; set; }

		[Foundation.Outlet]
		[System.CodeDom.Compiler.GeneratedCodeAttribute ("iOS Designer", "1.0")]
		UIKit.UIView TitleViewContainer { get; set; }

		[Foundation.Outlet]
		[System.CodeDom.Compiler.GeneratedCodeAttribute ("iOS Designer", "1.0")]
		BraveRel.iOS.CustomControls.CustomNumberPad txt_SixDigitNumber { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (btnSubmit != null) {
				btnSubmit.Dispose ();
				btnSubmit = null;
			}

			if (TitleViewContainer != null) {
				TitleViewContainer.Dispose ();
				TitleViewContainer = null;
			}

			if (txt_SixDigitNumber != null) {
				txt_SixDigitNumber.Dispose ();
				txt_SixDigitNumber = null;
			}
		}
	}
}
