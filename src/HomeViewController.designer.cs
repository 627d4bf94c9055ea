using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
    partial class HomeViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView CorporateSecurityFormsView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView CorporateSecurityTeamView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView HomeMainView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView ManageBadgeView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView PreRegisterVisitorView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView ReportSecEqipIssueView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView ReportSuspiciousPersonVehicleView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView SecurityOfficerReqView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView SubmitNewBadgePhotoView { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (CorporateSecurityFormsView != null)
            {
                CorporateSecurityFormsView.Dispose();
                CorporateSecurityFormsView = null;
            }

            if (CorporateSecurityTeamView != null)
            {
                CorporateSecurityTeamView.Dispose();
                CorporateSecurityTeamView = null;
            }

            if (HomeMainView != null)
            {
                HomeMainView.Dispose();
                HomeMainView = null;
            }

            if (ManageBadgeView != null)
            {
                ManageBadgeView.Dispose();
                ManageBadgeView = null;
            }

            if (PreRegisterVisitorView != null)
            {
                PreRegisterVisitorView.Dispose();
                PreRegisterVisitorView = null;
            }

            if (ReportSecEqipIssueView != null)
            {
                ReportSecEqipIssueView.Dispose();
                ReportSecEqipIssueView = null;
            }

            if (ReportSuspiciousPersonVehicleView != null)
            {
                ReportSuspiciousPersonVehicleView.Dispose();
                ReportSuspiciousPersonVehicleView = null;
            }

            if (SecurityOfficerReqView != null)
            {
                SecurityOfficerReqView.Dispose();
                SecurityOfficerReqView = null;
            }

            if (SubmitNewBadgePhotoView != null)
            {
                SubmitNewBadgePhotoView.Dispose();
                SubmitNewBadgePhotoView = null;
            }
        }
    }
}
