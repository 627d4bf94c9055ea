/*
 * Binds a found user's name, role and department to three labels once the row's UserHRDetails
 * arrives as DataContext.
 */
using System;
using BraveRel.Contracts.Model;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using UIKit;

namespace BraveRel.iOS.ViewController.Common.ViewCell
{
    /// <summary>
    /// A user found by the user search (nib UserSearchTableViewCell): name, role and department.
    /// </summary>
    [Register("UserSearchTableViewCell")]
    public class UserSearchTableViewCell : MvxTableViewCell
    {
        /// <summary>
        /// The reuse identifier is the class name as a plain string, through nameof.
        /// </summary>
        public static readonly string Key = nameof(UserSearchTableViewCell);

        public UserSearchTableViewCell(IntPtr handle) : base(handle)
        {
            // The bindings wait until a UserHRDetails is set as DataContext, because until then
            // there is nothing to bind to.
            this.DelayBind(() =>
            {
                var set = this.CreateBindingSet<UserSearchTableViewCell, UserHRDetails>();
                set.Bind(lbl_name).To(u => u.FullName);
                set.Bind(lbl_role).To(u => u.role);
                set.Bind(lbl_department).To(u => u.department);
                set.Apply();
            });
        }

        [Outlet]
        UILabel lbl_name { get; set; }

        [Outlet]
        UILabel lbl_role { get; set; }

        [Outlet]
        UILabel lbl_department { get; set; }
    }
}
