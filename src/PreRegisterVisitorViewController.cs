using System;
using System.CodeDom.Compiler;
using System.Linq;
using Foundation;
using BraveRel.Contracts.Model;
using BraveRel.Core.ViewModels.PreVisitRegister;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.ViewController.PreRegisterVisitor.DataSource;
using BraveRel.iOS.ViewController.PreRegisterVisitor.Interfaces;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.iOS.Views;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "PreRegisterVisitor")]
    [Foundation.Register("PreRegisterVisitorViewController")]
    public class PreRegisterVisitorViewController : BaseMvxViewController<PreRegisterVisitorViewModel>, IRemoveUser
    {
        private PreRegisterVisitorViewModel _vm;

        public PreRegisterVisitorViewController(IntPtr handle) : base(handle)
        {
        }
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            if (this.ViewModel == null)
            {
                this.ViewModel = Mvx.IocConstruct<PreRegisterVisitorViewModel>();
            }

            this._vm = (PreRegisterVisitorViewModel)this.ViewModel;

            SetTitle();
            InitViews();
            InitBindings();
        }

        public override void ViewDidAppear(bool animated)
        {
            this.UpdateUI();
            base.ViewDidAppear(animated);
        }

        public override void ViewWillAppear(bool animated)
        {
            this.UpdateUI();
            base.ViewWillAppear(animated);
        }

        void UpdateUI()
        {
            var source = new PreRegisterVisitorDataSource(this._vm.SelectedVisitorsList.ToList(), this);
            this.table_View.Source = source;
            this.table_View.TableFooterView = new UIView();
            this.table_View.ReloadData();
        }

        void InitBindings()
        {
            var source = new PreRegisterVisitorDataSource(this._vm.SelectedVisitorsList.ToList(), this);
            this.table_View.RowHeight = 110;
            this.table_View.SeparatorColor = UIColor.Clear;
            this.table_View.BackgroundColor = UIColor.FromRGB(234, 233, 233);
            this.View.BackgroundColor = UIColor.FromRGB(234, 233, 233);

            this.table_View.Source = source;
            this.table_View.TableFooterView = new UIView();
            this.table_View.ReloadData();
            var set = this.CreateBindingSet<PreRegisterVisitorViewController, PreRegisterVisitorViewModel>();
            set.Bind(btn_next).To(vm => vm.NavigateToVisitorCommand);
            set.Bind(btn_Previous).To(vm => vm.BackCommand);

            set.Apply();

            btn_Add_New.TouchUpInside += Btn_Add_New_TouchUpInside;

            txt_search_user.EditingDidBegin += Txt_Search_User_EditingDidBegin;
            txt_search_user.ShouldChangeCharacters += (textField, range, replacementString) =>
            {
                return false;
            };
        }

        void Txt_Search_User_EditingDidBegin(object sender, EventArgs e)
        {
            NSUserDefaults defaults = NSUserDefaults.StandardUserDefaults;
            defaults.SetBool(true, "show");
            this._vm.SearchUserCommand.Execute();
            txt_search_user.ResignFirstResponder();
        }

        void Btn_Add_New_TouchUpInside(object sender, EventArgs e)
        {
            NSUserDefaults defaults = NSUserDefaults.StandardUserDefaults;
            defaults.SetBool(true, "show");
            this._vm.SearchUserCommand.Execute();
        }

        void InitViews()
        {
            ProgressTwo progressView = ProgressTwo.Create();
            progressView.label1.Text = "Visit Details";
            progressView.label2.Text = "Visitors";
            progressView.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            progressView.firstBtn.Selected = true;
            progressView.secondBtn.Selected = true;
            progressView.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            progressView.Frame = progress_view.Bounds;
            progress_view.AddSubview(progressView);
        }

        void SetTitle()
        {
            var titleLabelContainer = this.TitleViewContainer.Subviews;
            foreach (var val in titleLabelContainer[0].Subviews)
            {
                if (val.Subviews[0].Tag == 110)
                {
                    UILabel label = (UILabel)val.Subviews[0];
                    label.Text = "Add Pre-Register Visitor";
                    return;
                }
            }
        }

        public void RemoveObj(UserHRDetails removeUser)
        {
            this._vm.SelectedVisitorsList.Remove(removeUser);
            var source = new PreRegisterVisitorDataSource(this._vm.SelectedVisitorsList.ToList(), this);
            this.table_View.Source = source;
            this.table_View.TableFooterView = new UIView();
            this.table_View.ReloadData();
        }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIButton btn_Add_New { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        PositiveActionButton btn_next { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        NegativeActionButton btn_Previous { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView progress_view { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UITableView table_View { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UIView TitleViewContainer { get; set; }

        [Outlet]
        [GeneratedCode("iOS Designer", "1.0")]
        UserSearchtextField txt_search_user { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (btn_Add_New != null)
            {
                btn_Add_New.Dispose();
                btn_Add_New = null;
            }

            if (btn_next != null)
            {
                btn_next.Dispose();
                btn_next = null;
            }

            if (btn_Previous != null)
            {
                btn_Previous.Dispose();
                btn_Previous = null;
            }

            if (progress_view != null)
            {
                progress_view.Dispose();
                progress_view = null;
            }

            if (table_View != null)
            {
                table_View.Dispose();
                table_View = null;
            }

            if (TitleViewContainer != null)
            {
                TitleViewContainer.Dispose();
                TitleViewContainer = null;
            }

            if (txt_search_user != null)
            {
                txt_search_user.Dispose();
                txt_search_user = null;
            }
        }
    }
}
