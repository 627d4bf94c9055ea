using Foundation;

namespace BraveRel.iOS.CustomControls
{
    /// <summary>
    /// The visit and officer request forms' date or time dialog: DatePickerDialog under the name these forms use.
    /// </summary>
    [Register("PreRegisterDatePickerDialog")]
    public class PreRegisterDatePickerDialog : DatePickerDialog
    {
    }
}
