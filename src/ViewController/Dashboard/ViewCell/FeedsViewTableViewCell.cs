/*
 * Binds one FeedsNotificationModel's title, description and location to labels, and hides the
 * "New" label once the feed is marked read.
 */
using System;
using BraveRel.Contracts.Model.Feeds;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using UIKit;

namespace BraveRel.iOS.ViewController.Dashboard.ViewCell
{
    // One feed of the list (xib FeedsViewTableViewCell): title, message, location; "New" until it is read.
    [Register("FeedsViewTableViewCell")]
    public class FeedsViewTableViewCell : MvxTableViewCell
    {
        /// <summary>
        /// Reuse identifier the table uses to dequeue this cell.
        /// </summary>
        public static readonly string Key = "FeedsViewTableViewCell";

        public FeedsViewTableViewCell(IntPtr handle) : base(handle)
        {
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<FeedsViewTableViewCell, FeedsNotificationModel>();
                set.Bind(lbl_title).To(f => f.title);
                set.Bind(lbl_description).To(f => f.description);
                set.Bind(lbl_location).To(f => f.location);
                // Hidden takes isRead directly: true hides "New" and false shows it, so no
                // converter sits between them.
                set.Bind(lbl_new).For(l => l.Hidden).To(f => f.isRead);
                set.Apply();
            });
        }

        [Outlet]
        UILabel lbl_title { get; set; }

        [Outlet]
        UILabel lbl_description { get; set; }

        [Outlet]
        UILabel lbl_location { get; set; }

        [Outlet]
        UILabel lbl_new { get; set; }
    }
}
