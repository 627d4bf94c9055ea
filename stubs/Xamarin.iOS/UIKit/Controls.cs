// Stand-in for UIKit's controls (Xamarin.iOS): buttons, text input, switches, pickers, bar items and gesture recognizers.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit
{
    public class UIControl : UIView
    {
        readonly List<(UIControlEvent mask, EventHandler handler)> targets = new List<(UIControlEvent, EventHandler)>();
        public UIControl() { }
        public UIControl(CGRect frame) : base(frame) { }
        public UIControl(IntPtr handle) : base(handle) { }

        public virtual bool Enabled { get; set; } = true;
        public virtual bool Selected { get; set; }
        public virtual bool Highlighted { get; set; }
        public virtual UIControlContentHorizontalAlignment HorizontalAlignment { get; set; }
        public virtual UIControlState State => (Enabled ? 0 : UIControlState.Disabled) | (Selected ? UIControlState.Selected : 0) | (Highlighted ? UIControlState.Highlighted : 0);

        public void AddTarget(EventHandler notification, UIControlEvent events) { if (notification != null) targets.Add((events, notification)); }
        public void RemoveTarget(EventHandler notification, UIControlEvent events)
        {
            int i = targets.FindLastIndex(t => t.mask == events && t.handler == notification);
            if (i >= 0) targets.RemoveAt(i);
        }
        public void AddTarget(NSObject target, Selector sel, UIControlEvent events) =>
            AddTarget((s, e) => { if (!TryInvokeExport(target, sel.Name, out _, s)) TryInvokeExport(target, sel.Name, out _); }, events);

        public virtual void SendActionForControlEvents(UIControlEvent events)
        {
            foreach (var t in targets.ToArray())
                if ((t.mask & events) != 0) t.handler(this, EventArgs.Empty);
        }

        public event EventHandler TouchUpInside { add => AddTarget(value, UIControlEvent.TouchUpInside); remove => RemoveTarget(value, UIControlEvent.TouchUpInside); }
        public event EventHandler ValueChanged { add => AddTarget(value, UIControlEvent.ValueChanged); remove => RemoveTarget(value, UIControlEvent.ValueChanged); }
        public event EventHandler EditingDidBegin { add => AddTarget(value, UIControlEvent.EditingDidBegin); remove => RemoveTarget(value, UIControlEvent.EditingDidBegin); }
        public event EventHandler EditingChanged { add => AddTarget(value, UIControlEvent.EditingChanged); remove => RemoveTarget(value, UIControlEvent.EditingChanged); }
        public event EventHandler EditingDidEnd { add => AddTarget(value, UIControlEvent.EditingDidEnd); remove => RemoveTarget(value, UIControlEvent.EditingDidEnd); }
    }

    public class UIButton : UIControl
    {
        readonly Dictionary<UIControlState, string> titles = new Dictionary<UIControlState, string>();
        readonly Dictionary<UIControlState, UIColor> titleColors = new Dictionary<UIControlState, UIColor>();
        readonly Dictionary<UIControlState, UIImage> images = new Dictionary<UIControlState, UIImage>();
        readonly Dictionary<UIControlState, UIImage> backgrounds = new Dictionary<UIControlState, UIImage>();
        UILabel titleLabel;
        public UIButton() { }
        public UIButton(CGRect frame) : base(frame) { }
        public UIButton(IntPtr handle) : base(handle) { }
        /// <summary>
        /// The type is dropped, so every button here is alike. In UIKit the type chooses the
        /// button's built-in look, such as the system button's tinted title.
        /// </summary>
        public UIButton(UIButtonType type) { }
        public static UIButton FromType(UIButtonType type) => new UIButton(type);

        static T ForState<T>(Dictionary<UIControlState, T> d, UIControlState s) =>
            d.TryGetValue(s, out var v) || (s.HasFlag(UIControlState.Selected) && d.TryGetValue(UIControlState.Selected, out v)) || d.TryGetValue(UIControlState.Normal, out v) ? v : default;

        public virtual void SetTitle(string title, UIControlState forState) { titles[forState] = title; }
        public virtual string Title(UIControlState state) => ForState(titles, state);
        public string CurrentTitle => Title(State);
        /// <summary>
        /// Colors are stored but reach neither TitleLabel nor any getter here, unlike UIKit, which
        /// shows the color for the current state on the title label.
        /// </summary>
        public virtual void SetTitleColor(UIColor color, UIControlState forState) => titleColors[forState] = color;
        public virtual void SetImage(UIImage image, UIControlState forState) => images[forState] = image;
        public virtual UIImage ImageForState(UIControlState state) => ForState(images, state);
        public virtual void SetBackgroundImage(UIImage image, UIControlState forState) => backgrounds[forState] = image;
        public virtual UIImage BackgroundImageForState(UIControlState state) => ForState(backgrounds, state);
        public UILabel TitleLabel
        {
            get
            {
                titleLabel ??= new UILabel { Font = UIFont.SystemFontOfSize(15) };
                if (titles.Count > 0) titleLabel.Text = CurrentTitle;
                return titleLabel;
            }
        }
        public virtual UIEdgeInsets TitleEdgeInsets { get; set; }
    }

    public delegate bool UITextFieldCondition(UITextField textField);
    public delegate bool UITextFieldChange(UITextField textField, NSRange range, string replacementString);

    public interface IUITextFieldDelegate { }

    public class UITextField : UIControl
    {
        public UITextField() { }
        public UITextField(CGRect frame) : base(frame) { }
        public UITextField(IntPtr handle) : base(handle) { }

        string text = "";
        public virtual string Text { get => text; set => text = value ?? ""; } // as iOS: nil reads back as ""
        public virtual string Placeholder { get; set; }
        public virtual UIFont Font { get; set; } = UIFont.SystemFontOfSize(17);
        public virtual UITextBorderStyle BorderStyle { get; set; }
        public virtual UIKeyboardType KeyboardType { get; set; }
        public virtual bool SecureTextEntry { get; set; }
        public virtual UIView RightView { get; set; }
        public virtual UITextFieldViewMode RightViewMode { get; set; }
        public override bool CanBecomeFirstResponder => Enabled && UserInteractionEnabled;

        /// <summary>
        /// Bounds come back whole, and EditingRect inherits that. UIKit's text rect leaves out the
        /// border and overlay views such as RightView.
        /// </summary>
        public virtual CGRect TextRect(CGRect forBounds) => forBounds;
        public virtual CGRect EditingRect(CGRect forBounds) => TextRect(forBounds);
        public virtual CGRect ClearButtonRect(CGRect forBounds) => new CGRect(forBounds.Right - 20, forBounds.Y, 20, forBounds.Height);

        public IUITextFieldDelegate Delegate { get; set; }
        public UITextFieldCondition ShouldBeginEditing { get; set; }
        public UITextFieldCondition ShouldEndEditing { get; set; }
        public UITextFieldChange ShouldChangeCharacters { get; set; }
        public event EventHandler Started;
        public event EventHandler Ended;

        bool Ask(UITextFieldCondition condition, string selector) =>
            condition != null ? condition(this) : !TryInvokeExport(Delegate, selector, out var r, this) || r is not bool b || b;

        public override bool BecomeFirstResponder()
        {
            if (IsFirstResponder) return true;
            if (!CanBecomeFirstResponder || !Ask(ShouldBeginEditing, "textFieldShouldBeginEditing:") || !base.BecomeFirstResponder()) return false;
            UIKeyboard.Post(true, this);
            Started?.Invoke(this, EventArgs.Empty);
            TryInvokeExport(Delegate, "textFieldDidBeginEditing:", out _, this);
            SendActionForControlEvents(UIControlEvent.EditingDidBegin);
            return true;
        }

        public override bool ResignFirstResponder()
        {
            if (!IsFirstResponder) return true;
            if (!Ask(ShouldEndEditing, "textFieldShouldEndEditing:")) return false;
            base.ResignFirstResponder();
            UIKeyboard.Post(false, this);
            Ended?.Invoke(this, EventArgs.Empty);
            TryInvokeExport(Delegate, "textFieldDidEndEditing:", out _, this);
            SendActionForControlEvents(UIControlEvent.EditingDidEnd);
            return true;
        }

        // Device hook: the user replaces the whole text; returns whether the field accepted it.
        internal bool TypeText(string text)
        {
            var old = Text ?? "";
            var range = new NSRange(0, old.Length);
            bool ok = ShouldChangeCharacters != null ? ShouldChangeCharacters(this, range, text)
                : !TryInvokeExport(Delegate, "textField:shouldChangeCharactersInRange:replacementString:", out var r, this, range, text) || r is not bool b || b;
            if (!ok) return false;
            Text = text;
            SendActionForControlEvents(UIControlEvent.EditingChanged);
            return true;
        }

    }

    public delegate bool UITextViewCondition(UITextView textView);
    public delegate bool UITextViewChange(UITextView textView, NSRange range, string text);

    public interface IUITextViewDelegate : IUIScrollViewDelegate { }

    public class UITextView : UIScrollView
    {
        public UITextView() { }
        public UITextView(CGRect frame) : base(frame) { }
        public UITextView(IntPtr handle) : base(handle) { }

        string text = "";
        public virtual string Text { get => text; set => text = value ?? ""; }
        public virtual bool Editable { get; set; } = true;
        public override bool CanBecomeFirstResponder => Editable && UserInteractionEnabled;

        public new IUITextViewDelegate Delegate { get => base.Delegate as IUITextViewDelegate; set => base.Delegate = value; }
        public UITextViewCondition ShouldBeginEditing { get; set; }
        public UITextViewCondition ShouldEndEditing { get; set; }
        public UITextViewChange ShouldChangeText { get; set; }
        public event EventHandler Started;
        public event EventHandler Ended;
        public event EventHandler Changed;

        bool Ask(UITextViewCondition condition, string selector) =>
            condition != null ? condition(this) : !TryInvokeExport(Delegate, selector, out var r, this) || r is not bool b || b;

        public override bool BecomeFirstResponder()
        {
            if (IsFirstResponder) return true;
            if (!CanBecomeFirstResponder || !Ask(ShouldBeginEditing, "textViewShouldBeginEditing:") || !base.BecomeFirstResponder()) return false;
            UIKeyboard.Post(true, this);
            Started?.Invoke(this, EventArgs.Empty);
            TryInvokeExport(Delegate, "textViewDidBeginEditing:", out _, this);
            return true;
        }

        public override bool ResignFirstResponder()
        {
            if (!IsFirstResponder) return true;
            if (!Ask(ShouldEndEditing, "textViewShouldEndEditing:")) return false;
            base.ResignFirstResponder();
            UIKeyboard.Post(false, this);
            Ended?.Invoke(this, EventArgs.Empty);
            TryInvokeExport(Delegate, "textViewDidEndEditing:", out _, this);
            return true;
        }

        // Device hook: the user replaces the whole text; returns whether the view accepted it.
        internal bool TypeText(string text)
        {
            var old = Text ?? "";
            var range = new NSRange(0, old.Length);
            bool ok = ShouldChangeText != null ? ShouldChangeText(this, range, text)
                : !TryInvokeExport(Delegate, "textView:shouldChangeTextInRange:replacementText:", out var r, this, range, text) || r is not bool b || b;
            if (!ok) return false;
            Text = text;
            Changed?.Invoke(this, EventArgs.Empty);
            TryInvokeExport(Delegate, "textViewDidChange:", out _, this);
            return true;
        }
    }

    public class UISwitch : UIControl
    {
        public virtual bool On { get; set; }
    }

    public class UISlider : UIControl
    {
        /// <summary>
        /// Any float is kept here, unlike UIKit, which clamps a slider's value to its minimum and
        /// maximum (0 to 1 unless set).
        /// </summary>
        public virtual float Value { get; set; }
    }

    public class UIStepper : UIControl
    {
        /// <summary>
        /// Any double is kept here, unlike UIKit, which clamps a stepper's value to its minimum and
        /// maximum (0 to 100 unless set).
        /// </summary>
        public virtual double Value { get; set; }
    }

    public class UIPageControl : UIControl
    {
        public virtual nint Pages { get; set; }
    }

    public class UIDatePicker : UIControl
    {
        public virtual NSDate Date { get; set; } = NSDate.Now;
        public virtual UIDatePickerMode Mode { get; set; } = UIDatePickerMode.DateAndTime;
        public virtual NSDate MinimumDate { get; set; }
        public virtual NSDate MaximumDate { get; set; }
    }

    public class UIPickerView : UIView
    {
        readonly Dictionary<nint, nint> selected = new Dictionary<nint, nint>();
        public UIPickerView() { }
        public UIPickerView(CGRect frame) : base(frame) { }
        public virtual UIPickerViewModel Model { get; set; }
        public virtual bool ShowSelectionIndicator { get; set; }
        public nint RowsInComponent(nint component) => Model?.GetRowsInComponent(this, component) ?? 0;
        public virtual void Select(nint row, nint component, bool animated) => selected[component] = row;
        public virtual nint SelectedRowInComponent(nint component) => selected.TryGetValue(component, out var r) ? r : (RowsInComponent(component) > 0 ? 0 : -1);
        /// <summary>
        /// Empty body: rows are read from Model on each call anyway. UIKit's reload fetches counts
        /// and titles again for what it shows.
        /// </summary>
        public virtual void ReloadAllComponents() { }

        // Device hook: the user turns the wheel to a row; the model hears Selected.
        internal void PickRow(nint row, nint component = 0)
        {
            if (row < 0 || row >= RowsInComponent(component)) throw new ArgumentOutOfRangeException(nameof(row), $"row {row} not in 0..{RowsInComponent(component) - 1}");
            Select(row, component, false);
            Model?.Selected(this, row, component);
        }
    }

    public class UIPickerViewModel : NSObject
    {
        public virtual nint GetComponentCount(UIPickerView pickerView) => 1;
        public virtual nint GetRowsInComponent(UIPickerView pickerView, nint component) => 0;
        public virtual string GetTitle(UIPickerView pickerView, nint row, nint component) => null;
        public virtual void Selected(UIPickerView pickerView, nint row, nint component) { }
    }

    public class UIBarButtonItem : NSObject
    {
        readonly NSObject target;
        readonly Selector action;
        public UIBarButtonItem(UIBarButtonSystemItem systemItem) { SystemItem = systemItem; }
        public UIBarButtonItem(UIBarButtonSystemItem systemItem, NSObject target, Selector action) : this(systemItem) { this.target = target; this.action = action; }
        public UIBarButtonItem(string title, UIBarButtonItemStyle style, EventHandler handler) { Title = title; Style = style; if (handler != null) Clicked += handler; }
        public UIBarButtonItem(UIImage image, UIBarButtonItemStyle style, EventHandler handler) { Image = image; Style = style; if (handler != null) Clicked += handler; }
        public UIBarButtonItem(UIView customView) { CustomView = customView; }

        public UIBarButtonSystemItem? SystemItem { get; }
        public virtual string Title { get; set; }
        public virtual UIImage Image { get; set; }
        public virtual UIView CustomView { get; set; }
        public virtual UIBarButtonItemStyle Style { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual UIColor TintColor { get; set; }
        public event EventHandler Clicked;

        // Device hook: the user taps the item.
        internal void Fire()
        {
            // Enabled is not checked, so a disabled item still raises Clicked and its action,
            // unlike a tap in UIKit.
            Clicked?.Invoke(this, EventArgs.Empty);
            if (action != null && !TryInvokeExport(target, action.Name, out _, this)) TryInvokeExport(target, action.Name, out _);
        }

        public static UIBarButtonItemAppearance Appearance { get; } = new UIBarButtonItemAppearance();
        public class UIBarButtonItemAppearance
        {
            /// <summary>
            /// Empty body: the adjustment is dropped, unlike UIKit, which shifts back button titles
            /// by it.
            /// </summary>
            public void SetBackButtonTitlePositionAdjustment(UIOffset adjustment, UIBarMetrics barMetrics) { }
        }
    }

    public class UIGestureRecognizer : NSObject
    {
        readonly List<Action> targets = new List<Action>();
        public UIGestureRecognizer() { }
        public UIGestureRecognizer(Action action) { AddTarget(action); }
        public UIView View { get; internal set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool CancelsTouchesInView { get; set; } = true;
        public virtual UIGestureRecognizerState State { get; set; }
        public Func<UIGestureRecognizer, bool> ShouldBegin { get; set; }
        /// <summary>
        /// Returns null, unlike Xamarin.iOS, whose AddTarget gives back a token that RemoveTarget
        /// takes.
        /// </summary>
        public NSObject AddTarget(Action action) { if (action != null) targets.Add(action); return null; }
        protected void AddTargetWithSender<T>(Action<T> action) where T : UIGestureRecognizer { if (action != null) AddTarget(() => action((T)this)); }

        // Device hook: the gesture is recognized on its view; runs every target.
        internal bool Fire()
        {
            if (!Enabled || (ShouldBegin != null && !ShouldBegin(this))) return false;
            State = UIGestureRecognizerState.Ended;
            foreach (var t in targets.ToArray()) t();
            State = UIGestureRecognizerState.Possible;
            return true;
        }
    }

    public class UITapGestureRecognizer : UIGestureRecognizer
    {
        public UITapGestureRecognizer() { }
        public UITapGestureRecognizer(Action action) : base(action) { }
    }

    public class UISwipeGestureRecognizer : UIGestureRecognizer
    {
        public UISwipeGestureRecognizer(Action<UISwipeGestureRecognizer> action) { AddTargetWithSender(action); }
        public virtual UISwipeGestureRecognizerDirection Direction { get; set; } = UISwipeGestureRecognizerDirection.Right;
    }
}
