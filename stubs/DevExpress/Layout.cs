// Stand-in for DevExpress, written from GridCtrlDev's callers (src/ and shared/reference/devexpress-api.md):
// DevExpress.XtraGrid.Views.Layout (.ViewInfo, .Events), DevExpress.XtraLayout and DevExpress.XtraLayout.Utils.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn }
    public enum CardsAlignment { Near, Center, Far }
    public enum LayoutCardArrangeRule { ShowWholeCards, AllowPartialCards }
    public enum FieldTextAlignMode { AlignGlobal, AlignInGroups, CustomSize, AutoSize }
    public enum ScrollBarOrientation { Default, Horizontal, Vertical }

    public class LayoutViewAppearances
    {
        public AppearanceObject SelectionFrame { get; } = new AppearanceObject();
        public AppearanceObject SelectedCardCaption { get; } = new AppearanceObject();
    }

    public class LayoutViewOptionsBehavior
    {
        public bool AllowExpandCollapse { get; set; }
        public bool AllowRuntimeCustomization { get; set; }
        public bool AllowSwitchViewModes { get; set; }
        public ScrollVisibility ScrollVisibility { get; set; }
    }

    public class LayoutViewOptionsCustomization
    {
        public bool AllowFilter { get; set; }
        public bool AllowSort { get; set; }
    }

    public class LayoutViewOptionsItemText
    {
        public FieldTextAlignMode AlignMode { get; set; }
        public int TextToControlDistance { get; set; }
    }

    /// <summary>
    /// Only StretchCardToViewHeight is read, and only in Row mode. MaxCardRows and the scroll bar
    /// orientation have no effect in this stub, unlike DevExpress, where MaxCardRows limits the
    /// card rows in MultiRow mode.
    /// </summary>
    public class LayoutViewOptionsMultiRecordMode
    {
        public int MaxCardRows { get; set; }
        public bool StretchCardToViewHeight { get; set; }
        public ScrollBarOrientation MultiRowScrollBarOrientation { get; set; }
    }

    public class LayoutViewOptionsSingleRecordMode
    {
        public CardsAlignment CardAlignment { get; set; }
        public bool StretchCardToViewHeight { get; set; }
    }

    /// <summary>
    /// The stub reads only ViewMode from these options. Card captions, card lines, alignment, hints
    /// and the filter panel mode are stored but never applied, whereas DevExpress uses them to
    /// arrange and paint cards.
    /// </summary>
    public class LayoutViewOptionsView
    {
        public bool AllowHotTrackFields { get; set; }
        public bool ShowCardBorderIfCaptionHidden { get; set; }
        public bool ShowCardCaption { get; set; }
        public bool ShowCardExpandButton { get; set; }
        public bool ShowCardLines { get; set; }
        public bool ShowFieldHints { get; set; }
        public bool ShowHeaderPanel { get; set; }
        public LayoutCardArrangeRule CardArrangeRule { get; set; }
        public CardsAlignment CardsAlignment { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public DefaultBoolean PartialCardsSimpleScrolling { get; set; }
        public int PartialCardWrapThreshold { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public LayoutViewMode ViewMode { get; set; }
    }

    public class TableLayoutItemOptions
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
    }

    /// <summary>A field of the template card: where a column's caption and value sit inside each card.</summary>
    public class LayoutViewField : BaseLayoutItem, ISupportInitialize
    {
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public HorzAlignment ContentHorzAlignment { get; set; }
        public VertAlignment ContentVertAlignment { get; set; }
        public int EditorPreferredWidth { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public XtraLayout.Utils.Padding Padding { get; set; }
        public XtraLayout.Utils.Padding Spacing { get; set; }
        public TableLayoutItemOptions OptionsTableLayoutItem { get; } = new TableLayoutItemOptions();
        public bool StartNewLine { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutCardCustomization
    {
        public ItemDragDropMode AllowDrag { get; set; }
        public ItemDragDropMode AllowDrop { get; set; }
    }

    public class LayoutCardItemText { public int TextToControlDistance { get; set; } }

    public class LayoutViewCard : ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public bool GroupBordersVisible { get; set; }
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();
        public LayoutCardCustomization OptionsCustomization { get; } = new LayoutCardCustomization();
        public LayoutCardItemText OptionsItemText { get; } = new LayoutCardItemText();
        public XtraLayout.Utils.Padding Padding { get; set; } = new XtraLayout.Utils.Padding(4, 4, 4, 4);
        public Locations TextLocation { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Cards one after another (ViewMode Row: side by side, otherwise one under the other). A card is the template
    /// card's fields at their designer Location/Size: caption (TextSize wide, none when hidden) then the value.
    /// </summary>
    public class LayoutView : ColumnView
    {
        /// <summary>
        /// The gap between side-by-side cards is fixed here, while DevExpress exposes it as the
        /// settable CardHorzInterval property.
        /// </summary>
        const int CardHorzInterval = 4;
        public LayoutViewAppearances Appearance { get; } = new LayoutViewAppearances();
        public Size CardMinSize { get; set; }
        public int CardVertInterval { get; set; } = 4;
        public LayoutViewOptionsBehavior OptionsBehavior { get; } = new LayoutViewOptionsBehavior();
        public LayoutViewOptionsCustomization OptionsCustomization { get; } = new LayoutViewOptionsCustomization();
        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();
        public LayoutViewOptionsMultiRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsMultiRecordMode();
        public LayoutViewOptionsSingleRecordMode OptionsSingleRecordMode { get; } = new LayoutViewOptionsSingleRecordMode();
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewCard TemplateCard { get; set; }
        public event CardClickEventHandler CardClick;
        public event EventHandler<RowCellCustomDrawEventArgs> CustomDrawCardFieldCaption;
        public event EventHandler<RowCellCustomDrawEventArgs> CustomDrawCardFieldValue;

        /// <summary>The first shown card (the scroll position).</summary>
        public int VisibleRecordIndex
        {
            get => TopRow;
            set { ScrollTo(value); GridControl?.UpdateLayout(); }
        }

        public new LayoutViewHitInfo CalcHitInfo(Point pt) => (LayoutViewHitInfo)CalcHitInfoCore(pt);
        internal override BaseHitInfo NewHitInfo(int rowHandle) => new LayoutViewHitInfo { RowHandle = rowHandle };

        /// <summary>
        /// Only Row puts cards side by side. SingleRecord, Column, MultiRow and MultiColumn all
        /// stack cards in one column in this stub, unlike DevExpress, where SingleRecord shows one
        /// card at a time and the Multi modes wrap cards across the view.
        /// </summary>
        bool InRow => OptionsView.ViewMode == LayoutViewMode.Row;
        XtraLayout.Utils.Padding Pad => TemplateCard?.Padding ?? new XtraLayout.Utils.Padding(4, 4, 4, 4);

        /// <summary>The shown columns with their field rectangles inside the card's padding.</summary>
        List<(LayoutViewColumn col, LayoutViewField field, Rectangle rect)> Fields()
        {
            var items = TemplateCard?.Items.OfType<LayoutViewField>().ToList() ?? new List<LayoutViewField>();
            var cols = Columns.All.OfType<LayoutViewColumn>().ToList();
            if (items.Count > 0)
                cols = cols.Where(c => c.LayoutViewField != null && items.Contains(c.LayoutViewField))
                           .OrderBy(c => items.IndexOf(c.LayoutViewField)).ToList();
            var list = new List<(LayoutViewColumn, LayoutViewField, Rectangle)>();
            int y = 0;
            foreach (var c in cols)
            {
                var f = c.LayoutViewField;
                var r = f != null && f.Size.Width > 0 && f.Size.Height > 0 ? new Rectangle(f.Location, f.Size) : new Rectangle(0, y, 180, LineHeight);
                y = Math.Max(y, r.Bottom);
                list.Add((c, f, r));
            }
            return list;
        }

        Size CardSize(Rectangle area)
        {
            var fields = Fields();
            int w = fields.Select(f => f.rect.Right).DefaultIfEmpty(0).Max() + Pad.Left + Pad.Right;
            int h = fields.Select(f => f.rect.Bottom).DefaultIfEmpty(0).Max() + Pad.Top + Pad.Bottom;
            w = Math.Max(w, CardMinSize.Width);
            h = Math.Max(h, CardMinSize.Height);
            if (InRow && OptionsMultiRecordMode.StretchCardToViewHeight) h = Math.Max(h, area.Height);
            return new Size(w, h);
        }

        internal override int CountFitting(Rectangle area)
        {
            var s = CardSize(area);
            return InRow ? Math.Max(1, (area.Width + CardHorzInterval) / (s.Width + CardHorzInterval))
                         : Math.Max(1, (area.Height + CardVertInterval) / (s.Height + CardVertInterval));
        }

        internal override Rectangle RecordBounds(Rectangle area, int offset)
        {
            var s = CardSize(area);
            return InRow ? new Rectangle(area.X + offset * (s.Width + CardHorzInterval), area.Y, s.Width, s.Height)
                         : new Rectangle(area.X, area.Y + offset * (s.Height + CardVertInterval), s.Width, s.Height);
        }

        internal override List<CellBox> Cells(Rectangle record)
        {
            var fields = Fields();
            int bottom = fields.Select(f => f.rect.Bottom).DefaultIfEmpty(0).Max();
            int extra = Math.Max(0, record.Height - Pad.Top - Pad.Bottom - bottom);
            var cells = new List<CellBox>();
            foreach (var (col, field, rect) in fields)
            {
                var r = new Rectangle(record.X + Pad.Left + rect.X, record.Y + Pad.Top + rect.Y, rect.Width,
                    rect.Height + (rect.Bottom == bottom ? extra : 0));
                int cw = Math.Min(r.Width, !col.OptionsColumn.ShowCaption ? 0 : field == null ? 60 : !field.TextVisible ? 0 : field.TextSize.Width > 0 ? field.TextSize.Width : 60);
                cells.Add(new CellBox
                {
                    Column = col,
                    Caption = cw == 0 ? Rectangle.Empty : new Rectangle(r.X, r.Y, cw, r.Height),
                    Bounds = new Rectangle(r.X + cw, r.Y, r.Width - cw, r.Height)
                });
            }
            return cells;
        }

        internal override void DrawRecord(Graphics g, int rowHandle, Rectangle record)
        {
            g.FillRectangle(Brushes.White, record);
            g.DrawRectangle(rowHandle == FocusedRowHandle ? Pens.RoyalBlue : Pens.LightGray, record.X, record.Y, record.Width - 1, record.Height - 1);
            foreach (var cell in Cells(record))
            {
                if (!cell.Caption.IsEmpty)
                {
                    var ce = new RowCellCustomDrawEventArgs(rowHandle, cell.Column, cell.Caption, new AppearanceObject { ForeColor = Color.Black });
                    CustomDrawCardFieldCaption?.Invoke(this, ce);
                    DrawText(g, cell.Column.Caption, cell.Caption, ce.Appearance, HorzAlignment.Near);
                }
                var ve = new RowCellCustomDrawEventArgs(rowHandle, cell.Column, cell.Bounds, CellAppearance(cell.Column));
                CustomDrawCardFieldValue?.Invoke(this, ve);
                DrawValue(g, rowHandle, cell.Column, cell.Bounds, ve.Appearance);
            }
        }

        /// <summary>A press on a card raises CardClick with the button and the card's row handle.</summary>
        internal override void AfterMouseDown(MouseEventArgs e, BaseHitInfo hit)
        {
            if (hit.RowHandle >= 0) CardClick?.Invoke(this, new CardClickEventArgs(e.Button, hit.RowHandle));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    public class LayoutViewHitInfo : BaseHitInfo
    {
        public bool InCard => RowHandle >= 0;
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class CardClickEventArgs : EventArgs
    {
        public CardClickEventArgs(MouseButtons button, int rowHandle) { Button = button; RowHandle = rowHandle; }
        public MouseButtons Button { get; }
        public int RowHandle { get; }
    }

    public delegate void CardClickEventHandler(object sender, CardClickEventArgs e);
}

namespace DevExpress.XtraLayout
{
    public enum ItemDragDropMode { Default, Allow, Disable }
    public class BaseLayoutItem { public string Name { get; set; } }
    public class LayoutItemCollection : List<BaseLayoutItem> { }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutType { Horizontal, Vertical }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
