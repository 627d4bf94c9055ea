/*
 * Maps each security report's menu label to the view model of its first step. The menu list is
 * taken from the same map, so the labels shown and the labels accepted are the same set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels.Dashboard
{
    // The corporate security forms menu: each report opens its first screen.
    public class SecurityFormsViewModel : BaseViewModel
    {
        static readonly Dictionary<string, Type> Forms = new Dictionary<string, Type>
        {
            ["Bomb Threat Report"] = typeof(BombThreatReport.BombThreatReportViewModel),
            ["Customer Threat Report"] = typeof(CustomerThreat.CustomerThreatCallerDetailsViewModel),
            ["Fraud Report"] = typeof(Fraud.FraudCustomerDetailsViewModel),
            ["Theft Report"] = typeof(TheftReport.TheftReportCustomerDetailsViewModel),
            ["General Security Incident Report"] = typeof(GeneralSecurityIncident.GeneralSecurityIncidentCallerDetailsViewModel),
            ["Suspicious Call Report"] = typeof(SuspiciousCall.SuspiciousCallerDetailsViewModel),
        };

        public SecurityFormsViewModel()
        {
            // The selected string must be one of Forms' keys. Any other string makes the indexer
            // throw KeyNotFoundException.
            ItemSelectedCommand = new MvxCommand<string>(form => ShowViewModel(Forms[form]));
        }

        public List<string> CorporateFormsList { get; } = Forms.Keys.ToList();
        public IMvxCommand ItemSelectedCommand { get; }
    }
}
