/*
 * Defines the fraud contact-type lookup row and the three-step fraud report. Customer details lead
 * to threat details, which lead to remarks, and the remarks step posts Report to "fraud". Every
 * step shares state through the ReportStepViewModel base, and each form field is read and written
 * through the inherited Get and Set. Each step's navigation command moves on only when
 * RequireFields returns true for that step's required pairs of label and value.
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

namespace BraveRel.Contracts.Model
{
    // Lookup row "fraudContactTypes".
    public class FraudContactTypeModel
    {
        /// <summary>
        /// Each row is one choice in ListFraudulentContactTypes.
        /// </summary>
        public string contactType { get; set; }
    }
}

namespace BraveRel.Core.ViewModels.Fraud
{
    // The fraud report's steps share one report; the first step starts a new one.
    public abstract class FraudStepViewModel : ReportStepViewModel<FraudStepViewModel>
    {
    }

    public class FraudCustomerDetailsViewModel : FraudStepViewModel
    {
        public FraudCustomerDetailsViewModel()
        {
            // Replaces the shared Current with an empty dictionary each time this first step is
            // constructed.
            Current = new Dictionary<string, object>();
            NavigateToThreatDetailsViewModel = new MvxCommand(() =>
            {
                // Because of the && chain, checking stops at the first group that returns false.
                // When NoAccount is true, the account number is never passed to RequireFields.
                if (RequireFields(("Caller's name(first and last name)", FirstLastName))
                    && (NoAccount || RequireFields(("Customer bill account number", CustomerAccountNumber)))
                    && RequireFields(("Call back phone number", CustomerCallbackNumber)))
                    ShowViewModel<FraudThreatDetailsViewModel>();
            });
        }

        public IMvxCommand NavigateToThreatDetailsViewModel { get; }
        public string FirstLastName { get => Get<string>(); set => Set(value); }
        public string CustomerAccountNumber { get => Get<string>(); set => Set(value); }
        public string CustomerCallbackNumber { get => Get<string>(); set => Set(value); }
        public string ComplainantAddress { get => Get<string>(); set => Set(value); }
        public string ComplainantCity { get => Get<string>(); set => Set(value); }
        public string ComplainantState { get => Get<string>(); set => Set(value); }
        public string ComplainantZipCode { get => Get<string>(); set => Set(value); }

        // The customer has no account: the account number is neither asked nor kept.
        public bool NoAccount
        {
            get => Get<bool>();
            set
            {
                Set(value);
                // Only setting the flag to true clears the number. Setting it back to false leaves
                // the number null until it is typed again.
                if (value)
                    CustomerAccountNumber = null;
            }
        }

        // The caller is the signed-in user: their name and call-back number.
        public Task GetContactInformation()
        {
            // ?? fills in a value only when the field is null. An empty string already typed is
            // kept.
            FirstLastName = FirstLastName ?? UserDetails.fullName;
            CustomerCallbackNumber = CustomerCallbackNumber ?? UserDetails.phone;
            // All the work is synchronous, so an already-completed task is returned.
            return Task.CompletedTask;
        }
    }

    public class FraudThreatDetailsViewModel : FraudStepViewModel
    {
        public FraudThreatDetailsViewModel()
        {
            // The chosen user's userName is stored as RepID, not their full name.
            SearchSupervisorCommand = new MvxCommand(() => AskUser(u => RepID = u.userName));
            NavigateToRemarksViewModelCommand = new MvxCommand(() =>
            {
                // All six fields are required. The date is checked through its string form,
                // DateTimeRecieved.
                if (RequireFields(("When did the fraud contact occur?", DateTimeRecieved), ("Type of fraudulent contact", TypeOfFraudulentContact),
                    ("Suspect company or product name", SuspectProductName), ("Suspect first and last name", SuspectFirstLastName),
                    ("Suspect phone number", SuspectPhoneNumber), ("Summary of fraud call", SummaryOfFraudCall)))
                    ShowViewModel<FraudRemarksViewModel>();
            });
        }

        public List<FraudContactTypeModel> ListFraudulentContactTypes { get; } = LookupData.Get<FraudContactTypeModel>("fraudContactTypes");
        public IMvxCommand SearchSupervisorCommand { get; }
        public IMvxCommand NavigateToRemarksViewModelCommand { get; }
        public string DateTimeRecieved { get => Get<string>(); set => Set(value); }
        /// <summary>
        /// This nullable date is not part of the required check above.
        /// </summary>
        public DateTime? DateTimeRecievedDateTime { get => Get<DateTime?>(); set => Set(value); }
        public string TypeOfFraudulentContact { get => Get<string>(); set => Set(value); }
        public string SuspectProductName { get => Get<string>(); set => Set(value); }
        public string SuspectFirstLastName { get => Get<string>(); set => Set(value); }
        public string SuspectPhoneNumber { get => Get<string>(); set => Set(value); }
        public string SummaryOfFraudCall { get => Get<string>(); set => Set(value); }
        public string RepID { get => Get<string>(); set => Set(value); }

        /// <summary>
        /// Returns true when the contact-type lookup gave at least one row. It does not look at the
        /// entered fields.
        /// </summary>
        public bool ValidateInputData() => ListFraudulentContactTypes.Count > 0;
    }

    public class FraudRemarksViewModel : FraudStepViewModel
    {
        public FraudRemarksViewModel()
        {
            // This step requires no field, so the command posts Report as soon as it runs.
            SubmitFraudReportCommand = new MvxAsyncCommand(() => SubmitAsync("fraud", Report, "Your fraud report has been submitted."));
        }

        /// <summary>
        /// Each of the six yes/no pickers gets its own list from the same "yesNo" lookup.
        /// </summary>
        public List<ChoiceModel> _personalInfo { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _billAmount { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _exactBillAmount { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _VerifyAmount { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _Fund { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public List<ChoiceModel> _lawEnforce { get; } = LookupData.Get<ChoiceModel>("yesNo");
        public IMvxCommand SubmitFraudReportCommand { get; }
        public string DidCustomerProvidePersonalInfomation { get => Get<string>(); set => Set(value); }
        public string IfPersonalInfoProvided { get => Get<string>(); set => Set(value); }
        public string DidCustomerSpecficBillAmount { get => Get<string>(); set => Set(value); }
        public string DidRecallsExactBill { get => Get<string>(); set => Set(value); }
        public string RecalledBillAmount { get => Get<string>(); set => Set(value); }
        public string DidCustomerVerfiyAmount { get => Get<string>(); set => Set(value); }
        public string DidFundProvidedToCaller { get => Get<string>(); set => Set(value); }
        public string DidLawEnforcementNotified { get => Get<string>(); set => Set(value); }
        public string LawEnforcementAgencyName { get => Get<string>(); set => Set(value); }
        public string LawEnforcementPhoneNumber { get => Get<string>(); set => Set(value); }
        public string Officername { get => Get<string>(); set => Set(value); }
        public string CaseNumber { get => Get<string>(); set => Set(value); }
    }
}
