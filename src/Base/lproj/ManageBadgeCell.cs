using Foundation;
using System;
using System.CodeDom.Compiler;
using UIKit;

namespace BraveRel.iOS.Base.lproj
{
	[Register ("ManageBadgeCell")]
	public class ManageBadgeCell : UITableViewCell
	{
        #region Constructors
        public ManageBadgeCell (IntPtr handle) : base (handle)
		{
		}
        #endregion

        [Outlet]
		[GeneratedCode ("iOS Designer", "1.0")]
        UIKit.UILabel lbl_badge_name { get; set; }

        void ReleaseDesignerOutlets ()
        {
			if (lbl_badge_name != null) {
				lbl_badge_name.Dispose ();
				lbl_badge_name = null;
			}
        }
    }
}
