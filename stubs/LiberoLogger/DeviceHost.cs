// Stand-in for the data logger device and for the system's device notice: written from this project's callers.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENRETOR.Libero.Dataset;

namespace LiberoLogger
{
    /// <summary>
    /// Lives in the program's application domain. It lets the loggers in the folders named by
    /// LIBERO_DRIVES answer each command file the program writes, and tells the program's main
    /// window when the set of plugged loggers changes, as Windows does with WM_DEVICECHANGE /
    /// DBT_DEVNODES_CHANGED (Mono never sends it).
    /// </summary>
    public class DeviceHost : MarshalByRefObject
    {
        const int WM_DEVICECHANGE = 0x0219;
        const int DBT_DEVNODES_CHANGED = 0x0007;

        public void Attach()
        {
            LiberoCxWxDrives.DriveFileWritten = Logger.Answer;
            var thread = new Thread(WatchDrives) { IsBackground = true };
            thread.Start(PluggedDrives());
        }

        /// <summary>
        /// The folders of LIBERO_DRIVES that hold a logger now.
        /// </summary>
        static string PluggedDrives()
        {
            string folders = Environment.GetEnvironmentVariable("LIBERO_DRIVES") ?? string.Empty;
            return string.Join(";", folders.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries)
                .Where(f => File.Exists(Path.Combine(f, Logger.CommandFile))));
        }

        /// <summary>
        /// Loggers plugged before the start give no notice, as on Windows; each later change does.
        /// </summary>
        static void WatchDrives(object plugged)
        {
            string last = (string)plugged;
            while (true)
            {
                Thread.Sleep(300);
                string now = PluggedDrives();
                if (now != last && Notify()) { last = now; }
            }
        }

        static bool Notify()
        {
            Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FormApplication");
            if (window == null || !window.IsHandleCreated) { return false; }
            MethodInfo wndProc = window.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            window.BeginInvoke(new Action(() =>
                wndProc.Invoke(window, new object[] { Message.Create(window.Handle, WM_DEVICECHANGE, (IntPtr)DBT_DEVNODES_CHANGED, IntPtr.Zero) })));
            return true;
        }
    }
}
