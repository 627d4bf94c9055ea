/*
 * An MvvmCross screen for submitting a new badge photo. ViewDidLoad makes sure a view model exists
 * and caches it, shows the navigation bar, styles cancel, sets the title text, binds the outlets
 * to the view model's commands and image bytes, and wires tap gestures, all before calling the
 * base. The photo container views and their inner buttons run the same camera and gallery
 * commands.
 */
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using BraveRel.Core.ViewModels.SubmitBadgePhoto;
using System;
using UIKit;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.CustomControls;
using MvvmCross.iOS.Views;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SubmitBadgePhoto")]
    [Register("SubmitBadgePhotoViewController")]
    public partial class SubmitBadgePhotoViewController : BaseMvxViewController<SubmitBadgePhotoViewModel>
    {
        /// <summary>
        /// Typed copy of ViewModel used by the gesture and back handlers; it is only set in
        /// ViewDidLoad, so those handlers depend on that having run.
        /// </summary>
        SubmitBadgePhotoViewModel _vm;
        UIBarButtonItem backArrowButton;
        public SubmitBadgePhotoViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            // When navigation supplied no view model, one is built through the IoC container so
            // that the bindings below always have a source.
            if (ViewModel == null)
            {
                ViewModel = MvvmCross.Platform.Mvx.IocConstruct<SubmitBadgePhotoViewModel>();
            }
            _vm = (SubmitBadgePhotoViewModel)ViewModel;
            NavigationController.SetNavigationBarHidden(false, true);

            btnCancel.BackgroundColor = UIColor.FromRGB(0, 192, 38);
            btnCancel.SetTitleColor(UIColor.White, UIControlState.Normal);
            SetTitle();
            InitBindings();
            InitEvents();

            base.ViewDidLoad();
        }

        private void InitBindings()
        {

            var set = this.CreateBindingSet<SubmitBadgePhotoViewController, SubmitBadgePhotoViewModel>();

            set.Bind(this.SLID).To(vm => vm.SLID);

            set.Bind(this.btn_take_photo).To(vm => vm.TakeFromCameraCommand);

            set.Bind(this.btn_from_gallery).To(vm => vm.ChooseFromGalleryCommand);

            set.Bind(this.btnSubmit).To(vm => vm.SubmitNewBadgePhotoCommand);

            set.Bind(this.btnCancel).To(vm => vm.CancelCommand);

            // The byte array is turned into a UIImage by the converter registered as
            // InMemoryImage.
            set.Bind(this.img_SubmitBadge).For(v => v.Image).To(vm => vm.Picturebytes).WithConversion("InMemoryImage", null);

            set.Apply();
        }

        public void InitEvents()
        {
            take_photo_view.AddGestureRecognizer(new UITapGestureRecognizer(() => { _vm.TakeFromCameraCommand.Execute(); }));

            choose_from_galary_view.AddGestureRecognizer(new UITapGestureRecognizer(() => { _vm.ChooseFromGalleryCommand.Execute(); }));
        }

        public override void ViewWillAppear(bool animated)
        {
            // ViewDidLoad runs once per view, so the bar is shown again each time the screen
            // appears.
            NavigationController.SetNavigationBarHidden(false, true);
            base.ViewWillAppear(animated);
        }

        void HomeButton_Clicked(object sender, EventArgs e)
        {
            _vm.BackCommand.Execute();
        }

        void SetTitle()
        {
            // Walks the children of the title container's first subview and sets the text of the
            // first child whose own first subview has tag 110, then stops. Each visited view must
            // have at least one subview, because Subviews[0] is read without a check.
            foreach (UIView titleView in TitleViewContainer.Subviews[0].Subviews)
            {
                if (titleView.Subviews[0].Tag == 110)
                {
                    UILabel titleLabel = (UILabel)titleView.Subviews[0];
                    titleLabel.Text = "Submit New Badge Photo";
                    return;
                }
            }
        }
    }
}
