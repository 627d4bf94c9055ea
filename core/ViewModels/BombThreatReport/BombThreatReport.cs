/*
 * Bomb threat reports: the list screen loads past reports from the server, and Add opens a
 * three-step form of caller details, questions, then remarks. Each step reads and writes its
 * properties in one dictionary shared by the bomb threat steps. A step moves forward only when its
 * required fields are filled, and the remarks step posts the whole dictionary to
 * reports/bombthreat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;
using BraveRel.Contracts.Model.BombThreatReport;

namespace BraveRel.Contracts.Model.BombThreatReport
{
    public class CallerVoicesModel
    {
        public string voiceType { get; set; }
    }

    public class BackgroundSoundsModel
    {
        public string soundType { get; set; }
    }

    public class ThreatLanguagesModel
    {
        public string language { get; set; }
    }

    public class CallerRacesModel
    {
        public string race { get; set; }
    }

    // A row of the bomb threat report list (GET reports/bombthreat).
    public class BombThreatReportModel
    {
        /// <summary>
        /// DateofCall and YourName carry the same names as the step properties, which are the keys
        /// the steps post.
        /// </summary>
        public int id { get; set; }
        public string DateofCall { get; set; }
        public string YourName { get; set; }
    }
}

namespace BraveRel.Core.ViewModels.BombThreatReport
{
    // The bomb threat report's steps share one report; the first step starts a new one.
    public abstract class BombThreatStepViewModel : ReportStepViewModel<BombThreatStepViewModel>
    {
    }

    // The reports already made, from the server; Add starts a new one.
    public class BombThreatReportViewModel : BaseViewModel
    {
        List<BombThreatReportModel> reports = new List<BombThreatReportModel>();

        public BombThreatReportViewModel()
        {
            // Add always opens the caller details step, which starts a new report.
            AddBombThreatCommand = new MvxCommand(() => ShowViewModel<BombThreatCallerDetailsViewModel>());
        }

        public IMvxCommand AddBombThreatCommand { get; }

        public List<BombThreatReportModel> BombThreatReportList
        {
            get => reports;
            set => SetProperty(ref reports, value);
        }

        /// <summary>
        /// Reloads each time the screen appears. A failed load keeps the list already shown; a
        /// successful one is sorted by id descending, so ids 3, 7, 5 show as 7, 5, 3.
        /// </summary>
        public override async void ViewAppearing()
        {
            var loaded = await Api.GetAsync<List<BombThreatReportModel>>("reports/bombthreat");
            if (loaded != null)
                BombThreatReportList = loaded.OrderByDescending(r => r.id).ToList();
        }
    }

    public class BombThreatCallerDetailsViewModel : BombThreatStepViewModel
    {
        public BombThreatCallerDetailsViewModel()
        {
            // This is the bomb threat steps' own Current, kept apart from other forms' reports
            // because the static field belongs to each ReportStepViewModel<TSteps> type. The base
            // constructor has already run against the previous report, so this step starts with
            // empty fields.
            Current = new Dictionary<string, object>();
            NavigateToQuestionsCommand = new MvxCommand(() =>
            {
                // Only the two time strings are required; the DateTime? fields and the rest may
                // stay empty.
                if (RequireFields(("Time call received", CallRecievedTime), ("Time call ended", CallEndedTime)))
                    ShowViewModel<BombThreatQuestionsToAskViewModel>();
            });
        }

        public IMvxCommand NavigateToQuestionsCommand { get; }
        /// <summary>
        /// Each property stores under its own name through CallerMemberName, so CallRecievedTime is
        /// saved and posted under the key "CallRecievedTime".
        /// </summary>
        public string CallRecievedTime { get => Get<string>(); set => Set(value); }
        public string CallEndedTime { get => Get<string>(); set => Set(value); }
        public DateTime? RecievedTime { get => Get<DateTime?>(); set => Set(value); }
        public DateTime? EndTime { get => Get<DateTime?>(); set => Set(value); }
        public string CallerVoice { get => Get<string>(); set => Set(value); }
        public string BackgroundSounds { get => Get<string>(); set => Set(value); }
        public string ThreatLanguage { get => Get<string>(); set => Set(value); }
        public string ExactWordingOfThreat { get => Get<string>(); set => Set(value); }
        public string FamiliarSoundLike { get => Get<string>(); set => Set(value); }
        public string Others { get => Get<string>(); set => Set(value); }
    }

    public class BombThreatQuestionsToAskViewModel : BombThreatStepViewModel
    {
        public BombThreatQuestionsToAskViewModel()
        {
            // Going back keeps what was typed here in the report, but opening this step again with
            // Next resets its fields to their values at the first opening.
            NavigateToCallerDetailsCommand = BackCommand;
            NavigateToRemaksCommand = new MvxCommand(() =>
            {
                if (RequireFields(("Your name", YourName), ("Your address", YourAddress)))
                    ShowViewModel<BombThreatRemarksViewModel>();
            });
        }

        public IMvxCommand NavigateToRemaksCommand { get; }
        public IMvxCommand NavigateToCallerDetailsCommand { get; }
        public string WhenToExplode { get => Get<string>(); set => Set(value); }
        public string WhereItIsRightNow { get => Get<string>(); set => Set(value); }
        public string LooksLike { get => Get<string>(); set => Set(value); }
        public string KindofBomb { get => Get<string>(); set => Set(value); }
        public string CauseExplode { get => Get<string>(); set => Set(value); }
        public string Why { get => Get<string>(); set => Set(value); }
        public string BombPlaced { get => Get<string>(); set => Set(value); }
        public string YourName { get => Get<string>(); set => Set(value); }
        public string YourAddress { get => Get<string>(); set => Set(value); }
        public string LocationOrNumber { get => Get<string>(); set => Set(value); }
        public string PayPhone { get => Get<string>(); set => Set(value); }
        public string SexOfCaller { get => Get<string>(); set => Set(value); }
        public string RaceOfCaller { get => Get<string>(); set => Set(value); }
        public string AgeOfCaller { get => Get<string>(); set => Set(value); }
    }

    public class BombThreatRemarksViewModel : BombThreatStepViewModel
    {
        public BombThreatRemarksViewModel()
        {
            SaveBombThreatReport = new MvxAsyncCommand(async () =>
            {
                // Fields from all three steps are in Report, so one post sends the whole form. On
                // success SubmitAsync shows the message and returns to the dashboard.
                if (RequireFields(("Date", DateofCall)))
                    await SubmitAsync("bombthreat", Report, "Your bomb threat report has been submitted.");
            });
        }

        public IMvxCommand SaveBombThreatReport { get; }
        public string Remarks { get => Get<string>(); set => Set(value); }
        public string DateofCall { get => Get<string>(); set => Set(value); }
        public DateTime? DateofCallDateTime { get => Get<DateTime?>(); set => Set(value); }
        public string PersonRecievingCall { get => Get<string>(); set => Set(value); }
        public string NumberCallRecieved { get => Get<string>(); set => Set(value); }
        public string Title { get => Get<string>(); set => Set(value); }
        public string PoliceAgencyCalled { get => Get<string>(); set => Set(value); }
        public string HomePhone { get => Get<string>(); set => Set(value); }
        public string PoliceCaseNumber { get => Get<string>(); set => Set(value); }
    }
}
