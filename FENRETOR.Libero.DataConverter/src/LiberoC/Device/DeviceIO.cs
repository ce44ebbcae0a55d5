/*
 * Finds the device drive by volume label and a C_LIBERO.EDX marker file, keeps its root and the
 * paths of its EDX and DAT files, and reads a device ID out of the EDX file. A single shared
 * instance from GetInstance holds this state. Connect fills in the paths and the ID, which
 * FilenameEDX, FilenameDAT and UniqueDeviceID then return, and Clear resets them. WriteData pads
 * data to whole sectors and writes it through to the disk. ReadData reads without OS buffering,
 * and both of them retry before throwing.
 */
using System;
using System.Text;

namespace FENRETOR.LiberoC.Device
{
    public class DeviceIO
    {
        #region ' Inner Classes and Types '
        public enum Volume : int { Config = 0, Loader, Test };

        /// <summary>
        /// Buffers are rounded up to whole multiples of this size, because unbuffered file access
        /// needs sector-sized transfers.
        /// </summary>
        private const int SECTOR_SIZE = 512;
        private const int WRITETRIESMAX = 3;
        private const int READTRIESMAX = 3;
        /// <summary>
        /// The FileOptions enum has no member for this flag, so the raw value is cast and then
        /// passed as the stream's options.
        /// </summary>
        private const System.IO.FileOptions FILE_FLAG_NO_BUFFERING = (System.IO.FileOptions)0x20000000;
        #endregion ' Inner Classes and Types '

        #region ' Klassenstruktur und -Features '
        /// <summary>
        /// Volatile so that the double-checked test in GetInstance never sees a half-built
        /// instance.
        /// </summary>
        private static volatile DeviceIO instance = null;
        private static object syncRoot = new Object();

        private bool connected = false;
        private string volumeName;
        private string driveConfig;
        private string driveDat;
        /// <summary>
        /// Captured on the first successful Connect(Volume) after Clear; later connects accept only
        /// a drive that yields the same ID.
        /// </summary>
        private string uniqueDeviceID;


        #endregion ' Klassenstruktur und -Features '

        #region ' Eigenschaften '
        public string DriveLibero
        {
            get
            {
                return volumeName;
            }
        }
        public string FilenameEDX
        {
            get
            {
                return driveConfig;
            }
        }
        public string FilenameDAT
        {
            get
            {
                return driveDat;
            }
        }
        public string UniqueDeviceID
        {
            get
            {
                return uniqueDeviceID;
            }
        }
        
        #endregion ' Eigenschaften '

        #region ' Konstruktor & Aufbau '
        private DeviceIO() 
        {
            this.Clear();
        }

