using System;
using System.Text;
using FENRETOR.LiberoW.DataStruct;
using FENRETOR.LiberoW.Device;

namespace FENRETOR.LiberoW.Commands
{
    /// <summary>
    /// .edx file handling
    /// </summary>
    public class EDXW
    {
        /// <summary>
        ///  DeviceIO
        /// </summary>
        private DeviceIOW libero;

        /// <summary>
        /// Login command user access level ('Administrator' | Owner | 'Customer')
        /// </summary>
        private string cmdUSER = "USER Administrator" + "\r\n";
        private string CmdPASS 
        { get 
            {
                // The password is the 20 characters of UniqueDeviceID starting at index 4, so the
                // ID must be at least 24 characters long or Substring throws
                // ArgumentOutOfRangeException.
                return "PASS " + libero.UniqueDeviceID.Substring(4, 20) + "\r\n";
            } 
        }

        /// <summary>
        /// Calibration timestamp command 
        /// </summary>
        private string cmdCRCD = "CRCD ";

        /// <summary>
        /// Data binary command
        /// </summary>
        private string cmdDATA = "DATA ";

        /// <summary>
        /// UTC Time command
        /// </summary>
        private string cmdTIME = "TIME ";

        /// <summary>
        /// Sensor calibration date UTC Time command
        /// </summary>
        private string cmdSSCD = "SSCD ";

        /// <summary>
        /// Time zone informatio command
        /// </summary>
        private string cmdSTZI = "STZI ";

        /// <summary>
        /// Command start
        /// Start to change config, info, or strings
        /// </summary>
        private string cmdSTRT = "STRT " + "\r\n";
        /// <summary>
        /// Command stop 
        /// Stop changing config, info, or strings
        /// </summary>
        private string cmdSTOP = "STOP " + "\r\n";
        /// <summary>
        /// Command reconnect 
        /// </summary>
        private string cmdRCON = "RCON " + "\r\n";
        /// <summary>
        /// Command restart info, nonvolatile config, or strings into effect
        /// </summary>
        private string cmdRSET = "RSET " + "\r\n";
        /// <summary>
        /// Command save nonvolatile config 
        /// </summary>
        private string cmdSCFG = "SCFG " + "\r\n";
        /// <summary>
        /// Command save device string 
        /// </summary>
        private string cmdSCSZ = "SCSZ " + "\r\n";
        /// <summary>
        /// Command save infos about the device in nonvolatile memory in KDF
        /// </summary>
        private string cmdSINF = "SINF " + "\r\n";
        /// <summary>
        /// Command request Testmode 
        /// </summary>
        private string cmdSTST = "STST " + "\r\n";

        /// <summary>
        /// Command Clear all errors
        /// </summary>
        private string cmdCERR = "CERR " + "\r\n";
        /// <summary>
        /// Command request all errors in error log
        /// </summary>
        private string cmdGERR = "GERR " + "\r\n";
        /// <summary>
        /// Command request nonvolatile configuration in KDF
        /// </summary>
        private string cmdGCFG = "GCFG " + "\r\n";
        /// <summary>
        /// Command request language specific device strings
        /// </summary>
        private string cmdGCSZ = "GCSZ " + "\r\n";
        /// <summary>
        /// Command request infos about the device
        /// </summary>
        private string cmdGINF = "GINF " + "\r\n";
        /// <summary>
        /// Command request status information
        /// </summary>
        private string cmdGSTA = "GSTA " + "\r\n";
        /// <summary>
        /// Command request Testmode
        /// </summary>
        private string cmdGTST = "GTST " + "\r\n";

        /// <summary>
        /// Command store the commands
        /// </summary>
        private string cmdSTOR = "STOR " + "\r\n";

        /// <summary>
        /// Command clear all measurement data or one specific block (MB1, MB2, MB3, MB4 or MB5) with the GMB<n> command
        /// </summary>
        private string cmdCMEA = "CMEA " + "\r\n";

