/*
 * Customer threat reports in three steps: caller details, incident details, then remarks, each
 * moving forward only after its required fields are filled. The steps share one dictionary kept
 * for the customer threat form. The first step starts that dictionary and prefills the reporter's
 * details from UserDetails, and the last step posts it to reports/customerthreat. Pickers come
 * from the lookup lists loaded at sign-in, and the person searches go through AskUser, whose
 * answer is written into a step property.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BraveRel.Contracts.Model;
using BraveRel.Core.Classes;
using BraveRel.Core.Model;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.Common;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels.CustomerThreat
{
    // The customer threat report's steps share one report; the first step starts a new one.
    public abstract class CustomerThreatStepViewModel : ReportStepViewModel<CustomerThreatStepViewModel>
    {
    }

    public class CustomerThreatCallerDetailsViewModel : CustomerThreatStepViewModel
    {
        public CustomerThreatCallerDetailsViewModel()
        {
            // Replaces the customer threat form's own Current, which is apart from the bomb threat
            // one. The base constructor already ran against the previous report, so the new report
            // starts without any field of this step.
            Current = new Dictionary<string, object>();
            NavigateToDetailsViewModelCommand = new MvxCommand(() =>
            {
                // All seven fields of this step are required before the details step opens.
                if (RequireFields(("First name of person making threat", FirstNameOfThePersonMakingThreat), ("Last name of person making threat", LastNameOfThePersonMakingThreat),
                    ("Address of person making threat", AddressOfThePersonMakingThreat), ("City of person making threat", CityOfThePersonMakingThreat),
                    ("State of person making threat", StateOfThePersonMakingThreat), ("Zip code of person making threat", ZipCodeOfThePersonMakingThreat),
                    ("Reporters call back number", CallBackNumber)))
                    ShowViewModel<CustomerThreatDetailsViewModel>();
            });
        }

        public IMvxCommand NavigateToDetailsViewModelCommand { get; }
        public string FirstNameOfThePersonMakingThreat { get => Get<string>(); set => Set(value); }
        public string LastNameOfThePersonMakingThreat { get => Get<string>(); set => Set(value); }
        public string AddressOfThePersonMakingThreat { get => Get<string>(); set => Set(value); }
        public string CityOfThePersonMakingThreat { get => Get<string>(); set => Set(value); }
        public string StateOfThePersonMakingThreat { get => Get<string>(); set => Set(value); }
        public string ZipCodeOfThePersonMakingThreat { get => Get<string>(); set => Set(value); }
        public string CallBackNumber { get => Get<string>(); set => Set(value); }

        // The reporter is the signed-in user: their call-back number, and (step 3) they enter the form, their supervisor is the shift lead.
        public Task GetCustomerInformations()
        {
            // Fills the call-back number from the profile only when none is set, so a number the
            // user typed stays. With no phone in the profile it stays null, and the required check
            // stops the step.
            CallBackNumber = CallBackNumber ?? UserDetails.phone;
            // Written directly under the names of the remarks step's properties, so that step
            // opens with them filled. The key check makes only the first call per report fill
            // them, keeping any later changes.
            if (!Report.ContainsKey("PersonEnteringForm"))
            {
                Report["PersonEnteringForm"] = UserDetails.fullName;
                // Null parts concatenate as empty, so "Ann" with no last name gives "Ann " and
                // then "Ann". With neither name the value is empty, and the remarks step asks for
                // it.
                Report["ShiftLeadSupervisior"] = (UserDetails.supervisorFirstName + " " + UserDetails.supervisorLastName).Trim();
            }
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The second step. Opening it again after going back resets its fields to their values at its
    /// first opening, so entries made before leaving it are dropped.
    /// </summary>
    public class CustomerThreatDetailsViewModel : CustomerThreatStepViewModel
    {
        public CustomerThreatDetailsViewModel()
        {
            // Each list is a fresh copy from the lookups; a list missing at sign-in comes back
            // empty.
            ListClassificationOfThreat = LookupData.Get<ThreatClassModel>("threatClasses");
            ListClassificationOfPerson = LookupData.Get<PersonClassModel>("personClasses");
            ListIncidentDistrict = LookupData.Get<DistrictModel>("districts");
            // The search's answer is written into the report through the property setter, which
            // also raises the change for the screen.
            SearchPersonCommand = new MvxCommand(() => AskUser(u => PersonThreated = u.FullName));
            SearchSupervisorCommand = new MvxCommand(() => AskUser(u => SupervisorofPerson = u.FullName));
            NavigateToRemarksViewModelCommand = new MvxCommand(() =>
            {
                // The date occurred, the person threatened and the supervisor may stay empty; the
                // other ten fields are required.
                if (RequireFields(("Classification of threat", ClassificationOfThreat), ("Classification of person making threat", ClassificationOfPersonMakingThreat),
                    ("Customer account number", CustomerAccountNumber), ("Customer account telephone number", CustomerTelephoneNumber),
                    ("Incident address", IncidentAddress), ("Incident city", IncidentCity), ("Incident state", IncidentState),
                    ("Incident zip", IncidentZipCode), ("Incident district", IncidentDistrict), ("Incident threat summary", IncidentSummary)))
                    ShowViewModel<CustomerThreatRemarksViewModel>();
            });
        }

        public List<ThreatClassModel> ListClassificationOfThreat { get; }
        public List<PersonClassModel> ListClassificationOfPerson { get; }
        public List<DistrictModel> ListIncidentDistrict { get; }
        public IMvxCommand SearchPersonCommand { get; }
        public IMvxCommand SearchSupervisorCommand { get; }
        public IMvxCommand NavigateToRemarksViewModelCommand { get; }
        public string DateOccured { get => Get<string>(); set => Set(value); }
        public DateTime? DateOccuredDateTime { get => Get<DateTime?>(); set => Set(value); }
        public string ClassificationOfThreat { get => Get<string>(); set => Set(value); }
        public string ClassificationOfPersonMakingThreat { get => Get<string>(); set => Set(value); }
        public string CustomerAccountNumber { get => Get<string>(); set => Set(value); }
        public string CustomerTelephoneNumber { get => Get<string>(); set => Set(value); }
        public string PersonThreated { get => Get<string>(); set => Set(value); }
        public string SupervisorofPerson { get => Get<string>(); set => Set(value); }
        public string IncidentAddress { get => Get<string>(); set => Set(value); }
        public string IncidentCity { get => Get<string>(); set => Set(value); }
        public string IncidentState { get => Get<string>(); set => Set(value); }
        public string IncidentZipCode { get => Get<string>(); set => Set(value); }
        public string IncidentDistrict { get => Get<string>(); set => Set(value); }
        public string IncidentSummary { get => Get<string>(); set => Set(value); }

        // The lookup lists the pickers show are there (loaded at sign-in).
        public bool ValidateInputData() => ListClassificationOfThreat.Count > 0 && ListClassificationOfPerson.Count > 0 && ListIncidentDistrict.Count > 0;
    }

    public class CustomerThreatRemarksViewModel : CustomerThreatStepViewModel
    {
        public CustomerThreatRemarksViewModel()
        {
            // Either name can be replaced from the user search; both start from the values the
            // first step put in the report.
            SearchPersonCommand = new MvxCommand(() => AskUser(u => PersonEnteringForm = u.FullName));
            SearchSupervisorCommand = new MvxCommand(() => AskUser(u => ShiftLeadSupervisior = u.FullName));
            SubmitCustomerThreatCommand = new MvxAsyncCommand(async () =>
            {
                // The five yes/no answers are required; the law enforcement details below may stay
                // empty even when law enforcement was notified.
                if (RequireFields(("Person entering threat form", PersonEnteringForm), ("Shift lead or Supervisor name", ShiftLeadSupervisior),
                    ("Account noted", AccountNoted), ("Call recorded", CallRecorded), ("Law enforcement notified", LawEnforcementNotified),
                    ("Scheduled to return to customer site", ScheduledToReturnToCustomerSite), ("Police escort required", PoliceEscortRequired)))
                    await SubmitAsync("customerthreat", Report, "Your customer threat report has been submitted.");
            });
        }

        /// <summary>
        /// Each picker gets its own copy of the same yesNo list, since Get deserializes anew on
        /// every call.
        /// </summary>
        public List<ChoiceModel> _accountNotedList { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _callRecorededList { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _lawEnforcementList { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _scheduledToReturnSiteList { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _policeEscortRequired { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public IMvxCommand SearchPersonCommand { get; }
        public IMvxCommand SearchSupervisorCommand { get; }
        public IMvxCommand SubmitCustomerThreatCommand { get; }
        public string PersonEnteringForm { get => Get<string>(); set => Set(value); }
        public string ShiftLeadSupervisior { get => Get<string>(); set => Set(value); }
        public string AccountNoted { get => Get<string>(); set => Set(value); }
        public string CallRecorded { get => Get<string>(); set => Set(value); }
        public string LawEnforcementNotified { get => Get<string>(); set => Set(value); }
        public string ScheduledToReturnToCustomerSite { get => Get<string>(); set => Set(value); }
        public string PoliceEscortRequired { get => Get<string>(); set => Set(value); }
        public string LawPhoneNumber { get => Get<string>(); set => Set(value); }
        public string LawAgencyName { get => Get<string>(); set => Set(value); }
        public string OfficerName { get => Get<string>(); set => Set(value); }
        public string LawEnforcementCaseNumber { get => Get<string>(); set => Set(value); }
    }
}
