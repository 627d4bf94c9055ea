/*
 * A single-column picker over notification locations; selection reports the location's own id
 * rather than its row.
 */
using System;
using System.Collections.Generic;
using BraveRel.Contracts.Model;
using BraveRel.iOS.ViewController.Base;
using UIKit;

namespace BraveRel.iOS.ViewController.Common.PickerModel
{
    // The locations a feed can be sent to; picking one raises PickerChanged with its name and id.
    public class AdminLocationPickerModel : UIPickerViewModel
    {
        public event EventHandler<PickerChangedEventArgs> PickerChanged;
        private readonly List<LocationsForNotifications> values;

        public AdminLocationPickerModel(List<LocationsForNotifications> values)
        {
            this.values = values;
        }

        public override nint GetComponentCount(UIPickerView pickerView) => 1;

        /// <summary>
        /// Counts the list given at construction; later changes to that list appear only after the
        /// picker reloads.
        /// </summary>
        public override nint GetRowsInComponent(UIPickerView pickerView, nint component) => values.Count;

        public override string GetTitle(UIPickerView pickerView, nint row, nint component) => values[(int)row].locationName;

        /// <summary>
        /// Id is the model's locationid, unlike LookupPickerModel, which sends the row index. For
        /// example, row 0 holding the location with id 42 sends 42, not 0.
        /// </summary>
        public override void Selected(UIPickerView pickerView, nint row, nint component)
        {
            var location = values[(int)row];
            PickerChanged?.Invoke(this, new PickerChangedEventArgs { SelectedValue = location.locationName, Id = location.locationid });
        }
    }
}
