/*
 * Tests the process list and coil list panel through the example form's "Process" toolbar. The
 * constructor resets the fixture, sets up task files under it, and if the panel is bound to the
 * coil list, toggles it back, so every test starts on the process list. Boards are added either
 * through the Add button with a file dialog answered in advance, or directly through AddItems with
 * generated NC files. Tests then check names, sizes, order, the show model, raised events and
 * error codes. Tests that switch to the coil list switch back in finally, so a failure does not
 * leave the next test on it.
 */
using DevExpress.XtraGrid;
using emcam2;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GridCtrlDev.Tests
{
    /// <summary>The process and coil lists (ProcessTask) as the example joins them, driven from its "Process" toolbar.</summary>
    [Collection("Example")]
    public class ProcessTaskTests
    {
        readonly ExampleFixture fx;
        public ProcessTaskTests(ExampleFixture fx)
        {
            this.fx = fx;
            fx.Reset();
            TaskFiles.Under(fx);
            // bindSources is compared by reference with CoilTask; the toolbar item toggles between
            // the two lists, so one click returns to the process list.
            fx.Run(() => { if (Pt.bindSources == Manager.Instance.CoilTask) Click("Process/coil list"); });
        }

        ProcessTask Pt => fx.Form.ProcessTask;
        /// <summary>
        /// Find searches child controls recursively; Single throws if there is no match or more
        /// than one.
        /// </summary>
        GridControl Grid => (GridControl)Pt.Controls.Find("gridControlProcessTask", true).Single();
        void Click(string button) => ((ToolStrip)fx.Form.Controls["Process"]).Items[button].PerformClick();
        /// <summary>
        /// Names are comma-joined because board names such as "A.nc" have several letters.
        /// </summary>
        string Names() => string.Join(",", Pt.bindSources.Select(t => t.PartBoardName));
        void Press(Point p) => Grid.PerformMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));

        void Add(params string[] paths)
        {
            foreach (var path in paths)
            {
                // Each path answers exactly one file dialog, the one the Add click opens.
                fx.AnswerFileDialog(path);
                Click("Add");
            }
        }

        void AddBoards(params string[] names)
        {
            // The second argument 10 + name[0] % 10 gives different sizes per letter: 'A' (65)
            // gives 15, 'B' gives 16; each board is listed as the file name with ".nc".
            foreach (var name in names) Pt.AddItems(TaskFiles.Nc(name, 10 + name[0] % 10));
        }

        [Fact]
        public void AddButtonListsNestedBoardsPartsAndDrawings()
        {
            fx.Run(() =>
            {
                var boards = TaskFiles.NspBoards(fx.Form.Nesting, "boards", 2);
                Add(boards, TaskFiles.NspParts(fx.Form.Nesting, "parts", 60, 30, 20, 10), TaskFiles.Dxf("drawing", 80, 40), TaskFiles.Nc("program", 30, 20));
                // The nested-board file contributes two boards named path_0 and path_1, the parts
                // file two entries, and the DXF and NC files one each, listed in the order they
                // were added.
                Assert.Equal($"{boards}_0,{boards}_1,parts.nsp_0,parts.nsp_1,drawing.dxf,program.nc", Names());
                // The nested boards read 100 x 50, the parts file gives 60 x 30 and 20 x 10, and
                // the drawing and program keep the sizes they were written with.
                Assert.Equal(new[] { 100.0, 100, 60, 20, 80, 30 }, Pt.bindSources.Select(b => b.PartBoardLength));
                Assert.Equal(new[] { 50.0, 50, 30, 10, 40, 20 }, Pt.bindSources.Select(b => b.PartBoardWidth));
                Assert.All(Pt.bindSources, b => Assert.NotNull(b.PartImageBoard));
            });
        }

        [Fact]
        public void CoilListAddsRunTheHostPresetBeforeListing()
        {
            fx.Run(() =>
            {
                Click("Process/coil list");
                var seen = new List<string>();
                // The handler records whether the part is already listed when the event fires;
                // "listed False" shows the preset runs before the board is added.
                Action<ShapeReadWrite.xPart> preset = p => seen.Add($"{p.PartName} listed {Pt.bindSources.Any(b => b.BasePartBoard == p)}");
                Pt.CoilPartPreSet += preset;
                var log = new StringWriter();
                var old = Console.Out;
                Console.SetOut(log);
                try { Add(TaskFiles.Dxf("coil", 80, 40)); }
                finally
                {
                    Console.SetOut(old);
                    Pt.CoilPartPreSet -= preset;
                    Click("Process/coil list");
                }
                Assert.Equal(new[] { "coil.dxf" }, Manager.Instance.CoilTask.Select(b => b.PartBoardName));
                // The coil add goes only to CoilTask; the process list stays empty.
                Assert.Empty(Manager.Instance.ProgressTask);
                Assert.Contains("Nesting.CoilPartPreSet(coil.dxf): 80 x 40", log.ToString());
                Assert.Equal(new[] { "coil.dxf listed False" }, seen);
            });
        }

        [Fact]
        public void HostAddsToTheProcessListWhileTheCoilListIsShown()
        {
            fx.Run(() =>
            {
                Click("Process/coil list");
                // The board is added straight to ProgressTask while the panel shows the coil list.
                try { Manager.Instance.ProgressTask.Add(new NestPartBoard { PartBoardName = "P" }); }
                finally { Click("Process/coil list"); }
                AddBoards("A");
                Assert.Equal("P,A.nc", Names());
                // After switching back, the board added earlier is listed first and the new
                // board's BindCtrl is this panel.
                Assert.Same(Pt, Pt.bindSources[1].BindCtrl);
            });
        }

        [Fact]
        public void AddRefusesListedBoardsAndGivesErrorCodes()
        {
            fx.Run(() =>
            {
                var boards = TaskFiles.NspBoards(fx.Form.Nesting, "again", 2);
                // The second add of the same file is refused, so the count stays at 2.
                Add(boards, boards);
                Assert.Equal(2, Pt.bindSources.Count);
                // Expected codes: an already listed file -4, a file holding only parts -1, a text
                // file -2, an empty drawing -3.
                var cases = new[] { (boards, -4), (TaskFiles.NspParts(fx.Form.Nesting, "onlyparts", 5, 5), -1), (TaskFiles.Write("notes.txt", "text"), -2),
                    (TaskFiles.Dxf("empty", 0), -3) };
                foreach (var (path, code) in cases)
                {
                    Assert.False(Pt.AddItems(path, out int err));
                    Assert.Equal(code, err);
                }
                // No failed add changes the list.
                Assert.Equal(2, Pt.bindSources.Count);
            });
        }

        [Fact]
        public void ReorderDeleteAndClearButtonsChangeTheList()
        {
            fx.Run(() =>
            {
                AddBoards("A", "B", "C", "D");
                ExampleFixture.ClickRow(Grid, 2);
                // With C selected: Top gives CABD, Next moves it down one (ACBD), Tail to the end
                // (ABDC), Front up one (ABCD); the selection follows the moved board.
                Click("Top");
                Assert.Equal("C.nc,A.nc,B.nc,D.nc", Names());
                Click("Next");
                Click("Tail");
                Assert.Equal("A.nc,B.nc,D.nc,C.nc", Names());
                Click("Front");
                Assert.Equal("A.nc,B.nc,C.nc,D.nc", Names());
                ExampleFixture.ClickRow(Grid, 1);
                // Row 1 is B, so Delete leaves A, C and D.
                Click("Delete");
                Assert.Equal("A.nc,C.nc,D.nc", Names());
                Click("Clear");
                Assert.Empty(Manager.Instance.ProgressTask);
            });
        }

        [Fact]
        public void DoubleClickShowsTheBoardAndSwitchNextFollows()
        {
            fx.Run(() =>
            {
                AddBoards("A", "B", "C");
                var shown = new List<int>();
                Pt.CurShowIndexChanged += shown.Add;
                ExampleFixture.DoubleClickRow(Grid, 1);
                var model = fx.Form.Nesting.Document.ShowModel;
                // A double click shows the board in OutMode and makes its index current.
                Assert.Equal((eShowModel.OutMode, Pt.bindSources[1].Guid, 1), (model.eShowModel, model.ShowItemGuid, Pt.CurShowIndex));
                Click("Switch next");
                Click("Switch next");
                Pt.CurShowIndexChanged -= shown.Add;
                // Over the double click and two Switch next clicks the event reports only 1 and 2,
                // and the model ends on the last board.
                Assert.Equal(new[] { 1, 2 }, shown);
                Assert.Equal(Pt.bindSources[2].Guid, model.ShowItemGuid);
                model.SetShowModel(Pt.bindSources[0]);
                // Showing a board through the model directly, not through the panel, leaves
                // CurShowIndex at -1.
                Assert.Equal(-1, Pt.CurShowIndex);
            });
        }

        [Fact]
        public void ProcessedCountsAndSwitchesToTheNextBoardWhenDone()
        {
            fx.Run(() =>
            {
                AddBoards("A", "B", "C");
                Pt.bindSources[0].TotalNum = 2;
                Pt.bindSources[2].TotalNum = 1;
                // No board is shown yet, so Processed changes no count.
                Click("Processed");
                Assert.Equal(0u, Pt.bindSources[0].ProcessedNum);
                Pt.SwitchToIndex(0);
                Click("Processed");
                Assert.Equal((0, 1u), (Pt.CurShowIndex, Pt.bindSources[0].ProcessedNum));
                // Board 0 reaches 2 of 2, so the panel moves on to index 1.
                Click("Processed");
                Assert.Equal(1, Pt.CurShowIndex);
                Assert.Equal(2, Pt.GetNextSurplusIndex());
                Pt.AutoSwitchToNext = false;
                Click("Processed");
                // AutoSwitchToNext is restored before the assertion so a failure cannot leave it
                // off; with it off, B's count rises to 1 and the index stays at 1.
                Pt.AutoSwitchToNext = true;
                Assert.Equal((1, 1u), (Pt.CurShowIndex, Pt.bindSources[1].ProcessedNum));
            });
        }

        [Fact]
        public void SetMaxItemCapsTheList()
        {
            fx.Run(() =>
            {
                AddBoards("A", "B", "C");
                try
                {
                    // With three boards already listed, a cap of 2 refuses D but keeps the boards
                    // already there; SetMaxItem() with no argument restores the default in
                    // finally.
                    Pt.SetMaxItem(2);
                    AddBoards("D");
                    Assert.Equal("A.nc,B.nc", Names());
                }
                finally { Pt.SetMaxItem(); }
            });
        }

        [Fact]
        public void CoilListReportsCountEditsAndTicks()
        {
            fx.Run(() =>
            {
                var seen = new List<string>();
                Action<int> edited = r => seen.Add("edit " + r);
                Action<int, bool> ticked = (r, on) => seen.Add($"tick {r} {on}");
                Pt.ProcessOrTotalNoChanged += edited;
                Pt.ItemSelectChanged += ticked;
                try
                {
                    // The coil list runs first, then the process list, with the same edit and tick
                    // in each.
                    foreach (var coil in new[] { true, false })
                    {
                        if (coil) Click("Process/coil list");
                        AddBoards("A", "B");
                        Press(TaskModuleTests.PointOfCell(Grid, 1, "ProcessedNum"));
                        // Pressing the ProcessedNum cell opens a NumericUpDown editor; setting its
                        // value commits 3 to board 1.
                        Grid.Controls.OfType<NumericUpDown>().Single().Value = 3;
                        Pt.EnableCheckBox = true;
                        // x = 5 falls on the row's check box, which only responds while
                        // EnableCheckBox is on.
                        Press(new Point(5, ExampleFixture.PointOfRow(Grid, 0).Y));
                        Pt.EnableCheckBox = false;
                        seen.Add($"{Pt.bindSources[1].ProcessedNum} {Pt.bindSources[0].Selected}");
                        if (coil) Click("Process/coil list");
                    }
                }
                finally
                {
                    Pt.EnableCheckBox = false;
                    Pt.ProcessOrTotalNoChanged -= edited;
                    Pt.ItemSelectChanged -= ticked;
                }
                // Edit and tick events appear only in the coil pass, while the value 3 and the
                // tick apply in both lists.
                Assert.Equal(new[] { "edit 1", "tick 0 True", "3 True", "3 True" }, seen);
            });
        }
    }
}