        /// <summary>
        /// Command get measurement order with microsecond timestamps (oldest first)
        /// </summary>
        private string cmdGMB1 = "GMB1 " + "\r\n";
        /// <summary>
        /// Command get measurement order with microsecond timestamps (oldest first)
        /// </summary>
        private string cmdGMB2 = "GMB2 " + "\r\n";
        /// <summary>
        /// Command get measurement order with microsecond timestamps (oldest first)
        /// </summary>
        private string cmdGMB3 = "GMB3 " + "\r\n";
        /// <summary>
        /// Command get measurement order with microsecond timestamps (oldest first)
        /// </summary>
        private string cmdGMB4 = "GMB4 " + "\r\n";
        /// <summary>
        /// Command get measurement order with microsecond timestamps (oldest first)
        /// </summary>
        private string cmdGMB5 = "GMB5 " + "\r\n";
        /// <summary>
        /// Command get measurement order with microsecond timestamps (oldest first)
        /// </summary>
        private string cmdGMBn = "GMBn " + "\r\n";

        /// <summary>
        /// Command clear all eventlist entries
        /// </summary>
        private string cmdCEVL = "CEVL " + "\r\n";

        /// <summary>
        /// Command get eventlist entries of one block (block 0 (1) .. 4 (5))
        /// </summary>
        private string cmdGEBn = "GEBn " + "\r\n";

        /// <summary>
        /// Command generate one "device error" in error-log for test purpose(clear with CERR)
        /// </summary>
        private string cmdGDER = "GDER " + "\r\n";

        /// <summary>
        /// Init EDX
        /// </summary>
        public EDXW()
        {
            libero = FENRETOR.LiberoW.Device.DeviceIOW.GetInstance();
        }

        /// <summary>
        /// Program firmware
        /// </summary>
        /// <param name="data">Firmware data</param>
        public void ProgramFirmware(byte[] data)
        {
            // The 512 spare bytes hold the USER, PASS, DATA header and RSET lines around the
            // firmware image. Unused trailing bytes stay zero and are written to the file as well.
            var writeBuffer = new byte[512 + data.Length];
            // Firmware upload logs in with USER and PASS only: there is no STRT/STOP pair, and the
            // batch ends with RSET instead.
            var index = CmdSet(cmdUSER, 0, writeBuffer);
            index = CmdSet(CmdPASS, index, writeBuffer);
            // The length is sent as five upper-case hex digits, e.g. 1000 bytes gives "DATA
            // 003E8:". Lengths above 0xFFFFF produce more than five digits.
            var cmdDATA = this.cmdDATA + string.Format("{0:X5}", data.Length) + ":";
            Array.Copy(Encoding.ASCII.GetBytes(cmdDATA), 0, writeBuffer, index, cmdDATA.Length);
            index = index + cmdDATA.Length;
            Array.Copy(data, 0, writeBuffer, index, data.Length);
            index = index + data.Length;
            CmdSet(cmdRSET, index, writeBuffer);
            libero.WriteData(libero.FilenameEDX, writeBuffer);
        }

        /// <summary>
        /// Read info data
        /// </summary>
        /// <returns>Info data</returns>
        public InformationDataW.InformationStructW ReadInfoData()
        {
            // Every read works the same way: the command batch is written to the EDX file, the
            // device's answer is parsed from the DAT file, and a parse failure throws an Exception
            // whose message names the block.
            WriteCmd(cmdGINF);
            var inforStructData = InformationDataW.NewStruct();
            if (!InformationDataW.ReadFromFile(libero.FilenameDAT, ref inforStructData))
            {
                throw new System.Exception("INFO_READ");
            }
            return inforStructData;
        }

        /// <summary>
        /// Read info data
        /// </summary>
        /// <param name="data">Info data</param>
        public void ReadInfoData(ref InformationDataW.InformationStructW data)
        {
            WriteCmd(cmdGINF);
            // The ref argument is always replaced with a fresh struct before parsing, so its
            // previous content is never merged into the result.
            data = InformationDataW.NewStruct();
            if (!InformationDataW.ReadFromFile(libero.FilenameDAT, ref data))
            {
                throw new System.Exception("INFO_READ");
            }
        }

        /// <summary>
        /// Read error data
        /// </summary>
        /// <returns>Error data</returns>
        public ErrorDataW.ErrorStructW ReadErrorData()
        {
            WriteCmd(cmdGERR);
            var errorStructData = ErrorDataW.NewStruct();
            if (!ErrorDataW.ReadFromFile(libero.FilenameDAT, ref errorStructData))
            {
                throw new System.Exception("ERROR_READ");
            }
            return errorStructData;
        }

