/*
 * Two plain UIKit table sources that show rows from lists they hold by reference and give each
 * cell its item plus the screen's callback. Cells are dequeued by class name or, when none is
 * waiting, loaded from the nib of that name.
 */
using System.Collections.Generic;
using System.Linq;
using BraveRel.Contracts.Model;
using BraveRel.Contracts.Model.PreRegisterVisitor;
using BraveRel.iOS.ViewController.PreRegisterVisitor.Interfaces;
using Foundation;
using UIKit;

namespace BraveRel.iOS.ViewController.PreRegisterVisitor.DataSource
{
    /// <summary>
    /// The chosen visitors, one AddUserCell each; a row's remove button tells the screen.
    /// </summary>
    public class PreRegisterVisitorDataSource : UITableViewSource
    {
        /// <summary>
        /// This is the same list the screen passed in. Nothing here watches it, so after any change
        /// the screen must reload the table.
        /// </summary>
        private readonly List<UserHRDetails> visitors;
        private readonly IRemoveUser removeUser;

        public PreRegisterVisitorDataSource(List<UserHRDetails> visitors, IRemoveUser removeUser)
        {
            this.visitors = visitors;
            this.removeUser = removeUser;
        }

        public override nint RowsInSection(UITableView tableview, nint section) => visitors.Count;

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            // Reuse happens only when the nib's cell has the identifier AddUserCell; otherwise
            // every row loads the nib again. The first UITableViewCell in the nib must be an
            // AddUserCell, or the cast throws.
            var cell = (AddUserCell)(tableView.DequeueReusableCell(nameof(AddUserCell)) ?? UINib.FromName(nameof(AddUserCell), NSBundle.MainBundle).Instantiate(null, null).OfType<UITableViewCell>().First());
            cell.UpdateCell(visitors[indexPath.Row], removeUser);
            return cell;
        }
    }

    /// <summary>
    /// The additional visits, one AdditionalDateCell each; a row's delete button tells the screen.
    /// </summary>
    public class PreRegisterRecurringVisitDataSource : UITableViewSource
    {
        private readonly List<AdditionalVisitsList> visits;
        private readonly IRemoveItem removeItem;

        public PreRegisterRecurringVisitDataSource(List<AdditionalVisitsList> visits, IRemoveItem removeItem)
        {
            this.visits = visits;
            this.removeItem = removeItem;
        }

        public override nint RowsInSection(UITableView tableview, nint section) => visits.Count;

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var cell = (AdditionalDateCell)(tableView.DequeueReusableCell(nameof(AdditionalDateCell)) ?? UINib.FromName(nameof(AdditionalDateCell), NSBundle.MainBundle).Instantiate(null, null).OfType<UITableViewCell>().First());
            // As with visitors, the cell gets its item and removeItem so its delete button can
            // reach the screen.
            cell.UpdateCell(visits[indexPath.Row], removeItem);
            return cell;
        }
    }
}
