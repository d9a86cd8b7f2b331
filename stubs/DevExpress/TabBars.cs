// Stand-in for DevExpress, written from GridCtrlDev's callers (src/ and shared/reference/devexpress-api.md):
// DevExpress.XtraTab and DevExpress.XtraBars, as far as the callers use them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage { }

    /// <summary>A TabControl: SelectedTabPageIndex is the page's position in TabPages; changing it raises SelectedPageChanged.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage pending, current;
        bool initializing;
        TabHeaderLocation headerLocation;

        /// <summary>
        /// BorderStyle and HeaderAutoFill are only stored in this stub and change nothing on
        /// screen, unlike DevExpress, where BorderStyle sets the control's border and
        /// HeaderAutoFill stretches the tab headers to fill the header row.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public TabHeaderLocation HeaderLocation
        {
            get => headerLocation;
            set
            {
                headerLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left
                    : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
            }
        }

        /// <summary>May be set before the page is added; it is selected once it is.</summary>
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (TabPages.Contains(value)) SelectedTab = value;
                else pending = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set
            {
                SelectedIndex = value;
                RaiseIfChanged();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == pending)
            {
                pending = null;
                SelectedTab = (TabPage)e.Control;
            }
            RaiseIfChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseIfChanged();
        }

        void RaiseIfChanged()
        {
            var page = SelectedTab as XtraTabPage;
            if (page == current) return;
            var prev = current;
            current = page;
            if (!initializing) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        /// <summary>Page changes between BeginInit and EndInit (the designer adding its pages) raise no event.</summary>
        public void BeginInit() => initializing = true;
        public void EndInit()
        {
            initializing = false;
            current = SelectedTab as XtraTabPage;
        }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    /// <summary>GridPart only configures a Bar and never attaches it, so it is a plain holder of its settings.</summary>
    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public string Text { get; set; }
    }

    public class BarItemImageOptions { public Image LargeImage { get; set; } }

    public class BarItem
    {
        public string Caption { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
    }

    public class BarManager
    {
        public List<BarItem> Items { get; } = new List<BarItem>();
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
}
