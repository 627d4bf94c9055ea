// Stand-in for MvvmCross 5 Binding (MvvmCross.Binding.*): binding contexts, fluent binding sets, the binding engine and target bindings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;

namespace MvvmCross.Binding
{
    /// <summary>
    /// The stub lacks the OneTime and OneWayToSource modes that MvvmCross defines.
    /// </summary>
    public enum MvxBindingMode { Default, TwoWay, OneWay }

    public static class MvxValues
    {
        // Fits a value to a property type: as is, ToString for text, conversion operators, enums, then Convert.ChangeType.
        public static object MakeSafe(object value, Type type)
        {
            var u = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || (value is string e && e.Length == 0 && u != type))
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(string)) return value.ToString();
            var op = u.GetMethods(BindingFlags.Static | BindingFlags.Public).Concat(value.GetType().GetMethods(BindingFlags.Static | BindingFlags.Public))
                .FirstOrDefault(m => (m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == u && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (op != null) return op.Invoke(null, new[] { value });
            if (u.IsEnum) return value is string s ? Enum.Parse(u, s, true) : Enum.ToObject(u, value);
            try { return Convert.ChangeType(value, u, CultureInfo.CurrentCulture); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return type.IsValueType && u == type ? Activator.CreateInstance(type) : null;
            }
        }

        public static PropertyInfo Property(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }

        // "a.b" from x => x.a.b (boxing conversions ignored); "" for x => x.
        public static string PathOf(LambdaExpression expression)
        {
            var names = new List<string>();
            var e = expression.Body;
            while (e is UnaryExpression u) e = u.Operand;
            for (; e is MemberExpression m; e = m.Expression) names.Insert(0, m.Member.Name);
            if (!(e is ParameterExpression)) throw new ArgumentException("Binding path must be a property chain: " + expression);
            return string.Join(".", names);
        }

        // Subscribes an action to an event of any EventHandler-like (sender, args) or Action type.
        public static Delegate Subscribe(object target, EventInfo info, Action action)
        {
            var d = info.EventHandlerType == typeof(Action) ? action
                : Delegate.CreateDelegate(info.EventHandlerType, new Handler(action), typeof(Handler).GetMethod(nameof(Handler.On)));
            info.AddEventHandler(target, d);
            return d;
        }

        class Handler
        {
            readonly Action _action;
            public Handler(Action action) { _action = action; }
            public void On(object sender, EventArgs args) => _action();
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    public abstract class MvxTargetBinding : IDisposable
    {
        protected MvxTargetBinding(object target) { Target = target; }
        public object Target { get; }
        public virtual Type TargetType => typeof(object);
        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
        public event Action<object> ValueChanged;
        public abstract void SetValue(object value);
        public virtual void SubscribeToEvents() { }
        protected void FireValueChanged(object value) => ValueChanged?.Invoke(value);
        public virtual void Dispose() { }
    }

    public class MvxPropertyInfoTargetBinding : MvxTargetBinding
    {
        protected readonly PropertyInfo Property;
        public MvxPropertyInfoTargetBinding(object target, PropertyInfo property) : base(target) { Property = property; }
        public override Type TargetType => Property.PropertyType;
        public override void SetValue(object value)
        {
            value = MvxValues.MakeSafe(value, Property.PropertyType);
            if (!Equals(Property.GetValue(Target), value)) Property.SetValue(Target, value);
        }
    }

    // Two-way: a property whose changes the named events report (e.g. Text / EditingChanged, EditingDidEnd).
    public class MvxPropertyEventTargetBinding : MvxPropertyInfoTargetBinding
    {
        readonly EventInfo[] _events;
        readonly List<Delegate> _handlers = new List<Delegate>();
        public MvxPropertyEventTargetBinding(object target, string property, params string[] eventNames)
            : base(target, MvxValues.Property(target.GetType(), property)) { _events = eventNames.Select(target.GetType().GetEvent).ToArray(); }
        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;
        public override void SubscribeToEvents()
        {
            foreach (var e in _events) _handlers.Add(MvxValues.Subscribe(Target, e, () => FireValueChanged(Property.GetValue(Target))));
        }
        public override void Dispose()
        {
            for (var i = 0; i < _handlers.Count; i++) _events[i].RemoveEventHandler(Target, _handlers[i]);
        }
    }

    // An event (TouchUpInside, Clicked) runs the bound command when it can execute; Enabled follows CanExecute.
    public class MvxEventCommandTargetBinding : MvxTargetBinding
    {
        readonly EventInfo _event;
        readonly Delegate _handler;
        readonly PropertyInfo _enabled;
        ICommand _command;
        public MvxEventCommandTargetBinding(object target, string eventName) : base(target)
        {
            _event = target.GetType().GetEvent(eventName);
            _enabled = MvxValues.Property(target.GetType(), "Enabled");
            _handler = MvxValues.Subscribe(target, _event, () =>
            {
                if (_command != null && _command.CanExecute(null)) _command.Execute(null);
            });
        }
        public override Type TargetType => typeof(ICommand);
        public override void SetValue(object value)
        {
            if (_command != null) _command.CanExecuteChanged -= OnCanExecuteChanged;
            _command = value as ICommand;
            if (_command != null) _command.CanExecuteChanged += OnCanExecuteChanged;
            OnCanExecuteChanged(null, EventArgs.Empty);
        }
        void OnCanExecuteChanged(object sender, EventArgs e) => _enabled?.SetValue(Target, _command != null && _command.CanExecute(null));
        public override void Dispose()
        {
            _event.RemoveEventHandler(Target, _handler);
            SetValue(null);
        }
    }

    // Target bindings by (target type, property name), looked up along the target's base types; a default name per type.
    // Unregistered names fall back to a settable property, or an event that runs a command.
    public class MvxTargetBindingFactoryRegistry
    {
        public static MvxTargetBindingFactoryRegistry Instance { get; } = new MvxTargetBindingFactoryRegistry();
        readonly Dictionary<(Type, string), Func<object, MvxTargetBinding>> _factories = new Dictionary<(Type, string), Func<object, MvxTargetBinding>>();
        readonly Dictionary<Type, string> _defaults = new Dictionary<Type, string>();

        public void RegisterFactory(Type targetType, string name, Func<object, MvxTargetBinding> factory, bool isDefault = false)
        {
            lock (_factories)
            {
                _factories[(targetType, name)] = factory;
                if (isDefault) _defaults[targetType] = name;
            }
        }

        public void RegisterDefaultName(Type targetType, string name)
        {
            lock (_factories) _defaults[targetType] = name;
        }

        public MvxTargetBinding Create(object target, string name)
        {
            lock (_factories)
            {
                for (var t = target.GetType(); name == null && t != null; t = t.BaseType) _defaults.TryGetValue(t, out name);
                if (name == null) throw new InvalidOperationException("MvxBind: no default binding property for " + target.GetType().Name);
                for (var t = target.GetType(); t != null; t = t.BaseType)
                    if (_factories.TryGetValue((t, name), out var f)) return f(target);
            }
            var p = MvxValues.Property(target.GetType(), name);
            if (p != null && p.CanWrite) return new MvxPropertyInfoTargetBinding(target, p);
            if (target.GetType().GetEvent(name) != null) return new MvxEventCommandTargetBinding(target, name);
            throw new InvalidOperationException("MvxBind: " + target.GetType().Name + " has no bindable " + name);
        }
    }
}

namespace MvvmCross.Binding.Bindings
{
    // Source path (a.b.c) on the data context to a target binding, through an optional converter.
    public class MvxFullBinding : IDisposable
    {
        readonly MvxTargetBinding _target;
        readonly string[] _path;
        readonly IMvxValueConverter _converter;
        readonly object _parameter;
        readonly MvxBindingMode _mode;
        readonly List<(INotifyPropertyChanged, PropertyChangedEventHandler)> _subscriptions = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        object _dataContext;
        bool _updatingSource;

        public MvxFullBinding(MvxTargetBinding target, string path, IMvxValueConverter converter, object parameter, MvxBindingMode mode)
        {
            _target = target;
            _path = string.IsNullOrEmpty(path) || path == "." ? new string[0] : path.Split('.');
            _converter = converter;
            _parameter = parameter;
            _mode = mode == MvxBindingMode.Default ? target.DefaultMode : mode;
            if (_mode == MvxBindingMode.TwoWay)
            {
                _target.ValueChanged += OnTargetChanged;
                _target.SubscribeToEvents();
            }
        }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                Resubscribe();
                UpdateTarget();
            }
        }

        void Resubscribe()
        {
            Unsubscribe();
            var o = _dataContext;
            for (var i = 0; o != null && i < _path.Length; i++)
            {
                if (o is INotifyPropertyChanged n)
                {
                    var name = _path[i];
                    PropertyChangedEventHandler h = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name) OnSourceChanged();
                    };
                    n.PropertyChanged += h;
                    _subscriptions.Add((n, h));
                }
                if (i < _path.Length - 1) o = MvxValues.Property(o.GetType(), _path[i])?.GetValue(o);
            }
        }

        void Unsubscribe()
        {
            foreach (var (n, h) in _subscriptions) n.PropertyChanged -= h;
            _subscriptions.Clear();
        }

        void OnSourceChanged()
        {
            if (_updatingSource) return;
            Resubscribe();
            UpdateTarget();
        }

        // Walks to the object holding the last path step; false when the context or a step is missing.
        bool TryGetLeaf(out object leaf, out PropertyInfo property)
        {
            leaf = _dataContext;
            property = null;
            for (var i = 0; leaf != null && i < _path.Length; i++)
            {
                property = MvxValues.Property(leaf.GetType(), _path[i]);
                if (property == null)
                {
                    Mvx.Warning("MvxBind: no property {0} on {1}", _path[i], leaf.GetType().Name);
                    return false;
                }
                if (i < _path.Length - 1) leaf = property.GetValue(leaf);
            }
            return leaf != null;
        }

        void UpdateTarget()
        {
            if (!TryGetLeaf(out var leaf, out var property)) return;
            var value = property == null ? leaf : property.GetValue(leaf);
            if (_converter != null) value = _converter.Convert(value, _target.TargetType, _parameter, CultureInfo.CurrentUICulture);
            try { _target.SetValue(value); }
            catch (Exception ex) { Mvx.Error("MvxBind: setting {0} failed: {1}", _target.Target.GetType().Name, ex.Message); }
        }

        void OnTargetChanged(object value)
        {
            if (!TryGetLeaf(out var leaf, out var property) || property == null || !property.CanWrite) return;
            if (_converter != null) value = _converter.ConvertBack(value, property.PropertyType, _parameter, CultureInfo.CurrentUICulture);
            _updatingSource = true;
            try { property.SetValue(leaf, MvxValues.MakeSafe(value, property.PropertyType)); }
            finally { _updatingSource = false; }
        }

        public void Dispose()
        {
            Unsubscribe();
            _target.ValueChanged -= OnTargetChanged;
            _target.Dispose();
        }
    }
}

