/*
 * Builds a test window that creates one Nesting and joins it to six panels (a vertical and a
 * horizontal EmcamControl, GridPart, GridSheet, TaskModule and ProcessTask), then lays them out in
 * a scrolling three-by-two grid. Three toolbars above the grid only forward button clicks to the
 * panels' public methods, and the Host bar drives the vertical control. The nest-function setting
 * is applied only after every panel has received the Nesting. The toolbars are added after the
 * grid, so docking places them first: Host on top, then Tasks, then Process, and the grid fills
 * the rest.
 */
using emcam2;
using GridCtrlDev.Ver2;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GridCtrlDev.Example
{
    /// <summary>
    /// The example window does the host's part: it creates the Nesting, joins each panel to it as
    /// the host does, and offers the host's public calls on plain toolbars.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The one Nesting shared by every panel below; all six get it in the constructor, so they
        /// all work on the same object.
        /// </summary>
        internal readonly Nesting Nesting = new Nesting();
        internal readonly EmcamControl Ver, Hor;
        internal readonly GridPart GridPart = new GridPart();
        internal readonly GridSheet GridSheet = new GridSheet();
        internal readonly TaskModule TaskModule = new TaskModule();
        internal readonly ProcessTask ProcessTask = new ProcessTask();
        UIStyle style;
        bool coil;

        public MainForm(string taskDir)
        {
            Text = "GridCtrlDev example";
            Size = new Size(1600, 950);
            // Makes sure the folder of the schedule path handed to TaskModule exists;
            // CreateDirectory does nothing when the folder is already there.
            Directory.CreateDirectory(taskDir);

            Ver = new EmcamControl(Nesting, CtrlSenior.TabDirect.Ver);
            Hor = new EmcamControl(Nesting, CtrlSenior.TabDirect.Hor);
            GridPart.SetNesting(Nesting);
            GridSheet.SetNesting(Nesting);
            TaskModule.SetNesting(Nesting);
            // For a taskDir of Tasks the schedule path becomes Tasks\TaskSchedule.xml.
            TaskModule.SetTaskPath(Path.Combine(taskDir, "TaskSchedule.xml"), "TaskSchedule");
            TaskModule.bindSrc(TaskModule.TaskType.ProgressTask);
            ProcessTask.SetNesting(Nesting);
            ProcessTask.bindSrc(ProcessTask.TaskType.ProgressTask);
            // The host applies its nest-function setting once the panels are joined.
            Nesting.myParam.EnableNest(Nesting.myParam.EnableNestFunc);

            // GridPart and GridSheet lay their grid out at its designed (side-panel) height, which is
            // more than half the window: the panels scroll rather than cut their rows off.
            var panels = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2, AutoScroll = true,
                AutoScrollMinSize = new Size(0, 2 * (Math.Max(GridPart.Height, GridSheet.Height) + GridPart.Margin.Vertical)) };
            // Three columns of 33.3 percent and two rows of 50 percent; the table shares its space
            // out by these percentages.
            for (int i = 0; i < 3; i++) panels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            for (int i = 0; i < 2; i++) panels.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            // Controls added without a cell fill the table row by row: Ver, Hor and GridPart go in
            // the top row, and GridSheet, TaskModule and ProcessTask go in the bottom one.
            foreach (Control c in new Control[] { Ver, Hor, GridPart, GridSheet, TaskModule, ProcessTask })
            {
                c.Dock = DockStyle.Fill;
                panels.Controls.Add(c);
            }
            Controls.Add(panels);

            // The last button flips coil on each click and binds the matching list. Because coil
            // starts false, the first click gives CoilTask and the second gives ProgressTask
            // again.
            Controls.Add(Bar("Process",
                B("Add", () => ProcessTask.AddItems()), B("Front", ProcessTask.MoveFront), B("Next", ProcessTask.MoveNext),
                B("Top", ProcessTask.MoveTop), B("Tail", ProcessTask.MoveTail), B("Delete", ProcessTask.DeleteSelected),
                B("Clear", ProcessTask.Clear), B("Switch next", ProcessTask.SwitchToNext), B("Processed", ProcessTask.ProcessedCur),
                B("Process/coil list", () => ProcessTask.bindSrc((coil = !coil) ? ProcessTask.TaskType.CoilTask : ProcessTask.TaskType.ProgressTask))));
            // Save zip skips saving when the dialog helper returns an empty string. Load schedule
            // uses only the first name returned and does nothing when there is none.
            Controls.Add(Bar("Tasks",
                B("Add", () => TaskModule.AddItems()), B("Front", TaskModule.MoveFront), B("Next", TaskModule.MoveNext),
                B("Top", TaskModule.MoveTop), B("Tail", TaskModule.MoveTail), B("Delete", TaskModule.DeleteSelected),
                B("Clear", TaskModule.Clear), B("Switch next", TaskModule.SwitchToNext), B("Processed", TaskModule.ProcessedCur),
                B("Save schedule", () => TaskModule.SaveTaskSchedule()),
                B("Save zip", () => { var f = MH.GetSaveFileDlgStr("Save zip", "zip|*.zip", true); if (f != "") TaskModule.SaveTaskSchedule(f); }),
                B("Load schedule", () => { var f = MH.GetOpenFileDlgStr("Load schedule", "zip|*.zip|*.*|*.*", true, false).FirstOrDefault(); if (f != null) TaskModule.LoadSelectTaskSchedule(f); }),
                B("Save drawing", TaskModule.SaveCurNsp), B("Exit task", TaskModule.Exit)));
            // Every button here acts on Ver alone, except Dark/normal, which sets the same style
            // on Ver and Hor. Since style starts at UIStyle's default value, the first click gives
            // Dark unless that default is Dark. Language always passes zh-CN, so it gives no way
            // back.
            Controls.Add(Bar("Host",
                B("Import parts", Ver.ImportParts),
                B("Import sheets", () => { foreach (var f in MH.GetOpenFileDlgStr("Import sheets", "nsp|*.nsp", true, true)) Ver.ImportSheets(f); }),
                B("Nest", Ver.StartNest), B("Clear parts", Ver.ClearAllParts), B("Clear blank sheets", Ver.ClearAllEmptySheet),
                B("Clear nested sheets", Ver.ClearAllSheet), B("Check parts", Ver.CheckPart),
                B("Show parts", () => Ver.SwitchSelect(SetSeleTabCtrl.Part)), B("Show blank sheets", () => Ver.SwitchSelect(SetSeleTabCtrl.EmptySheet)),
                B("Show nested sheets", () => Ver.SwitchSelect(SetSeleTabCtrl.Sheet)),
                B("Dark/normal", () => { style = style == UIStyle.Dark ? UIStyle.Normal : UIStyle.Dark; Ver.SetUIStyle(style); Hor.SetUIStyle(style); }),
                B("Report", () => Ver.Report()), B("Collapse", () => Ver.PartSheetDetailsCollapsed = !Ver.PartSheetDetailsCollapsed),
                B("Current sheet", () => { var name = Ver.GetCurSheetName(out bool none); MessageBox.Show(this, $"{name} (none left: {none})"); }),
                B("Complete sheet", () => Ver.CompleteSheet(Ver.GetCurSheetName())),
                B("Nest functions on/off", () => Nesting.myParam.EnableNest(!Nesting.myParam.EnableNestFunc)),
                B("Language", () => Nesting.myParam.ChangeLanguage("zh-CN"))));
        }

        /// <summary>
        /// Flow layout lets the buttons wrap onto further lines when the bar is narrower than they
        /// are; the leading label shows the bar's name followed by a colon.
        /// </summary>
        static ToolStrip Bar(string name, params ToolStripItem[] items)
        {
            var bar = new ToolStrip { Name = name, Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };
            bar.Items.Add(new ToolStripLabel(name + ":"));
            bar.Items.AddRange(items);
            return bar;
        }

        /// <summary>
        /// The click handler drops sender and arguments and runs act. Name is set to the caption,
        /// so the same-named buttons on the Process and Tasks bars share a name.
        /// </summary>
        static ToolStripButton B(string text, Action act) => new ToolStripButton(text, null, (s, e) => act()) { Name = text };
    }
}
