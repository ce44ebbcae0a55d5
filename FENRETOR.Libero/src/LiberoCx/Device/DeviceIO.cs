/*
 * Finds and talks to the device's storage volume through one shared DeviceIO instance. Connect
 * locates a ready drive by volume label and an edx.if file at its root, and records that drive's
 * file paths. On the first connect after Clear it stores the ID parsed from edx.if; later connects
 * succeed only on a drive reporting that same ID. WriteData and ReadData then move 512-byte-padded
 * blocks to and from files, with up to three attempts each. IsDisconnected checks whether the
 * recorded root is still present, and Clear resets state so another device can be accepted.
 */
using System;
using System.IO;
using System.Text;

namespace FENRETOR.LiberoCx.Device
{
    public class DeviceIO
    {
        public enum Volume
        {
            Config = 0,
            Loader = 1,
            Test = 2
        }

        /// <summary>
        /// Attempts for WriteData and ReadData; a retry happens only when the file is missing or
        /// too short, while exceptions from opening or I/O end the call at once.
        /// </summary>
        const int MaxTries = 3;
        static readonly Object lockInstance = new Object();
        /// <summary>
        /// Double-checked locking in GetInstance: volatile makes a non-null value read outside the
        /// lock refer to a fully built instance, and the second check inside the lock keeps two
        /// threads from both creating one.
        /// </summary>
        static volatile DeviceIO instance = null;

        /// <summary>
        /// False after Clear; the first matching drive in Connect(Volume) sets it and fixes
        /// uniqueDeviceID as the ID later calls must match. Connect(string) leaves it alone.
        /// </summary>
        bool reconnect;

        string driveLibero;
        string filenameEDX;
        string filenameDAT;
        string uniqueDeviceID;

        private DeviceIO()
        {
            Clear();
        }

        public string DriveLibero
        {
            get { return driveLibero; }
        }

        public string FilenameEDX
        {
            get { return filenameEDX; }
        }

        public string FilenameDAT
        {
            get { return filenameDAT; }
        }

        public string UniqueDeviceID
        {
            get { return uniqueDeviceID; }
        }

        public static DeviceIO GetInstance()
        {
            if (instance == null)
            {
                lock (lockInstance)
                {
                    if (instance == null)
                    {
                        instance = new DeviceIO();
                    }
                }
            }

            return instance;
        }

        /// <summary>
        /// Unknown enum values fall back to the Config labels. The paths are updated for each drive
        /// whose label and edx.if match, before the ID check, so on a false return they point at
        /// the last such drive. An IOException from GetUniqueId ends the scan.
        /// </summary>
        public bool Connect(Volume volume)
        {
            bool IsConnect = false;
            string strLabelEDX = string.Empty;
            string strLabelCNF = string.Empty;

            switch (volume)
            {
                case Volume.Config:
                    strLabelEDX = "LIBERO CONF";
                    strLabelCNF = "LIBERO";
                    break;
                case Volume.Loader:
                    strLabelEDX = "LIBERO_LDR";
                    strLabelCNF = string.Empty;
                    break;
                case Volume.Test:
                    strLabelEDX = "LIBERO_TST";
                    strLabelCNF = string.Empty;
                    break;
                default:
                    strLabelEDX = "LIBERO CONF";
                    strLabelCNF = "LIBERO";
                    break;
            }

            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo d in allDrives)
            {
                // Root names include the separator, so root "E:\" gives "E:\edx.if".
                string taxpath = d.RootDirectory.Name + "edx.if";

                if (d.IsReady)
                {
                    if ((d.VolumeLabel == strLabelEDX) || (d.VolumeLabel == strLabelCNF))
                    {
                        if (File.Exists(taxpath))
                        {
                            driveLibero = d.RootDirectory.Name;
                            filenameEDX = driveLibero + "edx.if";
                            filenameDAT = driveLibero + "libero.dat";
                            // The ID stored here is read again just below, so a first connect
                            // succeeds when both reads agree.
                            if (!reconnect)
                            {
                                reconnect = true;
                                uniqueDeviceID = GetUniqueId();
                            }

                            if(uniqueDeviceID == GetUniqueId())
                            {
                                IsConnect = true;
                                break;
                            }
                        }
                    }
                }
            }

            return IsConnect;
        }

        /// <summary>
        /// Expects a root with trailing separator such as "E:\", since file names are appended
        /// directly; no label check is made. GetUniqueId throws IOException if edx.if yields fewer
        /// than 512 bytes.
        /// </summary>
        public void Connect(string driveName)
        {
            driveLibero = driveName;
            filenameEDX = driveLibero + "edx.if";
            filenameDAT = driveLibero + "libero.dat";
            uniqueDeviceID = GetUniqueId();
        }

        /// <summary>
        /// Exact root-name match; after Clear driveLibero is empty, matches no root, and true is
        /// returned.
        /// </summary>
        public bool IsDisconnected()
        {
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo d in allDrives)
            {
                if(d.IsReady && d.RootDirectory.Name == driveLibero)
                {
                    return false;
                }
            }