        /// <summary>
        /// Read error data
        /// </summary>
        /// <param name="data">Error data</param>
        public void ReadErrorData(ref ErrorDataW.ErrorStructW data)
        {
            WriteCmd(cmdGERR);
            data = ErrorDataW.NewStruct();
            if (!ErrorDataW.ReadFromFile(libero.FilenameDAT, ref data))
            {
                throw new System.Exception("ERROR_READ");
            }
        }

        /// <summary>
        /// Read status data
        /// </summary>
        /// <returns>Status data</returns>
        public StatusDataW.StatusStructW ReadStatusData()
        {
            WriteCmd(cmdGSTA);
            var statusStructData = StatusDataW.NewStruct();
            if (!StatusDataW.ReadFromFile(libero.FilenameDAT, ref statusStructData))
            {
                throw new System.Exception("STATUS_READ");
            }
            return statusStructData;
        }

        /// <summary>
        /// Read status data
        /// </summary>
        /// <param name="data">Status data</param>
        public void ReadStatusData(ref StatusDataW.StatusStructW data)
        {
            WriteCmd(cmdGSTA);
            data = StatusDataW.NewStruct();
            if (!StatusDataW.ReadFromFile(libero.FilenameDAT, ref data))
            {
                throw new System.Exception("STATUS_READ");
            }
        }

        /// <summary>
        /// Read config data
        /// </summary>
        /// <returns>Config data</returns>
        public ConfigDataW.ConfigStructW ReadConfigData()
        {
            WriteCmd(cmdGCFG);
            var configStructData = ConfigDataW.NewStruct();
            if (!ConfigDataW.ReadFromFile(libero.FilenameDAT, ref configStructData))
            {
                throw new System.Exception("CONFIG_READ");
            }
            return configStructData;
        }

        /// <summary>
        /// Read config data
        /// </summary>
        /// <param name="data">Config data</param>
        public void ReadConfigData(ref ConfigDataW.ConfigStructW data)
        {
            WriteCmd(cmdGCFG);
            data = ConfigDataW.NewStruct();
            if (!ConfigDataW.ReadFromFile(libero.FilenameDAT, ref data))
            {
                throw new System.Exception("CONFIG_READ");
            }
        }

        /// <summary>
        /// Read strings data
        /// </summary>
        /// <returns>Strings data</returns>
        public StringsDataW.StringsStructW ReadStringsData()
        {
            WriteCmd(cmdGCSZ);
            var stringsStructData = StringsDataW.NewStruct();
            if (!StringsDataW.ReadFromFile(libero.FilenameDAT, ref stringsStructData))
            {
                throw new System.Exception("STRINGS_READ");
            }
            return stringsStructData;
        }

        /// <summary>
        /// Read strings data
        /// </summary>
        /// <param name="data">Strings data</param>
        public void ReadStringsData(ref StringsDataW.StringsStructW data)
        {
            WriteCmd(cmdGCSZ);
            data = StringsDataW.NewStruct();
            if (!StringsDataW.ReadFromFile(libero.FilenameDAT, ref data))
            {
                throw new System.Exception("STRINGS_READ");
            }
        }

        /// <summary>
        /// Read test data
        /// </summary>
        /// <returns>Test data</returns>
        public TestDataW.TestStructW ReadTestData()
        {
            WriteCmd(cmdGTST);
            var testStructData = TestDataW.NewStruct();
            if (!TestDataW.ReadFromFile(libero.FilenameDAT, ref testStructData))
            {
                throw new System.Exception("TEST_READ");
            }
            return testStructData;
        }

        /// <summary>
        /// Read test data
        /// </summary>
        /// <param name="data">Test data</param>
        public void ReadTestData(ref TestDataW.TestStructW data)
        {
            WriteCmd(cmdGTST);
            data = TestDataW.NewStruct();
            if (!TestDataW.ReadFromFile(libero.FilenameDAT, ref data))
            {
                throw new System.Exception("TEST_READ");
            }
        }

