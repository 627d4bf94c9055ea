using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BraveRel.Core.ViewModels.Base
{
    // A step of a multi-step report: its fields live in the report that the steps of one form (TSteps) share, which Submit
    // posts whole; the form's first step starts a new one (Current = new ...).
    public abstract class ReportStepViewModel<TSteps> : BaseViewModel
    {
        internal static Dictionary<string, object> Current = new Dictionary<string, object>();
        // Per report, each step's own fields as they were at the step's first opening.
        static readonly ConditionalWeakTable<Dictionary<string, object>, Dictionary<Type, Dictionary<string, object>>> firstOpenings =
            new ConditionalWeakTable<Dictionary<string, object>, Dictionary<Type, Dictionary<string, object>>>();

        // A step opened again (Next after Previous) gets a new, empty screen: its fields start again as at its first opening,
        // so that what the screen shows is what will be sent.
        protected ReportStepViewModel()
        {
            var own = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(p => p.CanWrite).Select(p => p.Name);
            var steps = firstOpenings.GetOrCreateValue(Current);
            if (!steps.TryGetValue(GetType(), out var first))
                steps[GetType()] = own.Where(Current.ContainsKey).ToDictionary(n => n, n => Current[n]);
            else
                foreach (var name in own)
                    if (first.TryGetValue(name, out var value))
                        Current[name] = value;
                    else
                        Current.Remove(name);
        }

        protected Dictionary<string, object> Report => Current;

        protected T Get<T>([CallerMemberName] string name = null) => Report.TryGetValue(name, out var v) ? (T)v : default(T);

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            Report[name] = value;
            RaisePropertyChanged(name);
        }
    }
}