namespace MvvmCross.Binding.BindingContext
{
    using MvvmCross.Binding.Bindings;

    public interface IMvxDataConsumer
    {
        object DataContext { get; set; }
    }

    public interface IMvxBindingContext : IMvxDataConsumer
    {
        void DelayBind(Action action);
        void RegisterBinding(object target, MvxFullBinding binding);
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    // Keeps its bindings and gives each the new DataContext; delayed binds run once, on the first DataContext set.
    public class MvxBindingContext : IMvxBindingContext, IDisposable
    {
        readonly List<MvxFullBinding> _bindings = new List<MvxFullBinding>();
        readonly List<Action> _delayed = new List<Action>();
        object _dataContext;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                if (ReferenceEquals(_dataContext, value)) return;
                _dataContext = value;
                var delayed = _delayed.ToList();
                _delayed.Clear();
                delayed.ForEach(a => a());
                foreach (var b in _bindings.ToList()) b.DataContext = value;
            }
        }

        public void DelayBind(Action action)
        {
            if (_dataContext != null) action();
            else _delayed.Add(action);
        }

        public void RegisterBinding(object target, MvxFullBinding binding)
        {
            _bindings.Add(binding);
            binding.DataContext = _dataContext;
        }

        public void ClearAllBindings()
        {
            _bindings.ForEach(b => b.Dispose());
            _bindings.Clear();
        }

