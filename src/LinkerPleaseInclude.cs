/*
 * Keeps UIKit and MvvmCross members from being stripped by the Xamarin.iOS linker. The Preserve
 * attribute keeps every method of the class. Each method then references the properties, events
 * and constructors of one view or interface type, so those members stay in the linked app as well.
 * The lambdas only have to subscribe to the events, and the values they assign only reference
 * getters and setters.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Input;
using Foundation;
using UIKit;
using MvvmCross.Binding.BindingContext;
using MvvmCross.iOS.Views;
using MvvmCross.Platform.IoC;

namespace BraveRel.iOS
{
    /// <summary>
    /// With AllMembers set, the linker keeps all the Include overloads, and so keeps everything
    /// their bodies reference.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class LinkerPleaseInclude
    {
        /// <summary>
        /// Calls Dispose on an instance and also uses the parameterless constructor, so the linker
        /// keeps both.
        /// </summary>
        public void Include(MvxTaskBasedBindingContext c)
        {
            c.Dispose();
            new MvxTaskBasedBindingContext().Dispose();
        }

        public void Include(UIButton uiButton)
        {
            uiButton.TouchUpInside += (s, e) => uiButton.SetTitle(uiButton.Title(UIControlState.Normal), UIControlState.Normal);
        }

        public void Include(UIBarButtonItem barButton)
        {
            barButton.Clicked += (s, e) => barButton.Title = barButton.Title ?? "";
        }

        public void Include(UITextField textField)
        {
            textField.Text = textField.Text ?? "";
            // Touches the Text getter and setter and the EditingChanged event, both at once and
            // inside the handler.
            textField.EditingChanged += (sender, args) => { textField.Text = ""; };
        }

        public void Include(UITextView textView)
        {
            textView.Text = textView.Text ?? "";
            textView.Changed += (sender, args) => { textView.Text = ""; };
        }

        public void Include(UILabel label)
        {
            label.Text = label.Text ?? "";
            // Takes in the AttributedText getter and setter, ToString on it, and the
            // NSAttributedString constructor that takes a string.
            label.AttributedText = new NSAttributedString(label.AttributedText.ToString() ?? "");
        }

        public void Include(UIImageView imageView)
        {
            imageView.Image = new UIImage(imageView.Image.CGImage);
        }

        public void Include(UIDatePicker date)
        {
            date.Date = date.Date.AddSeconds(1);
            date.ValueChanged += (sender, args) => { date.Date = NSDate.DistantFuture; };
        }

        public void Include(UISlider slider)
        {
            slider.Value = slider.Value + 1;
            slider.ValueChanged += (sender, args) => { slider.Value = 1; };
        }

        public void Include(UIProgressView progress)
        {
            progress.Progress = progress.Progress + 1;
        }

        public void Include(UISwitch sw)
        {
            sw.On = !sw.On;
            sw.ValueChanged += (sender, args) => { sw.On = false; };
        }

        public void Include(MvxViewController vc)
        {
            vc.Title = vc.Title ?? "";
        }

        public void Include(UIStepper s)
        {
            s.Value = s.Value + 1;
            s.ValueChanged += (sender, args) => { s.Value = 0; };
        }


        public void Include(UIPageControl s)
        {
            s.Pages = s.Pages + 1;
            s.ValueChanged += (sender, args) => { s.Pages = 0; };
        }

        public void Include(INotifyCollectionChanged changed)
        {
            changed.CollectionChanged +=
                (s, e) =>
                {
                    // The interpolation reads all five properties of the change event args, and
                    // the resulting string is then discarded.
                    var test = $"{e.Action}{e.NewItems}{e.NewStartingIndex}{e.OldItems}{e.OldStartingIndex}";
                };
        }

        public void Include(ICommand command)
        {
            // Covers CanExecuteChanged, CanExecute and Execute on the command interface in a
            // single handler.
            command.CanExecuteChanged += (s, e) => { if (command.CanExecute(null)) command.Execute(null); };
        }

        public void Include(MvxPropertyInjector injector)
        {
            // Assigning to the parameter changes only the local copy; its use here is to reference
            // the parameterless constructor.
            injector = new MvxPropertyInjector();
        }

        public void Include(INotifyPropertyChanged changed)
        {
            changed.PropertyChanged += (sender, e) =>
            {
                var test = e.PropertyName;
            };
        }
    }
}
