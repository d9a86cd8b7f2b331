/*
 * Drives the example form's task list through its "Tasks" toolbar, its grid and its public
 * members, then checks the listed rows against the task files kept in the TaskSchedule folder.
 * TaskFiles writes small .dxf, .nc and .nsp inputs into an "input" folder under the fixture's task
 * folder. Its Dir is set by Under, which each test constructor calls before any writer runs. File
 * dialogs are answered in advance with AnswerFileDialog, before the click that opens them. Helpers
 * read names, sizes, colours and files back, so each check can compare the list with the folder.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using emcam2;
using ShapeReadWrite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GridCtrlDev.Tests
{
    /// <summary>Small input files for the task lists, written into a temp folder of their own.</summary>
    static class TaskFiles
    {
        /// <summary>
        /// Folder that every writer below puts its files in. Under must run first, because
        /// Path.Combine throws on a null Dir.
        /// </summary>
        public static string Dir { get; private set; }
        /// <summary>
        /// Creates TaskDir/input if it is missing and keeps its full path, so the folder follows
        /// the fixture's current TaskDir.
        /// </summary>
        public static void Under(ExampleFixture fx) => Dir = Directory.CreateDirectory(Path.Combine(fx.TaskDir, "input")).FullName;

        /// <summary>
        /// Builds a part named name that holds one w by h rectangle with a corner at the origin.
        /// </summary>
        static xPart Rect(string name, double w, double h)
        {
            var x = new xPart(name);
            x.Shapes.Add(xPolyline.Rect(0, 0, w, h));
            return x;
        }

        /// <summary>A .dxf with one closed LWPOLYLINE of w by h and a LINE across it (no entity at all when w is 0).</summary>
        public static string Dxf(string name, double w = 80, double h = 40) => Write(name + ".dxf", w == 0 ? "0\nEOF\n" :
            $"0\nLWPOLYLINE\n70\n1\n10\n0\n20\n0\n10\n{w}\n20\n0\n10\n{w}\n20\n{h}\n10\n0\n20\n{h}\n0\nLINE\n10\n0\n20\n0\n11\n{w}\n21\n{h}\n0\nEOF\n");

        /// <summary>
        /// G-code that traces a w by h rectangle: a rapid move to the origin, then four G1 feeds
        /// back to it. The sizes are interpolated with the current culture's number format.
        /// </summary>
        public static string Nc(string name, double w = 30, double h = 20) => Write(name + ".nc", $"G0 X0 Y0\nG1 X{w}\nG1 Y{h}\nG1 X0\nG1 Y0\n");

        /// <summary>.nsp files: parts of these sizes (w, h pairs); nested sheets (with one placed part each) and a loose part; a blank sheet only.</summary>
        public static string NspParts(Nesting n, string name, params double[] sizes) => Nsp(n, name, Enumerable.Range(0, sizes.Length / 2)
            .Select(i => (NestComInfos)new NestPart { PartBoardName = name + i, TotalNum = 1, BasePartBoard = Rect(name + i, sizes[2 * i], sizes[2 * i + 1]) }));

        /// <summary>
        /// Board i holds one placed rectangle of 50+i by 25 on a 100 by 50 sheet, and a loose 10 by
        /// 10 part follows the boards. The first test expects the boards listed at the placed
        /// part's size (50 and 51 by 25) and no row for the loose part.
        /// </summary>
        public static string NspBoards(Nesting n, string name, int count) => Nsp(n, name, Enumerable.Range(0, count).Select(i =>
        {
            // The layout part is named after the file, and the listed boards carry that name
            // rather than name+i.
            var layout = new xPart(name) { PartType = 1 };
            layout.Shapes.Add(Rect("placed", 50 + i, 25));
            return (NestComInfos)new NestPartBoard { PartBoardName = name + i, IsNested = true, TotalNum = 1, PartBoardLength = 100, PartBoardWidth = 50, BasePartBoard = layout };
        }).Concat(new[] { new NestPart { PartBoardName = "loose", TotalNum = 1, BasePartBoard = Rect("loose", 10, 10) } }));

        /// <summary>
        /// A sheet with no base part, so nothing is placed on it; AddItems rejects this file with
        /// code -1.
        /// </summary>
        public static string NspBlank(Nesting n, string name) => Nsp(n, name, new[] { new NestPartBoard { PartBoardName = "blank", TotalNum = 1, PartBoardLength = 100, PartBoardWidth = 50 } });

        /// <summary>
        /// Converts each item to its IO shape and saves them all to Dir/name.nsp through the host's
        /// Nesting, returning that path.
        /// </summary>
        static string Nsp(Nesting n, string name, IEnumerable<NestComInfos> items)
        {
            var path = Path.Combine(Dir, name + ".nsp");
            n.SaveNsp(path, items.Select(i => i.Convert2IOShape()));
            return path;
        }

        /// <summary>
        /// Overwrites any file of that name in Dir and returns the full path.
        /// </summary>
        public static string Write(string fileName, string text)
        {
            File.WriteAllText(Path.Combine(Dir, fileName), text);
            return Path.Combine(Dir, fileName);
        }
    }

    /// <summary>The task list (TaskModule) as the example joins it, driven from its "Tasks" toolbar.</summary>
    [Collection("Example")]
    public class TaskModuleTests
    {
        readonly ExampleFixture fx;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a reset fixture
        /// with TaskFiles pointed at its folder.
        /// </summary>
        public TaskModuleTests(ExampleFixture fx) { this.fx = fx; fx.Reset(); TaskFiles.Under(fx); }

        TaskModule Tm => fx.Form.TaskModule;
        /// <summary>
        /// Looks the grid up by control name on every access; Single throws unless exactly one
        /// control has that name.
        /// </summary>
        GridControl Grid => (GridControl)Tm.Controls.Find("gridControlProcessTask", true).Single();
        AdvBandedGridView View => (AdvBandedGridView)Grid.MainView;
        string ItemDir => Path.Combine(fx.TaskDir, "TaskSchedule");
        /// <summary>
        /// Presses a toolbar item by its name, on the form control named "Tasks".
        /// </summary>
        void Click(string button) => ((ToolStrip)fx.Form.Controls["Tasks"]).Items[button].PerformClick();
        /// <summary>
        /// Row names joined by commas in list order, such as "A,B,C".
        /// </summary>
        string Names() => string.Join(",", Tm.bindSources.Select(t => t.PartBoardName));
        /// <summary>
        /// Sorted file names in TaskSchedule, or an empty array before that folder exists.
        /// Comparing this with Listed checks that each row has its own file and that no other file
        /// is there.
        /// </summary>
        string[] Files() => Directory.Exists(ItemDir) ? Directory.GetFiles(ItemDir).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];
        string[] Listed() => Tm.bindSources.Select(t => t.Path).OrderBy(f => f).ToArray();

        /// <summary>
        /// Adds one .nc task per name. Its width is 10 plus the first character's code mod 10, and
        /// its height is 20. For example "A" (65) gives 15 by 20 and "B" gives 16 by 20.
        /// </summary>
        void AddTasks(params string[] names)
        {
            foreach (var name in names) Tm.AddItems(TaskFiles.Nc(name, 10 + name[0] % 10));
        }

        /// <summary>The colour each row's name is painted in.</summary>
        Color[] NameColors()
        {
            // Rows that are never painted keep Color.Empty; the array is indexed by row handle.
            var colors = new Color[Tm.bindSources.Count];
            EventHandler<DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs> h = (s, e) => { if (e.Column.FieldName == "PartBoardName") colors[e.RowHandle] = e.Appearance.ForeColor; };
            View.CustomDrawCell += h;
            // DrawToBitmap forces a full paint, so the handler runs for every visible cell before
            // it is removed again.
            using (var bmp = new Bitmap(Grid.Width, Grid.Height)) Grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, Grid.Size));
            View.CustomDrawCell -= h;
            return colors;
        }

        [Fact]
        public void AddButtonListsNspDxfAndNcFilesAsTaskFiles()
        {
            fx.Run(() =>
            {
                // Four inputs, one of each kind Add accepts; the boards file alone yields two
                // rows, so five rows are expected.
                var files = new[] { TaskFiles.NspBoards(fx.Form.Nesting, "boards", 2), TaskFiles.NspParts(fx.Form.Nesting, "parts", 60, 30),
                    TaskFiles.Dxf("drawing", 80, 40), TaskFiles.Nc("program", 30, 20) };
                foreach (var f in files)
                {
                    // The answer must be queued before the click that opens the file dialog.
                    fx.AnswerFileDialog(f);
                    Click("Add");
                }
                Assert.Equal("boards,boards,parts,drawing,program", Names());
                // Sizes come from each file's shapes: the boards from their placed rectangles (50
                // and 51 by 25), the part 60 by 30, the drawing 80 by 40 and the program 30 by 20.
                Assert.Equal(new[] { 50.0, 51, 60, 80, 30 }, Tm.bindSources.Select(t => t.PartBoardLength));
                Assert.Equal(new[] { 25.0, 25, 30, 40, 20 }, Tm.bindSources.Select(t => t.PartBoardWidth));
                // Whatever the input format, each task is stored as a file named after its row
                // Guid with the .nsp extension, and each row gets a thumbnail.
                Assert.All(Tm.bindSources, t => Assert.True(t.Path == t.Guid + ".nsp" && t.PartImageBoard != null));
                Assert.Equal(Listed(), Files());
            });
        }

        [Fact]
        public void AddGivesErrorCodesForWhatItCannotList()
        {
            fx.Run(() =>
            {
                // A is listed first so that its stored path can be offered again as the -4 case.
                AddTasks("A");
                // Expected codes: -1 for a blank sheet with nothing placed, -2 for an unsupported
                // extension, -3 for a drawing with no entities, and -4 for the stored path of a
                // task already in the list.
                var cases = new[] { (TaskFiles.NspBlank(fx.Form.Nesting, "blank"), -1), (TaskFiles.Write("notes.txt", "text"), -2),
                    (TaskFiles.Dxf("empty", 0), -3), (Tm.bindSources[0].Path, -4) };
                foreach (var (path, code) in cases)
                {
                    Assert.False(Tm.AddItems(path, out int err));
                    Assert.Equal(code, err);
                }
                // A good file still adds with code 0 after the failures, and no failure leaves a
                // row or a file behind.
                Assert.True(Tm.AddItems(TaskFiles.Dxf("fine"), out int ok) && ok == 0);
                Assert.Equal("A,fine", Names());
                Assert.Equal(Listed(), Files());
            });
        }

        [Fact]
        public void ReorderButtonsMoveTheFocusedTask()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B", "C", "D");
                // Focuses row 2 (C), so the move buttons act on it.
                ExampleFixture.ClickRow(Grid, 2);
                Click("Top");
                // Top moves C to index 0, and Tail then moves it to the end.
                Assert.Equal("C,A,B,D", Names());
                Click("Tail");
                Assert.Equal("A,B,D,C", Names());
                Click("Front");
                // Front moves the focused row up one place: from A,B,D,C to A,B,C,D. This shows
                // that the focus follows the moved row.
                Assert.Equal("A,B,C,D", Names());
                Click("Front");
                Click("Front");
                Click("Front");
                // Three more clicks take C from index 2 to 1 and then to 0. The last click, at the
                // top, changes nothing.
                Assert.Equal("C,A,B,D", Names());
            });
        }

        [Fact]
        public void DeleteAndClearRemoveTheTaskFiles()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B", "C");
                // This stray file is in no row, yet Clear must still remove it, since the folder
                // has to end up empty.
                File.WriteAllText(Path.Combine(ItemDir, "stray.nsp"), "");
                ExampleFixture.ClickRow(Grid, 1);
                // Removes the focused row B together with its stored file.
                Click("Delete");
                Assert.Equal("A,C", Names());
                Assert.Equal(Listed(), Files());
                Click("Clear");
                Assert.Empty(Tm.bindSources);
                Assert.Empty(Files());
            });
        }

        [Fact]
        public void DoubleClickLoadsTheTaskIntoTheDrawingAndMarksItRed()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B", "C");
                // Only C gets a count. A keeps the count it was added with, and the colour check
                // below shows that as no surplus.
                Tm.bindSources[2].TotalNum = 1;
                var shown = new List<int>();
                // Subscribed before the double-click, so the change to index 1 is recorded.
                Tm.CurShowIndexChanged += shown.Add;
                ExampleFixture.DoubleClickRow(Grid, 1);
                Assert.Equal(1, Tm.CurShowIndex);
                // The document's 2D extent is as wide as the row's length, which shows the task's
                // shapes were loaded into the drawing.
                Assert.Equal(Tm.bindSources[1].PartBoardLength, fx.Form.Nesting.Document.EmPart.GetExtend2D().Width);
                // A is painted as no surplus, the shown B as current, and C in the default colour.
                Assert.Equal(new[] { Tm.CellForeColorNoSurplus, Tm.CellForeColorCurShow, Tm.CellForeColorDefault }, NameColors());
                Click("Switch next");
                Click("Switch next");
                Tm.CurShowIndexChanged -= shown.Add;
                // The two Switch next clicks add only one more change, to row 2, the last row.
                Assert.Equal(new[] { 1, 2 }, shown);
                Assert.Equal(Tm.bindSources[2].PartBoardLength, fx.Form.Nesting.Document.EmPart.GetExtend2D().Width);
            });
        }

        [Fact]
        public void ProcessedCountsAndSwitchesToTheNextTaskWhenDone()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B", "C");
                Tm.bindSources[0].TotalNum = 2;
                Tm.bindSources[2].TotalNum = 1;
                // Row 0 is the first with copies left, because A's total is 2.
                Assert.Equal(0, Tm.GetNextSurplusIndex());
                Tm.SwitchToIndex(0);
                Click("Processed");
                // The first Processed counts A to 1 of 2, and A stays shown.
                Assert.Equal((0, 1u), (Tm.CurShowIndex, Tm.bindSources[0].ProcessedNum));
                Click("Processed");
                // Reaching 2 of 2 switches to row 1, the next row, even though GetNextSurplusIndex
                // names row 2 as the next with copies left.
                Assert.Equal(1, Tm.CurShowIndex);
                Assert.Equal(2, Tm.GetNextSurplusIndex());
                // With automatic switching off, Processed on B counts it to 1 but keeps B shown.
                // The flag is restored at once, before the assert, because the fixture is shared.
                Tm.AutoSwitchToNext = false;
                Click("Processed");
                Tm.AutoSwitchToNext = true;
                Assert.Equal((1, 1u), (Tm.CurShowIndex, Tm.bindSources[1].ProcessedNum));
            });
        }

        [Fact]
        public void SavedScheduleLoadsBackTheSameTasks()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B");
                Tm.bindSources[0].TotalNum = 5;
                Tm.bindSources[0].ProcessedNum = 2;
                Tm.bindSources[1].Material = "steel";
                Tm.bindSources[1].Thickness = 1.5;
                // No dialog answer is queued for the save. The load dialog is then answered with
                // TaskSchedule.xml in the task folder.
                Click("Save schedule");
                fx.AnswerFileDialog(Path.Combine(fx.TaskDir, "TaskSchedule.xml"));
                Click("Load schedule");
                string Row(TaskItem t) => $"{t.PartBoardName} {t.Guid} {t.Path} {t.PartBoardLength}x{t.PartBoardWidth} {t.Material} {t.Thickness} {t.ProcessedNum}/{t.TotalNum} {t.PartImageBoard != null}";
                var rows = Tm.bindSources.Select(Row).ToList();
                // Loading appends rather than replaces, so the two saved rows come back as rows 2
                // and 3.
                Assert.Equal(4, rows.Count);
                // The reloaded rows match the originals in every field shown, Guid and Path
                // included.
                Assert.Equal(rows.Take(2), rows.Skip(2));
            });
        }

        [Fact]
        public void ZipOfTheScheduleLoadsBackAfterClearAndSkipsEntriesOutsideTheFolder()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B");
                Tm.bindSources[1].TotalNum = 3;
                var before = Tm.bindSources.Select(t => $"{t.PartBoardName} {t.Guid} {t.Path} {t.TotalNum}").ToList();
                var zip = Path.Combine(TaskFiles.Dir, "tasks.zip");
                fx.AnswerFileDialog(zip);
                Click("Save zip");
                // A unique file name one level above TaskDir, outside every folder the load may
                // write to.
                var escaped = Path.Combine(Path.GetDirectoryName(fx.TaskDir), "escaped-" + Guid.NewGuid().ToString("N") + ".txt");
                using (var z = Ionic.Zip.ZipFile.Read(zip))
                {
                    // Adds an entry whose name climbs out of the extraction folder; loading must
                    // not write it anywhere.
                    z.AddEntry("../" + Path.GetFileName(escaped), "outside");
                    z.Save();
                }
                // Empties the folder, so the rows loaded next can only come from the zip.
                Click("Clear");
                Assert.Empty(Files());
                fx.AnswerFileDialog(zip);
                Click("Load schedule");
                Assert.Equal(before, Tm.bindSources.Select(t => $"{t.PartBoardName} {t.Guid} {t.Path} {t.TotalNum}"));
                Assert.All(Tm.bindSources, t => Assert.NotNull(t.PartImageBoard));
                Assert.Equal(Listed(), Files());
                // The escaped name must not have been written either above TaskDir or as a
                // flattened copy inside it.
                Assert.False(File.Exists(escaped) || File.Exists(Path.Combine(fx.TaskDir, Path.GetFileName(escaped))));
            });
        }

        [Fact]
        public void ZipSavedInTheTaskFolderLoadsBack()
        {
            fx.Run(() =>
            {
                AddTasks("A");
                // The zip is saved inside the same folder its task files come from.
                var zip = Path.Combine(ItemDir, "inside.zip");
                fx.AnswerFileDialog(zip);
                Click("Save zip");
                fx.AnswerFileDialog(zip);
                Click("Load schedule");
                // Loading appends a second A with the same Path.
                Assert.Equal("A,A", Names());
                // Listed now holds that Path twice, so Distinct is compared with the folder. The
                // equality also shows that inside.zip is no longer in the folder.
                Assert.Equal(Listed().Distinct(), Files());
                // No TmpTask.emptm may remain in the task folder after the load.
                Assert.False(File.Exists(Path.Combine(fx.TaskDir, "TmpTask.emptm")));
            });
        }

        [Fact]
        public void SaveDrawingWritesTheShownTaskBack()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B");
                ExampleFixture.DoubleClickRow(Grid, 1);
                var task = Tm.bindSources[1];
                // Keeps the current thumbnail so its replacement can be detected after saving.
                var image = task.PartImageBoard;
                fx.Form.Nesting.Document.EmPart.Shapes.Add(new xLine(0, 0, 200, 100));
                Click("Save drawing");
                var saved = new xPart("");
                // Reads the stored task file back: its one rectangle plus the added line make two
                // shapes.
                fx.Form.Nesting.ImportNsp(Path.Combine(ItemDir, task.Path), saved);
                Assert.Equal(2, saved.Shapes.Count);
                Assert.NotSame(image, task.PartImageBoard);
            });
        }

        [Fact]
        public void GridRaisesEditTickAndFocusEventsAndDeletesTickedTasks()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B", "C");
                var seen = new List<string>();
                Action<int> edited = r => seen.Add("edit " + r);
                Action<int, bool> ticked = (r, on) => seen.Add($"tick {r} {on}");
                Action<int, int> focused = (p, n) => seen.Add($"focus {p}>{n}");
                Tm.ProcessOrTotalNoChanged += edited;
                Tm.ItemSelectChanged += ticked;
                Tm.FocusRowIndexChanged += focused;
                try
                {
                    ExampleFixture.ClickRow(Grid, 2);
                    Press(PointOfCell(Grid, 0, "TotalNum"));
                    // Editing TotalNum opens a NumericUpDown inside the grid; Single requires
                    // exactly one such editor.
                    Grid.Controls.OfType<NumericUpDown>().Single().Value = 4;
                    Tm.EnableCheckBox = true;
                    // x 5 lies in the check box column at the row's left. Row 0 is ticked, row 2
                    // ticked, row 0 unticked, then row 1 ticked.
                    foreach (var row in new[] { 0, 2, 0, 1 }) Press(new Point(5, ExampleFixture.PointOfRow(Grid, row).Y));
                    Click("Delete");
                }
                finally
                {
                    Tm.EnableCheckBox = false;
                    Tm.ProcessOrTotalNoChanged -= edited;
                    Tm.ItemSelectChanged -= ticked;
                    Tm.FocusRowIndexChanged -= focused;
                }
                // Pressing a row that is not focused first moves the focus to it and then flips
                // its tick. The closing "focus 1>0" comes from Delete, which removes the ticked B
                // and C.
                Assert.Equal(new[] { "focus 0>2", "focus 2>0", "edit 0", "tick 0 True", "focus 0>2", "tick 2 True", "focus 2>0", "tick 0 False",
                    "focus 0>1", "tick 1 True", "focus 1>0" }, seen);
                Assert.Equal("A", Names());
                // The value typed into the editor was stored on A.
                Assert.Equal(4u, Tm.bindSources[0].TotalNum);
                Assert.Equal(Listed(), Files());
            });
        }

        /// <summary>
        /// Sends only a mouse-down, which is enough to open the cell editor and to flip a tick.
        /// </summary>
        void Press(Point p) => Grid.PerformMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));

        /// <summary>A point inside the cell of that row and field.</summary>
        internal static Point PointOfCell(GridControl grid, int row, string field)
        {
            // Scans the grid on a 4 by 2 pixel lattice from (1,1) and returns the first point
            // whose hit test lands on that row and field. A cell that is not visible ends in the
            // exception.
            var view = (DevExpress.XtraGrid.Views.Base.ColumnView)grid.MainView;
            for (int y = 1; y < grid.Height; y += 2)
                for (int x = 1; x < grid.Width; x += 4)
                {
                    var hit = view.CalcHitInfo(new Point(x, y));
                    if (hit.RowHandle == row && hit.Column?.FieldName == field) return new Point(x, y);
                }
            throw new InvalidOperationException($"cell {row} {field} is not shown");
        }

        [Fact]
        public void EnablePartPreSetRunsTheHostHookOnEachShownTask()
        {
            fx.Run(() =>
            {
                AddTasks("A", "B");
                var log = new StringWriter();
                var old = Console.Out;
                // The host hook writes its trace to the console. Console.Out is restored in
                // finally, so later writes reach the real console.
                Console.SetOut(log);
                try
                {
                    Tm.EnablePartPreSet = true;
                    ExampleFixture.DoubleClickRow(Grid, 0);
                    Tm.EnablePartPreSet = false;
                    // With the flag off, showing B must not call the hook, so exactly one trace
                    // line is expected.
                    ExampleFixture.DoubleClickRow(Grid, 1);
                }
                finally { Console.SetOut(old); }
                var hooks = log.ToString().Split('\n').Where(l => l.StartsWith("Nesting.CoilPartPreSet")).ToList();
                Assert.Single(hooks);
                // The trace ends with A's size, 15 by 20 (see AddTasks).
                Assert.EndsWith(": 15 x 20", hooks[0].TrimEnd('\r'));
            });
        }
    }
}
