/*
 * Lists the parts of a nesting job in a DevExpress banded grid and adds a toolbar and a
 * right-click menu to import, delete, select, sort, count and save those parts. The constructor
 * only builds the layout and the sort-direction images. SetNesting must be called next: it binds
 * the grid to Manager.Instance.PartInfoList, maps columns to part properties, hooks the view,
 * list, language and refresh events, and builds the toolbar. The list's ListChanged event keeps
 * the summary label and the delete button in step with the data. The view's mouse handlers start
 * drags, open the context menu and send a double-clicked part to the document's show model.
 * OnHandleDestroyed unhooks the events that UIInit hooked by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using emcam2;
using emcam2.Draw;
using FilterFind;
using GridCtrlDev.Properties;
using LanguageFileOp;
using ShapeReadWrite;
using BandedGridColumn = DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn;
using BarManager = DevExpress.XtraBars.BarManager;
using ColumnView = DevExpress.XtraGrid.Views.Base.ColumnView;

namespace GridCtrlDev.Ver2
{
    /// <summary>
    /// The panel implements IBaseOpe, IMdfOdr, IMdfNo and IFilterFind, and many of its actions are
    /// reached through calls on this, such as DeleteItem, SelectChange, GetSrcIdx and
    /// ModifyNestComInfosNo.
    /// </summary>
    public class GridPart : UserControl, IBaseOpe, IMdfOdr, IMdfNo, IFilterFind
    {
        /// <summary>
        /// The image index is the ListSortDirection cast to int, so SortAsc must stay at index 0
        /// (Ascending) and SortDec at index 1 (Descending).
        /// </summary>
        private readonly ImageList imgLstCk;
        /// <summary>
        /// This is the delete button that uiIniFLP creates; it stays null until the toolbar is
        /// first built, which is why SetEnableBtnDropDele checks for null.
        /// </summary>
        private DropDownButton btnDropDele;
        /// <summary>
        /// Holds the hit from the last single left click that landed on a row. When it is non-null,
        /// MouseMove may start a drag; every mouse down resets it to null first.
        /// </summary>
        private BaseHitInfo downHitInfo;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblInfos;
        private FlowLayoutPanel flowLayoutPanel1;
        private GridControl gridControlPart;
        private AdvBandedGridView advBandedGridViewPart;
        private BandedGridColumn colAdvPartImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEditPartImage;
        private BandedGridColumn colAdvPartName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditPartName;
        private BandedGridColumn colAdvPartSize;
        private BandedGridColumn colAdvPartNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditPartNo;
        private BandedGridColumn colAdvPartSplit;
        private BandedGridColumn colAdvPartSum;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditPartSum;
        private BandedGridColumn colAdvPartRange;
        public DevExpress.XtraEditors.Repository.RepositoryItemRatingControl repositoryItemRatingControlPartRange;
        private BandedGridColumn colAdvPartCE;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPartCE;
        private BandedGridColumn colAdvPartGF;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditPartFT;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditPartSele;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private Bar bar1;
        private IContainer components = null;

        public GridPart()
        {
            InitializeComponent();

            // 排序按钮
            imgLstCk = new ImageList { ImageSize = new Size(32, 32) };
            // The order of these two adds must match the ListSortDirection values used as indexes
            // in the sort button's click handler.
            imgLstCk.Images.Add(Resources.SortAsc);
            imgLstCk.Images.Add(Resources.SortDec);
        }

        /// <summary>
        /// Set only through SetNesting; many handlers below dereference it, so the panel works only
        /// after SetNesting has run.
        /// </summary>
        public Nesting Nesting { get; private set; }

        /// <summary>
        /// Can be called again with another Nesting, because UIInit removes its named handlers
        /// before it adds them.
        /// </summary>
        public void SetNesting(Nesting nesting)
        {
            Nesting = nesting;
            UIInit();
        }

        internal ColumnView View => gridControlPart.MainView as ColumnView;

        /// <summary>
        /// Null until UIInit assigns the data source, or if the source is not a
        /// UiBindList&lt;NestPart&gt;; the members that use Src assume binding has already
        /// happened.
        /// </summary>
        private UiBindList<NestPart> Src => gridControlPart.DataSource as UiBindList<NestPart>;

        /// <summary>
        /// Exposes the bound part list as a non-generic IList to callers that only know the
        /// interface.
        /// </summary>
        public System.Collections.IList GetSrc()
        {
            return Src;
        }

        /// <summary>
        /// Rebuilds the toolbar from scratch, both at setup and on each language change, so the
        /// captions and tooltips are fetched again in the current language.
        /// </summary>
        private void uiIniFLP()
        {
            // The old buttons are disposed before the clear, so a rebuild does not leave orphaned
            // controls behind.
            foreach (var old in flowLayoutPanel1.Controls.OfType<Control>().ToList()) old.Dispose();
            flowLayoutPanel1.Controls.Clear();
            Padding margin = new Padding(2, 1, 1, 1);
            // Button height fills the panel minus its padding and the button margin; at the
            // designer's 35-pixel panel with zero padding that is 35 - 0 - 2 = 33.
            Size largeSize = new Size(48,
                flowLayoutPanel1.Size.Height - flowLayoutPanel1.Padding.Vertical - margin.Vertical);
            Size smallSize =
                new Size(38, flowLayoutPanel1.Size.Height - flowLayoutPanel1.Padding.Vertical - margin.Vertical);
            //导入
            DropDownButton btnDropAdd = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnDropAdd);
            btnDropAdd.DropDownArrowStyle = DropDownArrowStyle.Hide;
            btnDropAdd.ImageOptions.Image = Resources.Add;
            btnDropAdd.Margin = margin;
            btnDropAdd.Size = largeSize;
            DXPopupMenu subMenuAdd = new DXPopupMenu();
            DXMenuItem dxMenuItemLoadPart = new DXMenuItem()
                { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.从文件导入") };
            // The null-conditional means the import items do nothing if SetNesting has not
            // supplied a Nesting yet.
            dxMenuItemLoadPart.Click += (s, e) => { Nesting?.ImportParts(); };
            subMenuAdd.Items.Add(dxMenuItemLoadPart);
            DXMenuItem dxMenuItemLoadStandshape = new DXMenuItem()
                { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.导入零件") };
            dxMenuItemLoadStandshape.Click += (s, e) => { Nesting?.ImportStandShape(); };
            subMenuAdd.Items.Add(dxMenuItemLoadStandshape);
            btnDropAdd.DropDownControl = subMenuAdd;

            //删除
            DropDownButton btnDeleB = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnDeleB);
            btnDeleB.BackgroundImageLayout = ImageLayout.Zoom;
            btnDeleB.DropDownArrowStyle = DropDownArrowStyle.Show;
            btnDeleB.ImageOptions.Image = Resources.Delete2;
            btnDeleB.ImageOptions.Location = ImageLocation.TopLeft;
            btnDeleB.Margin = margin;
            btnDeleB.Size = smallSize;
            btnDeleB.Text = "\r\n";
            // Deletes every row whose Selected flag is checked, through DeleteItem on the current
            // view.
            btnDeleB.Click += (s, e) => this.DeleteItem(View, x => x.Selected);
            // The button is kept in a field so later selection and list changes can enable or
            // disable it; the call right after sets its initial state from the current data.
            btnDropDele = btnDeleB;
            SetEnableBtnDropDele();

            //选择
            DropDownButton btnDropSele = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnDropSele);
            btnDropSele.BackgroundImageLayout = ImageLayout.Zoom;
            btnDropSele.DropDownArrowStyle = DropDownArrowStyle.Hide;
            btnDropSele.ImageOptions.Image = Resources.Sele;
            btnDropSele.ImageOptions.Location = ImageLocation.TopLeft;
            btnDropSele.Margin = margin;
            btnDropSele.Size = largeSize;
            DXPopupMenu menuSele = new DXPopupMenu();
            DXMenuItem subSele1 = new DXMenuItem()
                { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.全选") };
            subSele1.ImageOptions.LargeImage = Resources.SeleAll;
            // Each of the select commands hands SelectChange an action that assigns Selected, so
            // the three items here set, clear or flip the flag.
            subSele1.Click += (s, e) => this.SelectChange(View, c => c.Selected = true);
            menuSele.Items.Add(subSele1);
            DXMenuItem subSele2 = new DXMenuItem()
                { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.全不选") };
            subSele2.ImageOptions.LargeImage = Resources.SeleNone;
            subSele2.Click += (s, e) => this.SelectChange(View, c => c.Selected = false);
            menuSele.Items.Add(subSele2);
            DXMenuItem subSele3 = new DXMenuItem()
                { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.反选") };
            subSele3.ImageOptions.LargeImage = Resources.SeleReverse;
            subSele3.Click += (s, e) => this.SelectChange(View, c => c.Selected = !c.Selected);
            menuSele.Items.Add(subSele3);
            DXMenuItem subSeleUnused = new DXMenuItem()
                { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.选择所有未使用的零件") };
            // A part counts as unused when nothing has been placed yet, for example SurplusNum 5
            // of TotalNum 5. The lambda assigns the test result, so rows that fail the test are
            // cleared, not left as they were.
            subSeleUnused.Click += (s, e) => { this.SelectChange(View, c => c.Selected = c.SurplusNum == c.TotalNum); };
            menuSele.Items.Add(subSeleUnused);
            DXMenuItem subSeleAllNested = new DXMenuItem()
                { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.选择所有已排完的零件") };
            // A part counts as fully nested when SurplusNum is 0, whatever its total.
            subSeleAllNested.Click += (s, e) => { this.SelectChange(View, c => c.Selected = c.SurplusNum == 0); };
            menuSele.Items.Add(subSeleAllNested);
            DXMenuItem subSelePartlyNested = new DXMenuItem()
                { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.选择所有未排完的零件") };
            subSelePartlyNested.Click += (s, e) =>
            {
                // Only strictly between the two states: with TotalNum 5, a SurplusNum of 2 is
                // selected, while 0 or 5 is not.
                this.SelectChange(View,
                    c => c.Selected = c.SurplusNum > 0 && c.SurplusNum < c.TotalNum);
            };
            menuSele.Items.Add(subSelePartlyNested);
            btnDropSele.DropDownControl = menuSele;

            //排序
            DropDownButton btnDropSort = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnDropSort);
            btnDropSort.BackgroundImageLayout = ImageLayout.Zoom;
            btnDropSort.DropDownArrowStyle = DropDownArrowStyle.SplitButton;
            btnDropSort.ImageOptions.Image = Resources.SortAsc;
            btnDropSort.ImageOptions.Location = ImageLocation.TopLeft;
            btnDropSort.Margin = margin;
            btnDropSort.Size = largeSize;

            btnDropSort.ImageOptions.Image = Resources.SortAsc;
            // A click on the button part keeps the current sort property and applies the opposite
            // direction. nxtPSD is read again after the sort, so the icon shows the direction
            // derived from whatever Src reports at that point.
            btnDropSort.Click += (s, e) =>
            {
                Manager.Instance.SortByProperty(Src, CurPartSortStrategy, nxtPSD);
                btnDropSort.ImageOptions.Image = imgLstCk.Images[(int)nxtPSD];
            };

            // SubItems
            var menuSort = new DXPopupMenu();

            //byArea
            var subSort1 = new DXMenuItem
            {
                Tag = "Area",
                Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件面积排序")
            };
            // Each Tag is a NestPart property name handed to SortByProperty as the sort key, so it
            // must match a property name exactly.
            menuSort.Items.Add(subSort1);

            var subSort2 = new DXMenuItem
            {
                Tag = "PartBoardName",
                Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件名称排序")
            };
            menuSort.Items.Add(subSort2);

            var subSort3 = new DXMenuItem
            {
                Tag = "TotalNum",
                Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件数量排序")
            };
            menuSort.Items.Add(subSort3);

            var subSort4 = new DXMenuItem
            {
                Tag = "PartBoardWidth",
                Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件宽度排序")
            };
            menuSort.Items.Add(subSort4);

            var subSort5 = new DXMenuItem
            {
                Tag = "PartGrade",
                Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件优先级排序")
            };
            menuSort.Items.Add(subSort5);

            // One handler serves every item and finds the item it belongs to through the sender.
            // It changes only the sort property and keeps the current direction.
            foreach (DXMenuItem item in menuSort.Items)
                item.Click += (s, e) =>
                {
                    if (s is DXMenuItem clickedItem && clickedItem.Tag is string tag)
                    {
                        Manager.Instance.SortByProperty(Src, tag, CurPartSortDirection);

                        // Marks the clicked item with the check image and every other item with
                        // noco, so only one sort key looks active.
                        foreach (DXMenuItem item2 in menuSort.Items)
                            item2.ImageOptions.LargeImage = item2 == clickedItem ? Resources.check : Resources.noco;
                    }
                };

            btnDropSort.DropDownControl = menuSort;

            //底图
            DropDownButton btnBasemap = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnBasemap);
            btnBasemap.BackgroundImageLayout = ImageLayout.Zoom;
            btnBasemap.DropDownArrowStyle = DropDownArrowStyle.Show;
            btnBasemap.ImageOptions.Image = Resources.Base;
            btnBasemap.ImageOptions.Location = ImageLocation.TopRight;
            btnBasemap.Margin = margin;
            btnBasemap.Size = smallSize;
            btnBasemap.Text = "\r\n";
            btnBasemap.ImageOptions.Image = Resources.Base;
            // Calls SetShowModel with no part, unlike the double-click handler, which passes the
            // clicked part.
            btnBasemap.Click += (_, e) => { Nesting.Document.ShowModel.SetShowModel(); };

            // The tooltips are owned by components so Dispose releases them; tooltips left from an
            // earlier build are disposed first, so each rebuild leaves a single ToolTip.
            if (components == null) components = new System.ComponentModel.Container();
            foreach (var old in components.Components.OfType<ToolTip>().ToList()) old.Dispose();
            ToolTip toolTip = new ToolTip(components);
            toolTip.SetToolTip(btnDropAdd, LanguageManager.Instance.GetTranslatedText("PublicDataManager.导入"));
            toolTip.SetToolTip(btnDeleB, LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除选中零件"));
            toolTip.SetToolTip(btnDropSele, LanguageManager.Instance.GetTranslatedText("PublicDataManager.选择"));
            toolTip.SetToolTip(btnDropSort, LanguageManager.Instance.GetTranslatedText("PublicDataManager.排序方式"));
            toolTip.SetToolTip(btnBasemap, LanguageManager.Instance.GetTranslatedText("PublicDataManager.底图"));
            toolTip.Disposed += (s, e) => { toolTip?.RemoveAll(); };
        }

        /// <summary>
        /// Fills the two lookup editors with every value of CommEdgeType and PartFitType, shown
        /// through ToDescription; it runs again on language change.
        /// </summary>
        private void uiIniLUE()
        {
            this.InitLookUpEditEnum(View, repositoryItemLookUpEditPartCE,
                Enum.GetValues(typeof(CommEdgeType)).OfType<CommEdgeType>(),
                v1 => v1.ToDescription());
            this.InitLookUpEditEnum(View, repositoryItemLookUpEditPartFT,
                Enum.GetValues(typeof(PartFitType)).OfType<PartFitType>(),
                v1 => v1.ToDescription());
        }

        private void UIInit()
        {
            // Src and View.ListChanged depend on this assignment, so it must come before the list
            // hookup below.
            gridControlPart.DataSource = Manager.Instance.PartInfoList;
            // nameof ties the column bindings to the property names, so renaming a property moves
            // the binding with it.
            colAdvPartName.FieldName = nameof(NestComInfos.PartBoardName);
            colAdvPartNum.FieldName = nameof(NestComInfos.SurplusNum);
            colAdvPartSum.FieldName = nameof(NestComInfos.TotalNum);
            colAdvPartRange.FieldName = nameof(NestComInfos.PartGrade);
            colAdvPartImage.FieldName = nameof(NestComInfos.PartImageBoard);
            colAdvPartCE.FieldName = nameof(NestComInfos.CommEdgeType);
            colAdvPartGF.FieldName = nameof(NestComInfos.PartFitType);

            // This is a small gap between rows.
            advBandedGridViewPart.RowSeparatorHeight = 2;

            uiIniLUE();

            // Before a row is removed, the part is looked up by its list index. If the show model
            // is currently displaying that part's Guid, the show model is reset so it does not
            // keep showing a deleted part.
            View.RowDeleting += (s, e) => ClvRowDeleting<NestPart>(s, e, x => {
                if (Nesting.Document.ShowModel.IsCurShowThs(x.Guid))
                    Nesting.Document.ShowModel.SetShowModel();
            });

            // Removed before they are added, so calling SetNesting again does not register them
            // twice.
            Src.ListChanged -= Src_ListChanged;
            Src.ListChanged += Src_ListChanged;

            // Checkbox selection is bound to the Selected field, so each selection change
            // re-evaluates the delete button.
            View.SelectionChanged += (s, e) => SetEnableBtnDropDele();

            View.MouseDown -= ClnView_MouseDown;
            View.MouseDown += ClnView_MouseDown;
            View.MouseMove -= ClnView_MouseMove;
            View.MouseMove += ClnView_MouseMove;
            View.DoubleClick -= ClnView_DoubleClick;
            View.DoubleClick += ClnView_DoubleClick;

            var helper = new MyDevLayoutViewCustomerHelper();
            // DragDropSort turns AllowDrop on, so a later call does not hook the drop again.
            if (!gridControlPart.AllowDrop) helper.DragDropSort(gridControlPart);
            // Highlights the name cell of the part the show model is currently showing. The row
            // handle is mapped to a data-source index first, because after sorting or filtering
            // handle order differs from list order.
            helper.SpecialShowCell(View, e => View.Columns["PartBoardName"] == e.Column &&
                                            Nesting.Document.ShowModel.IsCurShowThs(
                                                Src[View.GetDataSourceRowIndex(e.RowHandle)].Guid));

            // Size text uses the format ".##": a width of 120.5 and a length of 80 give "120.5 *
            // 80", and 0.25 gives ".25" because there is no leading-digit placeholder.
            helper.UnboundCell<NestPart>(View, colAdvPartSize,
                it => $"{it.PartBoardWidth:.##} * {it.PartBoardLength:.##}");
            // The three columns on band row 2 read as "remaining / total", with this column
            // supplying the slash.
            helper.UnboundCell<NestPart>(advBandedGridViewPart, colAdvPartSplit, it => "/");

            // The language handler is removed and then added, so a repeated SetNesting leaves a
            // single subscription.
            Nesting.myParam.ChangeLanguageEventHandler -= TranslateLanguage;
            Nesting.myParam.ChangeLanguageEventHandler += TranslateLanguage;

            this.initLclSearch(View, "PartBoardName");
            uiIniFLP();

            #region 绑定刷新事件

            // This lets the owner ask the grid to reread all rows without touching the list.
            if (Nesting != null)
            {
                Nesting.ForceRefreshTableEvent -= ClvRefreshData;
                Nesting.ForceRefreshTableEvent += ClvRefreshData;
            }

            #endregion
        }

        /// <summary>
        /// Any list change refreshes the counts label and the delete button. An added part is also
        /// given this panel as its BindCtrl, and the view scrolls to the last visible row so the
        /// new part shows.
        /// </summary>
        private void Src_ListChanged(object sender, ListChangedEventArgs e1)
        {
            refreshInfos();
            SetEnableBtnDropDele();
            if (e1.ListChangedType == ListChangedType.ItemAdded)
            {
                Src[e1.NewIndex].BindCtrl = this;
                View.MoveLastVisible();
            }
        }

        /// <summary>
        /// Detaches from Nesting events and the part list so a destroyed panel is no longer called
        /// back.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            #region 解除绑定事件

            // These lines undo the named subscriptions made in UIInit, so a destroyed panel no
            // longer gets refresh or list callbacks.
            if (Nesting != null) Nesting.ForceRefreshTableEvent -= ClvRefreshData;
            if (Src != null) Src.ListChanged -= Src_ListChanged;

            #endregion

            Nesting.myParam.ChangeLanguageEventHandler -= TranslateLanguage;
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// The method may be reached from a list change on another thread, so it re-enters itself
        /// on the UI thread through Invoke before touching the button.
        /// </summary>
        private void SetEnableBtnDropDele()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(SetEnableBtnDropDele));
                return;
            }

            if (btnDropDele == null)
                return;
            // With no list bound, this counts as nothing checked, so the button is disabled and
            // shows Delete1.
            var hadSel = Src?.Any(a => a.Selected) ?? false;
            btnDropDele.ImageOptions.Image = hadSel ? Resources.Delete2 : Resources.Delete1;
            btnDropDele.Enabled = hadSel;
        }

        /// <summary>
        /// Marks the clicked bar item with the check image and every other item of the same
        /// BarManager with noco.
        /// </summary>
        private void setBtnSortCkc(object bm, ItemClickEventArgs e)
        {
            if (bm is BarManager manager)
                foreach (BarItem subItem in manager.Items)
                    subItem.ImageOptions.LargeImage = e.Item == subItem ? Resources.check : Resources.noco;
        }

        private void ClvRefreshData()
        {
            View.RefreshData();
        }

        /// <summary>
        /// Resolves the row being deleted through its list-source index in the view's bound list.
        /// act receives null if the item is not a T.
        /// </summary>
        private void ClvRowDeleting<T>(object sender, RowDeletingEventArgs e, Action<T> act)
            where T : class
        {
            var list = ((sender as ColumnView)?.GridControl.DataSource as IBindingList);
            act?.Invoke(list[e.ListSourceIndex] as T);
        }

        /// <summary>
        /// The state is cleared first, so a right click or double click never leaves a stale drag
        /// source.
        /// </summary>
        private void ClnView_MouseDown(object sender, MouseEventArgs e)
        {
            downHitInfo = null;
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 1)
                {
                    var hitInfo = this.GetHitInfo2(sender as ColumnView, e.Location);
                    // Item2, the value passed on as the row handle, is -1 when no row was hit, and
                    // then no drag is armed.
                    if (hitInfo.Item2 != -1) downHitInfo = hitInfo.Item1;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (e.Clicks == 1)
                {
                    var hitInfo = this.GetHitInfo2(sender as ColumnView, e.Location);
                    // The menu opens even when the click misses every row; the per-row items are
                    // then hidden by the index checks in ShowRightContextMenu.
                    ShowRightContextMenu((sender as ColumnView)?.GridControl, this.GetSrcIdx(hitInfo.Item1), hitInfo.Item2,
                        e.Location);
                }
            }
        }

        private void ClnView_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts on the first move while the left button is held after a row hit; there
            // is no distance threshold.
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                var effects = DragDropEffects.Move;
                var view = sender as ColumnView;
                if (view?.GridControl == gridControlPart)
                    effects |= DragDropEffects.Copy;

                var dragIndex = this.GetSrcIdx(downHitInfo);
                if (dragIndex < 0)
                    return;
                // The payload carries the source list and the index, so the drop side can find the
                // dragged part in its own list.
                var dragItem = new Nesting.DragItem()
                {
                    BindingList = view?.GridControl.DataSource as IBindingList,
                    DragIndex = dragIndex
                };
                view?.GridControl.DoDragDrop(dragItem, effects);
            }
        }

        private void ClnView_DoubleClick(object sender, EventArgs e)
        {
            // The pattern match limits this to left mouse double clicks on a ColumnView.
            if (e is MouseEventArgs me && me.Button == MouseButtons.Left && sender is ColumnView view)
            {
                int idx = this.GetSrcIdx(view.CalcHitInfo(me.Location));
                // Only a row from this panel's own list is sent to the show model;
                // ElementAtOrDefault yields null past the end.
                if (idx >= 0 && view.GridControl.DataSource == Src)
                    Nesting.Document.ShowModel.SetShowModel(Src.ElementAtOrDefault(idx));
            }
        }

        /// <summary>
        /// Rebuilds the language-dependent parts in turn: lookup texts, toolbar, then the counts
        /// label.
        /// </summary>
        private void TranslateLanguage(object sender, string strLanuageType)
        {
            uiIniLUE();
            uiIniFLP();
            refreshInfos();
        }

        /// <summary>
        /// Builds the label from four figures: row count, checked count, sum of ProcessedNum and
        /// sum of TotalNum. For example, three parts with totals 5, 2 and 1, processed 2, 0 and 1,
        /// and one checked give (3), (1), (3) and (8).
        /// </summary>
        internal void refreshInfos()
        {
            if (!InvokeRequired)
                lblInfos.Text = $"{LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件")}({Src.Count})," +
                                $"{LanguageManager.Instance.GetTranslatedText("PublicDataManager.勾选")}({Src.Count(x => x.Selected)}), " +
                                $"{LanguageManager.Instance.GetTranslatedText("PublicDataManager.排样")}({Src.Sum(x => x.ProcessedNum)}), " +
                                $"{LanguageManager.Instance.GetTranslatedText("PublicDataManager.总数")}({Src.Sum(x => x.TotalNum)})  ";
            else
                Invoke(new Action(refreshInfos));
        }

        /// <summary>
        /// A new menu is built on each right click, and only for this grid. Items are registered
        /// under fixed keys, and ShowOrHideItem later uses those keys to decide which ones appear.
        /// </summary>
        private void ShowRightContextMenu(GridControl gridControl, int idx, int rowHandle, Point point)
        {
            var isShow = true;
            ContextMenuStripBase menu = null;
            if (gridControl == gridControlPart)
            {
                var partSrc = gridControl.DataSource as UiBindList<NestPart>;
                menu = new ContextMenuStripBase()
                    .RegisterItem("仅删除此零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.仅删除此零件"),
                        null,
                        (_, e1) => { View.DeleteRow(rowHandle); })
                    .RegisterItem("仅保存此零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.仅保存此零件"), null,
                        (_, e1) =>
                        {
                            string path = MH.GetSaveFileDlgStr(
                                LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存零件"),
                                LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(*.nsp)|*.nsp",
                                true);
                            // An empty path means the dialog was cancelled, so nothing is saved;
                            // the single part is converted with Convert2IOShape before SaveNsp.
                            if (!string.IsNullOrEmpty(path))
                                Nesting.SaveNsp(path, new List<IOShapeBase>
                                    { NestBtwnMdm.Convert2IOShape(partSrc.ElementAtOrDefault(idx)) });
                        })
                    .RegisterItem("删除勾选零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除勾选零件"), null,
                        (_, e1) => { this.DeleteItem(View, x => x.Selected); })
                    .RegisterItem("删除所有零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除所有零件"), null,
                        (_, e1) => { this.DeleteItem(View, x => true); })
                    .RegisterItem("导入零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.导入零件"), null,
                        (_, e1) =>
                        {
                            var strFileNames =
                                MH.GetOpenFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.请选择文件"),
                                    $@"*.*|*.*|{LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件")}(*.nsp)|*.nsp|*.dxf|*.dxf",
                                    true, true);
                            // The chosen file names are copied into a List for ImportParts; the
                            // Nesting?. call does nothing when no Nesting is set.
                            var filePaths = new List<string>();
                            foreach (var item in strFileNames) filePaths.Add(item);

                            Nesting?.ImportParts(filePaths);
                        })
                    .RegisterItem("保存未排样零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存未排样零件"), null,
                        (_, e1) =>
                        {
                            // Unplaced means any part with SurplusNum not 0, so partly nested
                            // parts are saved too.
                            var parts = partSrc.Where(g => g.SurplusNum != 0);
                            // With nothing to save, the method returns before any dialog opens.
                            if (parts.Count() == 0)
                                return;

                            var path = MH.GetSaveFileDlgStr(
                                LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存零件"),
                                LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(*.nsp)|*.nsp",
                                true);
                            if (!string.IsNullOrEmpty(path))
                                Nesting.SaveNsp(path, parts.Select(b => NestBtwnMdm.Convert2IOShape(b)));
                        });
                // The submenu offers three targets for changing part counts. Each target opens the
                // same dialog, and ModifyNestComInfosNo runs only when that dialog returns true.
                var subItem = new ToolStripMenuItem { Name = "修改零件数", Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.修改零件数") };
                menu.RegisterSubItem(subItem,
                    "当前零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.当前零件"),
                    null,
                    idx >= 0,
                    (_, e1) =>
                    {
                        // This target is enabled only when the click hit a row, that is when idx
                        // >= 0.
                        if (this.ModifyNestComInfosNoDialog(out var sty, out var num))
                            this.ModifyNestComInfosNo(new List<NestPart> { partSrc[idx] }, sty, num);
                    });
                // This target is enabled only when at least one part is checked.
                menu.RegisterSubItem(subItem,
                    "勾选零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.勾选零件"),
                    null,
                    partSrc.Any(a => a.Selected),
                    (_, e1) =>
                    {
                        if (this.ModifyNestComInfosNoDialog(out var sty, out var num))
                            this.ModifyNestComInfosNo(partSrc.Where(e => e.Selected), sty, num);
                    });
                menu.RegisterSubItem(subItem,
                    "所有零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.所有零件"),
                    null,
                    (_, e1) =>
                    {
                        if (this.ModifyNestComInfosNoDialog(out var sty, out var num))
                            this.ModifyNestComInfosNo(partSrc, sty, num);
                    });
                menu.RegisterItem(subItem);
                // The per-row items need idx inside [0, Count); with 4 parts, an idx of 4 or -1
                // hides them.
                menu.ShowOrHideItem("仅删除此零件", isShow && idx > -1 && idx < partSrc.Count)
                    .ShowOrHideItem("仅保存此零件", isShow && idx > -1 && idx < partSrc.Count)
                    .ShowOrHideItem("删除所有零件", partSrc.Count > 0)
                    .ShowOrHideItem("删除勾选零件", partSrc.Any(a => a.Selected))
                    .ShowOrHideItem("导入零件", isShow)
                    .ShowOrHideItem("修改零件数", partSrc.Count > 0)
                    .ShowOrHideItem("保存未排样零件", isShow && partSrc.Any(a => a.SurplusNum != 0));
            }

            // The menu is shown only when it was built and has items, so a right click on another
            // grid shows nothing.
            if (menu!=null && menu.RightMenu.Items.Count > 0)
            {
                menu.RightMenu.Font = new Font("Segoe UI", 9);
                menu.RightMenu.ImageScalingSize = new Size(20, 20);
                menu.RightMenu.Show(gridControl, point.X, point.Y);
            }
        }

        /// <summary>
        /// This is the name of the current sort property, or PartBoardName when the list reports no
        /// sort property.
        /// </summary>
        private string CurPartSortStrategy => Src.PropertyDescriptor?.Name ?? nameof(NestComInfos.PartBoardName);

        /// <summary>
        /// This always gives the opposite of the current direction; the sort button applies it and
        /// then picks its icon from it.
        /// </summary>
        private ListSortDirection nxtPSD => CurPartSortDirection == ListSortDirection.Ascending
            ? ListSortDirection.Descending
            : ListSortDirection.Ascending;

        /// <summary>
        /// The current direction is read straight from the bound list, so sorts done elsewhere on
        /// the list are reflected here too.
        /// </summary>
        private ListSortDirection CurPartSortDirection => Src.ListSortDirection;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the tooltips that uiIniFLP registered with it.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GridPart));
            tableLayoutPanel1 = new TableLayoutPanel();
            gridControlPart = new DevExpress.XtraGrid.GridControl();
            advBandedGridViewPart = new AdvBandedGridView();
            gridBand1 = new GridBand();
            colAdvPartImage = new BandedGridColumn();
            repositoryItemPictureEditPartImage =
                new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            gridBand2 = new GridBand();
            colAdvPartName = new BandedGridColumn();
            repositoryItemTextEditPartName =
                new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colAdvPartSize = new BandedGridColumn();
            colAdvPartNum = new BandedGridColumn();
            repositoryItemSpinEditPartNo =
                new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colAdvPartSplit = new BandedGridColumn();
            colAdvPartSum = new BandedGridColumn();
            repositoryItemSpinEditPartSum =
                new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            colAdvPartRange = new BandedGridColumn();
            repositoryItemRatingControlPartRange =
                new DevExpress.XtraEditors.Repository.RepositoryItemRatingControl();
            colAdvPartCE = new BandedGridColumn();
            repositoryItemLookUpEditPartCE =
                new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colAdvPartGF = new BandedGridColumn();
            repositoryItemLookUpEditPartFT =
                new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemCheckEditPartSele =
                new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            flowLayoutPanel1 = new FlowLayoutPanel();
            lblInfos = new LabelControl();
            bar1 = new Bar();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlPart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)advBandedGridViewPart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEditPartImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditPartName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditPartNo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditPartSum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRatingControlPartRange)
                .BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEditPartCE).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEditPartFT).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEditPartSele).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(gridControlPart, 0, 2);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 1);
            tableLayoutPanel1.Controls.Add(lblInfos, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(228, 541);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // gridControlPart
            // 
            gridControlPart.Dock = DockStyle.Fill;
            gridControlPart.EmbeddedNavigator.Margin = new Padding(1);
            gridControlPart.Font = new Font("Tahoma", 7.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gridControlPart.Location = new Point(0, 60);
            gridControlPart.MainView = advBandedGridViewPart;
            gridControlPart.Margin = new Padding(0);
            gridControlPart.MinimumSize = new Size(208, 180);
            gridControlPart.Name = "gridControlPart";
            gridControlPart.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
                repositoryItemSpinEditPartNo, repositoryItemSpinEditPartSum,
                repositoryItemPictureEditPartImage, repositoryItemRatingControlPartRange,
                repositoryItemCheckEditPartSele, repositoryItemTextEditPartName,
                repositoryItemLookUpEditPartCE, repositoryItemLookUpEditPartFT
            });
            gridControlPart.Size = new Size(228, 491);
            gridControlPart.TabIndex = 4;
            gridControlPart.ViewCollection.AddRange(new BaseView[] { advBandedGridViewPart });
            // 
            // advBandedGridViewPart
            // 
            advBandedGridViewPart.Appearance.Row.BorderColor = Color.Transparent;
            advBandedGridViewPart.Appearance.Row.Options.UseBorderColor = true;
            advBandedGridViewPart.Bands.AddRange(new[] { gridBand1, gridBand2 });
            advBandedGridViewPart.Columns.AddRange(new[]
                { colAdvPartName, colAdvPartImage, colAdvPartSize, colAdvPartNum, colAdvPartSplit, colAdvPartSum, colAdvPartRange, colAdvPartCE, colAdvPartGF });
            advBandedGridViewPart.GridControl = gridControlPart;
            advBandedGridViewPart.Name = "advBandedGridViewPart";
            advBandedGridViewPart.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
            advBandedGridViewPart.OptionsSelection.CheckBoxSelectorColumnWidth = 15;
            advBandedGridViewPart.OptionsSelection.CheckBoxSelectorField = nameof(NestComInfos.Selected);
            advBandedGridViewPart.OptionsSelection.MultiSelect = true;
            advBandedGridViewPart.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode
                .CheckBoxRowSelect;
            advBandedGridViewPart.OptionsView.ColumnAutoWidth = true;
            advBandedGridViewPart.OptionsView.ShowBands = false;
            advBandedGridViewPart.OptionsView.ShowColumnHeaders = false;
            advBandedGridViewPart.OptionsView.ShowGroupPanel = false;
            advBandedGridViewPart.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            advBandedGridViewPart.OptionsView.ShowIndicator = false;
            advBandedGridViewPart.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            // Band0
            gridBand1.Caption = "gridBand1";
            gridBand1.Columns.Add(colAdvPartImage);
            gridBand1.Name = "gridBand1";
            gridBand1.VisibleIndex = 0;
            gridBand1.Width = 758;
            // 
            // colAdvPartImage
            // 
            colAdvPartImage.AppearanceCell.Options.UseTextOptions = true;
            colAdvPartImage.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            colAdvPartImage.Caption = "图片";
            colAdvPartImage.ColumnEdit = repositoryItemPictureEditPartImage;
            colAdvPartImage.Name = "colAdvPartImage";
            colAdvPartImage.OptionsColumn.AllowEdit = false;
            colAdvPartImage.OptionsColumn.AllowSize = false;
            colAdvPartImage.OptionsColumn.AllowSort = DefaultBoolean.False;
            colAdvPartImage.OptionsFilter.AllowAutoFilter = false;
            colAdvPartImage.OptionsFilter.AllowFilter = false;
            colAdvPartImage.RowCount = 6;
            colAdvPartImage.Visible = true;
            colAdvPartImage.Width = 758;
            // 
            // repositoryItemPictureEditPartImage
            // 
            repositoryItemPictureEditPartImage.ContextButtonOptions.BottomPanelPadding = new Padding(0);
            repositoryItemPictureEditPartImage.ContextButtonOptions.CenterPanelPadding = new Padding(0);
            repositoryItemPictureEditPartImage.ContextButtonOptions.FarPanelPadding = new Padding(0);
            repositoryItemPictureEditPartImage.ContextButtonOptions.NearPanelPadding = new Padding(0);
            repositoryItemPictureEditPartImage.ContextButtonOptions.TopPanelPadding = new Padding(0);
            repositoryItemPictureEditPartImage.Name = "repositoryItemPictureEditPartImage";
            repositoryItemPictureEditPartImage.ReadOnly = true;
            repositoryItemPictureEditPartImage.SizeMode =
                DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            repositoryItemPictureEditPartImage.ZoomPercent = 85D;
            // Band1
            gridBand2.Caption = "gridBand2";
            gridBand2.Columns.Add(colAdvPartName);
            gridBand2.Columns.Add(colAdvPartSize);
            gridBand2.Columns.Add(colAdvPartNum);
            gridBand2.Columns.Add(colAdvPartSplit);
            gridBand2.Columns.Add(colAdvPartSum);
            gridBand2.Columns.Add(colAdvPartRange);
            gridBand2.Columns.Add(colAdvPartCE);
            gridBand2.Columns.Add(colAdvPartGF);
            gridBand2.Name = "gridBand2";
            gridBand2.VisibleIndex = 1;
            gridBand2.Width = 897;
            // 
            // colAdvPartName
            // 
            colAdvPartName.AppearanceCell.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            colAdvPartName.AppearanceCell.Options.UseFont = true;
            colAdvPartName.AppearanceCell.Options.UseTextOptions = true;
            colAdvPartName.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            colAdvPartName.Caption = "名称";
            colAdvPartName.ColumnEdit = repositoryItemTextEditPartName;
            colAdvPartName.Name = "colAdvPartName";
            colAdvPartName.OptionsColumn.AllowSize = false;
            colAdvPartName.OptionsColumn.AllowSort = DefaultBoolean.False;
            colAdvPartName.OptionsFilter.AllowAutoFilter = false;
            colAdvPartName.OptionsFilter.AllowFilter = false;
            colAdvPartName.Visible = true;
            colAdvPartName.Width = 897;
            // 
            // repositoryItemTextEditPartName
            // 
            repositoryItemTextEditPartName.AutoHeight = false;
            repositoryItemTextEditPartName.Name = "repositoryItemTextEditPartName";
            // 
            // colAdvPartSize
            // 
            colAdvPartSize.AppearanceCell.Options.UseFont = true;
            colAdvPartSize.AppearanceCell.Options.UseTextOptions = true;
            colAdvPartSize.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            colAdvPartSize.Caption = "尺寸";
            colAdvPartSize.Name = "colAdvPartSize";
            colAdvPartSize.OptionsColumn.AllowEdit = false;
            colAdvPartSize.OptionsColumn.AllowGroup = DefaultBoolean.False;
            colAdvPartSize.OptionsColumn.AllowSort = DefaultBoolean.False;
            colAdvPartSize.OptionsFilter.AllowAutoFilter = false;
            colAdvPartSize.OptionsFilter.AllowFilter = false;
            colAdvPartSize.RowIndex = 1;
            colAdvPartSize.UnboundType = UnboundColumnType.String;
            colAdvPartSize.Visible = true;
            colAdvPartSize.Width = 897;
            // 
            // colAdvPartNum
            // 
            colAdvPartNum.AppearanceCell.Options.UseFont = true;
            colAdvPartNum.AppearanceCell.Options.UseTextOptions = true;
            colAdvPartNum.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            colAdvPartNum.Caption = "剩余";
            colAdvPartNum.ColumnEdit = repositoryItemSpinEditPartNo;
            colAdvPartNum.Name = "colAdvPartNum";
            colAdvPartNum.OptionsColumn.AllowEdit = false;
            colAdvPartNum.OptionsColumn.AllowFocus = false;
            colAdvPartNum.OptionsColumn.AllowGroup = DefaultBoolean.False;
            colAdvPartNum.OptionsColumn.AllowIncrementalSearch = false;
            colAdvPartNum.OptionsColumn.AllowMerge = DefaultBoolean.False;
            colAdvPartNum.OptionsColumn.AllowMove = false;
            colAdvPartNum.OptionsColumn.AllowShowHide = false;
            colAdvPartNum.OptionsColumn.AllowSize = false;
            colAdvPartNum.OptionsColumn.AllowSort = DefaultBoolean.False;
            colAdvPartNum.OptionsColumn.ImmediateUpdateRowPosition = DefaultBoolean.False;
            colAdvPartNum.OptionsColumn.Printable = DefaultBoolean.False;
            colAdvPartNum.OptionsColumn.ShowInCustomizationForm = false;
            colAdvPartNum.OptionsColumn.ShowInExpressionEditor = false;
            colAdvPartNum.OptionsFilter.AllowAutoFilter = false;
            colAdvPartNum.OptionsFilter.AllowFilter = false;
            colAdvPartNum.RowIndex = 2;
            colAdvPartNum.Visible = true;
            colAdvPartNum.Width = 362;
            // 
            // repositoryItemSpinEditPartNo
            // 
            repositoryItemSpinEditPartNo.Buttons.AddRange(new[]
                { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemSpinEditPartNo.Mask.EditMask = "f0";
            repositoryItemSpinEditPartNo.MaxValue = new decimal(new[] { 999999, 0, 0, 0 });
            repositoryItemSpinEditPartNo.Name = "repositoryItemSpinEditPartNo";
            repositoryItemSpinEditPartNo.NullText = "0";
            // 
            // colAdvPartSplit
            // 
            colAdvPartSplit.Caption = "/";
            colAdvPartSplit.FieldName = "colAdvPartSplit";
            colAdvPartSplit.MinWidth = 15;
            colAdvPartSplit.Name = "colAdvPartSplit";
            colAdvPartSplit.RowIndex = 2;
            colAdvPartSplit.UnboundType = UnboundColumnType.String;
            colAdvPartSplit.Visible = true;
            colAdvPartSplit.Width = 38;
            // 
            // colAdvPartSum
            // 
            colAdvPartSum.AppearanceCell.Options.UseFont = true;
            colAdvPartSum.AppearanceCell.Options.UseTextOptions = true;
            colAdvPartSum.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            colAdvPartSum.Caption = "总数";
            colAdvPartSum.ColumnEdit = repositoryItemSpinEditPartSum;
            colAdvPartSum.Name = "colAdvPartSum";
            colAdvPartSum.OptionsColumn.AllowSize = false;
            colAdvPartSum.OptionsColumn.AllowSort = DefaultBoolean.False;
            colAdvPartSum.OptionsFilter.AllowAutoFilter = false;
            colAdvPartSum.OptionsFilter.AllowFilter = false;
            colAdvPartSum.RowIndex = 2;
            colAdvPartSum.Visible = true;
            colAdvPartSum.Width = 497;
            // 
            // repositoryItemSpinEditPartSum
            // 
            repositoryItemSpinEditPartSum.Buttons.AddRange(new[]
                { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemSpinEditPartSum.Mask.EditMask = "f0";
            repositoryItemSpinEditPartSum.MaxValue = new decimal(new[] { 999999, 0, 0, 0 });
            repositoryItemSpinEditPartSum.Name = "repositoryItemSpinEditPartSum";
            repositoryItemSpinEditPartSum.NullText = "0";
            // 
            // colAdvPartRange
            // 
            colAdvPartRange.AppearanceCell.Options.UseFont = true;
            colAdvPartRange.Caption = "等级";
            colAdvPartRange.ColumnEdit = repositoryItemRatingControlPartRange;
            colAdvPartRange.Name = "colAdvPartRange";
            colAdvPartRange.OptionsColumn.AllowSize = false;
            colAdvPartRange.OptionsColumn.AllowSort = DefaultBoolean.False;
            colAdvPartRange.OptionsFilter.AllowAutoFilter = false;
            colAdvPartRange.OptionsFilter.AllowFilter = false;
            colAdvPartRange.RowIndex = 3;
            colAdvPartRange.Visible = true;
            colAdvPartRange.Width = 897;
            // 
            // repositoryItemRatingControlPartRange
            // 
            repositoryItemRatingControlPartRange.AutoHeight = false;
            repositoryItemRatingControlPartRange.ItemIndent = 1;
            repositoryItemRatingControlPartRange.Name = "repositoryItemRatingControlPartRange";
            repositoryItemRatingControlPartRange.NullText = "0";
            // 
            // colAdvPartCE
            // 
            colAdvPartCE.AppearanceCell.Options.UseTextOptions = true;
            colAdvPartCE.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            colAdvPartCE.Caption = "共边";
            colAdvPartCE.ColumnEdit = repositoryItemLookUpEditPartCE;
            colAdvPartCE.Name = "colAdvPartCE";
            colAdvPartCE.OptionsColumn.AllowSize = false;
            colAdvPartCE.OptionsColumn.AllowSort = DefaultBoolean.False;
            colAdvPartCE.OptionsFilter.AllowAutoFilter = false;
            colAdvPartCE.OptionsFilter.AllowFilter = false;
            colAdvPartCE.RowIndex = 4;
            colAdvPartCE.Visible = true;
            colAdvPartCE.Width = 897;
            // 
            // repositoryItemLookUpEditPartCE
            // 
            repositoryItemLookUpEditPartCE.AllowDropDownWhenReadOnly = DefaultBoolean.True;
            repositoryItemLookUpEditPartCE.AutoHeight = false;
            repositoryItemLookUpEditPartCE.Buttons.AddRange(new[]
                { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEditPartCE.DropDownRows = 2;
            repositoryItemLookUpEditPartCE.Name = "repositoryItemLookUpEditPartCE";
            repositoryItemLookUpEditPartCE.PopupWidthMode = PopupWidthMode.ContentWidth;
            repositoryItemLookUpEditPartCE.UseDropDownRowsAsMaxCount = true;
            // 
            // colAdvPartGF
            // 
            colAdvPartGF.AppearanceCell.Options.UseTextOptions = true;
            colAdvPartGF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            colAdvPartGF.Caption = "网格";
            colAdvPartGF.ColumnEdit = repositoryItemLookUpEditPartFT;
            colAdvPartGF.Name = "colAdvPartGF";
            colAdvPartGF.OptionsColumn.AllowSize = false;
            colAdvPartGF.OptionsColumn.AllowSort = DefaultBoolean.False;
            colAdvPartGF.OptionsFilter.AllowAutoFilter = false;
            colAdvPartGF.OptionsFilter.AllowFilter = false;
            colAdvPartGF.RowIndex = 5;
            colAdvPartGF.Visible = true;
            colAdvPartGF.Width = 897;
            // 
            // repositoryItemLookUpEditPartFT
            // 
            repositoryItemLookUpEditPartFT.AutoHeight = false;
            repositoryItemLookUpEditPartFT.Buttons.AddRange(new[]
                { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEditPartFT.Name = "repositoryItemLookUpEditPartFT";
            // 
            // repositoryItemCheckEditPartSele
            // 
            repositoryItemCheckEditPartSele.AutoHeight = false;
            repositoryItemCheckEditPartSele.CheckBoxOptions.Style =
                DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            repositoryItemCheckEditPartSele.Name = "repositoryItemCheckEditPartSele";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.BackColor = Color.Transparent;
            flowLayoutPanel1.Location = new Point(0, 25);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.RightToLeft = RightToLeft.No;
            flowLayoutPanel1.Size = new Size(227, 35);
            flowLayoutPanel1.TabIndex = 3;
            flowLayoutPanel1.WrapContents = false;
            // 
            // lblInfos
            // 
            lblInfos.Dock = DockStyle.Fill;
            lblInfos.Location = new Point(3, 3);
            lblInfos.Name = "lblInfos";
            lblInfos.Size = new Size(222, 19);
            lblInfos.TabIndex = 2;
            lblInfos.Text = "排样：零件(0)    ";
            // 
            // bar1
            // 
            bar1.BarName = "Custom 2";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Top;
            bar1.Text = "Custom 2";
            // 
            // GridPart
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new Size(228, 0);
            Name = "GridPart";
            Size = new Size(228, 541);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlPart).EndInit();
            ((System.ComponentModel.ISupportInitialize)advBandedGridViewPart).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEditPartImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEditPartName).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditPartNo).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEditPartSum).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRatingControlPartRange).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEditPartCE).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEditPartFT).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEditPartSele).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
