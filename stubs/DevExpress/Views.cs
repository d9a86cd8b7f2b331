// Stand-in for DevExpress, written from GridCtrlDev's callers (src/ and shared/reference/devexpress-api.md):
// DevExpress.XtraGrid.Views.Base (BaseView, ColumnView), .Base.ViewInfo, .Grid, .Grid.ViewInfo and .Card.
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
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    /// <summary>Raised for each cell as it is painted; the text is drawn in the Appearance.ForeColor the handlers leave.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, Rectangle bounds, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Column = column; Bounds = bounds; Appearance = appearance;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        /// <summary>
        /// There is no Handled flag or Graphics here, so handlers can only change Appearance. In
        /// DevExpress they can set Handled and paint the cell themselves.
        /// </summary>
        public AppearanceObject Appearance { get; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, bool isGetData)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; IsGetData = isGetData;
        }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class ColumnViewOptionsFind
    {
        readonly Action changed;
        bool alwaysVisible;
        string columns = "";
        internal ColumnViewOptionsFind(Action changed) { this.changed = changed; }
        public bool AlwaysVisible { get => alwaysVisible; set { alwaysVisible = value; changed(); } }
        public DevExpress.Data.Filtering.FilterCondition Condition { get; set; }
        public string FindFilterColumns { get => columns; set { columns = value ?? ""; changed(); } }
        public bool ShowFindButton { get; set; }
    }

    public abstract class BaseView : ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseWheel;
        public event EventHandler DoubleClick;

        public void Invalidate() => GridControl?.Invalidate();
        public BaseHitInfo CalcHitInfo(Point pt) => CalcHitInfoCore(pt);
        public virtual object GetRow(int rowHandle) => null;
        public void BeginInit() { }
        public void EndInit() { }

        protected internal abstract BaseHitInfo CalcHitInfoCore(Point pt);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void RaiseMouseWheel(MouseEventArgs e) => MouseWheel?.Invoke(this, e);
        internal void RaiseDoubleClick(MouseEventArgs e) => DoubleClick?.Invoke(this, e);
    }

    /// <summary>A cell of a painted record: the value area and, on cards, the caption area.</summary>
    internal class CellBox
    {
        public GridColumn Column;
        public Rectangle Bounds;
        public Rectangle Caption;
    }

    /// <summary>
    /// Rows are the DataSource items that pass the find filter, in list order; a row handle is the position among them.
    /// Derived views give the geometry (record and cell bounds) that both painting and CalcHitInfo use.
    /// </summary>
    public abstract class ColumnView : BaseView
    {
        internal const int FindPanelHeight = 26;
        List<int> rows;
        int rowsListCount;
        int focused = -1;
        int top;
        string findText = "";
        Control editor;
        object editRow;
        GridColumn editColumn;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsFind = new ColumnViewOptionsFind(() => DataChanged(true));
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsFind OptionsFind { get; }
        public object DataSource => GridControl?.DataSource;
        IList List => DataSource as IList;

        public event EventHandler<RowDeletingEventArgs> RowDeleting;
        /// <summary>
        /// RowDeleted is raised with empty arguments in this stub, while DevExpress passes the
        /// deleted row's handle and row object.
        /// </summary>
        public event EventHandler RowDeleted;
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<CellValueChangedEventArgs> CellValueChanged;
        public event EventHandler<FocusedRowChangedEventArgs> FocusedRowChanged;
        /// <summary>
        /// This stub raises the event only to get values, because CanEdit refuses unbound columns.
        /// DevExpress also raises it with IsSetData when a user edits an unbound cell.
        /// </summary>
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        // ---- rows ----
        List<int> Rows
        {
            get
            {
                var list = List;
                int n = list?.Count ?? 0;
                if (rows != null && rowsListCount == n) return rows;
                rows = new List<int>();
                for (int i = 0; i < n; i++) if (Matches(list[i])) rows.Add(i);
                rowsListCount = n;
                return rows;
            }
        }

        bool Matches(object item)
        {
            if (findText.Length == 0) return true;
            var names = OptionsFind.FindFilterColumns.Length == 0 || OptionsFind.FindFilterColumns == "*"
                ? Columns.All.Select(c => c.FieldName)
                : OptionsFind.FindFilterColumns.Split(';').Select(s => s.Trim());
            return names.Any(n => (Member.Get(item, n)?.ToString() ?? "").IndexOf(findText, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        bool IsValid(int rowHandle) => rowHandle >= 0 && rowHandle < Rows.Count;
        public int RowCount => Rows.Count;
        public override object GetRow(int rowHandle) => IsValid(rowHandle) ? List[Rows[rowHandle]] : null;
        public int GetDataSourceRowIndex(int rowHandle) => IsValid(rowHandle) ? Rows[rowHandle] : -1;
        /// <summary>
        /// A list index that is filtered out or not in the list gives -1 here, whereas DevExpress
        /// returns GridControl.InvalidRowHandle.
        /// </summary>
        public int GetRowHandle(int listSourceIndex) => Rows.IndexOf(listSourceIndex);

        public int FocusedRowHandle
        {
            get => focused;
            set => SetFocused(value, true);
        }

        void SetFocused(int value, bool makeVisible)
        {
            value = Math.Max(-1, Math.Min(value, RowCount - 1));
            if (makeVisible && value >= 0)
            {
                int fully = FullyVisibleCount;
                if (value < top) ScrollTo(value);
                else if (value >= top + fully) ScrollTo(value - fully + 1);
            }
            if (value == focused) return;
            int prev = focused;
            focused = value;
            Invalidate();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
        }

        /// <summary>Re-reads the rows after the list or the filter changed; focus stays on a valid row.</summary>
        internal void DataChanged(bool structural)
        {
            if (structural) HideEditor();
            rows = null;
            int n = RowCount;
            top = Math.Max(0, Math.Min(top, n - (GridControl == null ? 1 : FullyVisibleCount)));
            SetFocused(focused >= n ? n - 1 : focused < 0 && n > 0 ? 0 : focused, false);
            GridControl?.UpdateLayout();
            Invalidate();
        }

        public void RefreshData() => DataChanged(true);
        public void RefreshRow(int rowHandle) => Invalidate();
        /// <summary>
        /// This only repaints and does not post an open editor, unlike DevExpress, where
        /// UpdateCurrentRow validates the focused row and saves its values to the data source.
        /// </summary>
        public void UpdateCurrentRow() => Invalidate();

        public void MoveLastVisible()
        {
            SetFocused(RowCount - 1, true);
        }

        /// <summary>Raises RowDeleting while the item is still in the list, removes it, then raises RowDeleted.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsValid(rowHandle)) return;
            var list = List;
            int index = Rows[rowHandle];
            var row = list[index];
            RowDeleting?.Invoke(this, new RowDeletingEventArgs(rowHandle, index, row));
            if (index < list.Count && ReferenceEquals(list[index], row)) list.RemoveAt(index);
            else list.Remove(row);
            if (!(list is IBindingList)) DataChanged(true);
            RowDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Deletes the rows ticked through the check-box selector, or else the focused row.</summary>
        public void DeleteSelectedRows()
        {
            // Ticked rows are read from each row's check-selector field rather than from a
            // selection list, unlike DevExpress, where this deletes the rows GetSelectedRows
            // returns.
            var field = CheckSelectorField;
            var handles = field == null
                ? new List<int> { focused }
                : Enumerable.Range(0, RowCount).Where(h => Member.Get(GetRow(h), field) is bool b && b).ToList();
            foreach (var h in handles.OrderByDescending(h => h)) DeleteRow(h);
        }

        // ---- find panel ----
        internal void SetFindText(string text)
        {
            findText = text ?? "";
            DataChanged(true);
        }

        public void ClearFindFilter()
        {
            if (GridControl?.FindBox != null) GridControl.FindBox.Text = "";
            SetFindText("");
        }

        // ---- values ----
        internal object CellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (column.UnboundType == UnboundColumnType.Bound) return Member.Get(row, column.FieldName);
            var e = new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(rowHandle), row, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        internal string DisplayText(object value, GridColumn column) =>
            column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value, column.DisplayFormat) : column.DisplayFormat.Format(value);

        // ---- geometry (shared by painting and hit testing) ----
        internal int TopRow => top;
        internal int AreaTop => OptionsFind.AlwaysVisible ? FindPanelHeight : 0;
        internal int LineHeight => Math.Max(18, (GridControl?.Font.Height ?? 12) + 6);

        internal Rectangle GetArea(out bool overflow)
        {
            var size = GridControl?.ClientSize ?? Size.Empty;
            var area = new Rectangle(0, AreaTop, size.Width, Math.Max(0, size.Height - AreaTop));
            overflow = RowCount > CountFitting(area);
            if (overflow) area.Width = Math.Max(0, area.Width - SystemInformation.VerticalScrollBarWidth);
            return area;
        }

        internal int FullyVisibleCount => CountFitting(GetArea(out _));
        internal abstract int CountFitting(Rectangle area);
        internal abstract Rectangle RecordBounds(Rectangle area, int offset);
        internal abstract List<CellBox> Cells(Rectangle record);
        internal virtual Rectangle SelectorBounds(Rectangle record) => Rectangle.Empty;
        internal virtual string CheckSelectorField => null;
        internal abstract BaseHitInfo NewHitInfo(int rowHandle);
        internal abstract void DrawRecord(Graphics g, int rowHandle, Rectangle record);

        protected internal override BaseHitInfo CalcHitInfoCore(Point pt)
        {
            var area = GetArea(out _);
            if (area.Contains(pt))
                for (int h = top; h < RowCount; h++)
                {
                    var r = RecordBounds(area, h - top);
                    if (r.Top >= area.Bottom || r.Left >= area.Right) break;
                    if (!r.Contains(pt)) continue;
                    var hit = NewHitInfo(h);
                    hit.InSelector = SelectorBounds(r).Contains(pt);
                    var cell = Cells(r).FirstOrDefault(c => c.Bounds.Contains(pt) || c.Caption.Contains(pt));
                    hit.Column = cell?.Column;
                    hit.CellBounds = cell?.Bounds ?? Rectangle.Empty;
                    return Init(hit, pt);
                }
            return Init(NewHitInfo(-1), pt);
        }

        BaseHitInfo Init(BaseHitInfo hit, Point pt)
        {
            hit.View = this;
            hit.HitPoint = pt;
            return hit;
        }

        internal void ScrollTo(int value)
        {
            GetArea(out bool overflow);
            int v = Math.Max(0, Math.Min(value, overflow ? RowCount - 1 : 0));
            if (v == top) return;
            top = v;
            var bar = GridControl?.ScrollBar;
            if (bar != null && bar.Value != v && v <= bar.Maximum) bar.Value = v;
            Invalidate();
        }

        // ---- painting ----
        internal void Paint(Graphics g)
        {
            var area = GetArea(out _);
            g.SetClip(area);
            for (int h = top; h < RowCount; h++)
            {
                var r = RecordBounds(area, h - top);
                if (r.Top >= area.Bottom || r.Left >= area.Right) break;
                DrawRecord(g, h, r);
            }
            g.ResetClip();
        }

        /// <summary>
        /// Only the column's ForeColor and Font carry over, and its BackColor is never painted,
        /// whereas DevExpress fills cells with the appearance back colour.
        /// </summary>
        internal AppearanceObject CellAppearance(GridColumn column) => new AppearanceObject
        {
            ForeColor = column.AppearanceCell.ForeColor.IsEmpty ? Color.Black : column.AppearanceCell.ForeColor,
            Font = column.AppearanceCell.Font
        };

        internal void DrawValue(Graphics g, int rowHandle, GridColumn column, Rectangle r, AppearanceObject app)
        {
            var value = CellValue(rowHandle, column);
            if (value is Image img)
            {
                if (img.Width <= 0 || img.Height <= 0 || r.Width <= 2 || r.Height <= 2) return;
                float k = Math.Min((r.Width - 2f) / img.Width, (r.Height - 2f) / img.Height);
                int w = (int)(img.Width * k), h = (int)(img.Height * k);
                g.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
            }
            else if (value is bool b && !(column.ColumnEdit is RepositoryItemTextEdit))
                ControlPaint.DrawCheckBox(g, r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13, b ? ButtonState.Checked : ButtonState.Normal);
            else
                DrawText(g, DisplayText(value, column), r, app, column.AppearanceCell.TextOptions.HAlignment);
        }

        internal void DrawText(Graphics g, string text, Rectangle r, AppearanceObject app, HorzAlignment align)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine
                        | (align == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : align == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text ?? "", app.Font ?? GridControl.Font, r, app.ForeColor, flags);
        }

        internal void DrawCheck(Graphics g, Rectangle r, bool on) =>
            ControlPaint.DrawCheckBox(g, r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13, on ? ButtonState.Checked : ButtonState.Normal);

        // ---- mouse ----
        internal void HandleMouseDown(MouseEventArgs e)
        {
            CloseEditor();
            RaiseMouseDown(e);
            var hit = CalcHitInfoCore(e.Location);
            if (hit.RowHandle >= 0)
            {
                SetFocused(hit.RowHandle, false);
                if (e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                    if (hit.InSelector) ToggleSelection(hit.RowHandle);
                    else if (hit.Column != null) ShowEditor(hit.RowHandle, hit.Column, hit.CellBounds);
                }
            }
            AfterMouseDown(e, hit);
        }

        internal virtual void AfterMouseDown(MouseEventArgs e, BaseHitInfo hit) { }

        internal void HandleMouseWheel(MouseEventArgs e)
        {
            var dx = new DXMouseEventArgs(e);
            RaiseMouseWheel(dx);
            if (!dx.Handled) ScrollTo(Math.Min(top - Math.Sign(e.Delta), Math.Max(0, RowCount - FullyVisibleCount)));
        }

        /// <summary>The selector box writes the CheckBoxSelectorField property of the row, then raises SelectionChanged.</summary>
        void ToggleSelection(int rowHandle)
        {
            var row = GetRow(rowHandle);
            bool now = !(Member.Get(row, CheckSelectorField) is bool b && b);
            Member.Set(row, CheckSelectorField, now);
            Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(now ? CollectionChangeAction.Add : CollectionChangeAction.Remove, rowHandle));
        }

        // ---- in-place editing ----
        static bool CanEdit(GridColumn c) =>
            c.OptionsColumn.AllowEdit && c.OptionsColumn.AllowFocus && !c.OptionsColumn.ReadOnly
            && c.UnboundType == UnboundColumnType.Bound && c.ColumnEdit != null && !c.ColumnEdit.ReadOnly;

        void ShowEditor(int rowHandle, GridColumn column, Rectangle bounds)
        {
            if (!CanEdit(column)) return;
            var ctl = column.ColumnEdit.CreateEditor(CellValue(rowHandle, column));
            if (ctl == null) return;
            editor = ctl;
            editRow = GetRow(rowHandle);
            editColumn = column;
            ctl.Bounds = bounds;
            ctl.Leave += (s, e) => { if (editor == ctl) CloseEditor(); };
            GridControl.Controls.Add(ctl);
            ctl.BringToFront();
            ctl.Focus();
            // The press that opens a check editor also toggles it.
            if (ctl is CheckBox cb) cb.Checked = !cb.Checked;
        }

        /// <summary>Writes the open editor's value to the row and raises CellValueChanged when it changed.</summary>
        public bool PostEditor()
        {
            if (editor == null) return true;
            var field = editColumn.FieldName;
            var old = Member.Get(editRow, field);
            Member.Set(editRow, field, editColumn.ColumnEdit.GetEditorValue(editor));
            var now = Member.Get(editRow, field);
            if (!Equals(old, now))
            {
                Invalidate();
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(GetRowHandle(List.IndexOf(editRow)), editColumn, now));
            }
            // This is always true: there is no ValidatingEditor step here, unlike DevExpress,
            // where PostEditor returns false when validation rejects the value.
            return true;
        }

        public void CloseEditor()
        {
            PostEditor();
            HideEditor();
        }

        void HideEditor()
        {
            var ctl = editor;
            if (ctl == null) return;
            editor = null;
            editRow = null;
            editColumn = null;
            GridControl?.Controls.Remove(ctl);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseHitInfo
    {
        public DevExpress.XtraGrid.Views.Base.ColumnView View { get; internal set; }
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; } = -1;
        public GridColumn Column { get; internal set; }
        internal bool InSelector;
        internal Rectangle CellBounds;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseHitInfo
    {
        public bool InDataRow => RowHandle >= 0;
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>Placeholder: GridSheet imports this namespace but uses nothing from it.</summary>
    public class CardView { }
}
