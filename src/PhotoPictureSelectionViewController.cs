/*
 * Screen offering two choices, taking a photo or picking one from the gallery; a tap on either
 * view runs FromCameraCommand or FromFileCommand on the view model. The view model comes from the
 * IoC container when navigation supplies none, and the taps are wired after base.ViewDidLoad.
 */
using Foundation;
using BraveRel.Core.ViewModels.Common;
using MvvmCross.Platform;
using MvvmCross.iOS.Views;
using System;
using UIKit;
using MvvmCross.Binding.BindingContext;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SubmitBadgePhoto")]
	public partial class PhotoPictureSelectionViewController : MvxViewController<PhotoPictureSelectionViewModel>
	{
		PhotoPictureSelectionViewModel _vm;

		public PhotoPictureSelectionViewController(IntPtr handle) : base(handle)
		{
		}

		public override void ViewDidLoad()
		{
			if (ViewModel == null)
			{
				ViewModel = Mvx.IocConstruct<PhotoPictureSelectionViewModel>();
			}
			_vm = ViewModel;

			base.ViewDidLoad();

			NavigationController.SetNavigationBarHidden(true, true);

			InitBindings();

		}

		private void InitBindings()
		{
			// Tap recognizers make the plain views act as buttons; each one executes its command
			// with no parameter.
			take_Photo_UIView.AddGestureRecognizer(new UITapGestureRecognizer(() =>
			{
				this._vm.FromCameraCommand.Execute();

			}));

			gallery_UIView.AddGestureRecognizer(new UITapGestureRecognizer(() =>
			{
				this._vm.FromFileCommand.Execute();
			}));
		}
	}
}
