/*
 * Drives the example form's vertical panel: three tabs over the Manager singleton's lists of
 * parts, blank sheets and nested sheets, with buttons, row menus, a sort split button, drag and
 * drop, a find box and the host toolbar named "Host". The tests change the Manager lists directly
 * and read the grids, the summary text box and the lists back. Row-menu items are reached through
 * ExampleFixture.RightClickMenu by their display text. Dialog answers are queued on the fixture
 * before the action that opens them, and host hooks are checked through their console output,
 * which ConsoleOf captures.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using emcam2;
using emcam2.Draw;
using GridCtrlDev.LclCtrl;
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
    /// <summary>The vertical panel (PSTableVer) as the example joins it through EmcamControl.</summary>
    [Collection("Example")]
    public class VerticalPanelTests
    {
        readonly ExampleFixture fx;
        public VerticalPanelTests(ExampleFixture fx) { this.fx = fx; fx.Reset(); }

        /// <summary>
        /// Reaches the panel through the host's details control; the cast throws if TabCtrl is some
        /// other type.
        /// </summary>
        PSTableVer Ver => (PSTableVer)fx.Form.Ver.partSheetDetails1.TabCtrl;
        /// <summary>
        /// Searches all descendants by name; Single throws unless exactly one control matches.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)Ver.Controls.Find(name, true).Single();
        /// <summary>
        /// The tests edit these shared lists directly, and the panel's grids follow them through
        /// their bindings.
        /// </summary>
        static UiBindList<NestPart> Parts => Manager.Instance.PartInfoList;
        static UiBindList<NestPartBoard> Blanks => Manager.Instance.EmptySheetList;
        static UiBindList<NestPartBoard> Sheets => Manager.Instance.SheetInfoList;

        /// <summary>The grid of a tab ("Part", "Empty", "Sheet"), its tab shown as a user clicks it.</summary>
        GridControl Tab(string name)
        {
            // Maps "Part", "Empty" and "Sheet" to page indexes 0, 1 and 2, then returns the grid
            // named after the tab.
            Find<XtraTabControl>("tabControl1").SelectedTabPageIndex = Array.IndexOf(new[] { "Part", "Empty", "Sheet" }, name);
            return Find<GridControl>("gridControl" + name);
        }
        /// <summary>
        /// Counts the rows the view shows after any find filter, which can differ from the list's
        /// count.
        /// </summary>
        int Rows(string name) => ((ColumnView)Find<GridControl>("gridControl" + name).MainView).RowCount;
        void Click(string button) => Find<Button>(button).PerformClick();
        void Host(string item) => fx.Form.Controls.OfType<ToolStrip>().Single(b => b.Name == "Host").Items[item].PerformClick();
        string Info => Find<TextBox>("textBoxInfos").Text;
        /// <summary>
        /// Creates TaskDir/ver if needed and returns the path of name inside it.
        /// </summary>
        string File(string name) => Path.Combine(Directory.CreateDirectory(Path.Combine(fx.TaskDir, "ver")).FullName, name);
        /// <summary>
        /// Joins the names with no separator, such as "ACDE".
        /// </summary>
        static string Names(IEnumerable<NestComInfos> list) => string.Concat(list.Select(p => p.PartBoardName));

        /// <summary>Clicks the check box at the row's left, as a user ticks it.</summary>
        static void Tick(GridControl grid, int row)
        {
            // Both down and up are sent at x 3, inside the check box at the row's left, so the
            // click completes.
            var p = ExampleFixture.PointOfRow(grid, row);
            grid.PerformMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 3, p.Y, 0));
            grid.PerformMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 3, p.Y, 0));
        }

        static void AddParts(string names, uint total = 1)
        {
            // One part per character of names, each 100 by 100 with total copies.
            foreach (var n in names) Parts.Add(new NestPart { PartBoardName = n.ToString(), TotalNum = total, PartBoardLength = 100, PartBoardWidth = 100 });
        }
        static void AddSheets(UiBindList<NestPartBoard> list, string names)
        {
            // IsNested is set only when the list is Sheets, so this one helper fills both the
            // blank and the nested lists.
            foreach (var n in names) list.Add(new NestPartBoard { PartBoardName = n.ToString(), TotalNum = 1, IsNested = list == Sheets });
        }

        /// <summary>Part A (800 by 800, two copies) nested on blank sheet S (1000 by 1000, three copies): one A a sheet.</summary>
        void NestTwoSheets()
        {
            // Two 800-wide parts side by side would need 1600, so only one fits on a 1000 by 1000
            // sheet and the two copies use two sheets.
            Parts.Add(new NestPart { PartBoardName = "A", TotalNum = 2, PartBoardLength = 800, PartBoardWidth = 800 });
            Blanks.Add(new NestPartBoard { PartBoardName = "S", TotalNum = 3, PartBoardLength = 1000, PartBoardWidth = 1000 });
            Host("Nest");
            Assert.Equal(2, Sheets.Count);
        }

        /// <summary>
        /// Restores Console.Out even when act throws, and returns everything act wrote.
        /// </summary>
        static string ConsoleOf(Action act)
        {
            var old = Console.Out;
            var w = new StringWriter();
            Console.SetOut(w);
            try { act(); } finally { Console.SetOut(old); }
            return w.ToString();
        }

        [Fact]
        public void TabsListTheHostListsAndTheSummaryFollowsTheShownTab()
        {
            fx.Run(() =>
            {
                AddParts("AB", 3);
                // A is ticked and B has one processed copy, so both extra figures on the Part tab
                // come out as 1.
                Parts[0].Selected = true;
                Parts[1].ProcessedNum = 1;
                AddSheets(Blanks, "XY");
                AddSheets(Sheets, "ST");
                Sheets[1].TotalNum = 2;
                Sheets[1].Selected = true;

                Tab("Part");
                // Part tab summary: 2 parts, 1 ticked, 1 from B's processed copy, and a total of
                // 3+3 = 6.
                Assert.Equal("零件(2),勾选(1), 排样(1), 总数(6)  ", Info);
                // The sort split button is visible only while the Part tab is shown.
                Assert.True(Find<SplitButton>("splitButton1").Visible);
                Tab("Empty");
                // The Empty tab counts the two blank sheets.
                Assert.Equal("排样: 板材(2)    ", Info);
                Assert.False(Find<SplitButton>("splitButton1").Visible);
                AddParts("C");
                // Adding a part while the Empty tab is shown leaves this summary unchanged; the
                // text follows the shown tab only.
                Assert.Equal("排样: 板材(2)    ", Info);
                Tab("Sheet");
                // Sheet tab summary: 2 sheets, 1 ticked (T), and a total of 1+2 = 3.
                Assert.Equal("排样(2), 勾选(1), 总数(3)   ", Info);
                Assert.False(Find<SplitButton>("splitButton1").Visible);
                Sheets.RemoveAt(0);
                // Removing S updates the summary at once: 1 sheet and a total of 2.
                Assert.Equal("排样(1), 勾选(1), 总数(2)   ", Info);
                Assert.Equal(new[] { 3, 2, 1 }, new[] { Rows("Part"), Rows("Empty"), Rows("Sheet") });
                Tab("Part");
                // Back on the Part tab, C is counted: 3 parts and a total of 3+3+1 = 7.
                Assert.Equal("零件(3),勾选(1), 排样(1), 总数(7)  ", Info);
            });
        }

        [Fact]
        public void SelectionAndDeleteButtonsActOnTheShownTab()
        {
            fx.Run(() =>
            {
                AddParts("AB");
                Parts[0].Selected = true;
                AddSheets(Blanks, "XY");
                AddSheets(Sheets, "ST");
                var tabs = Find<XtraTabControl>("tabControl1");
                // The host item switches the panel to the Empty tab, index 1.
                Host("Show blank sheets");
                Assert.Equal(1, tabs.SelectedTabPageIndex);
                Tick(Find<GridControl>("gridControlEmpty"), 1);
                // With only Y ticked, reversing ticks X and unticks Y.
                Click("button_ReverseSelection");
                Assert.Equal(new[] { true, false }, Blanks.Select(b => b.Selected));
                Click("button_AllSelection");
                Assert.True(Blanks.All(b => b.Selected));
                Click("button_NotAllSelection");
                Assert.DoesNotContain(Blanks, b => b.Selected);
                Tick(Find<GridControl>("gridControlEmpty"), 0);
                Click("button_Delete");
                // All ticks were cleared, then X was ticked and deleted, leaving Y.
                Assert.Equal("Y", Names(Blanks));

                Host("Show nested sheets");
                Assert.Equal(2, tabs.SelectedTabPageIndex);
                Click("button_AllSelection");
                Assert.True(Sheets.All(b => b.Selected));
                Click("button_Delete");
                Assert.Empty(Sheets);
                // Deleting every nested sheet leaves the parts' ticks as they were, because the
                // buttons act on the shown tab only.
                Assert.Equal(new[] { true, false }, Parts.Select(p => p.Selected));
                Host("Show parts");
                Assert.Equal(0, tabs.SelectedTabPageIndex);
            });
        }

        [Fact]
        public void PartMenuDeletesParts()
        {
            fx.Run(() =>
            {
                AddParts("ABCDE");
                var grid = Tab("Part");
                ExampleFixture.DoubleClickRow(grid, 1);
                // Deletes B, which is shown after the double-click. The shown item Guid is then
                // cleared.
                ExampleFixture.RightClickMenu(grid, 1, "仅删除此零件");
                Assert.Equal("ACDE", Names(Parts));
                Assert.Equal(Guid.Empty, fx.Form.Nesting.Document.ShowModel.ShowItemGuid);
                // After B's removal rows 0 and 1 are A and C, so deleting the ticked parts leaves
                // D and E.
                Tick(grid, 0);
                Tick(grid, 1);
                ExampleFixture.RightClickMenu(grid, 0, "删除勾选零件");
                Assert.Equal("DE", Names(Parts));
                ExampleFixture.RightClickMenu(grid, 0, "删除所有零件");
                Assert.Empty(Parts);
            });
        }

        [Fact]
        public void PartMenuSavesAndImportsParts()
        {
            fx.Run(() =>
            {
                AddParts("ABC", 2);
                // B is fully processed, 2 of 2.
                Parts[1].ProcessedNum = 2;
                var grid = Tab("Part");
                fx.AnswerFileDialog(File("one.nsp"));
                ExampleFixture.RightClickMenu(grid, 1, "仅保存此零件");
                fx.AnswerFileDialog(File("one.nsp"));
                ExampleFixture.RightClickMenu(grid, 0, "导入零件");
                // Saving row 1 (B) and importing it appends a new B.
                Assert.Equal("ABCB", Names(Parts));
                // The new B has surplus 2: the processed count is not carried into the saved part.
                Assert.Equal(2u, Parts[3].SurplusNum);

                // With both Bs fully processed, only A and C are unnested, so only they are saved
                // and imported.
                Parts[3].ProcessedNum = 2;
                fx.AnswerFileDialog(File("rest.nsp"));
                ExampleFixture.RightClickMenu(grid, 0, "保存未排样零件");
                fx.AnswerFileDialog(File("rest.nsp"));
                Host("Import parts");
                Assert.Equal("ABCBAC", Names(Parts));
                // The imported A gets a Guid that differs from the original A's.
                Assert.NotEqual(Parts[0].Guid, Parts[4].Guid);
            });
        }

        [Fact]
        public void PartMenuChangesCountsThroughTheDialog()
        {
            fx.Run(() =>
            {
                AddParts("ABC", 3);
                var grid = Tab("Part");
                void Change(int row, string item, MdfyNumSty sty, int n, DialogResult answer = DialogResult.OK)
                {
                    // Queues the answer for the next dialog: it sets the strategy and number and
                    // closes with answer. The item is then picked from the row's count submenu.
                    fx.AnswerNextDialog(f =>
                    {
                        ((ComboBox)f.Controls["strategy"]).SelectedItem = sty;
                        ((NumericUpDown)f.Controls["number"]).Value = n;
                        f.DialogResult = answer;
                    });
                    ExampleFixture.RightClickMenu(grid, row, "修改零件数/" + item);
                }
                ExampleFixture.ClickRow(grid, 0, MouseButtons.Right);
                // With no part ticked, the submenu's item for ticked parts is disabled. The menu
                // is closed so that later steps open their own.
                Assert.False(((ToolStripMenuItem)ContextMenuStripBase.LastOpened.Items["修改零件数"]).DropDownItems["勾选零件"].Enabled);
                ContextMenuStripBase.LastOpened.Close();

                Change(1, "当前零件", MdfyNumSty.Set, 5);
                Tick(grid, 2);
                // Set makes B 5; Plus 2 on the ticked C takes it from 3 to 5.
                Change(0, "勾选零件", MdfyNumSty.Plus, 2);
                Assert.Equal(new uint[] { 3, 5, 5 }, Parts.Select(p => p.TotalNum));
                Change(0, "所有零件", MdfyNumSty.Times, 2, DialogResult.Cancel);
                Change(0, "所有零件", MdfyNumSty.Times, 2);
                // The cancelled dialog changes nothing. Times 2 on all parts then doubles 3, 5, 5
                // to 6, 10, 10.
                Assert.Equal(new uint[] { 6, 10, 10 }, Parts.Select(p => p.TotalNum));
            });
        }

        [Fact]
        public void SheetMenuDeleteReturnsTheStock()
        {
            fx.Run(() =>
            {
                NestTwoSheets();
                NestPart a = Parts[0];
                NestPartBoard s = Blanks[0];
                var grid = Tab("Sheet");
                // Deleting the first sheet gives its A back (surplus 0 to 1) and one use of S back
                // (processed 2 to 1).
                ExampleFixture.RightClickMenu(grid, 0, "删除");
                Assert.Equal((1, 1u, 1u), (Sheets.Count, a.SurplusNum, s.ProcessedNum));

                // Nesting again places the free A on a new sheet, so the grid holds two sheets
                // before the ticked one is deleted.
                Host("Nest");
                Tick(grid, 1);
                ExampleFixture.RightClickMenu(grid, 0, "删除勾选结果");
                // Deleting the ticked sheet returns the same counts as the single delete.
                Assert.Equal((1, 1u, 1u), (Sheets.Count, a.SurplusNum, s.ProcessedNum));
                ExampleFixture.RightClickMenu(grid, 0, "清除全部结果");
                // Clearing everything returns all stock: A's surplus is 2 and S's processed count
                // is 0.
                Assert.Equal((0, 2u, 0u), (Sheets.Count, a.SurplusNum, s.ProcessedNum));
            });
        }

        [Fact]
        public void SheetDeleteReturnsOnlyPendingCopiesCountingCommonGroups()
        {
            fx.Run(() =>
            {
                AddParts("AB", 10);
                // A and B each have 10 copies with 8 processed, so each starts with surplus 2.
                foreach (var p in Parts) p.ProcessedNum = 8;
                AddSheets(Blanks, "S");
                Blanks[0].TotalNum = 9;
                Blanks[0].ProcessedNum = 5;
                AddSheets(Sheets, "MN");
                var m = Sheets[0];
                m.TotalNum = 3;
                m.ProcessedNum = 1;
                // Links M to blank S, so deleting M gives uses of S back.
                m.Guid_00 = Blanks[0].Guid_00;
                m.BasePartBoard.Shapes.Add(new xPart("a") { Guid = Parts[0].Guid });
                // Group g lists A, an empty Guid and B as edges; the Normal part n lists B.
                m.BasePartBoard.Shapes.Add(new xPart("g") { PartType = (int)PartType.Common, EdgeGuids = new List<Guid> { Parts[0].Guid, Guid.Empty, Parts[1].Guid } });
                m.BasePartBoard.Shapes.Add(new xPart("n") { PartType = (int)PartType.Normal, EdgeGuids = new List<Guid> { Parts[1].Guid } });

                var grid = Tab("Sheet");
                ExampleFixture.RightClickMenu(grid, 0, "删除");
                // Only M's two pending copies (3 total minus 1 processed) come back. A gets 2 per
                // copy (part a plus its edge in g): 2+4 = 6. B gets 1 per copy from g: 2+2 = 4.
                // The empty Guid and the Normal part n add nothing.
                Assert.Equal(new uint[] { 6, 4 }, Parts.Select(p => p.SurplusNum));
                // S's processed count drops by the same two copies, from 5 to 3.
                Assert.Equal(3u, Blanks[0].ProcessedNum);
                ExampleFixture.RightClickMenu(grid, 0, "删除");
                // Deleting N, the last sheet, which had nothing added to it, resets both parts to
                // surplus 10 and S to 0.
                Assert.Equal(new uint[] { 10, 10 }, Parts.Select(p => p.SurplusNum));
                Assert.Equal(0u, Blanks[0].ProcessedNum);
            });
        }

        [Fact]
        public void SheetMenuSavesImportsReportsAndClearsTheProcessedCount()
        {
            fx.Run(() =>
            {
                NestTwoSheets();
                var grid = Tab("Sheet");
                fx.AnswerFileDialog(File("sheets.nsp"));
                ExampleFixture.RightClickMenu(grid, 0, "另存为文件");
                ExampleFixture.RightClickMenu(grid, 0, "清除全部结果");
                // Clearing all sheets returns both copies of A.
                Assert.Equal(2u, Parts[0].SurplusNum);
                fx.AnswerFileDialog(File("sheets.nsp"));
                ExampleFixture.RightClickMenu(grid, -1, "导入");
                Assert.Equal(2, Sheets.Count);
                // Importing the saved sheets takes the stock again: A's surplus is 0 and S's
                // processed count is 2.
                Assert.Equal((0u, 2u), (Parts[0].SurplusNum, Blanks[0].ProcessedNum));

                Sheets[1].ProcessedNum = 1;
                ExampleFixture.RightClickMenu(grid, 1, "清空已加工数量");
                Assert.Equal(0u, Sheets[1].ProcessedNum);
                // The report items are checked by the hook trace lines they write to the console.
                Assert.Contains("Nesting.Report(Main)", ConsoleOf(() => ExampleFixture.RightClickMenu(grid, 0, "生成报告")));
                Assert.Contains("Nesting.SetNestInfos()", ConsoleOf(() => ExampleFixture.RightClickMenu(grid, 0, "报告信息")));
            });
        }

        [Fact]
        public void BlankSheetMenuDeletesSavesAndImports()
        {
            fx.Run(() =>
            {
                AddSheets(Blanks, "XYZ");
                var grid = Tab("Empty");
                // Delete on row 0 removes X. Ticking row 1, now Z, and deleting the ticked rows
                // leaves Y.
                ExampleFixture.RightClickMenu(grid, 0, "删除");
                Tick(grid, 1);
                ExampleFixture.RightClickMenu(grid, 0, "删除勾选结果");
                Assert.Equal("Y", Names(Blanks));
                fx.AnswerFileDialog(File("blanks.nsp"));
                ExampleFixture.RightClickMenu(grid, 0, "另存为文件");
                ExampleFixture.RightClickMenu(grid, 0, "清除全部结果");
                // Clearing all empties the list; the saved file holds Y alone.
                Assert.Empty(Blanks);
                fx.AnswerFileDialog(File("blanks.nsp"));
                ExampleFixture.RightClickMenu(grid, -1, "导入");
                Assert.Equal("Y", Names(Blanks));
            });
        }

        [Fact]
        public void SheetAndBlankMenusMoveRows()
        {
            fx.Run(() =>
            {
                // The same steps run on the Empty and Sheet tabs, each with the list its grid
                // binds.
                foreach (var (tab, list) in new[] { ("Empty", Blanks), ("Sheet", Sheets) })
                {
                    AddSheets(list, "ABCD");
                    var grid = Tab(tab);
                    ExampleFixture.ClickRow(grid, 0, MouseButtons.Right);
                    // On row 0 the move-forward item is hidden.
                    Assert.False(ContextMenuStripBase.LastOpened.Items["向前移动"].Available);
                    ContextMenuStripBase.LastOpened.Close();
                    ExampleFixture.RightClickMenu(grid, 2, "向前移动");
                    Assert.Equal("ACBD", Names(list));
                    ExampleFixture.RightClickMenu(grid, 3, "移动到最前");
                    Assert.Equal("DACB", Names(list));
                    ExampleFixture.RightClickMenu(grid, 0, "向后移动");
                    Assert.Equal("ADCB", Names(list));
                    ExampleFixture.RightClickMenu(grid, 1, "移动到最后");
                    // Moves traced: row 2 forward gives ACBD, row 3 to the front gives DACB, row 0
                    // back gives ADCB, and row 1 to the end gives ACBD.
                    Assert.Equal("ACBD", Names(list));
                }
            });
        }

        [Fact]
        public void SortButtonAndMenuSortParts()
        {
            fx.Run(() =>
            {
                AddParts("CAB");
                // Lengths are C 50, A 100 and B 300 at width 100, so the areas are 5000, 10000 and
                // 30000.
                Parts[0].PartBoardLength = 50;
                Parts[2].PartBoardLength = 300;
                Tab("Part");
                var btn = Find<SplitButton>("splitButton1");
                btn.ContextMenuStrip.Items["PartBoardName"].PerformClick();
                // Picking the name key sorts A to C, and the button text changes to offer the
                // other direction.
                Assert.Equal(("ABC", "降序"), (Names(Parts), btn.Text));
                btn.PerformClick();
                // Clicking the button reverses the order and flips its text back.
                Assert.Equal(("CBA", "升序"), (Names(Parts), btn.Text));
                btn.ContextMenuStrip.Items["Area"].PerformClick();
                // The area key sorts in the direction the button now offers: C, A, B by rising
                // area.
                Assert.Equal("CAB", Names(Parts));
                btn.PerformClick();
                Assert.Equal("BAC", Names(Parts));

                btn.ContextMenuStrip.Show(btn, 0, btn.Height);
                var ticked = btn.ContextMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Image != null).Select(i => i.Name);
                btn.ContextMenuStrip.Close();
                // Only the current key, Area, carries an image in the menu while it is open.
                Assert.Equal(new[] { "Area" }, ticked);
            });
        }

        [Fact]
        public void DraggingARowOntoAnotherReordersTheList()
        {
            fx.Run(() =>
            {
                AddParts("ABCD");
                var grid = Tab("Part");
                void Drag(int from, int to)
                {
                    var p = grid.PointToScreen(ExampleFixture.PointOfRow(grid, to));
                    // The panel takes a Nesting.DragItem naming the source list and index, dropped
                    // at the screen point of the target row.
                    var data = new DataObject(new Nesting.DragItem { BindingList = Parts, DragIndex = from });
                    grid.PerformDragDrop(new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
                }
                Drag(0, 2);
                Assert.Equal("BCAD", Names(Parts));
                Drag(3, 0);
                Assert.Equal("BDCA", Names(Parts));
            });
        }

        [Fact]
        public void DoubleClickShowsTheItemInRedAndTheBaseMapButtonClearsIt()
        {
            fx.Run(() =>
            {
                AddParts("ABC");
                var grid = Tab("Part");
                int RedPixels()
                {
                    using (var bmp = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
                        int n = 0;
                        for (int x = 0; x < bmp.Width; x++)
                            for (int y = 0; y < bmp.Height; y++)
                            {
                                var c = bmp.GetPixel(x, y);
                                // Counts strong red pixels: red above 200, with green and blue
                                // below 80.
                                if (c.R > 200 && c.G < 80 && c.B < 80) n++;
                            }
                        return n;
                    }
                }
                Assert.Equal(0, RedPixels());
                ExampleFixture.DoubleClickRow(grid, 1);
                var model = fx.Form.Nesting.Document.ShowModel;
                // Double-clicking a part shows it as a nest result and paints its row red.
                Assert.Equal((Parts[1].Guid, eShowModel.eNestResult), (model.ShowItemGuid, model.eShowModel));
                Assert.NotEqual(0, RedPixels());
                // The base map button clears the shown Guid and the red row with it.
                Click("button_Basemap");
                Assert.Equal(Guid.Empty, model.ShowItemGuid);
                Assert.Equal(0, RedPixels());

                AddSheets(Sheets, "ST");
                ExampleFixture.DoubleClickRow(Tab("Sheet"), 1);
                // A nested sheet is shown in detail mode instead.
                Assert.Equal((Sheets[1].Guid, eShowModel.eNestDetail), (model.ShowItemGuid, model.eShowModel));
            });
        }

        [Fact]
        public void FindBoxFiltersPartsByName()
        {
            fx.Run(() =>
            {
                // "ab" adds two parts, a and b.
                AddParts("ab", 2);
                Parts.Add(new NestPart { PartBoardName = "Bolt", TotalNum = 2 });
                var box = Tab("Part").Controls.Find("FindBox", true).Single();
                try
                {
                    box.Text = "B";
                    // "B" matches both b and Bolt, so the match ignores case.
                    Assert.Equal(2, Rows("Part"));
                    Click("button_AllSelection");
                    // Select-all ticks only the rows the filter shows.
                    Assert.Equal(new[] { false, true, true }, Parts.Select(p => p.Selected));
                    box.Text = "2";
                    // "2" matches no name, although each part's total is 2; the filter reads names
                    // only.
                    Assert.Equal(0, Rows("Part"));
                }
                finally { box.Text = ""; }
                Assert.Equal(3, Rows("Part"));
            });
        }

        [Fact]
        public void NestButtonFillsTheNestedSheetTab()
        {
            fx.Run(() =>
            {
                AddParts("AB", 2);
                AddSheets(Blanks, "S");
                Blanks[0].PartBoardLength = Blanks[0].PartBoardWidth = 1000;
                Tab("Part");
                Click("button_Casing");
                Assert.Equal(1, Rows("Sheet"));
                // Four 100 by 100 copies fit on one 1000 by 1000 sheet: 4 parts on it, A's surplus
                // drops to 0, and S is used once.
                Assert.Equal((4, 0u, 1u), (Sheets[0].PartsCnt, Parts[0].SurplusNum, Blanks[0].ProcessedNum));
            });
        }

        [Fact]
        public void CollapseButtonAndHostCollapseFollowOneState()
        {
            fx.Run(() =>
            {
                var host = fx.Form.Ver;
                Assert.False(host.PartSheetDetailsCollapsed);
                Click("btnCollpase");
                // The panel button and the host item toggle the same collapsed state.
                Assert.True(host.PartSheetDetailsCollapsed);
                Host("Collapse");
                Assert.False(host.PartSheetDetailsCollapsed);
            });
        }

        [Fact]
        public void HostEventsReachThePanel()
        {
            fx.Run(() =>
            {
                AddSheets(Sheets, "ST");
                var grid = Tab("Sheet");
                Host("Complete sheet");
                // Completing a sheet counts the focused row 0 as processed once, moves the focus
                // to row 1 and shows that sheet.
                Assert.Equal(1u, Sheets[0].ProcessedNum);
                Assert.Equal(1, grid.MainView is ColumnView v ? v.FocusedRowHandle : -1);
                Assert.Equal(Sheets[1].Guid, fx.Form.Nesting.Document.ShowModel.ShowItemGuid);

                // The host refreshes its lists after a nest: a part put in silently (same count) then shows.
                AddParts("AB");
                var box = Tab("Part").Controls.Find("FindBox", true).Single();
                try
                {
                    box.Text = "A";
                    // Replaces B with A2 without raising list events, so the grid is not told of
                    // it.
                    Parts.RaiseListChangedEvents = false;
                    Parts[1] = new NestPart { PartBoardName = "A2" };
                    Parts.RaiseListChangedEvents = true;
                    Host("Nest");
                    // After the host's Nest refresh, the "A" filter shows both A and A2.
                    Assert.Equal(2, Rows("Part"));
                }
                finally { box.Text = ""; }

                try
                {
                    Host("Nest functions on/off");
                    // With nest functions off, the nest button and the import-parts menu item are
                    // hidden.
                    Assert.False(Find<Button>("button_Casing").Visible);
                    ExampleFixture.ClickRow(Find<GridControl>("gridControlPart"), 0, MouseButtons.Right);
                    Assert.False(ContextMenuStripBase.LastOpened.Items["导入零件"].Available);
                    ContextMenuStripBase.LastOpened.Close();
                    // Turning the Manager lists off disables the whole panel.
                    Nesting.myParam.EnableManagerInstanceList(false);
                    Assert.False(Ver.Enabled);
                }
                finally
                {
                    // Both switches are turned back on even if a step throws, because the form is
                    // shared.
                    Host("Nest functions on/off");
                    Nesting.myParam.EnableManagerInstanceList(true);
                }
                Assert.True(Find<Button>("button_Casing").Visible);
                Assert.True(Ver.Enabled);
            });
        }

        [Fact]
        public void LanguageChangeRetranslatesTheTabs()
        {
            fx.Run(() =>
            {
                Host("Language");
                // After the host's language switch, the three tab pages carry these texts.
                Assert.Equal(new[] { "零件列表", "空白板材列表", "板材列表" }, Find<XtraTabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
            });
        }

        [Fact]
        public void DarkStyleRecoloursThePanelAndRedrawsThumbnails()
        {
            fx.Run(() =>
            {
                AddParts("A");
                var image = Parts[0].PartImageBoard;
                Host("Dark/normal");
                try
                {
                    var info = Find<TextBox>("textBoxInfos");
                    // The dark style paints the summary box and the host panel black with
                    // WhiteSmoke text.
                    Assert.Equal((Color.Black, Color.WhiteSmoke, Color.Black, Color.WhiteSmoke), (info.BackColor, info.ForeColor, fx.Form.Ver.BackColor, fx.Form.Ver.ForeColor));
                    // The thumbnails are redrawn, so the part holds a new image.
                    Assert.NotSame(image, Parts[0].PartImageBoard);
                    Assert.False(Nesting.myParam.KeepOriginalClrForPly);
                }
                finally { Host("Dark/normal"); }
                Assert.Equal(Color.WhiteSmoke, Find<TextBox>("textBoxInfos").BackColor);
            });
        }
    }
}