            return true;
        }

        public void Clear()
        {
            reconnect = false;
            driveLibero = string.Empty;
            filenameEDX = string.Empty;
            filenameDAT = string.Empty;
            // A parsed ID has 24 characters, so it never equals this 25-zero value.
            uniqueDeviceID = new string('0', 25);
        }

        /// <summary>
        /// The file must already exist (FileMode.Open). Data is zero-padded to whole 512-byte
        /// blocks, so 300 bytes become 512 and 513 become 1024, and is written with write-through
        /// and no sharing. DriveFileWritten is raised only after a successful write.
        /// </summary>
        public void WriteData(string filename, byte[] data)
        {
            byte[] buffer = new byte[((data.Length + 511) / 512) * 512];   // WinIO need to be aligned to full sectors (512 Byte)

            bool bTransmissionOk = false;
            int tryTransmission = MaxTries;
            do
            {
                bTransmissionOk = true;
                if (File.Exists(filename))
                {
                    FileStream fsx = null;
                    try
                    {
                        fsx = new FileStream(filename,FileMode.Open, FileAccess.Write, FileShare.None, buffer.Length, FileOptions.WriteThrough);
                        Array.Copy(data, buffer, data.Length);
                        fsx.Write(buffer, 0, buffer.Length);
                        fsx.Flush();
                    }
                    finally
                    {
                        if (fsx != null)
                        {
                            fsx.Close();
                        }
                    }
                }
                else
                {
                    bTransmissionOk = false;
                }

                tryTransmission--;
            } while ((tryTransmission > 0) && (!bTransmissionOk));

            if (!bTransmissionOk)
            {
                throw new IOException("FILE_WRITE");
            }

            FENRETOR.Libero.Dataset.LiberoCxWxDrives.DriveFileWritten?.Invoke(filename);
            return;
        }

        /// <summary>
        /// Length 256 reads into a 512-byte buffer, which is then trimmed to 256; a single Read
        /// must return at least length bytes, or the attempt counts as failed.
        /// </summary>
        public byte[] ReadData(string filename, int length)
        {
            byte[] buffer = new byte[((length + 511) / 512) * 512];    // WinIO need to be aligned to full sectors (512 Byte)
            bool bTransmissionOk = false;
            int tryTransmission = MaxTries;
            do
            {
                bTransmissionOk = true;
                if (File.Exists(filename))
                {
                    FileStream fsx = null;
                    try
                    {
                        fsx = new FileStream(filename,FileMode.Open, FileAccess.Read, FileShare.None, buffer.Length, (FileOptions)(0x20000000));
                        if(fsx.Read(buffer, 0, buffer.Length) >= length)
                        {
                            Array.Resize(ref buffer, length);
                        }
                        else
                        {
                            bTransmissionOk = false;
                        }
                    }
                    finally
                    {
                        if (fsx != null)
                        {
                            fsx.Close();
                        }
                    }
                }
                else
                {
                    bTransmissionOk = false;
                }

                tryTransmission--;
            } while ((tryTransmission > 0) && (!bTransmissionOk));

            if (!bTransmissionOk)
            {
                throw new IOException("FILE_READ");
            }

            return buffer;
        }

        /// <summary>
        /// Reads 512 bytes of edx.if up to three times and throws IOException("FILE_READ") if all
        /// reads come back short.
        /// </summary>
        string GetUniqueId()
        {
            int maxReadLen = 512;
            byte[] data = new byte[0];
            bool readOk = false;
            int tryRead = 3;
            do
            {
                data = FENRETOR.LiberoCx.DataStruct.Global.ReadFile(filenameEDX, maxReadLen);
                if(data.Length >= maxReadLen)
                {
                    readOk = true;
                }

                tryRead--;
            } while ((tryRead > 0) && (!readOk));

            if(!readOk)
            {
                throw new IOException("FILE_READ");
            }

            String id = new string('0', 25);
            try
            {
                // Text is cut at the first NUL; without one IndexOf gives -1, Substring throws,
                // and the catch returns an empty string rather than the zero default.
                string strData = Encoding.ASCII.GetString(data).Substring(0, Encoding.ASCII.GetString(data).IndexOf('\0'));
                // When "UID:" is found, reading starts five characters past it, which skips the
                // marker and one more character, so "UID: " at 0 gives index 5; otherwise it
                // starts at 0.
                int index = strData.IndexOf("UID:", StringComparison.CurrentCulture);
                if (index < 0)
                {
                    index = 0;
                }
                else
                {
                    index = index + 5;
                }

                // Text with fewer than 24 characters after index leaves the 25-zero default.
                if (strData.Length >= (index + 24))
                {
                    id = strData.Substring(index, 24);
                }               
            }
            catch
            {
                id = string.Empty;
            }

            return id;
        }
    }
}
