/*
 * Keeps a list of task items in a banded grid and loads the chosen item into the bound Nesting
 * object. Each item added here is saved as "<guid>.nsp" under itemDir, and the whole list can be
 * written to an XML schedule or a zip and read back. SetTaskPath must run before any file work,
 * because itemDir comes only from it, and SetNesting must run before items are shown, added or
 * loaded. The current item is tracked by Guid, so CurShowIndex still follows it after rows are
 * moved or deleted. List-change events attach new items to this control and, on delete or reset,
 * delete folder files that no item references.
 */
using emcam2;
using LanguageFileOp;

using ShapeReadWrite;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;

using static emcam2.LoadExMain;

namespace GridCtrlDev
{
    public partial class TaskModule : UserControl, IBaseOpe
    {
        /// <summary>
        /// InitializeComponent must run before InitalGrid, which installs the empty UiBindList that
        /// bindSources reads back from the grid's DataSource; any member that uses bindSources
        /// depends on this order.
        /// </summary>
        public TaskModule()
        {
            InitializeComponent();
            InitalGrid();
        }

        /// <summary>
        /// When true, ProcessedCur calls SwitchToNext once the current item's processed count
        /// reaches its total.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AutoSwitchToNext { set; get; } = true;
        #region 状态项颜色
        /// <summary>
        /// Registers the text of unbound cells; SetNesting and every switchLanguage call register
        /// the label and size columns through it.
        /// </summary>
        MyDevLayoutViewCustomerHelper helper = new MyDevLayoutViewCustomerHelper();
        /// <summary>
        /// 当前显示项
        /// </summary>
        public Color CellForeColorCurShow { get; set; } = Color.Red;

        /// <summary>
        /// 无剩余
        /// </summary>
        public Color CellForeColorNoSurplus { get; set; } = Color.DarkCyan;

        /// <summary>
        /// 默认
        /// </summary>
        public Color CellForeColorDefault { get; set; } = Color.Black;
        #endregion
        #region 列表中某项任务状态
        public void SwitchToNext()
        {
            // Moves only when an item is shown and it is not the last one: with 5 items, an index
            // of 4 or -1 leaves the view unchanged, so this cannot start an empty selection.
            int n = CurShowIndex;
            if (n >= 0 && n < bindSources.Count - 1)
            {
                n++;
                SwitchToIndex(n);
            }
        }
        public void SwitchToIndex(int n)
        {
            ShowTaskItem(n);
        }

        public int GetNextSurplusIndex()
        {
            // The search starts at the current index itself (or 0 when nothing is shown), so the
            // current item is returned while it still has surplus. Example: current 2, SurplusNum
            // of items 2 and 3 is 0 and of item 4 is 1, giving 4; -1 when no later item qualifies.
            return bindSources.ToList().FindIndex(Math.Max(0, CurShowIndex), x => x.SurplusNum != 0);
        }

        /// <summary>
        /// Guid.Empty means no item is shown; cell colouring and SaveCurNsp read this directly.
        /// </summary>
        Guid CurShowGuid{set;get;}
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurShowIndex
        {
            get
            {
                // Linear search by Guid, so the index follows the item through MoveFront or
                // MoveTop and becomes -1 once the item is removed.
                var res = bindSources.Where(a => a.Guid.Equals(CurShowGuid)).FirstOrDefault();
                if (res == null) return -1;
                else
                    return bindSources.IndexOf(res);
            }
            private set
            {
                // An out-of-range value such as -1 yields Guid.Empty through ElementAtOrDefault;
                // the event fires with the raw value even when it has not changed.
                CurShowGuid = bindSources.ElementAtOrDefault(value)?.Guid ?? Guid.Empty;
                CurShowIndexChanged?.Invoke(value);
            }
        }
        public event Action<int> CurShowIndexChanged;

