using BraveRel.Core.ViewModels;
using MvvmCross.Core.ViewModels;

namespace BraveRel.iOS
{
    /// <summary>
    /// App start.
    /// </summary>
    public class AppStart : MvxNavigatingObject, IMvxAppStart
    {
        /// <summary>
        /// Start the specified hint.
        /// </summary>
        /// <param name="hint">Hint.</param>
        public void Start(object hint = null)
        {
            // The login screen is always shown first, and the hint is ignored.
            ShowViewModel<LoginViewModel>();
        }
    }
}
