/*
 * Screen where the user enters a title, a message and a location, then submits them through the
 * view model's SendPushNotificationCommand. ViewDidLoad binds the three fields to the view model,
 * awaits the location list, and then builds the location picker from that list. The picker's
 * change handler and the field's editing handler both write Location and SelectedLocation on the
 * view model. Locations must be fetched before SetPickerView, because the picker model is built
 * from the list as it stands at that moment.
 */
using CoreGraphics;
using Foundation;
using BraveRel.Core.ViewModels;
using BraveRel.iOS.CustomControls;
using BraveRel.iOS.Resources;
using BraveRel.iOS.ViewController.Base;
using BraveRel.iOS.ViewController.Common.PickerModel;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using UIKit;
using System;
namespace BraveRel.iOS
{
    [MvxFromStoryboard(StoryboardName = "Common")]
    public partial class AdminFeedsViewController : BaseMvxViewController<AdminFeedsViewModel>
    {
        /// <summary>
        /// Typed alias of ViewModel, set in ViewDidLoad before any handler reads it.
        /// </summary>
        AdminFeedsViewModel _vm;
        /// <summary>
        /// Maximum title length in characters, enforced in Txt_Title_EditingDidBegin.
        /// </summary>
        int limit = 30;

        public AdminFeedsViewController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// The await yields control, so SetPickerView, NavBar and base.ViewDidLoad run only after
        /// GetLocations completes.
        /// </summary>
        public async override void ViewDidLoad()
        {
            if (ViewModel == null)
            {
                // Builds the view model from the IoC container when navigation did not supply one.
                ViewModel = MvvmCross.Platform.Mvx.IocConstruct<AdminFeedsViewModel>();
            }
            _vm = (AdminFeedsViewModel)ViewModel;

            InitBindings();
            SetTitle();
            btn_submit.TouchUpInside += Btn_Submit_TouchUpInside;
			// Must complete before SetPickerView, which hands LocationsList to the picker model.
			await _vm.GetLocations();
			SetPickerView("Location", txt_location);
            NavBar();
            base.ViewDidLoad();
        }

		void Btn_Submit_TouchUpInside(object sender, EventArgs e)
		{
			_vm.SendPushNotificationCommand.Execute();
		}

        private void InitBindings()
        {
            var set = this.CreateBindingSet<AdminFeedsViewController, AdminFeedsViewModel>();
			set.Bind(txt_message).To(vm => vm.Message);
			set.Bind(txt_Title).To(vm => vm.Title);
			set.Bind(txt_location).To(vm => vm.Location);
            set.Apply();

            // Each caption is HTML: the field name in black followed by a red asterisk.
            SetMandotoryFieldLabel(location_Caption, "<font color='#000000'>Location</font> <font color='#ff4d4d'>*</font>");
			SetMandotoryFieldLabel(title_Caption, "<font color='#000000'>Title</font> <font color='#ff4d4d'>*</font>");
			SetMandotoryFieldLabel(message_Caption, "<font color='#000000'>Message</font> <font color='#ff4d4d'>*</font>");

			txt_location.EditingDidBegin += Txt_Location_EditingDidBegin;
			txt_Title.EditingDidBegin += Txt_Title_EditingDidBegin;
        }

		/// <summary>
		/// Trims the title to the 30 limit on each start of editing.
		/// </summary>
		void Txt_Title_EditingDidBegin(object sender, EventArgs e)
		{
            var text = txt_Title.Text;
			// For example, a 45-character title is cut to its first 30 characters, while a title
			// of 30 characters or fewer is left unchanged.
			if (text.Length > limit)
			{
				text = text.Remove(limit);
				txt_Title.Text = text;
			}
		}

