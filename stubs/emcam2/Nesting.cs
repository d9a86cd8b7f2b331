// Stand-in for the host CAM program, written from GridCtrlDev's callers only: the nesting document,
// its imports and saves, a plain row-by-row nesting (CastTest), and the events the panels subscribe to.
using emcam2.Draw;
using GridCtrlDev;
using LanguageFileOp;
using ShapeReadWrite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace emcam2
{
    public class Nesting
    {
        /// <summary>Process-wide settings and the events the panels subscribe to.</summary>
        public static NestParam myParam { get; } = new NestParam();

        /// <summary>Drag payload: the source list and the item's index in it.</summary>
        public class DragItem
        {
            public IBindingList BindingList { get; set; }
            public int DragIndex { get; set; }
        }

        public NestDocument Document { get; } = new NestDocument();

        public event Action<SetSeleTabCtrl> SetTabControlListFocusIndex;
        /// <summary>Raised with the index of the nested sheet to show next (see CompleteSheet).</summary>
        public event Action<int> SwitchToNextSheet;
        public event Action<SetSeleTabCtrl> RefreshList;
        public event Action ForceRefreshTableEvent;

        /// <summary>A blank sheet added by AddStandSheet, and a part added by ImportStandShape.</summary>
        const double StandSheetLength = 3000, StandSheetWidth = 1500, StandShapeLength = 200, StandShapeWidth = 100;

        static Manager M => Manager.Instance;
        static string T(string label) => LanguageManager.Instance.GetTranslatedText("PublicDataManager." + label);
        static void Log(string line) => Console.WriteLine("Nesting." + line);

        public void OnSetTabControlListFocusIndex(SetSeleTabCtrl tab) => SetTabControlListFocusIndex?.Invoke(tab);

        void RefreshAll()
        {
            ForceRefreshTableEvent?.Invoke();
            foreach (SetSeleTabCtrl tab in Enum.GetValues(typeof(SetSeleTabCtrl))) RefreshList?.Invoke(tab);
        }

        #region Side panel and current sheet
        bool stretched = true;
        public void OnSplitControlExStretch(bool stretch) => stretched = stretch;
        public bool OnSplitControlExStretchState() => stretched;

        public string GetCurSheetName()
        {
            bool none = false;
            return GetCurSheetName(ref none);
        }

        /// <summary>The nested sheet on show, else the first with copies left; null when there is none. The flag tells whether no sheet has copies left.</summary>
        public string GetCurSheetName(ref bool NoneSurplusBoard)
        {
            var sheets = M.SheetInfoList;
            NoneSurplusBoard = !sheets.Any(x => x.SurplusNum > 0);
            var cur = sheets.FirstOrDefault(x => Document.ShowModel.IsCurShowThs(x.Guid)) ?? sheets.FirstOrDefault(x => x.SurplusNum > 0);
            return cur?.PartBoardName;
        }

        /// <summary>Counts one processed copy of the named nested sheet; when none is left, asks the panels to show the next sheet.</summary>
        public void CompleteSheet(string sheetName)
        {
            Log($"CompleteSheet({sheetName})");
            var sheets = M.SheetInfoList;
            int i = sheets.ToList().FindIndex(x => x.PartBoardName == sheetName);
            if (i < 0) return;
            if (sheets[i].SurplusNum > 0) sheets[i].ProcessedNum++;
            if (sheets[i].SurplusNum == 0 && i + 1 < sheets.Count) SwitchToNextSheet?.Invoke(i + 1);
        }
        #endregion

        #region Imports
        public void ImportParts() => ImportParts(MH.GetOpenFileDlgStr(T("请选择文件"), "*.*|*.*|" + T("零件") + "(*.nsp)|*.nsp|*.dxf|*.dxf|*.nc|*.nc", true, true).ToList());
        public void ImportParts(string path) => ImportParts(new List<string> { path });

        /// <summary>.nsp parts (and bare drawings) keep their data; a .dxf or .nc drawing becomes one part of count 1 named after the file.</summary>
        public void ImportParts(List<string> paths)
        {
            foreach (var path in paths)
            {
                if (IsNsp(path))
                {
                    foreach (var item in NspFile.Read(path))
                        if (item is NestPart p) AddPart(p);
                        else if (item is xPart x) AddPart(PartFromDrawing(x, Path.GetFileNameWithoutExtension(path)));
                }
                else
                {
                    var x = new xPart(Path.GetFileNameWithoutExtension(path));
                    GetImportFromExtension(path)?.Invoke(path, x);
                    if (x.ContainsAnyShapes) AddPart(PartFromDrawing(x, x.PartName));
                }
            }
            RefreshAll();
        }

        /// <summary>Adds a standard rectangle part.</summary>
        public void ImportStandShape()
        {
            var x = new xPart(T("矩形"));
            x.Shapes.Add(xPolyline.Rect(0, 0, StandShapeLength, StandShapeWidth));
            AddPart(PartFromDrawing(x, x.PartName));
        }

        static bool IsNsp(string path) => string.Equals(Path.GetExtension(path), ".nsp", StringComparison.OrdinalIgnoreCase);

        static NestPart PartFromDrawing(xPart x, string name)
        {
            var e = x.GetExtend2D();
            return new NestPart
            {
                PartBoardName = string.IsNullOrEmpty(x.PartName) ? name : x.PartName,
                Guid = x.Guid == Guid.Empty ? Guid.NewGuid() : x.Guid,
                PartBoardLength = e.Width,
                PartBoardWidth = e.Height,
                TotalNum = 1,
                BasePartBoard = x,
            };
        }

        /// <summary>An item whose Guid is empty or already listed gets a new one.</summary>
        static T Unique<T>(T item, IEnumerable<NestComInfos> list) where T : NestComInfos
        {
            if (item.Guid == Guid.Empty || list.Any(a => a.Guid == item.Guid)) item.Guid = Guid.NewGuid();
            item.RefreshImage();
            return item;
        }

        static void AddPart(NestPart p)
        {
            M.PartInfoList.Add(Unique(p, M.PartInfoList));
            p.BasePartBoard.Guid = p.Guid;
        }

        /// <summary>Opens the file dialog, then imports nested sheets (true) or blank sheets (false).</summary>
        public void ImportSheets(bool nestedSheets)
        {
            foreach (var path in MH.GetOpenFileDlgStr(T("请选择文件"), T("板材") + "(*.nsp)|*.nsp", true, true))
                if (nestedSheets) ImportSheet(path); else ImportEmptySheets(path);
        }

        /// <summary>Imports the nested sheets of an .nsp; their copies take parts and blank sheets from stock as CastTest does.</summary>
        public void ImportSheet(string path)
        {
            foreach (var b in NspFile.Read(path).OfType<NestPartBoard>().Where(b => b.IsNested))
            {
                M.SheetInfoList.Add(Unique(b, M.SheetInfoList));
                TakeStock(b);
            }
            RefreshAll();
        }

        public void ImportEmptySheets(string path)
        {
            foreach (var b in NspFile.Read(path).OfType<NestPartBoard>().Where(b => !b.IsNested))
                M.EmptySheetList.Add(Unique(b, M.EmptySheetList));
            RefreshAll();
        }

        /// <summary>Adds one standard blank sheet.</summary>
        public void AddStandSheet()
        {
            var b = new NestPartBoard { PartBoardName = $"{StandSheetLength}x{StandSheetWidth}", PartBoardLength = StandSheetLength, PartBoardWidth = StandSheetWidth, TotalNum = 1 };
            M.EmptySheetList.Add(Unique(b, M.EmptySheetList));
        }

        /// <summary>
        /// Each placed part (or, for a Common group with no Guid, each Guid in its EdgeGuids) takes
        /// the sheet's pending copies from that part; the blank sheet Guid_00 counts them as processed.
        /// </summary>
        static void TakeStock(NestPartBoard sheet)
        {
            var guids = sheet.BasePartBoard.Shapes.OfType<xPart>().SelectMany(p => p.Guid != Guid.Empty ? new[] { p.Guid }
                : p.PartType == (int)PartType.Common && p.EdgeGuids != null ? p.EdgeGuids.Where(g => g != Guid.Empty) : Enumerable.Empty<Guid>());
            foreach (var g in guids)
            {
                var part = M.PartInfoList.FirstOrDefault(p => p.Guid == g);
                if (part != null) part.ProcessedNum += sheet.SurplusNum;
            }
            var blank = M.EmptySheetList.FirstOrDefault(b => b.Guid_00 == sheet.Guid_00);
            if (blank != null) blank.ProcessedNum += sheet.SurplusNum;
        }
        #endregion

        #region Nesting
        /// <summary>
        /// Places every pending copy (SurplusNum) of the parts, in list order, by its extent (a
        /// part without a drawing by its Length x Width), left to right in rows from the sheet's
        /// origin, on the blank sheets in list order, one layout per pending blank copy. Each layout
        /// becomes a nested sheet in SheetInfoList; parts and blank sheets count what was used.
        /// Copies larger than every sheet stay pending.
        /// </summary>
        public void CastTest()
        {
            var queue = M.PartInfoList.Where(p => p.SurplusNum > 0 && !p.Outline().GetExtend2D().IsEmpty)
                .SelectMany(p => Enumerable.Repeat(p, (int)p.SurplusNum)).ToList();
            foreach (var blank in M.EmptySheetList.ToList())
            {
                NestPartBoard sheet;
                while (queue.Count > 0 && blank.SurplusNum > 0 && (sheet = Layout(blank, queue)) != null)
                {
                    blank.ProcessedNum++;
                    M.SheetInfoList.Add(sheet.RefreshImage());
                }
            }
            RefreshAll();
        }

        NestPartBoard Layout(NestPartBoard blank, List<NestPart> queue)
        {
            double len = blank.PartBoardLength, wid = blank.PartBoardWidth, x = 0, y = 0, rowH = 0, area = 0;
            var layout = new xPart(blank.PartBoardName) { PartType = (int)PartType.Board };
            foreach (var part in queue.ToList())
            {
                var drawing = part.Outline();
                var e = drawing.GetExtend2D();
                if (e.Width > len || e.Height > wid) continue;
                if (x + e.Width > len) { x = 0; y += rowH; rowH = 0; }
                if (y + e.Height > wid) continue;
                var placed = (xPart)drawing.Clone();
                placed.Move(x - e.MinX, y - e.MinY);
                placed.Guid = part.Guid;
                placed.PartName = part.PartBoardName;
                placed.PartType = (int)PartType.Normal;
                layout.Shapes.Add(placed);
                area += part.Area;
                x += e.Width;
                rowH = Math.Max(rowH, e.Height);
                queue.Remove(part);
                part.ProcessedNum++;
            }
            if (layout.Shapes.Count == 0) return null;
            var sheet = new NestPartBoard
            {
                PartBoardName = blank.PartBoardName + GetNewExtName(M.SheetInfoList.Count),
                Guid_00 = blank.Guid_00,
                IsNested = true,
                PartBoardLength = len,
                PartBoardWidth = wid,
                Material = blank.Material,
                Thickness = blank.Thickness,
                TotalNum = 1,
                PartsCnt = layout.Shapes.Count,
                PartBoardUtilization = len * wid > 0 ? area / (len * wid) : 0,
                BasePartBoard = layout,
            };
            sheet.Boardshapes.Add(xPolyline.Rect(0, 0, len, wid));
            return sheet;
        }
        #endregion

        #region Clears, deletes, actions
        void ClearList<T>(UiBindList<T> list) where T : NestComInfos
        {
            if (list.Any(x => Document.ShowModel.IsCurShowThs(x.Guid))) Document.ShowModel.SetShowModel();
            list.Clear();
        }

        public void ClearParts() => ClearList(M.PartInfoList);
        public void ClearEmptySheets() => ClearList(M.EmptySheetList);
        /// <summary>Raises Reset; the panels then give all stock back.</summary>
        public void ClearSheets() => ClearList(M.SheetInfoList);

        void DeleteAt<T>(UiBindList<T> list, int index) where T : NestComInfos
        {
            if (index < 0 || index >= list.Count) return;
            if (Document.ShowModel.IsCurShowThs(list[index].Guid)) Document.ShowModel.SetShowModel();
            list.DeleteIndex(index);
        }

        /// <summary>Raises DeleteIndexEvent before the removal, so the panels give the sheet's stock back.</summary>
        public void DeleteOneNestPartBoard(int index) => DeleteAt(M.SheetInfoList, index);
        public void DeleteOneNestPart(int index) => DeleteAt(M.PartInfoList, index);

        /// <summary>Reports parts whose drawing is empty or has no closed contour.</summary>
        public void CheckPart()
        {
            var bad = M.PartInfoList.Where(p => !p.BasePartBoard.Shapes.Any(s => s.Area > 0)).Select(p => p.PartBoardName).ToList();
            Log($"CheckPart(): {M.PartInfoList.Count} parts, {bad.Count} without a closed contour: {string.Join(", ", bad)}");
        }

        public void Report() => WriteReport("");
        public void Report(EReportType type) => WriteReport(type.ToString());
        public void Report(CtrlSenior.EReportType type) => WriteReport(type.ToString());

        void WriteReport(string kind)
        {
            var s = M.SheetInfoList;
            Log($"Report({kind}): {s.Count} sheets, {s.Sum(x => x.PartsCnt)} parts placed, mean utilization {(s.Count == 0 ? 0 : s.Average(x => x.PartBoardUtilization)):P2}");
        }

        public void SetNestInfos() => Log($"SetNestInfos(): {M.PartInfoList.Count} parts, {M.EmptySheetList.Count} blank sheets, {M.SheetInfoList.Count} nested sheets");
        public void setFocusPoint(bool focus) => Log($"setFocusPoint({focus}): {Document.EmPart.PartName}");
        public void CoilPartPreSet(xPart part)
        {
            var e = part.GetExtend2D();
            Log($"CoilPartPreSet({part.PartName}): {e.Width} x {e.Height}");
        }
        #endregion

        #region Files
        public void SaveNsp(string path, IEnumerable<IOShapeBase> shapes) => NspFile.Write(path, shapes);
        public void SaveGroupNsp(string path, xPart part) => NspFile.Write(path, new[] { part.Convert2IOShape() });

        /// <summary>The .nsp's sheets (NestPartBoard, thumbnails drawn) and drawings (xPart; a part entry gives its drawing, named after the part).</summary>
        public IEnumerable<object> ReadFrmPath(string path, out NspExtInfos ext)
        {
            var items = NspFile.Read(path).Select(o =>
            {
                if (o is NestPartBoard b) return b.RefreshImage();
                if (o is NestPart p) { p.BasePartBoard.PartName = p.PartBoardName; p.BasePartBoard.Guid = p.Guid; return p.BasePartBoard; }
                return o;
            }).ToList();
            ext = new NspExtInfos { FilePath = path, ItemCount = items.Count };
            return items;
        }

        /// <summary>Adds the shapes of every drawing in the .nsp to target.</summary>
        public void ImportNsp(string path, xPart target)
        {
            foreach (var o in NspFile.Read(path))
            {
                var drawing = o is NestComInfos c ? c.BasePartBoard : (xPart)o;
                if (string.IsNullOrEmpty(target.PartName)) target.PartName = o is NestComInfos n ? n.PartBoardName : drawing.PartName;
                target.Shapes.AddRange(drawing.Shapes);
            }
        }

        /// <summary>A reader for .dxf or .nc; null for any other extension.</summary>
        public Action<string, xPart> GetImportFromExtension(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".dxf": return DrawingImport.ReadDxf;
                case ".nc": return DrawingImport.ReadNc;
                default: return null;
            }
        }

        public string GetNewExtName(int n) => "_" + n;

        /// <summary>Starts a new, empty drawing (without asking to save the old one).</summary>
        public void NewCreateSkipRemindSave() => Document.SetDrawing(new xPart(""));

        /// <summary>Loads a file (.nsp, .dxf or .nc) as the drawing; it is then Document.EmPart.</summary>
        public void ImportFiles(string path)
        {
            var x = new xPart(Path.GetFileNameWithoutExtension(path));
            if (IsNsp(path)) ImportNsp(path, x);
            else GetImportFromExtension(path)?.Invoke(path, x);
            Document.SetDrawing(x);
        }

        public IEnumerable<IOTaskItem> ReadTaskSchedule(string xmlPath, ref NspExtInfos ext)
        {
            var items = XDocument.Load(xmlPath).Root.Elements("Task").Select(e => new IOTaskItem
            {
                FileName = (string)e.Attribute("FileName"),
                PartName = (string)e.Attribute("PartName"),
                Guid = (Guid)e.Attribute("Guid"),
                Height = (double)e.Attribute("Height"),
                Width = (double)e.Attribute("Width"),
                Material = (string)e.Attribute("Material"),
                Thickness = (double)e.Attribute("Thickness"),
                PlanCount = (int)e.Attribute("PlanCount"),
                WorkCount = (int)e.Attribute("WorkCount"),
            }).ToList();
            ext = new NspExtInfos { FilePath = xmlPath, ItemCount = items.Count };
            return items;
        }

        public void SaveTaskSchedule(string xmlPath, IEnumerable<IOTaskItem> items) =>
            new XDocument(new XElement("TaskSchedule", items.Select(x => new XElement("Task",
                new XAttribute("FileName", x.FileName ?? ""), new XAttribute("PartName", x.PartName ?? ""), new XAttribute("Guid", x.Guid),
                new XAttribute("Height", x.Height), new XAttribute("Width", x.Width), new XAttribute("Material", x.Material ?? ""),
                new XAttribute("Thickness", x.Thickness), new XAttribute("PlanCount", x.PlanCount), new XAttribute("WorkCount", x.WorkCount))))).Save(xmlPath);
        #endregion
    }

    /// <summary>The host's settings and events (Nesting.myParam).</summary>
    public class NestParam
    {
        public event EventHandler<string> ChangeLanguageEventHandler;
        public event Action<bool> EnableNestEvent;
        public event Action<bool> EnableManagerInstanceListEvent;
        /// <summary>Nest functions (import, save, report) on or off.</summary>
        public bool EnableNestFunc { get; set; } = true;
        /// <summary>Thumbnails keep each ply's colour; otherwise they are drawn light for a dark theme.</summary>
        public bool KeepOriginalClrForPly { get; set; } = true;

        public void ChangeLanguage(string language) => ChangeLanguageEventHandler?.Invoke(this, language);
        /// <summary>Sets EnableNestFunc and tells the panels to show or hide their nest items.</summary>
        public void EnableNest(bool on)
        {
            EnableNestFunc = on;
            EnableNestEvent?.Invoke(on);
        }
        public void EnableManagerInstanceList(bool on) => EnableManagerInstanceListEvent?.Invoke(on);
    }

    public class NestDocument
    {
        public NestShowModel ShowModel { get; } = new NestShowModel();
        /// <summary>The part now in the drawing: the shown item's, or the drawing itself.</summary>
        public xPart EmPart => ShowModel.BasePart;

        internal void SetDrawing(xPart drawing)
        {
            ShowModel.Drawing = drawing;
            ShowModel.SetShowModel();
        }
    }

    /// <summary>What the drawing shows: an item of the lists in a mode, or (base state) the drawing itself.</summary>
    public class NestShowModel
    {
        internal xPart Drawing = new xPart("");
        NestComInfos shown;

        public eShowModel eShowModel { get; private set; }
        public Guid ShowItemGuid { get; private set; }
        public xPart BasePart => shown?.BasePartBoard ?? Drawing;
        /// <summary>Raised with (list, index) for each listed row whose highlight may have changed.</summary>
        public event Action<Tuple<IBindingList, int>> SwitchIBL;

        public bool IsCurShowThs(Guid guid) => guid != Guid.Empty && guid == ShowItemGuid;

        /// <summary>With no item the view goes back to the drawing; the mode stays eNestResult unless given.</summary>
        public void SetShowModel(NestComInfos item = null, eShowModel mode = eShowModel.eNestResult)
        {
            var old = shown;
            shown = item;
            ShowItemGuid = item?.Guid ?? Guid.Empty;
            eShowModel = mode;
            var m = Manager.Instance;
            foreach (var x in new[] { old, item }.Where(x => x != null).Distinct())
                foreach (IBindingList list in new IBindingList[] { m.PartInfoList, m.EmptySheetList, m.SheetInfoList, m.ProgressTask, m.CoilTask })
                {
                    int i = list.IndexOf(x);
                    if (i >= 0) SwitchIBL?.Invoke(Tuple.Create(list, i));
                }
        }
    }
}
