/*
 * Collects a visitor pre-registration over three screens and posts it in one request. Every step
 * works on the single static VisitRegistration.Current. Building the details step replaces it with
 * a new instance, and Next on that step copies the typed details in. The visitor step adds people
 * straight into its visitors list, and the recurring step sets the repeat fields before
 * submitting. Hosts picked through the user search are written into the registration as soon as
 * they are chosen, not on Next. A successful submit swaps in a fresh instance, while a failed one
 * keeps everything so the user can try again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BraveRel.Contracts.Model;
using BraveRel.Contracts.Model.PreRegisterVisitor;
using BraveRel.Core.Classes;
using BraveRel.Core.ViewModels.Base;
using BraveRel.Core.ViewModels.Common;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Contracts.Model.PreRegisterVisitor
{
    /// <summary>
    /// One extra visit as a start/end pair, kept as the text the user entered; the recurring step
    /// appends one per AddVisit.
    /// </summary>
    public class AdditionalVisitsList
    {
        public string StartDateTime { get; set; }
        public string EndDateTime { get; set; }
    }

    public class VisitTypeModel
    {
        public string visitType { get; set; }
    }

    public class VisitLocationModel
    {
        public string location { get; set; }
    }

    /// <summary>
    /// A repeating visit; days holds only the ticked day names, in Sunday-to-Saturday order, as
    /// built by Submit on the recurring step.
    /// </summary>
    public class WeeklyVisit
    {
        public List<string> days { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
    }

    // The visit registration the three steps fill; Submit posts it whole (reports/visitors).
    public class VisitRegistration
    {
        /// <summary>
        /// The registration in progress, shared by every step instead of being passed along; it is
        /// replaced when the details step is built and after a successful submit.
        /// </summary>
        public static VisitRegistration Current { get; set; } = new VisitRegistration();

        public string visitDescription { get; set; }
        public string visitType { get; set; }
        public string location { get; set; }
        public string escortRequired { get; set; }
        public string arrivalTime { get; set; }
        public DateTime arrivalDateTime { get; set; }
        public string endTime { get; set; }
        public DateTime endDateTime { get; set; }
        public UserHRDetails host { get; set; }
        public UserHRDetails backupHost { get; set; }
        public string additionalInfo { get; set; }
        public List<UserHRDetails> visitors { get; set; } = new List<UserHRDetails>();
        public bool isAdditionalVisit { get; set; }
        public List<AdditionalVisitsList> additionalVisits { get; set; } = new List<AdditionalVisitsList>();
        public WeeklyVisit weeklyVisit { get; set; }
        public string requestedBy { get; set; }
    }
}

namespace BraveRel.Core.ViewModels.PreVisitRegister
{
    // Step 1: the visit's details. Opening it starts a new registration.
    public class PreRegisterVisitorDetailViewModel : BaseViewModel
    {
        string visitDescription, visitType, location, arrivalTime, endTime, host, backupHost, additionalInfo, escort;
        /// <summary>
        /// The initializer both makes a new registration and publishes it as Current, so opening
        /// step 1 drops any unfinished one; this view model keeps its own reference for Next and
        /// the host callbacks.
        /// </summary>
        readonly VisitRegistration visit = VisitRegistration.Current = new VisitRegistration();

        public PreRegisterVisitorDetailViewModel()
        {
            // The chosen user goes straight onto the registration; Host keeps only the full name,
            // for display and for the required-field check in Next.
            SearchUserCommand = new MvxCommand(() => AskUser(u => { visit.host = u; Host = u.FullName; }));
            // Same for the backup host, which Next does not require.
            SearchBackUpHostCommand = new MvxCommand(() => AskUser(u => { visit.backupHost = u; BackupHost = u.FullName; }));
            NavigateToVisitorCommand = new MvxCommand(Next);
        }

        public IMvxCommand SearchUserCommand { get; }
        public IMvxCommand SearchBackUpHostCommand { get; }
        public IMvxCommand NavigateToVisitorCommand { get; }
        public List<VisitTypeModel> VisitTypeList { get; private set; }
        public List<VisitLocationModel> LocationList { get; private set; }

        public string VisitDescription { get => visitDescription; set => SetProperty(ref visitDescription, value); }
        public string VisitType { get => visitType; set => SetProperty(ref visitType, value); }
        public string Location { get => location; set => SetProperty(ref location, value); }
        public string EscortRequried { get => escort; set => SetProperty(ref escort, value); }
        public string ArrivalTime { get => arrivalTime; set => SetProperty(ref arrivalTime, value); }
        public DateTime ArrivalDateTime { get; set; }
        public string EndTime { get => endTime; set => SetProperty(ref endTime, value); }
        public DateTime EndDateTime { get; set; }
        public string Host { get => host; set => SetProperty(ref host, value); }
        public string BackupHost { get => backupHost; set => SetProperty(ref backupHost, value); }
        public string AdditionalInfo { get => additionalInfo; set => SetProperty(ref additionalInfo, value); }

        /// <summary>
        /// Loads the shared lookups only when no visit types are cached, then reads both lists;
        /// locations get no count check of their own and rely on that same load, so a later opening
        /// after a good load makes no network call.
        /// </summary>
        public async Task GetPreRegisterInformations()
        {
            if (LookupData.Get<VisitTypeModel>("visitTypes").Count == 0)
                await LookupData.LoadAsync(Api);
            VisitTypeList = LookupData.Get<VisitTypeModel>("visitTypes");
            LocationList = LookupData.Get<VisitLocationModel>("locations");
        }

        /// <summary>
        /// True only when both lists were read and hold items; a null list makes ?.Count null and
        /// null &gt; 0 is false, so calling this before GetPreRegisterInformations gives false.
        /// </summary>
        public bool ValidateInputData() => VisitTypeList?.Count > 0 && LocationList?.Count > 0;

        void Next()
        {
            // When RequireFields returns false nothing is copied and the screen stays put; backup
            // host and additional info are not checked.
            if (!RequireFields(("Visit Description", VisitDescription), ("Visit Type", VisitType), ("Location", Location),
                ("Escort Required", EscortRequried), ("Arrival Time", ArrivalTime), ("End Time", EndTime), ("Host", Host)))
                return;
            // Hosts are not copied here because the search callbacks already set them.
            visit.visitDescription = VisitDescription;
            visit.visitType = VisitType;
            visit.location = Location;
            visit.escortRequired = EscortRequried;
            visit.arrivalTime = ArrivalTime;
            visit.arrivalDateTime = ArrivalDateTime;
            visit.endTime = EndTime;
            visit.endDateTime = EndDateTime;
            visit.additionalInfo = AdditionalInfo;
            ShowViewModel<PreRegisterVisitorViewModel>();
        }
    }

    // Step 2: the visitors, found by the user search or added as new.
    public class PreRegisterVisitorViewModel : BaseViewModel
    {
        public PreRegisterVisitorViewModel()
        {
            // Each user picked in the search is appended to the shared list, so a person picked
            // twice is listed twice.
            SearchUserCommand = new MvxCommand(() => AskUser(SelectedVisitorsList.Add));
            // Moves on without any check, so a registration can reach submit with no visitors.
            NavigateToVisitorCommand = new MvxCommand(() => ShowViewModel<PreRegisterVisitorRecurringVisitViewModel>());
        }

        public List<UserHRDetails> SelectedVisitorsList => VisitRegistration.Current.visitors;
        public IMvxCommand SearchUserCommand { get; }
        public IMvxCommand NavigateToVisitorCommand { get; }
    }

    // A visitor not in the directory; Invite adds them to the visitor list.
    public class AddNewVisitorViewModel : BaseViewModel
    {
        public AddNewVisitorViewModel()
        {
            CloseCommand = BackCommand;
            SendUserDetailsCommand = new MvxCommand(() =>
            {
                // Only names and phone are required; names are trimmed and FullName is built from
                // the trimmed parts, e.g. " Ann " and "Lee" give "Ann Lee", while phone, email,
                // company and the charging answer go in as typed.
                if (RequireFields(("First name", FirstName), ("Last name", LastName), ("Phone", Phone)))
                    SearchUserViewModel.Answer(new UserHRDetails
                    {
                        firstName = FirstName.Trim(), lastName = LastName.Trim(), FullName = FirstName.Trim() + " " + LastName.Trim(),
                        phone = Phone, email = Email, company = Company, electricVehicleCharging = ElectricVechicleCharging
                    });
            });
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Company { get; set; }
        public string ElectricVechicleCharging { get; set; }
        public IMvxCommand CloseCommand { get; }
        public IMvxCommand SendUserDetailsCommand { get; }
    }

    // Step 3: more visits (a list of start/end pairs) or a weekly pattern; Submit posts the registration.
    public class PreRegisterVisitorRecurringVisitViewModel : BaseViewModel
    {
        public PreRegisterVisitorRecurringVisitViewModel()
        {
            AddAdditionalVisitsCommand = new MvxCommand(AddVisit);
            SubmitPreRegisterVisitorCommand = new MvxAsyncCommand(Submit);
        }

        public List<AdditionalVisitsList> AdditionalVisitList => VisitRegistration.Current.additionalVisits;
        public IMvxCommand AddAdditionalVisitsCommand { get; }
        public IMvxCommand SubmitPreRegisterVisitorCommand { get; }
        /// <summary>
        /// True means separate visits from the list; false means Submit builds the weekly pattern
        /// instead.
        /// </summary>
        public bool isAdditionalVisitEnabled { get; set; } = true;
        public string AdditionalVisitStartDateTime { get; set; }
        public string AdditionalVisitEndDateTime { get; set; }
        public string WeeklyVisitStartDate { get; set; }
        public string WeeklyVisitEndDate { get; set; }
        public string WeeklyVisitStartTime { get; set; }
        public string WeeklyVisitEndTime { get; set; }
        public bool Sunday { get; set; }
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }

        void AddVisit()
        {
            // Both ends must be filled; the values are not parsed or compared.
            if (!RequireFields(("Start Date Time", AdditionalVisitStartDateTime), ("End Date Time", AdditionalVisitEndDateTime)))
                return;
            AdditionalVisitList.Add(new AdditionalVisitsList { StartDateTime = AdditionalVisitStartDateTime, EndDateTime = AdditionalVisitEndDateTime });
            // Clears the inputs so the next pair starts empty; the list keeps the pair just added.
            AdditionalVisitStartDateTime = AdditionalVisitEndDateTime = null;
        }

        async Task Submit()
        {
            var visit = VisitRegistration.Current;
            // Set before the weekly checks, so a failed check still leaves this flag and a null
            // weeklyVisit on Current.
            visit.isAdditionalVisit = isAdditionalVisitEnabled;
            // Cleared first so a weekly pattern from an earlier attempt is not sent once separate
            // visits are chosen.
            visit.weeklyVisit = null;
            if (!isAdditionalVisitEnabled)
            {
                // Keeps ticked days in week order, e.g. Monday and Friday ticked give ["Monday",
                // "Friday"]; with no day ticked the list is empty and is not rejected.
                var days = new[] { ("Sunday", Sunday), ("Monday", Monday), ("Tuesday", Tuesday), ("Wednesday", Wednesday),
                    ("Thursday", Thursday), ("Friday", Friday), ("Saturday", Saturday) }.Where(d => d.Item2).Select(d => d.Item1).ToList();
                if (!RequireFields(("Start Date", WeeklyVisitStartDate), ("End Date", WeeklyVisitEndDate), ("Start Time", WeeklyVisitStartTime), ("End Time", WeeklyVisitEndTime)))
                    return;
                visit.weeklyVisit = new WeeklyVisit { days = days, startDate = WeeklyVisitStartDate, endDate = WeeklyVisitEndDate, startTime = WeeklyVisitStartTime, endTime = WeeklyVisitEndTime };
            }
            // Stamped at submit time from the signed-in user.
            visit.requestedBy = UserDetails.userName;
            // Only a successful post replaces Current; on failure the data stays so the user can
            // resubmit.
            if (await SubmitAsync("visitors", visit, "The visit is registered."))
                VisitRegistration.Current = new VisitRegistration();
        }
    }
}