        /// <summary>
        /// The outer test skips the lock once the instance exists, and the inner test stops two
        /// racing threads from both creating one.
        /// </summary>
        public static DeviceIO GetInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new DeviceIO();
                    }
                }
            }

            return instance;
        }
        #endregion ' Konstruktor & Aufbau '

        public bool Connect(Volume volume)
        {
            bool retValue = false;

            // Diese DriveInfo-Klasse ist frisch .NET2.0...
            var allDrives = System.IO.DriveInfo.GetDrives();

            string liberoCfgName = "";
            string liberoTestName = "";

            // Config, and any value not listed through the default case, accepts either of two
            // labels; Loader and Test accept only one.
            switch (volume)
            {
                case Volume.Config:
                default:
                    liberoCfgName = "LIBEROC";
                    liberoTestName = "LIBEROD";
                    break;
                case Volume.Loader:
                    liberoCfgName = "LIBEROL";
                    // there is no _test-part on the loader lum
                    liberoTestName = string.Empty;
                    break;
                case Volume.Test:
                    liberoCfgName = "LIBEROT";
                    liberoTestName = string.Empty;
                    break;
            }
            
            foreach (System.IO.DriveInfo drive in allDrives)
            {
                // A drive root name such as "E:\" already ends in a separator, so plain
                // concatenation gives "E:\C_LIBERO.EDX".
                string testFilename = drive.RootDirectory.Name + @"C_LIBERO.EDX";

                if (drive.IsReady
                    && (drive.VolumeLabel == liberoCfgName
                        || drive.VolumeLabel == liberoTestName)
                    && System.IO.File.Exists(testFilename))
                {
                    volumeName = drive.RootDirectory.Name;
                    driveConfig = volumeName + @"C_LIBERO.EDX";
                    driveDat = volumeName + @"C_LIBERO.DAT";

                    // The first match since Clear records the ID, so the check below passes for
                    // it; a later drive with another ID is skipped and scanning goes on.
                    if (!connected)
                    {
                        connected = true;
                        uniqueDeviceID = GetUniqueId();
                    }
                    // GetUniqueId reads the file again and throws if it cannot get 256 bytes, so
                    // that exception leaves Connect instead of producing false.
                    if (this.uniqueDeviceID == GetUniqueId())
                    {
                        retValue = true;
                        break;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Takes the root as given (it must end with a separator), skips the label and marker
        /// checks, sets the ID unconditionally and leaves connected unchanged.
        /// </summary>
        public void Connect(string driveName)
        {
            volumeName = driveName;
            driveConfig = volumeName + @"C_LIBERO.EDX";
            driveDat = volumeName + @"C_LIBERO.DAT";
            uniqueDeviceID = GetUniqueId();
        }

        public void Clear()
        {
            connected = false;
            volumeName = string.Empty;
            driveConfig = string.Empty;
            driveDat = string.Empty;
            // Twenty-five zeros, the same placeholder that GetUniqueId returns when no ID can be
            // parsed.
            uniqueDeviceID = new String('0', 25);
        }

        public void WriteData(string filename, byte[] data)
        {
            // Rounds up to whole sectors, e.g. 1000 bytes gives (1000+511)/512 = 1 sector...
            // (1511/512 = 2) so 1024 bytes, and 0 bytes gives an empty buffer.
            byte[] buffer = new byte[((data.Length + (SECTOR_SIZE - 1)) / SECTOR_SIZE) * SECTOR_SIZE];

            bool success = false;

            // Only a missing file causes another try; exceptions from opening or writing have no
            // catch and leave at once.
            for (int countTry = 0; countTry < WRITETRIESMAX; countTry++)
            {
                success = true;

                // FileMode.Open never creates the file, so the target must already exist.
                if (System.IO.File.Exists(filename))
                {
                    System.IO.FileStream fileDAT = null;
                    try
                    {
                        fileDAT = new System.IO.FileStream(filename,
                                            System.IO.FileMode.Open,
                                            System.IO.FileAccess.Write,
                                            System.IO.FileShare.None,
                                            buffer.Length,
                                            System.IO.FileOptions.WriteThrough);
                        // The new buffer is all zeros, so the bytes after the data are written as
                        // zero padding.
                        Array.Copy(data, buffer, data.Length);

                        fileDAT.Write(buffer, 0, buffer.Length);
                        fileDAT.Flush();
                    }
                    finally
                    {
                        if (fileDAT != null)
                        {
                            fileDAT.Close();
                        }
                    }
                }
                else
                {
                    success = false;
                }

                if (success)
                {
                    break;
                }
            }

            if (!success)
            {
                throw new Exception("Unable to write data to workdrive (OneButton.writeData).");
            }
        }

        public byte[] ReadData(string filename, int length)
        {
            // The length is rounded up to whole sectors and capped at 4096, e.g. 300 bytes gives a
            // 512-byte buffer.
            byte[] buffer = new byte[Math.Min(4096, ((length + (SECTOR_SIZE - 1)) / SECTOR_SIZE) * SECTOR_SIZE)];
            bool success = false;

            for (int countTry = 0; countTry < READTRIESMAX; countTry++)
            {
                success = true;

                if (System.IO.File.Exists(filename))
                {
                    System.IO.FileStream fileDAT = null;
                    try
                    {
                        fileDAT = new System.IO.FileStream(filename,
                                                System.IO.FileMode.Open,
                                                System.IO.FileAccess.Read,
                                                System.IO.FileShare.None,
                                                buffer.Length,
                                                FILE_FLAG_NO_BUFFERING);

                        // A single Read must return at least the requested count; a short read
                        // counts as a failed try and is retried.
                        if (fileDAT.Read(buffer, 0, buffer.Length) >= length)
                        {
                            // Cuts off the sector padding so the caller gets exactly the number of
                            // bytes it asked for.
                            Array.Resize<byte>(ref buffer, length);
                        }
                        else
                        {
                            success = false;
                        }
                    }
                    finally
                    {
                        if (fileDAT != null)
                        {
                            fileDAT.Close();
                        }
                    }
                }
                else
                {
                    success = false;
                }

                if (success)
                {
                    break;
                }
            }
            if (!success)
            {
                throw new Exception("Unable to read data from workdrive (OneButton.readData).");
            }

            return buffer;
        }

        /// <summary>
        /// Reads 256 bytes of the EDX file through Global.ReadFile and treats them as ASCII text
        /// that ends at the first NUL. If the text contains "LIBID:", the ID is the 24 characters
        /// after it; otherwise the ID is the first 24 characters. For example, a tag at index 10
        /// starts the ID at 16 and needs a text length of at least 40.
        /// </summary>
        private string GetUniqueId()
        {
            int size = 256;
			
            byte[] buffer = new byte[0];
            bool success = false;
            int maxTry = 3;

            // Tries up to three times to get the full 256 bytes, and throws if every try is
            // shorter.
            for (int countTry = 0; countTry < maxTry; countTry++)
            {
                buffer = FENRETOR.LiberoC.DataStruct.Global.ReadFile(driveConfig, size);
				
                if (buffer.Length >= size)
                {
                    success = true;
                    break;
                }
            }

            if (!success)
            {
                throw new Exception("Unable to read data from workdrive (OneButton.readData).");
            }
			
            string uniqueDeviceID = new String('0', 25);
            try
            {
                // If there is no NUL, IndexOf returns -1 and Substring throws; the empty catch
                // then keeps the zero placeholder.
                string uniqueIDLine = Encoding.ASCII.GetString(buffer).Substring(0, Encoding.ASCII.GetString(buffer).IndexOf('\0'));
                int uniqueIDPos = uniqueIDLine.IndexOf("LIBID:");
                if (uniqueIDPos < 0)
                {
                    uniqueIDPos = 0;
                }
                else
                {
                    uniqueIDPos += 6;
                }
                // Only a line with at least 24 characters after the start position yields an ID.
                if (uniqueIDLine.Length >= uniqueIDPos + 24)
                {
                    uniqueDeviceID = uniqueIDLine.Substring(uniqueIDPos, 24);
                }
            }
            catch
            {
            }
            return uniqueDeviceID;
        }
    }
}