        /// <summary>
        /// Get all values from measurement block 1, the oldest first
        /// </summary>
        /// <returns>Measurement data from measurement block 1</returns>
        public MeasurmentDataW.MeasurmentStructW[] ReadMeasurmentData1()
        {
            return ReadMeasurment(cmdGMB1);
        }

        /// <summary>
        /// Get all values from measurement block 1, the oldest first
        /// </summary>
        /// <param name="data">Measurement data from measurement block 1</param>
        public void ReadMeasurmentData1(ref MeasurmentDataW.MeasurmentStructW[] data)
        {
            ReadMeasurment(cmdGMB1, ref data);
        }

        /// <summary>
        /// Get all values from measurement block 2, the oldest first
        /// </summary>
        /// <returns>Measurement data from measurement block 2</returns>
        public MeasurmentDataW.MeasurmentStructW[] ReadMeasurmentData2()
        {
            return ReadMeasurment(cmdGMB2);
        }

        /// <summary>
        /// Get all values from measurement block 2, the oldest first
        /// </summary>
        /// <param name="data">Measurement data from measurement block 2</param>
        public void ReadMeasurmentData2(ref MeasurmentDataW.MeasurmentStructW[] data)
        {
            ReadMeasurment(cmdGMB2, ref data);
        }

        /// <summary>
        /// Get all values from measurement block 3, the oldest first
        /// </summary>
        /// <returns>Measurement data from measurement block 3</returns>
        public MeasurmentDataW.MeasurmentStructW[] ReadMeasurmentData3()
        {
            return ReadMeasurment(cmdGMB3);
        }

        /// <summary>
        /// Get all values from measurement block 3, the oldest first
        /// </summary>
        /// <param name="data">Measurement data from measurement block 3</param>
        public void ReadMeasurmentData3(ref MeasurmentDataW.MeasurmentStructW[] data)
        {
            ReadMeasurment(cmdGMB3, ref data);
        }

        /// <summary>
        /// Get all values from measurement block 4, the oldest first
        /// </summary>
        /// <returns>Measurement data from measurement block 4</returns>
        public MeasurmentDataW.MeasurmentStructW[] ReadMeasurmentData4()
        {
            return ReadMeasurment(cmdGMB4);
        }

        /// <summary>
        /// Get all values from measurement block 4, the oldest first
        /// </summary>
        /// <param name="data">Measurement data from measurement block 4</param>
        public void ReadMeasurmentData4(ref MeasurmentDataW.MeasurmentStructW[] data)
        {
            ReadMeasurment(cmdGMB4, ref data);
        }

        /// <summary>
        /// Get all values from measurement block 5, the oldest first
        /// </summary>
        /// <returns>Measurement data from measurement block 5</returns>
        public MeasurmentDataW.MeasurmentStructW[] ReadMeasurmentData5()
        {
            return ReadMeasurment(cmdGMB5);
        }

        /// <summary>
        /// Get all values from measurement block 5, the oldest first
        /// </summary>
        /// <param name="data">Measurement data from measurement block 5</param>
        public void ReadMeasurmentData5(ref MeasurmentDataW.MeasurmentStructW[] data)
        {
            ReadMeasurment(cmdGMB5, ref data);
        }

        /// <summary>
        /// Read measurment value
        /// </summary>
        /// <param name="blockNo">Block no, 0 .. 4</param>
        /// <returns>If no error is thrown, then gonna return an array of 20 measurment values</returns>
        public MeasurmentDataW.MeasurmentStructW[] ReadMeasurmentData(int blockNo)
        {
            // Block numbers 0..4 become the digits '1'..'5', e.g. blockNo 2 gives "GMB3 \r\n". Any
            // other value yields a non-digit character in the command.
            string cmd = cmdGMBn.Replace('n', (char)('1' + blockNo));
            return ReadMeasurment(cmd);
        }

        /// <summary>
        /// Read measurment value
        /// </summary>
        /// <param name="blockNo">Block no, 0 .. 4</param>
        /// <param name="data">If no error is thrown, then gonna set an array o 20 measurment values</param>
        public void ReadMeasurmentData(int blockNo, ref MeasurmentDataW.MeasurmentStructW[] data)
        {
            string cmd = cmdGMBn.Replace('n', (char)('1' + blockNo));
            ReadMeasurment(cmd, ref data);
        }

