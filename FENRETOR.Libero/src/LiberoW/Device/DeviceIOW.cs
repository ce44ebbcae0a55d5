using FENRETOR.LiberoW.DataStruct;
using System;
using System.IO;
using System.Text;

namespace FENRETOR.LiberoW.Device
{
    /// <summary>
    /// Reads und writes data to the LIBERO via mass storage device access.
    /// Also checks whether the device is connected.
    /// </summary>
    public class DeviceIOW
    {
        /// <summary>
        /// Each read and write is tried up to 3 times before an exception is thrown.
        /// </summary>
        private const int MaxTries = 3;

        // unbuffered file access (FILE_FLAG_NO_BUFFERING)
        private const FileOptions FileFlagNoBuffering = (FileOptions)0x20000000;

        public enum VolumeW
        {
            Config = 0,
            Loader,
            Test
        };

        /// <summary>
        /// Volatile, so the double-checked lock in GetInstance sees a fully built instance.
        /// </summary>
        private static volatile DeviceIOW instance = null;
        private static Object lockInstance = new Object();

        // flag, that we have to reconenct the device (e.g. user has changed from application to bootloader)
        private bool reconnect;

        // Drive name of connected LIBERO
        private string driveLibero;

        // file name of EDX file in root directory of the connected LIBERO
        private string filenameEDX;

        // file name of DAT file in root directory of the connected LIBERO
        private string filenameDAT;

        // unique identifier of the connected LIBERO
        private string uniqueDeviceID;

        private DeviceIOW()
        {
            this.Clear();
        }

        public String DriveLibero
        {
            get { return driveLibero; }
        }

        public String FilenameEDX
        {
            get { return filenameEDX; }
        } 
        
        public String FilenameDAT
        {
            get { return filenameDAT; }
        }

        public String UniqueDeviceID
        {
            get { return uniqueDeviceID; }
        }

