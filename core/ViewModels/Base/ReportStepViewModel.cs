using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BraveRel.Core.ViewModels.Base
{
    // A step of a multi-step report: its fields live in the report the steps share (Report), which Submit posts whole.
    public abstract class ReportStepViewModel : BaseViewModel
    {
        protected abstract Dictionary<string, object> Report { get; }

        protected T Get<T>([CallerMemberName] string name = null) => Report.TryGetValue(name, out var v) ? (T)v : default(T);

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            Report[name] = value;
            RaisePropertyChanged(name);
        }
    }
}
