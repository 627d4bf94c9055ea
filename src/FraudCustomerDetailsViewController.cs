/*
 * Runs the first of three steps of a fraud report form. It makes sure a view model exists, sets
 * the screen title, builds the step indicator and the mandatory-field hints, and binds the inputs
 * and the Next button to the view model. ViewDidLoad sets the order of these steps. A no-account
 * radio button is wired by hand so that the view model flag and the account field's enabled state
 * stay in step.
 */
using System;
using BraveRel.Core.ViewModels;
using BraveRel.iOS.Constants;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using UIKit;
using CoreGraphics;
using BraveRel.iOS.Helper;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using MvvmCross.Binding.BindingContext;
using BraveRel.Core.ViewModels.Fraud;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "Fraud")]
    public partial class FraudCustomerDetailsViewController : BaseMvxViewController<FraudCustomerDetailsViewModel>
    {
        FraudCustomerDetailsViewModel _vm;
        bool isComplainantViewVisible;
        public FraudCustomerDetailsViewController(IntPtr handle) : base(handle)
        {
        }
        public override void ViewDidLoad()
        {
            // A ViewModel that arrives through MvvmCross navigation is kept. One is built through
            // the IoC container only when none was supplied.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<FraudCustomerDetailsViewModel>();
            }
            _vm = (FraudCustomerDetailsViewModel)ViewModel;
            SetTitle();
            // InitViews is async void. If GetContactInformation is still pending, InitViews
            // returns at its await, and InitBindings and the constraint change run before the
            // stepper and hints exist.
            InitViews();
            InitBindings();
            phone_top_constraint.Constant = 0;
            base.ViewDidLoad();
        }
        async void InitViews()
        {
            // No views are set up until the contact information has been fetched.
            await _vm.GetContactInformation();
            var stepperview = ProgressBarLevel.Create();
            stepperview.label1.Text = "Customer Details";
            stepperview.label2.Text = "Fraud Details";
            stepperview.label3.Text = "Additional Details";
            stepperview.firstBtn.Selected = true;
            progressLevelView.AddSubview(stepperview);
            // The stepper fills the container: its Bounds, in the container's own coordinates.
            stepperview.Frame = progressLevelView.Bounds;
            // The markup gives the hint text and its asterisk different font colours.
            SetMandotoryFieldLabel(firstname_hint, "<font color='#000000'>Caller's name(first and last name)</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(customeraccount_hint, "<font color='#000000'>Customer bill account number</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(callback_hint, "<font color='#000000'>Call back phone number</font> <font color='#ff4d4d'>*</font>");
        }
        void InitBindings()
        {
            var set = this.CreateBindingSet<FraudCustomerDetailsViewController, FraudCustomerDetailsViewModel>();
            set.Bind(btn_Next).To(vm => vm.NavigateToThreatDetailsViewModel);
            set.Bind(txt_First_Last_Name).To(vm => vm.FirstLastName);
            set.Bind(txt_callbacknumber).To(vm => vm.CustomerCallbackNumber);
            set.Bind(txt_customer_account_number).To(vm => vm.CustomerAccountNumber);
            set.Bind(txt_compliant_address).To(vm => vm.ComplainantAddress);
            set.Bind(txt_Complany_City).To(vm => vm.ComplainantCity);
            set.Bind(txt_Compant_State).To(vm => vm.ComplainantState);
            set.Bind(txt_Company_Zipcode).To(vm => vm.ComplainantZipCode);
            // None of the bindings above take effect until Apply runs.
            set.Apply();
            btn_no_account.TouchUpInside += Btn_No_Account_TouchUpInside;
        }
        void Btn_No_Account_TouchUpInside(object sender, EventArgs e)
        {
            // The radio button has already flipped itself: with no account there is no account number to give.
            _vm.NoAccount = btn_no_account.Selected;
            txt_customer_account_number.Enabled = !btn_no_account.Selected;
        }
        void SetTitle()
        {
            // Indexing throws unless the container has a subview and each child of that subview
            // has its own subview. If no first child has tag 110, the title stays unchanged.
            UIView[] views = TitleViewContainer.Subviews;
            var container = views[0].Subviews;
            foreach (var tempView in container)
            {
                if (tempView.Subviews[0].Tag == 110)
                {
                    // This cast throws if the tagged view is not a UILabel.
                    UILabel label = (UILabel)tempView.Subviews[0];
                    label.Text = "Add Fraud Report";
                    break;
                }
            }
        }
    }
}
