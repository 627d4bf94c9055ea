/*
 * A plain class whose only member is a parameterless constructor.
 */
using Foundation;
using UIKit;

namespace BraveRel.iOS.CustomViews
{
    public class CustomPickerViewDelegate
    {
        public CustomPickerViewDelegate()
        {
        }
    }
}
