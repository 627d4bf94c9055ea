/*
 * Lists the corporate security forms in a table bound to the view model. ViewDidLoad gets or
 * builds the view model and sets the title label. It then creates a table source using the
 * badge-access cell and binds it to CorporateFormsList and ItemSelectedCommand. Unlike the feeds
 * screen, it does all of this once, at load time.
 */
using System;
using BraveRel.Core.ViewModels.Dashboard;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using MvvmCross.iOS.Views;
using BraveRel.iOS.ViewController.ManageBadgeAccess.ViewCell;
using BraveRel.iOS.ViewController.ManageBadgeAccess.ViewSource;
using BraveRel.iOS.ViewController.Base;
using UIKit;
using CoreGraphics;
using MvvmCross.Platform;
using BraveRel.Core.ViewModels.Base;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "CorporateSecurityForms")]
    [Register(nameof(SecurityFormsViewController))]
    public partial class SecurityFormsViewController : BaseMvxViewController<SecurityFormsViewModel>
    {
        /// <summary>
        /// Typed copy of ViewModel set in ViewDidLoad; HomeButton_Clicked depends on it.
        /// </summary>
        SecurityFormsViewModel _vm = null;

        
        public SecurityFormsViewController (IntPtr handle) : base (handle)
        {
        }

        public override void ViewDidLoad()
        {
            if(ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<SecurityFormsViewModel>();
            }
            _vm = (SecurityFormsViewModel)ViewModel;
            SetTitle();

            // ManageBadgeAccessTableViewViewCell.Key is used as both the nib name and the reuse
            // identifier.
            var source_employees = new MvxSimpleTableViewSource(forms_tableview, ManageBadgeAccessTableViewViewCell.Key, ManageBadgeAccessTableViewViewCell.Key);

            forms_tableview.RowHeight = 40;
            forms_tableview.SeparatorColor = UIColor.White;
            forms_tableview.BackgroundColor = UIColor.FromRGB(234, 233, 233);

            var set = this.CreateBindingSet<SecurityFormsViewController, SecurityFormsViewModel>();

            // The list binding and the selection command are both on the same source, which
            // becomes the table's Source after Apply.
            set.Bind(source_employees).To(vm => vm.CorporateFormsList);
            set.Bind(source_employees).For(s => s.SelectionChangedCommand).To(vm => vm.ItemSelectedCommand);

            set.Apply();

            forms_tableview.Source = source_employees;
            forms_tableview.TableFooterView = new UIView();
            Bg_View.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            // The footer set just above is an empty view, painted the same gray so it blends in
            // below the last row.
            forms_tableview.TableFooterView.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            forms_tableview.ReloadData();
            base.ViewDidLoad();
        }

        void HomeButton_Clicked(object sender, EventArgs e)
        {
            _vm.NavigateToHomeCommand.Execute();
        }


        /// <summary>
        /// Uses the same tag-110 search as the feeds screen, with the same rule: every level
        /// searched must have at least one subview.
        /// </summary>
        void SetTitle()
        {
            var subviews = TitleViewContainer.Subviews;
            var secondLevelSubViews = subviews[0].Subviews;

            foreach (var item in secondLevelSubViews)
            {
                var innerItems = item.Subviews;
                if (innerItems[0].Tag == 110)
                {
                    var label = (UILabel)innerItems[0];
                    label.Text = "Corporate Security Forms";
                    return;
                }
            }
        }
    }
}
