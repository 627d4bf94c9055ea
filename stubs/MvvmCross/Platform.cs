// Stand-in for MvvmCross 5 Platform (MvvmCross.Platform*): the Mvx IoC container, trace, plugins and value converters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        static MvxSimpleIoCContainer C => MvxSimpleIoCContainer.Instance;
        public static T Resolve<T>() where T : class => (T)C.Resolve(typeof(T));
        public static bool TryResolve<T>(out T resolved) where T : class
        {
            var ok = C.TryResolve(typeof(T), out var o);
            resolved = o as T;
            return ok;
        }
        public static void RegisterSingleton<T>(T instance) where T : class => C.Register(typeof(T), () => instance);
        public static void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom => C.Register(typeof(TFrom), () => C.IocConstruct(typeof(TTo)));
        public static T IocConstruct<T>() where T : class => (T)C.IocConstruct(typeof(T));
        public static object IocConstruct(Type type) => C.IocConstruct(type);

        public static void Warning(string format, params object[] args) => TaggedTrace(MvxTraceLevel.Warning, "mvx", format, args);
        public static void Error(string format, params object[] args) => TaggedTrace(MvxTraceLevel.Error, "mvx", format, args);
        public static void TaggedTrace(MvxTraceLevel level, string tag, string format, params object[] args)
        {
            if (C.TryResolve(typeof(IMvxTrace), out var t))
                ((IMvxTrace)t).Trace(level, tag, format, args);
        }
    }
}

namespace MvvmCross.Platform.IoC
{
    public class MvxIoCResolveException : Exception
    {
        public MvxIoCResolveException(string message) : base(message) { }
    }

    // One container per setup run (MvxSimpleIoCContainer.Initialize), as the app's Setup makes a fresh one.
    public class MvxSimpleIoCContainer
    {
        public static MvxSimpleIoCContainer Instance { get; private set; } = new MvxSimpleIoCContainer();
        /// <summary>
        /// Each call replaces the container and drops every registration in it. In MvvmCross,
        /// Initialize returns the existing container once one has been made.
        /// </summary>
        public static MvxSimpleIoCContainer Initialize() => Instance = new MvxSimpleIoCContainer();

        readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();

        public void Register(Type type, Func<object> resolver)
        {
            lock (_resolvers) _resolvers[type] = resolver;
        }

        public bool CanResolve(Type type)
        {
            lock (_resolvers) return _resolvers.ContainsKey(type);
        }

        public bool TryResolve(Type type, out object resolved)
        {
            Func<object> f;
            lock (_resolvers) _resolvers.TryGetValue(type, out f);
            resolved = f?.Invoke();
            return f != null;
        }

        public object Resolve(Type type)
        {
            if (TryResolve(type, out var o)) return o;
            throw new MvxIoCResolveException("Failed to resolve type " + type.FullName);
        }

        // Constructor injection: the constructor with most parameters that all resolve (or have defaults).
        public object IocConstruct(Type type)
        {
            foreach (var ctor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var ps = ctor.GetParameters();
                if (!ps.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue)) continue;
                return ctor.Invoke(ps.Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue).ToArray());
            }
            throw new MvxIoCResolveException("Failed to construct " + type.FullName + ": no constructor whose parameters all resolve");
        }
    }

    // Only constructed (LinkerPleaseInclude); nothing injects through it here.
    public class MvxPropertyInjector
    {
    }
}

namespace MvvmCross.Platform.Platform
{
    public enum MvxTraceLevel { Diagnostic, Warning, Error }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, Func<string> message);
        void Trace(MvxTraceLevel level, string tag, string message);
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }
}

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }

    public static class MvxMainThread
    {
        public static void Run(Action action)
        {
            if (Mvx.TryResolve<IMvxMainThreadDispatcher>(out var d)) d.RequestMainThreadAction(action, false);
            else action();
        }
    }
}

namespace MvvmCross.Platform.Plugins
{
    public interface IMvxPlugin
    {
        void Load();
    }

    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    // Platform plugins registered for a shared loader; the loader loads each once.
    public static class MvxPluginManager
    {
        static readonly Dictionary<Type, List<Type>> Platform = new Dictionary<Type, List<Type>>();

        public static void AddPlatformPlugin(Type loader, Type plugin)
        {
            lock (Platform)
            {
                if (!Platform.TryGetValue(loader, out var l)) Platform[loader] = l = new List<Type>();
                if (!l.Contains(plugin)) l.Add(plugin);
            }
        }

        public static void EnsurePlatformPluginsLoaded(Type loader)
        {
            List<Type> plugins;
            lock (Platform) plugins = Platform.TryGetValue(loader, out var l) ? l.ToList() : new List<Type>();
            // Each setup starts a fresh container, so its plugins register again.
            foreach (var p in plugins)
                ((IMvxPlugin)Activator.CreateInstance(p)).Load();
        }
    }

    public class MvxPluginBootstrapAction<TLoader> : IMvxBootstrapAction where TLoader : IMvxPluginLoader, new()
    {
        public virtual void Run() => new TLoader().EnsureLoaded();
    }

    public class MvxLoaderPluginBootstrapAction<TLoader, TPlugin> : MvxPluginBootstrapAction<TLoader>
        where TLoader : IMvxPluginLoader, new() where TPlugin : IMvxPlugin, new()
    {
        public override void Run()
        {
            MvxPluginManager.AddPlatformPlugin(typeof(TLoader), typeof(TPlugin));
            base.Run();
        }
    }
}

namespace MvvmCross.Platform.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        /// <summary>
        /// A null value, or one not of type TFrom, gives null here without reaching the typed
        /// Convert. MvvmCross casts the value and calls Convert, so a converter with a
        /// reference-type TFrom sees null there.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is TFrom f ? Convert(f, targetType, parameter, culture) : (object)null;
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => value is TTo t ? ConvertBack(t, targetType, parameter, culture) : (object)null;
        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class MvxValueConverterRegistry
    {
        public static MvxValueConverterRegistry Instance { get; } = new MvxValueConverterRegistry();
        readonly Dictionary<string, IMvxValueConverter> _byName = new Dictionary<string, IMvxValueConverter>();

        public void AddOrOverwrite(string name, IMvxValueConverter converter)
        {
            lock (_byName) _byName[name] = converter;
        }

        public IMvxValueConverter Find(string name)
        {
            lock (_byName) return name != null && _byName.TryGetValue(name, out var c) ? c : null;
        }

        // Every concrete converter type with a parameterless constructor, named without its "ValueConverter"/"Converter" suffix.
        public void Fill(IEnumerable<Assembly> assemblies)
        {
            foreach (var t in assemblies.Distinct().SelectMany(a => a.GetTypes()))
                if (!t.IsAbstract && !t.IsGenericTypeDefinition && typeof(IMvxValueConverter).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                    AddOrOverwrite(StripSuffix(t.Name), (IMvxValueConverter)Activator.CreateInstance(t));
        }

        static string StripSuffix(string n)
            => n.EndsWith("ValueConverter") ? n.Substring(0, n.Length - 14) : n.EndsWith("Converter") ? n.Substring(0, n.Length - 9) : n;
    }
}
