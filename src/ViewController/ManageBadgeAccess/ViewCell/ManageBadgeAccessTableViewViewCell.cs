/*
 * A menu cell whose item is a plain string, shown in its only label.
 */
using System;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using UIKit;

namespace BraveRel.iOS.ViewController.ManageBadgeAccess.ViewCell
{
    // A menu row (badge access, corporate security forms): the item (a string) is the row's text.
    [Register("ManageBadgeAccessTableViewViewCell")]
    public class ManageBadgeAccessTableViewViewCell : MvxTableViewCell
    {
        public static readonly NSString Key = new NSString("ManageBadgeAccessTableViewViewCell");

        public ManageBadgeAccessTableViewViewCell(IntPtr handle) : base(handle)
        {
            this.DelayBind(() =>
            {
                // string is the source type because each menu item is its own text.
                var set = this.CreateBindingSet<ManageBadgeAccessTableViewViewCell, string>();
                // item => item binds the whole DataContext, the string itself, rather than a
                // property of it.
                set.Bind(lbl_menu_name).To(item => item);
                set.Apply();
            });
        }

        [Outlet]
        UILabel lbl_menu_name { get; set; }
    }
}
