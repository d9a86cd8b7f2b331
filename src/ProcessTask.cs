/*
 * Shows a list of NestPartBoard items in a banded grid and lets callers reorder, add, delete,
 * count and display them. The grid's DataSource is the list every member works on: bindSources
 * casts it back to UiBindList<NestPartBoard>, so bindSrc swapping between
 * Manager.Instance.ProgressTask and Manager.Instance.CoilTask changes the target of all later
 * calls. SetNesting must run before anything that reaches Nesting (file import, showing a board,
 * CurShowIndex), because it also installs the unbound cell text, the language hook and the coil
 * pre-set hook. Showing a board goes through Nesting.Document.ShowModel, and CurShowIndex reads
 * that model back by Guid to find the row again.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using emcam2;

using LanguageFileOp;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using static GridCtrlDev.ProcessTask;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Views.Layout;
using ShapeReadWrite;

namespace GridCtrlDev
{
    public partial class ProcessTask : UserControl, IBaseOpe
    {
        /// <summary>
        /// Set through SetNesting; file import, showing a board, CurShowIndex and OnHandleDestroyed
        /// all read it through the Nesting property.
        /// </summary>
        Nesting nesting;
        /// <summary>
        /// When true, ProcessedCur moves the display to the next row once the shown board's
        /// ProcessedNum reaches its TotalNum.
        /// </summary>
        public bool AutoSwitchToNext { get; set; } = true;
        public ProcessTask()
        {
            InitializeComponent();
            // Binds the progress list right away so bindSources is not null before Nesting is set.
            InitalGrid();
        }
        /// <summary>
        /// Hidden from designer serialization so the designer writes no Nesting assignment into the
        /// form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Nesting Nesting { get => nesting;
            set {
                // Routing the setter through SetNesting means a plain property assignment also
                // wires cells and events.
                SetNesting(value);
            }
        }
        public void SetNesting(Nesting nesting)
        {
            this.nesting = nesting;
            // Field names must be set before the unbound cell handlers below are installed for the
            // same view.
            init();
            // A row gets the special look when its board's Guid is the one the show model
            // displays; the row handle is used directly as the position in bindSources.
            helper.SpecialShowCell(TaskView,e => Nesting.Document.ShowModel.IsCurShowThs(bindSources.ElementAt(e.RowHandle).Guid));
            // Size text is width, "X", length, each with format ".##": width 1250.5 and length
            // 2500 give "1250.5X2500".
            helper.UnboundCell<NestPartBoard>(TaskView, colAdvPlateSize, it => it.PartBoardWidth.ToString(".##") + "X" + it.PartBoardLength.ToString(".##"));
            // Shows the 1-based position, so the third board shows "3"; IndexOf scans the list for
            // each drawn cell.
            helper.UnboundCell<NestPartBoard>(TaskView, bandedGridColIndex, it => (bindSources.IndexOf(it) + 1).ToString());
            // Removing before adding keeps one subscription when SetNesting is called more than
            // once.
            Nesting.myParam.ChangeLanguageEventHandler -= switchLanguage;
            Nesting.myParam.ChangeLanguageEventHandler += switchLanguage;
            // Called once now so the label columns have text before any language change arrives.
            switchLanguage(null, "");
            // Re-run here because bindSrc may have been called before Nesting existed, when
            // bindEvent could do nothing.
            bindEvent();
        }
        /// <summary>
        /// Raised with the row index after ShowNestPartBoard has displayed a board.
        /// </summary>
        public event Action<int> CurShowIndexChanged;
        /// <summary>
        /// Backing field for EnableCheckBox; starts false, so the grid starts in plain row
        /// selection.
        /// </summary>
        Boolean _enableCheckBox = false;

        MyDevLayoutViewCustomerHelper helper = new MyDevLayoutViewCustomerHelper();
        private ColumnView TaskView { get => gridControlProcessTask.MainView as ColumnView; }
        /// <summary>
        /// With -1 the display is cleared, and only while the coil list is bound; a valid index
        /// shows that board in OutMode, focuses its row and raises CurShowIndexChanged; any other
        /// index is ignored.
        /// </summary>
        void ShowNestPartBoard(int nIndex)
        {
            if (nIndex == -1)
            {
                if(SrcSerials == TaskType.CoilTask)Nesting.Document.ShowModel.SetShowModel();
            }
            if (nIndex >= 0 && nIndex < bindSources.Count)
            {
                Nesting.Document.ShowModel.SetShowModel(bindSources.ElementAt(nIndex), eShowModel.OutMode);
                // Invoke runs the focus change and refresh on the control's UI thread, and the
                // refresh redraws the highlight set up in SetNesting.
                this.Invoke(new Action(() =>{ TaskView.FocusedRowHandle = nIndex;TaskView.RefreshData();}));
                CurShowIndexChanged?.Invoke(nIndex);
            }
        }
        /// <summary>
        /// Starting state: progress list bound, coil-only handlers detached and the size label
        /// shown.
        /// </summary>
        void InitalGrid()
        {
            SrcSerials = TaskType.ProgressTask;

            // The data source is reset to null before the list is assigned.
            gridControlProcessTask.DataSource = null;
            gridControlProcessTask.DataSource = Manager.Instance.ProgressTask;

            advBandedGridViewProcessTask.CellValueChanged -= this.AdvBandedGridViewProcessTask_CellValueChanged;
            advBandedGridViewProcessTask.SelectionChanged -= AdvBandedGridViewProcessTask_SelectionChanged;

            bandedGridColSize.Visible = true;
            
            // bindSources now returns the newly bound list; its ListChanged stamps each added
            // board with this control.
            bindSources.ListChanged -= this.ProgressTask_ListChanged;
            bindSources.ListChanged += this.ProgressTask_ListChanged;

        }

        /// <summary>
        /// Which manager list is bound; it decides the coil-only grid handlers, the -1 case of
        /// ShowNestPartBoard and what bindEvent hooks up.
        /// </summary>
        TaskType SrcSerials { get; set; }

        /// <summary>
        /// CoilTask binds the coil list, attaches cell-value and selection handlers and hides the
        /// size label column; any other value binds the progress list without them.
        /// </summary>
        public void bindSrc(TaskType Proc_0__Coil_1)
        {
            UiBindList<NestPartBoard> bindSrc = null;
            SrcSerials = Proc_0__Coil_1;
            switch (Proc_0__Coil_1)
            {
                case TaskType.CoilTask:
                    {
                        bindSrc = Manager.Instance.CoilTask;
                        advBandedGridViewProcessTask.CellValueChanged -= this.AdvBandedGridViewProcessTask_CellValueChanged;
                        advBandedGridViewProcessTask.CellValueChanged += this.AdvBandedGridViewProcessTask_CellValueChanged;
                        advBandedGridViewProcessTask.SelectionChanged -= AdvBandedGridViewProcessTask_SelectionChanged;
                        advBandedGridViewProcessTask.SelectionChanged += AdvBandedGridViewProcessTask_SelectionChanged;
                        bandedGridColSize.Visible = false;
                        break;
                    }
                case TaskType.ProgressTask:
                default:
                    {
                        advBandedGridViewProcessTask.CellValueChanged -= this.AdvBandedGridViewProcessTask_CellValueChanged;
                        advBandedGridViewProcessTask.SelectionChanged -= AdvBandedGridViewProcessTask_SelectionChanged;
                        bandedGridColSize.Visible = true;
                        bindSrc = Manager.Instance.ProgressTask;
                    }
                    break;
            }
            // Must happen before DataSource changes: afterwards bindSources returns the new list
            // and the old one can no longer be reached to detach.
            bindSources.ListChanged -= this.ProgressTask_ListChanged;
            gridControlProcessTask.DataSource = null;
            gridControlProcessTask.DataSource = bindSrc;

            // Removing first keeps a single subscription even if this list was bound earlier.
            bindSources.ListChanged -= this.ProgressTask_ListChanged;
            bindSources.ListChanged += this.ProgressTask_ListChanged;
            // CoilPartPreSet is wired while the coil list is bound and Nesting is set.
            bindEvent();

        }

        /// <summary>
        /// Nesting.CoilPartPreSet is always removed first and re-added only for the coil list, so
        /// AddItem forwards parts to it only in coil mode; nothing happens while Nesting is null.
        /// </summary>
        private void bindEvent()
        {
            if (Nesting != null)
            {
                CoilPartPreSet -= Nesting.CoilPartPreSet;
                if (SrcSerials == TaskType.CoilTask)
                {
                    CoilPartPreSet += Nesting.CoilPartPreSet;
                }
            }
        }

        /// <summary>
        /// Maps the columns to NestPartBoard property names; the double-click handler is removed
        /// then added so it stays attached once.
        /// </summary>
        private void init()
        {
            colAdvThumbnail.FieldName = "PartImageBoard";
            colAdvPlateName.FieldName = "PartBoardName";
            colAdvPlateMaterial.FieldName = "Material";
            colAdvPlateThickness.FieldName = "Thickness";
            colAdvProcessedNo.FieldName = "ProcessedNum";
            colAdvTaskNo.FieldName = "TotalNum";

            TaskView.DoubleClick -= ColumnViewProcessTask_DoubleClick;
            TaskView.DoubleClick += ColumnViewProcessTask_DoubleClick;
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Detach from the list currently bound and from language changes, so neither calls
            // back into this control.
            bindSources.ListChanged -= this.ProgressTask_ListChanged;
            Nesting.myParam.ChangeLanguageEventHandler -= switchLanguage;
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Only ItemAdded is handled, so boards put in by Add or Insert (including MoveTop and
        /// MoveTail) get BindCtrl set; swaps through the indexer do not.
        /// </summary>
        private void ProgressTask_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    {
                        bindSources[e.NewIndex].BindCtrl = this;
                    }
                    break;
            }
        }
        /// <summary>
        /// 设置零件最大数量
        /// </summary>
        /// <param name="n"></param>
        public void SetMaxItem(int n = 999) => Manager.Instance.SetBindListMaxCount(bindSources, n);
        /// <summary>
        /// Re-registers the text of the five label columns with freshly translated strings; both
        /// parameters are unused.
        /// </summary>
        public void switchLanguage(object obj, string language)
        {
            helper.UnboundCell<NestPartBoard>(TaskView, bandedGridColMaterial, it => LanguageManager.Instance.GetTranslatedText(nameof(PublicDataManager) + "." + "材质"));
            helper.UnboundCell<NestPartBoard>(TaskView, bandedGridColThickness, it => LanguageManager.Instance.GetTranslatedText(nameof(PublicDataManager) + "." + "厚度"));
            helper.UnboundCell<NestPartBoard>(TaskView, bandedGridColSize, it => LanguageManager.Instance.GetTranslatedText(nameof(PublicDataManager) + "." + "尺寸"));
            helper.UnboundCell<NestPartBoard>(TaskView, bandedGridColProcessedNo, it => LanguageManager.Instance.GetTranslatedText(nameof(PublicDataManager) + "." + "已加工数"));
            helper.UnboundCell<NestPartBoard>(TaskView, bandedGridColTotalNo, it => LanguageManager.Instance.GetTranslatedText(nameof(PublicDataManager) + "." + "总数"));
        }

        /// <summary>
        /// Values 0 and 1 match the parameter name of bindSrc.
        /// </summary>
        public enum TaskType
        {
            ProgressTask = 0,
            CoilTask = 1,
        }
    }
    /// <summary>
    /// 界面状态来回切换时重新绑定
    /// </summary>
    public partial class ProcessTask
    {
        /// <summary>
        /// 重新绑定
        /// </summary>
        public void RefreshList()
        {
            // Makes the grid re-read values from the bound list.
            TaskView.RefreshData();
        }
        public void RefreshIdx(int n)
        {
            // n is taken as a row handle.
            TaskView.RefreshRow(n);
        }
    }
    /// <summary>
    /// IBaseOpe的实例公开接口
    /// </summary>
    public partial class ProcessTask
    {
        /// <summary>
        /// 将要加工零件的集合
        /// </summary>
        public UiBindList<NestPartBoard> bindSources { get => gridControlProcessTask.DataSource as UiBindList<NestPartBoard>; }
        /// <summary>
        /// 当前选中的是否可以向迁移
        /// </summary>
        public bool CanMoveFront { get => TaskView.FocusedRowHandle > 0; }
        /// <summary>
        /// 当前选中的是否可以向后移
        /// </summary>
        public bool CanMoveNext { get => TaskView.FocusedRowHandle >= 0 && TaskView.FocusedRowHandle < (gridControlProcessTask.DataSource as IBindingList).Count - 1; }
        /// <summary>
        /// 当前选中的可以向前移动1行
        /// </summary>
        public void MoveFront()
        {
            // Row 0 cannot move up; the focus follows the moved board, so with row 3 focused rows
            // 2 and 3 swap and row 2 gets focus.
            if (!CanMoveFront) return;
            int CurSel = TaskView.FocusedRowHandle;
            NestPartBoard partBoard = bindSources[CurSel];
            bindSources[CurSel] = bindSources[CurSel - 1];
            bindSources[CurSel - 1] = partBoard;
            TaskView.FocusedRowHandle = CurSel - 1;
        }
        /// <summary>
        /// 当前选中的可以向后移动1行
        /// </summary>
        public void MoveNext()
        {
            if (!CanMoveNext) return;
            int CurSel = TaskView.FocusedRowHandle;
            NestPartBoard partBoard = bindSources[CurSel];
            bindSources[CurSel] = bindSources[CurSel + 1];
            bindSources[CurSel + 1] = partBoard;
            TaskView.FocusedRowHandle = CurSel + 1;
        }
        /// <summary>
        /// 当前选中的可以移动置顶
        /// </summary>
        public void MoveTop()
        {
            // Uses CanMoveFront since row 0 is already on top; with C focused in [A,B,C] the list
            // becomes [C,A,B] and row 0 is focused.
            if (!CanMoveFront) return;
            int CurSel = TaskView.FocusedRowHandle;
            NestPartBoard partBoard = bindSources[CurSel];
            bindSources.RemoveAt(CurSel);
            bindSources.Insert(0, partBoard);

            TaskView.FocusedRowHandle = 0;
        }
        /// <summary>
        /// 置于尾端
        /// </summary>
        public void MoveTail()
        {
            // The last row is already at the tail; with A focused in [A,B,C] the list becomes
            // [B,C,A] and row 2 is focused.
            if (!CanMoveNext) return;
            int CurSel = TaskView.FocusedRowHandle;

            NestPartBoard partBoard = bindSources[CurSel];
            bindSources.RemoveAt(CurSel);
            bindSources.Add(partBoard);
            TaskView.FocusedRowHandle = bindSources.Count - 1;
        }
        /// <summary>
        /// 删除当前选中的
        /// </summary>
        public void DeleteSelected()
        {
            // Removes the view's selected rows from the bound list.
            TaskView.DeleteSelectedRows();
        }
        /// <summary>
        /// 添加零件
        /// </summary>
        public void AddItems()
        {
            // Each returned path is added in order through AddItems_ForCurList.
            string[] strPaths = MH.GetOpenFileDlgStr(LanguageManager.Instance.GetTranslatedText(nameof(PublicDataManager) + "." + "请选择文件"), "AllType|*.dxf;*.nsp; *.nc|"+ LanguageManager.Instance.GetTranslatedText(nameof(PublicDataManager) + "." + "板材") + "(*.nsp)|*.nsp|(*.dxf)|*.dxf|(*.nc)|*.nc", true, false);
            foreach (string path in strPaths) AddItems_ForCurList(path);
        }
        /// <summary>
        /// 添加的到卷料
        /// </summary>
        /// <param name="PATH"></param>
        public void AddItemsForCoil(string PATH)
        {
            // An .nsp file with nested boards adds those boards; otherwise its parts that have
            // shapes are used, and other extensions go through the importer Nesting picks for the
            // extension.
            var parts = new List<xPart>();
            if (Path.GetExtension(PATH).ToLower().Trim() == ".nsp") {
                var objs = Nesting.ReadFrmPath(PATH, out _);
                var npbs = objs.OfType<NestPartBoard>();
                // Nested boards take precedence: when any exist, the file's xPart objects are not
                // added and the method returns.
                if (npbs.Any(item=>item.IsNested)) {
                    NestPartBoard[] nestedBoards = npbs.Where(a => a.IsNested).ToArray();                    
                    int n = 0;
                    foreach (NestPartBoard nspboard in nestedBoards)
                    {
                        string newExtName = Nesting.GetNewExtName(n++);
                        // Each nested board is named path plus Nesting.GetNewExtName for 0, 1, 2
                        // and so on.
                        nspboard.PartBoardName = PATH+newExtName;
                        AddItem(nspboard);
                    }
                    return;
                }
                parts.AddRange(objs.OfType<xPart>().Where(x => x.ContainsAnyShapes));
            }else{
                var part = new xPart("");
                // With no importer for the extension the part stays empty and is dropped by the
                // shape check below.
                Nesting.GetImportFromExtension(PATH)?.Invoke(PATH, part);
                if (part.ContainsAnyShapes) parts.Add(part);
            }

            // Nothing importable means nothing is added and no event fires.
            if (parts.Count == 0) return;
            // Parts with a null or empty ID get "1".
            parts.ForEach(a => { if (a.ID == null || a.ID == "") a.ID = "1"; });
            string name_part = Path.GetFileName(PATH);
            // A single part takes the plain file name; several parts get the file name plus
            // GetNewExtName(0), GetNewExtName(1) and so on.
            if (parts.Count == 1)
            {
                parts.First().PartName = name_part;
            }
            else if (parts.Count > 1)
            {
                int n = 0;
                parts.ForEach(a=>a.PartName = name_part + Nesting.GetNewExtName(n++));
                
            }
            // Each part becomes its own board named after the part, added through AddItem so the
            // duplicate check and CoilPartPreSet apply.
            parts.ForEach(a=> { var partBoard = Part2NestPartBoard(a);
                partBoard.PartBoardName = a.PartName;
                AddItem(partBoard);
            });
        }

        /// <summary>
        /// Board length is the extent's Width and board width its Height: an extent 300 wide and
        /// 200 high gives length 300, width 200. A fresh Guid means AddItem never rejects it as a
        /// duplicate.
        /// </summary>
        private NestPartBoard Part2NestPartBoard(xPart part)
        {
            xExtend2D extend2D = part.GetExtend2D();
            NestPartBoard partBoard = new NestPartBoard()
            {
                PartBoardLength = extend2D.Width,
                PartBoardWidth = extend2D.Height,
                Guid = Guid.NewGuid()
            };
            partBoard.Boardshapes.Add(extend2D.ToPolylineSimple());
            // The thumbnail is refreshed after the part is attached.
            partBoard.SetNewPart(part).RefreshImage();
            return partBoard;
        }

        /// <summary>
        /// Same import, with the error code discarded.
        /// </summary>
        public void AddItems(string PATH)
        {
            AddItems(PATH, out int ErrCode);
        }
        /// <summary>
        /// ErrCode: 0 success, -1 .nsp with no nested boards, -2 unsupported extension, -3 .dxf/.nc
        /// with no shapes, -4 every nested board already present. Returns true when at least one
        /// board was added.
        /// </summary>
        public bool AddItems(string PATH, out int ErrCode)
        {
            string ext = Path.GetExtension(PATH);
            ErrCode = 0;
            bool HaveimportItem = false;
            if (ext.Equals(".nsp", StringComparison.OrdinalIgnoreCase))
            {
                var nestPartBoards = Nesting.ReadFrmPath(PATH, out _).OfType<NestPartBoard>().Where(a => a.IsNested);
                if (nestPartBoards.Count() <= 0) ErrCode = -1;
                else
                {
                    // One successful add makes the result true; AddItem returns false for a Guid
                    // already in the list.
                    foreach (NestPartBoard npb in nestPartBoards) HaveimportItem |= AddItem(npb.RefreshImage());
                    if (!HaveimportItem) ErrCode = -4;
                }
            }
            else if (ext.Equals(".dxf", StringComparison.OrdinalIgnoreCase)
                || ext.Equals(".nc", StringComparison.OrdinalIgnoreCase)
                )
            {
                xPart part = new xPart("");
                Nesting.GetImportFromExtension(PATH)?.Invoke(PATH, part);
                if (part.Shapes.Count > 0)
                {
                    NestPartBoard partBoard = Part2NestPartBoard(part);
                    partBoard.PartBoardName = Path.GetFileName(PATH);

                    HaveimportItem |= AddItem(partBoard);
                }
                else
                {
                    ErrCode = -3;
                    return false;

                }
            }
            else
            {
                ErrCode = -2;
            }
            return HaveimportItem;
        }
        /// <summary>
        /// Raised by AddItem with the board's BasePartBoard before the board joins the list;
        /// bindEvent connects it to Nesting only for the coil list.
        /// </summary>
        public event Action<xPart> CoilPartPreSet;
        /// <summary>
        /// 添加单个板材
        /// </summary>
        /// <param name="npb"></param>
        public bool AddItem(NestPartBoard npb)
        {
            // Boards are matched by Guid; a match returns false with no event raised and no add.
            NestPartBoard OldSrc = bindSources.Where(a => a.Guid == npb.Guid)?.FirstOrDefault();
            if (OldSrc != null) return false;
            // Subscribers see the part before the board enters the list and before ListChanged
            // sets BindCtrl.
            CoilPartPreSet?.Invoke(npb.BasePartBoard);
            bindSources.Add(npb);
            return true;
        }
        /// <summary>
        /// 已当前展示为准加入零件（核心代码为bindSources.Add(npb);）
        /// </summary>
        /// <param name="path"></param>
        public void AddItems_ForCurList(string path)
        {
            // Both branches call AddItemsForCoil, so files are read the same way whichever list is
            // bound.
            switch (SrcSerials)
            {
                case TaskType.CoilTask:
                    AddItemsForCoil(path);
                    break;
                case TaskType.ProgressTask:
                default:
                    AddItemsForCoil(path);
                    break;
            }
        }
        /// <summary>
        /// 清空面板的所有操作
        /// </summary>
        public void Clear()
        {
            // Empties the list currently bound.
            bindSources.Clear();
        }
        /// <summary>
        /// 选中的项目目前至支持切换下一个选中项目
        /// </summary>
        public void SwitchToNext()
        {
            // Moves only when a board is shown and it is not the last row; otherwise the display
            // stays as it is.
            int nCurIndex = CurShowIndex;
            if (nCurIndex >= 0 && nCurIndex < bindSources.Count - 1)
            {
                nCurIndex++;
                SwitchToIndex(nCurIndex);
            }
        }
        public void SwitchToIndex(int n) => ShowNestPartBoard(n);
        /// <summary>
        /// Finds the first row from the shown one onward, that row included, whose SurplusNum is
        /// not 0, starting at 0 when nothing is shown; e.g. shown row 2, rows 2 and 3 at 0, row 4
        /// at 5 gives 4. Returns -1 when none matches.
        /// </summary>
        public int GetNextSurplusIndex() => bindSources.ToList().FindIndex(Math.Max(0,CurShowIndex), x => x.SurplusNum != 0);
        public int CurShowIndex
        {
            get
            {
                // -1 when the show model is not in OutMode or its Guid is not in the bound list.
                if(Nesting.Document.ShowModel.eShowModel != eShowModel.OutMode)return -1;
                var item = bindSources.Where(a => a.Guid.Equals(Nesting.Document.ShowModel.ShowItemGuid)).FirstOrDefault();
                if (item == null) return -1;
                return bindSources.IndexOf(item);
            }
        }

        /// <summary>
        /// Adds one to the shown board's count; with TotalNum 3 and ProcessedNum 2 it becomes 3
        /// and, if AutoSwitchToNext is on, the next row is shown.
        /// </summary>
        public void ProcessedCur()
        {
            int nCurIndex = CurShowIndex;
            if (nCurIndex < 0) return;
            NestPartBoard nestPartBoard = bindSources[nCurIndex];
            nestPartBoard.ProcessedNum++;

            if (AutoSwitchToNext && nestPartBoard.ProcessedNum >= nestPartBoard.TotalNum)
            {
                SwitchToNext();
            }
        }
        private void ColumnViewProcessTask_DoubleClick(object sender, EventArgs e)
        {
            // Only left-button double clicks on a column view count; GetSrcIdx turns the hit into
            // a list index and negative results are ignored.
            if (e is MouseEventArgs mouseArgs && mouseArgs.Button == MouseButtons.Left && sender is ColumnView view)
            {
                int nIndex = IBaseOpeExtend.GetSrcIdx(this, view.CalcHitInfo(mouseArgs.Location));
                if (nIndex >= 0)
                {
                    ShowNestPartBoard(nIndex);
                }
            }
        }
        /// <summary>
        /// Raised with the row handle when ProcessedNum or TotalNum is edited; the handler raising
        /// it is attached only for the coil list.
        /// </summary>
        public event Action<int> ProcessOrTotalNoChanged;
        /// <summary>
        /// Arguments are the row and true when it was added to the selection.
        /// </summary>
        public event Action<int,bool> ItemSelectChanged;
        private void AdvBandedGridViewProcessTask_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView view = sender as DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView;
            // Columns are looked up by the field names set in init.
            if (e.Column == view.Columns["ProcessedNum"] || e.Column == view.Columns["TotalNum"])ProcessOrTotalNoChanged?.Invoke(e.RowHandle);
        }
        /// <summary>
        /// Turning it on adds a 20-pixel check box column bound to the "Selected" field with
        /// multi-select; turning it off returns to RowSelect and leaves the other selection
        /// settings as they were.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableCheckBox
        {
            get => _enableCheckBox;
            set
            {
                // Assigning the current value changes nothing.
                if (_enableCheckBox == value) return;
                _enableCheckBox = value;
                if (_enableCheckBox)
                {
                    advBandedGridViewProcessTask.OptionsSelection.CheckBoxSelectorColumnWidth = 20;
                    advBandedGridViewProcessTask.OptionsSelection.CheckBoxSelectorField = "Selected";
                    advBandedGridViewProcessTask.OptionsSelection.EnableAppearanceFocusedCell = false;//设置是否显示焦点部分。
                    advBandedGridViewProcessTask.OptionsSelection.MultiSelect = true;
                    advBandedGridViewProcessTask.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
                }
                else {

                    advBandedGridViewProcessTask.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
                }
            }
        }

        private void AdvBandedGridViewProcessTask_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Only an Add action reports true; every other action reports false.
            ItemSelectChanged?.Invoke(e.ControllerRow,e.Action == System.ComponentModel.CollectionChangeAction.Add);
        }
    }
}