        public virtual void Dispose() => ClearAllBindings();
    }

    /// <summary>
    /// The stub adds nothing to MvxBindingContext, so a new DataContext and its bindings are
    /// applied synchronously on the caller's thread, while the MvvmCross class can do that work in
    /// a task.
    /// </summary>
    public class MvxTaskBasedBindingContext : MvxBindingContext
    {
    }

    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : class, IMvxBindingContextOwner
    {
        readonly TOwner _owner;
        readonly List<Action> _descriptions = new List<Action>();
        public MvxFluentBindingDescriptionSet(TOwner owner) { _owner = owner; }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target) where TTarget : class
        {
            var d = new MvxFluentBindingDescription<TTarget, TSource>(_owner, target);
            _descriptions.Add(d.Apply);
            return d;
        }

        public void Apply()
        {
            foreach (var d in _descriptions) d();
            _descriptions.Clear();
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource> where TTarget : class
    {
        readonly IMvxBindingContextOwner _owner;
        readonly TTarget _target;
        string _targetName, _sourcePath, _converterName;
        object _parameter;

        public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target) { _owner = owner; _target = target; }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty) => For(MvxValues.PathOf(targetProperty));
        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName) { _targetName = targetPropertyName; return this; }
        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty) => To(MvxValues.PathOf(sourceProperty));
        public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePath) { _sourcePath = sourcePath; return this; }
        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
        {
            _converterName = converterName;
            _parameter = converterParameter;
            return this;
        }

        public void Apply()
        {
            if (_target == null) throw new InvalidOperationException("MvxBind: null target for " + typeof(TTarget).Name + " bound to " + _sourcePath + " (outlet not connected?)");
            var converter = _converterName == null ? null : MvxValueConverterRegistry.Instance.Find(_converterName)
                ?? throw new InvalidOperationException("MvxBind: no value converter named " + _converterName);
            var binding = new MvxFullBinding(MvxTargetBindingFactoryRegistry.Instance.Create(_target, _targetName), _sourcePath, converter, _parameter, MvxBindingMode.Default);
            _owner.BindingContext.RegisterBinding(_target, binding);
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner) where TOwner : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);

        public static void DelayBind(this IMvxBindingContextOwner owner, Action action) => owner.BindingContext.DelayBind(action);
    }
}

namespace MvvmCross.Binding.Views
{
    using MvvmCross.Binding.BindingContext;

    // A view whose DataContext is its binding context's (view controllers, cells).
    public interface IMvxBindable : IMvxBindingContextOwner, IMvxDataConsumer
    {
    }
}
