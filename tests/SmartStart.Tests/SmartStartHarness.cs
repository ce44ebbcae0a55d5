using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENRETOR.Libero.Dataset;
using FENRETOR.Libero.SmartStart;
using LiberoLogger;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartStart.Tests
{
    /// <summary>
    /// Opens SmartStart's main window in this process as Program.Main does, with loggers played
    /// by the stand-in in folders named by LIBERO_DRIVES; or runs the program itself.
    /// </summary>
    public abstract class SmartStartHarness : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "smartstart-tests-" + Guid.NewGuid().ToString("N"));
        protected FormApplication Window;

        protected SmartStartHarness()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("LIBERO_DRIVES", Drive("a") + Path.PathSeparator + Drive("b"));
            LiberoCxWxDrives.DriveFileWritten = Logger.Answer;
        }

        public void Dispose()
        {
            if (Window != null) { Window.Dispose(); }
            LiberoCxWxDrives.DriveFileWritten = null;
            Environment.SetEnvironmentVariable("LIBERO_DRIVES", null);
            Environment.ExitCode = 0;
            Directory.Delete(Dir, true);
        }

        protected string Drive(string name) { return Path.Combine(Dir, name); }

        protected static string ProgramDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        protected FormApplication Open(params string[] args)
        {
            var parser = new CommandLineParser();
            parser.RawData = args;
            Assert.Equal(CommandLineParser.ParseResult.OK, parser.Parse());
            Window = new FormApplication(parser);
            Window.Show();
            Application.DoEvents();
            return Window;
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(FormApplication).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window);
        }

        protected string Title { get { return Field<Label>("labelTitle").Text; } }
        protected string Instruction { get { return Field<Label>("labelInstruction").Text; } }

        /// <summary>
        /// What Windows sends the window when a drive comes or goes; runs until the program is
        /// done with the logger (the logger is unplugged by <paramref name="unplugWhen"/>).
        /// </summary>
        protected void DeviceChange(Func<bool> unplugWhen, params string[] drives)
        {
            var unplug = new Thread(() =>
            {
                var watch = Stopwatch.StartNew();
                while (!unplugWhen() && watch.Elapsed < TimeSpan.FromSeconds(60)) { Thread.Sleep(100); }
                Plugged = Logger.Load(drives[0]);
                PluggedStrings = Plugged.Strings;
                foreach (string d in drives) { Logger.Unplug(d); }
            });
            unplug.Start();
            MethodInfo wndProc = typeof(FormApplication).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            wndProc.Invoke(Window, new object[] { Message.Create(Window.Handle, 0x0219, (IntPtr)7, IntPtr.Zero) });
            unplug.Join();
        }

        /// <summary>The first logger's state just before it was unplugged.</summary>
        protected Logger Plugged;
        protected byte[] PluggedStrings;

        /// <summary>The program is done with a logger once it has set the logger's ID as exit code.</summary>
        protected static Func<bool> Done(long loggerId) { return () => Environment.ExitCode == loggerId; }

        /// <summary>The program has refused a logger once it shows why (it then waits for the logger to go).</summary>
        protected Func<bool> Shows(string message) { return () => Instruction.StartsWith(message); }

        /// <summary>
        /// Runs the program as a user starts it (with the loggers' stand-in), returning its exit code.
        /// </summary>
        protected int RunProgram(Action whileRunning, params string[] args)
        {
            var start = new ProcessStartInfo("mono") { UseShellExecute = false };
            start.Arguments = "\"" + Path.Combine(ProgramDir, "LiberoLogger.exe") + "\" run \"" + Path.Combine(ProgramDir, "FENRETOR.Libero.SmartStart.exe") + "\"";
            foreach (string a in args) { start.Arguments += " \"" + a + "\""; }
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["LIBERO_DRIVES"] = Environment.GetEnvironmentVariable("LIBERO_DRIVES");
            using (Process p = Process.Start(start))
            {
                whileRunning();
                if (!p.WaitForExit(60000)) { p.Kill(); throw new TimeoutException("SmartStart did not end"); }
                return p.ExitCode;
            }
        }

        /// <summary>Windows-style path of a file in the test folder (the program builds paths with '\').</summary>
        protected string WinPath(string name) { return Path.Combine(Dir, name).Replace('/', '\\'); }
    }
}
