/*
 * Builds a security officer request over a disclaimer and three form steps, then posts it. The
 * steps share one static request through ReportStepViewModel closed over
 * SecurityOfficerRequestStepViewModel, which keeps it apart from other reports on that generic
 * base. Agreeing to the disclaimer replaces the request with an empty dictionary. Each following
 * step writes its properties through Get and Set and moves on only when its required fields pass
 * RequireFields. The last step posts Report.
 */
using System;
using System.Collections.Generic;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels.SecurityOfficerRequestForm
{
    // The request's steps share one request; agreeing to the disclaimer starts a new one.
    public abstract class SecurityOfficerRequestStepViewModel : ReportStepViewModel<SecurityOfficerRequestStepViewModel>
    {
    }

    /// <summary>
    /// An ordinary view model rather than a step; it touches the request only when the user agrees.
    /// </summary>
    public class SecurityOfficerRequestFormDisclaimerViewModel : BaseViewModel
    {
        public SecurityOfficerRequestFormDisclaimerViewModel()
        {
            IAgreeCommand = new MvxCommand(() =>
            {
                // Reset before navigating so the location step starts from an empty request;
                // cancelling leaves any earlier request in place.
                SecurityOfficerRequestStepViewModel.Current = new Dictionary<string, object>();
                ShowViewModel<SecurityOfficerRequestFormLocationDetailsViewModel>();
            });
            CancelCommand = new MvxCommand(() => Close(this));
        }

        public IMvxCommand IAgreeCommand { get; }
        public IMvxCommand CancelCommand { get; }
    }

    public class SecurityOfficerRequestFormLocationDetailsViewModel : SecurityOfficerRequestStepViewModel
    {
        public SecurityOfficerRequestFormLocationDetailsViewModel()
        {
            NavigateToFacilityDetailsViewModel = new MvxCommand(() =>
            {
                // Eight required fields; the site security phone and the regulated-site flag are
                // optional.
                if (RequireFields(("Site Name", SiteName), ("Site Address", SiteAddress), ("City", City), ("State", State), ("ZipCode", ZipCode),
                    ("Local Police Dept", LocalPoliceDept), ("Local Police Dept Phone#", LocalPoliceDeptPhone), ("Directions", Directions)))
                    ShowViewModel<SecurityOfficerRequestFormFacilityDetailsViewModel>();
            });
        }

        public IMvxCommand NavigateToFacilityDetailsViewModel { get; }
        public string SiteName { get => Get<string>(); set => Set(value); }
        public string SiteAddress { get => Get<string>(); set => Set(value); }
        public string City { get => Get<string>(); set => Set(value); }
        public string State { get => Get<string>(); set => Set(value); }
        public string ZipCode { get => Get<string>(); set => Set(value); }
        public string LocalPoliceDept { get => Get<string>(); set => Set(value); }
        public string LocalPoliceDeptPhone { get => Get<string>(); set => Set(value); }
        public string SiteSecurityPhone { get => Get<string>(); set => Set(value); }
        public string Directions { get => Get<string>(); set => Set(value); }
        public bool IsRegulatedSite { get => Get<bool>(); set => Set(value); }
    }

    public class SecurityOfficerRequestFormFacilityDetailsViewModel : SecurityOfficerRequestStepViewModel
    {
        public SecurityOfficerRequestFormFacilityDetailsViewModel()
        {
            NavigateToContactDetailsCommand = new MvxCommand(() =>
            {
                // Only the start and end text and the duties are required; the day flags, DateTime
                // values, phone and the other answers may stay unset.
                if (RequireFields(("Start date & daily start time", StartTime), ("End date & daily end time", EndTime),
                    ("Post duties & special instructions", PostDutiesAndInstructions)))
                    ShowViewModel<SecurityOfficerRequestFormBELVONIAContactDetailsViewModel>();
            });
        }

        public IMvxCommand NavigateToContactDetailsCommand { get; }
        public bool Sunday { get => Get<bool>(); set => Set(value); }
        public bool Monday { get => Get<bool>(); set => Set(value); }
        public bool Tuesday { get => Get<bool>(); set => Set(value); }
        public bool Wednesday { get => Get<bool>(); set => Set(value); }
        public bool Thursday { get => Get<bool>(); set => Set(value); }
        public bool Friday { get => Get<bool>(); set => Set(value); }
        public bool Saturday { get => Get<bool>(); set => Set(value); }
        public string StartTime { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// Kept beside the StartTime text; neither is parsed or compared here.
        /// </summary>
        public DateTime StartDateAndTime { get => Get<DateTime>(); set => Set(value); }
        public string EndTime { get => Get<string>(); set => Set(value); }
        public DateTime EndDateAndTime { get => Get<DateTime>(); set => Set(value); }
        public string Phone { get => Get<string>(); set => Set(value); }
        public string PostDutiesAndInstructions { get => Get<string>(); set => Set(value); }
        public string SecurityOfficerHasAccesstoPhone { get => Get<string>(); set => Set(value); }
        public string RestroomAvailable { get => Get<string>(); set => Set(value); }
        public string Radio { get => Get<string>(); set => Set(value); }
    }

    public class SecurityOfficerRequestFormBELVONIAContactDetailsViewModel : SecurityOfficerRequestStepViewModel
    {
        public SecurityOfficerRequestFormBELVONIAContactDetailsViewModel()
        {
            SubmitFormViewModelCommand = new MvxAsyncCommand(async () =>
            {
                // Only the three contact fields are checked here; fields from earlier steps are
                // not checked again before posting.
                if (RequireFields(("Contoso contact name", BELVONIAContactName), ("Contoso contact e-mail", BELVONIAContactEmail),
                    ("Contoso contact phone#", BELVONIAContactPhone)))
                    await SubmitAsync("securityofficer", Report, "Your security officer request has been submitted.");
            });
        }

        public IMvxCommand SubmitFormViewModelCommand { get; }
        public string BELVONIAContactName { get => Get<string>(); set => Set(value); }
        public string BELVONIAContactEmail { get => Get<string>(); set => Set(value); }
        public string BELVONIAContactPhone { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// Optional and not checked.
        /// </summary>
        public string IOPO { get => Get<string>(); set => Set(value); }
    }
}
