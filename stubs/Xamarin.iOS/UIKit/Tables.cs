// Stand-in for UIKit's tables (Xamarin.iOS): a table asks its source for sections, rows and cells.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public class NSIndexPath : NSObject
    {
        NSIndexPath(nint row, nint section) { Row = (int)row; Section = (int)section; }
        public static NSIndexPath FromRowSection(nint row, nint section) => new NSIndexPath(row, section);
        // int rather than nint: the app indexes lists with indexPath.Row, as the 32-bit reference assemblies allowed.
        public int Row { get; }
        public int Section { get; }
        public override bool Equals(object obj) => obj is NSIndexPath p && p.Row == Row && p.Section == Section;
        public override int GetHashCode() => HashCode.Combine(Row, Section);
        public override string ToString() => $"{Section}.{Row}";
    }

    public class UITableViewSource : NSObject
    {
        public UITableViewSource() { }
        public virtual nint NumberOfSections(UITableView tableView) => 1;
        public virtual nint RowsInSection(UITableView tableview, nint section) => 0;
        public virtual UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath) => null;
        public virtual void RowSelected(UITableView tableView, NSIndexPath indexPath) { }
        public virtual NSIndexPath WillSelectRow(UITableView tableView, NSIndexPath indexPath) => indexPath;
    }

    public class UITableViewCell : UIView
    {
        UIView contentView;
        UILabel textLabel;
        public UITableViewCell() : this(UITableViewCellStyle.Default, (string)null) { }
        public UITableViewCell(IntPtr handle) : base(handle) { }
        public UITableViewCell(UITableViewCellStyle style, string reuseIdentifier) : base(new CGRect(0, 0, 320, 44)) { Style = style; ReuseIdentifier = reuseIdentifier; }
        public UITableViewCellStyle Style { get; }
        public string ReuseIdentifier { get; internal set; }
        public UIView ContentView
        {
            get { if (contentView == null) { contentView = new UIView(Bounds); InsertSubview(contentView, 0); } return contentView; }
        }
        public UILabel TextLabel { get { if (textLabel == null) { textLabel = new UILabel(); ContentView.AddSubview(textLabel); } return textLabel; } }
        public virtual UITableViewCellAccessory Accessory { get; set; }
        public virtual bool Selected { get; set; }
    }

    public partial class UITableView : UIScrollView
    {
        readonly Dictionary<string, Func<UITableViewCell>> factories = new Dictionary<string, Func<UITableViewCell>>();
        public UITableView() { }
        public UITableView(CGRect frame) : base(frame) { }
        public UITableView(IntPtr handle) : base(handle) { }
        public virtual UITableViewSource Source { get; set; }
        public virtual nfloat RowHeight { get; set; } = 44;
        public virtual UIColor SeparatorColor { get; set; }
        public virtual UIView TableFooterView { get; set; }

        /// <summary>
        /// Empty body: the source is not asked again, unlike UIKit, which reloads its visible rows
        /// from the source.
        /// </summary>
        public virtual void ReloadData() { }

        // Device hook: how a nib-registered identifier makes its cell (device's RegisterNibForCellReuse fills this).
        internal void RegisterCellFactory(string reuseIdentifier, Func<UITableViewCell> factory) => factories[reuseIdentifier] = factory;

        /// <summary>
        /// A new cell is built from the factory on every call and none is reused, unlike UIKit,
        /// which hands back cells that have left the screen. An unknown identifier gives null, as
        /// in UIKit.
        /// </summary>
        public UITableViewCell DequeueReusableCell(string identifier)
        {
            if (identifier == null || !factories.TryGetValue(identifier, out var make)) return null;
            var cell = make();
            cell.ReuseIdentifier = identifier;
            return cell;
        }
        public UITableViewCell DequeueReusableCell(string identifier, NSIndexPath indexPath) =>
            DequeueReusableCell(identifier) ?? throw new InvalidOperationException($"unable to dequeue a cell with identifier {identifier} - must register a nib or a class for the identifier");

        // Device hook: the user taps a row; the source hears WillSelectRow and RowSelected.
        internal bool TapRow(NSIndexPath indexPath)
        {
            var ip = Source?.WillSelectRow(this, indexPath);
            if (ip == null) return false;
            Source.RowSelected(this, ip);
            return true;
        }
    }
}
