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
        
        public AdditionalDateCell (IntPtr handle) : base (handle)
        {
        }
        
		/// <summary>
		/// Each call adds another TouchUpInside handler, so a reused cell will call RemoveObj for
		/// every item it has shown, including earlier ones.
		/// </summary>
		public void UpdateCell(AdditionalVisitsList oAdditionalVisitsList, IRemoveItem removeItem)
        {
            lbl_startDate.Text = oAdditionalVisitsList.StartDateTime;
            lbl_endDate.Text = oAdditionalVisitsList.EndDateTime;

            btn_delete.TouchUpInside += (object sender, EventArgs e) => {
				removeItem.RemoveObj(oAdditionalVisitsList);
			};
        }
    }
}
