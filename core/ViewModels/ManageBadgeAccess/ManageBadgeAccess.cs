/*
 * Handles badge requests. A menu of four labels opens either the new-badge screen or one of three
 * replacement screens. Every screen ends in Send, which builds a JSON body and posts it to
 * "badgerequest" through the inherited SubmitAsync. A new badge needs a six-digit code. Lost,
 * stolen and broken badges share one base that needs a mail code and an SLID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BraveRel.Core.Classes;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;
using Newtonsoft.Json.Linq;

namespace BraveRel.Core.ViewModels.ManageBadgeAccess
{
    public class ManageBadgeAccessViewModel : BaseViewModel
    {
        /// <summary>
        /// Each menu label maps to the screen it opens, and BadgeMenuList is built from the same
        /// keys.
        /// </summary>
        static readonly Dictionary<string, Type> Screens = new Dictionary<string, Type>
        {
            ["New Badge"] = typeof(NewBadgeViewModel),
            ["Badge Lost"] = typeof(BadgeLostViewModel),
            ["Badge Stolen"] = typeof(BadgeStolenViewModel),
            ["Badge Broken"] = typeof(BadgeBrokenViewModel),
        };

        public ManageBadgeAccessViewModel()
        {
            // The second lambda disables the command for null or unknown labels, so the indexer is
            // reached only with a known key.
            ItemSelectedCommand = new MvxCommand<string>(item => ShowViewModel(Screens[item]), item => item != null && Screens.ContainsKey(item));
        }

        public List<string> BadgeMenuList { get; } = Screens.Keys.ToList();
        public IMvxCommand ItemSelectedCommand { get; }
    }

    // A badge request (POST reports/badgerequest): on success a message and back to the dashboard.
    public abstract class BadgeRequestViewModel : BaseViewModel
    {
        protected Task Send(string request, object fields)
        {
            // For example, Send("Lost", new { mailCode = "M1", slid = "S2" }) builds
            // {"request":"Lost","mailCode":"M1","slid":"S2","submittedBy":user}. Its success
            // message reads "Your lost badge request was submitted."
            var body = JObject.FromObject(new { request });
            body.Merge(JObject.FromObject(fields));
            // submittedBy is set after the merge, so a field with that name cannot replace it.
            body["submittedBy"] = UserDetails.userName;
            return SubmitAsync("badgerequest", body, "Your " + request.ToLowerInvariant() + " badge request was submitted.");
        }
    }

    public class NewBadgeViewModel : BadgeRequestViewModel
    {
        string sixDigitCode;

        public NewBadgeViewModel()
        {
            SubmitNewBadgeCommand = new MvxAsyncCommand(() =>
            {
                // Surrounding spaces are removed first, and a null code becomes "", which fails
                // the check below.
                var code = SixDigitCode?.Trim() ?? "";
                // Needs exactly six ASCII digits. "12345" or "12a456" fails and shows the message
                // instead.
                if (Regex.IsMatch(code, "^[0-9]{6}$"))
                    return Send("New", new { sixDigitCode = code });
                ShowMessage("Enter the six-digit code from the back of your new badge.");
                return Task.CompletedTask;
            });
        }

        public string SixDigitCode { get => sixDigitCode; set => SetProperty(ref sixDigitCode, value); }
        public IMvxCommand SubmitNewBadgeCommand { get; }
    }

    // Lost, stolen and broken badges: mail code and SLID, both required.
    public abstract class BadgeReplacementViewModel : BadgeRequestViewModel
    {
        /// <summary>
        /// Both fields are kept in this base so that SubmitCommand can read them. Each subclass
        /// exposes the mail code through its own property.
        /// </summary>
        protected string mailCode, slid;

        public string SLID { get => slid; set => SetProperty(ref slid, value); }

        /// <summary>
        /// Both values are trimmed only after RequireFields has returned true. When it returns
        /// false, nothing is sent.
        /// </summary>
        protected IMvxCommand SubmitCommand(string request) => new MvxAsyncCommand(() =>
            RequireFields(("Mail Code *", mailCode), ("SLID *", slid)) ? Send(request, new { mailCode = mailCode.Trim(), slid = slid.Trim() }) : Task.CompletedTask);
    }

    public class BadgeLostViewModel : BadgeReplacementViewModel
    {
        public BadgeLostViewModel() { SubmitBadgeLostCommand = SubmitCommand("Lost"); }

        public string MailCode { get => mailCode; set => SetProperty(ref mailCode, value); }
        public IMvxCommand SubmitBadgeLostCommand { get; }
    }

    public class BadgeStolenViewModel : BadgeReplacementViewModel
    {
        public BadgeStolenViewModel() { SubmitBadgeStolenCommand = SubmitCommand("Stolen"); }

        public string MailCode { get => mailCode; set => SetProperty(ref mailCode, value); }
        public IMvxCommand SubmitBadgeStolenCommand { get; }
    }

    public class BadgeBrokenViewModel : BadgeReplacementViewModel
    {
        public BadgeBrokenViewModel() { SubmitBadgeBrokenCommand = SubmitCommand("Broken"); }

        public string Mailcode { get => mailCode; set => SetProperty(ref mailCode, value); }
        public IMvxCommand SubmitBadgeBrokenCommand { get; }
    }
}
