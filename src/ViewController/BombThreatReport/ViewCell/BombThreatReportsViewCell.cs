/*
 * A table cell whose two labels bind to a BombThreatReportModel once the cell receives that item.
 */
using System;
using BraveRel.Contracts.Model.BombThreatReport;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using UIKit;

namespace BraveRel.iOS.ViewController.BombThreatReport.ViewCell
{
    // A row of the bomb threat report list: date of the call and who took it.
    [Register("BombThreatReportsViewCell")]
    public class BombThreatReportsViewCell : MvxTableViewCell
    {
        /// <summary>
        /// Reuse identifier under which the table registers and dequeues these cells.
        /// </summary>
        public static readonly NSString Key = new NSString("BombThreatReportsViewCell");

        public BombThreatReportsViewCell(IntPtr handle) : base(handle)
        {
            // DelayBind holds these bindings until the cell receives its item as DataContext.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<BombThreatReportsViewCell, BombThreatReportModel>();
                // DateofCall is shown as it is stored; nothing here formats it.
                set.Bind(lbl_date).To(report => report.DateofCall);
                set.Bind(lbl_name).To(report => report.YourName);
                set.Apply();
            });
        }

        [Outlet]
        UILabel lbl_date { get; set; }

        [Outlet]
        UILabel lbl_name { get; set; }
    }
}
