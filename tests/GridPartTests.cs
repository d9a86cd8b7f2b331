/*
 * Drives the part panel through its own grid, toolbar buttons and right-click menu, and checks the
 * host's part list afterwards. The constructor empties the host lists through the fixture, so the
 * rows each test adds start at handle 0 in the order given. A modal dialog is answered before the
 * click that opens it, because that click blocks until the dialog closes; the fixture's timer then
 * fills in and closes the dialog. Tick, EditCell and MenuAt are internal so that the sheet tests
 * can reuse them on their own grids.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using emcam2;
using emcam2.Draw;
using GridCtrlDev.Ver2;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GridCtrlDev.Tests
{
    /// <summary>The Ver2 part panel (GridPart) as the example joins it with SetNesting.</summary>
    [Collection("Example")]
    public class GridPartTests
    {
        readonly ExampleFixture fx;
        public GridPartTests(ExampleFixture fx) { this.fx = fx; fx.Reset(); }

        GridPart Panel => fx.Form.GridPart;
        /// <summary>
        /// Controls.Find searches nested controls, and Single makes the helper fail loudly if the
        /// name is missing or appears twice.
        /// </summary>
        GridControl Grid => (GridControl)Panel.Controls.Find("gridControlPart", true).Single();
        static UiBindList<NestPart> Parts => Manager.Instance.PartInfoList;
        // Toolbar order: import, delete ticked, select, sort, base map.
        DropDownButton Btn(int i) => (DropDownButton)Panel.Controls.Find("flowLayoutPanel1", true).Single().Controls[i];
        /// <summary>
        /// The toolbar buttons' drop-down menus are DXPopupMenus, so an item index is its position
        /// in that menu.
        /// </summary>
        DXMenuItem Item(int btn, int i) => ((DXPopupMenu)Btn(btn).DropDownControl).Items[i];
        static string Names() => string.Join(",", Parts.Select(p => p.PartBoardName));

        /// <summary>
        /// Returns the new parts in argument order, so a caller can keep a reference for later
        /// assertions on their counts.
        /// </summary>
        static NestPart[] Add(params (string name, uint total, uint processed)[] items)
        {
            var parts = items.Select(t => new NestPart { PartBoardName = t.name, TotalNum = t.total, ProcessedNum = t.processed }).ToArray();
            foreach (var p in parts) Parts.Add(p);
            return parts;
        }

        /// <summary>Presses the check-box selector at the row's left.</summary>
        internal static void Tick(GridControl grid, int row)
        {
            // Presses at x = 3, at the row's height, where the check-box selector sits left of the
            // cells. A press alone is enough to toggle the tick.
            var p = new Point(3, ExampleFixture.PointOfRow(grid, row).Y);
            grid.PerformMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        /// <summary>Presses a row's cell of the given field; gives the in-place editor that opens, or null.</summary>
        internal static Control EditCell(GridControl grid, int row, string field)
        {
            // Scans from x = 20 to stay clear of the selector. The first point whose hit test
            // gives both the row and the column is pressed.
            for (int y = 1; y < grid.Height; y++)
                for (int x = 20; x < grid.Width; x += 4)
                {
                    var hit = grid.MainView.CalcHitInfo(new Point(x, y));
                    if (hit.RowHandle != row || hit.Column?.FieldName != field) continue;
                    // Any control that appears after the press is taken to be the in-place editor.
                    // Null means the cell opened no editor, which the sheet tests use to show that
                    // a column is read-only.
                    var before = grid.Controls.Cast<Control>().ToList();
                    grid.PerformMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                    return grid.Controls.Cast<Control>().SingleOrDefault(c => !before.Contains(c));
                }
            throw new InvalidOperationException(field + " is not shown");
        }

        /// <summary>The menu a right click at the row opens (closed again), to read its items.</summary>
        internal static ToolStripItemCollection MenuAt(GridControl grid, int row)
        {
            // Right-clicking builds and shows the menu for that row. Closing it straight away
            // still leaves its items readable, with their Available and Enabled states.
            ExampleFixture.ClickRow(grid, row, MouseButtons.Right);
            ContextMenuStripBase.LastOpened.Close();
            return ContextMenuStripBase.LastOpened.Items;
        }

        [Fact]
        public void ListShowsPartsAndCountersLine()
        {
            fx.Run(() =>
            {
                // A is ticked at row 1? No: row 1 is B. Totals 5 + 3 give 总数(8). The expected line
                // must match character by character, including its two trailing spaces.
                Add(("A", 5, 2), ("B", 3, 0));
                Tick(Grid, 1);
                Assert.Equal(2, ((ColumnView)Grid.MainView).RowCount);
                Assert.Equal("零件(2),勾选(1), 排样(2), 总数(8)  ", Panel.Controls.Find("lblInfos", true).Single().Text);
            });
        }

        [Fact]
        public void ToolbarImportsFromFileAndStandardShape()
        {
            fx.Run(() =>
            {
                // The G-code traces a closed 40 by 30 rectangle. The imported part is expected to
                // take the file's name without its extension.
                var nc = Path.Combine(fx.TaskDir, "square.nc");
                File.WriteAllText(nc, "G0 X0 Y0\nG1 X40 Y0\nG1 X40 Y30\nG1 X0 Y30\nG1 X0 Y0\n");
                fx.AnswerFileDialog(nc);
                // Item 0 imports the file named in the answered dialog. Item 1 adds a standard
                // shape without asking, so only one dialog answer is queued.
                Item(0, 0).PerformClick();
                Item(0, 1).PerformClick();
                Assert.Equal("square,矩形", Names());
            });
        }

        [Fact]
        public void DeleteTickedIsEnabledOnlyWithATickedRow()
        {
            fx.Run(() =>
            {
                Add(("A", 1, 0), ("B", 1, 0), ("C", 1, 0));
                // The delete button follows the ticks: it is disabled with none ticked, enabled
                // after one tick, and disabled again once the ticked row is gone.
                Assert.False(Btn(1).Enabled);
                Tick(Grid, 1);
                Assert.True(Btn(1).Enabled);
                Btn(1).PerformClick();
                Assert.Equal("A,C", Names());
                Assert.False(Btn(1).Enabled);
            });
        }

        [Fact]
        public void SelectMenuTicksAllNoneReverseUnusedFinishedPartly()
        {
            fx.Run(() =>
            {
                // Counts are (total, processed): unused 4/0, finished 2/2, partly 4/1 and zero
                // 0/0. Each menu item replaces the ticks rather than adding to them.
                Add(("unused", 4, 0), ("finished", 2, 2), ("partly", 4, 1), ("zero", 0, 0));
                string Ticked(int item) { Item(2, item).PerformClick(); return string.Join(",", Parts.Where(p => p.Selected).Select(p => p.PartBoardName)); }
                Assert.Equal("unused,finished,partly,zero", Ticked(0));
                Assert.Equal("", Ticked(1));
                Parts[0].Selected = true;
                // Reverse flips each tick, so with only "unused" ticked the other three become
                // ticked.
                Assert.Equal("finished,partly,zero", Ticked(2));
                // Item 3 picks processed = 0, which catches "zero" too. Item 4 picks processed >=
                // total, so 0/0 also counts as finished. Item 5 picks only 0 < processed < total.
                Assert.Equal("unused,zero", Ticked(3));
                Assert.Equal("finished,zero", Ticked(4));
                Assert.Equal("partly", Ticked(5));
            });
        }

        [Fact]
        public void SortFaceReSortsTheOtherWayAndMenuPicksTheKey()
        {
            fx.Run(() =>
            {
                Add(("B", 3, 0), ("A", 1, 0), ("C", 2, 0));
                // Sorting by name first makes the list A,B,C and sets the direction to ascending.
                // Clicking the button's face then reverses it to C,B,A.
                Manager.Instance.SortByProperty(Parts, "PartBoardName", ListSortDirection.Ascending);
                Btn(3).PerformClick();
                Assert.Equal("C,B,A", Names());
                // Item 2 orders by total. The expected B,C,A is totals 3,2,1, descending, so the
                // key change keeps the direction the face last set. The next face click flips it
                // to 1,2,3.
                Item(3, 2).PerformClick();
                Assert.Equal("B,C,A", Names());
                Btn(3).PerformClick();
                Assert.Equal("A,C,B", Names());
            });
        }

        [Fact]
        public void BaseMapGoesBackToTheDrawing()
        {
            fx.Run(() =>
            {
                var a = Add(("A", 1, 0))[0];
                // Shows part A first, so the base-map button has a shown part to leave. Guid.Empty
                // afterwards means nothing is shown.
                fx.Form.Nesting.Document.ShowModel.SetShowModel(a);
                Btn(4).PerformClick();
                Assert.Equal(Guid.Empty, fx.Form.Nesting.Document.ShowModel.ShowItemGuid);
            });
        }

        [Fact]
        public void FindBoxFiltersByName()
        {
            fx.Run(() =>
            {
                Add(("Bracket", 1, 0), ("Plate", 1, 0), ("Frame", 1, 0));
                var box = Grid.Controls.Find("FindBox", true).Single();
                // "RA" matches Bracket and Frame but not Plate, so the find box ignores case and
                // matches inside the name.
                box.Text = "RA";
                var view = (ColumnView)Grid.MainView;
                Assert.Equal(new[] { "Bracket", "Frame" }, Enumerable.Range(0, view.RowCount).Select(h => ((NestPart)view.GetRow(h)).PartBoardName));
                // Select acts on the rows found only.
                Item(2, 0).PerformClick();
                // Clearing the filter brings all three rows back. Plate stays unticked because
                // Select All only touched the rows that were found.
                box.Text = "";
                Assert.Equal(3, view.RowCount);
                Assert.Equal(new[] { true, false, true }, Parts.Select(p => p.Selected));
            });
        }

        [Fact]
        public void MenuDeletesThisTickedAndAll()
        {
            fx.Run(() =>
            {
                var a = Add(("A", 1, 0), ("B", 1, 0), ("C", 1, 0), ("D", 1, 0))[0];
                // A is shown before it is deleted. The assertions after the deletion check that
                // removing the shown part also clears what is shown.
                fx.Form.Nesting.Document.ShowModel.SetShowModel(a);
                ExampleFixture.RightClickMenu(Grid, 0, "仅删除此零件");
                Assert.Equal("B,C,D", Names());
                Assert.Equal(Guid.Empty, fx.Form.Nesting.Document.ShowModel.ShowItemGuid);
                Parts[1].Selected = true;
                // Row 0 is now B, but only the ticked C is removed. "Delete all" then ignores the
                // row clicked.
                ExampleFixture.RightClickMenu(Grid, 0, "删除勾选零件");
                Assert.Equal("B,D", Names());
                ExampleFixture.RightClickMenu(Grid, 0, "删除所有零件");
                Assert.Empty(Parts);
            });
        }

        [Fact]
        public void MenuSavesThisAndUnnestedAndImportsThemBack()
        {
            fx.Run(() =>
            {
                // Counts are (total, processed): A 3/0, B 2/2 and C 4/1. Row 1 is B.
                Add(("A", 3, 0), ("B", 2, 2), ("C", 4, 1));
                string one = Path.Combine(fx.TaskDir, "one.nsp"), rest = Path.Combine(fx.TaskDir, "rest.nsp");
                fx.AnswerFileDialog(one);
                ExampleFixture.RightClickMenu(Grid, 1, "仅保存此零件");
                fx.AnswerFileDialog(rest);
                // The re-import gives B,A,C. So "rest.nsp" held A and C, the parts not fully
                // processed, while the fully processed B was left out.
                ExampleFixture.RightClickMenu(Grid, 1, "保存未排样零件");
                Parts.Clear();
                // Two paths are typed as quoted names. Row -1 is a point below the rows, where the
                // import item is still offered. The files are read in the order given.
                fx.AnswerFileDialog(one, rest);
                ExampleFixture.RightClickMenu(Grid, -1, "导入零件");
                Assert.Equal("B,A,C", Names());
                Assert.Equal(new uint[] { 2, 3, 4 }, Parts.Select(p => p.TotalNum));
            });
        }

        [Fact]
        public void MenuChangesCountOfThisTickedAndAll()
        {
            fx.Run(() =>
            {
                Add(("A", 2, 0), ("B", 3, 0), ("C", 4, 0));
                // The dialog's combo box and number box are found by the names its constructor
                // gives them. Setting them fires the handlers that copy the values into the
                // dialog's fields.
                void Answer(MdfyNumSty sty, int n) => fx.AnswerNextDialog(f =>
                {
                    ((ComboBox)f.Controls["strategy"]).SelectedItem = sty;
                    ((NumericUpDown)f.Controls["number"]).Value = n;
                    f.DialogResult = DialogResult.OK;
                });
                // Starting from A 2, B 3 and C 4: Set 7 on row 1 gives B 7; Plus 1 on the ticked C
                // gives 5; Times 2 on all gives 4, 14 and 10.
                Answer(MdfyNumSty.Set, 7);
                ExampleFixture.RightClickMenu(Grid, 1, "修改零件数/当前零件");
                Parts[2].Selected = true;
                Answer(MdfyNumSty.Plus, 1);
                ExampleFixture.RightClickMenu(Grid, 0, "修改零件数/勾选零件");
                Answer(MdfyNumSty.Times, 2);
                ExampleFixture.RightClickMenu(Grid, 0, "修改零件数/所有零件");
                Assert.Equal(new uint[] { 4, 14, 10 }, Parts.Select(p => p.TotalNum));
                // Cancel leaves every total unchanged, so the count is applied only when the
                // dialog returns OK.
                fx.AnswerNextDialog(f => f.DialogResult = DialogResult.Cancel);
                ExampleFixture.RightClickMenu(Grid, 0, "修改零件数/所有零件");
                Assert.Equal(new uint[] { 4, 14, 10 }, Parts.Select(p => p.TotalNum));
                // Below the rows the row items are hidden and "this part" is disabled.
                var menu = MenuAt(Grid, -1);
                Assert.Equal((false, false, false), (menu["仅删除此零件"].Available, menu["仅保存此零件"].Available, ((ToolStripMenuItem)menu["修改零件数"]).DropDownItems["当前零件"].Enabled));
            });
        }

        [Fact]
        public void DoubleClickShowsThePart()
        {
            fx.Run(() =>
            {
                var b = Add(("A", 1, 0), ("B", 1, 0))[1];
                // A double click shows B by its Guid and loads its base part board into the
                // document as the current part.
                ExampleFixture.DoubleClickRow(Grid, 1);
                Assert.Equal(b.Guid, fx.Form.Nesting.Document.ShowModel.ShowItemGuid);
                Assert.Same(b.BasePartBoard, fx.Form.Nesting.Document.EmPart);
            });
        }

        [Fact]
        public void DragReordersTheParts()
        {
            fx.Run(() =>
            {
                Add(("A", 1, 0), ("B", 1, 0), ("C", 1, 0), ("D", 1, 0));
                // The drop point is converted to screen coordinates, because DragEventArgs carries
                // X and Y in screen coordinates.
                var to = Grid.PointToScreen(ExampleFixture.PointOfRow(Grid, 2));
                var drag = new Nesting.DragItem { BindingList = Parts, DragIndex = 0 };
                // DragIndex 0 (A) dropped on row 2 removes A and reinserts it at index 2: A,B,C,D
                // becomes B,C,A,D.
                Grid.PerformDragDrop(new DragEventArgs(new DataObject(drag), 0, to.X, to.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal("B,C,A,D", Names());
                // Bound again, as the host may: the drop still moves the part once.
                Panel.SetNesting(fx.Form.Nesting);
                // The same drag now moves B, the item at index 0. C,A,B,D shows it moved once, so
                // binding the panel again did not leave a second drop handler.
                Grid.PerformDragDrop(new DragEventArgs(new DataObject(drag), 0, to.X, to.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal("C,A,B,D", Names());
            });
        }

        [Fact]
        public void GridEditsTotalCommonEdgeAndGridFit()
        {
            fx.Run(() =>
            {
                var a = Add(("A", 5, 2))[0];
                ((NumericUpDown)EditCell(Grid, 0, "TotalNum")).Value = 9;
                var ce = (ComboBox)EditCell(Grid, 0, "CommEdgeType");
                ce.SelectedIndex = 1;
                var gf = (ComboBox)EditCell(Grid, 0, "PartFitType");
                gf.SelectedIndex = 2;
                Assert.Equal((9u, 7u), (a.TotalNum, a.SurplusNum));
                Assert.Equal((CommEdgeType.Common, PartFitType.Exact), (a.CommEdgeType, a.PartFitType));
            });
        }
    }
}
