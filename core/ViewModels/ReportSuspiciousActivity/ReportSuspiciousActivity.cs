/*
 * Builds a suspicious person and vehicle report over three screens and posts it. The steps derive
 * from ReportStepViewModel closed over their own abstract base, so its static Current is separate
 * from that of other reports built on the same generic base. Their properties read and write
 * through its Get and Set, and the last step hands Report to SubmitAsync. The details step starts
 * a new report, fills in the user's profile and requires only the facility. The person and vehicle
 * steps add optional descriptions, each with a second set of fields for another person or vehicle.
 */
using System.Collections.Generic;
using BraveRel.Core.Classes;
using BraveRel.Core.Model;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels
{
    // Named by a `using static` in the vehicle step's screen; holds nothing.
    public static class ReportTypeViewModel
    {
    }
}

namespace BraveRel.Core.ViewModels.ReportSuspiciousActivity
{
    // The suspicious person/vehicle report's three steps share one report; the first step starts a new one.
    public abstract class ReportSuspiciousActivityStepViewModel : ReportStepViewModel<ReportSuspiciousActivityStepViewModel>
    {
    }

    /// <summary>
    /// The first step; building it starts a new report.
    /// </summary>
    public class ReportSuspiciousActivityDetailsViewModel : ReportSuspiciousActivityStepViewModel
    {
        public ReportSuspiciousActivityDetailsViewModel()
        {
            // Assigned before the profile values below are set, dropping any unfinished earlier
            // report; reportedBy is the only entry put in directly.
            Current = new Dictionary<string, object> { ["reportedBy"] = UserDetails.userName };
            // Prefilled from the signed-in user's profile; each value can be overwritten.
            Name = UserDetails.fullName;
            ContactNumber = UserDetails.phone;
            EmailAddress = UserDetails.email;
            StreetAddress = UserDetails.address;
            City = UserDetails.city;
            State = UserDetails.state;
            NavigateToPersonViewModel = new MvxCommand(() =>
            {
                // Facility is the only required field in the whole report.
                if (RequireFields(("Facility *", Facility)))
                    ShowViewModel<ReportSuspiciousActivityPersonViewModel>();
            });
        }

        public IMvxCommand NavigateToPersonViewModel { get; }
        public string Facility { get => Get<string>(); set => Set(value); }
        public string Name { get => Get<string>(); set => Set(value); }
        public string ContactNumber { get => Get<string>(); set => Set(value); }
        public string EmailAddress { get => Get<string>(); set => Set(value); }
        public string StreetAddress { get => Get<string>(); set => Set(value); }
        public string City { get => Get<string>(); set => Set(value); }
        public string State { get => Get<string>(); set => Set(value); }
        public string DetailsOfSuspiciousActivity { get => Get<string>(); set => Set(value); }
    }

    public class ReportSuspiciousActivityPersonViewModel : ReportSuspiciousActivityStepViewModel
    {
        public ReportSuspiciousActivityPersonViewModel()
        {
            // Moves on with no checks; every person field is optional.
            NavigateToVehicleViewModel = new MvxCommand(() => ShowViewModel<ReportSuspiciousActivityVehicleViewModel>());
        }

        /// <summary>
        /// Read once from the cached lookups when the step is created, so they hold whatever was
        /// loaded by then.
        /// </summary>
        public List<ChoiceModel> _personGenderList { get; } = LookupData.Get<ChoiceModel>("sexes");
        public List<ChoiceModel> _personHairColorList { get; } = LookupData.Get<ChoiceModel>("hairColours");
        public List<ChoiceModel> _personHeightList { get; } = LookupData.Get<ChoiceModel>("heights");
        public IMvxCommand NavigateToVehicleViewModel { get; }
        public string PersonSex { get => Get<string>(); set => Set(value); }
        public string PersonHairColor { get => Get<string>(); set => Set(value); }
        public string PersonHeight { get => Get<string>(); set => Set(value); }
        public string PersonEyeColor { get => Get<string>(); set => Set(value); }
        public string DistinguishingFeatures { get => Get<string>(); set => Set(value); }
        public string ClothingAndShoes { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// A second person uses the same fields with a 2 suffix.
        /// </summary>
        public string PersonSex2 { get => Get<string>(); set => Set(value); }
        public string PersonHairColor2 { get => Get<string>(); set => Set(value); }
        public string PersonHeight2 { get => Get<string>(); set => Set(value); }
        public string PersonEyeColor2 { get => Get<string>(); set => Set(value); }
        public string DistinguishingFeatures2 { get => Get<string>(); set => Set(value); }
        public string ClothingAndShoes2 { get => Get<string>(); set => Set(value); }
    }

    public class ReportSuspiciousActivityVehicleViewModel : ReportSuspiciousActivityStepViewModel
    {
        public ReportSuspiciousActivityVehicleViewModel()
        {
            // Posts the shared report with no further checks; Current is not reset here and is
            // replaced by the next details step.
            ReportSuspiciousActivityCommand = new MvxAsyncCommand(() =>
                SubmitAsync("suspiciousactivity", Report, "Your suspicious person/vehicle report has been submitted."));
        }

        public IMvxCommand ReportSuspiciousActivityCommand { get; }
        public string VehicleBrand { get => Get<string>(); set => Set(value); }
        public string VehicleModel { get => Get<string>(); set => Set(value); }
        public string VehicleYear { get => Get<string>(); set => Set(value); }
        public string VehicleColor { get => Get<string>(); set => Set(value); }
        public string VehicleTagNumber { get => Get<string>(); set => Set(value); }
        public string VehicleTagState { get => Get<string>(); set => Set(value); }
        public string VehicleDistinguishingFeatures { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// A second vehicle uses the same fields with a 2 suffix.
        /// </summary>
        public string VehicleBrand2 { get => Get<string>(); set => Set(value); }
        public string VehicleModel2 { get => Get<string>(); set => Set(value); }
        public string VehicleYear2 { get => Get<string>(); set => Set(value); }
        public string VehicleColor2 { get => Get<string>(); set => Set(value); }
        public string VehicleTagNumber2 { get => Get<string>(); set => Set(value); }
        public string VehicleTagState2 { get => Get<string>(); set => Set(value); }
        public string VehicleDistinguishingFeatures2 { get => Get<string>(); set => Set(value); }
    }
}
