/*
 * Runs the theft-details step of a multi-step report form, keeping the entered values in a typed
 * view model. ViewDidLoad makes sure a view model exists, caches it in _vm, then wires the radio
 * buttons, builds the progress header and captions, binds every input to a view model property and
 * sets the header title. Radio taps write fixed strings into _vm. The date fields open a date
 * picker dialog, and the dropdown fields use a UIPickerView whose model pushes each selection into
 * _vm. Because InitViews is async void, its steps after the load await run only after ViewDidLoad
 * has finished its other calls.
 */
using System;
using CoreGraphics;
using Foundation;
using BraveRel.Core.ViewModels.Theft;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.ViewController.Theft.PickerModel;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform;
using UIKit;

namespace BraveRel.iOS
{
    [MvxFromStoryboardAttribute(StoryboardName = "Theft")]
    [Register("TheftThreatDetailsViewController")]
    public partial class TheftThreatDetailsViewController : BaseMvxViewController<TheftThreatDetailsViewModel>
    {
        /// <summary>
        /// Typed copy of ViewModel, assigned in ViewDidLoad before any handler is attached; every
        /// handler and picker callback reads or writes through it.
        /// </summary>
        private TheftThreatDetailsViewModel _vm;

        /// <summary>
        /// Handle-based constructor that UIKit uses when it creates the controller from the "Theft"
        /// storyboard named in the attribute.
        /// </summary>
        public TheftThreatDetailsViewController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            // When nothing has assigned a view model, one is built through the MvvmCross IoC
            // container, so _vm and the binding set below never start out null.
            if (ViewModel == null)
            {
                ViewModel = Mvx.IocConstruct<TheftThreatDetailsViewModel>();
            }

            _vm = (TheftThreatDetailsViewModel)ViewModel;

            // InitViews returns at its first await, so InitEvents, InitBindings, SetTitle and
            // base.ViewDidLoad all run before the captions, the Next and date handlers and the
            // picker views are set up.
            InitViews();
            InitEvents();
            InitBindings();
            SetTitle();

			base.ViewDidLoad();
        }

        private void InitEvents()
        {
            // The two groups store strings rather than booleans: the "Yes" loss button stores
            // "MISSING PROPERTY" and the "No" button stores "THEFT".
            this.TypeOfLoss_Yes.TouchUpInside += TypeOfLoss_Yes_TouchUpInside;
            this.TypeOfLoss_No.TouchUpInside += TypeOfLoss_No_TouchUpInside;
            this.radio_NPI_yes.TouchUpInside += Radio_NPI_Yes_TouchUpInside;
            this.radio_NPI_no.TouchUpInside += Radio_NPI_No_TouchUpInside;
        }

        private void Radio_NPI_No_TouchUpInside(object sender, EventArgs e)
        {
            // The NPI answer is kept as the string "NO" here and "YES" in the sibling handler.
            this._vm.IsNPIInformationAvailable = "NO";
            this.UpdateRadioButton(this.radio_NPI_no, this.radio_NPI_yes);
        }

        private void Radio_NPI_Yes_TouchUpInside(object sender, EventArgs e)
        {
            this._vm.IsNPIInformationAvailable = "YES";
            this.UpdateRadioButton(this.radio_NPI_yes, this.radio_NPI_no);
        }

        private void TypeOfLoss_No_TouchUpInside(object sender, EventArgs e)
        {
            _vm.TypeOfLoss = "THEFT";
            this.UpdateRadioButton(this.TypeOfLoss_No, this.TypeOfLoss_Yes);
        }

        private void TypeOfLoss_Yes_TouchUpInside(object sender, EventArgs e)
        {
            _vm.TypeOfLoss = "MISSING PROPERTY";
            this.UpdateRadioButton(this.TypeOfLoss_Yes, this.TypeOfLoss_No);
        }

        /// <summary>
        /// Makes the two buttons behave as a single-choice group by setting the Selected flags
        /// directly; tapping the button that is already selected leaves both states unchanged.
        /// </summary>
        private void UpdateRadioButton(UIButton SelectedButton, UIButton NormalButton)
        {
            SelectedButton.Selected = true;
            NormalButton.Selected = false;
        }

