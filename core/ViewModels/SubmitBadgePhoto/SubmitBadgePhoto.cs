/*
 * Takes the user through photo guidelines, a choice of picture source and a submit screen for a
 * new badge photo. The chosen picture passes between screens through the static
 * BadgePhotoReport.Picture. The selection screen sets it, and the submit screen reads it when
 * built and updates it on a retake. A successful submit clears it.
 */
using System.Threading.Tasks;
using BraveRel.Core.Classes;
using BraveRel.Core.Services;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.SubmitBadgePhoto;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels.SubmitBadgePhoto
{
    // The badge photo being submitted: chosen on the source screen, shown and sent by the submit screen.
    public static class BadgePhotoReport
    {
        public static byte[] Picture { get; set; }
    }

    public class SubmitBadgePhotoViewModel : BaseViewModel
    {
        string slid;
        /// <summary>
        /// Read once when the screen is built; later changes to the shared picture show here only
        /// through a retake.
        /// </summary>
        byte[] picturebytes = BadgePhotoReport.Picture;

        public SubmitBadgePhotoViewModel()
        {
            TakeFromCameraCommand = new MvxAsyncCommand(() => Retake(true));
            ChooseFromGalleryCommand = new MvxAsyncCommand(() => Retake(false));
            SubmitNewBadgePhotoCommand = new MvxAsyncCommand(Submit);
            CancelCommand = new MvxCommand(GoHome);
        }

        public string SLID { get => slid; set => SetProperty(ref slid, value); }
        public byte[] Picturebytes { get => picturebytes; set => SetProperty(ref picturebytes, value); }
        public IMvxCommand TakeFromCameraCommand { get; }
        public IMvxCommand ChooseFromGalleryCommand { get; }
        public IMvxCommand SubmitNewBadgePhotoCommand { get; }
        public IMvxCommand CancelCommand { get; }

        async Task Retake(bool fromCamera)
        {
            var picture = await Pictures.TakeAsync(fromCamera);
            if (picture != null)
                Picturebytes = BadgePhotoReport.Picture = picture;
        }

        async Task Submit()
        {
            // Only the SLID is required; the photo itself is not checked.
            if (!RequireFields(("SLID *", SLID)))
                return;
            // The SLID is trimmed; on success the shared picture is cleared while this screen's
            // Picturebytes keeps its value.
            if (await SubmitAsync("badgephoto", new { slid = SLID.Trim(), photo = Picturebytes, submittedBy = UserDetails.userName },
                "Your new badge photo was submitted."))
                BadgePhotoReport.Picture = null;
        }
    }
}

namespace BraveRel.Core.ViewModels.Common
{
    public class PhotoGuideLinesViewModel : BaseViewModel
    {
        public PhotoGuideLinesViewModel()
        {
            // Agreeing leads to the choice of picture source; cancel closes the guidelines.
            IAgreeCommand = new MvxCommand(() => ShowViewModel<PhotoPictureSelectionViewModel>());
            CancelCommand = new MvxCommand(() => Close(this));
        }

        public IMvxCommand IAgreeCommand { get; }
        public IMvxCommand CancelCommand { get; }
    }

    // Where the badge photo comes from; the chosen picture goes on to the submit screen.
    public class PhotoPictureSelectionViewModel : BaseViewModel
    {
        public PhotoPictureSelectionViewModel()
        {
            FromCameraCommand = new MvxAsyncCommand(() => Choose(true));
            FromFileCommand = new MvxAsyncCommand(() => Choose(false));
        }

        public IMvxCommand FromCameraCommand { get; }
        public IMvxCommand FromFileCommand { get; }

        async Task Choose(bool fromCamera)
        {
            var picture = await Pictures.TakeAsync(fromCamera);
            // A cancelled pick keeps the user on this screen.
            if (picture == null)
                return;
            BadgePhotoReport.Picture = picture;
            ShowViewModel<SubmitBadgePhotoViewModel>();
        }
    }
}
