/*
 * A WinForms panel lists sheet nesting results, or blank sheets, in a DevExpress banded grid, with
 * a row of toolbar buttons above it and a summary label above that. SetNesting picks which shared
 * Manager list the grid shows and records that mode; UIInit then sets the column fields, hooks the
 * grid and list events, and rebuilds the toolbar, removing each handler before adding it again.
 * When a nested sheet row is deleted, DeleteOneNestSheet counts the parts on its board and adds
 * them back to the part list's SurplusNum. It also lowers the matching blank sheet's ProcessedNum.
 * ListChanged events keep the label and the delete button in step with the list.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Card;
using emcam2;
using emcam2.Draw;
using GridCtrlDev.Properties;
using LanguageFileOp;
using ShapeReadWrite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GridCtrlDev.Ver2
{
    /// <summary>
    /// Holds a single grid whose DataSource is the only record of the bound list: Src, View and
    /// every handler read it from there, so rebinding the grid changes what all of them act on.
    /// </summary>
    public class GridSheet : UserControl, IBaseOpe, IMdfOdr
    {
        /// <summary>
        /// Index 0 is the ascending image and index 1 the descending one, which matches the integer
        /// values of ListSortDirection.Ascending and Descending; the sort button picks its image by
        /// that cast.
        /// </summary>
        private ImageList imgLstCk;
        /// <summary>
        /// Cleared on every mouse down and set only by a single left click that lands on a row;
        /// while it is set, a mouse move with the left button held starts a drag.
        /// </summary>
        private BaseHitInfo downHitInfo;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblInfos;
        private FlowLayoutPanel flowLayoutPanel1;
        private GridControl gridControlSheet;
        private AdvBandedGridView advBandedGridViewSheet;
        private BandedGridColumn colAdvSheetImage;
        private RepositoryItemPictureEdit repositoryItemSheetImage;
        private BandedGridColumn colAdvSheetName;
        private BandedGridColumn colAdvSheetSize;
        private BandedGridColumn colAdvSheetProcess;
        private RepositoryItemSpinEdit repositoryItemSheetProcess;
        private BandedGridColumn colAdvSheetSplit;
        private BandedGridColumn colAdvSheetTotal;
        private RepositoryItemSpinEdit repositoryItemSheetTotal;
        private BandedGridColumn colAdvSheetPartCnt1;
        private BandedGridColumn colAdvSheetUtil;
        private RepositoryItemTextEdit repositoryItemSheetUtilization;
        private RepositoryItemCheckEdit repositoryItemSheetSelected;
        private GridBand gridBand5;
        private GridBand gridBand6;
        /// <summary>
        /// Points at the delete button made by uiIniFLP so SetEnableBtnDropDele can update it; it
        /// stays null until the toolbar is first built, and the method returns early while it is
        /// null.
        /// </summary>
        private DevExpress.XtraEditors.DropDownButton btnDropDele = null;
        /// <summary>
        /// InitializeComponent does not create this container; uiIniFLP creates it on first use to
        /// own the tooltips, and Dispose releases it.
        /// </summary>
        private IContainer components = null;
        public GridSheet()
        {
            InitializeComponent();
            // The two images must be added in this order, because the sort click uses
            // (int)direction as the index.
            imgLstCk = new ImageList { ImageSize = new System.Drawing.Size(32, 32) };
            imgLstCk.Images.Add(Resources.SortAsc);
            imgLstCk.Images.Add(Resources.SortDec);
        }
        public Nesting Nesting { get; private set; }
        /// <summary>
        /// True shows the nesting results and turns on stock bookkeeping against the part and
        /// blank-sheet lists; false shows the blank sheet list itself and lets its totals be
        /// edited.
        /// </summary>
        private bool bindNestNPB { get; set; }
        /// <summary>
        /// Everything depends on this call: the grid has no data source and none of the handlers
        /// are hooked until it runs.
        /// </summary>
        public void SetNesting(Nesting nesting, bool bindNestNPB = true)
        {
            // The list bound so far lets go of this panel before a list is bound again.
            if (Src != null)
            {
                Src.DeleteIndexEvent -= Src_DeleteIndexEvent;
                Src.ListChanged -= Src_ListChanged;
            }
            Nesting = nesting;
            this.bindNestNPB = bindNestNPB;
            // PartSources and EmptySheetSources are assigned only in results mode, which is the
            // only mode where clearSheetEx touches them.
            if (this.bindNestNPB)
            {
                PartSources = Manager.Instance.PartInfoList;
                EmptySheetSources = Manager.Instance.EmptySheetList;
                gridControlSheet.DataSource = Manager.Instance.SheetInfoList;
            }
            else
            {
                gridControlSheet.DataSource = Manager.Instance.EmptySheetList;
            }
            // Totals can be typed in only for blank sheets; for nesting results the total column
            // can be neither focused nor edited.
            colAdvSheetTotal.OptionsColumn.AllowEdit = colAdvSheetTotal.OptionsColumn.AllowFocus = !this.bindNestNPB;
            // UIInit hooks the list that Src returns, so it has to run after DataSource has been
            // set to the new list.
            UIInit();
            refreshInfos();
        }
        internal ColumnView View => gridControlSheet.MainView as ColumnView;
        /// <summary>
        /// Evaluated on every use, so it always returns the list most recently bound by SetNesting.
        /// </summary>
        private UiBindList<NestPartBoard> Src => gridControlSheet.DataSource as UiBindList<NestPartBoard>;
        private UiBindList<NestPart> PartSources { get; set; }
        private UiBindList<NestPartBoard> EmptySheetSources { get; set; }
        public IList GetSrc() => Src;
        #region UIInit
        /// <summary>
        /// Rebuilds the whole toolbar: the old buttons are disposed first, so calling it again
        /// after a language change yields one fresh set with translated captions.
        /// </summary>
        private void uiIniFLP()
        {
            foreach (var old in flowLayoutPanel1.Controls.OfType<Control>().ToList()) old.Dispose();
            flowLayoutPanel1.Controls.Clear();
            var margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            // Buttons fill the toolbar's height minus the panel padding and the margin. With the
            // 35-pixel row, zero padding and a vertical margin of 2, large buttons are 48×33 and
            // small ones 38×33.
            var largeSize = new Size(48, flowLayoutPanel1.Size.Height - flowLayoutPanel1.Padding.Vertical - margin.Vertical);
            var smallSize = new Size(38, flowLayoutPanel1.Size.Height - flowLayoutPanel1.Padding.Vertical - margin.Vertical);
            #region 添加
            var btnDropAdd = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnDropAdd);
            btnDropAdd.DropDownArrowStyle = DropDownArrowStyle.Hide;
            btnDropAdd.ImageOptions.Image = Resources.Add;
            btnDropAdd.Margin = margin;
            btnDropAdd.Size = largeSize;
            DXPopupMenu menuAdd = new DXPopupMenu();
            DXMenuItem subAdd1 = new DXMenuItem { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.从文件导入") };
            subAdd1.Click += (s, e) =>
            {
                // The panel's mode is passed along with the import request.
                Nesting?.ImportSheets(bindNestNPB);
            };
            menuAdd.Items.Add(subAdd1);
            DXMenuItem subAdd2 = new DXMenuItem { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.添加标准板材") };
            subAdd2.Click += (s, e) =>
            {
                Nesting?.AddStandSheet();
            };
            menuAdd.Items.Add(subAdd2);
            btnDropAdd.DropDownControl = menuAdd;
            #endregion
            #region 删除选中
            var btnDeleB = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnDeleB);
            btnDeleB.BackgroundImageLayout = ImageLayout.Zoom;
            btnDeleB.DropDownArrowStyle = DropDownArrowStyle.Show;
            btnDeleB.ImageOptions.Image = Resources.Delete2;
            btnDeleB.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnDeleB.Margin = margin;
            btnDeleB.Size = smallSize;
            btnDeleB.Text = "\r\n";
            btnDeleB.Click += (s, e) =>
            {
                // Deletes every row whose Selected flag is set, not the grid's focused row.
                this.DeleteItem(View, x => x.Selected);
            };
            btnDropDele = btnDeleB;
            // Sets the new button's state and image straight away from the current selection, so
            // it does not wait for the next list change.
            SetEnableBtnDropDele();
            #endregion
            #region 选择
            var btnDropSele = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnDropSele);
            btnDropSele.BackgroundImageLayout = ImageLayout.Zoom;
            btnDropSele.DropDownArrowStyle = DropDownArrowStyle.Hide;
            btnDropSele.ImageOptions.Image = Resources.Sele;
            btnDropSele.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnDropSele.Margin = margin;
            btnDropSele.Size = largeSize;
            DXPopupMenu menuSele = new DXPopupMenu();
            DXMenuItem subSele1 = new DXMenuItem { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.全选") };
            subSele1.ImageOptions.LargeImage = Resources.SeleAll;
            // The three selection entries differ only in the action applied to each row: set,
            // clear, or invert Selected.
            subSele1.Click += (s, e) => this.SelectChange(View, x => x.Selected = true);
            menuSele.Items.Add(subSele1);
            DXMenuItem subSele2 = new DXMenuItem { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.全不选") };
            subSele2.ImageOptions.LargeImage = Resources.SeleNone;
            subSele2.Click += (s, e) => this.SelectChange(View, x => x.Selected = false);
            menuSele.Items.Add(subSele2);
            DXMenuItem subSele3 = new DXMenuItem { Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.反选") };
            subSele3.ImageOptions.LargeImage = Resources.SeleReverse;
            subSele3.Click += (s, e) => this.SelectChange(View, x => x.Selected = !x.Selected);
            menuSele.Items.Add(subSele3);
            btnDropSele.DropDownControl = menuSele;
            #endregion
            #region 排序方式
            var btnDropSort = new DropDownButton();
            flowLayoutPanel1.Controls.Add(btnDropSort);
            btnDropSort.BackgroundImageLayout = ImageLayout.Zoom;
            btnDropSort.DropDownArrowStyle = DropDownArrowStyle.SplitButton;
            btnDropSort.ImageOptions.Image = Resources.SortAsc;
            btnDropSort.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnDropSort.Margin = margin;
            btnDropSort.Size = largeSize;
            btnDropSort.ImageOptions.Image = Resources.SortAsc;
            btnDropSort.Click += (s, e) =>
            {
                // The button keeps the current sort property and flips the direction. Example:
                // sorted ascending by name, a click sorts descending by name and shows image index
                // 1.
                Manager.Instance.SortByProperty(Src, CurPartSortStrategy, nxtPSD);
                btnDropSort.ImageOptions.Image = imgLstCk.Images[(int)nxtPSD];
            };
            DXPopupMenu menuSort = new DXPopupMenu();
            // The Tag holds the property name given to SortByProperty; picking an item changes the
            // property but keeps the current direction.
            var subSort1 = new DXMenuItem { Tag = "PartBoardName", Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.按板材名称排序") };
            menuSort.Items.Add(subSort1);
            var subSort2 = new DXMenuItem { Tag = "PartBoardUtilization", Caption = LanguageManager.Instance.GetTranslatedText("PublicDataManager.按板材利用率排序") };
            menuSort.Items.Add(subSort2);
            foreach (DXMenuItem item in menuSort.Items)
            {
                item.Click += (s, e) =>
                {
                    // One lambda serves both items and finds its own item through the sender; the
                    // check image then moves to the chosen item, and every other item gets the
                    // blank image.
                    if (s is DXMenuItem i && i.Tag is string tag)
                    {
                        Manager.Instance.SortByProperty(Src, tag, CurPartSortDirection);
                        foreach (DXMenuItem it in menuSort.Items)
                        {
                            it.ImageOptions.LargeImage = it == i ? Resources.check : Resources.noco;
                        }
                    }
                };
            }
            btnDropSort.DropDownControl = menuSort;
            #endregion
            #region 查看未加工
            DropDownButton btnEmpty = null;
            // The blank sheet viewer is offered only in results mode, because in the other mode
            // the grid already shows that list.
            if (bindNestNPB)
            {
                btnEmpty = new DropDownButton();
                flowLayoutPanel1.Controls.Add(btnEmpty);
                btnEmpty.BackgroundImageLayout = ImageLayout.Zoom;
                btnEmpty.DropDownArrowStyle = DropDownArrowStyle.Show;
                btnEmpty.ImageOptions.Image = Resources.Base;
                btnEmpty.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
                btnEmpty.Margin = margin;
                btnEmpty.Size = smallSize;
                btnEmpty.Text = "\r\n";
                btnEmpty.ImageOptions.Image = Resources.emptyTable;
                btnEmpty.Click += (s, e) =>
                {
                    new EmptySheetView(Nesting) { Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.空白板材列表") }.ShowDialog();
                };
            }
            #endregion
            #region 注册提示信息
            // Tooltips from an earlier build are disposed before a new ToolTip is added, so
            // rebuilding the toolbar does not pile them up.
            if (components == null) components = new System.ComponentModel.Container();
            foreach (var old in components.Components.OfType<ToolTip>().ToList()) old.Dispose();
            ToolTip toolTip = new ToolTip(components);
            toolTip.SetToolTip(btnDropAdd, LanguageManager.Instance.GetTranslatedText("PublicDataManager.导入"));
            toolTip.SetToolTip(btnDeleB, LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除选中零件"));
            toolTip.SetToolTip(btnDropSele, LanguageManager.Instance.GetTranslatedText("PublicDataManager.选择"));
            toolTip.SetToolTip(btnDropSort, LanguageManager.Instance.GetTranslatedText("PublicDataManager.排序方式"));
            if (btnEmpty != null) toolTip.SetToolTip(btnEmpty, LanguageManager.Instance.GetTranslatedText("PublicDataManager.空白板材列表"));
            // Removes the tooltip texts when the ToolTip itself is disposed.
            toolTip.Disposed += delegate
            {
                toolTip?.RemoveAll();
            };
            #endregion
        }
        private void UIInit()
        {
            // The helper takes care of drag-and-drop ordering, the custom cell drawing and the
            // unbound text cells set up below.
            var helper = new MyDevLayoutViewCustomerHelper();
            // DragDropSort turns AllowDrop on, so a later call does not hook the drop again.
            if (!gridControlSheet.AllowDrop) helper.DragDropSort(gridControlSheet);
            //专门绘制显示列单元信息
            helper.SpecialShowCell(View, e =>
                Nesting.Document.ShowModel.eShowModel == eShowModel.ShowOne
                && View.Columns["PartBoardName"] == e.Column
                && Nesting.Document.ShowModel.IsCurShowThs(Src[View.GetDataSourceRowIndex(e.RowHandle)].Guid)
            );
            // Formats width and length with ".##", which drops trailing zeros and a leading zero:
            // width 1250.5 and length 2500 show as "1250.5 * 2500", and 0.5 shows as ".5".
            helper.UnboundCell<NestPartBoard>(View, colAdvSheetSize, it => $"{it.PartBoardWidth.ToString(".##")} * {it.PartBoardLength.ToString(".##")}");
            // Shows a fixed "/" between the process count and the total; all three columns share
            // RowIndex 2.
            helper.UnboundCell<NestPartBoard>(View, colAdvSheetSplit, it => "/");

            colAdvSheetName.FieldName = "PartBoardName";
            // Nesting results show how many have been processed; blank sheets show how many are
            // left.
            if (bindNestNPB)
                colAdvSheetProcess.FieldName = "ProcessedNum";
            else
                colAdvSheetProcess.FieldName = "SurplusNum";
            colAdvSheetTotal.FieldName = "TotalNum";
            colAdvSheetImage.FieldName = "PartImageBoard";
            colAdvSheetPartCnt1.FieldName = "PartsCnt";
            colAdvSheetUtil.FieldName = "PartBoardUtilization";
            // From here on, event wiring follows column setup. Grid handlers are removed before
            // they are added, and Src's handlers were removed at the start of SetNesting, so
            // repeated binding hooks each handler once.
            advBandedGridViewSheet.RowSeparatorHeight = 2;

            //删除时更新
            // Removed before it is added, so calling SetNesting again does not return the stock
            // twice.
            View.RowDeleting -= View_RowDeleting;
            View.RowDeleting += View_RowDeleting;
            // After a row leaves the list, clearSheetEx restores the stock figures if that was the
            // last row.
            View.RowDeleted += (s, e) =>
            {
                clearSheetEx();
            };
            //删除所有
            Src.DeleteIndexEvent += Src_DeleteIndexEvent;

            Src.ListChanged += Src_ListChanged;
            //gridView
            View.MouseDown -= ClnView_MouseDown;
            View.MouseDown += ClnView_MouseDown;
            View.MouseMove -= ClnView_MouseMove;
            View.MouseMove += ClnView_MouseMove;
            View.DoubleClick -= ClnView_DoubleClick;
            View.DoubleClick += ClnView_DoubleClick;
            Nesting.myParam.ChangeLanguageEventHandler -= TranslateLanguage;
            Nesting.myParam.ChangeLanguageEventHandler += TranslateLanguage;
            // Runs after bindNestNPB is set, because the blank-sheet button is built only in
            // results mode.
            uiIniFLP();
            if (Nesting != null)
            {
                Nesting.ForceRefreshTableEvent -= ClvRefreshData;
                Nesting.ForceRefreshTableEvent += ClvRefreshData;
            }
        }
        /// <summary>
        /// Runs while the row is still in the list. If the sheet being deleted is the one currently
        /// shown on its own, the display mode is reset; then the sheet's parts and blank-sheet
        /// usage are handed back through DeleteOneNestSheet.
        /// </summary>
        private void View_RowDeleting(object sender, RowDeletingEventArgs e)
        {
            this.ClvRowDeleting<NestPartBoard>(sender, e, x =>
            {
                if (Nesting.Document.ShowModel.IsCurShowThs(x.Guid)) Nesting.Document.ShowModel.SetShowModel();
            });
            DeleteOneNestSheet(e.Row as NestPartBoard);
        }
        /// <summary>
        /// The index comes from the list's delete event; values outside 0..Count-1 are ignored. For
        /// example, n = 3 with 3 items does nothing.
        /// </summary>
        private void Src_DeleteIndexEvent(int n)
        {
            if (Src.Count <= n || n < 0) return;
            DeleteOneNestSheet(Src[n]);
        }
        /// <summary>
        /// Every list change refreshes the summary label and the delete button before the per-type
        /// handling below.
        /// </summary>
        private void Src_ListChanged(object sender, ListChangedEventArgs e1)
        {
            refreshInfos();
            SetEnableBtnDropDele();
            if (e1.ListChangedType == ListChangedType.ItemAdded)
                Src[e1.NewIndex].BindCtrl = this;
            else if (e1.ListChangedType == ListChangedType.Reset)
            {
                // A reset may have emptied the list; clearSheetEx restores stock only in that
                // case.
                clearSheetEx();
            }
        }
        /// <summary>
        /// Detaches from Nesting and from the shared list so their events no longer call into this
        /// control once the handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (Nesting != null)
            {
                Nesting.ForceRefreshTableEvent -= ClvRefreshData;
            }
            if (Src != null)
            {
                Src.DeleteIndexEvent -= Src_DeleteIndexEvent;
                Src.ListChanged -= Src_ListChanged;
            }
            Nesting.myParam.ChangeLanguageEventHandler -= TranslateLanguage;
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// May be called from any thread: calls from other threads are sent to the UI thread with
        /// Invoke.
        /// </summary>
        private void SetEnableBtnDropDele()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(SetEnableBtnDropDele));
            }
            else
            {
                if (btnDropDele == null) return;
                // Comparing with true makes a null Src count as having no selection, which
                // disables the button.
                var hasSelected = Src?.Any(a => a.Selected) == true;
                btnDropDele.ImageOptions.Image = hasSelected ? Resources.Delete2 : Resources.Delete1;
                btnDropDele.Enabled = hasSelected;
            }
        }
        #endregion
        /// <summary>
        /// Re-reads the bound list into the view when Nesting raises its force-refresh event.
        /// </summary>
        private void ClvRefreshData() => View.RefreshData();
        //删除时获取其对象
        private void ClvRowDeleting<T>(object sender, RowDeletingEventArgs e, Action<T> act) where T : class
        {
            var src = ((sender as ColumnView).GridControl.DataSource as IBindingList);
            act?.Invoke(src[e.ListSourceIndex] as T);
        }
        //删除单张板材
        private void DeleteOneNestSheet(NestPartBoard delSheet)
        {
            // A sheet that was never nested holds no parts, so nothing is given back.
            if (delSheet == null || !delSheet.IsNested) return;
            var dicPartInSheet = new Dictionary<Guid, int>();
            foreach (var it in delSheet.BasePartBoard.Shapes.OfType<xPart>())
            {
                if (Guid.Empty.Equals(it.Guid))
                {
                    // Shapes with an empty Guid count only when they are common parts, and then
                    // only through their non-empty edge Guids; other empty-Guid shapes are
                    // skipped.
                    if (it.PartType == (int)PartType.Common)
                    {
                        if (it.EdgeGuids != null)
                        {
                            foreach (var guid in it.EdgeGuids)
                            {
                                if (!Guid.Empty.Equals(guid))
                                {
                                    if (!dicPartInSheet.ContainsKey(guid)) dicPartInSheet.Add(guid, 1);
                                    else dicPartInSheet[guid]++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (!dicPartInSheet.ContainsKey(it.Guid)) dicPartInSheet.Add(it.Guid, 1);
                    else dicPartInSheet[it.Guid]++;
                }
            }
            foreach (var item in dicPartInSheet)
            {
                var part = PartSources.Where(a => a.Guid.Equals(item.Key)).FirstOrDefault();
                // A Guid that is not in the part list is skipped.
                if (part == null) continue;
                part.SurplusNum += (uint)item.Value * delSheet.SurplusNum;
            }
            // The blank sheet is found through Guid_00; its processed count drops by the same
            // SurplusNum. The null-conditional covers a part list that was never assigned.
            var emptySheet = EmptySheetSources?.Where(a => a.Guid_00.Equals(delSheet.Guid_00)).FirstOrDefault();
            if (emptySheet != null)
            {
                emptySheet.ProcessedNum -= delSheet.SurplusNum;
            }
        }
        #region MouseUpDown
        /// <summary>
        /// Item2 of the hit result is a row handle, -1 when the click is not on a row. A left press
        /// stores the hit only on a row; a right press opens the menu with both the list index and
        /// the row handle.
        /// </summary>
        private void ClnView_MouseDown(object sender, MouseEventArgs e)
        {
            downHitInfo = null;
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 1)
                {
                    var hitInfo = this.GetHitInfo2(sender as ColumnView, e.Location);
                    if (hitInfo.Item2 != -1) downHitInfo = hitInfo.Item1;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (e.Clicks == 1)
                {
                    var hitInfo = this.GetHitInfo2(sender as ColumnView, e.Location);
                    ShowRightContextMenu((sender as ColumnView).GridControl, this.GetSrcIdx(hitInfo.Item1), hitInfo.Item2, e.Location);
                }
            }
        }
        /// <summary>
        /// Move is always allowed as a drag effect; Copy is added when the source is this panel's
        /// grid.
        /// </summary>
        private void ClnView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                DragDropEffects effects = DragDropEffects.Move;
                ColumnView view = sender as ColumnView;
                if (view.GridControl == gridControlSheet)
                    effects |= DragDropEffects.Copy;
                int sourceIndex = this.GetSrcIdx(downHitInfo);
                // A negative index means the press was not on a data row, so no drag starts.
                if (sourceIndex < 0) return;
                // The drag payload carries the list and the item's index in it, so a drop target
                // can find the item without knowing about this panel.
                var drag = new Nesting.DragItem { BindingList = view.GridControl.DataSource as IBindingList, DragIndex = sourceIndex };
                view.GridControl.DoDragDrop(drag, effects);
            }
        }
        #endregion
        /// <summary>
        /// A left double-click on a row shows that sheet on its own. ElementAtOrDefault returns
        /// null rather than throwing when the index is past the end.
        /// </summary>
        private void ClnView_DoubleClick(object sender, EventArgs e)
        {
            if (e is MouseEventArgs mouseArgs && mouseArgs.Button == MouseButtons.Left && sender is ColumnView view)
            {
                int sel = this.GetSrcIdx(view.CalcHitInfo(mouseArgs.Location));
                if (sel < 0) return;
                Nesting.Document.ShowModel.SetShowModel(Src.ElementAtOrDefault(sel), eShowModel.ShowOne);
            }
        }
        /// <summary>
        /// Acts only in results mode and only once no results are left: every part's SurplusNum
        /// goes back to its TotalNum and every blank sheet's ProcessedNum goes back to 0.
        /// </summary>
        private void clearSheetEx()
        {
            if (!bindNestNPB) return;
            if (Src.Count == 0)
            {
                foreach (var item in PartSources) item.SurplusNum = item.TotalNum;
                foreach (var item in EmptySheetSources) item.ProcessedNum = 0;
            }
        }
        //刷新界面信息
        internal void refreshInfos()
        {
            if (this.InvokeRequired == false)
                lblInfos.Text = $"{LanguageManager.Instance.GetTranslatedText("PublicDataManager.排样")}({Src.Count}), {LanguageManager.Instance.GetTranslatedText("PublicDataManager.勾选")}({Src.Count(_ => _.Selected)}), {LanguageManager.Instance.GetTranslatedText("PublicDataManager.总数")}({Src.Sum(_ => _.TotalNum)})   ";
            else
                Invoke(new Action(refreshInfos));
        }
        #region 改变与右键菜单
        /// <summary>
        /// On a language change the toolbar is rebuilt, the two display formats are rebuilt from
        /// translated text, and the label is refreshed.
        /// </summary>
        private void TranslateLanguage(object sender, string strLanuageType)
        {
            uiIniFLP();
            // "{0:D}" needs an integer value: PartsCnt 12 shows as "12" followed by the translated
            // suffix.
            colAdvSheetPartCnt1.DisplayFormat.FormatString = "{0:D}" + LanguageManager.Instance.GetTranslatedText("PublicDataManager.个零件");
            colAdvSheetUtil.DisplayFormat.FormatString = LanguageManager.Instance.GetTranslatedText("PublicDataManager.利用率") + "{0:0.00%}";
            refreshInfos();
        }
        /// <summary>
        /// Each item is registered under a fixed key; ShowOrHideItem then uses those keys to show
        /// only what fits the clicked row (idx is a list index, -1 when the click is off a row) and
        /// the current list.
        /// </summary>
        private void ShowRightContextMenu(GridControl gridControl, int idx, int rowHandle, System.Drawing.Point point)
        {
            // Save, report and import are offered only when the nesting function is enabled.
            bool enableFunc = Nesting.myParam.EnableNestFunc;
            ContextMenuStripBase menu = null;
            if (gridControl == gridControlSheet)
            {
                var sheetSrc = gridControl.DataSource as UiBindList<NestPartBoard>;
                menu = new ContextMenuStripBase()
                    .RegisterItem("删除", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除"), null, (_, e1) => View.DeleteRow(rowHandle))
                    .RegisterItem("删除勾选结果", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除勾选结果"), null, (_, e1) => this.DeleteItem(View, x => x.Selected))
                    .RegisterItem("清除全部结果", LanguageManager.Instance.GetTranslatedText("PublicDataManager.清除全部结果"), null, (_, e1) => this.DeleteItem(View, x => true))
                    .RegisterItem("另存为文件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.另存为文件"), null, (_, e1) =>
                    {
                        var path = MH.GetSaveFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存板材"), LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材") + "(*.nsp)|*.nsp", true);
                        // Nothing is saved when the dialog returns an empty path. Otherwise every
                        // sheet in the list is converted and written to the chosen file.
                        if (!string.IsNullOrEmpty(path)) Nesting.SaveNsp(path, sheetSrc.Select(b => NestBtwnMdm.Convert2IOShape(b)));
                    })
                    .RegisterItem("生成报告", LanguageManager.Instance.GetTranslatedText("PublicDataManager.生成报告"), null, (_, e1) =>
                    {
                        Nesting?.Report();
                    })
                    .RegisterItem("报告信息", LanguageManager.Instance.GetTranslatedText("PublicDataManager.报告信息"), null, (_, e1) => Nesting.SetNestInfos())
                    .RegisterItem("导入", LanguageManager.Instance.GetTranslatedText("PublicDataManager.导入"), null, (_, e1) =>
                    {
                        Nesting?.ImportSheets(bindNestNPB);
                    })
                    .RegisterItem("清空已加工数量", LanguageManager.Instance.GetTranslatedText("PublicDataManager.清空已加工数量"), null, (_, e1) =>
                    {
                        // ElementAtOrDefault gives null for idx -1, so clearing the processed
                        // count does nothing off a row.
                        var sheet = sheetSrc.ElementAtOrDefault(idx);
                        if (sheet != null)
                        {
                            sheet.ProcessedNum = 0;
                        }
                    })
                    .RegisterItem("向前移动", LanguageManager.Instance.GetTranslatedText("PublicDataManager.向前移动"), null, (_, e1) =>
                    {
                        // Clamps the target to the list: idx 3 swaps items 2 and 3, and idx 0
                        // would clamp to 0; the item is hidden for idx below 1.
                        int sel = (idx - 1).LimitToRange(0, Src.Count - 1);
                        this.Swap(sel, idx);
                    })
                    .RegisterItem("移动到最前", LanguageManager.Instance.GetTranslatedText("PublicDataManager.移动到最前"), null, (_, e1) =>
                    {
                        this.MoveOneToFirst(idx);
                    })
                    .RegisterItem("向后移动", LanguageManager.Instance.GetTranslatedText("PublicDataManager.向后移动"), null, (_, e1) =>
                    {
                        // For the last index the clamp keeps the target at idx itself; this item
                        // is hidden in that case.
                        int sel = (idx + 1).LimitToRange(0, Src.Count - 1);
                        this.Swap(idx, sel);
                    })
                    .RegisterItem("移动到最后", LanguageManager.Instance.GetTranslatedText("PublicDataManager.移动到最后"), null, (_, e1) =>
                    {
                        this.MoveOneToLast(idx);
                    });

                // "Delete" needs a valid row; "move forward" needs idx ≥ 1; "move back" needs a
                // row that is not last; the bulk items need checked rows or a non-empty list.
                menu.ShowOrHideItem("删除", idx > -1 && idx < sheetSrc.Count)
                    .ShowOrHideItem("删除勾选结果", sheetSrc.Any(a => a.Selected))
                    .ShowOrHideItem("清除全部结果", sheetSrc.Count > 0)
                    .ShowOrHideItem("另存为文件", sheetSrc.Count > 0 && enableFunc)
                    .ShowOrHideItem("生成报告", enableFunc && idx >= 0)
                    .ShowOrHideItem("导入", enableFunc)
                    .ShowOrHideItem("清空已加工数量", idx >= 0)
                    .ShowOrHideItem("向前移动", idx >= 1)
                    .ShowOrHideItem("移动到最前", idx >= 1)
                    .ShowOrHideItem("向后移动", idx >= 0 && idx < sheetSrc.Count - 1)
                    .ShowOrHideItem("移动到最后", idx >= 0 && idx < sheetSrc.Count - 1);
            }
            // The menu is shown only when it was built for this grid and has at least one item.
            if (menu != null && menu.RightMenu.Items.Count > 0)
            {
                menu.RightMenu.Font = new System.Drawing.Font("Segoe UI", 9f);
                menu.RightMenu.ImageScalingSize = new Size(20, 20);
                menu.RightMenu.Show(gridControl, point.X, point.Y);
            }
        }
        #endregion
        /// <summary>
        /// Uses the property the list is sorted by, or PartBoardName when the list has no sort
        /// property.
        /// </summary>
        private string CurPartSortStrategy => Src.PropertyDescriptor?.Name ?? "PartBoardName";
        /// <summary>
        /// The direction opposite to the current one; the sort button applies it.
        /// </summary>
        private ListSortDirection nxtPSD => CurPartSortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
        private ListSortDirection CurPartSortDirection => Src.ListSortDirection;
        /// <summary>
        /// Releases the tooltip container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out three rows: the label (25 px), the toolbar (35 px) and the grid, which takes
        /// the rest. The image band's column spans five rows (RowCount 5); beside it, the info band
        /// stacks name, size, counts, part count and utilization on RowIndex 0 to 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gridControlSheet = new GridControl();
            this.advBandedGridViewSheet = new AdvBandedGridView();
            this.colAdvSheetImage = new BandedGridColumn();
            this.repositoryItemSheetImage = new RepositoryItemPictureEdit();
            this.colAdvSheetName = new BandedGridColumn();
            this.colAdvSheetSize = new BandedGridColumn();
            this.colAdvSheetProcess = new BandedGridColumn();
            this.repositoryItemSheetProcess = new RepositoryItemSpinEdit();
            this.colAdvSheetSplit = new BandedGridColumn();
            this.colAdvSheetTotal = new BandedGridColumn();
            this.repositoryItemSheetTotal = new RepositoryItemSpinEdit();
            this.colAdvSheetPartCnt1 = new BandedGridColumn();
            this.colAdvSheetUtil = new BandedGridColumn();
            this.repositoryItemSheetUtilization = new RepositoryItemTextEdit();
            this.repositoryItemSheetSelected = new RepositoryItemCheckEdit();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lblInfos = new LabelControl();
            this.gridBand5 = new GridBand();
            this.gridBand6 = new GridBand();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.gridControlSheet)).BeginInit();
            ((ISupportInitialize)(this.advBandedGridViewSheet)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemSheetImage)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemSheetProcess)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemSheetTotal)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemSheetUtilization)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemSheetSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gridControlSheet, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblInfos, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(226, 518);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gridControlSheet
            // 
            this.gridControlSheet.Dock = DockStyle.Fill;
            this.gridControlSheet.Font = new System.Drawing.Font("Tahoma", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControlSheet.Location = new System.Drawing.Point(0, 60);
            this.gridControlSheet.MainView = this.advBandedGridViewSheet;
            this.gridControlSheet.Margin = new System.Windows.Forms.Padding(0);
            this.gridControlSheet.MinimumSize = new System.Drawing.Size(208, 180);
            this.gridControlSheet.Name = "gridControlSheet";
            this.gridControlSheet.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemSheetProcess,
            this.repositoryItemSheetTotal,
            this.repositoryItemSheetImage,
            this.repositoryItemSheetSelected,
            this.repositoryItemSheetUtilization});
            this.gridControlSheet.Size = new System.Drawing.Size(226, 468);
            this.gridControlSheet.TabIndex = 5;
            this.gridControlSheet.ViewCollection.AddRange(new BaseView[] {
            this.advBandedGridViewSheet});
            // 
            // advBandedGridViewSheet
            // 
            this.advBandedGridViewSheet.Bands.AddRange(new GridBand[] {
            this.gridBand5,
            this.gridBand6});
            this.advBandedGridViewSheet.Columns.AddRange(new BandedGridColumn[] {
            this.colAdvSheetImage,
            this.colAdvSheetName,
            this.colAdvSheetProcess,
            this.colAdvSheetSplit,
            this.colAdvSheetTotal,
            this.colAdvSheetSize,
            this.colAdvSheetPartCnt1,
            this.colAdvSheetUtil});
            this.advBandedGridViewSheet.GridControl = this.gridControlSheet;
            this.advBandedGridViewSheet.Name = "advBandedGridViewSheet";
            this.advBandedGridViewSheet.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
            this.advBandedGridViewSheet.OptionsSelection.CheckBoxSelectorColumnWidth = 15;
            this.advBandedGridViewSheet.OptionsSelection.CheckBoxSelectorField = "Selected";
            this.advBandedGridViewSheet.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedGridViewSheet.OptionsSelection.MultiSelect = true;
            this.advBandedGridViewSheet.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.advBandedGridViewSheet.OptionsView.ColumnAutoWidth = true;
            this.advBandedGridViewSheet.OptionsView.ShowBands = false;
            this.advBandedGridViewSheet.OptionsView.ShowColumnHeaders = false;
            this.advBandedGridViewSheet.OptionsView.ShowGroupPanel = false;
            this.advBandedGridViewSheet.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this.advBandedGridViewSheet.OptionsView.ShowIndicator = false;
            this.advBandedGridViewSheet.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            // 
            // colAdvSheetImage
            // 
            this.colAdvSheetImage.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetImage.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colAdvSheetImage.Caption = "图片";
            this.colAdvSheetImage.ColumnEdit = this.repositoryItemSheetImage;
            this.colAdvSheetImage.Name = "colAdvSheetImage";
            this.colAdvSheetImage.OptionsColumn.AllowEdit = false;
            this.colAdvSheetImage.OptionsColumn.AllowSize = false;
            this.colAdvSheetImage.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colAdvSheetImage.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetImage.OptionsFilter.AllowFilter = false;
            this.colAdvSheetImage.RowCount = 5;
            this.colAdvSheetImage.Visible = true;
            this.colAdvSheetImage.Width = 462;
            // 
            // repositoryItemSheetImage
            // 
            this.repositoryItemSheetImage.ContextButtonOptions.BottomPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.ContextButtonOptions.CenterPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.ContextButtonOptions.FarPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.ContextButtonOptions.NearPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.ContextButtonOptions.TopPanelPadding = new System.Windows.Forms.Padding(0);
            this.repositoryItemSheetImage.Name = "repositoryItemSheetImage";
            this.repositoryItemSheetImage.ReadOnly = true;
            this.repositoryItemSheetImage.SizeMode = PictureSizeMode.Squeeze;
            this.repositoryItemSheetImage.ZoomPercent = 85D;
            // 
            // colAdvSheetName
            // 
            this.colAdvSheetName.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colAdvSheetName.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetName.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetName.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colAdvSheetName.Caption = "名称";
            this.colAdvSheetName.Name = "colAdvSheetName";
            this.colAdvSheetName.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.colAdvSheetName.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetName.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colAdvSheetName.OptionsColumn.AllowMove = false;
            this.colAdvSheetName.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetName.OptionsColumn.AllowSize = false;
            this.colAdvSheetName.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colAdvSheetName.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetName.OptionsFilter.AllowFilter = false;
            this.colAdvSheetName.OptionsFilter.AllowFilterModeChanging = DefaultBoolean.False;
            this.colAdvSheetName.Visible = true;
            this.colAdvSheetName.Width = 657;
            // 
            // colAdvSheetSize
            // 
            this.colAdvSheetSize.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetSize.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetSize.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colAdvSheetSize.Caption = "尺寸";
            this.colAdvSheetSize.Name = "colAdvSheetSize";
            this.colAdvSheetSize.OptionsColumn.AllowEdit = false;
            this.colAdvSheetSize.OptionsColumn.AllowFocus = false;
            this.colAdvSheetSize.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.colAdvSheetSize.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetSize.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colAdvSheetSize.OptionsColumn.AllowMove = false;
            this.colAdvSheetSize.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetSize.OptionsColumn.AllowSize = false;
            this.colAdvSheetSize.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colAdvSheetSize.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetSize.OptionsFilter.AllowFilter = false;
            this.colAdvSheetSize.RowIndex = 1;
            this.colAdvSheetSize.UnboundType = UnboundColumnType.String;
            this.colAdvSheetSize.Visible = true;
            this.colAdvSheetSize.Width = 657;
            // 
            // colAdvSheetProcess
            // 
            this.colAdvSheetProcess.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetProcess.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetProcess.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.colAdvSheetProcess.Caption = "剩余";
            this.colAdvSheetProcess.ColumnEdit = this.repositoryItemSheetProcess;
            this.colAdvSheetProcess.Name = "colAdvSheetProcess";
            this.colAdvSheetProcess.OptionsColumn.AllowEdit = false;
            this.colAdvSheetProcess.OptionsColumn.AllowFocus = false;
            this.colAdvSheetProcess.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.colAdvSheetProcess.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetProcess.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colAdvSheetProcess.OptionsColumn.AllowMove = false;
            this.colAdvSheetProcess.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetProcess.OptionsColumn.AllowSize = false;
            this.colAdvSheetProcess.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colAdvSheetProcess.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetProcess.OptionsFilter.AllowFilter = false;
            this.colAdvSheetProcess.RowIndex = 2;
            this.colAdvSheetProcess.Visible = true;
            this.colAdvSheetProcess.Width = 282;
            // 
            // repositoryItemSheetProcess
            // 
            this.repositoryItemSheetProcess.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.repositoryItemSheetProcess.Mask.EditMask = "f0";
            this.repositoryItemSheetProcess.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemSheetProcess.Name = "repositoryItemSheetProcess";
            this.repositoryItemSheetProcess.NullText = "0";
            // 
            // colAdvSheetSplit
            // 
            this.colAdvSheetSplit.Caption = "/";
            this.colAdvSheetSplit.MinWidth = 15;
            this.colAdvSheetSplit.Name = "colAdvSheetSplit";
            this.colAdvSheetSplit.RowIndex = 2;
            this.colAdvSheetSplit.Visible = true;
            this.colAdvSheetSplit.Width = 60;
            // 
            // colAdvSheetTotal
            // 
            this.colAdvSheetTotal.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetTotal.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetTotal.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.colAdvSheetTotal.Caption = "总数";
            this.colAdvSheetTotal.ColumnEdit = this.repositoryItemSheetTotal;
            this.colAdvSheetTotal.Name = "colAdvSheetTotal";
            this.colAdvSheetTotal.OptionsColumn.AllowEdit = false;
            this.colAdvSheetTotal.OptionsColumn.AllowFocus = false;
            this.colAdvSheetTotal.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.colAdvSheetTotal.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetTotal.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colAdvSheetTotal.OptionsColumn.AllowMove = false;
            this.colAdvSheetTotal.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetTotal.OptionsColumn.AllowSize = false;
            this.colAdvSheetTotal.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colAdvSheetTotal.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetTotal.OptionsFilter.AllowFilter = false;
            this.colAdvSheetTotal.RowIndex = 2;
            this.colAdvSheetTotal.Visible = true;
            this.colAdvSheetTotal.Width = 315;
            // 
            // repositoryItemSheetTotal
            // 
            this.repositoryItemSheetTotal.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.repositoryItemSheetTotal.Mask.EditMask = "f0";
            this.repositoryItemSheetTotal.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.repositoryItemSheetTotal.Name = "repositoryItemSheetTotal";
            this.repositoryItemSheetTotal.NullText = "0";
            // 
            // colAdvSheetPartCnt1
            // 
            this.colAdvSheetPartCnt1.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetPartCnt1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colAdvSheetPartCnt1.Caption = "零件数";
            this.colAdvSheetPartCnt1.DisplayFormat.FormatString = "{0:D}个零件";
            this.colAdvSheetPartCnt1.DisplayFormat.FormatType = FormatType.Custom;
            this.colAdvSheetPartCnt1.Name = "colAdvSheetPartCnt1";
            this.colAdvSheetPartCnt1.OptionsColumn.AllowEdit = false;
            this.colAdvSheetPartCnt1.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colAdvSheetPartCnt1.OptionsColumn.ReadOnly = true;
            this.colAdvSheetPartCnt1.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetPartCnt1.OptionsFilter.AllowFilter = false;
            this.colAdvSheetPartCnt1.OptionsFilter.AllowFilterModeChanging = DefaultBoolean.False;
            this.colAdvSheetPartCnt1.OptionsFilter.FilterBySortField = DefaultBoolean.False;
            this.colAdvSheetPartCnt1.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colAdvSheetPartCnt1.OptionsFilter.ShowEmptyDateFilter = false;
            this.colAdvSheetPartCnt1.RowIndex = 3;
            this.colAdvSheetPartCnt1.Visible = true;
            this.colAdvSheetPartCnt1.Width = 657;
            // 
            // colAdvSheetUtil
            // 
            this.colAdvSheetUtil.AppearanceCell.Options.UseFont = true;
            this.colAdvSheetUtil.AppearanceCell.Options.UseTextOptions = true;
            this.colAdvSheetUtil.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colAdvSheetUtil.Caption = "利用率";
            this.colAdvSheetUtil.ColumnEdit = this.repositoryItemSheetUtilization;
            this.colAdvSheetUtil.DisplayFormat.FormatString = "利用率{0:0.00%}";
            this.colAdvSheetUtil.DisplayFormat.FormatType = FormatType.Custom;
            this.colAdvSheetUtil.Name = "colAdvSheetUtil";
            this.colAdvSheetUtil.OptionsColumn.AllowEdit = false;
            this.colAdvSheetUtil.OptionsColumn.AllowFocus = false;
            this.colAdvSheetUtil.OptionsColumn.AllowGroup = DefaultBoolean.False;
            this.colAdvSheetUtil.OptionsColumn.AllowIncrementalSearch = false;
            this.colAdvSheetUtil.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colAdvSheetUtil.OptionsColumn.AllowMove = false;
            this.colAdvSheetUtil.OptionsColumn.AllowShowHide = false;
            this.colAdvSheetUtil.OptionsColumn.AllowSize = false;
            this.colAdvSheetUtil.OptionsColumn.AllowSort = DefaultBoolean.False;
            this.colAdvSheetUtil.OptionsColumn.ReadOnly = true;
            this.colAdvSheetUtil.OptionsFilter.AllowAutoFilter = false;
            this.colAdvSheetUtil.OptionsFilter.AllowFilter = false;
            this.colAdvSheetUtil.OptionsFilter.AllowFilterModeChanging = DefaultBoolean.False;
            this.colAdvSheetUtil.RowIndex = 4;
            this.colAdvSheetUtil.Visible = true;
            this.colAdvSheetUtil.Width = 657;
            // 
            // repositoryItemSheetUtilization
            // 
            this.repositoryItemSheetUtilization.AutoHeight = false;
            this.repositoryItemSheetUtilization.Name = "repositoryItemSheetUtilization";
            // 
            // repositoryItemSheetSelected
            // 
            this.repositoryItemSheetSelected.AutoHeight = false;
            this.repositoryItemSheetSelected.CheckBoxOptions.Style = CheckBoxStyle.SvgCheckBox1;
            this.repositoryItemSheetSelected.Name = "repositoryItemSheetSelected";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = RightToLeft.No;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(226, 35);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lblInfos
            // 
            this.lblInfos.Dock = DockStyle.Fill;
            this.lblInfos.Location = new System.Drawing.Point(3, 3);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.Size = new System.Drawing.Size(220, 19);
            this.lblInfos.TabIndex = 3;
            this.lblInfos.Text = "板材(0)    ";
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "gridBand5";
            this.gridBand5.Columns.Add(this.colAdvSheetImage);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 0;
            this.gridBand5.Width = 462;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "gridBand6";
            this.gridBand6.Columns.Add(this.colAdvSheetName);
            this.gridBand6.Columns.Add(this.colAdvSheetSize);
            this.gridBand6.Columns.Add(this.colAdvSheetProcess);
            this.gridBand6.Columns.Add(this.colAdvSheetSplit);
            this.gridBand6.Columns.Add(this.colAdvSheetTotal);
            this.gridBand6.Columns.Add(this.colAdvSheetPartCnt1);
            this.gridBand6.Columns.Add(this.colAdvSheetUtil);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 1;
            this.gridBand6.Width = 657;
            // 
            // GridSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(226, 0);
            this.Name = "GridSheet";
            this.Size = new System.Drawing.Size(226, 518);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.gridControlSheet)).EndInit();
            ((ISupportInitialize)(this.advBandedGridViewSheet)).EndInit();
            ((ISupportInitialize)(this.repositoryItemSheetImage)).EndInit();
            ((ISupportInitialize)(this.repositoryItemSheetProcess)).EndInit();
            ((ISupportInitialize)(this.repositoryItemSheetTotal)).EndInit();
            ((ISupportInitialize)(this.repositoryItemSheetUtilization)).EndInit();
            ((ISupportInitialize)(this.repositoryItemSheetSelected)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
