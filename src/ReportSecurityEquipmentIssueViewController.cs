/*
 * Drives the iOS screen for reporting a security equipment issue, binding text fields, buttons and
 * five photo slots to the view model, which holds the field values and runs the location, photo,
 * clear, submit and cancel commands. Tapping a slot stores its number (1 to 5) in takephoto, shows
 * the photo-source panel and runs that slot's camera command. The panel's camera and gallery
 * choices then dispatch by the stored number. A camera icon overlay sits in each slot and is shown
 * while the slot's bound image is empty. ViewDidLoad wires everything once, while ViewDidAppear
 * refreshes the overlays and requests a position.
 */
using System;
using CoreGraphics;
using BraveRel.Core.Helpers.Common;
using BraveRel.Core.Helpers.Service;
using BraveRel.Core.ViewModels.ReportSecurityEquipmentIssue;
using BraveRel.iOS.ViewController.Base;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using System.Diagnostics;
using UIKit;
using Plugin.Geolocator;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(null, StoryboardName = "SubmitBadgePhoto")]
    [Register("ReportSecurityEquipmentIssueViewController")]
    public partial class ReportSecurityEquipmentIssueViewController : BaseMvxViewController<ReportSecurityEquipmentIssueViewModel>
    {
        /// <summary>
        /// View model cast once in ViewDidLoad; the location editing handler and both photo
        /// dispatch methods call its commands through this field, so they depend on ViewDidLoad
        /// having run.
        /// </summary>
        private ReportSecurityEquipmentIssueViewModel _vm;
        protected IDialogProvider _dialogProvider;

        int galleryPic = 0;
        /// <summary>
        /// Number of the slot last tapped, 1 to 5, read by SelectPhotoFromGallery and TakeNewPhoto.
        /// At its starting value of 0 no case matches, so a camera or gallery tap before any slot
        /// tap runs no command.
        /// </summary>
        int takephoto = 0;

        /// <summary>
        /// Camera-icon overlays, one per slot, placed by InitBindings inside each slot view at (20,
        /// 10) with size 30x30; visible means the slot holds no image.
        /// </summary>
        UIImageView subImageVew1 = new UIImageView();
        UIImageView subImageVew2 = new UIImageView();
        UIImageView subImageVew3 = new UIImageView();
        UIImageView subImageVew4 = new UIImageView();
        UIImageView subImageVew5 = new UIImageView();

        public ReportSecurityEquipmentIssueViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            InitBindings();
            // When no view model came with navigation, one is built through the IoC container so
            // the commands used by the handlers exist.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<ReportSecurityEquipmentIssueViewModel>();
            }
            _vm = (ReportSecurityEquipmentIssueViewModel)ViewModel;

            base.ViewDidLoad();


            // The per-slot labels start hidden, and nothing in this class sets them visible again.
            lbl_first_eqipement.Hidden = true;
            lbl_second_img.Hidden = true;
            lbl_Third_img.Hidden = true;
            lbl_Fourth_img.Hidden = true;
            lbl_Fifth_img.Hidden = true;

            SetTitle();
        }

        public override void ViewDidAppear(bool animated)
        {
            // The position request is started without awaiting it, so the overlays below update at
            // once. The request has a 10-second timeout, and any failure, including a timeout, is
            // only written to debug output.
            locationlblContent();

            // Rerun on every appearance, so once the camera or gallery returns and the binding
            // fills an image, that slot's camera icon is hidden.
            HandleImageChange(firstEqipement_img, subImageVew1);
            HandleImageChange(secong_img, subImageVew2);
            HandleImageChange(third_img, subImageVew3);
            HandleImageChange(fourth_img, subImageVew4);
            HandleImageChange(fifth_img, subImageVew5);
            base.ViewDidAppear(animated);
        }

        public void HandleImageChange(UIKit.UIImageView handleImageView, UIKit.UIImageView overlay)
        {
            // Overlay shown exactly when the slot has no image; for example, a null Image on
            // secong_img makes subImageVew2 visible.
            if (handleImageView.Image == null)
                overlay.Hidden = false;
            else
                overlay.Hidden = true;
        }

        public async void locationlblContent()
        {
            try
            {
                var locator = CrossGeolocator.Current;
                var position = await locator.GetPositionAsync(timeout: TimeSpan.FromSeconds(10));
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
            }
        }


        private void InitBindings()
        {
            var set = this.CreateBindingSet<ReportSecurityEquipmentIssueViewController, ReportSecurityEquipmentIssueViewModel>();
            set.Bind(txt_slid).To(vm => vm.SLID);
            set.Bind(txt_location).To(vm => vm.Location);
            set.Bind(txt_roomno).To(vm => vm.RoomNo);
            set.Bind(btn_Location).To(vm => vm.GetLocationCommandiOS);

            set.Bind(txt_description).To(vm => vm.Description);
            set.Bind(btn_Clear1).To(vm => vm.Photo1ClearCommand);
            set.Bind(btn_Clear2).To(vm => vm.Photo2ClearCommand);
            set.Bind(btn_Clear3).To(vm => vm.Photo3ClearCommand);
            set.Bind(btn_Clear4).To(vm => vm.Photo4ClearCommand);
            set.Bind(btn_Clear5).To(vm => vm.Photo5ClearCommand);
            set.Bind(btnSubmit).To(vm => vm.ReportSecurityEquipmentIssueCommandd);
            set.Bind(btnCancel).To(vm => vm.CancelCommand);
            // Each slot's image view shows the matching captured image from the view model, passed
            // through the value converter named "InMemoryImage".
            set.Bind(firstEqipement_img).To(vm => vm.CapturedImage1).WithConversion("InMemoryImage");
            set.Bind(secong_img).To(vm => vm.CapturedImage2).WithConversion("InMemoryImage");
            set.Bind(third_img).To(vm => vm.CapturedImage3).WithConversion("InMemoryImage");
            set.Bind(fourth_img).To(vm => vm.CapturedImage4).WithConversion("InMemoryImage");
            set.Bind(fifth_img).To(vm => vm.CapturedImage5).WithConversion("InMemoryImage");

            set.Apply();

            // Each required caption gets markup text whose second part, a red asterisk, marks the
            // field as mandatory.
            SetMandotoryFieldLabel(location_Caption, "<font color='#000000'>Location</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(roomNumber_Caption, "<font color='#000000'>My office room number is</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(description_Caption, "<font color='#000000'>Description</font> <font color='#ff4d4d'>*</font>");

            // Overlay icons are added as subviews of the tappable slot views; HandleImageChange
            // and the clear handlers toggle them.
            subImageVew1.Image = UIImage.FromBundle("camera");
            subImageVew1.Frame = new CGRect(20, 10, 30, 30);
            firstEqipement_View.AddSubview(subImageVew1);

            subImageVew2.Image = UIImage.FromBundle("camera");
            subImageVew2.Frame = new CGRect(20, 10, 30, 30);
            second_euipement_View.AddSubview(subImageVew2);

            subImageVew3.Image = UIImage.FromBundle("camera");
            subImageVew3.Frame = new CGRect(20, 10, 30, 30);
            third_euipement_View.AddSubview(subImageVew3);

            subImageVew4.Image = UIImage.FromBundle("camera");
            subImageVew4.Frame = new CGRect(20, 10, 30, 30);
            fourth_euipement_View.AddSubview(subImageVew4);

            subImageVew5.Image = UIImage.FromBundle("camera");
            subImageVew5.Frame = new CGRect(20, 10, 30, 30);
            fifth_euipement_View.AddSubview(subImageVew5);



            // Tapping slot N stores N and then calls TakeNewPhoto. For example, a tap on
            // third_euipement_View sets takephoto to 3, shows the panel and runs Picture3Command
            // straight away.
            firstEqipement_View.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                takephoto = 1;
                TakeNewPhoto();
            }));
            second_euipement_View.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                takephoto = 2;
                TakeNewPhoto();
            }));
            third_euipement_View.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                takephoto = 3;
                TakeNewPhoto();
            }));
            fourth_euipement_View.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                takephoto = 4;
                TakeNewPhoto();
            }));
            fifth_euipement_View.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                takephoto = 5;
                TakeNewPhoto();
            }));

            // The gallery choice acts on the slot number stored by the most recent slot tap.
            choose_fromgallery_view.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                PhotoLayout();
                SelectPhotoFromGallery();
            }));

            // TakeNewPhoto shows the panel again itself and runs the Picture command for the
            // stored slot.
            take_photo_view.AddGestureRecognizer(new UITapGestureRecognizer(() =>
            {
                PhotoLayout();
                TakeNewPhoto();
            }));

            btn_back_photo.TouchUpInside += Btn_back_Photo_TouchUpInside;
            txt_location.EditingDidBegin += Txt_Location_EditingDidBegin;

            // These handlers run alongside the bound clear commands on the same buttons. They only
            // re-show the camera icon, since overlays are otherwise recomputed only in
            // ViewDidAppear.
            btn_Clear1.TouchUpInside += Btn_Clear1_TouchUpInside;
            btn_Clear2.TouchUpInside += Btn_Clear2_TouchUpInside;
            btn_Clear3.TouchUpInside += Btn_Clear3_TouchUpInside;
            btn_Clear4.TouchUpInside += Btn_Clear4_TouchUpInside;
            btn_Clear5.TouchUpInside += Btn_Clear5_TouchUpInside;
        }

        private void Btn_Clear5_TouchUpInside(object sender, EventArgs e)
        {
            subImageVew5.Hidden = false;
        }

        private void Btn_Clear4_TouchUpInside(object sender, EventArgs e)
        {
            subImageVew4.Hidden = false;
        }

        private void Btn_Clear3_TouchUpInside(object sender, EventArgs e)
        {
            subImageVew3.Hidden = false;
        }

        private void Btn_Clear2_TouchUpInside(object sender, EventArgs e)
        {
            subImageVew2.Hidden = false;
        }

        private void Btn_Clear1_TouchUpInside(object sender, EventArgs e)
        {
            subImageVew1.Hidden = false;
        }
        /// <summary>
        /// Focusing the location field runs the same command that is bound to btn_Location.
        /// </summary>
        void Txt_Location_EditingDidBegin(object sender, EventArgs e)
        {
            _vm.GetLocationCommandiOS.Execute();
        }

        /// <summary>
        /// Dispatches to the gallery command for the slot in takephoto; values outside 1 to 5 fall
        /// through and do nothing.
        /// </summary>
        private void SelectPhotoFromGallery()
        {
            switch (takephoto)
            {
                case 1:
                    _vm.GalleryCommand1.Execute();
                    break;

                case 2:
                    _vm.GalleryCommand2.Execute();
                    break;

                case 3:
                    _vm.GalleryCommand3.Execute();
                    break;
                case 4:
                    _vm.GalleryCommand4.Execute();
                    break;
                case 5:
                    _vm.GalleryCommand5.Execute();
                    break;
            }
        }

        private void TakeNewPhoto()
        {
            // A slot tap brings back the photo-source choice for that slot, which its back button hides.
            PhotoLayout();
            // For example, takephoto 5 runs Picture5Command; 0 or any other value outside 1 to 5
            // runs nothing.
            switch (takephoto)
            {
                case 1:
                    _vm.Picture1Command.Execute();
                    break;

                case 2:
                    _vm.Picture2Command.Execute();
                    break;

                case 3:
                    _vm.Picture3Command.Execute();
                    break;
                case 4:
                    _vm.Picture4Command.Execute();
                    break;
                case 5:
                    _vm.Picture5Command.Execute();
                    break;
            }
        }

        // Shows the photo-source choice (camera / photo library) for the slot last chosen.
        private void PhotoLayout()
        {
            photo_view.Hidden = false;
        }

        /// <summary>
        /// Hides the panel shown by PhotoLayout but keeps takephoto, so a later camera or gallery
        /// tap still targets the same slot.
        /// </summary>
        private void Btn_back_Photo_TouchUpInside(object sender, EventArgs e)
        {
            photo_view.Hidden = true;
        }

        private void SetTitle()
        {
            // Searches the first subview of TitleViewContainer for a child whose own first subview
            // has tag 110, casts that view to UILabel and stops at the first match. An empty
            // container, a child without subviews or a tagged view that is not a UILabel throws.
            // With no match, the title is left unchanged.
            var children = TitleViewContainer.Subviews;

            foreach (var view in children[0].Subviews)
            {
                if (view.Subviews[0].Tag == 110)
                {
                    ((UILabel)view.Subviews[0]).Text = "Report Security Equipment Issue";
                    return;
                }
            }
        }
    }
}
