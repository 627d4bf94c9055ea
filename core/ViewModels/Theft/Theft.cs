/*
 * Holds the three steps of the theft report, which the user goes through in order: customer
 * details, then threat details, then remarks, where the report is submitted under the type
 * "theft". Each step's command first passes its labelled values to RequireFields, and it moves on
 * or submits only when that call returns true. The customer details step assigns a fresh
 * dictionary to Current when it is built. The two later steps remove their radio-button keys from
 * Report by property name, so a new screen holds no earlier answer. GetTheftDetails and
 * GetTheftInformations fill their lists or defaults synchronously and return a completed task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BraveRel.Contracts.Model;
using BraveRel.Core.Classes;
using BraveRel.Core.Model;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Contracts.Model
{
    // Lookup row "ownershipTypes".
    public class PropertyOwnershipModel
    {
        /// <summary>
        /// This is the text that PropertyOwnershipPickerModel shows for each row and sends when a
        /// row is picked.
        /// </summary>
        public string propertyOwnership1 { get; set; }
    }
}

namespace BraveRel.Core.ViewModels.Theft
{
    // The theft report's steps share one report; the first step starts a new one.
    public abstract class TheftStepViewModel : ReportStepViewModel<TheftStepViewModel>
    {
    }

    /// <summary>
    /// GetTheftDetails must run before the pickers read their lists, because the three lists stay
    /// null until then.
    /// </summary>
    public class TheftThreatDetailsViewModel : TheftStepViewModel
    {
        public TheftThreatDetailsViewModel()
        {
            // Its radio buttons start unchosen on a new screen: so does the report.
            Report.Remove(nameof(TypeOfLoss));
            Report.Remove(nameof(IsNPIInformationAvailable));
            // The command moves to remarks only when RequireFields accepts all sixteen labelled
            // values. DescriptionNPI, ModelNumber, SerialNumber, MSNumber and both DateTime?
            // values are not checked, so they may stay empty.
            NavigateToRemarksViewModel = new MvxCommand(() =>
            {
                if (RequireFields(("Type of loss", TypeOfLoss), ("Date discovered", DateDiscovered), ("Date property last seen", DatePropertyLastSeen),
                    ("Property ownership", PropertyOwnership), ("Incident location", IncidentLocation), ("Incident address", IncidentAddress),
                    ("Incident city", IncidentCity), ("Incident state", IncidentState), ("Incident district", IncidentDistrict),
                    ("Incident zip code", IncidentZipCode), ("Cameras at site?", IsCameraAvailable), ("NPI information on property", IsNPIInformationAvailable),
                    ("Description of property", DescriptionOfProperty), ("Make of property", MakeOfProperty), ("Dollar value", DollarValue),
                    ("Describe circumstances", DescribeCircumstances)))
                    ShowViewModel<TheftRemarksViewModel>();
            });
        }

        public List<PropertyOwnershipModel> ListPropertyOwnershipModel { get; private set; }
        public List<DistrictModel> ListDistrictsModel { get; private set; }
        public List<ChoiceModel> _cameraAtSight { get; private set; }
        public IMvxCommand NavigateToRemarksViewModel { get; }
        public string TypeOfLoss { get => Get<string>(); set => Set(value); }
        public string DateDiscovered { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// Kept apart from DateDiscovered: nothing here copies one into the other, and only the
        /// string is checked before navigation.
        /// </summary>
        public DateTime? DateDiscoveredDateTime { get => Get<DateTime?>(); set => Set(value); }
        public string DatePropertyLastSeen { get => Get<string>(); set => Set(value); }
        public DateTime? DatePropertyLastSeenDateTime { get => Get<DateTime?>(); set => Set(value); }
        public string PropertyOwnership { get => Get<string>(); set => Set(value); }
        public string IncidentLocation { get => Get<string>(); set => Set(value); }
        public string IncidentAddress { get => Get<string>(); set => Set(value); }
        public string IncidentCity { get => Get<string>(); set => Set(value); }
        public string IncidentState { get => Get<string>(); set => Set(value); }
        public string IncidentDistrict { get => Get<string>(); set => Set(value); }
        public string IncidentZipCode { get => Get<string>(); set => Set(value); }
        public string IsCameraAvailable { get => Get<string>(); set => Set(value); }
        public string IsNPIInformationAvailable { get => Get<string>(); set => Set(value); }
        public string DescriptionNPI { get => Get<string>(); set => Set(value); }
        public string DescriptionOfProperty { get => Get<string>(); set => Set(value); }
        public string MakeOfProperty { get => Get<string>(); set => Set(value); }
        public string ModelNumber { get => Get<string>(); set => Set(value); }
        public string SerialNumber { get => Get<string>(); set => Set(value); }
        public string MSNumber { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// Held as typed text; nothing here parses it as a number.
        /// </summary>
        public string DollarValue { get => Get<string>(); set => Set(value); }
        public string DescribeCircumstances { get => Get<string>(); set => Set(value); }

        // The pickers' lists, from the lookups loaded at sign-in.
        public Task GetTheftDetails()
        {
            // Assigns the three lists from LookupData, each by its key, then returns a task that
            // is already complete.
            ListPropertyOwnershipModel = LookupData.Get<PropertyOwnershipModel>("ownershipTypes");
            ListDistrictsModel = LookupData.Get<DistrictModel>("districts");
            _cameraAtSight = LookupData.Get<ChoiceModel>("yesNo");
            return Task.CompletedTask;
        }

        /// <summary>
        /// True only when both lists hold at least one row. For a null list, ?.Count gives null and
        /// null &gt; 0 is false, so a null list and an empty list both give false. The yes/no list
        /// is not checked.
        /// </summary>
        public bool ValidateInputData() => ListPropertyOwnershipModel?.Count > 0 && ListDistrictsModel?.Count > 0;
    }

    public class TheftRemarksViewModel : TheftStepViewModel
    {
        public TheftRemarksViewModel()
        {
            Report.Remove(nameof(IsLawEnforced));
            Report.Remove(nameof(IsSecurityManagerNotified));
            SubmitThreatReportCommand = new MvxAsyncCommand(async () =>
            {
                // Submits only when both yes/no answers are given; the agency, officer, phone and
                // case number fields are optional. The whole shared Report is passed along with a
                // confirmation text.
                if (RequireFields(("Law enforcement notified", IsLawEnforced), ("Area security manager notified", IsSecurityManagerNotified)))
                    await SubmitAsync("theft", Report, "Your theft report has been submitted.");
            });
        }

        public IMvxCommand SubmitThreatReportCommand { get; }
        public string IsLawEnforced { get => Get<string>(); set => Set(value); }
        public string IsSecurityManagerNotified { get => Get<string>(); set => Set(value); }
        public string LawEnforcementAgencyName { get => Get<string>(); set => Set(value); }
        public string OfficersName { get => Get<string>(); set => Set(value); }
        public string LawEnforcementPhone { get => Get<string>(); set => Set(value); }
        public string LawEnforcementCaseNumber { get => Get<string>(); set => Set(value); }
    }
}

namespace BraveRel.Core.ViewModels.TheftReport
{
    /// <summary>
    /// GetTheftInformations prefills the reporter fields, and the command opens threat details only
    /// when all six fields pass RequireFields.
    /// </summary>
    public class TheftReportCustomerDetailsViewModel : Theft.TheftStepViewModel
    {
        public TheftReportCustomerDetailsViewModel()
        {
            // Assigns a new empty dictionary on every construction, before any field is set.
            Current = new Dictionary<string, object>();
            NavigateToThreatViewModelCommand = new MvxCommand(() =>
            {
                if (RequireFields(("Your work location", WorkLocation), ("Site code", SiteCode), ("Name", YourName), ("Work phone", WorkPhone),
                    ("Supervisor first name", SupervisorFirstName), ("Supervisor last name", SupervisorLastName)))
                    ShowViewModel<Theft.TheftThreatDetailsViewModel>();
            });
        }

        public IMvxCommand NavigateToThreatViewModelCommand { get; }
        public string WorkLocation { get => Get<string>(); set => Set(value); }
        public string SiteCode { get => Get<string>(); set => Set(value); }
        public string YourName { get => Get<string>(); set => Set(value); }
        public string WorkPhone { get => Get<string>(); set => Set(value); }
        public string SupervisorFirstName { get => Get<string>(); set => Set(value); }
        public string SupervisorLastName { get => Get<string>(); set => Set(value); }

        // The reporter is the signed-in user: their work details and supervisor.
        public Task GetTheftInformations()
        {
            // ?? replaces only null, so a value already there is kept, even an empty string. For
            // example, WorkLocation "" stays "", while a null WorkLocation takes the user's
            // workLocation.
            WorkLocation = WorkLocation ?? UserDetails.workLocation;
            SiteCode = SiteCode ?? UserDetails.siteCode;
            YourName = YourName ?? UserDetails.fullName;
            WorkPhone = WorkPhone ?? UserDetails.phone;
            SupervisorFirstName = SupervisorFirstName ?? UserDetails.supervisorFirstName;
            SupervisorLastName = SupervisorLastName ?? UserDetails.supervisorLastName;
            return Task.CompletedTask;
        }
    }
}
