namespace FENRETOR.Viewer.View
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Ipc;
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
        /// <summary>
        /// The address of the first instance's RemoteObject on the local IPC channel.
        /// </summary>
        private static readonly string RemoteObjectUrl = "ipc://" + ApplicationGlobals.ProductInformation + "/" + typeof(RemoteObject).Name;

        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The window's texts follow the language of the settings, as the controller's worker threads do.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationSettingsProfile.Instance.Language);

            // The client mutex must exist before the window starts its poll thread, which opens
            // it; files named on the command line are opened by that thread.
            bool isFirstInstance;
            using (new Mutex(false, ApplicationGlobals.MutexNameServer, out isFirstInstance))
            using (Mutex client = new Mutex(false, ApplicationGlobals.MutexNameClient))
            {
                // An instance started while another runs hands its files to that one and ends.
                if (!isFirstInstance || !PublishRemoteObject())
                {
                    HandFilesOver(client, args);
                    return;
                }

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
                // The project as started is the baseline against which a change is asked to be saved.
                model.ResetProjectSettingsChanged();
                FormApplication form = new FormApplication(model, new MVCController(model));
                Application.Run(form);
                form.StopCheckAddFilesThread();
                ApplicationSettingsProfile.Instance.SaveToFile();
            }
        }

        /// <summary>
        /// Publishes RemoteObject on the local IPC channel; false when another instance holds the
        /// channel (where named mutexes do not cross processes, as under Mono, the channel tells).
        /// </summary>
        internal static bool PublishRemoteObject()
        {
            try
            {
                ChannelServices.RegisterChannel(new IpcServerChannel(ApplicationGlobals.ProductInformation), false);
            }
            catch (Exception)
            {
                return false;
            }

            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteObject), typeof(RemoteObject).Name, WellKnownObjectMode.Singleton);
            return true;
        }

        /// <summary>
        /// Hands the files to the first instance, holding the client mutex; with no files, the dummy
        /// file name asks it to show its window.
        /// </summary>
        private static void HandFilesOver(Mutex client, string[] args)
        {
            List<string> files = new List<string>(args);
            if (files.Count == 0)
            {
                files.Add(ApplicationGlobals.DummyFileName);
            }

            ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            RemoteObject remote = (RemoteObject)Activator.GetObject(typeof(RemoteObject), RemoteObjectUrl);
            client.WaitOne();
            try
            {
                remote.AddFile(files);
            }
            finally
            {
                client.ReleaseMutex();
            }
        }
    }
}
