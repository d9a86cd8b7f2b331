// Stand-in for the host CAM program, written from GridCtrlDev's callers only: the shared lists and
// the items they hold (parts, blank and nested sheets, process tasks).
using emcam2.Draw;
using ShapeReadWrite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace emcam2
{
    /// <summary>The host's shared lists; the panels bind to them directly.</summary>
    public class Manager
    {
        public static Manager Instance { get; } = new Manager();
        public UiBindList<NestPart> PartInfoList { get; } = new UiBindList<NestPart>();
        public UiBindList<NestPartBoard> EmptySheetList { get; } = new UiBindList<NestPartBoard>();
        public UiBindList<NestPartBoard> SheetInfoList { get; } = new UiBindList<NestPartBoard>();
        public UiBindList<NestPartBoard> ProgressTask { get; } = new UiBindList<NestPartBoard>();
        public UiBindList<NestPartBoard> CoilTask { get; } = new UiBindList<NestPartBoard>();

        /// <summary>
        /// Sorts the list in place by the named property (a stable sort; nulls first), leaves
        /// PropertyDescriptor and ListSortDirection set and raises Reset. An unknown name does nothing.
        /// </summary>
        public void SortByProperty<T>(UiBindList<T> list, string propertyName, ListSortDirection direction)
        {
            var pd = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName ?? "", false);
            if (list == null || pd == null) return;
            Func<T, object> key = x => pd.GetValue(x);
            var sorted = (direction == ListSortDirection.Ascending ? list.OrderBy(key) : list.OrderByDescending(key)).ToList();
            list.RaiseListChangedEvents = false;
            for (int i = 0; i < sorted.Count; i++) list[i] = sorted[i];
            list.RaiseListChangedEvents = true;
            list.PropertyDescriptor = pd;
            list.ListSortDirection = direction;
            list.ResetBindings();
        }

        /// <summary>Caps the list at max items: items past it are dropped from the end, and later adds past it are ignored.</summary>
        public void SetBindListMaxCount<T>(UiBindList<T> list, int max)
        {
            list.MaxCount = Math.Max(0, max);
            while (list.Count > list.MaxCount) list.RemoveAt(list.Count - 1);
        }
    }

    /// <summary>A BindingList (ItemAdded, ItemChanged from items that notify, Reset on Clear) with the host's sort state.</summary>
    public class UiBindList<T> : BindingList<T>
    {
        /// <summary>Property of the last SortByProperty, null when unsorted.</summary>
        public PropertyDescriptor PropertyDescriptor { get; internal set; }
        public ListSortDirection ListSortDirection { get; internal set; }
        /// <summary>Raised by the host's own deletes by index, before the item leaves the list.</summary>
        public event Action<int> DeleteIndexEvent;
        internal int MaxCount { get; set; } = int.MaxValue;

        protected override void InsertItem(int index, T item)
        {
            if (Count < MaxCount) base.InsertItem(index, item);
        }

        /// <summary>The host's delete by index: DeleteIndexEvent first, then the removal. Out-of-range indexes do nothing.</summary>
        internal void DeleteIndex(int index)
        {
            if (index < 0 || index >= Count) return;
            DeleteIndexEvent?.Invoke(index);
            RemoveAt(index);
        }
    }

    /// <summary>What parts, sheets and tasks have in common. SurplusNum is always TotalNum - ProcessedNum (never below 0).</summary>
    public class NestComInfos : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            if (name == nameof(TotalNum) || name == nameof(ProcessedNum))
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SurplusNum)));
        }

        Guid guid = Guid.NewGuid();
        string name;
        uint total, processed;
        bool selected;
        int grade;
        Image image;
        CommEdgeType commEdge;
        PartFitType fit;
        double length, width, thickness;
        string material;

        public Guid Guid { get => guid; set => Set(ref guid, value); }
        public string PartBoardName { get => name; set => Set(ref name, value); }
        public uint TotalNum { get => total; set => Set(ref total, value); }
        public uint ProcessedNum { get => processed; set => Set(ref processed, value); }
        /// <summary>Setting it sets ProcessedNum to TotalNum - value (0 when value exceeds TotalNum).</summary>
        public uint SurplusNum
        {
            get => total > processed ? total - processed : 0;
            set => ProcessedNum = total > value ? total - value : 0;
        }
        public bool Selected { get => selected; set => Set(ref selected, value); }
        public int PartGrade { get => grade; set => Set(ref grade, value); }
        public Image PartImageBoard { get => image; set => Set(ref image, value); }
        public CommEdgeType CommEdgeType { get => commEdge; set => Set(ref commEdge, value); }
        public PartFitType PartFitType { get => fit; set => Set(ref fit, value); }
        /// <summary>Size along x (the drawing extent's Width).</summary>
        public double PartBoardLength { get => length; set => Set(ref length, value); }
        /// <summary>Size along y (the drawing extent's Height).</summary>
        public double PartBoardWidth { get => width; set => Set(ref width, value); }
        public string Material { get => material; set => Set(ref material, value); }
        public double Thickness { get => thickness; set => Set(ref thickness, value); }
        /// <summary>The panel that lists this item.</summary>
        public object BindCtrl { get; set; }
        /// <summary>The drawing: a part's shapes, or a sheet's layout with its placed parts.</summary>
        public xPart BasePartBoard { get; set; } = new xPart("");

        /// <summary>The drawing if it has shapes, else a PartBoardLength by PartBoardWidth rectangle.</summary>
        internal xPart Outline()
        {
            if (BasePartBoard?.ContainsAnyShapes == true) return BasePartBoard;
            var p = new xPart(PartBoardName);
            if (PartBoardLength > 0 && PartBoardWidth > 0) p.Shapes.Add(xPolyline.Rect(0, 0, PartBoardLength, PartBoardWidth));
            return p;
        }

        protected virtual xPart Thumbnail() => Outline();

        /// <summary>Redraws PartImageBoard (80 by 80) from the drawing.</summary>
        public void RefreshImage()
        {
            Image img = null;
            Thumbnail().GDItoBmp(80, 80, ref img, false, null, false);
            PartImageBoard = img;
        }
    }

    public class NestPart : NestComInfos
    {
        /// <summary>Area of the drawing (closed contours less holes), or Length * Width without one.</summary>
        public double Area => BasePartBoard?.ContainsAnyShapes == true ? BasePartBoard.Area : PartBoardLength * PartBoardWidth;
    }

    /// <summary>A blank sheet (stock) or, with IsNested, a nesting result cut from the blank sheet Guid_00.</summary>
    public class NestPartBoard : NestComInfos
    {
        Guid guid00;
        int sheetGrade, partsCnt;
        double utilization;
        bool nested;

        /// <summary>A blank sheet whose Guid_00 was never set is its own origin: it reads as its Guid.</summary>
        public Guid Guid_00 { get => guid00 == Guid.Empty && !nested ? Guid : guid00; set => Set(ref guid00, value); }
        public bool IsNested { get => nested; set => Set(ref nested, value); }
        public int SheetGrade { get => sheetGrade; set => Set(ref sheetGrade, value); }
        public int PartsCnt { get => partsCnt; set => Set(ref partsCnt, value); }
        /// <summary>Placed part area / sheet area, as a fraction.</summary>
        public double PartBoardUtilization { get => utilization; set => Set(ref utilization, value); }
        /// <summary>Outline shapes of the sheet itself.</summary>
        public List<xShape> Boardshapes { get; } = new List<xShape>();

        public NestPartBoard SetNewPart(xPart part)
        {
            BasePartBoard = part;
            return this;
        }

        protected override xPart Thumbnail()
        {
            var p = new xPart(PartBoardName);
            if (Boardshapes.Count > 0) p.Shapes.AddRange(Boardshapes);
            else if (PartBoardLength > 0 && PartBoardWidth > 0) p.Shapes.Add(xPolyline.Rect(0, 0, PartBoardLength, PartBoardWidth));
            if (BasePartBoard != null) p.Shapes.Add(BasePartBoard);
            return p;
        }

        public new NestPartBoard RefreshImage()
        {
            base.RefreshImage();
            return this;
        }
    }

    /// <summary>A process task: a part file (Path, a bare file name) to be cut TotalNum times.</summary>
    public class TaskItem : NestComInfos
    {
        public string Path { get; set; }
    }

    /// <summary>One task as the task schedule XML stores it (Height holds the task's PartBoardLength).</summary>
    public class IOTaskItem
    {
        public string FileName { get; set; }
        public string PartName { get; set; }
        public Guid Guid { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public string Material { get; set; }
        public double Thickness { get; set; }
        public int PlanCount { get; set; }
        public int WorkCount { get; set; }
    }

    /// <summary>What a read tells about the file besides its items.</summary>
    public class NspExtInfos
    {
        public string FilePath { get; set; }
        public int ItemCount { get; set; }
    }

    /// <summary>The host's loader entry; nothing of it is used by the panels.</summary>
    public static class LoadExMain { }

    public enum eShowModel { eNestResult, eNestDetail, ShowOne, OutMode, SinglePartBoard }

    public enum EReportType { Main }

    public enum MdfyNumSty { Plus, Minus, Times, Divide, Set }
}

namespace emcam2.Draw
{
    /// <summary>Kind of a placed drawing (xPart.PartType).</summary>
    public enum PartType { Normal = 0, Board = 1, Common = 2 }

    public enum CommEdgeType
    {
        [Description("不共边")] None,
        [Description("共边")] Common,
    }

    public enum PartFitType
    {
        [Description("无")] None,
        [Description("矩形网格")] Rect,
        [Description("精确网格")] Exact,
    }
}
