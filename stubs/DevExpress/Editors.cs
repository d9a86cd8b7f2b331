// Stand-in for DevExpress, written from GridCtrlDev's callers (src/ and shared/reference/devexpress-api.md):
// DevExpress.XtraEditors, .Controls and .Repository, as far as the callers use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum DropDownArrowStyle { Default, Hide, Show, SplitButton }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight }
    public enum PopupWidthMode { Default, ContentWidth }

    public class ButtonImageOptions
    {
        readonly Button owner;
        ImageLocation location;
        internal ButtonImageOptions(Button owner) { this.owner = owner; }
        public Image Image { get => owner.Image; set => owner.Image = value; }
        public ImageLocation Location
        {
            get => location;
            set
            {
                location = value;
                // Only TopLeft, TopRight and MiddleLeft move the image in this stub; TopCenter and
                // MiddleRight, for example, centre it, whereas DevExpress places the image at the
                // named location.
                owner.ImageAlign = value == ImageLocation.TopLeft ? ContentAlignment.TopLeft
                    : value == ImageLocation.TopRight ? ContentAlignment.TopRight
                    : value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
            }
        }
    }

    /// <summary>
    /// A Button that can drop down a DXPopupMenu: without a split arrow a click opens the menu (when there is one),
    /// with DropDownArrowStyle.SplitButton the arrow area opens it and the face raises Click.
    /// </summary>
    public class DropDownButton : Button
    {
        const int ArrowWidth = 12;
        bool pressOnArrow;
        public DropDownButton() { ImageOptions = new ButtonImageOptions(this); }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public object DropDownControl { get; set; }
        public ButtonImageOptions ImageOptions { get; }

        bool HasArrow => DropDownArrowStyle == DropDownArrowStyle.Show || DropDownArrowStyle == DropDownArrowStyle.SplitButton;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressOnArrow = DropDownArrowStyle == DropDownArrowStyle.SplitButton && e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            var menu = DropDownControl as DXPopupMenu;
            bool open = menu != null && (DropDownArrowStyle != DropDownArrowStyle.SplitButton || pressOnArrow);
            pressOnArrow = false;
            if (open) menu.Show(this, new Point(0, Height));
            else base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!HasArrow) return;
            int x = Width - ArrowWidth / 2 - 2, y = Height / 2;
            e.Graphics.FillPolygon(Brushes.Black, new[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
            if (DropDownArrowStyle == DropDownArrowStyle.SplitButton)
                e.Graphics.DrawLine(SystemPens.ControlDark, Width - ArrowWidth - 1, 3, Width - ArrowWidth - 1, Height - 4);
        }
    }

    public class LabelControl : Label { }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Plus, Minus }
    public enum CheckBoxStyle { Default, Custom, SvgToggle1, SvgCheckBox1 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum BestFitMode { None, BestFit }
    public enum BorderStyles { Default, NoBorder, Simple }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }
}

namespace DevExpress.XtraEditors.Repository
{
    public class MaskProperties { public string EditMask { get; set; } }
    public class CheckEditOptions { public CheckBoxStyle Style { get; set; } }
    public class ContextButtonPaddings
    {
        public Padding BottomPanelPadding { get; set; }
        public Padding CenterPanelPadding { get; set; }
        public Padding FarPanelPadding { get; set; }
        public Padding NearPanelPadding { get; set; }
        public Padding TopPanelPadding { get; set; }
    }

    /// <summary>
    /// A cell editor description. The editable kinds create a plain WinForms control for in-place editing;
    /// EditValueChanged is raised when the user changes that control's value.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get; set; }
        public string NullText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler EditValueChanged;
        public void BeginInit() { }
        public void EndInit() { }

