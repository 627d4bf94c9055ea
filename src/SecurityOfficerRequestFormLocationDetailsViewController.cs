/*
 * The first step of a multi-step security officer request form, loaded from a storyboard, collects
 * site location details into its view model. ViewDidLoad builds a view model through the IoC
 * container if none was assigned and caches it in _vm. It then sets up the progress indicator, the
 * button handlers and the required-field captions, binds the text inputs and sets the title, all
 * before calling the base. The Next button ends editing on every input and runs the view model's
 * navigation command. The regulated-site pair of buttons writes IsRegulatedSite and toggles which
 * of the two is selected.
 */
using BraveRel.Core.ViewModels.SecurityOfficerRequestForm;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using System;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "SecurityOfficerRequestForm")]
	[Register("SecurityOfficerRequestFormLocationDetailsViewController")]
	public partial class SecurityOfficerRequestFormLocationDetailsViewController : BaseMvxViewController<SecurityOfficerRequestFormLocationDetailsViewModel>
	{
        /// <summary>
        /// Holds the same object as ViewModel, cast to its concrete type in ViewDidLoad; the touch
        /// handlers read it, so they rely on ViewDidLoad having run.
        /// </summary>
        SecurityOfficerRequestFormLocationDetailsViewModel _vm;
		public SecurityOfficerRequestFormLocationDetailsViewController (nint handle) : base (handle)
		{

		}

        public override void ViewDidLoad()
        {
            // Fallback so that the cast, the bindings and the handlers below always have a view
            // model to work with.
            if(ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<SecurityOfficerRequestFormLocationDetailsViewModel>();
            }
            _vm = (SecurityOfficerRequestFormLocationDetailsViewModel)ViewModel;
            // InitBindings targets ViewModel, so the null check above has to come before it.
            InitViews();
            InitBindings();
            SetTitle();
            base.ViewDidLoad();
        }
        private void InitViews()
        {
            var progressLevel = ProgressBarLevel.Create();
            progressLevel.label1.Text = "Location Details";
            progressLevel.label2.Text = "Officer Duty/ Facility Details";
            progressLevel.label3.Text = "Contoso Contact Details";
            // Marks step one of the three labelled steps as the current one.
            progressLevel.firstBtn.Selected = true;
            // The progress control fills the placeholder view it is added to.
            progressLevel.Frame = progressLevelView.Bounds; 
            progressLevelView.AddSubview(progressLevel);

            btnNext.TouchUpInside += BtnNext_TouchUpInside;
            btn_regulated_no.TouchUpInside += Btn_Regulated_No_TouchUpInside;
            btn_regulated_yes.TouchUpInside += Btn_Regulated_Yes_TouchUpInside;
            // Each caption is passed as HTML markup, with the label text in black followed by a
            // red asterisk.
            SetMandotoryFieldLabel(siteName_Caption, "<font color='#000000'>Site Name</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Site_address_caption, "<font color='#000000'>Site Address</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(City_caption, "<font color='#000000'>City</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(state_Caption, "<font color='#000000'>State</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(zipCode_Caption, "<font color='#000000'>ZipCode</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(local_police_caption, "<font color='#000000'>Local Police Dept </font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(local_police_phone_caption, "<font color='#000000'>Local Police Dept Phone#</font> <font color='#ff4d4d'>*</font>");
            SetMandotoryFieldLabel(Direction_caption, "<font color='#000000'>Directions</font> <font color='#ff4d4d'>*</font>");
        }

        private void InitBindings()
        {
            // Binds nine inputs to view model properties. The regulated-site choice is not bound
            // and changes only through the two button handlers.
            var bindingSet = this.CreateBindingSet<SecurityOfficerRequestFormLocationDetailsViewController, SecurityOfficerRequestFormLocationDetailsViewModel>();
            bindingSet.Bind(txt_site_name).To(vm => vm.SiteName);
            bindingSet.Bind(txt_site_address).To(vm => vm.SiteAddress);
            bindingSet.Bind(txt_zipcode).To(vm => vm.ZipCode);
            bindingSet.Bind(txt_city).To(vm => vm.City);
            bindingSet.Bind(txt_state).To(vm => vm.State);
            bindingSet.Bind(txt_local_police_dept).To(vm => vm.LocalPoliceDept);
            bindingSet.Bind(txt_local_police_dept_phone).To(vm => vm.LocalPoliceDeptPhone);
            bindingSet.Bind(txt_site_security_phone).To(vm => vm.SiteSecurityPhone);
            bindingSet.Bind(txt_Directions).To(vm => vm.Directions);
            bindingSet.Apply();
        }

        private void BtnNext_TouchUpInside(object sender, EventArgs e)
        {
            // Ends editing on every input, which dismisses the keyboard, before the navigation
            // command runs.
            txt_site_name.ResignFirstResponder();
            txt_site_address.ResignFirstResponder();
            txt_city.ResignFirstResponder();
            txt_state.ResignFirstResponder();
            txt_zipcode.ResignFirstResponder();
            txt_local_police_dept.ResignFirstResponder();
            txt_local_police_dept_phone.ResignFirstResponder();
            txt_site_security_phone.ResignFirstResponder();
            txt_Directions.ResignFirstResponder();
            _vm.NavigateToFacilityDetailsViewModel.Execute();
        }

        private void Btn_Regulated_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.IsRegulatedSite = false;
            UpdateRadioButton(btn_regulated_no, btn_regulated_yes);
        }

        private void Btn_Regulated_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.IsRegulatedSite = true;
            UpdateRadioButton(btn_regulated_yes, btn_regulated_no);
        }

            /// <summary>
            /// Sets the tapped button as selected and clears its partner, so after any tap exactly
            /// one of the pair is selected; before the first tap, both keep their storyboard state.
            /// </summary>
            void UpdateRadioButton(UIButton SelectedButton, UIButton NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;

        }
        private void SetTitle()
        {
            // Only the first subview of the container is searched. Within it, only the first
            // subview of each child is checked for tag 110, and the first match is renamed. An
            // empty container, or a child with no subviews, makes the indexing throw. If nothing
            // matches, the title is left unchanged.
            var subviews = TitleViewContainer.Subviews;
            var viewsContainerInTitle = subviews[0];
            foreach (var item in viewsContainerInTitle.Subviews)
            {
                if (item.Subviews[0].Tag == 110)
                {
                    var currentControlInTitle = (UILabel)item.Subviews[0];
                    currentControlInTitle.Text = "Add Security Officer Request";
                    break;
                }
            }
        }
    }
}
