// Stand-in for UIKit's enums and small value types (Xamarin.iOS).
using System;

namespace UIKit
{
    public enum UIUserInterfaceIdiom : long { Unspecified = -1, Phone = 0, Pad = 1, TV = 2, CarPlay = 3 }
    public enum UIModalTransitionStyle : long { CoverVertical, FlipHorizontal, CrossDissolve, PartialCurl }
    public enum UIModalPresentationStyle : long { FullScreen = 0, PageSheet, FormSheet, CurrentContext, Custom, OverFullScreen, OverCurrentContext, Popover, None = -1 }
    public enum UIDatePickerMode : long { Time, Date, DateAndTime, CountDownTimer }
    public enum UIViewContentMode : long { ScaleToFill, ScaleAspectFit, ScaleAspectFill, Redraw, Center, Top, Bottom, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight }
    [Flags] public enum UIViewAutoresizing : ulong { None = 0, FlexibleLeftMargin = 1, FlexibleWidth = 2, FlexibleRightMargin = 4, FlexibleTopMargin = 8, FlexibleHeight = 16, FlexibleBottomMargin = 32, FlexibleMargins = 45, FlexibleDimensions = 18, All = 63 }
    [Flags] public enum UIViewAnimationOptions : ulong { LayoutSubviews = 1, AllowUserInteraction = 2, BeginFromCurrentState = 4, Repeat = 8, Autoreverse = 16, CurveEaseInOut = 0, CurveEaseIn = 1 << 16, CurveEaseOut = 2 << 16, CurveLinear = 3 << 16, TransitionNone = 0, TransitionCrossDissolve = 5 << 20 }
    public enum UIViewAnimationCurve : long { EaseInOut, EaseIn, EaseOut, Linear }
    public enum UIButtonType : long { Custom, RoundedRect, DetailDisclosure, InfoLight, InfoDark, ContactAdd, System = RoundedRect }
    [Flags] public enum UIControlState : ulong { Normal = 0, Highlighted = 1, Disabled = 2, Selected = 4, Focused = 8 }
    [Flags] public enum UIControlEvent : ulong
    {
        TouchDown = 1, TouchDownRepeat = 2, TouchDragInside = 4, TouchDragOutside = 8, TouchDragEnter = 16, TouchDragExit = 32,
        TouchUpInside = 64, TouchUpOutside = 128, TouchCancel = 256, ValueChanged = 4096, PrimaryActionTriggered = 8192,
        EditingDidBegin = 65536, EditingChanged = 131072, EditingDidEnd = 262144, EditingDidEndOnExit = 524288,
        AllTouchEvents = 4095, AllEditingEvents = 983040, AllEvents = 4294967295
    }
    public enum UIControlContentHorizontalAlignment : long { Center, Left, Right, Fill }
    public enum UIControlContentVerticalAlignment : long { Center, Top, Bottom, Fill }
    public enum UITextAlignment : long { Left, Center, Right, Justified, Natural }
    public enum UILineBreakMode : long { WordWrap, CharacterWrap, Clip, HeadTruncation, TailTruncation, MiddleTruncation }
    public enum UITextBorderStyle : long { None, Line, Bezel, RoundedRect }
    public enum UITextFieldViewMode : long { Never, WhileEditing, UnlessEditing, Always }
    public enum UIKeyboardType : long { Default, ASCIICapable, NumbersAndPunctuation, Url, NumberPad, PhonePad, NamePhonePad, EmailAddress, DecimalPad, Twitter, WebSearch }
    public enum UIReturnKeyType : long { Default, Go, Google, Join, Next, Route, Search, Send, Yahoo, Done, EmergencyCall, Continue }
    public enum UITextAutocorrectionType : long { Default, No, Yes }
    public enum UITextAutocapitalizationType : long { None, Words, Sentences, AllCharacters }
    public enum UITableViewCellAccessory : long { None, DisclosureIndicator, DetailDisclosureButton, Checkmark, DetailButton }
    public enum UITableViewCellStyle : long { Default, Value1, Value2, Subtitle }
    public enum UITableViewCellSelectionStyle : long { None, Blue, Gray, Default }
    public enum UITableViewCellSeparatorStyle : long { None, SingleLine, SingleLineEtched }
    public enum UITableViewStyle : long { Plain, Grouped }
    public enum UITableViewRowAnimation : long { Fade, Right, Left, Top, Bottom, None, Middle, Automatic = 100 }
    public enum UITableViewScrollPosition : long { None, Top, Middle, Bottom }
    public enum UITableViewCellEditingStyle : long { None, Delete, Insert }
    public enum UIBarButtonSystemItem : long { Done, Cancel, Edit, Save, Add, FlexibleSpace, FixedSpace, Compose, Reply, Action, Organize, Bookmarks, Search, Refresh, Stop, Camera, Trash, Play, Pause, Rewind, FastForward, Undo, Redo, PageCurl }
    public enum UIBarButtonItemStyle : long { Plain, Bordered, Done }
    public enum UIBarStyle : long { Default, Black, BlackTranslucent = 2 }
    public enum UIBarMetrics : long { Default, Compact, DefaultPrompt = 101, CompactPrompt }
    public enum UIStatusBarStyle : long { Default, LightContent, BlackOpaque = 2 }
    public enum UIPopoverArrowDirection : ulong { Up = 1, Down = 2, Left = 4, Right = 8, Any = 15, Unknown = ulong.MaxValue }
    public enum UIAlertControllerStyle : long { ActionSheet, Alert }
    public enum UIAlertActionStyle : long { Default, Cancel, Destructive }
    public enum UIAlertViewStyle : long { Default, SecureTextInput, PlainTextInput, LoginAndPasswordInput }
    [Flags] public enum UISwipeGestureRecognizerDirection : ulong { Right = 1, Left = 2, Up = 4, Down = 8 }
    public enum UIGestureRecognizerState : long { Possible, Began, Changed, Ended, Cancelled, Failed, Recognized = Ended }
    public enum UIAccessibilityScrollDirection : long { Right = 1, Left, Up, Down, Next, Previous }
    public enum UIInterfaceOrientation : long { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft = 4, LandscapeRight = 3 }
    [Flags] public enum UIInterfaceOrientationMask : ulong { Portrait = 2, LandscapeLeft = 16, LandscapeRight = 8, PortraitUpsideDown = 4, Landscape = 24, All = 30, AllButUpsideDown = 26 }
    public enum UIActivityIndicatorViewStyle : long { WhiteLarge, White, Gray }
    public enum UIImageRenderingMode : long { Automatic, AlwaysOriginal, AlwaysTemplate }
    public enum UIImageOrientation : long { Up, Down, Left, Right, UpMirrored, DownMirrored, LeftMirrored, RightMirrored }
    public enum UIScrollViewKeyboardDismissMode : long { None, OnDrag, Interactive }
    public enum UILayoutConstraintAxis : long { Horizontal, Vertical }
    public enum UIStackViewDistribution : long { Fill, FillEqually, FillProportionally, EqualSpacing, EqualCentering }
    public enum UIStackViewAlignment : long { Fill, Leading, Top = Leading, FirstBaseline, Center, Trailing, Bottom = Trailing, LastBaseline }
    public enum NSLayoutAttribute : long { NoAttribute, Left, Right, Top, Bottom, Leading, Trailing, Width, Height, CenterX, CenterY, Baseline }
    public enum NSLayoutRelation : long { LessThanOrEqual = -1, Equal, GreaterThanOrEqual }

    public struct UIEdgeInsets
    {
        public nfloat Top, Left, Bottom, Right;
        public UIEdgeInsets(nfloat top, nfloat left, nfloat bottom, nfloat right) { Top = top; Left = left; Bottom = bottom; Right = right; }
        public static readonly UIEdgeInsets Zero;
        public override string ToString() => FormattableString.Invariant($"{{{Top}, {Left}, {Bottom}, {Right}}}");
    }

    public struct UIOffset
    {
        public nfloat Horizontal, Vertical;
        public UIOffset(nfloat horizontal, nfloat vertical) { Horizontal = horizontal; Vertical = vertical; }
        public static readonly UIOffset Zero;
    }
}
