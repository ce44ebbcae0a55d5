using System;
using System.IO;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Folders of the viewer on this machine.
    /// </summary>
    public static class Location
    {
        /// <summary>
        /// Per-user data folder of the viewer (settings, error log); created when missing. The environment
        /// variable FENRETOR_VIEWER_USERDATA names another folder.
        /// </summary>
        public static string UserAppDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("FENRETOR_VIEWER_USERDATA");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ApplicationGlobals.CompanyInformation), ApplicationGlobals.ProductInformation);
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
