// Stand-in for the host CAM program, written from GridCtrlDev's callers only: the host's small UI
// helpers (file dialogs, fonts, context menus, enum texts), its count dialog and its translations.
using LanguageFileOp;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace emcam2
{
    public static class MH
    {
        /// <summary>The host's UI font family.</summary>
        static readonly FontFamily UIFontFamily = SystemFonts.DefaultFont.FontFamily;

        /// <summary>Gives the control and all its children the host's font family, keeping each size and style.</summary>
        public static void ChangeControlFont(Control control)
        {
            control.Font = new Font(UIFontFamily, control.Font.Size, control.Font.Style);
            foreach (Control child in control.Controls) ChangeControlFont(child);
        }

        /// <summary>The chosen path, or an empty string when cancelled.</summary>
        public static string GetSaveFileDlgStr(string title, string filter, bool restoreDirectory)
        {
            using (var dlg = new SaveFileDialog { Title = title, Filter = filter, RestoreDirectory = restoreDirectory })
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : string.Empty;
        }

        /// <summary>The chosen paths, or an empty array when cancelled.</summary>
        public static string[] GetOpenFileDlgStr(string title, string filter, bool restoreDirectory, bool multiselect)
        {
            using (var dlg = new OpenFileDialog { Title = title, Filter = filter, RestoreDirectory = restoreDirectory, Multiselect = multiselect })
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileNames : new string[0];
        }

        /// <summary>Clamps value to [min, max]; min wins when max is below it.</summary>
        public static int LimitToRange(this int value, int min, int max) => Math.Max(min, Math.Min(max, value));
    }

    public static class EnumExtension
    {
        /// <summary>The translated Description of the value (Ascending/Descending read 升序/降序), else its name.</summary>
        public static string ToDescription<T>(this T value) where T : struct, Enum
        {
            var name = value.ToString();
            var text = typeof(T).GetField(name)?.GetCustomAttribute<DescriptionAttribute>()?.Description
                ?? (value is ListSortDirection d ? (d == ListSortDirection.Ascending ? "升序" : "降序") : name);
            return LanguageManager.Instance.GetTranslatedText("PublicDataManager." + text);
        }
    }

    /// <summary>Builds a ContextMenuStrip from named items; an item is found again by its Name.</summary>
    public class ContextMenuStripBase
    {
        static readonly Image Tick = DrawTick();

        public ContextMenuStrip RightMenu { get; } = new ContextMenuStrip();

        /// <summary>The menu that opened last; the tests click its items as a user would.</summary>
        internal static ContextMenuStrip LastOpened { get; private set; }

        public ContextMenuStripBase() => RightMenu.Opened += (s, e) => LastOpened = RightMenu;

        public ContextMenuStripBase RegisterItem(string name, string text, Image image, EventHandler click) =>
            RegisterItem(new ToolStripMenuItem(text, image, click) { Name = name });

        public ContextMenuStripBase RegisterItem(ToolStripMenuItem item)
        {
            RightMenu.Items.Add(item);
            return this;
        }

        public ContextMenuStripBase RegisterSubItem(ToolStripMenuItem parent, string name, string text, Image image, EventHandler click) =>
            RegisterSubItem(parent, name, text, image, true, click);

        public ContextMenuStripBase RegisterSubItem(ToolStripMenuItem parent, string name, string text, Image image, bool enabled, EventHandler click)
        {
            parent.DropDownItems.Add(new ToolStripMenuItem(text, image, click) { Name = name, Enabled = enabled });
            return this;
        }

        /// <summary>Sets Visible (Available) of every item with that Name, at any depth.</summary>
        public ContextMenuStripBase ShowOrHideItem(string name, bool visible)
        {
            foreach (var item in RightMenu.Items.Find(name, true)) item.Available = visible;
            return this;
        }

        /// <summary>A tick for a checked item, null (no image) otherwise.</summary>
        public Image GetImage(bool ticked) => ticked ? Tick : null;

        static Image DrawTick()
        {
            var bmp = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bmp))
            using (var pen = new Pen(Color.Black, 2))
                g.DrawLines(pen, new[] { new Point(3, 8), new Point(7, 12), new Point(13, 4) });
            return bmp;
        }
    }
}

namespace emcam2.UserForm
{
    /// <summary>Asks how to change part counts: a strategy and a number, OK or Cancel.</summary>
    public class Form_MdfyPartNo : Form
    {
        public MdfyNumSty mdfyStrategy;
        public int nElement;

        public Form_MdfyPartNo()
        {
            Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.修改零件数");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(260, 110);
            var strategy = new ComboBox { Name = "strategy", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 236 };
            var number = new NumericUpDown { Name = "number", Location = new Point(12, 44), Width = 236, Maximum = int.MaxValue };
            var ok = new Button { Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.确定"), DialogResult = DialogResult.OK, Location = new Point(92, 76) };
            var cancel = new Button { Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.取消"), DialogResult = DialogResult.Cancel, Location = new Point(173, 76) };
            strategy.SelectedIndexChanged += (s, e) => mdfyStrategy = (MdfyNumSty)strategy.SelectedItem;
            number.ValueChanged += (s, e) => nElement = (int)number.Value;
            strategy.Items.AddRange(Enum.GetValues(typeof(MdfyNumSty)).Cast<object>().ToArray());
            strategy.SelectedIndex = 0;
            number.Value = 1;
            Controls.AddRange(new Control[] { strategy, number, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}

namespace LanguageFileOp
{
    /// <summary>The host's language files are not here: a key "PublicDataManager.X" gives X, any other key itself.</summary>
    public class LanguageManager
    {
        const string Prefix = "PublicDataManager.";
        public static LanguageManager Instance { get; } = new LanguageManager();
        public string GetTranslatedText(string key) => key != null && key.StartsWith(Prefix) ? key.Substring(Prefix.Length) : key;
    }

    /// <summary>Names the translation keys' prefix (nameof(PublicDataManager)).</summary>
    public static class PublicDataManager { }
}