        /// <summary>
        /// 加载当前Item内容
        /// </summary>
        /// <param name="nIndex"></param>
        void ShowTaskItem(int nIndex)
        {
            // Indices outside the list are ignored. taskItem.Path is relative to itemDir, so
            // SetTaskPath must have been called.
            if (nIndex >= 0 && nIndex < bindSources.Count)
            {
                var taskItem = bindSources.ElementAt(nIndex);
                Nesting.NewCreateSkipRemindSave();
                Nesting.ImportFiles(System.IO.Path.Combine(itemDir, taskItem.Path));
                // Subscribers receive the document part after the import; EnablePartPreSet adds or
                // removes Nesting.CoilPartPreSet here.
                if(PartPreSet != null)
                {
                    var part = Nesting.Document.EmPart;
                    PartPreSet(part);
                }
                Nesting.setFocusPoint(false);
                // Set only after the import, so CurShowIndexChanged listeners see the new
                // document.
                CurShowIndex = nIndex;
                // Control.Invoke runs the block on the UI thread and needs the control's handle to
                // exist. The row handle is used as the list index, as elsewhere in this control.
                // RefreshData repaints, so CustomDrawCell recolours the new current row.
                this.Invoke(new Action(() => {
                    TaskView.FocusedRowHandle = nIndex;
                    TaskView.RefreshData();
                }));
            }
         }
        /// <summary>
        ///  当前项加工了一件
        /// </summary>
        public void ProcessedCur()
        {
            // Nothing happens while no item is shown.
            int n = CurShowIndex;
            if (n < 0) return;
            var taskitem = bindSources[n];
            // The count is not capped, so it can pass TotalNum. With TotalNum 3, the third call
            // reaches 3 and, if AutoSwitchToNext is set, moves on; a TotalNum of 0 switches on the
            // first call.
            taskitem.ProcessedNum++;
            //如果加工完 
            if (AutoSwitchToNext && taskitem.ProcessedNum >= taskitem.TotalNum)
            {
                SwitchToNext();
            }
        }
        #endregion
        #region 绑定Nesting
        /// <summary>
        /// The setter goes through SetNesting, which also wires the drawing, unbound cells and
        /// language handlers.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Nesting Nesting { get => nesting; set
            {
                SetNesting(value);
            } }
        
        Nesting nesting;
        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="nesting"></param>
        public void SetNesting(Nesting nesting)
        {
            // Stored first because init and the language subscription below read Nesting.
            this.nesting = nesting;
            init();

            advBandedGridViewProcessTask.CustomDrawCell += (s, e) =>
            {
                // The current-item colour wins over the no-surplus colour; e.RowHandle is taken as
                // the list index.
                if (CurShowGuid == bindSources.ElementAt(e.RowHandle).Guid)
                    e.Appearance.ForeColor = CellForeColorCurShow;
                else if (bindSources.ElementAt(e.RowHandle).SurplusNum == 0)
                    e.Appearance.ForeColor = CellForeColorNoSurplus;
                else
                    e.Appearance.ForeColor = CellForeColorDefault;
            };
            // Shows width, then length, with up to two decimals, e.g. 1250.5 and 2500 give
            // "1250.5X2500"; PartBoardWidth holds the part extent height (see Part2TaskItem).
            helper.UnboundCell(TaskView, colAdvPlateSize,
                (TaskItem it) => { return it.PartBoardWidth.ToString(".##") + "X" + it.PartBoardLength.ToString(".##"); });
            helper.UnboundCell(TaskView, bandedGridColIndex,
                (TaskItem it) => {
                        // The number is the 1-based list position, recomputed on each request, so
                        // after a move the numbers stay in order instead of travelling with the
                        // items.
                        return (bindSources.IndexOf(it) + 1).ToString();
                });
            //切换语言
            Nesting.myParam.ChangeLanguageEventHandler -= switchLanguage;
            // Removing the handler first keeps repeated SetNesting calls from subscribing
            // switchLanguage twice.
            Nesting.myParam.ChangeLanguageEventHandler += switchLanguage;
            //加载多语言
            switchLanguage(null, "");
        }

