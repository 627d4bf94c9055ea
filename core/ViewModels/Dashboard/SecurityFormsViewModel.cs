using System.Collections.Generic;
using System.Linq;
using BraveRel.Core.ViewModels.Base;
using MvvmCross.Core.ViewModels;

namespace BraveRel.Core.ViewModels.Dashboard
{
    // The corporate security forms menu: each report opens its first screen, found by its view model's name once the report exists.
    public class SecurityFormsViewModel : BaseViewModel
    {
        static readonly Dictionary<string, string> Forms = new Dictionary<string, string>
        {
            ["Bomb Threat Report"] = "BombThreatReportViewModel",
            ["Customer Threat Report"] = "CustomerThreatCallerDetailsViewModel",
            ["Fraud Report"] = "FraudCustomerDetailsViewModel",
            ["Theft Report"] = "TheftReportCustomerDetailsViewModel",
            ["General Security Incident Report"] = "GeneralSecurityIncidentCallerDetailsViewModel",
            ["Suspicious Call Report"] = "SuspiciousCallerDetailsViewModel",
        };

        public SecurityFormsViewModel()
        {
            ItemSelectedCommand = new MvxCommand<string>(form =>
            {
                var type = GetType().Assembly.GetTypes().FirstOrDefault(t => t.Name == Forms[form] && typeof(IMvxViewModel).IsAssignableFrom(t));
                if (type != null)
                    ShowViewModel(type);
            });
        }

        public List<string> CorporateFormsList { get; } = Forms.Keys.ToList();
        public IMvxCommand ItemSelectedCommand { get; }
    }
}