        /// <summary>
        /// Read event data
        /// </summary>
        /// <param name="blockNo">Block no 0 .. 4</param>
        /// <returns>List of events extracted from *.DAT file</returns>
        public EventDataW.EventStructW[] ReadEventData(int blockNo)
        {
            // Same mapping as for measurements: blockNo 0..4 gives GEB1..GEB5.
            string cmd = cmdGEBn.Replace('n', (char)('1' + blockNo));
            return ReadEvent(cmd);
        }

        /// <summary>
        /// Read event data
        /// </summary>
        /// <param name="blockNo">Block no 0 .. 4</param>
        /// <param name="data">List of events extracted from *.DAT file</param>
        public void ReadEventData(int blockNo, ref EventDataW.EventStructW[] data)
        {
            string cmd = cmdGEBn.Replace('n', (char)('1' + blockNo));
            ReadEvent(cmd, ref data);
        }

        /// <summary>
        /// Write test data
        /// </summary>
        /// <param name="data">Test data</param>
        public void WriteTestData(TestDataW.TestStructW data)
        {
            // Each write goes out as a single batch: login, the save command, DATA payload, CRCD
            // checksum, STOR, then STOP.
            WriteData(cmdSTST, TestDataW.ToArray(data));
        }

        /// <summary>
        /// Write info data
        /// </summary>
        /// <param name="data">Info data</param>
        public void WriteInfoData(InformationDataW.InformationStructW data)
        {
            WriteData(cmdSINF, InformationDataW.ToArray(data));
        }

        /// <summary>
        /// Write config data
        /// </summary>
        /// <param name="data">Config data</param>
        public void WriteConfigData(ConfigDataW.ConfigStructW data)
        {
            WriteData(cmdSCFG, ConfigDataW.ToArray(data));
        }

        /// <summary>
        /// Write strings data
        /// </summary>
        /// <param name="data">Strings data</param>
        public void WriteStringsData(StringsDataW.StringsStructW data)
        {
            WriteData(cmdSCSZ, StringsDataW.ToArray(data));
        }

        /// <summary>
        /// Clear errors
        /// </summary>
        public void ClearErrors()
        {
            WriteCmd(cmdCERR);
        }

        /// <summary>
        /// Clear measurements
        /// </summary>
        public void ClearMeasurements()
        {
            WriteCmd(cmdCMEA);
        }

        /// <summary>
        /// Clear events
        /// </summary>
        public void ClearEvents()
        {
            WriteCmd(cmdCEVL);
        }

        /// <summary>
        /// Set time zone information
        /// </summary>
        /// <param name="iTimeZoneInformation">Minutes offset to UTC Time</param>
        /// <example>
        ///  Example device device localtime is UTC+2:00, that means + 2 * 60 minutes -> SetTimeZoneInformation(120)
        ///  Example device device localtime is UTC-3:00, that means - 3 * 60 minutes -> SetTimeZoneInformation(-180)
        /// </example>
        public void SetTimeZoneInformation(int iTimeZoneInformation)
        {

            // The buffer holds the login, STZI, the 4-byte offset, CRLF and STOP. These fit well
            // within 512 bytes.
            var writeBuffer = new byte[512];

            var index = SetLogin(writeBuffer);
            index = CmdSet(cmdSTZI, index, writeBuffer);

            // The offset is sent as a 4-byte signed integer in host byte order (little-endian on
            // x86/x64). For example, -180 becomes 4C FF FF FF.
            var arrBytesTimeZoneInformation = BitConverter.GetBytes(iTimeZoneInformation);
            Array.Copy(arrBytesTimeZoneInformation, 0, writeBuffer, index, arrBytesTimeZoneInformation.Length);
            index = index + arrBytesTimeZoneInformation.Length;
            Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, writeBuffer, index, 2);
            index = index + 2;

            SetRestart(index, writeBuffer);
        }

        /// <summary>
        /// Force periodic server reconnect
        /// </summary>
        public void SetReconnect()
        {
            // Reconnect ends the batch without STOP and writes the file directly instead of going
            // through SetRestart.
            var writeBuffer = new byte[512];
            var index = SetLogin(writeBuffer);
            CmdSet(cmdRCON, index, writeBuffer);
            try
            {
                // Any write failure here is swallowed, so the caller gets no sign of whether the
                // reconnect was delivered.
                libero.WriteData(libero.FilenameEDX, writeBuffer);
            }
            catch
            {
                // No results provided.
            }
        }