        public static DeviceIOW GetInstance()
        {
            if (instance == null)
            {
                lock (lockInstance)
                {
                    if (instance == null)
                    {
                        instance = new DeviceIOW();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Sets the LIBERO connected by checking all drives, if one of them is a LIBERO.
        /// </summary>
        public bool Connect(VolumeW volume)
        {
            bool backvalue = false;

            string volumeLabel = String.Empty;
            string volumeLabelAlt = String.Empty;

            switch (volume)
            {
                case VolumeW.Config:
                // Unknown volume values are treated as Config.
                default:
                    volumeLabel = "LIBERO CONF";
                    // Config also accepts the plain label "LIBERO". The other volumes leave the
                    // alternate label empty, and a drive with an empty label would then match.
                    volumeLabelAlt = "LIBERO";
                    break;

                case VolumeW.Loader:
                    volumeLabel = "LIBERO_LDR";
                    volumeLabelAlt = String.Empty;
                    break;

                case VolumeW.Test:
                    volumeLabel = "LIBERO_TST";
                    volumeLabelAlt = String.Empty;
                    break;
            }

            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (var drive in drives)
            {
                // Built before IsReady is checked; RootDirectory.Name ends with the separator, for
                // example "E:\\", so plain concatenation gives "E:\\edx.if".
                string file = drive.RootDirectory.Name + "edx.if";
                if (drive.IsReady)
                {
                    if ((drive.VolumeLabel == volumeLabel) || (drive.VolumeLabel == volumeLabelAlt))
                    {
                        // Drive seems to be an LIBERO, let's check the presence of file edx.if
                        if (File.Exists(file))
                        {
                            this.driveLibero = drive.RootDirectory.Name;
                            // we found a connected Libero
                            this.filenameEDX = this.driveLibero + "edx.if";
                            this.filenameDAT = this.driveLibero + "libero.dat";

                            //2) get the unique 'serial number'
                            if (reconnect == false)
                            {
                                this.reconnect = true;
                                this.uniqueDeviceID = GetUniqueId();
                            }

                            //3)validate the unique device ID
                            if (this.uniqueDeviceID == GetUniqueId())
                            {
                                backvalue = true;
                                // Fields stay set to the last labelled drive that was checked,
                                // even if its ID did not match and false is returned.
                                break;// we found a valid Libero, we can leave the loop
                            }
                            else
                            {
                                // we found a Libero but it's not the one we where using, so we have to look further
                            }
                        }
                    }
                }
            }
            return backvalue;
        }

        /// <summary>
        /// Sets the LIBERO connected to the drive name.
        /// </summary>
        public void Connect(String driveName)
        {
            this.driveLibero = driveName;
            this.filenameEDX = this.driveLibero + "edx.if";
            this.filenameDAT = this.driveLibero + "libero.dat";

            // Sets the ID unconditionally and leaves reconnect unchanged, so a later
            // Connect(VolumeW) compares against this drive's ID.
            this.uniqueDeviceID = GetUniqueId();
        }

        public bool IsDisconnected()
        {
            // loop through all drives, and check if LIBERO still connected
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (var drive in drives)
            {
                // Checks only that a ready drive has the same root name; it does not re-read the
                // device ID.
                if ((drive.IsReady) && (drive.RootDirectory.Name == this.driveLibero))
                {
                    return false;// we found our connected Libero, still connected
                }
            }
            return true;     // we couldn't find Libero any more, disconnected
        }

        public void Clear()
        {
            this.reconnect = false;
            this.driveLibero = String.Empty;
            this.filenameEDX = String.Empty;
            this.filenameDAT = String.Empty;

            // 25 '0' characters, the same placeholder GetUniqueId returns when no ID can be
            // parsed.
            this.uniqueDeviceID = new String('0', 25);
        }

        /// <summary>
        /// Writes byte data to a file on connected LIBERO
        /// </summary>
        public void WriteData(string filename, byte[] data)
        {
            // create array with multiple of 512 ==> Writeing of 512Bytes fits synchronous to 4kB SD CARD.
            // This is a MUST and therefore also reading should be in a multiple of 512Bytes
            byte[] buffer = new byte[((data.Length + 511) / 512) * 512];

            bool IsFinished = false;
            int LoopCnt = MaxTries;
            do
            {
                IsFinished = true;

                // A missing file counts as a failure and is retried; an exception thrown while
                // opening or writing is not retried and passes to the caller.
                if (File.Exists(filename))
                {
                    FileStream stream = null;
                    try
                    {
                        // WriteThrough makes the write reach the device before it returns, and the
                        // sector-multiple buffer keeps each write aligned.
                        stream = new FileStream(filename, FileMode.Open, FileAccess.Write, FileShare.None, buffer.Length, FileOptions.WriteThrough);
                        Array.Copy(data, buffer, data.Length);
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Flush();
                    }
                    finally
                    {
                        // finish with error handling
                        if (stream != null)
                        {
                            stream.Close();
                        }
                    }
                }
                // file related error
                else
                {
                    IsFinished = false;
                }
                LoopCnt--;
            } while (LoopCnt > 0 && IsFinished == false);

            if (IsFinished == false)
            {
                throw new Exception("FILE_WRITE");
            }
            FENRETOR.Libero.Dataset.LiberoCxWxDrives.DriveFileWritten?.Invoke(filename);
        }

        /// <summary>
        /// Reads contents of a file from connected LIBERO.
        /// </summary>
        public byte[] ReadData(string filename, int length)
        {
            // create array with multiple of 512 ==> Writeing of 512Bytes fits synchronous to 4kB SD CARD.
            // This is a MUST and therefore also reading should be in a multiple of 512Bytes
            byte[] buffer = new byte[((length + 511) / 512) * 512];

            bool IsFinished = false;
            int LoopCnt = MaxTries;
            do
            {
                IsFinished = true;

                if (File.Exists(filename))
                {
                    FileStream stream = null;
                    try
                    {
                        // With unbuffered access the read size must be a multiple of the sector
                        // size, which the rounded buffer ensures; reads of up to 8192 bytes are
                        // repeated until the buffer is full or the file ends, and a short result
                        // counts as a retry.
                        stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None, Math.Min(8192, buffer.Length), FileFlagNoBuffering);
                        int ReadSize = 0;
                        int Chunk;
                        while (ReadSize < buffer.Length && (Chunk = stream.Read(buffer, ReadSize, Math.Min(8192, buffer.Length - ReadSize))) > 0)
                        {
                            ReadSize += Chunk;
                        }
                        if (ReadSize >= length)
                        {
                            // Trims the sector padding so the caller gets exactly length bytes.
                            Array.Resize(ref buffer, length);
                            IsFinished = true;
                        }
                        else
                        {
                            // file related error
                            IsFinished = false;
                        }
                    }
                    finally
                    {
                        // finish with error handling
                        if (stream != null)
                        {
                            stream.Close();
                        }
                    }
                }
                // file related error
                else
                {
                    IsFinished = false;
                }
                LoopCnt--;
            } while (LoopCnt > 0 && IsFinished == false);

            if (IsFinished == false)
            {
                throw new Exception("FILE_READ");
            }
            return buffer;
        }

        private String GetUniqueId()
        {
            int length = 0x100;
            byte[] buffer = new byte[0];

            bool IsFinished = false;
            int LoopCnt = MaxTries;
            do
            {
                // Reads the first 256 bytes of edx.if, retried up to MaxTries times.
                buffer = GlobalW.ReadFile(this.filenameEDX, length);
                if (buffer.Length >= length)
                {
                    IsFinished = true;
                }
                else
                {
                    // file related error
                    IsFinished = false;
                }
                LoopCnt--;
            } while (LoopCnt > 0 && IsFinished == false);

            if (IsFinished == false)
            {
                throw new Exception("FILE_READ");
            }

            // initialize text to all '0'
            String ret = new String('0', 25);
            try
            {
                // UID Serial Number
                string txt = Encoding.ASCII.GetString(buffer).Substring(0, Encoding.ASCII.GetString(buffer).IndexOf('\0'));
                int index = txt.IndexOf("UID:");
                if (index < 0)
                {
                    // Without a "UID:" marker, the first 24 characters of the text are used.
                    index = 0;
                }
                else
                {
                    // Skips "UID:" plus one more character, which is 5 in all.
                    index += 5;
                }

                // check if we can get a string of length 24
                if (txt.Length >= index + 24)
                {
                    // 24 characters, while the placeholder is 25 '0' characters, so a parsed ID
                    // never equals the placeholder.
                    ret = txt.Substring(index, 24);
                }
            }
            catch
            {
            }
            return ret;
        }
    }
}