        internal void RaiseEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);
        /// <summary>The in-place editor for this kind, or null when it is not editable in place.</summary>
        internal virtual Control CreateEditor(object value) => null;
        internal virtual object GetEditorValue(Control editor) => null;
        internal virtual string GetDisplayText(object value, FormatInfo format) => value == null ? NullText ?? "" : format.Format(value);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal override Control CreateEditor(object value)
        {
            var tb = new TextBox { Text = value?.ToString() ?? "" };
            tb.TextChanged += (s, e) => RaiseEditValueChanged();
            return tb;
        }
        internal override object GetEditorValue(Control editor) => editor.Text;
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public MaskProperties Mask { get; } = new MaskProperties();
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; }

        internal override Control CreateEditor(object value)
        {
            decimal v = value == null ? 0 : Convert.ToDecimal(value);
            // Mask.EditMask is ignored and the range is fixed here. The value runs from the lower
            // of 0 and the start value up to MaxValue, or up to 999999999 when MaxValue is 0, so a
            // start value of -5 with MaxValue 0 gives -5 to 999999999. IsFloatValue shows two
            // decimals. In DevExpress the mask sets the display, and MinValue and MaxValue both 0
            // leave the value unbounded.
            var nud = new NumericUpDown
            {
                DecimalPlaces = IsFloatValue ? 2 : 0,
                Minimum = Math.Min(0, v),
                Maximum = Math.Max(MaxValue > 0 ? MaxValue : 999999999, v),
                Value = v
            };
            nud.ValueChanged += (s, e) => RaiseEditValueChanged();
            return nud;
        }
        internal override object GetEditorValue(Control editor) => ((NumericUpDown)editor).Value;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public CheckEditOptions CheckBoxOptions { get; } = new CheckEditOptions();
        public bool FullFocusRect { get; set; }
        public event EventHandler CheckedChanged;

        internal override Control CreateEditor(object value)
        {
            var cb = new CheckBox { Checked = value is bool b && b, CheckAlign = ContentAlignment.MiddleCenter };
            cb.CheckedChanged += (s, e) => { CheckedChanged?.Invoke(this, EventArgs.Empty); RaiseEditValueChanged(); };
            return cb;
        }
        internal override object GetEditorValue(Control editor) => ((CheckBox)editor).Checked;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public double ZoomPercent { get; set; }
        public ContextButtonPaddings ContextButtonOptions { get; } = new ContextButtonPaddings();
        public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
    }

    public class RepositoryItemRatingControl : RepositoryItem
    {
        public int ItemIndent { get; set; }
        internal override string GetDisplayText(object value, FormatInfo format)
        {
            int n = value == null ? 0 : Math.Max(0, Math.Min(5, Convert.ToInt32(value)));
            return new string('★', n) + new string('☆', 5 - n);
        }
    }

    /// <summary>Shows the DisplayMember of the DataSource entry whose ValueMember equals the cell value.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public PopupWidthMode PopupWidthMode { get; set; }
        public bool UseDropDownRowsAsMaxCount { get; set; }
        public int DropDownRows { get; set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool ShowFooter { get; set; }
        public BestFitMode BestFitMode { get; set; }

        IEnumerable<object> Entries => (DataSource as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
        object ValueOf(object entry) => Member.Get(entry, ValueMember);
        string TextOf(object entry) => Member.Get(entry, DisplayMember)?.ToString() ?? "";

        internal override string GetDisplayText(object value, FormatInfo format)
        {
            foreach (var entry in Entries)
                if (Equals(ValueOf(entry), value)) return TextOf(entry);
            return base.GetDisplayText(value, format);
        }

        internal override Control CreateEditor(object value)
        {
            var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (var entry in Entries) cb.Items.Add(new LookupEntry { Text = TextOf(entry), Value = ValueOf(entry) });
            if (DropDownRows > 0) cb.MaxDropDownItems = DropDownRows;
            cb.SelectedItem = cb.Items.Cast<LookupEntry>().FirstOrDefault(x => Equals(x.Value, value));
            cb.SelectedIndexChanged += (s, e) => RaiseEditValueChanged();
            return cb;
        }
        internal override object GetEditorValue(Control editor) => (((ComboBox)editor).SelectedItem as LookupEntry)?.Value;

        class LookupEntry
        {
            public string Text; public object Value;
            public override string ToString() => Text;
        }
    }

    /// <summary>Reads and writes a public property by name (the grid binds by FieldName string).</summary>
    internal static class Member
    {
        public static object Get(object obj, string name)
        {
            if (obj == null || string.IsNullOrEmpty(name)) return null;
            return obj.GetType().GetProperty(name)?.GetValue(obj);
        }

        public static bool Set(object obj, string name, object value)
        {
            var p = obj == null || string.IsNullOrEmpty(name) ? null : obj.GetType().GetProperty(name);
            if (p == null || !p.CanWrite) return false;
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (value != null && !t.IsInstanceOfType(value))
                value = t.IsEnum ? Enum.ToObject(t, value) : Convert.ChangeType(value, t);
            p.SetValue(obj, value);
            return true;
        }
    }
}