        /// <summary>
        /// Entering the field preselects the picker's row (the first location until one is picked)
        /// so a value is set even if the picker never changes; with no locations it runs
        /// validation instead.
        /// </summary>
        private void Txt_Location_EditingDidBegin(object sender, EventArgs e)
        {
            if (_vm.LocationsList.Count != 0)
            {
                // The cast assumes SetPickerView has already installed a UIPickerView as
                // InputView; the selected row of component 0 is used directly as an index into
                // LocationsList.
                var row = (int)((UIPickerView)txt_location.InputView).SelectedRowInComponent(0);
                _vm.Location = _vm.LocationsList[row].locationName;
				// Builds a new selection object holding the id and name, the same shape that the
				// PickerChanged handler stores.
				Contracts.Model.LocationsForNotifications locationsForNotifications = new Contracts.Model.LocationsForNotifications();
				locationsForNotifications.locationid = _vm.LocationsList[row].locationid;
				locationsForNotifications.locationName = _vm.LocationsList[row].locationName;
				_vm.SelectedLocation = locationsForNotifications;
			}
            else
            {
                _vm.ValidateInputData();
            }
        }

        private void NavBar()
        {
            UIImage logo = UIImage.FromBundle("CSLogo");
            var imageview = new UIImageView(logo);
            var imgtitle = new UIView();
            imgtitle.AddSubview(imageview);
            // Reads the navigation bar size, so NavigationController must be non-null when
            // ViewDidLoad reaches this call.
            var width = NavigationController.NavigationBar.Frame.Size.Width;
            var height = NavigationController.NavigationBar.Frame.Size.Height;
            var iWidth = (width / 12) - (logo.Size.Width / 2);
            var iHeight = (height / 12) - (logo.Size.Height / 2);
            imageview.Frame = new CGRect(0, 0, 100, 100);
            imageview.ContentMode = UIViewContentMode.ScaleAspectFit;
        }

		void SetTitle()
		{
			// Walks the children of TitleContainer's first subview and labels the first one whose
			// own first subview has tag 110; each child must have at least one subview or the
			// index throws.
			var subviews = TitleContainer.Subviews;
			var titleViews = subviews[0].Subviews;

			foreach (var item in titleViews)
			{
				if (item.Subviews[0].Tag == 110)
				{
					UILabel label = (UILabel)item.Subviews[0];
					label.Text = "Send Feeds";
					break;
				}
			}
		}

		/// <summary>
		/// Builds a 320-point toolbar with a right-aligned Done button and a 216-point-tall picker,
		/// then installs them as the field's accessory view and input view in place of the
		/// keyboard. Only the "Location" case attaches the picker model and its change handler.
		/// </summary>
		public void SetPickerView(string fieldName, UITextField textField)
		{
                UIToolbar toolbar = new UIToolbar(new CGRect(0.0f, 0.0f, 320.0f, 44.0f));
                UIBarButtonItem flexibleSpace = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null, null);
                UIPickerView pickerview = new UIPickerView(new CGRect(0.0f, 44.0f, 320.0f, 216.0f));
                UIBarButtonItem btnDone = new UIBarButtonItem(UIBarButtonSystemItem.Done);

				AdminLocationPickerModel pickerviewModel = new AdminLocationPickerModel(_vm.LocationsList);
				if (pickerviewModel != null)
				{
					pickerview.ShowSelectionIndicator = true;
					switch (fieldName)
					{
						case "Location":
                            pickerview.Model = pickerviewModel;
							// On each change, copies the chosen name into both the view model and
							// the field, and records the id and name as SelectedLocation.
							pickerviewModel.PickerChanged += (object sender, PickerChangedEventArgs e) =>
							{
									_vm.Location = e.SelectedValue;
                                txt_location.Text = e.SelectedValue;
								Contracts.Model.LocationsForNotifications locationsForNotifications = new Contracts.Model.LocationsForNotifications();
								locationsForNotifications.locationid = e.Id;
								locationsForNotifications.locationName = e.SelectedValue;
								_vm.SelectedLocation = locationsForNotifications;
							};
							break;
					}

					// Done only dismisses the picker; the value was already stored on
					// PickerChanged or when editing began.
					btnDone.Clicked += (sender, e) =>
					{
						textField.ResignFirstResponder();
					};

					toolbar.SetItems(new UIBarButtonItem[] { flexibleSpace, btnDone }, false);
					textField.InputAccessoryView = toolbar;
					textField.InputView = pickerview;
				}
				else
				{
					System.Console.WriteLine("Data Not Available");
				}

		}
    }
}