        DevExpress.XtraGrid.Views.Base.ColumnView TaskView => advBandedGridViewProcessTask;

        private void InitalGrid()
        {
            // Sets defaults before bindSrc is called: progress type, no cell or selection
            // handlers, size label shown. DataSource is cleared before the new list is assigned.
            SrcSerials = TaskType.ProgressTask;
            gridControlProcessTask.DataSource = null;
            var ds = new UiBindList<TaskItem>();
            gridControlProcessTask.DataSource = ds;
            advBandedGridViewProcessTask.CellValueChanged -= AdvBandedGridViewProcessTask_CellValueChanged;
            advBandedGridViewProcessTask.SelectionChanged -= AdvBandedGridViewProcessTask_SelectionChanged;
            bandedGridColSize.Visible = true;
            bindSources.ListChanged -= ProgressTask_ListChanged;
            // Remove-then-add, as in bindSrc, so either path leaves exactly one subscription.
            bindSources.ListChanged += ProgressTask_ListChanged;
        }

        /// <summary>
        /// 是否启用Check过滤
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableCheckBox
        {
            get => _enableCheckBox;
            set
            {
                // Reassigning the same value does nothing.
                if (_enableCheckBox == value)
                    return;
                _enableCheckBox = value;
                if (_enableCheckBox)
                {
                    this.advBandedGridViewProcessTask.OptionsSelection.CheckBoxSelectorColumnWidth = 20;
                    // Checkbox state is bound to the item's "Selected" field.
                    this.advBandedGridViewProcessTask.OptionsSelection.CheckBoxSelectorField = "Selected";
                    this.advBandedGridViewProcessTask.OptionsSelection.EnableAppearanceFocusedCell = false;
                    this.advBandedGridViewProcessTask.OptionsSelection.MultiSelect = true;
                    this.advBandedGridViewProcessTask.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
                }
                else
                {
                    // Turning the checkboxes off only resets the mode; MultiSelect and the other
                    // options set above keep their values.
                    advBandedGridViewProcessTask.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
                }
                advBandedGridViewProcessTask.Invalidate();
            }
        }

        /// <summary>
        /// 当前源(0:零件加工  1：料卷)
        /// </summary>
        TaskType SrcSerials { get; set; }
        #endregion

