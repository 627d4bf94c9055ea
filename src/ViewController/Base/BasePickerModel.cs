/*
 * Makes an MvvmCross picker show one column of five rows, each titled with the same fixed text,
 * because all three data source answers are hard-coded regardless of any bound items.
 */
using System;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.iOS.Views;
using UIKit;

namespace BraveRel.iOS.ViewController.Base
{
	public class BasePickerModel:MvxPickerViewModel
	{
		public BasePickerModel(UIPickerView pickerView) : base(pickerView)
		{
        }
      
        public override nint GetRowsInComponent(UIPickerView picker, nint component)
        {
            return 5;
        }

        public override string GetTitle(UIPickerView picker, nint row, nint component)
        {
            return "Picker title";
        }

        public override nint GetComponentCount(UIPickerView picker)
        {
            return 1;
        }
    }
}
