using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
    partial class BombThreatReportViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UITableView bomb_threat_tableview { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (bomb_threat_tableview != null)
            {
                bomb_threat_tableview.Dispose();
                bomb_threat_tableview = null;
            }
        }
    }
}
