// Stand-in for DevExpress, written from GridCtrlDev's callers (src/ and shared/reference/devexpress-api.md):
// DevExpress.XtraGrid.Views.BandedGrid and .BandedGrid.ViewInfo, as far as the callers use them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        public bool AutoFillDown { get; set; }
        public int RowCount { get; set; } = 1;
        public int RowIndex { get; set; }
    }

    public class BandColumnCollection : List<BandedGridColumn> { }

    public class GridBand
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public BandColumnCollection Columns { get; } = new BandColumnCollection();
    }

    public class GridBandCollection : List<GridBand> { }

    public class BandedViewAppearances { public AppearanceObject Row { get; } = new AppearanceObject(); }
    public class BandedViewOptionsBehavior { public EditorShowMode EditorShowMode { get; set; } }
    public class BandedViewOptionsCustomization { public bool AllowSort { get; set; } }

    public class BandedViewOptionsSelection
    {
        public int CheckBoxSelectorColumnWidth { get; set; } = 20;
        public string CheckBoxSelectorField { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    /// <summary>
    /// Every flag here starts false, whereas in DevExpress ColumnAutoWidth, ShowBands,
    /// ShowColumnHeaders, ShowGroupPanel and ShowIndicator start true.
    /// </summary>
    public class BandedViewOptionsView
    {
        public bool ColumnAutoWidth { get; set; }
        public bool ShowBands { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    /// <summary>
    /// One record after another; each record is the bands side by side (in VisibleIndex order, widths scaled to the
    /// grid), each band its visible columns on lines by RowIndex, with the check-box selector at the record's left.
    /// </summary>
    public class AdvBandedGridView : ColumnView
    {
        public BandedViewAppearances Appearance { get; } = new BandedViewAppearances();
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public BandedViewOptionsBehavior OptionsBehavior { get; } = new BandedViewOptionsBehavior();
        public BandedViewOptionsCustomization OptionsCustomization { get; } = new BandedViewOptionsCustomization();
        public BandedViewOptionsSelection OptionsSelection { get; } = new BandedViewOptionsSelection();
        public BandedViewOptionsView OptionsView { get; } = new BandedViewOptionsView();
        public int RowSeparatorHeight { get; set; }
        public event EventHandler<RowCellCustomDrawEventArgs> CustomDrawCell;

        public new BandedGridHitInfo CalcHitInfo(Point pt) => (BandedGridHitInfo)CalcHitInfoCore(pt);
        internal override BaseHitInfo NewHitInfo(int rowHandle) => new BandedGridHitInfo { RowHandle = rowHandle };

        /// <summary>
        /// In this stub the selector exists only when MultiSelectMode is CheckBoxRowSelect and
        /// CheckBoxSelectorField names a field, and MultiSelect is ignored. In DevExpress the
        /// check-box column needs MultiSelect on, and it is shown without a bound field too.
        /// </summary>
        internal override string CheckSelectorField =>
            OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect && !string.IsNullOrEmpty(OptionsSelection.CheckBoxSelectorField)
                ? OptionsSelection.CheckBoxSelectorField : null;

        int SelectorWidth => CheckSelectorField == null ? 0 : Math.Max(14, OptionsSelection.CheckBoxSelectorColumnWidth);

        /// <summary>Visible columns grouped by band; columns in no band form one more band at the end.</summary>
        List<List<BandedGridColumn>> VisibleBands()
        {
            var bands = Bands.OrderBy(b => b.VisibleIndex).Select(b => b.Columns.Where(c => c.Visible).ToList()).ToList();
            var loose = Columns.All.OfType<BandedGridColumn>().Where(c => c.Visible && !Bands.Any(b => b.Columns.Contains(c))).ToList();
            if (loose.Count > 0) bands.Add(loose);
            return bands.Where(b => b.Count > 0).ToList();
        }

        int Lines(List<List<BandedGridColumn>> bands) =>
            Math.Max(1, bands.SelectMany(b => b).Select(c => c.RowIndex + Math.Max(1, c.RowCount)).DefaultIfEmpty(1).Max());

        int RecordHeight => Lines(VisibleBands()) * LineHeight + RowSeparatorHeight;

        internal override int CountFitting(Rectangle area) => Math.Max(1, area.Height / RecordHeight);

        internal override Rectangle RecordBounds(Rectangle area, int offset) =>
            new Rectangle(area.X, area.Y + offset * RecordHeight, area.Width, RecordHeight - RowSeparatorHeight);

        internal override Rectangle SelectorBounds(Rectangle record) =>
            SelectorWidth == 0 ? Rectangle.Empty : new Rectangle(record.X, record.Y, SelectorWidth, record.Height);

        internal override List<CellBox> Cells(Rectangle record)
        {
            var cells = new List<CellBox>();
            var bands = VisibleBands();
            int lines = Lines(bands), lh = LineHeight;
            int x = record.X + SelectorWidth, width = record.Width - SelectorWidth;
            var bandWidths = bands.Select(b => Math.Max(1, b.GroupBy(c => c.RowIndex).Max(g => g.Sum(c => Math.Max(1, c.Width))))).ToList();
            int total = bandWidths.Sum();
            for (int i = 0; i < bands.Count; i++)
            {
                int bw = width * bandWidths[i] / total;
                foreach (var line in bands[i].GroupBy(c => c.RowIndex))
                {
                    // A column whose share would be below its MinWidth keeps MinWidth; the others share the rest.
                    int all = line.Sum(c => Math.Max(1, c.Width));
                    var narrow = line.Where(c => bw * Math.Max(1, c.Width) / all < c.MinWidth).ToList();
                    int sum = Math.Max(1, line.Except(narrow).Sum(c => Math.Max(1, c.Width))), rest = bw - narrow.Sum(c => c.MinWidth), cx = x;
                    foreach (var c in line)
                    {
                        int cw = narrow.Contains(c) ? c.MinWidth : rest * Math.Max(1, c.Width) / sum;
                        int span = c.AutoFillDown ? lines - c.RowIndex : Math.Max(1, c.RowCount);
                        cells.Add(new CellBox { Column = c, Bounds = new Rectangle(cx, record.Y + c.RowIndex * lh, cw, span * lh) });
                        cx += cw;
                    }
                }
                x += bw;
            }
            return cells;
        }

        internal override void DrawRecord(Graphics g, int rowHandle, Rectangle record)
        {
            // Row colours are fixed here: light blue for the focused row and white otherwise, and
            // Appearance.Row is never read. DevExpress instead paints rows from the view's
            // appearances.
            using (var back = new SolidBrush(rowHandle == FocusedRowHandle ? Color.FromArgb(225, 238, 255) : Color.White))
                g.FillRectangle(back, record);
            g.DrawLine(Pens.Gainsboro, record.Left, record.Bottom - 1, record.Right, record.Bottom - 1);
            if (SelectorWidth > 0)
                DrawCheck(g, SelectorBounds(record), Member.Get(GetRow(rowHandle), CheckSelectorField) is bool b && b);
            foreach (var cell in Cells(record))
            {
                var e = new RowCellCustomDrawEventArgs(rowHandle, cell.Column, cell.Bounds, CellAppearance(cell.Column));
                CustomDrawCell?.Invoke(this, e);
                DrawValue(g, rowHandle, cell.Column, cell.Bounds, e.Appearance);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
    public class BandedGridHitInfo : DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo { }
}
