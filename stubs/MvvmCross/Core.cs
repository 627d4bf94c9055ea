// Stand-in for MvvmCross 5 Core (MvvmCross.Core.*): view models, commands, app start, view dispatching and navigation.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace MvvmCross.Core.ViewModels
{
    public class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged([CallerMemberName] string whichProperty = "") => RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));

        /// <summary>
        /// The event is always raised through MvxMainThread in this stub. In MvvmCross a subclass
        /// can override ShouldAlwaysRaiseInpcOnUserInterfaceThread to raise it on the calling
        /// thread instead.
        /// </summary>
        public virtual void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
            => MvxMainThread.Run(() => PropertyChanged?.Invoke(this, changedArgs));

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }

    public class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        static IMvxViewDispatcher Dispatcher => Mvx.Resolve<IMvxViewDispatcher>();

        protected bool ShowViewModel<TViewModel>() where TViewModel : IMvxViewModel
            => ShowViewModel(typeof(TViewModel));

        /// <summary>
        /// Only a view model type can be passed here. The MvvmCross overloads also take a parameter
        /// object and presentation values, which travel in the request.
        /// </summary>
        protected bool ShowViewModel(Type viewModelType)
            => Dispatcher.ShowViewModel(new MvxViewModelRequest(viewModelType));

        protected bool ChangePresentation(MvxPresentationHint hint) => Dispatcher.ChangePresentation(hint);

        protected bool Close(IMvxViewModel viewModel) => ChangePresentation(new MvxClosePresentationHint(viewModel));
    }

    public interface IMvxViewModel
    {
        void ViewAppearing();
        void Start();
    }

    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        /// <summary>
        /// Only ViewAppearing and Start exist in this stub. MvvmCross 5 view models also have
        /// lifecycle hooks such as ViewAppeared, ViewDisappearing and ViewDisappeared.
        /// </summary>
        public virtual void ViewAppearing() { }
        public virtual void Start() { }
    }

    /// <summary>
    /// The request carries only the view model type in this stub. The MvvmCross request also
    /// carries parameter values, presentation values and the object that made the request.
    /// </summary>
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }
        public Type ViewModelType { get; }
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(MvxViewModelRequest request);
    }

    // Constructs the view model, then Start.
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var vm = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            // Only Start follows construction in this stub. The MvvmCross loader first calls the
            // view model's Init and ReloadState methods with the request's parameter values.
            vm.Start();
            return vm;
        }
    }

    public class MvxPresentationHint { }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose) { ViewModelToClose = viewModelToClose; }
        public IMvxViewModel ViewModelToClose { get; }
    }

    // Stand-in addition: pops back to the topmost view of a view model of this type already on the stack, else shows a new one.
    public class MvxPopToViewModelPresentationHint : MvxPresentationHint
    {
        public MvxPopToViewModelPresentationHint(Type viewModelType) { ViewModelType = viewModelType; }
        public Type ViewModelType { get; }
    }

    // Stand-in addition: a new view of this view model type becomes the only view of the navigation stack.
    public class MvxRootPresentationHint : MvxPresentationHint
    {
        public MvxRootPresentationHint(Type viewModelType) { ViewModelType = viewModelType; }
        public Type ViewModelType { get; }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize() { }
    }

    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();
        void Execute();
        bool CanExecute();
    }

    public interface IMvxCommand<T> : IMvxCommand
    {
        void Execute(T parameter);
        bool CanExecute(T parameter);
    }

    public abstract class MvxCommandBase
    {
        public event EventHandler CanExecuteChanged;
        public void RaiseCanExecuteChanged() => MvxMainThread.Run(() => CanExecuteChanged?.Invoke(this, EventArgs.Empty));
        public void Execute() => Execute(null);
        public bool CanExecute() => CanExecute(null);
        public abstract void Execute(object parameter);
        public abstract bool CanExecute(object parameter);
    }

    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        readonly Action _execute;
        readonly Func<bool> _canExecute;
        public MvxCommand(Action execute, Func<bool> canExecute = null) { _execute = execute; _canExecute = canExecute; }
        public override bool CanExecute(object parameter) => _canExecute == null || _canExecute();
        public override void Execute(object parameter)
        {
            if (CanExecute(parameter)) _execute();
        }
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand<T>
    {
        readonly Action<T> _execute;
        readonly Func<T, bool> _canExecute;
        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null) { _execute = execute; _canExecute = canExecute; }
        public override bool CanExecute(object parameter) => CanExecute((T)Binding.MvxValues.MakeSafe(parameter, typeof(T)));
        public bool CanExecute(T parameter) => _canExecute == null || _canExecute(parameter);
        public override void Execute(object parameter) => Execute((T)Binding.MvxValues.MakeSafe(parameter, typeof(T)));
        public void Execute(T parameter)
        {
            if (CanExecute(parameter)) _execute(parameter);
        }
    }

    // Not runnable again while running (unless concurrent); Execute is async void, so the main loop waits for it.
    public class MvxAsyncCommand : MvxCommandBase, IMvxCommand
    {
        readonly Func<Task> _execute;
        readonly Func<bool> _canExecute;
        readonly bool _concurrent;
        int _running;
        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
        {
            _execute = execute;
            _canExecute = canExecute;
            _concurrent = allowConcurrentExecutions;
        }
        public override bool CanExecute(object parameter) => (_concurrent || _running == 0) && (_canExecute == null || _canExecute());
        public override async void Execute(object parameter) => await ExecuteAsync(parameter);
        public async Task ExecuteAsync(object parameter = null)
        {
            if (!CanExecute(parameter)) return;
            _running++;
            RaiseCanExecuteChanged();
            try { await _execute(); }
            finally
            {
                _running--;
                RaiseCanExecuteChanged();
            }
        }
    }
}

namespace MvvmCross.Core.Views
{
    using MvvmCross.Core.ViewModels;

    public interface IMvxViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void ChangePresentation(MvxPresentationHint hint);
    }

    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
        bool ChangePresentation(MvxPresentationHint hint);
    }

    // Hands requests to the registered presenter on the main thread.
    public class MvxViewDispatcher : IMvxViewDispatcher
    {
        readonly IMvxMainThreadDispatcher _main;
        public MvxViewDispatcher(IMvxMainThreadDispatcher mainThread) { _main = mainThread; }
        public bool RequestMainThreadAction(Action action, bool maskExceptions = true) => _main.RequestMainThreadAction(action, maskExceptions);
        public bool ShowViewModel(MvxViewModelRequest request) => RequestMainThreadAction(() => Mvx.Resolve<IMvxViewPresenter>().Show(request), false);
        public bool ChangePresentation(MvxPresentationHint hint) => RequestMainThreadAction(() => Mvx.Resolve<IMvxViewPresenter>().ChangePresentation(hint), false);
    }
}

namespace MvvmCross.Core.Navigation
{
    // Namespace named by usings (CustomTextFieldDropdownView, NegativeActionButton); nothing in it is called.
    internal static class MvxNavigation
    {
    }
}
