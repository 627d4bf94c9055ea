/*
 * Shows a list of ChoiceModel entries in a one-column UIPickerView and reports each user selection
 * through PickerChanged, carrying the chosen entry's Item text in a PickerChangedEventArgs.
 */
using System;
using System.Collections.Generic;
using BraveRel.Core.Model;
using BraveRel.iOS.ViewController.DashboardViews;
using BraveRel.iOS.ViewController.Employee;
using MvvmCross.Binding.iOS.Views;
using MvvmCross.Core.ViewModels;
using UIKit;

namespace BraveRel.iOS.ViewController.Base
{
    public class PickerChangedEventArgs : EventArgs
    {
        public string SelectedValue { get; set; }
        public string SelectedId { get; set; }
        public int Id { get; set; }


    }
    public class ChoicePickerModel : UIPickerViewModel
    {
        public event EventHandler<PickerChangedEventArgs> PickerChanged;
        private readonly List<ChoiceModel> values;
        public ChoicePickerModel(List<ChoiceModel> values)
        {
            this.values = values;
        }

        public override nint GetRowsInComponent(UIPickerView pickerView, nint component) => values.Count;

        public override string GetTitle(UIPickerView pickerView, nint row, nint component)
        {
            // The row index goes through its string form to become an int; it must lie within
            // values or the indexer throws.
            int value = Int32.Parse(row.ToString());
            return values[value].Item;
        }

        public override nint GetComponentCount(UIPickerView pickerView) => 1;

        public override void Selected(UIPickerView pickerView, nint row, nint component)
        {
            if (PickerChanged != null)
            {
                int value = Int32.Parse(row.ToString());
                // Only SelectedValue is filled, so SelectedId stays null and Id stays 0. With no
                // subscriber the selection is dropped.
                PickerChanged(this, new PickerChangedEventArgs { SelectedValue = values[value].Item });
            }
        }
    }
    
}
