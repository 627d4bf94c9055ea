/*
 * Table cell that shows one user's full name and department on a rounded, shadowed card, and
 * passes taps on its remove button to the IRemoveUser the caller supplies. UpdateCell runs for
 * every row the table binds and swaps the button handler; LayoutSubviews reapplies the card
 * styling on every layout pass.
 */
using Foundation;
using BraveRel.Contracts.Model;
using BraveRel.iOS.ViewController.PreRegisterVisitor.Interfaces;
using System;
using UIKit;

namespace BraveRel.iOS
{
    public partial class AddUserCell : UITableViewCell
    {
        /// <summary>
        /// Holds the handler now attached to btn_remove so the next UpdateCell can detach it; it is
        /// null before the first update, and removing a null handler has no effect.
        /// </summary>
        EventHandler removeHandler;

        public AddUserCell (IntPtr handle) : base (handle)
        {
        }
        
		/// <summary>
		/// oUserHRDetails must be non-null because its fields are read at once; removeUser is only
		/// captured and is called later, on a tap.
		/// </summary>
		internal void UpdateCell(UserHRDetails oUserHRDetails, IRemoveUser removeUser)
        {
            lbl_name.Text = oUserHRDetails.FullName;
            lbl_Id.Text = oUserHRDetails.department;

            // A reused cell drops the handler of the user it showed before, so a tap removes only
            // the user it shows now.
            btn_remove.TouchUpInside -= removeHandler;
            removeHandler = (object sender, EventArgs e) => {
                removeUser.RemoveObj(oUserHRDetails);
            };
            btn_remove.TouchUpInside += removeHandler;
        }


        /// <summary>
        /// Styling is set before base.LayoutSubviews runs; the shadow is fully opaque and offset 5
        /// points right and down, and the clear cell background leaves only the white card layer
        /// visible.
        /// </summary>
        public override void LayoutSubviews()
        {
            this.BackgroundColor = UIColor.Clear;
            card_View.Layer.BackgroundColor = UIColor.White.CGColor;
            card_View.Layer.CornerRadius = 5.0F;
            card_View.Layer.BorderColor = UIColor.LightGray.CGColor;
            card_View.Layer.BorderWidth = 0.2F;

            card_View.Layer.ShadowColor = UIColor.FromRGB(225, 228, 228).CGColor;
            card_View.Layer.ShadowOpacity = 1.0F;
            card_View.Layer.ShadowRadius = 5F;
            card_View.Layer.ShadowOffset = new CoreGraphics.CGSize(5, 5);
            base.LayoutSubviews();
        }

	}
}
