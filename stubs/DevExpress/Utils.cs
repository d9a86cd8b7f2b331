// Stand-in for DevExpress, written from GridCtrlDev's callers (src/ and shared/reference/devexpress-api.md):
// DevExpress.Utils, DevExpress.Utils.Menu, DevExpress.Data and DevExpress.Data.Filtering, as far as the callers use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    /// <summary>Mouse arguments of a view's MouseWheel; Handled stops the view's own wheel scrolling.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public bool Handled { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>Colours, font and alignment of a cell, row or caption.</summary>
    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        /// <summary>
        /// Setting ForeColor, BackColor or Font here leaves the matching Use flag false, unlike
        /// DevExpress, where assigning one of them turns its Use option on.
        /// </summary>
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>DisplayFormat/GroupFormat: a composite format ("{0:D} parts") or a plain one ("n2").</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        /// <summary>
        /// FormatType is never read in this stub, so a FormatString applies even when the type is
        /// None. In DevExpress, None leaves the value unformatted.
        /// </summary>
        public FormatType FormatType { get; set; }

        public string Format(object value)
        {
            if (value == null) return "";
            if (string.IsNullOrEmpty(FormatString)) return value.ToString();
            try
            {
                if (FormatString.Contains("{")) return string.Format(FormatString, value);
                return value is IFormattable f ? f.ToString(FormatString, null) : value.ToString();
            }
            catch (FormatException) { return value.ToString(); }
        }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItemImageOptions
    {
        public Image LargeImage { get; set; }
    }

    public class DXMenuItem
    {
        public string Caption { get; set; }
        public object Tag { get; set; }
        public DXMenuItemImageOptions ImageOptions { get; } = new DXMenuItemImageOptions();
        public event EventHandler Click;

        /// <summary>Raises Click with this item as sender, as a pick in the shown menu does.</summary>
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXMenuItemCollection : IEnumerable
    {
        readonly List<DXMenuItem> items = new List<DXMenuItem>();
        public void Add(DXMenuItem item) => items.Add(item);
        public int Count => items.Count;
        public DXMenuItem this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A menu shown as a ContextMenuStrip; picking an entry raises that DXMenuItem's Click.</summary>
    public class DXPopupMenu
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal ContextMenuStrip Show(Control owner, Point location)
        {
            var strip = new ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                var it = item;
                strip.Items.Add(new ToolStripMenuItem(it.Caption, it.ImageOptions.LargeImage, (s, e) => it.PerformClick()));
            }
            strip.Show(owner, location);
            return strip;
        }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class RowDeletingEventArgs : EventArgs
    {
        public RowDeletingEventArgs(int rowHandle, int listSourceIndex, object row)
        {
            RowHandle = rowHandle; ListSourceIndex = listSourceIndex; Row = row;
        }
        public int RowHandle { get; }
        public int ListSourceIndex { get; }
        public object Row { get; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action; ControllerRow = controllerRow;
        }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
}

namespace DevExpress.Data.Filtering
{
    public enum FilterCondition { Default, Contains, StartsWith, Equals }
}
