/*
 * Exercises the horizontal part and sheet card panel through the example form. Each test resets
 * the shared fixture in the constructor, then runs its body on the fixture's UI thread through
 * fx.Run. A test fills the Manager's part and sheet lists, drives panel buttons, card context
 * menus, host toolbar items and card clicks, and checks the lists, the show model, captions,
 * tooltips or saved files. The panel's private controls are reached by reflection through
 * Field<T>, so a renamed designer field fails at run time, not at compile time. File dialogs are
 * answered beforehand with paths from Tmp, and console output is captured where the host reports
 * by writing to it.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using emcam2;
using PartSheetDetails;
using ShapeReadWrite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GridCtrlDev.Tests
{
    /// <summary>The horizontal card panel (PSTableHor) as the example joins it through EmcamControl.</summary>
    [Collection("Example")]
    public class HorizontalPanelTests
    {
        /// <summary>
        /// Shared by every test in the "Example" collection; xUnit builds a new instance per test,
        /// so Reset runs before each one.
        /// </summary>
        readonly ExampleFixture fx;
        public HorizontalPanelTests(ExampleFixture fx) { this.fx = fx; fx.Reset(); }

        /// <summary>
        /// The panel is the TabCtrl of the host form's Hor part sheet details, cast to PSTableHor;
        /// any other type there throws InvalidCastException.
        /// </summary>
        PSTableHor Hor => (PSTableHor)fx.Form.Hor.partSheetDetails1.TabCtrl;
        /// <summary>
        /// GetField returns null for an unknown name, so a wrong field name shows up as a
        /// NullReferenceException rather than a clear assertion.
        /// </summary>
        T Field<T>(string name) => (T)typeof(PSTableHor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Hor);
        GridControl PartGrid => Field<GridControl>("gridControlPart");
        GridControl SheetGrid => Field<GridControl>("gridControlSheet");
        XtraTabControl Tabs => Field<XtraTabControl>("xtraTabControl");
        /// <summary>
        /// Singleton Manager lists; the cards in PartGrid and SheetGrid follow them, as the first
        /// test checks row by row.
        /// </summary>
        static UiBindList<NestPart> Parts => Manager.Instance.PartInfoList;
        static UiBindList<NestPartBoard> Sheets => Manager.Instance.SheetInfoList;
        /// <summary>
        /// Each call makes sure a "hor" folder exists under the task directory and prefixes a fresh
        /// GUID to the name, so no two saves share a file.
        /// </summary>
        string Tmp(string name) => Path.Combine(Directory.CreateDirectory(Path.Combine(fx.TaskDir, "hor")).FullName, Guid.NewGuid().ToString("N") + name);

        /// <summary>
        /// Looks up the item on the form's "Host" toolbar by key and clicks it.
        /// </summary>
        void HostBar(string item) => ((ToolStrip)fx.Form.Controls["Host"]).Items[item].PerformClick();
        /// <summary>
        /// The item flips the flag, so the do-while clicks at least once: one click if the flag
        /// starts off, two if it starts on.
        /// </summary>
        void NestFunctionsOn() { do HostBar("Nest functions on/off"); while (!Nesting.myParam.EnableNestFunc); }
        void Button(string name) => Field<Button>(name).PerformClick();

        /// <summary>Right-clicks a card (the menu keeps its index in Tag), then clicks the menu item.</summary>
        void Menu(GridControl grid, int card, string item)
        {
            ExampleFixture.ClickRow(grid, card, MouseButtons.Right);
            var it = Field<ToolStripMenuItem>(item);
            ((ContextMenuStrip)it.Owner).Close();
            // The menu is closed before the click so no popup stays open; the item still acts on
            // the card the right-click recorded.
            it.PerformClick();
        }

        void AddParts(params string[] names)
        {
            // Only the name and a TotalNum of 2 are set, so tests compare lists by name.
            foreach (var n in names) Parts.Add(new NestPart { PartBoardName = n, TotalNum = 2 });
        }

        void AddSheets(params string[] names)
        {
            // These 100 x 50 sizes are read back by the first test as the sheet card's height and
            // width columns.
            foreach (var n in names) Sheets.Add(new NestPartBoard { PartBoardName = n, TotalNum = 1, IsNested = true, PartBoardLength = 100, PartBoardWidth = 50 });
        }

        /// <summary>
        /// Names are joined with no separator, so "ACD" means items A, C and D in that order;
        /// one-letter names keep this unambiguous.
        /// </summary>
        static string Names<T>(IEnumerable<T> list) where T : NestComInfos => string.Concat(list.Select(x => x.PartBoardName));

        [Fact]
        public void CardsShowTheHostListsFields()
        {
            fx.Run(() =>
            {
                AddParts("A");
                var img = new Bitmap(8, 8);
                // Every shown field is set on B so card 1 can be checked column by column; the
                // expected 3u for colPartNum matches 5 total less 2 processed.
                Parts.Add(new NestPart { PartBoardName = "B", TotalNum = 5, ProcessedNum = 2, PartBoardLength = 30, PartBoardWidth = 20, PartGrade = 3, PartImageBoard = img });
                AddSheets("S");
                var part = (LayoutView)PartGrid.MainView;
                Assert.Equal(2, part.RowCount);
                // Reads the property named by the column's FieldName from the bound row object, so
                // the test checks the column binding and not the drawn text; an unknown property
                // gives null.
                object Value(LayoutView view, int row, string col) { var r = view.GetRow(row); return r.GetType().GetProperty(Field<LayoutViewColumn>(col).FieldName)?.GetValue(r); }
                // The literals are typed (3u, 30.0) because the objects are compared with Equals,
                // and an int 3 does not equal a uint 3.
                Assert.Equal(new object[] { "B", 3u, 5u, 30.0, 20.0, 3, img },
                    new[] { "colPartName", "colPartNum", "colPartSum", "colPartLength", "colPartWidth", "colPartRange", "colPartImage" }.Select(c => Value(part, 1, c)));
                var sheet = (LayoutView)SheetGrid.MainView;
                Assert.Equal(new object[] { "S", 1u, 1u, 100.0, 50.0 },
                    new[] { "colSheetName", "colSheetSurplusNum", "colSheetTotalNum", "colSheetHeight", "colSheetWidth" }.Select(c => Value(sheet, 0, c)));
            });
        }

        [Fact]
        public void SelectionButtonsAndDeleteActOnTheShownTab()
        {
            fx.Run(() =>
            {
                AddParts("A", "B", "C", "D");
                AddSheets("S", "T");
                // The buttons act on the shown tab; tab 0 holds parts, so selecting all leaves
                // every sheet unselected.
                Tabs.SelectedTabPageIndex = 0;
                Button("button_AllSelection");
                Assert.All(Parts, p => Assert.True(p.Selected));
                Assert.All(Sheets, s => Assert.False(s.Selected));
                Button("button_NotAllSelection");
                Assert.All(Parts, p => Assert.False(p.Selected));
                Parts[0].Selected = true;
                Button("button_ReverseSelection");
                // Reverse flips each flag: only A was set, so B, C and D become selected.
                Assert.Equal(new[] { false, true, true, true }, Parts.Select(p => p.Selected));
                // Delete removes the selected parts B, C and D and leaves A.
                Button("button_Delete");
                Assert.Equal("A", Names(Parts));

                Tabs.SelectedTabPageIndex = 1;
                Sheets[1].Selected = true;
                // On the sheet tab T is set; reversing leaves only S selected, so delete keeps T,
                // and the parts are untouched.
                Button("button_ReverseSelection");
                Button("button_Delete");
                Assert.Equal("T", Names(Sheets));
                Assert.Equal("A", Names(Parts));
            });
        }

        [Fact]
        public void PartMenuDeletes()
        {
            fx.Run(() =>
            {
                AddParts("A", "B", "C", "D");
                Tabs.SelectedTabPageIndex = 0;
                // DeleteThe removes only the right-clicked card, here B.
                Menu(PartGrid, 1, "right_Casing_DeleteThe");
                Assert.Equal("ACD", Names(Parts));
                Parts[0].Selected = Parts[2].Selected = true;
                // DeleteChecked removes the selected A and D whatever card was clicked, leaving C.
                Menu(PartGrid, 0, "right_Casing_DeleteChecked");
                Assert.Equal("C", Names(Parts));
                Menu(PartGrid, 0, "right_Casing_DeleteAll");
                Assert.Empty(Parts);
            });
        }

        [Fact]
        public void PartMenuSavesAndImports()
        {
            fx.Run(() =>
            {
                // The save and import items are only available with nest functions on, as a later
                // test checks.
                NestFunctionsOn();
                AddParts("A", "B", "C");
                Parts[0].ProcessedNum = 2;
                // Gives C a 40 x 10 rectangle so the saved base map can be recognised by its
                // width.
                Parts[2].BasePartBoard.Shapes.Add(xPolyline.Rect(0, 0, 40, 10));
                Tabs.SelectedTabPageIndex = 0;
                string Saved(string item, int card)
                {
                    var path = Tmp(".nsp");
                    fx.AnswerFileDialog(path);
                    Menu(PartGrid, card, item);
                    // Reads the written file back through Nesting.ReadFrmPath and joins the part
                    // names it contains.
                    return string.Concat(fx.Form.Nesting.ReadFrmPath(path, out _).Select(x => ((xPart)x).PartName));
                }
                Assert.Equal("B", Saved("right_Casing_SaveThe", 1));
                // The saved set leaves out A, whose ProcessedNum was set equal to its TotalNum of
                // 2.
                Assert.Equal("BC", Saved("right_Casing_SaveUpPart", 0));
                // The menu opens on card 0, yet the saved part has C's 40-wide rectangle, so the
                // base map follows the card chosen by this left click.
                ExampleFixture.ClickRow(PartGrid, 2);
                var basemap = Tmp(".nsp");
                fx.AnswerFileDialog(basemap);
                Menu(PartGrid, 0, "right_Casing_SaveBasemap");
                // The width is compared to 6 decimal places.
                Assert.Equal(40, ((xPart)fx.Form.Nesting.ReadFrmPath(basemap, out _).Single()).GetExtend2D().Width, 6);

                var file = Tmp(".nsp");
                fx.AnswerFileDialog(file);
                Menu(PartGrid, 1, "right_Casing_SaveThe");
                // Each dialog takes its own answer, so the same path is given again for the
                // import; importing the saved B appends it, giving ABCB.
                fx.AnswerFileDialog(file);
                Menu(PartGrid, 0, "right_Casing_Import");
                Assert.Equal("ABCB", Names(Parts));
            });
        }

        [Fact]
        public void SheetMenuDeletesSavesImportsAndReports()
        {
            fx.Run(() =>
            {
                NestFunctionsOn();
                AddSheets("S", "T", "U", "V");
                Tabs.SelectedTabPageIndex = 1;
                // Removes T, the right-clicked card.
                Menu(SheetGrid, 1, "right_Board_DeleteThe");
                Assert.Equal("SUV", Names(Sheets));
                Sheets[2].Selected = true;
                // DeleteChecked removes V, the one selected sheet, whatever card was clicked.
                Menu(SheetGrid, 0, "right_Board_DeleteChecked");
                Assert.Equal("SU", Names(Sheets));

                var file = Tmp(".nsp");
                fx.AnswerFileDialog(file);
                Menu(SheetGrid, 0, "right_Board_Save");
                // right_Board_Delete empties the list after the save, so the import below has to
                // restore it.
                Menu(SheetGrid, 0, "right_Board_Delete");
                Assert.Empty(Sheets);
                fx.AnswerFileDialog(file);
                // Index -1 points at no card; the import still brings back S and U from the file.
                Menu(SheetGrid, -1, "right_Board_Import");
                Assert.Equal("SU", Names(Sheets));

                var log = new StringWriter();
                var stdout = Console.Out;
                Console.SetOut(log);
                // The report is written to the console; restoring Console.Out in finally keeps a
                // failing click from redirecting output for later tests.
                try { Menu(SheetGrid, 0, "right_Board_Generate"); }
                finally { Console.SetOut(stdout); }
                // "2 sheets" counts S and U, the two sheets restored above.
                Assert.Contains("Report(ReportNest): 2 sheets", log.ToString());
            });
        }

        [Fact]
        public void CardClickShowsTheItem()
        {
            fx.Run(() =>
            {
                AddParts("A", "B");
                AddSheets("S", "T");
                var show = fx.Form.Nesting.Document.ShowModel;
                Tabs.SelectedTabPageIndex = 0;
                // A left click on a part card shows that part as a nest result.
                ExampleFixture.ClickRow(PartGrid, 1);
                Assert.Equal(Parts[1].Guid, show.ShowItemGuid);
                Assert.Equal(eShowModel.eNestResult, show.eShowModel);
                // A right click does not change the shown item; the menu it opens is closed so it
                // does not linger.
                ExampleFixture.ClickRow(PartGrid, 0, MouseButtons.Right);
                Field<ContextMenuStrip>("contex_Right_Part").Close();
                Assert.Equal(Parts[1].Guid, show.ShowItemGuid);
                Tabs.SelectedTabPageIndex = 1;
                // Sheet cards are shown in SinglePartBoard mode instead.
                ExampleFixture.ClickRow(SheetGrid, 1);
                Assert.Equal(Sheets[1].Guid, show.ShowItemGuid);
                Assert.Equal(eShowModel.SinglePartBoard, show.eShowModel);
            });
        }

        [Fact]
        public void HostTabSwitchAndNestFunctionsReachThePanel()
        {
            fx.Run(() =>
            {
                HostBar("Show nested sheets");
                Assert.Equal(1, Tabs.SelectedTabPageIndex);
                HostBar("Show parts");
                Assert.Equal(0, Tabs.SelectedTabPageIndex);
                // Two passes toggle the flag both ways, so each state is checked whatever state
                // the test starts in.
                for (int i = 0; i < 2; i++)
                {
                    HostBar("Nest functions on/off");
                    bool on = Nesting.myParam.EnableNestFunc;
                    Assert.Equal(on, Field<Button>("button_Casing").Visible);
                    Assert.All(new[] { "right_Casing_SaveThe", "right_Casing_Import", "right_Casing_SaveBasemap", "right_Casing_SaveUpPart",
                        "right_Board_Save", "right_Board_Generate", "right_Board_Import" }, n => Assert.Equal(on, Field<ToolStripMenuItem>(n).Available));
                    // DeleteAll stays available in both states.
                    Assert.True(Field<ToolStripMenuItem>("right_Casing_DeleteAll").Available);
                }
            });
        }

        [Fact]
        public void LanguageChangeTranslatesCaptionsAndTips()
        {
            fx.Run(() =>
            {
                var tip = Field<ToolTip>("toolTip");
                var page = Field<XtraTabPage>("xtraTabPagePart");
                // Caption and tip are blanked first, so the checks prove the Language item writes
                // them and are not reading leftover values.
                page.Text = "";
                tip.SetToolTip(Field<Button>("button_Delete"), "");
                HostBar("Language");
                Assert.Equal("零件列表", page.Text);
                Assert.Equal("高度", Field<LayoutViewColumn>("colPartLength").Caption);
                Assert.Equal("删除选中零件", tip.GetToolTip(Field<Button>("button_Delete")));
            });
        }

        [Fact]
        public void InitUIToolsSetsButtonImagesAndTipsInOrder()
        {
            // Only four images for six buttons: the last two, button_Casing and button_Basemap,
            // are expected to end with no background image.
            var images = Enumerable.Range(0, 4).Select(i => (Image)new Bitmap(4, 4)).ToList();
            // Called off the UI thread, as the host may: the panel re-enters on its own thread.
            Hor.InitUI_Tools(images, new List<string> { "all", "none", "reverse", "delete", "nest", "base" });
            // The check runs on the UI thread after the call, with tips applied in the same order
            // as the buttons.
            fx.Run(() =>
            {
                var names = new[] { "button_AllSelection", "button_NotAllSelection", "button_ReverseSelection", "button_Delete", "button_Casing", "button_Basemap" };
                Assert.Equal(images.Cast<object>().Concat(new object[] { null, null }), names.Select(n => Field<Button>(n).BackgroundImage));
                Assert.Equal(new[] { "all", "none", "reverse", "delete", "nest", "base" }, names.Select(n => Field<ToolTip>("toolTip").GetToolTip(Field<Button>(n))));
            });
        }

        /// <summary>The helper's ScrollHelp and checkEditOpti, offered to the host, applied to the panel's part cards.</summary>
        [Fact]
        public void HelperWheelScrollsOneSmallChangeAndCheckEditorCommitsAtOnce()
        {
            fx.Run(() =>
            {
                // The helper is applied before the parts are added so its settings are in place
                // when the cards are created.
                var view = (LayoutView)PartGrid.MainView;
                Tabs.SelectedTabPageIndex = 0;
                var helper = new MyDevLayoutViewCustomerHelper();
                helper.ScrollHelp(view);
                helper.checkEditOpti(view);
                AddParts("A", "B", "C", "D");
                var bar = PartGrid.Controls.OfType<VCrkScrollBar>().Single();
                // A scroll bar's SmallChange reads at most its LargeChange (one card here).
                bar.LargeChange = bar.SmallChange = 2;
                try
                {
                    // A delta of -120 is one wheel notch down, +120 one notch up.
                    void Wheel(int delta) => PartGrid.PerformMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 10, 10, delta));
                    Wheel(-120);
                    // One notch moves by SmallChange: the bar goes from 0 to 2 and card 2 becomes
                    // the first visible record.
                    Assert.Equal(2, bar.Value);
                    Assert.Equal(2, view.VisibleRecordIndex);
                    Wheel(-120);
                    // A second notch down leaves the bar at 2, as far as it goes with four cards
                    // here; one notch up returns it to 0.
                    Assert.Equal(2, bar.Value);
                    Wheel(120);
                    Assert.Equal(0, bar.Value);

                    var check = Field<LayoutViewColumn>("colPartSele");
                    // Scans points 3 px apart over a 300 x 60 area for the first hit on card 0's
                    // check column, so no pixel position is hard-coded; First throws if nothing is
                    // hit.
                    var p = Enumerable.Range(0, 60).SelectMany(y => Enumerable.Range(0, 100).Select(x => new Point(3 * x, y)))
                        .First(pt => view.CalcHitInfo(pt) is var h && h.RowHandle == 0 && h.Column == check);
                    // One mouse down is enough to set Selected, showing the check editor commits
                    // without a further event.
                    PartGrid.PerformMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                    Assert.True(Parts[0].Selected);
                }
                finally
                {
                    // Sets SmallChange back to 1 and the view mode to Row, then refreshes, so
                    // later tests on the shared form start from that state.
                    bar.SmallChange = 1;
                    view.OptionsView.ViewMode = LayoutViewMode.Row;
                    view.RefreshData();
                }
            });
        }
    }
}
