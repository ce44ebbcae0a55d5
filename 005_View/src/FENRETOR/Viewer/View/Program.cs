namespace FENRETOR.Viewer.View
{
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using FENRETOR.Viewer.Common;
    using FENRETOR.Viewer.Controller;
    using FENRETOR.Viewer.Model;

    /// <summary>
    /// Start of the Viewer: model, controller and main window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The window's texts follow the language of the settings, as the controller's worker threads do.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationSettingsProfile.Instance.Language);

            // The client mutex must exist before the window starts its poll thread, which opens
            // it; files named on the command line are opened by that thread.
            using (new Mutex(false, ApplicationGlobals.MutexNameServer))
            using (new Mutex(false, ApplicationGlobals.MutexNameClient))
            {
                RemoteObject.FilesToAdd.AddRange(args);

                DataProject model;
                try
                {
                    model = new DataProject();
                }
                catch (InstantiationException)
                {
                    // No licence: the licence dialogs have told the user, the Viewer ends.
                    return;
                }
                FormApplication form = new FormApplication(model, new MVCController(model));
                Application.Run(form);
                form.StopCheckAddFilesThread();
                ApplicationSettingsProfile.Instance.SaveToFile();
            }
        }
    }
}
