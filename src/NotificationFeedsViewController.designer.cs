using Foundation;
using System.CodeDom.Compiler;

namespace BraveRel.iOS
{
    partial class NotificationFeedsViewController
    {
        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_Send_Notifications { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UITableView Feeds_TableView { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIKit.UIView TitleViewContainer { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_Send_Notifications != null)
            {
                btn_Send_Notifications.Dispose();
                btn_Send_Notifications = null;
            }

            if (Feeds_TableView != null)
            {
                Feeds_TableView.Dispose();
                Feeds_TableView = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }
        }
    }
}