        #region PrivateMethods
        private async void InitViews()
        {
            // Every step below runs only after GetTheftDetails completes, including the
            // ValidateInputData check and the picker lists it reads.
            await _vm.GetTheftDetails();
            // Marks this as step two of three: the first two step buttons are selected, the third
            // is not, and the second label and the first connecting line use the same green.
            ProgressBarLevel progressView = ProgressBarLevel.Create();
            progressView.label1.Text = "Customer Details";
            progressView.label2.Text = "Theft Details";
            progressView.label3.Text = "Remarks";
            progressView.label2.TextColor = UIColor.FromRGB(118, 188, 33);
            progressView.firstBtn.Selected = true;
            progressView.secondBtn.Selected = true;
            progressView.thirdBtn.Selected = false;
            progressView.ProgressLine_one.BackgroundColor = UIColor.FromRGB(118, 188, 33);
            // The progress view fills the container: its bounds, in its own coordinates.
            progressView.Frame = this.progressLevelViews.Bounds;
            this.progressLevelViews.AddSubview(progressView);

            //First view details
            this.SetMandotoryFieldLabel(typeofloss_caption, "<font color='#000000'>Type of loss</font> <font color='#ff4d4d'>*</font>");
            // Each caption is given font markup that shows a black label followed by a red
            // asterisk, marking the field as mandatory.
            this.SetMandotoryFieldLabel(datediscoverd_caption, "<font color='#000000'>Date discovered</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(lastseen_caption, "<font color='#000000'>Date property last seen</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(ownership_caption, "<font color='#000000'>Property ownership</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(location_caption, "<font color='#000000'>Incident location</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(address_caption, "<font color='#000000'>Incident address</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(city_caption, "<font color='#000000'>Incident city</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(state_caption, "<font color='#000000'>Incident state</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(district_caption, "<font color='#000000'>Incident district</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(zipcode_caption, "<font color='#000000'>Incident zip code</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(camera_caption, "<font color='#000000'>Cameras at site?</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(npiinfo_caption, "<font color='#000000'>NPI information on property</font> <font color='#ff4d4d'>*</font>");

            //Second View details
            this.SetMandotoryFieldLabel(make_of_property_caption, "<font color='#000000'>Make of property</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(dollarvalue_caption, "<font color='#000000'>Dollar value</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(description_caption, "<font color='#000000'>Description of property</font> <font color='#ff4d4d'>*</font>");
            this.SetMandotoryFieldLabel(descriptionofcircumstances_caption, "<font color='#000000'>Describe circumstances</font> <font color='#ff4d4d'>*</font>");

            // This handler only ends editing. Navigation comes from the NavigateToRemarksViewModel
            // command bound to the same button in InitBindings.
            this.btn_Next.TouchUpInside += Btn_Next_TouchUpInside;

            this.txt_DateDiscovered.EditingDidBegin += Txt_DateDiscovered_EditingDidBegin;
            // Returning false rejects every typed character, so this field changes only through
            // the date picker callback or the binding.
            this.txt_DateDiscovered.ShouldChangeCharacters += delegate {
                return false;    
            };

            this.txt_DatePropertyLastSeen.EditingDidBegin += Txt_DatePropertyLastSeen_EditingDidBegin;
            this.txt_DatePropertyLastSeen.ShouldChangeCharacters += delegate {
                return false;
            };

            // Ownership and district refuse typing in the same way, so they can only be filled
            // from their pickers.
            this.txt_PropertyOwnership.ShouldChangeCharacters += delegate {
                return false;
            };
            this.txt_IncidentDistrict.ShouldChangeCharacters += delegate {
                return false;
            };

            // The ownership and district pickers are installed only when ValidateInputData returns
            // true; if it does not, those fields still refuse typing but get no picker. The camera
            // picker is installed either way.
            if (_vm.ValidateInputData())
            {
                this.SetPickerView("Property OwnerShip", this.txt_PropertyOwnership);
                this.SetPickerView("Incident District", this.txt_IncidentDistrict);
            }
            this.SetPickerView("Camera At Sight", this.txt_camera_at_sight);



            // These focus handlers fill in a default choice. The picker itself only reports a
            // value once the user scrolls it.
            this.txt_PropertyOwnership.EditingDidBegin += Txt_PropertyOwnership_EditingDidBegin;            
            this.txt_IncidentDistrict.EditingDidBegin += Txt_IncidentDistrict_EditingDidBegin;
            this.txt_camera_at_sight.EditingDidBegin += Txt_Camera_At_Sight_EditingDidBegin;
        }

        void Txt_Camera_At_Sight_EditingDidBegin(object sender, EventArgs e)
        {
            // If no camera choice exists yet, the first entry of _cameraAtSight is stored, so
            // leaving the field without scrolling still records a value; the list must have at
            // least one entry.
            if(_vm.IsCameraAvailable == null)
                _vm.IsCameraAvailable = _vm._cameraAtSight[0].Item;
        }

        void Txt_IncidentDistrict_EditingDidBegin(object sender, EventArgs e)
        {
            // Uses the same ValidateInputData guard that decides whether the district picker was
            // installed, and then takes the first district name as the default.
            if (_vm.ValidateInputData() && _vm.IncidentDistrict == null)
                _vm.IncidentDistrict = _vm.ListDistrictsModel[0].districtName;
        }

        void Txt_PropertyOwnership_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.ValidateInputData() && _vm.PropertyOwnership == null)
                _vm.PropertyOwnership = _vm.ListPropertyOwnershipModel[0].propertyOwnership1;
        }

        private void InitBindings()
        {
            // Bindings are collected in this set and take effect only when Apply runs at the end
            // of the method.
            var set = this.CreateBindingSet<TheftThreatDetailsViewController, TheftThreatDetailsViewModel>();

            //First View Bindings
            set.Bind(this.btn_Next).To(vm => vm.NavigateToRemarksViewModel);
			set.Bind(this.btn_Previous).To(vm => vm.BackCommand);
            // The date fields bind to string properties, which the picker callbacks also fill with
            // ToShortDateString; the matching DateTime properties are set only in those callbacks.
            set.Bind(this.txt_DateDiscovered).To(vm => vm.DateDiscovered);
            set.Bind(this.txt_DatePropertyLastSeen).To(vm => vm.DatePropertyLastSeen);
            set.Bind(this.txt_PropertyOwnership).To(vm => vm.PropertyOwnership);  
            set.Bind(this.txt_IncidentLocation).To(vm => vm.IncidentLocation);
            set.Bind(this.txt_IncidentAddress).To(vm => vm.IncidentAddress);
            set.Bind(this.txt_IncidentCity).To(vm => vm.IncidentCity);
            set.Bind(this.txt_IncidentState).To(vm => vm.IncidentState);
            set.Bind(this.txt_IncidentZipCode).To(vm => vm.IncidentZipCode);
            set.Bind(this.txt_IncidentDistrict).To(vm => vm.IncidentDistrict);
            set.Bind(this.txt_DescriptionOfProperty).To(vm => vm.DescriptionOfProperty);

            //Second View Bindings
            set.Bind(this.txt_DescriptionNPI).To(vm => vm.DescriptionNPI);
            set.Bind(this.txt_DescribeCircumstances).To(vm => vm.DescribeCircumstances);
            set.Bind(this.txt_MakeOfProperty).To(vm => vm.MakeOfProperty);
            set.Bind(this.txt_ModelNumber).To(vm => vm.ModelNumber);
            set.Bind(this.txt_SerialNumber).To(vm => vm.SerialNumber);
            set.Bind(this.txt_MSNumber).To(vm => vm.MSNumber);
            set.Bind(this.txt_DollarValue).To(vm => vm.DollarValue);    
            // IsCameraAvailable has three writers: this binding, the camera picker's PickerChanged
            // handler and the focus handler that seeds a default.
            set.Bind(this.txt_camera_at_sight).To(vm => vm.IsCameraAvailable);
            set.Apply();

        }

        void Txt_DatePropertyLastSeen_EditingDidBegin(object sender, EventArgs e)
        {
            // The dialog opens on today's date. On Done, the callback stores the date both as a
            // short date string and as a DateTime, then ends editing.
            DateTime selectedDate = DateTime.Now;
            DatePickerDialog datePickerDialog = new DatePickerDialog();
            datePickerDialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (DateTime dt) => {
                this.txt_DatePropertyLastSeen.Text = dt.ToString();
                _vm.DatePropertyLastSeen = dt.ToShortDateString();
                _vm.DatePropertyLastSeenDateTime = dt;
                this.txt_DatePropertyLastSeen.ResignFirstResponder();
            }, selectedDate);
            // Resigning right after Show stops the keyboard from appearing, so the dialog is the
            // only way to enter a date.
            this.txt_DatePropertyLastSeen.ResignFirstResponder();
        }

        void Txt_DateDiscovered_EditingDidBegin(object sender, EventArgs e)
        {
            DateTime selectedDate = DateTime.Now;
            DatePickerDialog datePickerDialog = new DatePickerDialog();
            datePickerDialog.Show("Select date", "Done", "Cancel", UIDatePickerMode.Date, (DateTime dt) => {
                this.txt_DateDiscovered.Text = dt.ToString();
                _vm.DateDiscovered = dt.ToShortDateString();
                _vm.DateDiscoveredDateTime = dt;
                this.txt_DateDiscovered.ResignFirstResponder();
            }, selectedDate);
            this.txt_DateDiscovered.ResignFirstResponder();
        }

        /// <summary>
        /// Ends editing in the text inputs on both pages so the keyboards close. The date fields
        /// and the camera field are not in this list.
        /// </summary>
        void Btn_Next_TouchUpInside(object sender, EventArgs e)
        {
            this.txt_PropertyOwnership.ResignFirstResponder();
            this.txt_IncidentLocation.ResignFirstResponder();
            this.txt_IncidentAddress.ResignFirstResponder();
            this.txt_IncidentCity.ResignFirstResponder();
            this.txt_IncidentState.ResignFirstResponder();
            this.txt_IncidentZipCode.ResignFirstResponder();
            this.txt_IncidentDistrict.ResignFirstResponder();
            this.txt_DescriptionOfProperty.ResignFirstResponder();

            //2nd Page
            this.txt_DescriptionNPI.ResignFirstResponder();
            this.txt_MakeOfProperty.ResignFirstResponder();
            this.txt_ModelNumber.ResignFirstResponder();
            this.txt_SerialNumber.ResignFirstResponder();
            this.txt_MSNumber.ResignFirstResponder();
            this.txt_DollarValue.ResignFirstResponder();
            this.txt_DescribeCircumstances.ResignFirstResponder();
        }

        /// <summary>
        /// Builds a 320 by 44 toolbar and a 320 by 216 picker placed at y 44. The flexible space
        /// pushes Done to the right edge.
        /// </summary>
        public void SetPickerView(string fieldName, UITextField textField)
        {
            UIToolbar toolBar = new UIToolbar(new CGRect(0.0F, 0.0F, 320F, 44.0F));
            UIBarButtonItem separator = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null, null);
            UIBarButtonItem btnDone = new UIBarButtonItem(UIBarButtonSystemItem.Done);
            UIPickerView pv = new UIPickerView(new CGRect(0.0F, 44F, 320F, 216F));
            pv.ShowSelectionIndicator = true;
            // The field name selects the picker model and the view model property it writes. A
            // name that matches no case installs a picker with no model.
            switch (fieldName)
            {
                case "Property OwnerShip":
                    var ownershipModel = new PropertyOwnershipPickerModel(_vm.ListPropertyOwnershipModel);
                    pv.Model = ownershipModel;
                    ownershipModel.PickerChanged += (sender, e) =>
                    {
                        _vm.PropertyOwnership = e.SelectedValue;
                    };
                    break;
                case "Incident District":
                    var districtModel = new IncidentDistrictPickerModel(_vm.ListDistrictsModel);
                    pv.Model = districtModel;
                    districtModel.PickerChanged += (sender, e) =>
                    {
                        _vm.IncidentDistrict = e.SelectedValue;
                    };
                    break;
                case "Camera At Sight":
                    var cameraModel = new ChoicePickerModel(_vm._cameraAtSight);
                    pv.Model = cameraModel;
                    cameraModel.PickerChanged += (sender, e) =>
                    {
                        _vm.IsCameraAvailable = e.SelectedValue;
                    };
                    break;
            }
            toolBar.SetItems(new UIBarButtonItem[] { separator, btnDone }, false);
            // Done only ends editing, because each PickerChanged handler has already written the
            // selection to _vm.
            btnDone.Clicked += (sender, e) => { textField.ResignFirstResponder(); };
            textField.InputAccessoryView = toolBar;
            // Setting InputView makes the picker appear in place of the keyboard when the field
            // gains focus.
            textField.InputView = pv;
        }

        private void SetTitle()
        {
            // Assumes the title container's first subview holds the header rows, and that each row
            // has at least one subview.
            var views = this.TitleViewContainer.Subviews;
            var labelContainer = views[0];
            foreach (var item in labelContainer.Subviews)
            {
                // Scans until the first row whose first subview has tag 110, casts that subview to
                // UILabel, sets the title and stops.
                if (item.Subviews[0].Tag == 110)
                {
                    UILabel headerLbl = (UILabel)item.Subviews[0];
                    headerLbl.Text = "Add Theft Report";
                    break;
                }
            }
        }
        #endregion
    }
}
