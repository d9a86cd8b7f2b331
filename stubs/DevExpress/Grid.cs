// Stand-in for DevExpress, written from GridCtrlDev's callers (src/ and shared/reference/devexpress-api.md):
// DevExpress.XtraGrid (GridControl), .Columns and .Scrolling, as far as the callers use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid
{
    public class RepositoryItemCollection : List<RepositoryItem> { }
    public class ViewCollection : List<BaseView> { }
    public class EmbeddedNavigatorBag { public Padding Margin { get; set; } }

    /// <summary>
    /// Binds DataSource (an IList, following IBindingList.ListChanged) and shows MainView plainly: rows or cards
    /// one after another, a find box above them when the view asks for it and a VCrkScrollBar child while they overflow.
    /// Its mouse events reach the view's MouseDown/MouseMove/DoubleClick/MouseWheel with the view as sender.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;
        int updateCount;
        internal TextBox FindBox;
        internal readonly VCrkScrollBar ScrollBar;

        public GridControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
            ScrollBar = new VCrkScrollBar { Minimum = 0, Maximum = 0, SmallChange = 1, LargeChange = 1 };
            ScrollBar.ValueChanged += (s, e) => View?.ScrollTo(ScrollBar.Value);
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (!ReferenceEquals(dataSource, value))
                {
                    if (dataSource is IBindingList old) old.ListChanged -= OnListChanged;
                    dataSource = value;
                    if (dataSource is IBindingList bl) bl.ListChanged += OnListChanged;
                }
                View?.DataChanged(true);
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                View?.DataChanged(true);
            }
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public EmbeddedNavigatorBag EmbeddedNavigator { get; } = new EmbeddedNavigatorBag();

        /// <summary>Holds repainting until EndUpdate, which then shows the final list.</summary>
        public void BeginUpdate() => updateCount++;
        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) View?.DataChanged(true);
        }

        public void BeginInit() { }
        public void EndInit() => View?.DataChanged(true);

        internal ColumnView View => mainView as ColumnView;

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (updateCount == 0) View?.DataChanged(e.ListChangedType != ListChangedType.ItemChanged);
        }

        /// <summary>Places the find box and the scroll bar for the current rows and size.</summary>
        internal void UpdateLayout()
        {
            var view = View;
            if (view == null) return;
            // This stub creates a find box only when the view's OptionsFind.AlwaysVisible is set,
            // whereas in a DevExpress grid the find panel can also be opened with Ctrl+F.
            if (view.OptionsFind.AlwaysVisible && FindBox == null)
            {
                FindBox = new TextBox { Name = "FindBox" };
                FindBox.TextChanged += (s, e) => View?.SetFindText(FindBox.Text);
                Controls.Add(FindBox);
            }
            if (FindBox != null)
            {
                FindBox.Visible = view.OptionsFind.AlwaysVisible;
                FindBox.SetBounds(2, 2, Math.Max(10, ClientSize.Width - 4), ColumnView.FindPanelHeight - 4);
            }
            view.GetArea(out bool overflow);
            ScrollBar.SetBounds(ClientSize.Width - ScrollBar.Width, view.AreaTop, ScrollBar.Width, Math.Max(0, ClientSize.Height - view.AreaTop));
            if (overflow && !Controls.Contains(ScrollBar)) Controls.Add(ScrollBar);
            if (!overflow) Controls.Remove(ScrollBar);
            ScrollBar.LargeChange = Math.Max(1, view.FullyVisibleCount);
            ScrollBar.Maximum = overflow ? view.RowCount - 1 : 0;
            ScrollBar.Value = Math.Min(view.TopRow, ScrollBar.Maximum);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (updateCount == 0) View?.Paint(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            View?.HandleMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            View?.RaiseMouseMove(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            View?.RaiseDoubleClick(e as MouseEventArgs ?? new MouseEventArgs(MouseButtons.Left, 2, PointToClient(MousePosition).X, PointToClient(MousePosition).Y, 0));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            View?.HandleMouseWheel(e);
        }

        // Public ways for code without a real mouse (tests, automation) to raise the grid's mouse and drop events.
        public void PerformMouseDown(MouseEventArgs e) => OnMouseDown(e);
        public void PerformMouseMove(MouseEventArgs e) => OnMouseMove(e);
        public void PerformMouseUp(MouseEventArgs e) => OnMouseUp(e);
        public void PerformDoubleClick(MouseEventArgs e) => OnDoubleClick(e);
        public void PerformMouseWheel(MouseEventArgs e) => OnMouseWheel(e);
        public void PerformDragDrop(DragEventArgs e) => OnDragDrop(e);
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnOptions
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean ImmediateUpdateRowPosition { get; set; }
        public DefaultBoolean Printable { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowShowHide { get; set; }
        public bool AllowSize { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowInExpressionEditor { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public class ColumnFilterOptions
    {
        public bool AllowAutoFilter { get; set; }
        public bool AllowFilter { get; set; }
        public DefaultBoolean AllowFilterModeChanging { get; set; }
        public DefaultBoolean FilterBySortField { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; }
        public bool ShowEmptyDateFilter { get; set; }
    }

    /// <summary>A column bound by FieldName to the row object's public property of that name (looked up when used).</summary>
    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public string FieldName { get; set; } = "";
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public ColumnOptions OptionsColumn { get; } = new ColumnOptions();
        public ColumnFilterOptions OptionsFilter { get; } = new ColumnFilterOptions();
        public bool Visible { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public object Tag { get; set; }
        public ColumnView View { get; internal set; }
    }

    public class LayoutViewColumn : GridColumn
    {
        public LayoutViewField LayoutViewField { get; set; }
    }

    /// <summary>Columns of a view; the string indexer looks a column up by its current FieldName (null when none).</summary>
    public class GridColumnCollection : IEnumerable
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) Add(c);
        }
        public void Add(GridColumn column)
        {
            column.View = view;
            list.Add(column);
        }
        public int Count => list.Count;
        public GridColumn this[int index] => list[index];
        public GridColumn this[string fieldName] =>
            string.IsNullOrEmpty(fieldName) ? null : list.FirstOrDefault(c => c.FieldName == fieldName);
        public IEnumerator GetEnumerator() => list.GetEnumerator();
        internal IEnumerable<GridColumn> All => list;
    }
}

namespace DevExpress.XtraGrid.Scrolling
{
    /// <summary>The grid's vertical record scroll bar: its Value is the first shown row or card.</summary>
    public class VCrkScrollBar : VScrollBar { }
}
