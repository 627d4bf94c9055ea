// Stand-in for UIKit's tables and collections (Xamarin.iOS): a table asks its source for sections, rows and cells.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class NSIndexPath : NSObject, IComparable<NSIndexPath>
    {
        NSIndexPath(nint row, nint section) { Row = (int)row; Section = (int)section; }
        public static NSIndexPath FromRowSection(nint row, nint section) => new NSIndexPath(row, section);
        public static NSIndexPath FromItemSection(nint item, nint section) => new NSIndexPath(item, section);
        // int rather than nint: the app indexes lists with indexPath.Row, as the 32-bit reference assemblies allowed.
        public int Row { get; }
        public int Item => Row;
        public int Section { get; }
        public int CompareTo(NSIndexPath other) => Section != other.Section ? Section.CompareTo(other.Section) : Row.CompareTo(other.Row);
        public override bool Equals(object obj) => obj is NSIndexPath p && p.Row == Row && p.Section == Section;
        public override int GetHashCode() => HashCode.Combine(Row, Section);
        public override string ToString() => $"{Section}.{Row}";
    }

    public class UITableViewSource : NSObject
    {
        public UITableViewSource() { }
        public UITableViewSource(IntPtr handle) : base(handle) { }
        public virtual nint NumberOfSections(UITableView tableView) => 1;
        public virtual nint RowsInSection(UITableView tableview, nint section) => 0;
        public virtual UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath) => null;
        public virtual void RowSelected(UITableView tableView, NSIndexPath indexPath) { }
        public virtual void RowDeselected(UITableView tableView, NSIndexPath indexPath) { }
        public virtual NSIndexPath WillSelectRow(UITableView tableView, NSIndexPath indexPath) => indexPath;
        public virtual nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath) => tableView.RowHeight;
        public virtual nfloat EstimatedHeight(UITableView tableView, NSIndexPath indexPath) => tableView.EstimatedRowHeight;
        public virtual nfloat GetHeightForHeader(UITableView tableView, nint section) => tableView.SectionHeaderHeight;
        public virtual nfloat GetHeightForFooter(UITableView tableView, nint section) => tableView.SectionFooterHeight;
        public virtual string TitleForHeader(UITableView tableView, nint section) => null;
        public virtual string TitleForFooter(UITableView tableView, nint section) => null;
        public virtual UIView GetViewForHeader(UITableView tableView, nint section) => null;
        public virtual UIView GetViewForFooter(UITableView tableView, nint section) => null;
        public virtual bool CanEditRow(UITableView tableView, NSIndexPath indexPath) => false;
        public virtual void CommitEditingStyle(UITableView tableView, UITableViewCellEditingStyle editingStyle, NSIndexPath indexPath) { }
        public virtual void WillDisplay(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath) { }
        public virtual void Scrolled(UIScrollView scrollView) { }
    }

    public class UITableViewCell : UIView
    {
        UIView contentView;
        UILabel textLabel, detailTextLabel;
        UIImageView imageView;
        public UITableViewCell() : this(UITableViewCellStyle.Default, (string)null) { }
        public UITableViewCell(CGRect frame) : base(frame) { }
        public UITableViewCell(IntPtr handle) : base(handle) { }
        public UITableViewCell(UITableViewCellStyle style, string reuseIdentifier) : base(new CGRect(0, 0, 320, 44)) { Style = style; ReuseIdentifier = reuseIdentifier; }
        public UITableViewCell(UITableViewCellStyle style, NSString reuseIdentifier) : this(style, reuseIdentifier?.ToString()) { }
        public UITableViewCellStyle Style { get; }
        public string ReuseIdentifier { get; internal set; }
        public UIView ContentView
        {
            get { if (contentView == null) { contentView = new UIView(Bounds); InsertSubview(contentView, 0); } return contentView; }
            internal set { contentView?.RemoveFromSuperview(); contentView = value; if (value != null) InsertSubview(value, 0); }
        }
        public UILabel TextLabel { get { if (textLabel == null) { textLabel = new UILabel(); ContentView.AddSubview(textLabel); } return textLabel; } }
        public UILabel DetailTextLabel
        {
            get { if (detailTextLabel == null && Style != UITableViewCellStyle.Default) { detailTextLabel = new UILabel(); ContentView.AddSubview(detailTextLabel); } return detailTextLabel; }
        }
        public UIImageView ImageView { get { if (imageView == null) { imageView = new UIImageView(); ContentView.InsertSubview(imageView, 0); } return imageView; } }
        public virtual UITableViewCellAccessory Accessory { get; set; }
        public virtual UIView AccessoryView { get; set; }
        public virtual UITableViewCellSelectionStyle SelectionStyle { get; set; } = UITableViewCellSelectionStyle.Default;
        public virtual UIView SelectedBackgroundView { get; set; }
        public virtual UIView BackgroundView { get; set; }
        public virtual UIEdgeInsets SeparatorInset { get; set; }
        public virtual bool Selected { get; set; }
        public virtual bool Highlighted { get; set; }
        public virtual void SetSelected(bool selected, bool animated) => Selected = selected;
        public virtual void SetHighlighted(bool highlighted, bool animated) => Highlighted = highlighted;
        public virtual void PrepareForReuse() { }
    }

    public partial class UITableView : UIScrollView
    {
        readonly Dictionary<string, Func<UITableViewCell>> factories = new Dictionary<string, Func<UITableViewCell>>();
        NSIndexPath selected;
        public UITableView() { }
        public UITableView(CGRect frame) : base(frame) { }
        public UITableView(IntPtr handle) : base(handle) { }
        public UITableView(CGRect frame, UITableViewStyle style) : base(frame) { Style = style; }
        public UITableViewStyle Style { get; }
        public virtual UITableViewSource Source { get; set; }
        public virtual nfloat RowHeight { get; set; } = 44;
        public virtual nfloat EstimatedRowHeight { get; set; }
        public virtual nfloat SectionHeaderHeight { get; set; } = 28;
        public virtual nfloat SectionFooterHeight { get; set; } = 28;
        public virtual UIColor SeparatorColor { get; set; }
        public virtual UITableViewCellSeparatorStyle SeparatorStyle { get; set; } = UITableViewCellSeparatorStyle.SingleLine;
        public virtual UIEdgeInsets SeparatorInset { get; set; }
        public virtual UIView TableHeaderView { get; set; }
        public virtual UIView TableFooterView { get; set; }
        public virtual UIView BackgroundView { get; set; }
        public virtual bool AllowsSelection { get; set; } = true;
        public virtual bool AllowsMultipleSelection { get; set; }
        public virtual bool Editing { get; set; }
        public nint ReloadCount { get; private set; }
        public NSIndexPath IndexPathForSelectedRow => selected;

        public virtual void ReloadData() { ReloadCount++; selected = null; }
        public void ReloadRows(NSIndexPath[] atIndexPaths, UITableViewRowAnimation withRowAnimation) => ReloadCount++;
        public void ReloadSections(NSIndexSet sections, UITableViewRowAnimation withRowAnimation) => ReloadCount++;
        public void InsertRows(NSIndexPath[] atIndexPaths, UITableViewRowAnimation withRowAnimation) => ReloadCount++;
        public void DeleteRows(NSIndexPath[] atIndexPaths, UITableViewRowAnimation withRowAnimation) => ReloadCount++;
        public void BeginUpdates() { }
        public void EndUpdates() => ReloadCount++;
        public nint NumberOfSections() => Source?.NumberOfSections(this) ?? 0;
        public nint NumberOfRowsInSection(nint section) => Source?.RowsInSection(this, section) ?? 0;
        public UITableViewCell CellAt(NSIndexPath indexPath) => Source?.GetCell(this, indexPath);
        public void SelectRow(NSIndexPath indexPath, bool animated, UITableViewScrollPosition scrollPosition) => selected = indexPath;
        public void DeselectRow(NSIndexPath indexPath, bool animated) { if (Equals(selected, indexPath)) selected = null; }
        public void ScrollToRow(NSIndexPath indexPath, UITableViewScrollPosition atScrollPosition, bool animated) { }
        public void SetEditing(bool editing, bool animated) => Editing = editing;

        public void RegisterClassForCellReuse(Type cellType, string reuseIdentifier) =>
            factories[reuseIdentifier] = () => (UITableViewCell)(cellType.GetConstructor(new[] { typeof(IntPtr) }) != null ? Activator.CreateInstance(cellType, IntPtr.Zero) : Activator.CreateInstance(cellType));
        public void RegisterClassForCellReuse(Type cellType, NSString reuseIdentifier) => RegisterClassForCellReuse(cellType, reuseIdentifier.ToString());
        // Device hook: how a nib-registered identifier makes its cell (device's RegisterNibForCellReuse fills this).
        internal void RegisterCellFactory(string reuseIdentifier, Func<UITableViewCell> factory) => factories[reuseIdentifier] = factory;

        public UITableViewCell DequeueReusableCell(string identifier)
        {
            if (identifier == null || !factories.TryGetValue(identifier, out var make)) return null;
            var cell = make();
            cell.ReuseIdentifier = identifier;
            return cell;
        }
        public UITableViewCell DequeueReusableCell(NSString identifier) => DequeueReusableCell(identifier?.ToString());
        public UITableViewCell DequeueReusableCell(string identifier, NSIndexPath indexPath) =>
            DequeueReusableCell(identifier) ?? throw new InvalidOperationException($"unable to dequeue a cell with identifier {identifier} - must register a nib or a class for the identifier");
        public UITableViewCell DequeueReusableCell(NSString identifier, NSIndexPath indexPath) => DequeueReusableCell(identifier?.ToString(), indexPath);

        // Device hook: the user taps a row; the source hears WillSelectRow and RowSelected.
        internal bool TapRow(NSIndexPath indexPath)
        {
            if (Source == null || !AllowsSelection) return false;
            var ip = Source.WillSelectRow(this, indexPath);
            if (ip == null) return false;
            if (selected != null && !selected.Equals(ip)) Source.RowDeselected(this, selected);
            selected = ip;
            Source.RowSelected(this, ip);
            return true;
        }
    }

    public class NSIndexSet : NSObject
    {
        readonly nuint[] items;
        public NSIndexSet(nuint value) { items = new[] { value }; }
        public static NSIndexSet FromIndex(nint index) => new NSIndexSet((nuint)index);
        public nuint Count => (nuint)items.Length;
    }

    public class UICollectionViewCell : UIView
    {
        UIView contentView;
        public UICollectionViewCell() { }
        public UICollectionViewCell(CGRect frame) : base(frame) { }
        public UICollectionViewCell(IntPtr handle) : base(handle) { }
        public UIView ContentView { get { if (contentView == null) { contentView = new UIView(Bounds); InsertSubview(contentView, 0); } return contentView; } }
        public virtual bool Selected { get; set; }
    }

    public class UICollectionView : UIScrollView
    {
        public UICollectionView() { }
        public UICollectionView(CGRect frame) : base(frame) { }
        public UICollectionView(IntPtr handle) : base(handle) { }
        public virtual void ReloadData() { }
    }
}
