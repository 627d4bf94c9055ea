/*
 * A table view, registered for the Objective-C runtime, that adds one settable ICommand property,
 * ItemClickPiece; nothing in this class invokes it.
 */
using System;
using System.Windows.Input;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomControls
{
    [Foundation.Register("CustomTableView")]
    public class CustomTableView : UITableView
    {
        /// <summary>
        /// Unlike the other two constructors, this one calls neither setup helper.
        /// </summary>
        public CustomTableView()
        {
        }

        public CustomTableView(CGRect frame) : base(frame)
        {
            InitializeLabel();
            CalendarIconView();
        }

        void CalendarIconView()
        {

        }
        private void InitializeLabel()
        {
            
        }

        public CustomTableView(IntPtr handle) : base(handle)
        {
            InitializeLabel();
            CalendarIconView();
        }

        private ICommand _itemClickPiece;
        public ICommand ItemClickPiece
        {
            get { return _itemClickPiece; }
            set
            {
                // Assigning the same instance again returns early, leaving the field untouched.
                if (_itemClickPiece == value)
                    return;
                _itemClickPiece = value;
            }
        }
    }
}
