/*
 * Screen that shows fixed photo guidelines in read-only text views, keeps the navigation bar
 * hidden, and binds its cancel and agree buttons to the view model's CancelCommand and
 * IAgreeCommand.
 */
using CoreGraphics;
using Foundation;
using BraveRel.Core.ViewModels.Common;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using System;
using UIKit;

namespace BraveRel.iOS
{
	[MvxFromStoryboard(StoryboardName = "Common")]
	public partial class PhotoGuideLinesViewController : MvxViewController<PhotoGuideLinesViewModel>
	{

		public PhotoGuideLinesViewController(IntPtr handle) : base(handle)
		{
		}

		public override void ViewDidLoad()
		{
            // With scrolling disabled, a UITextView reports an intrinsic size from its text, so
            // layout can size the note to fit.
            note_textview.ScrollEnabled = false;
            note_textview.AlwaysBounceVertical = false;
            guidelines_textview.Text = "1. Photo is a high resolution image.\n\n2. Background is a solid blue surface.\n\n3. There are no objects covering your head or neck (e.g. hats, scarves etc.).\n\n4. There are no objects covering your face (e.g. sunglasses).";
            note_textview.Editable = false;
			guidelines_textview.Editable = false;
			InitBindings();
			NavigationController.SetNavigationBarHidden(true, true);
			base.ViewDidLoad();
		}

		public override void ViewWillAppear(bool animated)
		{
			// Hides the bar again each time the screen is about to appear, since other screens
			// shown over this one can change its visibility.
			NavigationController.SetNavigationBarHidden(true, true);
			base.ViewWillAppear(animated);
		}

		//Home Button Clicked
		void HomeButton_Clicked(object sender, EventArgs e)
		{
		}

		//MVVM Binding
		private void InitBindings()
		{
			// Bindings are applied once, in ViewDidLoad.
			var set = this.CreateBindingSet<PhotoGuideLinesViewController, PhotoGuideLinesViewModel>();
			set.Bind(btn_cancel).To(vm => vm.CancelCommand);
			set.Bind(btn_agree).To(vm => vm.IAgreeCommand);
			set.Apply();
		}
	}
}