        private bool _enableCheckBox = false;
        private bool enablePartPreSet = false;
        /// <summary>
        /// Chooses whether bindSrc shows the size label row.
        /// </summary>
        public enum TaskType
        {
            ProgressTask,
            CoilTask,
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnablePartPreSet
        {
            get
            {
                return enablePartPreSet;
            }
            set
            {
                // While Nesting is null the value is dropped, not stored, so set this after
                // SetNesting. Removing before adding keeps toggles from stacking handlers.
                if (Nesting != null)
                {
                    enablePartPreSet = value;
                    PartPreSet -= Nesting.CoilPartPreSet;
                    if (enablePartPreSet)
                        PartPreSet += Nesting.CoilPartPreSet;
                }
            }
        }
        public void bindSrc(TaskType Proc_0__Coil_1)
        {
            // Every grid event is unsubscribed before it is subscribed, so repeated calls leave
            // one handler each.
            SrcSerials = Proc_0__Coil_1;

            advBandedGridViewProcessTask.CellValueChanged -= AdvBandedGridViewProcessTask_CellValueChanged;
            advBandedGridViewProcessTask.CellValueChanged += AdvBandedGridViewProcessTask_CellValueChanged;
            advBandedGridViewProcessTask.SelectionChanged -= AdvBandedGridViewProcessTask_SelectionChanged;
            advBandedGridViewProcessTask.SelectionChanged += AdvBandedGridViewProcessTask_SelectionChanged;
            advBandedGridViewProcessTask.FocusedRowChanged -= AdvBandedGridViewProcessTask_FocusedRowChanged;
            advBandedGridViewProcessTask.FocusedRowChanged += AdvBandedGridViewProcessTask_FocusedRowChanged;
            switch (Proc_0__Coil_1)
            {
                case TaskType.ProgressTask:
                    bandedGridColSize.Visible = true;
                    break;
               
                case TaskType.CoilTask:
                    // Coil tasks hide the size label cell, but the size value column stays
                    // visible.
                    bandedGridColSize.Visible = false;
                    break;
                default: 
                    bandedGridColSize.Visible = true;
                    break;
            }
            bindSources.ListChanged -= ProgressTask_ListChanged;
            bindSources.ListChanged += ProgressTask_ListChanged;
        }
        private void init()
        {
            // FieldName via nameof ties each column to a TaskItem property; colAdvPlateSize keeps
            // its designer field name and is filled as an unbound string.
            colAdvThumbnail.FieldName = nameof(TaskItem.PartImageBoard);
            colAdvPlateName.FieldName = nameof(TaskItem.PartBoardName);
            colAdvPlateMaterial.FieldName = nameof(TaskItem.Material);
            colAdvPlateThickness.FieldName = nameof(TaskItem.Thickness);
            colAdvProcessedNo.FieldName = nameof(TaskItem.ProcessedNum);
            colAdvTaskNo.FieldName = nameof(TaskItem.TotalNum);
            TaskView.DoubleClick -= ColumnViewProcessTask_DoubleClick;
            TaskView.DoubleClick += ColumnViewProcessTask_DoubleClick;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Stops list-change handling, and with it the file cleanup, once the handle goes away.
            bindSources.ListChanged -= ProgressTask_ListChanged;
            base.OnHandleDestroyed(e);
        }

