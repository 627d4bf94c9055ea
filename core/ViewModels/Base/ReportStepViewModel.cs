using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BraveRel.Core.ViewModels.Base
{
    // A step of a multi-step report: its fields live in the report that the steps of one form (TSteps) share, which Submit
    // posts whole; the form's first step starts a new one (Current = new ...).
    public abstract class ReportStepViewModel<TSteps> : BaseViewModel
    {
        internal static Dictionary<string, object> Current = new Dictionary<string, object>();

        protected Dictionary<string, object> Report => Current;

        protected T Get<T>([CallerMemberName] string name = null) => Report.TryGetValue(name, out var v) ? (T)v : default(T);

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            Report[name] = value;
            RaisePropertyChanged(name);
        }
    }
}
