/*
 * Drives the nested-sheet panel and the blank-sheet dialog it opens, and checks the host's sheet,
 * part and blank-sheet lists afterwards. Deleting or clearing sheets gives stock back. The
 * processed counts of the parts placed on a sheet and of its blank sheet drop, while the sheet
 * list itself shrinks. The grid and toolbar helpers take a control, so the same lookups work on
 * the panel and on the dialog form. Dialogs are answered through the fixture before the click that
 * opens them.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using emcam2;
using emcam2.Draw;
using ShapeReadWrite;
using GridCtrlDev.Ver2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GridCtrlDev.Tests
{
    /// <summary>The Ver2 nested-sheet panel (GridSheet) and its blank-sheet dialog, as the example joins it.</summary>
    [Collection("Example")]
    public class GridSheetTests
    {
        readonly ExampleFixture fx;
        public GridSheetTests(ExampleFixture fx) { this.fx = fx; fx.Reset(); }

        GridSheet Panel => fx.Form.GridSheet;
        /// <summary>
        /// Takes any container, so the same lookup finds the grid inside the modal blank-sheet
        /// dialog.
        /// </summary>
        static GridControl GridOf(Control p) => (GridControl)p.Controls.Find("gridControlSheet", true).Single();
        GridControl Grid => GridOf(Panel);
        static UiBindList<NestPartBoard> Sheets => Manager.Instance.SheetInfoList;
        // Toolbar order: add, delete ticked, select, sort, blank-sheet list.
        static Control.ControlCollection Bar(Control p) => p.Controls.Find("flowLayoutPanel1", true).Single().Controls;
        DropDownButton Btn(int i) => (DropDownButton)Bar(Panel)[i];
        DXMenuItem Item(int btn, int i) => ((DXPopupMenu)Btn(btn).DropDownControl).Items[i];
        static string Names() => string.Join(",", Sheets.Select(p => p.PartBoardName));

        /// <summary>
        /// Each sheet is marked as nested. Guid_00 links it to a blank sheet, and placed shapes go
        /// into its base part board, where the stock return reads them.
        /// </summary>
        static NestPartBoard Sheet(string name, uint total = 1, uint processed = 0, double util = 0, Guid blank = default, params xPart[] placed)
        {
            var s = new NestPartBoard { PartBoardName = name, IsNested = true, Guid_00 = blank, TotalNum = total, ProcessedNum = processed, PartBoardUtilization = util };
            s.BasePartBoard.Shapes.AddRange(placed);
            Sheets.Add(s);
            return s;
        }

        [Fact]
        public void CountersLine()
        {
            fx.Run(() =>
            {
                // The totals 2 + 3 give 总数(5). The expected line keeps its three trailing spaces.
                Sheet("A", 2); Sheet("B", 3);
                GridPartTests.Tick(Grid, 0);
                Assert.Equal("排样(2), 勾选(1), 总数(5)   ", Panel.Controls.Find("lblInfos", true).Single().Text);
            });
        }

        [Fact]
        public void ToolbarImportsSheetsAndAddsAStandardSheet()
        {
            fx.Run(() =>
            {
                var file = Path.Combine(fx.TaskDir, "sheets.nsp");
                // The file is written through the host's own nsp writer, so the import reads a
                // file in the format it produces.
                fx.Form.Nesting.SaveNsp(file, new[] { new NestPartBoard { PartBoardName = "S", IsNested = true, TotalNum = 2 } }.Select(s => NestBtwnMdm.Convert2IOShape(s)));
                fx.AnswerFileDialog(file);
                Item(0, 0).PerformClick();
                Assert.Equal("S", Names());
                // Adding a standard sheet fills the blank-sheet list, not the nested-sheet list.
                Item(0, 1).PerformClick();
                Assert.Equal("3000x1500", Manager.Instance.EmptySheetList.Single().PartBoardName);
            });
        }

        [Fact]
        public void DeleteTickedIsEnabledOnlyWithATickedRow()
        {
            fx.Run(() =>
            {
                Sheet("A"); Sheet("B"); Sheet("C");
                Assert.False(Btn(1).Enabled);
                // Ticking row 0 (A) enables delete. After deleting it the button turns disabled
                // again, because no tick remains.
                GridPartTests.Tick(Grid, 0);
                Assert.True(Btn(1).Enabled);
                Btn(1).PerformClick();
                Assert.Equal("B,C", Names());
                Assert.False(Btn(1).Enabled);
            });
        }

        [Fact]
        public void SelectMenuTicksAllNoneReverse()
        {
            fx.Run(() =>
            {
                Sheet("A"); Sheet("B"); Sheet("C");
                string Ticked(int item) { Item(2, item).PerformClick(); return string.Join(",", Sheets.Where(p => p.Selected).Select(p => p.PartBoardName)); }
                Assert.Equal("A,B,C", Ticked(0));
                Assert.Equal("", Ticked(1));
                Sheets[1].Selected = true;
                // Reverse flips each tick: with only B ticked, A and C are left ticked.
                Assert.Equal("A,C", Ticked(2));
            });
        }

        [Fact]
        public void SortByNameAndUtilization()
        {
            fx.Run(() =>
            {
                // Utilizations are B .5, A .7 and C .2. The name sort leaves the direction
                // ascending.
                Sheet("B", util: .5); Sheet("A", util: .7); Sheet("C", util: .2);
                Manager.Instance.SortByProperty(Sheets, "PartBoardName", ListSortDirection.Ascending);
                // The utilization item keeps ascending: C,B,A is .2, .5, .7. The face click flips
                // it to A,B,C, and the name item then keeps descending, giving C,B,A.
                Item(3, 1).PerformClick();
                Assert.Equal("C,B,A", Names());
                Btn(3).PerformClick();
                Assert.Equal("A,B,C", Names());
                Item(3, 0).PerformClick();
                Assert.Equal("C,B,A", Names());
            });
        }

        [Fact]
        public void BlankSheetListOpensAsDialogWhereTotalsAreEdited()
        {
            fx.Run(() =>
            {
                Sheet("N", 2);
                // A nested sheet's total opens no editor, unlike a blank sheet's total inside the
                // dialog.
                Assert.Null(GridPartTests.EditCell(Grid, 0, "TotalNum"));
                var blanks = Manager.Instance.EmptySheetList;
                blanks.Add(new NestPartBoard { PartBoardName = "X", TotalNum = 3, ProcessedNum = 1 });
                blanks.Add(new NestPartBoard { PartBoardName = "Y", TotalNum = 1 });
                int rows = 0, buttons = 0;
                // The dialog is modal, so its contents are read and edited inside the answer. The
                // counts are kept in locals, and the dialog is closed by hand.
                fx.AnswerNextDialog(f =>
                {
                    var grid = GridOf(f);
                    rows = ((ColumnView)grid.MainView).RowCount;
                    buttons = Bar(f).Count;
                    ((NumericUpDown)GridPartTests.EditCell(grid, 0, "TotalNum")).Value = 7;
                    ExampleFixture.ClickRow(grid, 1);
                    f.Close();
                });
                Btn(4).PerformClick();
                // Two rows for the two blanks. The dialog's toolbar has 4 buttons against the
                // panel's 5.
                Assert.Equal((2, 4), (rows, buttons));
                // X keeps processed 1, so its new total 7 gives a surplus of 7 - 1 = 6.
                Assert.Equal((7u, 6u), (blanks[0].TotalNum, blanks[0].SurplusNum));
                fx.Form.Nesting.AddStandSheet();
                // After the dialog closes, adding a standard sheet still adds to the same
                // blank-sheet list.
                Assert.Equal(3, blanks.Count);
            });
        }

        [Fact]
        public void MenuDeleteReturnsStockIncludingCommonParts()
        {
            fx.Run(() =>
            {
                var a = new NestPart { PartBoardName = "a", TotalNum = 10, ProcessedNum = 8 };
                var b = new NestPart { PartBoardName = "b", TotalNum = 10, ProcessedNum = 6 };
                var blank = new NestPartBoard { PartBoardName = "X", TotalNum = 5, ProcessedNum = 4 };
                Manager.Instance.PartInfoList.Add(a); Manager.Instance.PartInfoList.Add(b);
                Manager.Instance.EmptySheetList.Add(blank);
                // The common-edge placement names a, b and an empty Guid as its edges. The empty
                // one matches no part.
                var common = new xPart("ab") { PartType = (int)PartType.Common, EdgeGuids = new List<Guid> { a.Guid, b.Guid, Guid.Empty } };
                // S1 has total 3 and processed 1. It holds two plain placements of a, one of b,
                // the common one, one whose Guid is in no list, and a common one without edges.
                Sheet("S1", 3, 1, blank: blank.Guid_00, placed: new[] { new xPart("a") { Guid = a.Guid }, new xPart("a") { Guid = a.Guid }, new xPart("b") { Guid = b.Guid }, common,
                    new xPart("unlisted") { Guid = Guid.NewGuid() }, new xPart("no edges") { PartType = (int)PartType.Common } });
                Sheet("S2", blank: blank.Guid_00, placed: new xPart("a") { Guid = a.Guid });
                ExampleFixture.RightClickMenu(Grid, 0, "删除");
                Assert.Equal("S2", Names());
                // Deleting S1 lowers a from 8 to 2 (its three placements, counting the common one,
                // count 6), b from 6 to 2 (two placements, 4), and the blank from 4 to 2. So every
                // placement and the sheet itself count twice. The unlisted and edge-less
                // placements change nothing, and S2 is not touched.
                Assert.Equal((2u, 2u, 2u), (a.ProcessedNum, b.ProcessedNum, blank.ProcessedNum));
            });
        }

        [Fact]
        public void BindingAgainKeepsOneStockReturnAndLeavesTheBlankSheetList()
        {
            fx.Run(() =>
            {
                // The panel is bound twice, the first time with false.
                Panel.SetNesting(fx.Form.Nesting, false);
                Panel.SetNesting(fx.Form.Nesting);
                fx.Form.Nesting.AddStandSheet();
                var a = new NestPart { PartBoardName = "a", TotalNum = 10, ProcessedNum = 4 };
                Manager.Instance.PartInfoList.Add(a);
                Sheet("S1", placed: new xPart("a") { Guid = a.Guid }); Sheet("S2");
                ExampleFixture.RightClickMenu(Grid, 0, "删除");
                // The deletion still returns a's single placement once, 4 to 3, rather than once
                // per binding.
                Assert.Equal(("S2", 3u), (Names(), a.ProcessedNum));
            });
        }

        [Fact]
        public void MenuDeletesTickedThenClearsAllAndResetsStock()
        {
            fx.Run(() =>
            {
                var a = new NestPart { PartBoardName = "a", TotalNum = 10, ProcessedNum = 5 };
                var blank = new NestPartBoard { PartBoardName = "X", TotalNum = 5, ProcessedNum = 3 };
                Manager.Instance.PartInfoList.Add(a);
                Manager.Instance.EmptySheetList.Add(blank);
                Sheet("S1", placed: new xPart("a") { Guid = a.Guid });
                Sheet("S2", blank: blank.Guid_00, placed: new xPart("a") { Guid = a.Guid });
                Sheet("S3");
                Sheets[1].Selected = true;
                // Only the ticked S2 goes. Its one placement of a and its blank each return one: 5
                // to 4 and 3 to 2. S1 has no blank, so it changes nothing until it is cleared.
                ExampleFixture.RightClickMenu(Grid, 0, "删除勾选结果");
                Assert.Equal("S1,S3", Names());
                Assert.Equal((4u, 2u), (a.ProcessedNum, blank.ProcessedNum));
                ExampleFixture.RightClickMenu(Grid, 0, "清除全部结果");
                Assert.Empty(Sheets);
                // Clearing sets both counts to 0 rather than subtracting S1's single placement,
                // which would have left a at 3.
                Assert.Equal((0u, 0u), (a.ProcessedNum, blank.ProcessedNum));
            });
        }

        [Fact]
        public void MenuSavesAllAndImportsThemBack()
        {
            fx.Run(() =>
            {
                Sheet("A", 2, 1, .4); Sheet("B");
                var file = Path.Combine(fx.TaskDir, "saved.nsp");
                fx.AnswerFileDialog(file);
                // "Save as" writes the whole list even though row 1 was clicked. The import at row
                // -1 then reads it back.
                ExampleFixture.RightClickMenu(Grid, 1, "另存为文件");
                Sheets.Clear();
                fx.AnswerFileDialog(file);
                ExampleFixture.RightClickMenu(Grid, -1, "导入");
                Assert.Equal("A,B", Names());
                // A's processed count and utilization survive the round trip through the file.
                Assert.Equal((1u, .4), (Sheets[0].ProcessedNum, Sheets[0].PartBoardUtilization));
            });
        }

        [Fact]
        public void MenuReportsAndReportInfo()
        {
            fx.Run(() =>
            {
                Sheet("A");
                var (old, log) = (Console.Out, new StringWriter());
                // Console output is redirected to read the report lines, and restored in finally
                // so a failure here does not swallow output from later tests.
                Console.SetOut(log);
                try { ExampleFixture.RightClickMenu(Grid, 0, "生成报告"); ExampleFixture.RightClickMenu(Grid, 0, "报告信息"); }
                finally { Console.SetOut(old); }
                Assert.Contains("Nesting.Report(): 1 sheets", log.ToString());
                Assert.Contains("Nesting.SetNestInfos(): ", log.ToString());
            });
        }

        [Fact]
        public void MenuClearsTheProcessedCount()
        {
            fx.Run(() =>
            {
                Sheet("A", 3, 2); var b = Sheet("B", 3, 2);
                // Only the clicked row is cleared: B goes from 2 to 0 while A keeps 2.
                ExampleFixture.RightClickMenu(Grid, 1, "清空已加工数量");
                Assert.Equal((2u, 0u), (Sheets[0].ProcessedNum, b.ProcessedNum));
            });
        }

        [Fact]
        public void MenuMovesForwardFirstBackLast()
        {
            fx.Run(() =>
            {
                foreach (var n in "ABCD") Sheet(n.ToString());
                // Forward on C of ABCD gives ACBD. To-front on D gives DACB. Back on D gives ADCB,
                // and to-end on D gives ACBD again.
                ExampleFixture.RightClickMenu(Grid, 2, "向前移动");
                Assert.Equal("A,C,B,D", Names());
                ExampleFixture.RightClickMenu(Grid, 3, "移动到最前");
                Assert.Equal("D,A,C,B", Names());
                ExampleFixture.RightClickMenu(Grid, 0, "向后移动");
                Assert.Equal("A,D,C,B", Names());
                ExampleFixture.RightClickMenu(Grid, 1, "移动到最后");
                Assert.Equal("A,C,B,D", Names());
                // The first row does not move forward, the last one not back.
                var first = GridPartTests.MenuAt(Grid, 0);
                var last = GridPartTests.MenuAt(Grid, 3);
                Assert.Equal((false, false, true, true), (first["向前移动"].Available, first["移动到最前"].Available, first["向后移动"].Available, first["移动到最后"].Available));
                Assert.Equal((true, true, false, false), (last["向前移动"].Available, last["移动到最前"].Available, last["向后移动"].Available, last["移动到最后"].Available));
            });
        }

        [Fact]
        public void DoubleClickShowsTheSheet()
        {
            fx.Run(() =>
            {
                Sheet("A"); var b = Sheet("B");
                ExampleFixture.DoubleClickRow(Grid, 1);
                var show = fx.Form.Nesting.Document.ShowModel;
                // A double click shows B alone, in the ShowOne mode, by its Guid.
                Assert.Equal((b.Guid, eShowModel.ShowOne), (show.ShowItemGuid, show.eShowModel));
            });
        }

        [Fact]
        public void LanguageChangeRebuildsBothToolbars()
        {
            fx.Run(() =>
            {
                // A ticked sheet means the rebuilt delete button must come back enabled, and not
                // in its default state.
                Sheet("A").Selected = true;
                var panels = new Control[] { fx.Form.GridPart, Panel };
                // The old button objects are kept, and each counters line is blanked, so the
                // checks can tell that the language change rebuilt the buttons and rewrote the
                // counters.
                var before = panels.Select(p => Bar(p).Cast<Control>().ToList()).ToList();
                foreach (var p in panels) p.Controls.Find("lblInfos", true).Single().Text = "";
                ((ToolStrip)fx.Form.Controls["Host"]).Items["Language"].PerformClick();
                for (int i = 0; i < 2; i++)
                {
                    var now = Bar(panels[i]).Cast<Control>().ToList();
                    Assert.Equal(5, now.Count);
                    // No control survives the switch. Each toolbar is rebuilt with 5 new buttons.
                    Assert.Empty(now.Intersect(before[i]));
                    Assert.NotEqual("", panels[i].Controls.Find("lblInfos", true).Single().Text);
                }
                Assert.True(Btn(1).Enabled);
            });
        }
    }
}
