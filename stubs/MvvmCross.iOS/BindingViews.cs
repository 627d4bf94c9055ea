// Stand-in for MvvmCross 5's iOS binding views (MvvmCross.Binding.iOS.Views): table sources, bindable cells, picker model, UIKit target bindings.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Views;
using MvvmCross.Platform.Core;
using UIKit;

namespace MvvmCross.Binding.iOS.Views
{
    // Rows are the ItemsSource items; each cell gets its item as DataContext; selection runs SelectionChangedCommand with the item.
    public abstract class MvxTableViewSource : UITableViewSource
    {
        IEnumerable _itemsSource;

        protected MvxTableViewSource(UITableView tableView) { TableView = tableView; }

        protected UITableView TableView { get; }
        public ICommand SelectionChangedCommand { get; set; }

        public virtual IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (ReferenceEquals(_itemsSource, value)) return;
                if (_itemsSource is INotifyCollectionChanged old) old.CollectionChanged -= OnCollectionChanged;
                _itemsSource = value;
                if (value is INotifyCollectionChanged now) now.CollectionChanged += OnCollectionChanged;
                ReloadTableData();
            }
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => MvxMainThread.Run(ReloadTableData);

        public virtual void ReloadTableData() => TableView.ReloadData();

        protected virtual object GetItemAt(NSIndexPath indexPath) => ItemsSource?.Cast<object>().ElementAtOrDefault(indexPath.Row);

        public override nint RowsInSection(UITableView tableview, nint section) => ItemsSource?.Cast<object>().Count() ?? 0;

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var item = GetItemAt(indexPath);
            var cell = GetOrCreateCellFor(tableView, indexPath, item);
            if (cell is IMvxDataConsumer bindable) bindable.DataContext = item;
            return cell;
        }

        protected abstract UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item);

        /// <summary>
        /// This stub only runs SelectionChangedCommand, while MvvmCross's table source also sets
        /// SelectedItem and raises SelectedItemChanged.
        /// </summary>
        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            var item = GetItemAt(indexPath);
            var command = SelectionChangedCommand;
            if (command != null && command.CanExecute(item)) command.Execute(item);
        }
    }

    // Cells come from the xib nibName, registered with the table under cellIdentifier.
    public class MvxSimpleTableViewSource : MvxTableViewSource
    {
        public MvxSimpleTableViewSource(UITableView tableView, string nibName, string cellIdentifier = null) : base(tableView)
        {
            CellIdentifier = cellIdentifier ?? "CellId" + nibName;
            tableView.RegisterNibForCellReuse(UINib.FromName(nibName, NSBundle.MainBundle), CellIdentifier);
        }

        public string CellIdentifier { get; }

        protected override UITableViewCell GetOrCreateCellFor(UITableView tableView, NSIndexPath indexPath, object item)
            => tableView.DequeueReusableCell(CellIdentifier, indexPath);
    }

    public class MvxTableViewCell : UITableViewCell, IMvxBindable
    {
        IMvxBindingContext _bindingContext;

        public MvxTableViewCell() { }
        public MvxTableViewCell(IntPtr handle) : base(handle) { }

        public IMvxBindingContext BindingContext
        {
            get => _bindingContext ??= new MvxBindingContext();
            set => _bindingContext = value;
        }
        public object DataContext { get => BindingContext.DataContext; set => BindingContext.DataContext = value; }
    }

    // One column of ItemsSource items shown by ToString.
    public class MvxPickerViewModel : UIPickerViewModel
    {
        readonly UIPickerView _pickerView;
        IEnumerable _itemsSource;

        /// <summary>
        /// Unlike MvvmCross's picker model, this stub has no SelectedItem or SelectedItemChanged
        /// and does not override Selected, so picking a row reports nothing.
        /// </summary>
        public MvxPickerViewModel(UIPickerView pickerView) { _pickerView = pickerView; }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                _itemsSource = value;
                _pickerView.ReloadAllComponents();
            }
        }

        public override nint GetRowsInComponent(UIPickerView pickerView, nint component) => ItemsSource?.Cast<object>().Count() ?? 0;
        public override string GetTitle(UIPickerView pickerView, nint row, nint component) => ItemsSource?.Cast<object>().ElementAtOrDefault((int)row)?.ToString();
    }
}

namespace MvvmCross.Binding.iOS
{
    using MvvmCross.Binding.iOS.Views;

    // Default and named target bindings of UIKit controls.
    public static class MvxIosBindingBuilder
    {
        /// <summary>
        /// Registers only these few bindings; MvvmCross registers many more UIKit targets, such as
        /// UISwitch On.
        /// </summary>
        public static void FillTargetFactories(MvxTargetBindingFactoryRegistry r)
        {
            r.RegisterFactory(typeof(UITextField), "Text", t => new MvxPropertyEventTargetBinding(t, "Text", "EditingChanged", "EditingDidEnd"), true);
            r.RegisterFactory(typeof(UITextView), "Text", t => new MvxPropertyEventTargetBinding(t, "Text", "Changed"), true);
            r.RegisterDefaultName(typeof(UILabel), "Text");
            r.RegisterFactory(typeof(UIButton), "TouchUpInside", t => new MvxEventCommandTargetBinding(t, "TouchUpInside"), true);
            r.RegisterFactory(typeof(UIBarButtonItem), "Clicked", t => new MvxEventCommandTargetBinding(t, "Clicked"), true);
            r.RegisterDefaultName(typeof(UIImageView), "Image");
            r.RegisterFactory(typeof(UIDatePicker), "Date", t => new MvxPropertyEventTargetBinding(t, "Date", "ValueChanged"), true);
            r.RegisterDefaultName(typeof(MvxTableViewSource), "ItemsSource");
            r.RegisterDefaultName(typeof(MvxPickerViewModel), "ItemsSource");
        }
    }
}
