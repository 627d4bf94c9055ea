using Foundation;
using BraveRel.Contracts.Model.PreRegisterVisitor;
using BraveRel.Core.ViewModels.PreRegistion;
using BraveRel.iOS.ViewController.PreRegisterVisitor.Interfaces;
using System;
using UIKit;

namespace BraveRel.iOS
{
    public partial class AdditionalDateCell : UITableViewCell
    {
        EventHandler deleteHandler;

        public AdditionalDateCell (IntPtr handle) : base (handle)
        {
        }
        
		/// <summary>
		/// A reused cell drops the handler of the item it showed before, so a tap calls RemoveObj
		/// only for the item it shows now.
		/// </summary>
		public void UpdateCell(AdditionalVisitsList oAdditionalVisitsList, IRemoveItem removeItem)
        {
            lbl_startDate.Text = oAdditionalVisitsList.StartDateTime;
            lbl_endDate.Text = oAdditionalVisitsList.EndDateTime;

            btn_delete.TouchUpInside -= deleteHandler;
            deleteHandler = (object sender, EventArgs e) => {
				removeItem.RemoveObj(oAdditionalVisitsList);
			};
            btn_delete.TouchUpInside += deleteHandler;
        }
    }
}
