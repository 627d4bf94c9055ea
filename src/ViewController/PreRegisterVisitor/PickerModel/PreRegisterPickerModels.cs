/*
 * LookupPickerModel turns any lookup list into a one-column picker, using one selector for both
 * the row title and the text sent on selection; the subclasses only fix that selector.
 */
using System;
using System.Collections.Generic;
using BraveRel.Contracts.Model.PreRegisterVisitor;
using BraveRel.iOS.ViewController.Base;
using UIKit;

namespace BraveRel.iOS.ViewController.PreRegisterVisitor.PickerModel
{
    /// <summary>
    /// Single-column picker over a lookup list; picking a row raises PickerChanged with its text.
    /// </summary>
    public class LookupPickerModel<T> : UIPickerViewModel
    {
        public event EventHandler<PickerChangedEventArgs> PickerChanged;
        private readonly List<T> values;
        /// <summary>
        /// GetTitle and Selected both use this selector, so the text shown and the text sent always
        /// match.
        /// </summary>
        private readonly Func<T, string> text;

        public LookupPickerModel(List<T> values, Func<T, string> text)
        {
            this.values = values;
            this.text = text;
        }

        public override nint GetComponentCount(UIPickerView pickerView) => 1;

        public override nint GetRowsInComponent(UIPickerView pickerView, nint component) => values.Count;

        public override string GetTitle(UIPickerView pickerView, nint row, nint component) => text(values[(int)row]);

        public override void Selected(UIPickerView pickerView, nint row, nint component)
        {
            // Id is the row index, not an id from the model. For example, picking the third row
            // sends 2 with that row's text.
            PickerChanged?.Invoke(this, new PickerChangedEventArgs { SelectedValue = text(values[(int)row]), Id = (int)row });
        }
    }

    public class LocationPickerModel : LookupPickerModel<VisitLocationModel>
    {
        public LocationPickerModel(List<VisitLocationModel> values) : base(values, v => v.location)
        {
        }
    }

    public class VisitTypePickerModel : LookupPickerModel<VisitTypeModel>
    {
        public VisitTypePickerModel(List<VisitTypeModel> values) : base(values, v => v.visitType)
        {
        }
    }
}
