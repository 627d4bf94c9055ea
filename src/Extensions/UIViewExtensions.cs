/*
 * Two view-tree searches: down from a view to the first responder, and up from a view to the
 * nearest ancestor of a given type.
 */
using System;
using UIKit;

namespace BraveRel.iOS.Extensions
{
    /// <summary>
    /// View tree look-ups used by the keyboard handling of BaseMvxViewController.
    /// </summary>
    public static class UIViewExtensions
    {
        public static UIView FindFirstResponder(this UIView view)
        {
            if (view.IsFirstResponder)
            {
                return view;
            }
            foreach (var subview in view.Subviews)
            {
                // Searches depth-first in Subviews order. The first match ends the search, and
                // null means none was found in that branch.
                var responder = subview.FindFirstResponder();
                if (responder != null)
                {
                    return responder;
                }
            }
            return null;
        }

        public static UIView FindSuperviewOfType(this UIView view, UIView stopAt, Type type)
        {
            // Starts at the superview, so the view itself is never matched. stopAt is not checked,
            // nor is anything above it; a null stopAt walks to the top.
            for (var superview = view.Superview; superview != null && superview != stopAt; superview = superview.Superview)
            {
                if (type.IsInstanceOfType(superview))
                {
                    return superview;
                }
            }
            return null;
        }
    }
}
