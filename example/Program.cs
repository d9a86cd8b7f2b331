using System;
using System.IO;
using System.Windows.Forms;

namespace GridCtrlDev.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The task module keeps its schedule and task files in a folder of the example's own.
            Application.Run(new MainForm(Path.Combine(Application.StartupPath, "Tasks")));
        }
    }
}