        /// <summary>
        /// Sets current UTC time in device
        /// </summary>
        /// <param name="timeUTC">Current utc timestamp</param>
        public void SetTimeUTC(DateTime timeUTC)
        {
            var writeBuffer = new byte[512];
            var index = SetLogin(writeBuffer);
            index = CmdSet(cmdTIME, index, writeBuffer);
            // The value is whole seconds since 1970-01-01, with fractions truncated, e.g.
            // 2000-01-01 00:00:00 gives 946684800. DateTime.Kind is not looked at, so the caller
            // must pass UTC.
            var start = new DateTime(1970, 1, 1, 0, 0, 0);
            var ts = timeUTC - start;
            var ValueBytes = (UInt32)ts.TotalSeconds;
            // The 4 bytes are in host byte order and are followed directly by CRLF.
            var TimeUTCArray = BitConverter.GetBytes(ValueBytes);
            Array.Copy(TimeUTCArray, 0, writeBuffer, index, TimeUTCArray.Length);
            index = index + TimeUTCArray.Length;
            Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, writeBuffer, index, 2);
            index = index + 2;
            SetRestart(index, writeBuffer);
        }

        /// <summary>
        /// Calibration timestamp in device
        /// </summary>
        /// <param name="timeSensorCalibrationDate">Calibration timestamp</param>
        public void SetSensorCalibrationDate(DateTime timeSensorCalibrationDate)
        {
            var writeBuffer = new byte[512];
            var index = SetLogin(writeBuffer);
            index = CmdSet(cmdSSCD, index, writeBuffer);
            // Same encoding as SetTimeUTC: whole seconds since 1970-01-01 as 4 bytes.
            var start = new DateTime(1970, 1, 1, 0, 0, 0);
            var ts = timeSensorCalibrationDate - start;
            var ValueBytes = (UInt32)ts.TotalSeconds;
            var TimeUTCArray = BitConverter.GetBytes(ValueBytes);
            Array.Copy(TimeUTCArray, 0, writeBuffer, index, TimeUTCArray.Length);
            index = index + TimeUTCArray.Length;
            Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, writeBuffer, index, 2);
            index = index + 2;
            SetRestart(index, writeBuffer);
        }

        /// <summary>
        /// Generate device error
        /// Test purpose
        /// </summary>
        public void GenerateDeviceError()
        {
            WriteCmd(cmdGDER);
        }

        /// <summary>
        /// Add login command at beginning
        /// Only when transfer is run by edx file
        /// </summary>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        public int SetLogin(Byte[] writeBuffer)
        {
            // Every batch starts with USER, PASS, STRT in this order. SetRestart closes it with
            // STOP.
            var index = CmdSet(cmdUSER, 0, writeBuffer);
            index = CmdSet(CmdPASS, index, writeBuffer);
            index = CmdSet(cmdSTRT, index, writeBuffer);
            return index;
        }

        /// <summary>
        /// Clear measurement for edx file
        /// </summary>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        public int SetClearMeasurements(int index, byte[] writeBuffer)
        {
            // Only appends CMEA; the caller still has to close the batch with SetRestart.
            index = CmdSet(cmdCMEA, index, writeBuffer);
            return index;
        }

        /// <summary>
        /// Set infod ata for edx file
        /// </summary>
        /// <param name="data">Info data</param>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        public int SetInfo(byte[] data, int index, byte[] writeBuffer)
        {
            // These Set* helpers let a caller put several blocks into one buffer between SetLogin
            // and SetRestart. Each helper returns the offset where the next one starts.
            index = SetData(cmdSINF, data, index, writeBuffer);
            return index;
        }

        /// <summary>
        /// Set config data for edx file
        /// </summary>
        /// <param name="data">Config data</param>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        public int SetConfig(byte[] data, int index, byte[] writeBuffer)
        {
            index = SetData(cmdSCFG, data, index, writeBuffer);
            return index;
        }

        /// <summary>
        /// Set string data for edx file
        /// </summary>
        /// <param name="data">Strings data</param>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        public int SetStrings(byte[] data, int index, byte[] writeBuffer)
        {
            index = SetData(cmdSCSZ, data, index, writeBuffer);
            return index;
        }

        /// <summary>
        /// Stop all commands at the end and write all into edx file directly
        /// </summary>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        public void SetRestart(int index, byte[] writeBuffer)
        {
            // STOP is not counted in a returned offset, so nothing may be appended after this
            // call. The whole buffer, including zero padding, is written.
            CmdSet(cmdSTOP, index, writeBuffer);
            libero.WriteData(libero.FilenameEDX, writeBuffer);
        }

        /// <summary>
        /// Writes command into buffer at requested index
        /// </summary>
        /// <param name="cmd">Command</param>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        private int CmdSet(string cmd, int index, byte[] writeBuffer)
        {
            var cmdResult = cmd;
            // The byte count is taken from the string length. This equals the ASCII byte count
            // only because all command strings are plain ASCII.
            Array.Copy(Encoding.ASCII.GetBytes(cmdResult), 0, writeBuffer, index, cmdResult.Length);
            index = index + cmdResult.Length;
            return index;
        }

        /// <summary>
        /// Writes data into buffer at requested index
        /// </summary>
        /// <param name="data">Some data either as info, config or strings</param>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        private int DataSet(byte[] data, int index, byte[] writeBuffer)
        {
            // Command length
            var ContentLengthCommand = BitConverter.GetBytes((Int16)data.Length);
            var cmd = cmdDATA;
            Array.Copy(Encoding.ASCII.GetBytes(cmd), 0, writeBuffer, index, cmd.Length);
            index = index + cmd.Length;
            // Input command length (2 bytes) leave length space in buffer
            Array.Copy(ContentLengthCommand, 0, writeBuffer, index, ContentLengthCommand.Length);
            index = index + ContentLengthCommand.Length;
            //Set column needed for data
            cmd = ":";
            Array.Copy(Encoding.ASCII.GetBytes(cmd), 0, writeBuffer, index, cmd.Length);
            index = index + cmd.Length;
            // Add data
            Array.Copy(data, 0, writeBuffer, index, data.Length);
            index = index + data.Length;
            // Command end
            Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, writeBuffer, index, 2);
            index = index + 2;
            return index;
        }

        /// <summary>
        /// Writes crc into buffer at requested index
        /// Depends on data
        /// Must in length 4, if data changed
        /// </summary>
        /// <param name="data">Some data either as info, config or strings</param>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        private int CrcSet(byte[] data, int index, byte[] writeBuffer)
        {
            // Calculate CRC32
            var CRC = new STM32_CRC.CRC32W();
            // The CRC covers only the payload bytes and none of the command framing, so it must be
            // computed over the same array that DataSet wrote.
            var crc = CRC.CalcCRC(data, data.Length);
            // Create command
            var ArrBytesCRC = BitConverter.GetBytes(crc);
            var cmd = cmdCRCD;
            Array.Copy(Encoding.ASCII.GetBytes(cmd), 0, writeBuffer, index, cmd.Length);
            index = index + cmd.Length;
            // CRC in device
            Array.Copy(ArrBytesCRC, 0, writeBuffer, index, ArrBytesCRC.Length);
            index = index + ArrBytesCRC.Length;
            // Command End
            cmd = "\r\n";
            Array.Copy(Encoding.ASCII.GetBytes(cmd), 0, writeBuffer, index, cmd.Length);
            index = index + cmd.Length;
            return index;
        }

        /// <summary>
        /// Sets info, config or string data with crc and restart flag for edx file
        /// </summary>
        /// <param name="cmd">Command</param>
        /// <param name="data">Some data either as info, config or strings</param>
        /// <param name="index">Offset</param>
        /// <param name="writeBuffer">Write buffer for edx file</param>
        /// <returns>Offset (Last length)</returns>
        private int SetData(string cmd, byte[] data, int index, byte[] writeBuffer)
        {
            // The device expects this order: the save command, then DATA, then CRCD over that
            // data, then STOR.
            index = CmdSet(cmd, index, writeBuffer);
            index = DataSet(data, index, writeBuffer);
            index = CrcSet(data, index, writeBuffer);
            index = CmdSet(cmdSTOR, index, writeBuffer);
            return index;
        }

        /// <summary>
        /// Write simple command
        /// </summary>
        /// <param name="cmd">Command</param>
        private void WriteCmd(string cmd)
        {
            // The login, one short command and STOP fit easily within the fixed 512 bytes.
            var writeBuffer = new byte[512];
            var index = SetLogin(writeBuffer);
            index = CmdSet(cmd, index, writeBuffer);
            SetRestart(index, writeBuffer);
        }

        /// <summary>
        /// Write simple command and data
        /// </summary>
        /// <param name="cmd">Command</param>
        /// <param name="data">Additional data</param>
        private void WriteData(string cmd, byte[] data)
        {
            // The 512 spare bytes cover the login, command, DATA framing, CRCD line, STOR and STOP
            // around the payload.
            var writeBuffer = new byte[512 + data.Length];
            var index = SetLogin(writeBuffer);
            index = SetData(cmd, data, index, writeBuffer);
            SetRestart(index, writeBuffer);
        }

        /// <summary>
        /// Read measurement
        /// </summary>
        /// <param name="cmd">Command, which measurement block (0 .. 4)</param>
        /// <returns>Measurement data</returns>
        /// <exception cref="Exception">Could not extract meausrement data from dat file</exception>
        private MeasurmentDataW.MeasurmentStructW[] ReadMeasurment(string cmd)
        {
            WriteCmd(cmd);
            // A block is only accepted when the parser returns exactly 20 entries. Any other count
            // throws MEASUREMENT_READ.
            var data = new MeasurmentDataW.MeasurmentStructW[20];
            MeasurmentDataW.ReadFromFile(libero.FilenameDAT, ref data);
            var elementCount = MeasurmentDataW.ReadFromFile(libero.FilenameDAT, ref data);
            if (elementCount != 20)
            {
                throw new System.Exception("MEASUREMENT_READ");
            }
            return data;
        }

        /// <summary>
        /// Read measurement data
        /// </summary>
        /// <param name="cmd">Command, which measurement block (0 .. 4)</param>
        /// <param name="data">Measurement data</param>
        /// <exception cref="Exception">Could not extract meausrement data from dat file</exception>
        private void ReadMeasurment(string cmd, ref MeasurmentDataW.MeasurmentStructW[] data)
        {
            WriteCmd(cmd);
            data = new MeasurmentDataW.MeasurmentStructW[20];
            MeasurmentDataW.ReadFromFile(libero.FilenameDAT, ref data);
            var elementCount = MeasurmentDataW.ReadFromFile(libero.FilenameDAT, ref data);
            if (elementCount != 20)
            {
                throw new System.Exception("MEASUREMENT_READ");
            }
        }

        /// <summary>
        /// Read event data
        /// </summary>
        /// <param name="cmd">Command, which event block (0 .. 4)</param>
        /// <returns>Event data</returns>
        /// <exception cref="Exception">Could not extract event data from dat file</exception>
        private EventDataW.EventStructW[] ReadEvent(string cmd)
        {
            WriteCmd(cmd);
            // An event block is likewise only accepted with exactly 20 entries. Any other count
            // throws EVENT_READ.
            var data = new EventDataW.EventStructW[20];
            EventDataW.ReadFromFile(libero.FilenameDAT, ref data);
            var elementCount = EventDataW.ReadFromFile(libero.FilenameDAT, ref data);
            if (elementCount != 20)
            {
                throw new System.Exception("EVENT_READ");
            }
            return data;
        }

        /// <summary>
        /// Read event data
        /// </summary>
        /// <param name="cmd">Command, which event block (0 .. 4)</param>
        /// <param name="data">Event data</param>
        /// <exception cref="System.Exception">Could not extract event data from dat file</exception>
        private void ReadEvent(string cmd, ref EventDataW.EventStructW[] data)
        {
            WriteCmd(cmd);
            data = new EventDataW.EventStructW[20];
            EventDataW.ReadFromFile(libero.FilenameDAT, ref data);
            var elementCount = EventDataW.ReadFromFile(libero.FilenameDAT, ref data);
            if (elementCount != 20)
            {
                throw new System.Exception("EVENT_READ");
            }
        }
    }
}