        void ProgressTask_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // Every added item, from AddTaskItem or LoadTaskSchedule, gets this control as
                    // its BindCtrl.
                    bindSources[e.NewIndex].BindCtrl = this;
                    break;
                case ListChangedType.ItemDeleted:
                case ListChangedType.Reset:
                    // Deletes every top-level file in itemDir whose name matches no item's Path,
                    // including files this control never wrote. Example: folder has a.nsp and
                    // b.nsp, list holds a.nsp, so b.nsp is deleted. Swaps by indexer do not
                    // trigger this branch.
                    if (Directory.Exists(itemDir))
                    {
                        var existFiles = new DirectoryInfo(itemDir).GetFiles().Select(x => Path.GetFileName(x.FullName));
                        var currFiles = bindSources.Select(x => x.Path);
                        var noUseFiles = existFiles.Except(currFiles).ToList();
                        for (int i = 0; i < noUseFiles.Count; i++)
                            File.Delete(Path.Combine(itemDir, noUseFiles[i]));
                    }
                    // If the shown item was removed, this gives -1, so the setter clears
                    // CurShowGuid and raises -1.
                    CurShowIndex = bindSources.ToList().FindIndex(x => x.Guid == CurShowGuid);
                    break;
            }
        }

        public void SetMaxItem(int n = 999)
        {
            // The default of 999 matches the MaxValue of both count spin editors.
            Manager.Instance.SetBindListMaxCount(bindSources, n);
        }

        #region 业务相关
        public void switchLanguage(object obj, string language)
        {
            // The label cells show the same translated text on every row; both parameters are
            // unused, as the text comes from LanguageManager's current state.
            helper.UnboundCell(TaskView, bandedGridColMaterial,
                (TaskItem it) => { return LanguageManager.Instance.GetTranslatedText("PublicDataManager.材质"); });
            helper.UnboundCell(TaskView, bandedGridColThickness,
                (TaskItem it) => { return LanguageManager.Instance.GetTranslatedText("PublicDataManager.厚度"); });
            helper.UnboundCell(TaskView, bandedGridColSize,
                (TaskItem it) => { return LanguageManager.Instance.GetTranslatedText("PublicDataManager.尺寸"); });
            helper.UnboundCell(TaskView, bandedGridColProcessedNo,
                (TaskItem it) => { return LanguageManager.Instance.GetTranslatedText("PublicDataManager.已加工数"); });
            helper.UnboundCell(TaskView, bandedGridColTotalNo,
                (TaskItem it) => { return LanguageManager.Instance.GetTranslatedText("PublicDataManager.总数"); });
        }
        public void RefreshList()
        {
            TaskView.RefreshData();
        }
        public void RefreshIdx(int n)
        {
            TaskView.RefreshRow(n);
        }
        /// <summary>
        /// Null if DataSource is ever set to something other than UiBindList&lt;TaskItem&gt;.
        /// </summary>
        public UiBindList<TaskItem> bindSources => gridControlProcessTask.DataSource as UiBindList<TaskItem>;

        public bool CanMoveFront => TaskView.FocusedRowHandle > 0;
        /// <summary>
        /// True only for a focused row that is not last.
        /// </summary>
        public bool CanMoveNext => TaskView.FocusedRowHandle >= 0 && TaskView.FocusedRowHandle < (gridControlProcessTask.DataSource as IBindingList).Count - 1;
        public void MoveFront()
        {
            if (!CanMoveFront) return;
            // Swaps with the previous item through the indexer, and the focus follows it: focused
            // 3 swaps items 2 and 3 and focuses 2.
            var idx = TaskView.FocusedRowHandle;
            var temp = bindSources[idx];
            bindSources[idx] = bindSources[idx - 1];
            bindSources[idx - 1] = temp;
            TaskView.FocusedRowHandle = idx - 1;
        }
        public void MoveNext()
        {
            if (!CanMoveNext) return;
            var idx = TaskView.FocusedRowHandle;
            var temp = bindSources[idx];
            bindSources[idx] = bindSources[idx + 1];
            bindSources[idx + 1] = temp;
            TaskView.FocusedRowHandle = idx + 1;
        }
        public void MoveTop()
        {
            if (!CanMoveFront) return;
            // Shifts the items above down by one: [A,B,C,D] with C focused becomes [C,A,B,D].
            var idx = TaskView.FocusedRowHandle;
            var temp = bindSources[idx];
            for (int i = idx; i > 0; i--)
                bindSources[i] = bindSources[i - 1];
            bindSources[0] = temp;
            TaskView.FocusedRowHandle = 0;
        }

        public void MoveTail()
        {
            if (!CanMoveNext) return;
            // Shifts the items below up by one: [A,B,C,D] with B focused becomes [A,C,D,B].
            var idx = TaskView.FocusedRowHandle;
            var temp = bindSources[idx];
            for (int i = idx; i < bindSources.Count-1; i++)
                bindSources[i] = bindSources[i+1];
            bindSources[bindSources.Count-1] = temp;
            TaskView.FocusedRowHandle = bindSources.Count - 1;
        }
        public void AddItems()
        {
            // Each chosen file goes through AddItems(string), so its error code is discarded.
            var files = MH.GetOpenFileDlgStr(LanguageManager.Instance.GetTranslatedText("PublicDataManager.请选择文件"), "AllType|*.dxf;*.nsp; *.nc|(*.nsp)|*.nsp|(*.dxf)|*.dxf|(*.nc)|*.nc", true, false);
            foreach (var item in files)
            {
                AddItems(item);
            }
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="PATH"></param>
        public void AddItems(string PATH)
        {
            // Result and error code are dropped; use the overload with ErrCode to tell failures
            // apart.
            AddItems(PATH, out int errCode);
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="PATH"></param>
        public bool AddItems(string PATH, out int ErrCode)
        {
            // ErrCode: -4 when an item's Path equals PATH, -1 for an .nsp with no usable part, -3
            // for a .dxf or .nc with no shapes, -2 for any other extension. Returns true once at
            // least one part is added.
            bool ok = false;
            ErrCode = 0;
            string ext = System.IO.Path.GetExtension(PATH).Trim();
            //如果已经有同名文件
            if (bindSources.Any(x => x.Path.Equals(PATH)))
            {
                ok = false;
                ErrCode = -4;
            }
            else
            {
                List<xPart> parts = new List<xPart>();
                if (ext.Equals(".nsp", StringComparison.OrdinalIgnoreCase))
                {
                    var readedObjs = Nesting.ReadFrmPath(PATH, out var nspExt);
                    // Prefers nested boards that have shapes, taking their base part, and falls
                    // back to plain parts with shapes; one .nsp file can add several items.
                    foreach (var p in readedObjs.OfType<NestPartBoard>().Where(a => a.IsNested && a.BasePartBoard.ContainsAnyShapes)) parts.Add(p.BasePartBoard);
                    if (parts.Count == 0)
                    {
                        foreach (var p in readedObjs.OfType<xPart>().Where(x => x.ContainsAnyShapes)) parts.Add(p);
                    }
                    if (parts.Count == 0) ErrCode = -1;
                }
                else if (ext.Equals(".dxf", StringComparison.OrdinalIgnoreCase) || ext.Equals(".nc", StringComparison.OrdinalIgnoreCase))
                {
                    var modelPart = new xPart("");
                    // The importer is chosen by extension; if none is returned, the part stays
                    // empty and the code is -3.
                    var readOpe = Nesting.GetImportFromExtension(PATH);
                    readOpe?.Invoke(PATH, modelPart);
                    if (modelPart.ContainsAnyShapes)
                        parts.Add(modelPart);
                    else
                        ErrCode = -3;
                }
                else
                {
                    ErrCode = -2;
                }
                // Every item from this file gets the same name, e.g. "jobs/plate1.dxf" gives
                // "plate1".
                string name = Path.GetFileNameWithoutExtension(PATH);
                foreach (var part in parts)
                {
                    var taskItem = Part2TaskItem(part, name);
                    AddTaskItem(taskItem, part);
                    ok = true;
                }
            }
            return ok;
        }

        TaskItem Part2TaskItem(xPart part, string name)
        {
            // Length is taken from the extent width and width from the extent height; the
            // Guid-based Path keeps file names unique.
            var ext = part.GetExtend2D();
            var taskitem = new TaskItem()
            {
                PartBoardLength = ext.Width,
                PartBoardWidth = ext.Height,
                PartBoardName = name,
            };
            RefreshImage(taskitem, part);
            taskitem.Guid = Guid.NewGuid();
            taskitem.Path = $"{taskitem.Guid}.nsp";
            return taskitem;
        }
        public event Action<xPart> PartPreSet;
        bool AddTaskItem(TaskItem taskItem, xPart part)
        {
            // The folder is created on demand, and the file is written before the item is added.
            if (!Directory.Exists(itemDir)) Directory.CreateDirectory(itemDir);
            Nesting.SaveGroupNsp(Path.Combine(itemDir, taskItem.Path), part);
            bindSources.Add(taskItem);
            return true;
        }
        public void DeleteSelected()
        {
            // Rows removed here pass through ProgressTask_ListChanged, which also deletes their
            // files from itemDir.
            TaskView.DeleteSelectedRows();
        }
        public void Clear()
        {
            // The Reset branch then deletes every top-level file in itemDir and clears the current
            // item.
            bindSources.Clear();
        }
        void RefreshImage(TaskItem taskItem, xPart part)
        {
            Image img = null;
            // Draws an 80 by 80 thumbnail into img, which then replaces the item's image.
            part.GDItoBmp(80, 80, ref img, false, null, false);
            taskItem.PartImageBoard = img;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string TaskScheduleXmlPath { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string TaskItemDir { get; set; } = "TaskSchedule";
        string itemDir;
        public void SetTaskPath(string TaskScheduleXmlPath, string TaskItemDir)
        {
            this.TaskScheduleXmlPath = TaskScheduleXmlPath;
            this.TaskItemDir = TaskItemDir;
            // Example: "work/TaskSchedule.xml" with "TaskSchedule" gives "work/TaskSchedule"; when
            // the XML path has no directory, itemDir is just TaskItemDir.
            this.itemDir = Path.Combine(Path.GetDirectoryName(TaskScheduleXmlPath), TaskItemDir);
        }
        public void LoadSelectTaskSchedule(string PATH)
        {
            // A missing or non-zip PATH skips extraction and only reloads the current XML;
            // existing items are not cleared first.
            if (!string.IsNullOrEmpty(PATH) && File.Exists(PATH) && Ionic.Zip.ZipFile.IsZipFile(PATH))
                MoveAndExtracZip(PATH);
            LoadTaskSchedule();
        }
        public void LoadTaskSchedule()
        {
            // Nothing happens when no schedule XML exists.
            if (!File.Exists(TaskScheduleXmlPath)) return;
            NspExtInfos extInfos = default;
            // Height maps to length and Width to width, mirroring SaveTaskSchedule so both survive
            // a round trip. Counts are cast unchecked, so a negative count in the file wraps to a
            // large uint.
            var itemList = Nesting.ReadTaskSchedule(TaskScheduleXmlPath, ref extInfos)
                .Select(x => new TaskItem
                {
                    Path = x.FileName,
                    PartBoardName = x.PartName,
                    Guid = x.Guid,
                    PartBoardLength = x.Height,
                    PartBoardWidth = x.Width,
                    Material = x.Material,
                    Thickness = x.Thickness,
                    TotalNum = (uint)x.PlanCount,
                    ProcessedNum = (uint)x.WorkCount
                });
            foreach (var taskItem in itemList)
            {
                // Entries whose path resolves outside itemDir are skipped; a missing file still
                // adds its item, only without a thumbnail.
                if (!IsInsideDir(itemDir, taskItem.Path)) continue;
                var path = Path.Combine(itemDir, taskItem.Path);
                if (File.Exists(path))
                {
                    var part = new xPart("");
                    Nesting.ImportNsp(path, part);
                    if (part.ContainsAnyShapes)
                    {
                        RefreshImage(taskItem, part);
                    }
                }
                bindSources.Add(taskItem);
            }
        }
        private static bool IsInsideDir(string baseDir, string relativePath)
        {
            // The trailing separator keeps "work/Task" from matching "work/TaskX"; an empty
            // baseDir means the current directory. Example: "../x.nsp" resolves outside the root
            // and gives false. The comparison ignores case.
            if (string.IsNullOrEmpty(relativePath)) return false;
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(Path.Combine(root, relativePath));
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 解压任务文件
        /// </summary>
        /// <param name="zipPath"></param>
        void MoveAndExtracZip(string zipPath)
        {
            // Extraction goes into the XML's directory, so a zip written by
            // SaveTaskSchedule(string) restores the XML and item folder side by side.
            if (!Ionic.Zip.ZipFile.IsZipFile(zipPath)) return;
            var dir = Path.GetDirectoryName(TaskScheduleXmlPath);
            // The copy keeps its fixed name and is overwritten each time.
            var tmpPath = Path.Combine(dir, "TmpTask.emptm");
            File.Copy(zipPath, tmpPath, true);
            // The old schedule XML and item folder are removed before extraction, so no file of
            // the previous schedule remains beside the new one. The zip is read from its copy,
            // as it may lie in the item folder.
            if (File.Exists(TaskScheduleXmlPath)) File.Delete(TaskScheduleXmlPath);
            if (Directory.Exists(itemDir)) Directory.Delete(itemDir, true);
            // Entry names are read as UTF-8, the encoding the save path writes.
            using (var zipFile = new Ionic.Zip.ZipFile(tmpPath, new System.Text.UTF8Encoding(false)))
            {
                foreach (var entry in zipFile)
                {
                    // Entries that would land outside the XML's directory are not extracted.
                    if (!IsInsideDir(dir, entry.FileName)) continue;
                    entry.Extract(dir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                }
            }
            File.Delete(tmpPath);
        }
        /// <summary>
        /// 保存到Task Schedule.xml文件
        /// </summary>
        public void SaveTaskSchedule()
        {
            // Counts go back to int; the XML receives items in their current list order.
            Nesting.SaveTaskSchedule(TaskScheduleXmlPath, bindSources.Select(x => new IOTaskItem()
            {
                FileName = x.Path,
                PartName = x.PartBoardName,
                Guid = x.Guid,
                Height = x.PartBoardLength,
                Width = x.PartBoardWidth,
                Material = x.Material,
                Thickness = x.Thickness,
                PlanCount = (int)x.TotalNum,
                WorkCount = (int)x.ProcessedNum
            }));
        }

        /// <summary>
        /// 保存为zip
        /// </summary>
        /// <param name="destPath"></param>
        public void SaveTaskSchedule(string destPath)
        {
            // Writes the XML first, so the zip holds the current list. The XML goes at the zip
            // root and the item folder under TaskItemDir, the layout MoveAndExtracZip expects.
            SaveTaskSchedule();
            using (var zip = new Ionic.Zip.ZipFile(new System.Text.UTF8Encoding(false)))
            {
                zip.AddFile(TaskScheduleXmlPath, "./");
                zip.AddDirectory(itemDir, "./" + TaskItemDir);
                zip.Save(destPath);
            }
        }

        public void SaveCurNsp()
        {
            if (CurShowIndex < 0) return;
            // The path is built from the Guid, so the document is written only when "<guid>.nsp"
            // exists; the thumbnail and row refresh happen in either case.
            var path = Path.Combine(itemDir, $"{CurShowGuid}.nsp");
            if (File.Exists(path))
                Nesting.SaveGroupNsp(path, Nesting.Document.EmPart);
            RefreshImage(bindSources[CurShowIndex], Nesting.Document.EmPart);
            RefreshIdx(CurShowIndex);
        }
        #endregion
        public void Exit()
        {
            Nesting.Document.ShowModel.SetShowModel();
        }
        private void ColumnViewProcessTask_DoubleClick(object sender, EventArgs e)
        {
            // Only left-button double clicks are handled.
            if (e is MouseEventArgs mouseArgs && mouseArgs.Button == MouseButtons.Left)
            {
                if (sender is DevExpress.XtraGrid.Views.Base.ColumnView columnView)
                {
                    int idx = this.GetSrcIdx(columnView.CalcHitInfo(mouseArgs.Location));
                    // Clicks that resolve to no source row give a negative index and are ignored.
                    if (idx < 0) return;
                    ShowTaskItem(idx);
                }
            }
        }
        public event Action<int> ProcessOrTotalNoChanged;
        public event Action<int, bool> ItemSelectChanged;
        public event Action<int,int> FocusRowIndexChanged;
        private void AdvBandedGridViewProcessTask_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var gv = sender as DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView;
            // The string indexer matches the field names set in init.
            if (e.Column == gv.Columns["ProcessedNum"] || e.Column == gv.Columns["TotalNum"])
                ProcessOrTotalNoChanged?.Invoke(e.RowHandle);
        }
        private void AdvBandedGridViewProcessTask_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The bool is true for a row added to the selection and false otherwise.
            ItemSelectChanged?.Invoke(e.ControllerRow, e.Action == System.ComponentModel.CollectionChangeAction.Add);
        }
        private void AdvBandedGridViewProcessTask_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Passes both the previous and the new row handle.
            FocusRowIndexChanged?.Invoke(e.PrevFocusedRowHandle, e.FocusedRowHandle);
        }
    }
}
