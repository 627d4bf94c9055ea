/*
 * Builds a suspicious call report over three screens and posts it. The steps share one static
 * report through ReportStepViewModel closed over SuspiciousCallStepViewModel, which keeps it apart
 * from other reports on that generic base. Building the caller step replaces the report with an
 * empty dictionary. Each step writes its properties through Get and Set and moves on only when its
 * required fields pass. The remarks step posts Report.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BraveRel.Contracts.Model.BombThreatReport;
using BraveRel.Core.Classes;
using BraveRel.Core.Model;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels.SuspiciousCall
{
    // The suspicious call report's steps share one report; the first step starts a new one.
    public abstract class SuspiciousCallStepViewModel : ReportStepViewModel<SuspiciousCallStepViewModel>
    {
    }

    public class SuspiciousCallerDetailsViewModel : SuspiciousCallStepViewModel
    {
        public SuspiciousCallerDetailsViewModel()
        {
            // Starts a new report each time this step is built, dropping any earlier unfinished
            // one.
            Current = new Dictionary<string, object>();
            // Read when the step is built; the other check-lists wait for GetCustomerInformations.
            _raceOfTheCallerList = LookupData.Get<ChoiceModel>("races");
            NavigateToThreatViewModelCommand = new MvxCommand(() =>
            {
                // Seven required fields; caller name, address and the pay-phone flag are optional.
                if (RequireFields(("Approximate age of caller", AgeOfCaller), ("Location and/or phone number", LocationOrPhone),
                    ("Apparent sex of caller", SexOfCaller), ("Apparent race of caller", RaceOfCaller), ("Call language", CallLanguage),
                    ("Caller voice", CallerVoice), ("Background sounds", BackgroundSounds)))
                    ShowViewModel<SuspiciousCallThreatDetailsViewModel>();
            });
        }

        public List<ChoiceModel> _raceOfTheCallerList { get; }
        /// <summary>
        /// These three lists stay null until GetCustomerInformations runs.
        /// </summary>
        public List<CallerVoicesModel> ListCallerVoice { get; private set; }
        public List<ThreatLanguagesModel> ListcallLanguage { get; private set; }
        public List<BackgroundSoundsModel> ListbackgroundSounds { get; private set; }
        public IMvxCommand NavigateToThreatViewModelCommand { get; }
        public string CallerName { get => Get<string>(); set => Set(value); }
        public string CallerAddress { get => Get<string>(); set => Set(value); }
        public string AgeOfCaller { get => Get<string>(); set => Set(value); }
        public string LocationOrPhone { get => Get<string>(); set => Set(value); }
        public bool IsCallerUsingPayPhone { get => Get<bool>(); set => Set(value); }
        public string SexOfCaller { get => Get<string>(); set => Set(value); }
        public string RaceOfCaller { get => Get<string>(); set => Set(value); }
        public string CallLanguage { get => Get<string>(); set => Set(value); }
        public string CallerVoice { get => Get<string>(); set => Set(value); }
        public string BackgroundSounds { get => Get<string>(); set => Set(value); }

        // The check-lists' choices, from the lookups loaded at sign-in.
        public Task GetCustomerInformations()
        {
            // Runs synchronously from cached data, so the returned task is already complete.
            ListCallerVoice = LookupData.Get<CallerVoicesModel>("callerVoices");
            ListcallLanguage = LookupData.Get<ThreatLanguagesModel>("threatLanguages");
            ListbackgroundSounds = LookupData.Get<BackgroundSoundsModel>("backgroundSounds");
            return Task.CompletedTask;
        }
    }

    public class SuspiciousCallThreatDetailsViewModel : SuspiciousCallStepViewModel
    {
        public SuspiciousCallThreatDetailsViewModel()
        {
            NavigateToRemarksViewModel = new MvxCommand(() =>
            {
                // The text times are required; the ReceivedDateTime and EndDateTime values beside
                // them are not checked.
                if (RequireFields(("Date and time call received", RecievedTime), ("Date and time call ended", EndTime), ("Exact wording of caller", ExactWordingOfCall)))
                    ShowViewModel<SuspiciousCallRemarksViewModel>();
            });
        }

        public IMvxCommand NavigateToRemarksViewModel { get; }
        public string RecievedTime { get => Get<string>(); set => Set(value); }
        public DateTime? ReceivedDateTime { get => Get<DateTime?>(); set => Set(value); }
        public string EndTime { get => Get<string>(); set => Set(value); }
        public DateTime? EndDateTime { get => Get<DateTime?>(); set => Set(value); }
        public string LocationReferring { get => Get<string>(); set => Set(value); }
        public string ExactWordingOfCall { get => Get<string>(); set => Set(value); }
    }

    public class SuspiciousCallRemarksViewModel : SuspiciousCallStepViewModel
    {
        public SuspiciousCallRemarksViewModel()
        {
            SubmitSuspiciousCallReportCommand = new MvxAsyncCommand(async () =>
            {
                // Only these three are checked before posting; fields from earlier steps are not
                // checked again.
                if (RequireFields(("Your full name", FullName), ("Your title", YourTitle), ("Remarks", Remarks)))
                    await SubmitAsync("suspiciouscall", Report, "Your suspicious call report has been submitted.");
            });
        }

        public IMvxCommand SubmitSuspiciousCallReportCommand { get; }
        public string FullName { get => Get<string>(); set => Set(value); }
        public string YourTitle { get => Get<string>(); set => Set(value); }
        public string Remarks { get => Get<string>(); set => Set(value); }
    }
}
