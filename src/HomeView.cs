namespace BraveRel.iOS
{
    using Foundation;
    using System.CodeDom.Compiler;
    using UIKit;

    [Register("HomeView")]
    class HomeView
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_corporate_forms { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_corporate_team { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_manage_access { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_report_issue { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_corporate_forms != null)
            {
                btn_corporate_forms.Dispose();
                btn_corporate_forms = null;
            }

            if (btn_corporate_team != null)
            {
                btn_corporate_team.Dispose();
                btn_corporate_team = null;
            }

            if (btn_manage_access != null)
            {
                btn_manage_access.Dispose();
                btn_manage_access = null;
            }

            if (btn_report_issue != null)
            {
                btn_report_issue.Dispose();
                btn_report_issue = null;
            }
        }
    }
}
