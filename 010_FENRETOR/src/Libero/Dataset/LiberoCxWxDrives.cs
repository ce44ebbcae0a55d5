using System;
using System.IO;
using System.Collections.Specialized;
using System.Threading;

namespace FENRETOR.Libero.Dataset
{
    public class LiberoCxWxDrives
    {
        /// <summary>
        /// Appends to the given collection without clearing it, so calling twice repeats entries.
        /// Drive names lose the trailing backslash, e.g. "E:\" becomes "E:".
        /// </summary>
        public static void GetDrives(ref StringCollection driveList)
        {
            // Waits half a second before enumerating drives, so callers block for at least that
            // long.
            Thread.Sleep(500);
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
