/*
 * Lets a user report a faulty piece of security equipment with location, room number, description
 * and up to five photos. The guideline screen leads to the report screen. There, each photo slot
 * has its own camera, library and clear command, all built by one helper and writing into one
 * five-element array. Filling or clearing a slot raises a change for the matching CapturedImage
 * property so the view refreshes. Submit checks the required text and posts a dictionary that
 * carries only the filled slots.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using BraveRel.Core.Classes;
using BraveRel.Core.Services;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;
using Plugin.Geolocator;

namespace BraveRel.Core.ViewModels.ReportSecurityEquipmentIssue
{
    /// <summary>
    /// Shown first; agreeing opens the report screen and cancel closes this one.
    /// </summary>
    public class ReportSecurityEquipmentIssueGuidelineViewModel : BaseViewModel
    {
        public ReportSecurityEquipmentIssueGuidelineViewModel()
        {
            IAgreeCommand = new MvxCommand(() => ShowViewModel<ReportSecurityEquipmentIssueViewModel>());
            CancelCommand = new MvxCommand(() => Close(this));
        }

        public IMvxCommand IAgreeCommand { get; }
        public IMvxCommand CancelCommand { get; }
    }

    // The issue with up to five photos (slots 1-5: camera, photo library, clear); Submit posts it with the photos' bytes.
    public class ReportSecurityEquipmentIssueViewModel : BaseViewModel
    {
        /// <summary>
        /// One entry per slot, index 0 to 4; null means the slot is empty.
        /// </summary>
        readonly byte[][] photos = new byte[5][];
        readonly IMvxCommand[] camera, library, clear;
        /// <summary>
        /// The SLID starts as the signed-in user's and can be edited.
        /// </summary>
        string slid = UserDetails.slid, location, roomNo, description;

        public ReportSecurityEquipmentIssueViewModel()
        {
            camera = Slots(i => new MvxAsyncCommand(() => Take(i, true)));
            library = Slots(i => new MvxAsyncCommand(() => Take(i, false)));
            clear = Slots(i => new MvxCommand(() => SetPhoto(i, null)));
            GetLocationCommandiOS = new MvxAsyncCommand(GetLocation);
            ReportSecurityEquipmentIssueCommandd = new MvxAsyncCommand(Submit);
            CancelCommand = new MvxCommand(GoHome);
        }

        public string SLID { get => slid; set => SetProperty(ref slid, value); }
        public string Location { get => location; set => SetProperty(ref location, value); }
        public string RoomNo { get => roomNo; set => SetProperty(ref roomNo, value); }
        public string Description { get => description; set => SetProperty(ref description, value); }
        public byte[] CapturedImage1 => photos[0];
        public byte[] CapturedImage2 => photos[1];
        public byte[] CapturedImage3 => photos[2];
        public byte[] CapturedImage4 => photos[3];
        public byte[] CapturedImage5 => photos[4];
        public IMvxCommand Picture1Command => camera[0];
        public IMvxCommand Picture2Command => camera[1];
        public IMvxCommand Picture3Command => camera[2];
        public IMvxCommand Picture4Command => camera[3];
        public IMvxCommand Picture5Command => camera[4];
        public IMvxCommand GalleryCommand1 => library[0];
        public IMvxCommand GalleryCommand2 => library[1];
        public IMvxCommand GalleryCommand3 => library[2];
        public IMvxCommand GalleryCommand4 => library[3];
        public IMvxCommand GalleryCommand5 => library[4];
        public IMvxCommand Photo1ClearCommand => clear[0];
        public IMvxCommand Photo2ClearCommand => clear[1];
        public IMvxCommand Photo3ClearCommand => clear[2];
        public IMvxCommand Photo4ClearCommand => clear[3];
        public IMvxCommand Photo5ClearCommand => clear[4];
        public IMvxCommand GetLocationCommandiOS { get; }
        public IMvxCommand ReportSecurityEquipmentIssueCommandd { get; }
        public IMvxCommand CancelCommand { get; }

        /// <summary>
        /// Builds the five commands for one action; make gets the slot index 0 to 4 as a Select
        /// argument, so each command keeps its own index rather than sharing a loop variable.
        /// </summary>
        static IMvxCommand[] Slots(Func<int, IMvxCommand> make) => Enumerable.Range(0, 5).Select(make).ToArray();

        void SetPhoto(int slot, byte[] photo)
        {
            photos[slot] = photo;
            // Slot indexes are 0-based and property names 1-based, so slot 2 raises
            // "CapturedImage3".
            RaisePropertyChanged("CapturedImage" + (slot + 1));
        }

        async Task Take(int slot, bool fromCamera)
        {
            var photo = await Pictures.TakeAsync(fromCamera);
            // A null result, such as a cancelled pick, keeps whatever the slot already held.
            if (photo != null)
                SetPhoto(slot, photo);
        }

        // The device position as "latitude, longitude".
        async Task GetLocation()
        {
            try
            {
                // Waits at most 10 seconds for a position.
                var p = await CrossGeolocator.Current.GetPositionAsync(TimeSpan.FromSeconds(10));
                // Invariant culture keeps the decimal point from clashing with the comma
                // separator; up to six decimals, e.g. 40.7127753 and -74.0059728 become
                // "40.712775, -74.005973".
                Location = string.Format(CultureInfo.InvariantCulture, "{0:0.######}, {1:0.######}", p.Latitude, p.Longitude);
            }
            catch (Exception)
            {
                // Any exception leaves Location as it was and asks the user to type it.
                ShowMessage("Your location is not available; please type it in.");
            }
        }

        async Task Submit()
        {
            if (!RequireFields(("Location *", Location), ("Office room number *", RoomNo), ("Description *", Description)))
                return;
            var report = new Dictionary<string, object> { ["slid"] = SLID, ["location"] = Location, ["roomNo"] = RoomNo,
                ["description"] = Description, ["reportedBy"] = UserDetails.userName };
            // Photos go under photo1 to photo5 by slot, skipping empty ones, so photos only in
            // slots 2 and 5 are sent as photo2 and photo5.
            for (var i = 0; i < photos.Length; i++)
                if (photos[i] != null)
                    report["photo" + (i + 1)] = photos[i];
            await SubmitAsync("securityequipmentissue", report, "Your security equipment issue has been reported.");
        }
    }
}
