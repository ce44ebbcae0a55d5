using System;
using System.IO;
using System.Collections.Specialized;
using System.Threading;

namespace FENRETOR.Libero.Dataset
{
    public class LiberoCxWxDrives
    {
        /// <summary>
        /// Called after each write of a command file (edx.if) to a folder that plays a logger's
        /// drive (see LIBERO_DRIVES), where a logger stand-in answers as the firmware does.
        /// </summary>
        public static Action<string> DriveFileWritten;

        /// <summary>
        /// Fills the given collection anew. Drive names lose the trailing backslash, e.g. "E:\"
        /// becomes "E:". Where volume labels cannot be read (Mono gives the mount path), the
        /// setting LIBERO_DRIVES lists the folders that play loggers' drives; each one holding
        /// edx.if counts, named with a trailing "/".
        /// </summary>
        public static void GetDrives(ref StringCollection driveList)
        {
            driveList.Clear();
            // Waits half a second before enumerating drives, so callers block for at least that
            // long.
            Thread.Sleep(500);
            string folders = Environment.GetEnvironmentVariable("LIBERO_DRIVES");
            if (folders != null)
            {
                foreach (string folder in folders.Split(new char[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (File.Exists(Path.Combine(folder, "edx.if"))) { driveList.Add(folder.TrimEnd('/') + "/"); }
                }
                return;
            }
            DriveInfo[] d = DriveInfo.GetDrives();
            foreach (DriveInfo dr in d)
            {
                if (dr.IsReady)
                {
                    if ((dr.DriveType == DriveType.Removable) || (dr.DriveType == DriveType.Network))
                    {
                        // Reading VolumeLabel can throw for a drive that goes away or denies
                        // access; such a drive is skipped.
                        try
                        {
                            if (dr.VolumeLabel == "LIBERO CONF")
                            {
                                driveList.Add(dr.Name.TrimEnd('\\'));
                            }
                        }
                        catch
                        { }
                    }
                }
            }
        }
    }
}
