/*
 * Shows three side-by-side lists in one panel: parts, unused sheets and nested sheets, each a
 * banded grid bound to a list from Manager.Instance. The constructor builds the designer layout,
 * binds the lists, maps columns to item properties and wires row deletion, list-change, mouse,
 * drag and sort handlers. SetModelSenior must be called afterwards to attach a CtrlSenior, since
 * tab mapping, the show model, menus and the selection buttons go through it. The three grids
 * share one set of mouse handlers and tell the lists apart by the sender's grid or data source.
 */
using LanguageFileOp;

using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using FilterFind;
using emcam2;
using emcam2.Draw;
using ShapeReadWrite;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using static emcam2.Nesting;

namespace GridCtrlDev
{
    [SuppressMessage("Microsoft.Performance", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Forms.ToolTip.SetToolTip(System.Windows.Forms.Control,System.String)")]
    public partial class PSTableVer : UserControl, IMdfOdr, IMdfNo, FilterFind.IFilterFind, IBaseOpe
    {

        #region public

        /// <summary>
        /// Captured when the control is built and passed to CtrlSenior in SetModelSenior. It is
        /// null if the constructing thread has no synchronization context.
        /// </summary>
        private SynchronizationContext synchronization;
        /// <summary>
        /// Hit info from the last left single-click that landed on a row. Every mouse press clears
        /// it, and MouseMove starts a drag only while it is non-null.
        /// </summary>
        private BaseHitInfo downHitInfo;
        /// <summary>
        /// Reverse lookup from a bound list to its grid, filled by bind_GridControl_IBindList. The
        /// SwitchIBL handler uses it to find which grid row to repaint. Dictionary.Add throws on a
        /// duplicate key, so each list can be bound only once.
        /// </summary>
        private Dictionary<IBindingList, DevExpress.XtraGrid.GridControl> dic_src_gc = new Dictionary<IBindingList, DevExpress.XtraGrid.GridControl>();
        /// <summary>
        /// Direction the next part sort will use. It starts Ascending, is flipped by
        /// switchSplitButtonSortDirection, and its description is the split button's text.
        /// </summary>
        private ListSortDirection nxtPSD = ListSortDirection.Ascending;
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public PSTableVer()
        {
            // Must run first, because every step below touches the grids, columns and views that
            // it creates.
            InitializeComponent();
            synchronization = SynchronizationContext.Current;
            // Binds the lists and wires all grid events. It uses Manager.Instance, so the
            // manager's lists must already exist.
            UIInitDS();
            emcam2.MH.ChangeControlFont(this);
        }

        /***********
         * 
         * 
         *  结合 UI 与 、 数据结构
         * 
         ********/


        #endregion
        // ⚪ 零件视图： 主视图，与 零件文件夹 ， 有关
        internal DevExpress.XtraGrid.Views.Base.ColumnView PartView { get { return gridControlPart.MainView as ColumnView; } }

        // ⚪ 空板材视图： 没有被使用板材， 与 板材 ， 有关
        internal DevExpress.XtraGrid.Views.Base.ColumnView EmptyView { get { return gridControlEmpty.MainView as ColumnView; } }

        // ⚪ 排样板材视图： 已经排样后板材， 与 已排样板材 ， 有关
        internal DevExpress.XtraGrid.Views.Base.ColumnView SheetView { get { return gridControlSheet.MainView as ColumnView; } }

        // ⚪ 获取 指定标签页 的 数据源
        public System.Collections.IList GetSrc()
        {
            // The current tab is mapped to a view through CtrlSenior.TabControlList. If CtrlSenior
            // is unset, the fallback enum value decides which view is used, and an unmatched value
            // gives null.
            return GetClv(CurSeleTabPage)?.DataSource as System.Collections.IList;
        }

        // ⚪ LUE 控件 与 枚举量 的 初始化
        private void uiIniLUE()
        {
            // LUE - 共边   ‑‑(CommEdgeTypeExtension)
            this.InitLookUpEditEnum<CommEdgeType>(PartView, repositoryItemLookUpEditPartCE, Enum.GetValues(typeof(CommEdgeType)).OfType<CommEdgeType>(), EnumExtension.ToDescription<CommEdgeType>);
            // LUE - 网格 ‑‑ (PartFitTypeExtension)
            this.InitLookUpEditEnum<PartFitType>(PartView, repositoryItemLookUpEditPartFT, Enum.GetValues(typeof(PartFitType)).OfType<PartFitType>(), EnumExtension.ToDescription<PartFitType>);

            // Rebuilt from translated text on each call, so the part-count cell follows the
            // language. "{0:D}" prints the count as a whole number before the translated suffix.
            colAdvSheetPartCnt1.DisplayFormat.FormatString = "{0:D}" + LanguageManager.Instance.GetTranslatedText("PublicDataManager.个零件");
            // With "{0:0.00%}", a utilization value of 0.8532 displays as the translated label
            // followed by 85.32%.
            colAdvSheetUtil.DisplayFormat.FormatString = LanguageManager.Instance.GetTranslatedText("PublicDataManager.利用率") + "{0:0.00%}";
        }

        private void bind_GridControl_IBindList(DevExpress.XtraGrid.GridControl gridControl, IBindingList bindingList)
        {
            // The grid gets its data source first. The dictionary entry then lets a list-based
            // event find its way back to this grid.
            gridControl.DataSource = bindingList;
            dic_src_gc.Add(bindingList, gridControl);
        }

        // ⚪ 绑定 对象 、 列 与 属性
        private void UIInitDS()
        {
            // The cast throws if PartInfoList is not an IBindingList. The later PartSources,
            // EmptySheetSources and SheetSources properties also need these lists to be UiBindList
            // instances, or they return null.
            bind_GridControl_IBindList(gridControlPart, (IBindingList)Manager.Instance.PartInfoList);

            bind_GridControl_IBindList(gridControlEmpty, (IBindingList)Manager.Instance.EmptySheetList);

            bind_GridControl_IBindList(gridControlSheet, (IBindingList)Manager.Instance.SheetInfoList);


            // Part  

            colAdvPartName.FieldName = nameof(NestPart.PartBoardName);  // 名称 - NestPart.PartBoardName

            // Field names come from nameof, so renaming a property on NestPart breaks the build
            // instead of silently leaving an empty column.
            colAdvPartNum.FieldName = nameof(NestPart.SurplusNum);      // 剩余 - NestPart.SurplusNum

            colAdvPartSum.FieldName = nameof(NestPart.TotalNum);        // 总数 - NestPart.TotalNum
            
            colAdvPartRange.FieldName = nameof(NestPart.PartGrade);     // 等级 - NestPart.PartGrade

            colAdvPartImage.FieldName = nameof(NestPart.PartImageBoard); // 图标 - NestPart.PartImageBoard

            colAdvPartCE.FieldName = nameof(NestPart.CommEdgeType);     // 共边 - NestPart.CommEdgeType

            colAdvPartGF.FieldName = nameof(NestPart.PartFitType);      // 网格 - NestPart.PartFitType

            // Adds a 2-pixel gap between records. Each record spans several layout rows: image on
            // the left, then name, size, count/total, grade and the two lookups on the right.
            advBandedGridViewPart.RowSeparatorHeight = 2;


            // Empty


            colAdvEmptyName.FieldName = nameof(NestPartBoard.PartBoardName); // 名称

            colAdvEmptyNum.FieldName = nameof(NestPartBoard.SurplusNum); // 剩余

            colAdvEmptySum.FieldName = nameof(NestPartBoard.TotalNum);  // 总数

            colAdvEmptyImage.FieldName = nameof(NestPartBoard.PartImageBoard); // 图标

            colAdvEmptyRange.FieldName = nameof(NestPartBoard.SheetGrade); // 等级

            advBandedGridViewEmpty.RowSeparatorHeight = 2;

            // Sheet

            colAdvSheetName.FieldName = nameof(NestPartBoard.PartBoardName);  // 名称

            // In the nested-sheet grid, the left count cell of the third row shows ProcessedNum.
            // The part and unused-sheet grids show SurplusNum there.
            colAdvSheetProcess.FieldName = nameof(NestPartBoard.ProcessedNum); // 剩余

            colAdvSheetTotal.FieldName = nameof(NestPartBoard.TotalNum); // 总数

            colAdvSheetImage.FieldName = nameof(NestPartBoard.PartImageBoard); //图片

            colAdvSheetPartCnt1.FieldName = nameof(NestPartBoard.PartsCnt); // 零件数

            colAdvSheetUtil.FieldName = nameof(NestPartBoard.PartBoardUtilization); //利用率

            advBandedGridViewSheet.RowSeparatorHeight = 2;

            // Must follow the field-name assignments, because the lookup editors are initialised
            // against PartView.
            uiIniLUE();

            this.initLclSearch(PartView, colAdvPartName.FieldName);
            // Runs before the row leaves the list. If the part being removed is the one currently
            // shown, the show model is reset with no argument.
            PartView.RowDeleting += (s, e) =>
            {
                ClvRowDeleting<NestPart>(s, e, x => {
                    if (CtrlSenior.Nesting.Document.ShowModel.IsCurShowThs(x.Guid))
                        CtrlSenior.Nesting.Document.ShowModel.SetShowModel();
                });
            };

            EmptyView.RowDeleting += (s, e) =>
            {
                // Unused sheets are matched to the shown item by Guid_00, while parts and nested
                // sheets use Guid. The highlight predicates below use the same pairing.
                ClvRowDeleting<NestPartBoard>(s, e, x => {
                    if (CtrlSenior.Nesting.Document.ShowModel.IsCurShowThs(x.Guid_00))
                        CtrlSenior.Nesting.Document.ShowModel.SetShowModel();
                });
            };

            SheetView.RowDeleting += (s, e) =>
            {
                ClvRowDeleting<NestPartBoard>(s, e, x => {
                    if (CtrlSenior.Nesting.Document.ShowModel.IsCurShowThs(x.Guid))
                        CtrlSenior.Nesting.Document.ShowModel.SetShowModel();
                });
                // After the show check, the deleted sheet's parts are returned to the part counts
                // and its use of the blank sheet is taken back.
                this.DeleteOneNestSheet(e.Row as NestPartBoard);
            };

            SheetView.RowDeleted += (s, e) =>
            {
                // Once a deletion leaves no nested sheets, clearSheetEx resets every part and
                // blank-sheet counter.
                this.clearSheetEx();
            };
            // Any change to the part list refreshes the summary line, but only if the Part tab is
            // current. A newly added item is also given this control as its BindCtrl.
            PartSources.ListChanged += (_, e1) =>
            {
                refreshInfos(SetSeleTabCtrl.Part);

                // Other Add
                if (e1.ListChangedType == ListChangedType.ItemAdded)
                    PartSources[e1.NewIndex].BindCtrl = this;
            };

            EmptySheetSources.ListChanged += (_, e1) =>
            {
                refreshInfos(SetSeleTabCtrl.EmptySheet);

                // Other Add
                if (e1.ListChangedType == ListChangedType.ItemAdded)
                    EmptySheetSources[e1.NewIndex].BindCtrl = this;
            };

            // Deletion requested by list index from elsewhere. Out-of-range indexes are ignored;
            // for example, with 3 sheets an index of 3 or -1 returns without change.
            SheetSources.DeleteIndexEvent += n => 
            {
                if (SheetSources.Count <= n || n < 0) return;
                this.DeleteOneNestSheet(SheetSources[n]);
            };

            // A Reset, such as clearing the whole list, also runs clearSheetEx, so counters go
            // back to their starting values when no sheets remain.
            SheetSources.ListChanged += (_, e1) =>
            {
                refreshInfos(SetSeleTabCtrl.Sheet);

                // Other Add
                if (e1.ListChangedType == ListChangedType.ItemAdded)
                    SheetSources[e1.NewIndex].BindCtrl = this;
                else if (e1.ListChangedType == ListChangedType.Reset)
                {
                    clearSheetEx();
                }
            };

            // MouseDown - IBaseOpe

            PartView.MouseDown += ClnView_MouseDown;
            // The same three handlers serve all three views. Each works out its list from the
            // sender's GridControl.
            PartView.MouseMove += ClnView_MouseMove;
            PartView.DoubleClick += ClnView_DoubleClick;
            // reuse
            EmptyView.MouseDown += ClnView_MouseDown;
            EmptyView.MouseMove += ClnView_MouseMove;
            EmptyView.DoubleClick += ClnView_DoubleClick;
            // reuse
            SheetView.MouseDown += ClnView_MouseDown;
            SheetView.MouseMove += ClnView_MouseMove;
            SheetView.DoubleClick += ClnView_DoubleClick;
            // 辅助
            var helper = new MyDevLayoutViewCustomerHelper();
            // Attaches drag-and-drop reordering to each grid. It pairs with the DragItem that
            // ClnView_MouseMove starts.
            helper.DragDropSort(gridControlSheet);

            helper.DragDropSort(gridControlEmpty);

            helper.DragDropSort(gridControlPart);

            // Highlights the name cell of the part that is currently shown, but only in
            // eNestResult mode. GetDataSourceRowIndex turns the grid's row handle into the list
            // index, so this stays right after the grid reorders rows.
            helper.SpecialShowCell(PartView, e => CtrlSenior.Nesting.Document.ShowModel.eShowModel == eShowModel.eNestResult &&
                                                PartView.Columns[colAdvPartName.FieldName] == e.Column &&     
                                                CtrlSenior.Nesting.Document.ShowModel.IsCurShowThs(PartSources[PartView.GetDataSourceRowIndex(e.RowHandle)].Guid));

            // Unused-sheet and nested-sheet names are highlighted only in eNestDetail mode, the
            // mode the double-click handler sets for those lists.
            helper.SpecialShowCell(EmptyView, e => CtrlSenior.Nesting.Document.ShowModel.eShowModel == eShowModel.eNestDetail &&
                        EmptyView.Columns[colAdvEmptyName.FieldName] == e.Column &&
                        CtrlSenior.Nesting.Document.ShowModel.IsCurShowThs(EmptySheetSources[EmptyView.GetDataSourceRowIndex(e.RowHandle)].Guid_00));

            helper.SpecialShowCell(SheetView, e => CtrlSenior.Nesting.Document.ShowModel.eShowModel == eShowModel.eNestDetail &&
                        SheetView.Columns[colAdvSheetName.FieldName] == e.Column &&
                        CtrlSenior.Nesting.Document.ShowModel.IsCurShowThs(SheetSources[SheetView.GetDataSourceRowIndex(e.RowHandle)].Guid));

            // Size text is width then length, each formatted with ".##". For example, width
            // 1200.456 and length 300 give "1200.46 * 300", and 0.25 prints as ".25".
            helper.UnboundCell<NestPart>(PartView, colAdvPartSize, it => it.PartBoardWidth.ToString(".##") + " * " + it.PartBoardLength.ToString(".##"));
            // An unbound cell that always shows "/", placed between the remaining count and the
            // total on the same layout row.
            helper.UnboundCell<NestPart>(advBandedGridViewPart, colAdvPartSplit, it => "/");
            helper.UnboundCell<NestPartBoard>(EmptyView, colAdvEmptySize, it => it.PartBoardWidth.ToString(".##") + " * " + it.PartBoardLength.ToString(".##"));
            helper.UnboundCell<NestPartBoard>(EmptyView, colAdvEmptySplit, it => "/");
            helper.UnboundCell<NestPartBoard>(SheetView, colAdvSheetSize, it => it.PartBoardWidth.ToString(".##") + " * " + it.PartBoardLength.ToString(".##"));
            helper.UnboundCell<NestPartBoard>(SheetView, colAdvSheetSplit, it => "/");

            // Each tuple pairs a NestPart property name with its menu label. The name is both the
            // sort key and the menu item name that is compared with the current sort property to
            // draw the check image.
            this.initPartSortBtn(splitButton1,
    new List<Tuple<string, string>>
    {
                        Tuple.Create  (nameof(NestPart.PartBoardName), LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件名称排序")),
                        Tuple.Create  (nameof(NestPart.Area), LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件面积排序")),
                        Tuple.Create  (nameof(NestPart.PartBoardWidth), LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件宽度排序")),
                        Tuple.Create  (nameof(NestPart.PartBoardLength), LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件高度排序")),
                        Tuple.Create  (nameof(NestPart.PartGrade), LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件优先级排序")),
                        Tuple.Create  (nameof(NestPart.TotalNum), LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件数量排序")),
                        Tuple.Create  (nameof(NestPart.SurplusNum), LanguageManager.Instance.GetTranslatedText("PublicDataManager.按零件剩余数排序"))
    }, PartSources);

            // Removing before adding keeps a single TranslateLanguage subscription on the shared
            // myParam event for this instance.
            myParam.ChangeLanguageEventHandler -= this.TranslateLanguage;
            myParam.ChangeLanguageEventHandler += this.TranslateLanguage;

            button_Basemap.Click += (_, e) => {

                // The base-map button resets the show model with no argument. It does nothing if
                // CtrlSenior is not yet set.
                CtrlSenior?.Nesting.Document.ShowModel.SetShowModel();

            };
        }

        private void ClvRowDeleting<T>(object sender, DevExpress.Data.RowDeletingEventArgs e, System.Action<T> act) where T : class
        {
            // Reads the item from the grid's bound list at ListSourceIndex, which is a list
            // position and not a grid row handle. The "as T" cast passes null for an item of
            // another type.
            var list = (sender as DevExpress.XtraGrid.Views.Base.ColumnView).GridControl.DataSource as IBindingList;
            act?.Invoke(list[e.ListSourceIndex] as T);
        }


        // ※改※
        private void DeleteOneNestSheet(NestPartBoard delSheet)
        {
            // Only a nested sheet gives parts back. A null or not-nested sheet returns at once.
            if (delSheet == null || !delSheet.IsNested)
                return;
            // Counts how many copies of each source part, keyed by Guid, sit on one copy of this
            // sheet.
            var nestedInfos = new Dictionary<Guid, int>();
            foreach (var item in delSheet.BasePartBoard.Shapes.OfType<xPart>())
            {
                // A part with a real Guid is counted directly. A Common-type part with an empty
                // Guid is counted through each non-empty Guid in its EdgeGuids. For example, parts
                // A, A, B plus a common piece with EdgeGuids {A, C} give A:3, B:1, C:1.
                if (!Guid.Empty.Equals(item.Guid))
                {
                    if (!nestedInfos.ContainsKey(item.Guid))
                        nestedInfos.Add(item.Guid, 1);
                    else
                        nestedInfos[item.Guid]++;
                }
                else if (item.PartType == (int)PartType.Common)
                {
                    if (item.EdgeGuids != null)
                    {
                        foreach (var edgeGuid in item.EdgeGuids)
                        {
                            if (!Guid.Empty.Equals(edgeGuid))
                            {
                                if (!nestedInfos.ContainsKey(edgeGuid))
                                    nestedInfos.Add(edgeGuid, 1);
                                else
                                    nestedInfos[edgeGuid]++;
                            }
                        }
                    }
                }
            }

            foreach (var item in nestedInfos)
            {
                // Guids with no matching entry in the part list are skipped.
                var foundPart = PartSources.Where(a => a.Guid.Equals(item.Key)).FirstOrDefault();
                if (foundPart == null)
                {
                    continue;
                }

                // The per-sheet count is multiplied by the sheet's SurplusNum. For example, A:3 on
                // a sheet with SurplusNum 2 raises A's SurplusNum by 6.
                foundPart.SurplusNum += (uint)item.Value * delSheet.SurplusNum;
            }
            // The blank sheet this nesting came from is found by Guid_00. Its ProcessedNum drops
            // by the sheet's SurplusNum.
            var foundEmpty = EmptySheetSources.Where(a => a.Guid_00.Equals(delSheet.Guid_00)).FirstOrDefault();
            if (foundEmpty != null)
            {
                foundEmpty.ProcessedNum -= delSheet.SurplusNum;
            }
        }

        #endregion


        private UiBindList<NestPart> PartSources
        {
            // Each read casts the grid's current DataSource. The result is null if the grid is
            // bound to something other than a UiBindList of that item type.
            get => gridControlPart.DataSource as UiBindList<NestPart>;
        }
        private UiBindList<NestPartBoard> EmptySheetSources
        {
            get => gridControlEmpty.DataSource as UiBindList<NestPartBoard>;
        }
        private UiBindList<NestPartBoard> SheetSources
        {
            get => gridControlSheet.DataSource as UiBindList<NestPartBoard>;
        }
        private void clearSheetEx()
        {
            // Acts only when the nested-sheet list is empty. Then every part's SurplusNum goes
            // back to its TotalNum and every blank sheet's ProcessedNum goes to 0. With any sheet
            // left, nothing changes.
            if (SheetSources.Count == 0)
            {
                foreach (var item in PartSources)
                {
                    item.SurplusNum = item.TotalNum;
                }
                foreach (var item in EmptySheetSources)
                {
                    item.ProcessedNum = 0;
                }
            }
        }

        /// <summary>
        /// 翻译语言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strLanuageType"></param>
        private void TranslateLanguage(object sender, string strLanuageType)
        {
            // Rebuilds the lookup enum descriptions and the two display formats in the new
            // language before the tab and tooltip texts are set.
            uiIniLUE();
            // 标签控件 翻译
            tabPart.Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件列表");
            tabSheet.Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材列表");
            tabEmptySheet.Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.空白板材列表");
            toolTip.SetToolTip(this.button_AllSelection, LanguageManager.Instance.GetTranslatedText("PublicDataManager.全选"));
            toolTip.SetToolTip(this.button_NotAllSelection, LanguageManager.Instance.GetTranslatedText("PublicDataManager.不选"));
            toolTip.SetToolTip(this.button_ReverseSelection, LanguageManager.Instance.GetTranslatedText("PublicDataManager.反选"));
            toolTip.SetToolTip(this.button_Delete, LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除选中零件"));
            toolTip.SetToolTip(this.button_Casing, LanguageManager.Instance.GetTranslatedText("PublicDataManager.套料"));
            toolTip.SetToolTip(this.button_Basemap, LanguageManager.Instance.GetTranslatedText("PublicDataManager.底图"));
            // Rewrites the summary line in the new language for whichever tab is open.
            refreshInfos(CurSeleTabPage);

            // Reapplies the split button's text in the new language, still showing the pending
            // direction.
            changeSplitButtonText(EnumExtension.ToDescription(nxtPSD));
        }

        #region 对象关联


        /// <summary>
        /// Hidden keeps the designer from writing this property into layout code. The value is set
        /// at run time through SetModelSenior.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CtrlSenior CtrlSenior { get; set; }


        #endregion

        #region IMdf[xxx]

        /// <summary>
        /// Tab pages are mapped by position through CtrlSenior.TabControlList, so that list must be
        /// in the same order as the tab pages.
        /// </summary>
        private SetSeleTabCtrl CurSeleTabPage { get { return GetSeleTabCtrl(tabControl1.SelectedTabPageIndex); } }
        private SetSeleTabCtrl GetSeleTabCtrl(int nIndex)
        {
            // A missing CtrlSenior, missing list or out-of-range index yields the enum's default
            // value.
            return CtrlSenior?.TabControlList?.ElementAtOrDefault(nIndex) ?? default;
        }

        #region ShowRightContextMenu


        // ※改※，右击菜单 ,获取右击项
        private void ShowRightContextMenu(DevExpress.XtraGrid.GridControl gridControl, int idx, int rowHandle, Point point)
        {
            // Read once per menu. Most file, import and report items are shown only when this flag
            // is set.
            var EnableFunc = myParam.EnableNestFunc;
            // Stays null if the grid is none of the three, and then no menu is shown.
            ContextMenuStripBase contextMenuStripBase = null;
            if (gridControl == gridControlPart)
            {
                var partSrc = gridControl.DataSource as UiBindList<NestPart>;
                // Single-row delete passes the view row handle to DeleteRow, while save and count
                // edits use idx, the source list index.
                contextMenuStripBase = new ContextMenuStripBase()
                .RegisterItem("仅删除此零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.仅删除此零件"), null, (_, e1) => DeleteThe(SetSeleTabCtrl.Part,rowHandle))
                .RegisterItem("仅保存此零件",     LanguageManager.Instance.GetTranslatedText("PublicDataManager.仅保存此零件"),     null,   (_, e1) => {
                    // An empty or cancelled file name skips the save.
                    var file = MH.GetSaveFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存零件"), LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(*.nsp)|*.nsp", true);
                    if (!string.IsNullOrEmpty(file))
                        CtrlSenior?.Nesting.SaveNsp(file, 
                            new List<IOShapeBase>(){ partSrc.ElementAtOrDefault(idx).Convert2IOShape()});
                    })
                .RegisterItem("删除勾选零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除勾选零件"), null, (_, e1) => DelectChecked(SetSeleTabCtrl.Part))
                .RegisterItem("删除所有零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除所有零件"), null, (_, e1) => DeleteAll(SetSeleTabCtrl.Part))
                .RegisterItem("导入零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.导入零件") , null,(_, e1) => {
                        var files = new List<string>();

                        // Files chosen in the multi-select dialog are collected first, then
                        // imported in one ImportParts call.
                        foreach (var file in MH.GetOpenFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.请选择文件"), "*.*|*.*|" + LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(*.nsp)|*.nsp|*.dxf|*.dxf", true, true))
                        { 
                            // nsp文件，插入零件
                            files.Add(file);
                        }
                        // Insert
                        CtrlSenior?.Nesting?.ImportParts(files);
                    }
                )
                .RegisterItem("保存未排样零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存未排样零件"), null, (_, e1) => {
                    // Unnested parts are those with SurplusNum not 0. If there are none, the
                    // method returns before the save dialog opens.
                    var parts = partSrc.Where(g => g.SurplusNum != 0);
                    if (parts.Count() == 0) return;
                    var file = MH.GetSaveFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存零件"), LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(*.nsp)|*.nsp", true);
                    if (!string.IsNullOrEmpty(file))
                        CtrlSenior?.Nesting.SaveNsp(file, parts.Select(b => b.Convert2IOShape()));
                })
                ;
                // Parent item for three sub-entries: current part, checked parts and all parts.
                // The first two get idx >= 0 and "any part checked" as their boolean argument.
                var modifyCountItem = new ToolStripMenuItem { Name = "修改零件数", Text = LanguageManager.Instance.GetTranslatedText("PublicDataManager.修改零件数") };
                contextMenuStripBase.RegisterSubItem(
                    modifyCountItem, "当前零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.当前零件"), null, idx >= 0,
                    (_, e1) => {
                        // The dialog returns a modify style and a number. The change is applied
                        // only when the dialog reports success.
                        if (IMdfNoExtend.ModifyNestComInfosNoDialog(this, out MdfyNumSty sty, out int num))
                            IMdfNoExtend.ModifyNestComInfosNo(this, new List<NestPart> { partSrc[idx] }, sty, num);
                    });
                contextMenuStripBase.RegisterSubItem(
                    modifyCountItem, "勾选零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.勾选零件"), null, partSrc.Any(a => a.Selected),
                    (_, e1) => {
                        if (IMdfNoExtend.ModifyNestComInfosNoDialog(this, out var sty, out int num))
                            IMdfNoExtend.ModifyNestComInfosNo(this, partSrc.Where(e => e.Selected), sty, num);
                    });

                contextMenuStripBase.RegisterSubItem(
                   modifyCountItem, "所有零件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.所有零件"), null, 
                   (_, e1) => {
                        if (IMdfNoExtend.ModifyNestComInfosNoDialog(this, out var sty, out int num))
                            IMdfNoExtend.ModifyNestComInfosNo(this, partSrc, sty, num);
                    });

                contextMenuStripBase.RegisterItem(modifyCountItem);

                // Per-row items are hidden when the click missed a row; for example, a click below
                // the last row gives idx -1. The save-unnested item needs at least one part with
                // stock left.
                contextMenuStripBase
                    .ShowOrHideItem("仅删除此零件", EnableFunc && 
                            idx > -1 && idx < partSrc.Count)
                    .ShowOrHideItem("仅保存此零件", EnableFunc &&
                            idx > -1 && idx < partSrc.Count)
                    .ShowOrHideItem("删除所有零件", partSrc.Count > 0)
                    .ShowOrHideItem("导入零件", EnableFunc)
                    .ShowOrHideItem("修改零件数", partSrc.Count > 0)
                    .ShowOrHideItem("保存未排样零件", EnableFunc && partSrc.Any(a => a.SurplusNum != 0))
                    ;
            }
            else if (gridControl == gridControlSheet)
            {
                // Nested-sheet menu: delete, save, report, import, reset processed count and
                // reorder.
                var sheetSrc = gridControl.DataSource as UiBindList<NestPartBoard>;
                contextMenuStripBase = new ContextMenuStripBase()
                    .RegisterItem("删除", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除"), null,(_, e1) => DeleteThe(SetSeleTabCtrl.Sheet, rowHandle))
                    .RegisterItem("删除勾选结果", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除勾选结果"),null, (_, e1) => DelectChecked(SetSeleTabCtrl.Sheet))
                    .RegisterItem("清除全部结果", LanguageManager.Instance.GetTranslatedText("PublicDataManager.清除全部结果"), null, (_, e1) => DeleteAll(SetSeleTabCtrl.Sheet))
                    .RegisterItem("另存为文件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.另存为文件"), null,         (_, e1) =>
                        {
                            var file = MH.GetSaveFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存板材"), LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材") + "(*.nsp)|*.nsp", true);
                            if (!string.IsNullOrEmpty(file))
                                CtrlSenior?.Nesting.SaveNsp(file, // 保存
                                    sheetSrc.Select(b => b.Convert2IOShape()));
                        })
                    .RegisterItem("生成报告", LanguageManager.Instance.GetTranslatedText("PublicDataManager.生成报告"), null, (_, e1) => {
                        CtrlSenior?.Nesting?.Report(EReportType.Main);
                    })
                    .RegisterItem("报告信息", LanguageManager.Instance.GetTranslatedText("PublicDataManager.报告信息"), null, (_, e1) => {
                        CtrlSenior?.Nesting.SetNestInfos();
                    })
                    .RegisterItem("导入", LanguageManager.Instance.GetTranslatedText("PublicDataManager.导入"), null, (_, e1) => {
                        foreach (var file in MH.GetOpenFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.请选择文件"), LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材") + "(*.nsp)|*.nsp", true, false))
                        {
                            // 批量插入排样板材
                            CtrlSenior.Nesting?.ImportSheet(file);
                        }
                    })
                    .RegisterItem("清空已加工数量", LanguageManager.Instance.GetTranslatedText("PublicDataManager.清空已加工数量"), null, (_, e1) => {
                        // ElementAtOrDefault gives null for an index outside the list, and then
                        // nothing is reset.
                        var sheet = sheetSrc.ElementAtOrDefault(idx);
                        if (sheet != null)
                        {
                            sheet.ProcessedNum = 0;
                        }
                    })
                    .RegisterItem("向前移动", LanguageManager.Instance.GetTranslatedText("PublicDataManager.向前移动"), null, (_, e1) => {
                        // The target index is clamped into the list. For example, idx 3 swaps rows
                        // 2 and 3. The item is hidden for idx below 1, so the clamp only guards
                        // the lower edge.
                        var prevIdx= MH.LimitToRange(idx-1, 0, sheetSrc.Count-1);
                        this.Swap(prevIdx, idx);
                    })
                    .RegisterItem("移动到最前", LanguageManager.Instance.GetTranslatedText("PublicDataManager.移动到最前"), null, (_, e1) => {

                        this.MoveOneToFirst(idx);

                    })
                    .RegisterItem("向后移动", LanguageManager.Instance.GetTranslatedText("PublicDataManager.向后移动"), null, (_, e1) => {
                        // Clamped to the last index. The item is hidden on the last row, so a
                        // visible entry always swaps two distinct rows.
                        var nextIdx = MH.LimitToRange(idx + 1, 0, sheetSrc.Count - 1);
                        this.Swap(idx, nextIdx);
                    })
                    .RegisterItem("移动到最后", LanguageManager.Instance.GetTranslatedText("PublicDataManager.移动到最后"), null, (_, e1) => {

                        this.MoveOneToLast(idx);

                    })
                    ;
                // For example, with 4 sheets and idx 3, the move-back items are hidden and the
                // move-forward items are shown.
                contextMenuStripBase
                    .ShowOrHideItem("删除", idx > -1 && idx < sheetSrc.Count)
                    .ShowOrHideItem("清除全部结果", sheetSrc.Count > 0)
                    .ShowOrHideItem("另存为文件", sheetSrc.Count > 0 && EnableFunc)
                    .ShowOrHideItem("生成报告", EnableFunc && !(idx < 0))
                    .ShowOrHideItem("导入", EnableFunc)
                    .ShowOrHideItem("清空已加工数量", idx >= 0)
                    .ShowOrHideItem("向前移动", idx >= 1)
                    .ShowOrHideItem("移动到最前", idx >= 1)
                    .ShowOrHideItem("向后移动", idx >= 0 &&
                             idx < sheetSrc.Count - 1)
                    .ShowOrHideItem("移动到最后", idx >= 0 &&
                             idx < sheetSrc.Count - 1);
            }
            else if (gridControl == gridControlEmpty)
            {
                // Unused-sheet menu: the same delete, save, import and move items as the
                // nested-sheet menu, without report or processed-count entries.
                var emptySrc = gridControl.DataSource as UiBindList<NestPartBoard>;
                contextMenuStripBase = new ContextMenuStripBase()
                .RegisterItem("删除", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除"), null, (_, e1) => DeleteThe(SetSeleTabCtrl.EmptySheet,rowHandle))
                .RegisterItem("删除勾选结果", LanguageManager.Instance.GetTranslatedText("PublicDataManager.删除勾选结果"), null,    (_, e1) => DelectChecked(SetSeleTabCtrl.EmptySheet))
                .RegisterItem("清除全部结果", LanguageManager.Instance.GetTranslatedText("PublicDataManager.清除全部结果"), null,        (_, e1) => DeleteAll(SetSeleTabCtrl.EmptySheet))
                .RegisterItem("另存为文件", LanguageManager.Instance.GetTranslatedText("PublicDataManager.另存为文件"), null,         (_, e1) => {
                    var file = MH.GetSaveFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.保存板材"), LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材") + "(*.nsp)|*.nsp", true);
                    if (!string.IsNullOrEmpty(file))
                        CtrlSenior?.Nesting.SaveNsp(file, // 保存
                            emptySrc.Select(b => b.Convert2IOShape()));
                })
                .RegisterItem("导入", LanguageManager.Instance.GetTranslatedText("PublicDataManager.导入"), null,         (_, e1) => {
                    foreach (var file in MH.GetOpenFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.请选择文件"), LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材") + "(*.nsp)|*.nsp", true, false))
                    {
                        //nsp 文件，插入板材
                        CtrlSenior.Nesting?.ImportEmptySheets(file);
                    }
                })
                .RegisterItem("向前移动", LanguageManager.Instance.GetTranslatedText("PublicDataManager.向前移动"), null, (_, e1) => {
                        var prevIdx = MH.LimitToRange(idx-1, 0, emptySrc.Count-1);
                        this.Swap(prevIdx, idx);
                    })
                .RegisterItem("移动到最前", LanguageManager.Instance.GetTranslatedText("PublicDataManager.移动到最前"), null, (_, e1) => {
                    
                        this.MoveOneToFirst(idx);
                        
                    })
                .RegisterItem("向后移动", LanguageManager.Instance.GetTranslatedText("PublicDataManager.向后移动"), null, (_, e1) =>  {
                        var nextIdx = MH.LimitToRange(idx + 1, 0, emptySrc.Count-1);
                        this.Swap(idx, nextIdx);      
                    })
                .RegisterItem("移动到最后", LanguageManager.Instance.GetTranslatedText("PublicDataManager.移动到最后"), null, (_, e1) => { 
                    
                        this.MoveOneToLast(idx);
                        
                    })
                ;
                contextMenuStripBase
                    .ShowOrHideItem("删除", idx > -1 && idx < emptySrc.Count )
                    .ShowOrHideItem("清除全部结果", emptySrc.Count > 0 )
                    .ShowOrHideItem("另存为文件", emptySrc.Count > 0 && EnableFunc)
                    .ShowOrHideItem("导入", EnableFunc)
                    .ShowOrHideItem("向前移动", idx >= 1)
                    .ShowOrHideItem("移动到最前", idx >= 1)
                    .ShowOrHideItem("向后移动", idx >= 0 &&
                             idx < emptySrc.Count - 1)
                    .ShowOrHideItem("移动到最后", idx >= 0 &&
                             idx < emptySrc.Count - 1);
            }
            // The menu opens only if at least one item was registered. It shows at the click point
            // in grid coordinates with a fixed font and icon size.
            if (contextMenuStripBase != null && contextMenuStripBase.RightMenu.Items.Count > 0)
            {
                contextMenuStripBase.RightMenu.Font = new Font("Segoe UI", 9F);

                contextMenuStripBase.RightMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
                contextMenuStripBase.RightMenu.Show(gridControl, point.X, point.Y);
            }
        }

        #endregion
        // ※改※， 选中框 mouse down 本质处理方法
        private void ClnView_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared on every press, so a drag never starts from an earlier click.
            downHitInfo = null;

            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 1)
                {
                    // Item2 is -1 when the press missed a row. Only a hit on a row is remembered
                    // as a possible drag start.
                    var hitInfo = this.GetHitInfo2(sender as ColumnView, e.Location);
                    if (hitInfo.Item2 != -1)
                        downHitInfo = hitInfo.Item1;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (e.Clicks == 1)
                {

                    var hitInfo = this.GetHitInfo2(sender as ColumnView, e.Location);
                    // The menu gets both the source index and the row handle from the same hit.
                    // Both can be negative when the click is outside any row.
                    this.ShowRightContextMenu((sender as ColumnView).GridControl, this.GetSrcIdx(hitInfo.Item1), hitInfo.Item2, e.Location);
                }
            }
        }

        // ※改※， 选中框 mouse move 本质方法
        private void ClnView_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts when the mouse moves with the left button held after a press on a row.
            // Part rows may also be copied, while sheet rows are only moved.
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                var effects = DragDropEffects.Move;
                var clv = (ColumnView)sender;
                if (clv.GridControl == gridControlPart)
                    effects |= DragDropEffects.Copy;

                // The remembered hit is turned into a source list index. A negative index, meaning
                // no data row, cancels the drag.
                var nIndex = this.GetSrcIdx(downHitInfo);
                if (nIndex < 0) return;
                var dragItem = new DragItem
                {
                    BindingList = clv.GridControl.DataSource as IBindingList,
                    DragIndex = nIndex
                };

                // The payload carries the list and the index, so the drop target can tell which
                // list the row came from.
                clv.GridControl.DoDragDrop(dragItem, effects);
            }
        }

        // ※改※
        private void ClnView_DoubleClick(object sender, EventArgs e)
        {
            // Only a left-button double-click on a row reacts. The bound list decides the show
            // mode: parts use the default mode, and both sheet lists use eNestDetail.
            if (e is MouseEventArgs eMouse && eMouse?.Button == MouseButtons.Left &&
                sender is ColumnView clv)
            {
                var Idx = this.GetSrcIdx(clv.CalcHitInfo(eMouse.Location));
                if (Idx < 0) return;
                // NestPart

                if (clv.GridControl.DataSource == this.PartSources)
                    CtrlSenior?.Nesting.Document.ShowModel.SetShowModel(PartSources.ElementAtOrDefault(Idx));
                else if (clv.GridControl.DataSource == this.EmptySheetSources)
                    CtrlSenior?.Nesting.Document.ShowModel.SetShowModel(EmptySheetSources.ElementAtOrDefault(Idx), eShowModel.eNestDetail);
                else if (clv.GridControl.DataSource == this.SheetSources)
                    CtrlSenior?.Nesting.Document.ShowModel.SetShowModel(SheetSources.ElementAtOrDefault(Idx), eShowModel.eNestDetail);

            }
        }

        #endregion

        #region IMdfNo & IMdfOdr & IBaseOpe & IFilterFind







        internal void refreshInfos(SetSeleTabCtrl setSeleTabCtrl)
        {
            // When called from another thread, the call is marshalled with Invoke, which blocks
            // until the UI thread has run it.
            if (!(InvokeRequired))
            {
                // Updates only if the requested tab is the open one. Other tabs are redrawn when
                // the user switches to them.
                if (CurSeleTabPage != setSeleTabCtrl)
                    return;
                switch (CurSeleTabPage)
                {
                    case SetSeleTabCtrl.Part:
                        {
                            
                            // Sums are taken in long so many large uint counts cannot overflow.
                            // For example, totals 10, 20 and 5 with processed 4, 0 and 5 give
                            // 排样(9) and 总数(35).
                            textBoxInfos.Text =
                                LanguageManager.Instance.GetTranslatedText("PublicDataManager.零件") + "(" + PartSources.Count + "),"+
                                LanguageManager.Instance.GetTranslatedText("PublicDataManager.勾选") + "(" + PartSources.Count(a => a.Selected) + "), "+
                                LanguageManager.Instance.GetTranslatedText("PublicDataManager.排样") + "(" + PartSources.Sum(a => (long)a.ProcessedNum)+ "), " +
                                LanguageManager.Instance.GetTranslatedText("PublicDataManager.总数") + "(" + PartSources.Sum(a => (long)a.TotalNum) + ")  " ;
                        }
                        break;
                    case SetSeleTabCtrl.Sheet:
                        // Placeholders are the nested-sheet count, the checked count and the
                        // summed TotalNum.
                        textBoxInfos.Text = string.Format( LanguageManager.Instance.GetTranslatedText("PublicDataManager.排样" ) + "({0}), "+LanguageManager.Instance.GetTranslatedText("PublicDataManager.勾选" ) + "({1}), "+LanguageManager.Instance.GetTranslatedText("PublicDataManager.总数" ) +"({2})   ",
                            SheetSources.Count,
                            SheetSources.Count(a => a.Selected),
                            SheetSources.Sum(a => (long)a.TotalNum));
                        break;
                    case SetSeleTabCtrl.EmptySheet:
                        // Only the number of unused sheets is shown.
                        textBoxInfos.Text = string.Format( LanguageManager.Instance.GetTranslatedText("PublicDataManager.排样" ) + ": "+LanguageManager.Instance.GetTranslatedText("PublicDataManager.板材" ) +"({0})    ", EmptySheetSources.Count);
                        break;
                }
            }
            else
                Invoke(new Action<SetSeleTabCtrl>(refreshInfos), setSeleTabCtrl); // ※改※
        }


        // ※改※
        // ⚪
        internal void SetModelSenior(CtrlSenior ctrlSenior)
        {
            // Each call subscribes every handler below again, so a second call makes each event
            // run them twice.
            ctrlSenior.SynchronizationContext = synchronization;
            this.CtrlSenior = ctrlSenior;

            // ※改※ , 零件文件夹切换 ， 消息传递
            this.CtrlSenior.Nesting.SetTabControlListFocusIndex += SetTabControlFocus;

            // The same i is used as the focused row handle and as the list index of the sheet to
            // show.
            this.CtrlSenior.Nesting.SwitchToNextSheet += i =>
            {
                var clv = gridControlSheet.MainView as ColumnView;
                if (clv != null) 
                    clv.FocusedRowHandle = i;
                CtrlSenior?.Nesting.Document.ShowModel.SetShowModel(SheetSources.ElementAtOrDefault(i), eShowModel.eNestDetail);
            };

            // The tuple holds a list and a source index. An unknown list, or a grid whose view is
            // not a ColumnView, is ignored. Otherwise only that row is repainted.
            this.CtrlSenior.Nesting.Document.ShowModel.SwitchIBL += x => {
                if (!dic_src_gc.TryGetValue( x.Item1, out var gridControl)) return;
                if (!(gridControl.MainView is ColumnView clv)) return;
                clv.RefreshRow(clv.GetRowHandle(x.Item2));
            };
            this.CtrlSenior.Nesting.RefreshList += RefreshListData;

            // Nesting availability toggles the casing button through CtrlSenior.Excute.
            myParam.EnableNestEvent += value => {
                this.CtrlSenior.Excute(x => { this.button_Casing.Visible = x; }, value);
            };

            // Enables or disables the whole control, marshalled to the UI thread with Invoke.
            myParam.EnableManagerInstanceListEvent += b => Invoke(new Action<bool>(x => this.Enabled = x),b);

            // 全选
            this.button_AllSelection.Click += (s, e) => {
                // Selection buttons go through CtrlSenior with the current tab, not straight to
                // SelectAll or SelectReverse.
                CtrlSenior?.OnSelectAll(CurSeleTabPage, true);
            };
            // 不选
            this.button_NotAllSelection.Click += (s, e) => {
                CtrlSenior?.OnSelectAll(CurSeleTabPage, false);
            };
            // 反选
            this.button_ReverseSelection.Click += (s, e) => {
                CtrlSenior?.OnSelectReverse(CurSeleTabPage);
            };
        }

        // 零件文件夹切换
        private void SetTabControlFocus(SetSeleTabCtrl setSeleTabCtrl)
        {
            // If the tab is missing from TabControlList, IndexOf gives -1, which is passed on as
            // the page index.
            tabControl1.SelectedTabPageIndex = CtrlSenior.TabControlList.IndexOf(setSeleTabCtrl);
            refreshInfos(setSeleTabCtrl);
        }

        /// <summary>
        /// A refresh request for a tab repaints that tab's whole view from its list.
        /// </summary>
        private void RefreshListData(SetSeleTabCtrl n) => ClvRefreshData(n);

        /// <summary>
        /// Maps a tab to its view. Any unlisted value gives null, which callers guard with ?. or a
        /// null check.
        /// </summary>
        private DevExpress.XtraGrid.Views.Base.ColumnView GetClv(SetSeleTabCtrl n)
        {
            switch (n)
            {
                case SetSeleTabCtrl.Part: return gridControlPart.MainView as ColumnView;

                case SetSeleTabCtrl.Sheet: return gridControlSheet.MainView as ColumnView;

                case SetSeleTabCtrl.EmptySheet: return gridControlEmpty.MainView as ColumnView;

                default: return default;
            }
        }

        //※改※
        internal void ClvRefreshData(SetSeleTabCtrl n)
        {
            GetClv(n)?.RefreshData();
        }
        internal void ClvRefreshRow(SetSeleTabCtrl n, params int[] srcIdxs)
        {
            // Indexes are source list positions, turned into row handles before each repaint. An
            // empty call does nothing.
            if (srcIdxs.Length == 0) return;
            var clv = GetClv(n);
            if (clv == null) return;
            foreach (var h in srcIdxs) clv.RefreshRow(clv.GetRowHandle(h));
        }

        // ※改※
        internal void SelectReverse(SetSeleTabCtrl n)
        {
            // Flips Selected on the view's items through the SelectChange helper.
            this.SelectChange(GetClv(n), x => x.Selected = !x.Selected);
        }
        internal void SelectAll(SetSeleTabCtrl n, bool b)
        {
            this.SelectChange(GetClv(n), x => x.Selected = b);
        }
        /// <summary>
        /// nIndex is a grid row handle. DeleteRow raises the RowDeleting handlers wired in
        /// UIInitDS.
        /// </summary>
        private void DeleteThe(SetSeleTabCtrl n, int nIndex)
        {
            var clv = GetClv(n);
            clv?.DeleteRow(nIndex);
        }
        /// <summary>
        /// Both deletes share DeleteItem with a predicate. The checked version treats a null item
        /// as not selected.
        /// </summary>
        private void DeleteAll(SetSeleTabCtrl n) => this.DeleteItem(GetClv(n), x => true);
        private void DelectChecked(SetSeleTabCtrl n) => this.DeleteItem(GetClv(n), x => x?.Selected ?? false);




        #endregion

        #region Control Events -- tabControl1

        /// <summary>
        /// The toolbar delete removes the checked rows of the open tab.
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e) => DelectChecked(CurSeleTabPage);

        // ※改※
        private void button_Casing_Click(object sender, EventArgs e)
        {
            // The casing button calls CastTest on Nesting. Nothing happens until CtrlSenior and
            // Nesting are set.
            this.CtrlSenior?.Nesting?.CastTest();
        }




        #endregion
        private void btnCollpase_Click(object sender, EventArgs e)
        {
            // The X button passes false to OnSplitControlExStretch.
            this.CtrlSenior?.Nesting?.OnSplitControlExStretch(false);
        }

        internal void SetUIStyle(UIStyle uIStyle)
        {
            // Colours the summary box and the collapse button, then asks every item in all three
            // lists to redraw its image for the new style.
            if (InvokeRequired)
                Invoke(new Action<UIStyle>(SetUIStyle), uIStyle);
            else
            {
                // ※改※
                UIStyleRelates.GetBackForeClr(uIStyle, out Color back, out Color fore);
                textBoxInfos.BackColor = back;
                textBoxInfos.ForeColor = fore;
                btnCollpase.BackColor = back;
                btnCollpase.ForeColor = fore;
                foreach (var item in PartSources)
                {
                    item.RefreshImage();
                }
                foreach (var item in EmptySheetSources)
                {
                    item.RefreshImage();
                }
                foreach (var item in SheetSources)
                {
                    item.RefreshImage();
                }
            }
        }

        private void tabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            refreshInfos(CurSeleTabPage);
            // The sort split button is visible only on the Part tab.
            splitButton1.Visible = CurSeleTabPage == SetSeleTabCtrl.Part;
        }

        /// <summary>
        /// Name of the property the part list is sorted by, or an empty string when it has no sort
        /// property.
        /// </summary>
        private string CurPartSortStrategy => PartSources.PropertyDescriptor?.Name ?? string.Empty;

        private ListSortDirection CurPartSortDirection => PartSources.ListSortDirection;

        private void changeSplitButtonText(string text)
        {
            // Invoke runs the change synchronously on the button's thread, so the button's handle
            // must already exist.
            splitButton1.Invoke(new EventHandler((a, b) => { splitButton1.Text = text; }));
        }

        private void switchSplitButtonSortDirection()
        {
            // Next direction = (current + 1) mod the number of ListSortDirection values (2).
            // Ascending (0) gives Descending (1), and Descending gives (2 % 2) = 0, Ascending.
            if (InvokeRequired) Invoke(new Action(switchSplitButtonSortDirection));
            else { nxtPSD = (ListSortDirection)(((int)CurPartSortDirection + 1) % Enum.GetValues(typeof(ListSortDirection)).Length); changeSplitButtonText(EnumExtension.ToDescription(nxtPSD)); }
        }

        private void applySort<T>(UiBindList<T> Src, string newSortProperty)
        {
            //先判断输入
            if (string.IsNullOrEmpty(newSortProperty) || !typeof(T).GetProperties().Any(A => A.Name.Equals(newSortProperty))) return;

            //调用Manager.Instance.SortByProperty排序
            Manager.Instance.SortByProperty(Src, newSortProperty, nxtPSD);

            // 按同一字段排序  ， 升降序交替排序
            if (newSortProperty == CurPartSortStrategy)
            {
                // The property is compared with the list's sort property after the sort has run.
                // On a match the direction flips, so repeated sorts on one field alternate between
                // ascending and descending.
                switchSplitButtonSortDirection();
            }

        }

        private void initPartSortBtn<T>(LclCtrl.SplitButton splitButton, IEnumerable<Tuple<string, string>> tuples, UiBindList<T> SRC)
        {
            splitButton.Visible = true;
            var PartSortContextMenuStripBase = new ContextMenuStripBase();
            // A plain click re-sorts by the current property using nxtPSD.
            splitButton.Click += (s1, e1) => this.applySort(SRC, CurPartSortStrategy);
            splitButton.ContextMenuStrip = PartSortContextMenuStripBase.RightMenu;

            foreach (var item in tuples)
            {
                // Each menu item is named by its property name. GetImage receives whether that
                // property is the current sort, to mark it.
                PartSortContextMenuStripBase.RegisterItem(item.Item1, item.Item2, PartSortContextMenuStripBase.GetImage(CurPartSortStrategy == item.Item1), (s1, e1) => applySort(SRC, item.Item1));
            }
            // Images are recomputed each time the menu opens, because the sort property may have
            // changed since the items were created.
            splitButton.ContextMenuStrip.Opening += (s, e) =>
            {
                foreach (ToolStripItem item in PartSortContextMenuStripBase.RightMenu.Items)
                    item.Image = PartSortContextMenuStripBase.GetImage(CurPartSortStrategy == item.Name);
            };
        }
    }
}
