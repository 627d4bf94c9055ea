// Stand-in for UIKit's enums and small value types (Xamarin.iOS): the values the app uses, with iOS's numbers.
using System;

namespace UIKit
{
    public enum UIUserInterfaceIdiom : long { Phone = 0, Pad = 1 }
    public enum UIModalTransitionStyle : long { CoverVertical, CrossDissolve = 2 }
    public enum UIModalPresentationStyle : long { FullScreen = 0, PageSheet = 1, Custom = 4, OverFullScreen = 5, Popover = 7 }
    public enum UIDatePickerMode : long { Time, Date, DateAndTime }
    public enum UIViewContentMode : long { ScaleToFill, ScaleAspectFit, ScaleAspectFill, Center = 4 }
    [Flags] public enum UIViewAutoresizing : ulong { None = 0, FlexibleWidth = 2, FlexibleHeight = 16, FlexibleBottomMargin = 32 }
    [Flags] public enum UIViewAnimationOptions : ulong { BeginFromCurrentState = 4, CurveEaseOut = 2 << 16 }
    public enum UIViewAnimationCurve : long { EaseInOut }
    public enum UIButtonType : long { Custom, System }
    /// <summary>
    /// UIKit defines more members, such as Focused. As with any .NET enum, a value holding bits not
    /// named here formats as a number.
    /// </summary>
    [Flags] public enum UIControlState : ulong { Normal = 0, Highlighted = 1, Disabled = 2, Selected = 4 }
    [Flags] public enum UIControlEvent : ulong { TouchDown = 1, TouchUpInside = 64, ValueChanged = 4096, EditingDidBegin = 65536, EditingChanged = 131072, EditingDidEnd = 262144 }
    public enum UIControlContentHorizontalAlignment : long { Center, Left }
    public enum UITextAlignment : long { Left, Center }
    public enum UITextBorderStyle : long { None, Line, RoundedRect = 3 }
    public enum UITextFieldViewMode : long { Never, Always = 3 }
    public enum UIKeyboardType : long { Default, PhonePad = 5 }
    public enum UITableViewCellAccessory : long { None, Checkmark = 3 }
    public enum UITableViewCellStyle : long { Default }
    public enum UIBarButtonSystemItem : long { Done, Cancel, FlexibleSpace = 5, Bookmarks = 11 }
    public enum UIBarButtonItemStyle : long { Plain, Done = 2 }
    public enum UIBarStyle : long { Default }
    public enum UIBarMetrics : long { Default }
    public enum UIPopoverArrowDirection : ulong { Any = 15 }
    public enum UIAlertControllerStyle : long { ActionSheet, Alert }
    public enum UIAlertActionStyle : long { Default }
    [Flags] public enum UISwipeGestureRecognizerDirection : ulong { Right = 1, Left = 2 }
    public enum UIGestureRecognizerState : long { Possible, Ended = 3 }
    public enum UIAccessibilityScrollDirection : long { Down = 4 }
    public enum UIInterfaceOrientation : long { Portrait = 1, LandscapeRight = 3, LandscapeLeft = 4 }
    public enum UIImageOrientation : long { Up }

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
    }
}
