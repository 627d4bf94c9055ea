using System;
using CoreGraphics;
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomViews
{
    public class CustomPickerView : UIPickerView
    {
        /// <summary>
        /// The toolbar is only built, not added to any view; callers decide where it appears.
        /// </summary>
        public UIToolbar toolbar;


        public CustomPickerView()
        {
            ShowSelectionIndicator = true;

            AutoresizingMask = UIViewAutoresizing.FlexibleWidth;


            //Create an accessory toolbar for the picker view.
            toolbar = new UIToolbar();

            //Toolbar styling.
            toolbar.BarStyle = UIBarStyle.Default;
            toolbar.Translucent = true;
            // SizeToFit gives the toolbar its standard height before the items are added.
            toolbar.SizeToFit();

            //Create the Done button.
            var doneButton = new UIBarButtonItem("Done", UIBarButtonItemStyle.Done, HandleEventHandler);

            //Add the Done button to the toolbar.
            toolbar.SetItems(new UIBarButtonItem[] { doneButton}, true);



        }

        /// <summary>
        /// This constructor builds no toolbar, so toolbar stays null.
        /// </summary>
        public CustomPickerView(CGRect frame) : base(frame)
        {

        }

        private void HandleEventHandler(object sender, EventArgs e)
        {

        }

        public delegate void OnDoneEventHandler(object sender, EventArgs e);
    }
}
