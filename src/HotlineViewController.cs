/*
 * Registers an MvvmCross view controller that adds nothing beyond the base class's view loading
 * and has no outlets to release.
 */
using System;
using UIKit;
using Foundation;
using MvvmCross.iOS.Views;

namespace BraveRel.iOS
{
    [Register("HotlineViewController")]
    public class HotlineViewController : MvvmCross.iOS.Views.MvxViewController
    {
        /// <summary>
        /// Used when the native runtime creates the instance, such as from a storyboard.
        /// </summary>
        public HotlineViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        void ReleaseDesignerOutlets()
        {
        }
    }
}
