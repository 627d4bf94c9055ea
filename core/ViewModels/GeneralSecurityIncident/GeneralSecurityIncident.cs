/*
 * Builds the general security incident report in three steps: caller details, then employee
 * details, then incident details, which posts Report to "generalsecurityincident". Steps share
 * state through the ReportStepViewModel base, and their fields go through the inherited Get and
 * Set. Each step moves on or submits only when RequireFields returns true for its listed fields.
 * Pickers are filled from the "personClasses", "yesNo" and "districts" lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BraveRel.Contracts.Model;
using BraveRel.Core.Classes;
using BraveRel.Core.Model;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.Common;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.Models.ComplianceSettingModels
{
    // Named by a `using static` in GeneralSecurityIncidentEmployeeDetailsViewController; nothing is read from it.
    public static class ComplianceSettingItemModel
    {
    }
}

namespace BraveRel.Core.ViewModels.GeneralSecurityIncident
{
    // The general security incident report's steps share one report; the first step starts a new one.
    public abstract class GeneralSecurityIncidentStepViewModel : ReportStepViewModel<GeneralSecurityIncidentStepViewModel>
    {
    }

    public class GeneralSecurityIncidentCallerDetailsViewModel : GeneralSecurityIncidentStepViewModel
    {
        public GeneralSecurityIncidentCallerDetailsViewModel()
        {
            // Replaces the shared Current with an empty dictionary whenever this first step is
            // constructed.
            Current = new Dictionary<string, object>();
            // The screen shows the classes of person through its threat-class picker.
            ListClassificationOfThreat = LookupData.Get<PersonClassModel>("personClasses").Select(p => new ThreatClassModel { ThreatClass = p.Tpclass }).ToList();
            // Both searches store the chosen user's FullName, unlike the fraud form, which stores
            // a userName.
            SearchPersonEnteringCommand = new MvxCommand(() => AskUser(u => PersonEntering = u.FullName));
            SearchSupervisorCommand = new MvxCommand(() => AskUser(u => ShiftLeadOrSupervisor = u.FullName));
            NavigateToEmployeeDetailsCommand = new MvxCommand(() =>
            {
                // All four fields are required. The date is checked through its string form,
                // DateOfIncident.
                if (RequireFields(("Person entering incident form", PersonEntering), ("Shift lead or supervisor name", ShiftLeadOrSupervisor),
                    ("Date & time incident occurred", DateOfIncident), ("Classification of person reporting incident", ClassificationOfPersonReportingIncident)))
                    ShowViewModel<GeneralSecurityIncidentEmployeeDetailsViewModel>();
            });
        }

        public List<ThreatClassModel> ListClassificationOfThreat { get; }
        public IMvxCommand SearchPersonEnteringCommand { get; }
        public IMvxCommand SearchSupervisorCommand { get; }
        public IMvxCommand NavigateToEmployeeDetailsCommand { get; }
        public string PersonEntering { get => Get<string>(); set => Set(value); }
        public string ShiftLeadOrSupervisor { get => Get<string>(); set => Set(value); }
        public string DateOfIncident { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// This nullable date is not among the fields RequireFields checks.
        /// </summary>
        public DateTime? DateOfIncidentDateTime { get => Get<DateTime?>(); set => Set(value); }
        public string ClassificationOfPersonReportingIncident { get => Get<string>(); set => Set(value); }

        /// <summary>
        /// Returns true when the person-class lookup gave at least one row.
        /// </summary>
        public bool ValidateInputData() => ListClassificationOfThreat.Count > 0;

        // The signed-in user enters the form; their supervisor is the shift lead, until a search picks another.
        public Task GetCustomerInformations()
        {
            PersonEntering = PersonEntering ?? UserDetails.fullName;
            // The supervisor's first and last names are joined with a space, then trimmed. For
            // example, "Ann" and null give "Ann " and then "Ann". With both names null the result
            // is "", which is not null, so a later call does not fill the field again.
            ShiftLeadOrSupervisor = ShiftLeadOrSupervisor ?? (UserDetails.supervisorFirstName + " " + UserDetails.supervisorLastName).Trim();
            return Task.CompletedTask;
        }
    }

    public class GeneralSecurityIncidentEmployeeDetailsViewModel : GeneralSecurityIncidentStepViewModel
    {
        public GeneralSecurityIncidentEmployeeDetailsViewModel()
        {
            NavigateToIncidentDetailsCommand = new MvxCommand(() =>
            {
                // Only the caller's first and last names are required. Address, account and phone
                // number are optional.
                if (RequireFields(("First name of caller reporting incident", FirstNameOfCaller), ("Last name of caller reporting incident", LastNameOfCaller)))
                    ShowViewModel<GeneralSecurityIncidentDetailsViewModel>();
            });
        }

        public IMvxCommand NavigateToIncidentDetailsCommand { get; }
        public string FirstNameOfCaller { get => Get<string>(); set => Set(value); }
        public string LastNameOfCaller { get => Get<string>(); set => Set(value); }
        public string AddressOfCaller { get => Get<string>(); set => Set(value); }
        public string CityOfCaller { get => Get<string>(); set => Set(value); }
        public string StateOfCaller { get => Get<string>(); set => Set(value); }
        public string ZipCodeOfCaller { get => Get<string>(); set => Set(value); }
        public string CallerAccountNumber { get => Get<string>(); set => Set(value); }
        public string CallerTelephoneNum { get => Get<string>(); set => Set(value); }
    }

    public class GeneralSecurityIncidentDetailsViewModel : GeneralSecurityIncidentStepViewModel
    {
        public GeneralSecurityIncidentDetailsViewModel()
        {
            SubmitGeneralSecurityIncidentCommand = new MvxAsyncCommand(async () =>
            {
                // Unlike the fraud remarks step, this submit requires a summary and the
                // law-enforcement answer. Nothing is posted when RequireFields returns false.
                if (RequireFields(("Incident summary", IncidentSummary), ("Law enforcement notified", LawEnforcementNotified)))
                    await SubmitAsync("generalsecurityincident", Report, "Your general security incident report has been submitted.");
            });
        }

        public List<ChoiceModel> _lawEnforcementList { get; } = LookupData.Get<ChoiceModel>("yesNo");
        /// <summary>
        /// Fills the incident district picker.
        /// </summary>
        public List<DistrictModel> ListIncidentDistrict { get; } = LookupData.Get<DistrictModel>("districts");
        public IMvxCommand SubmitGeneralSecurityIncidentCommand { get; }
        public string FirstNameOfPersonInvolved { get => Get<string>(); set => Set(value); }
        public string LastNameOfPersonInvolved { get => Get<string>(); set => Set(value); }
        public string IncidentAddress { get => Get<string>(); set => Set(value); }
        public string IncidentCity { get => Get<string>(); set => Set(value); }
        public string IncidentState { get => Get<string>(); set => Set(value); }
        public string IncidentZipcode { get => Get<string>(); set => Set(value); }
        public string IncidentDistrict { get => Get<string>(); set => Set(value); }
        public string IncidentSummary { get => Get<string>(); set => Set(value); }
        public string LawEnforcementNotified { get => Get<string>(); set => Set(value); }
        public string AgencyName { get => Get<string>(); set => Set(value); }
        public string AgencyPhoneNumber { get => Get<string>(); set => Set(value); }
        public string CaseNumber { get => Get<string>(); set => Set(value); }
        public string OfficerBadgeNumber { get => Get<string>(); set => Set(value); }

        /// <summary>
        /// Returns true when the district lookup gave at least one row. It does not check the
        /// entered fields.
        /// </summary>
        public bool ValidateInputData() => ListIncidentDistrict.Count > 0;
    }
}
