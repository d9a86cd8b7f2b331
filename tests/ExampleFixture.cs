using DevExpress.XtraGrid;
using emcam2;
using GridCtrlDev.Example;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GridCtrlDev.Tests
{
    /// <summary>
    /// The example window, shown once on a UI thread of its own, as a user runs it. Tests run
    /// their bodies on that thread through Run, so the panels' Invoke calls find a message loop.
    /// </summary>
    public sealed class ExampleFixture : IDisposable
    {
        public MainForm Form { get; private set; }
        public string TaskDir { get; } = Path.Combine(Path.GetTempPath(), "gridctrldev-tests-" + Guid.NewGuid().ToString("N"));
        readonly Thread ui;

        public ExampleFixture()
        {
            var shown = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                Form = new MainForm(TaskDir);
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            if (!shown.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("the example window did not show");
        }

        public void Run(Action act) => Form.Invoke(act);

        /// <summary>Empties the host's lists (and the task list) so each test starts alike.</summary>
        public void Reset() => Run(() =>
        {
            Form.TaskModule.Clear();
            Form.ProcessTask.Clear();
            foreach (var l in new System.Collections.IList[] { Manager.Instance.SheetInfoList, Manager.Instance.PartInfoList,
                Manager.Instance.EmptySheetList, Manager.Instance.ProgressTask, Manager.Instance.CoilTask })
                l.Clear();
            Form.Nesting.Document.ShowModel.SetShowModel();
        });

        /// <summary>
        /// Answers the next modal dialog that opens over the window: answer gets the dialog form
        /// and sets its DialogResult.
        /// </summary>
        public void AnswerNextDialog(Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible);
                if (dlg == null) return;
                timer.Dispose();
                answer(dlg);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next file dialog with these paths, as a user types them into its name box.
        /// </summary>
        public void AnswerFileDialog(params string[] paths) => AnswerNextDialog(f =>
        {
            f.Controls.OfType<ComboBox>().ElementAt(1).Text = paths.Length == 1 ? paths[0] : string.Join(" ", paths.Select(p => "\"" + p + "\""));
            f.Controls.OfType<Button>().First(b => b.Text != "Cancel" && b.Text != "Help").PerformClick();
        });

        /// <summary>A point inside the given row (or card) of the grid, found through its own hit test.</summary>
        public static Point PointOfRow(GridControl grid, int rowHandle)
        {
            for (int y = 1; y < grid.Height; y += 3)
                for (int x = grid.Width / 2, i = 0; i < grid.Width; i += 8, x = (x + 8) % grid.Width)
                    if (grid.MainView.CalcHitInfo(new Point(x, y)).RowHandle == rowHandle) return new Point(x, y);
            throw new InvalidOperationException("row " + rowHandle + " is not shown");
        }

        /// <summary>Presses and releases a mouse button on a row of the grid.</summary>
        public static void ClickRow(GridControl grid, int rowHandle, MouseButtons button = MouseButtons.Left)
        {
            var p = PointOfRow(grid, rowHandle);
            grid.PerformMouseDown(new MouseEventArgs(button, 1, p.X, p.Y, 0));
            grid.PerformMouseUp(new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        public static void DoubleClickRow(GridControl grid, int rowHandle)
        {
            var p = PointOfRow(grid, rowHandle);
            grid.PerformMouseDown(new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
            grid.PerformDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
        }

        /// <summary>Right-clicks a row and clicks the item of the menu that opens (items by Name, sub-items after a '/').</summary>
        public static void RightClickMenu(GridControl grid, int rowHandle, string itemPath)
        {
            ClickRow(grid, rowHandle, MouseButtons.Right);
            var menu = ContextMenuStripBase.LastOpened;
            ToolStripItemCollection items = menu.Items;
            ToolStripItem item = null;
            foreach (var name in itemPath.Split('/'))
            {
                item = items[name];
                items = (item as ToolStripMenuItem)?.DropDownItems;
            }
            menu.Close();
            item.PerformClick();
        }

        public void Dispose()
        {
            Form.BeginInvoke(new Action(Form.Close));
            ui.Join(TimeSpan.FromSeconds(10));
            if (Directory.Exists(TaskDir)) Directory.Delete(TaskDir, true);
        }
    }

    [CollectionDefinition("Example")]
    public class ExampleCollection : ICollectionFixture<ExampleFixture> { }
}
