using emcam2;
using GridCtrlDev.Example;
using System;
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
