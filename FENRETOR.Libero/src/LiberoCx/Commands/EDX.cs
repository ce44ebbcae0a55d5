using System;
using System.Text;
using System.IO;

using FENRETOR.LiberoCx;
using FENRETOR.LiberoCx.Device;
using FENRETOR.LiberoCx.DataStruct;
using static FENRETOR.LiberoCx.DataStruct.InformationData;
using static FENRETOR.LiberoCx.DataStruct.MeasurementData;
using static FENRETOR.LiberoCx.DataStruct.EventData;
using static FENRETOR.LiberoCx.DataStruct.ConfigData;
using static FENRETOR.LiberoCx.DataStruct.StatusData;
using static FENRETOR.LiberoCx.DataStruct.ErrorData;
using static FENRETOR.LiberoCx.DataStruct.StringsData;
using static FENRETOR.LiberoCx.DataStruct.TestData;
using FENRETOR.LiberoCx.STM32_CRC;

namespace FENRETOR.LiberoCx.Commands
{
	public class EDX
	{
		#region LiberoCX-Device-EDX-File-CMDsets
		private string cmdUSER = "USER Administrator\r\n";
		private string cmdSTRT = "STRT \r\n";
		private string cmdSINF = "SINF \r\n";
		private string cmdSCFG = "SCFG \r\n";
		private string cmdSCSZ = "SCSZ \r\n";
		private string cmdSTST = "STST \r\n";
		private string cmdDATA = "DATA ";
		private string cmdCRCD = "CRCD ";
		private string cmdSTOR = "STOR \r\n";
		private string cmdCINF = "CINF \r\n";
		private string cmdCERR = "CERR \r\n";
		private string cmdCSTA = "CSTA \r\n";
		private string cmdCMEA = "CMEA \r\n";
		private string cmdCEVL = "CEVL \r\n";
		private string cmdGTST = "GTST \r\n";
		private string cmdGINF = "GINF \r\n";
		private string cmdGERR = "GERR \r\n";
		private string cmdGSTA = "GSTA \r\n";
		private string cmdGCFG = "GCFG \r\n";
		private string cmdGCSZ = "GCSZ \r\n";
		private string cmdGMB1 = "GMB1 \r\n";
		private string cmdGMB2 = "GMB2 \r\n";
		private string cmdGMB3 = "GMB3 \r\n";
		private string cmdGMB4 = "GMB4 \r\n";
		private string cmdGMB5 = "GMB5 \r\n";
		private string cmdGMBn = "GMBn \r\n";
		private string cmdGEBn = "GEBn \r\n";
		private string cmdBLDR = "BLDR \r\n";
		private string cmdTIME = "TIME ";
		private string cmdSTOP = "STOP \r\n";
		private string cmdRCON = "RCON \r\n";
		private string cmdRSET = "RSET \r\n";

		#endregion

		private DeviceIO libero;

		#region CMD's
		private string CmdPASS => "PASS " + libero.UniqueDeviceID.Substring(4, 20) + "\r\n";
		
		#endregion

		public EDX()
		{
			libero = DeviceIO.GetInstance();
		}

		

		#region READ_DATA
		/// <summary>
		/// read the device informationalData
		/// </summary>
		/// <returns>the device informationalData</returns>
		public InformationStruct ReadInfoData()
		{
			WriteCmd(cmdGINF);
			InformationStruct data = InformationData.NewStruct();
			if (!InformationData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("INFO_READ");
			return data;
		}
		/// <summary>
		/// same as "ReadInfoData()"
		/// returns the data as an argument
		/// </summary>
		/// <param name="data">the device informationalData </param>
		public void ReadInfoData(ref InformationStruct data)
		{
			WriteCmd(cmdGINF);
			data = InformationData.NewStruct();
			if (!InformationData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("INFO_READ");
		}
		/// <summary>
		/// read a device Error
		/// </summary>
		/// <returns>a device Error</returns>
		public ErrorStruct ReadErrorData()
		{
			WriteCmd(cmdGERR);
			ErrorStruct data = ErrorData.NewStruct();
			if (!ErrorData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("ERROR_READ");
			return data;
		}
		/// <summary>
		/// same as "ReadErrorData()"
		/// returns the data as an argument
		/// </summary>
		/// <param name="data">a device Error</param>
		public void ReadErrorData(ref ErrorStruct data)
		{
			WriteCmd(cmdGERR);
			data = ErrorData.NewStruct();
			if (!ErrorData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("ERROR_READ");
		}
		/// <summary>
		/// read device autoprotocol status
		/// </summary>
		/// <returns>autoprotocol stataus</returns>
		public StatusStruct ReadStatusData()
		{
			WriteCmd(cmdGSTA);
			StatusStruct data = StatusData.NewStruct();
			if (!StatusData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("STATUS_READ");
			return data;
		}
		/// <summary>
		/// same as "ReadStatusData()"
		/// returns the data as an argument
		/// </summary>
		/// <param name="data">device autoprotocol stataus</param>
		public void ReadStatusData(ref StatusStruct data)
		{
			WriteCmd(cmdGSTA);
			data = StatusData.NewStruct();
			if (!StatusData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("STATUS_READ");
		}
		/// <summary>
		/// read the device configurations
		/// </summary>
		/// <returns>the device configurations</returns>
		public ConfigStruct ReadConfigData()
		{
			WriteCmd(cmdGCFG);
			ConfigStruct data = ConfigData.NewStruct();
			if (!ConfigData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("CONFIG_READ");
			return data;
		}
		/// <summary>
		/// same as "ReadConfigData()"
		/// returns the data as an argument
		/// </summary>
		/// <param name="data">the device configurations</param>
		public void ReadConfigData(ref ConfigStruct data)
		{
			WriteCmd(cmdGCFG);
			data = ConfigData.NewStruct();
			if (!ConfigData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("CONFIG_READ");
		}
		/// <summary>
		/// read the device strings
		/// </summary>
		/// <returns>the device strings</returns>
		public StringsStruct ReadStringsData()
		{
			WriteCmd(cmdGCSZ);
			StringsStruct data = StringsData.NewStruct();
			if (!StringsData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("STRINGS_READ");
			return data;
		}
		/// <summary>
		/// same as "ReadStringsData()"
		/// returns the data as an argument
		/// </summary>
		/// <param name="data">the device strings</param>
		public void ReadStringsData(ref StringsStruct data)
		{
			WriteCmd(cmdGCSZ);
			data = StringsData.NewStruct();
			if (!StringsData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("STRINGS_READ");
		}
		/// <summary>
		/// read a measurementLog from the device
		/// </summary>
		/// <param name="fileNo">the measurementLog which you want to read</param>
		/// <returns>a measurementLog fileNo</returns>
		public MeasurementStruct[] ReadMeasurementData(int fileNo)
		{
			string cmd = cmdGMBn.Replace('n', (char)('1' + fileNo));
			return ReadMeasurement(cmd);
		}
		/// <summary>
		/// same as "ReadMeasurementData(int fileNo)"
		/// returns the data as an argument
		/// </summary>
		/// <param name="fileNo">the measurementLog which you want to read</param>
		/// <param name="data">a measurementLog "fileNo"</param>
		public void ReadMeasurementData(int fileNo, ref MeasurementStruct[] data)
		{
			string cmd = cmdGMBn.Replace('n', (char)('1' + fileNo));
			ReadMeasurement(cmd, ref (data));
		}
		/// <summary>
		/// read the device testData
		/// </summary>
		/// <returns>the device testData</returns> 
		public TestStruct ReadTestData()
		{
			WriteCmd(cmdGTST);
			TestStruct data = TestData.NewStruct();
			if (!TestData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("TEST_READ");
			return data;
		}
		/// <summary>
		/// same as "ReadTestData()"
		/// returns the data as an argument
		/// </summary>
		/// <param name="data">the device testData</param>
		public void ReadTestData(ref TestStruct data)
		{
			WriteCmd(cmdGTST);
			data = TestData.NewStruct();
			if (!TestData.ReadFromFile(libero.FilenameDAT, ref (data)))
				throw new IOException("TEST_READ");
		}
		#endregion

		#region WRITE_DATA
		/// <summary>
		/// writes the testData to the device
		/// </summary>
		/// <param name="data">testData</param>
		public void WriteTestData(TestStruct data)
		{
			WriteData(cmdSTST, TestData.ToArray(data));
		}
		/// <summary>
		/// writes the informationalData to the device
		/// </summary>
		/// <param name="data">informationalData</param>
		public void WriteInfoData(InformationStruct data)
		{
			WriteData(cmdSINF, InformationData.ToArray(data));
		}
		/// <summary>
		/// writes the configurations to the device
		/// </summary>
		/// <param name="data">configurations</param>
		public void WriteConfigData(ConfigStruct data)
		{
			WriteData(cmdSCFG, ConfigData.ToArray(data));
		}
		/// <summary>
		/// writes the strings to the device
		/// </summary>
		/// <param name="data">strings</param>
		public void WriteStringsData(StringsStruct data)
		{
			WriteData(cmdSCSZ, StringsData.ToArray(data));
		}
		#endregion
		
		#region CLEAN_DATA
		/// <summary>
		/// clears the Device Errors that were saved
		/// </summary>
		public void ClearErrors()
		{
			WriteCmd(cmdCERR);
		}
		/// <summary>
		/// clears the Device MeasurementLogs that were saved
		/// </summary>
		public void ClearMeasurements()
		{
			WriteCmd(cmdCMEA);
		}
		/// <summary>
		/// starts the BootLoader
		/// </summary>
		public void StartBootLoader()
		{
			WriteCmd(cmdBLDR);
		}
		#endregion

        #region Reconnect
	    public void SetReconnect()
	    {
		    byte[] writeBuffer = new byte[512];
		    var index = SetLogin(writeBuffer);
			CmdSet(cmdRCON, index, writeBuffer);
			try
			{
				libero.WriteData(libero.FilenameEDX, writeBuffer);
			}
			catch
			{

			}
	    }
        #endregion

        #region SET-TIME
        /// <summary>
        /// sets the device time
        /// </summary>
        /// <param name="timeUTC"> the time that will be setted to UTC</param>
        public void SetTimeUTC(DateTime timeUTC)
		{
			byte[] writeBuffer = new byte[512];
			int index = SetLogin(writeBuffer);
			index = CmdSet(cmdTIME, index, writeBuffer);
			DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0);
			TimeSpan diff = timeUTC - origin;
			uint seconds = (uint)diff.TotalSeconds;
			if ((seconds & 0x0000000F) == 10) seconds++;
			byte[] sec = BitConverter.GetBytes(seconds);
			Array.Copy(sec, 0, writeBuffer, index, sec.Length);
			index += sec.Length;
			Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, writeBuffer, index, 2);
			index += 2;
			SetRestart(index, writeBuffer);
		}
		#endregion

		#region SET
		/// <summary>
		/// login sequence
		/// </summary>
		/// <param name="writeBuffer"></param>
		/// <returns></returns>
		public int SetLogin(byte[] writeBuffer)
		{
			int index = CmdSet(cmdUSER, 0, writeBuffer);
			index = CmdSet(CmdPASS, index, writeBuffer);
			index = CmdSet(cmdSTRT, index, writeBuffer);
			return index;
		}

		/// <summary>
		/// clear measurementLogs
		/// </summary>
		/// <param name="index"></param>
		/// <param name="writeBuffer"></param>
		/// <returns></returns>
		public int SetClearMeasurements(int index, byte[] writeBuffer)
		{
			index = CmdSet(cmdCMEA, index, writeBuffer);
			return index;
		}
		public int SetInfo(byte[] data, int index, byte[] writeBuffer)
		{
			index = SetData(cmdSINF, data, index, writeBuffer);
			return index;
		}
		public int SetConfig(byte[] data, int index, byte[] writeBuffer)
		{
			index = SetData(cmdSCFG, data, index, writeBuffer);
			return index;
		}
		public int SetStrings(byte[] data, int index, byte[] writeBuffer)
		{
			index = SetData(cmdSCSZ, data, index, writeBuffer);
			return index;
		}
		/// <summary>
		/// Stop Command
		/// </summary>
		/// <param name="index"></param>
		/// <param name="writeBuffer"></param>
		public void SetRestart(int index, byte[] writeBuffer)
		{
			CmdSet(cmdSTOP, index, writeBuffer);
			libero.WriteData(libero.FilenameEDX, writeBuffer);
		}
		#endregion

		#region READ_EVENTLOG_FILES
		/// <summary>
		/// reads the EventLog
		/// </summary>
		/// <param name="fileNo">specific file to read out from 0 to 9, 
		/// one EventLogFile contains 500 events
		/// (0 is the oldest and 9 is the newest)</param>
		/// <returns>Sets of 500 Events</returns>
		public EventStruct[] ReadEventData(int fileNo)
		{
			string cmd = cmdGEBn.Replace('n', (char)('1' + fileNo));
			return ReadEventCLCE(cmd);
		}
		/// <summary>
		/// same as "ReadEventData(int fileNo)"
		/// Returns the logged Events
		/// </summary>
		/// <param name="fileNo">specific file to read </param>
		/// <param name="data">Sets of 500 Events</param>
		public void ReadEventData(int fileNo, ref EventStruct[] data)
		{
			string cmd = cmdGEBn.Replace('n', (char)('1' + fileNo));
			ReadEventCLCE(cmd, ref (data));
		}
		#endregion

		#region CLEAR_DATA
		/// <summary>
		/// delete Information
		/// </summary>
		public void ClearInfos()
		{
			WriteCmd(cmdCINF);
		}
		/// <summary>
		/// delete Status
		/// </summary>
		public void ClearStatus()
		{
			WriteCmd(cmdCSTA);
		}
		/// <summary>
		/// delete Events
		/// </summary>
		public void ClearEvents()
		{
			WriteCmd(cmdCEVL);
		}
		#endregion
		
		public void ProgramFirmware(byte[] data)
		{
			byte[] writeBuffer = new byte[512 + data.Length];
			int index = CmdSet(cmdUSER, 0, writeBuffer);
			index = CmdSet(CmdPASS, index, writeBuffer);
			string str = cmdDATA + String.Format("{0:X5}", data.Length) + ":";
			Array.Copy(Encoding.ASCII.GetBytes(str), 0, writeBuffer, index, str.Length);
			index += str.Length;
			Array.Copy(data, 0, writeBuffer, index, data.Length);
			index += data.Length;
			CmdSet(cmdRSET, index, writeBuffer);
			libero.WriteData(libero.FilenameEDX, writeBuffer);
		}

		#region READ_MEASUREMENTLOG
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo)
		/// </summary>
		/// <returns>measurementLogFile1</returns>
		public MeasurementStruct[] ReadMeasurementData1()
		{
			return ReadMeasurement(cmdGMB1);
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo, ref MeasurementStruct[] data)
		/// </summary>
		/// <param name="data"></param>
		public void ReadMeasurementData1(ref MeasurementStruct[] data)
		{
			ReadMeasurement(cmdGMB1, ref (data));
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo)
		/// </summary>
		/// <returns>measurementLogFile2</returns>
		public MeasurementStruct[] ReadMeasurementData2()
		{
			return ReadMeasurement(cmdGMB2);
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo, ref MeasurementStruct[] data)
		/// </summary>
		/// <param name="data"></param>
		public void ReadMeasurementData2(ref MeasurementStruct[] data)
		{
			ReadMeasurement(cmdGMB2, ref (data));
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo)
		/// </summary>
		/// <returns>measurementLogFile3</returns>
		public MeasurementStruct[] ReadMeasurementData3()
		{
			return ReadMeasurement(cmdGMB3);
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo, ref MeasurementStruct[] data)
		/// </summary>
		/// <param name="data"></param>
		public void ReadMeasurementData3(ref MeasurementStruct[] data)
		{
			ReadMeasurement(cmdGMB3, ref (data));
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo)
		/// </summary>
		/// <returns>measurementLogFile4</returns>
		public MeasurementStruct[] ReadMeasurementData4()
		{
			return ReadMeasurement(cmdGMB4);
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo, ref MeasurementStruct[] data)
		/// </summary>
		/// <param name="data"></param>
		public void ReadMeasurementData4(ref MeasurementStruct[] data)
		{
			ReadMeasurement(cmdGMB4, ref (data));
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo)
		/// </summary>
		/// <returns>measurementLogFile5</returns>
		public MeasurementStruct[] ReadMeasurementData5()
		{
			return ReadMeasurement(cmdGMB5);
		}
		/// <summary>
		/// same as ReadMeasurementDat(int fileNo, ref MeasurementStruct[] data)
		/// </summary>
		/// <param name="data"></param>
		public void ReadMeasurementData5(ref MeasurementStruct[] data)
		{
			ReadMeasurement(cmdGMB5, ref (data));
		}
		#endregion

		#region Helper

		private int CmdSet(string cmd, int index, byte[] writeBuffer)
		{
			string buf = cmd;
			Array.Copy(Encoding.ASCII.GetBytes(buf), 0, writeBuffer, index, buf.Length);
			index += buf.Length;
			return index;
		}
		private int DataSet(byte[] data, int index, byte[] writeBuffer)
		{
			byte[] lenData = BitConverter.GetBytes((Int16)data.Length);
			string buf = cmdDATA;
			Array.Copy(Encoding.ASCII.GetBytes(buf), 0, writeBuffer, index, buf.Length);
			index += buf.Length;
			Array.Copy(lenData, 0, writeBuffer, index, lenData.Length);
			index += lenData.Length;
			buf = ":";
			Array.Copy(Encoding.ASCII.GetBytes(buf), 0, writeBuffer, index, buf.Length);
			index += buf.Length;
			Array.Copy(data, 0, writeBuffer, index, data.Length);
			index += data.Length;
			Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, writeBuffer, index, 2);
			index += 2;
			return index;
		}
		private int CrcSet(byte[] data, int index, byte[] writeBuffer)
		{
			CRC32 crc = new CRC32();
			byte[] crcData = BitConverter.GetBytes(crc.CalcCRC(data, data.Length));
			string buf = cmdCRCD;
			Array.Copy(Encoding.ASCII.GetBytes(buf), 0, writeBuffer, index, buf.Length);
			index += buf.Length;
			Array.Copy(crcData, 0, writeBuffer, index, crcData.Length);
			index += crcData.Length;
			buf = "\r\n";
			Array.Copy(Encoding.ASCII.GetBytes(buf), 0, writeBuffer, index, buf.Length);
			index += buf.Length;
			return index;
		}
		private int SetData(string cmd, byte[] data, int index, byte[] writeBuffer)
		{
			index = CmdSet(cmd, index, writeBuffer);
			index = DataSet(data, index, writeBuffer);
			index = CrcSet(data, index, writeBuffer);
			index = CmdSet(cmdSTOR, index, writeBuffer);
			return index;
		}
		private void WriteCmd(string cmd)
		{
			byte[] writeBuffer = new byte[512];
			int index = SetLogin(writeBuffer);
			index = CmdSet(cmd, index, writeBuffer);
			SetRestart(index, writeBuffer);
		}
		private void WriteData(string cmd, byte[] data)
		{
			byte[] writeBuffer = new byte[512 + data.Length];
			int index = SetLogin(writeBuffer);
			index = SetData(cmd, data, index, writeBuffer);
			SetRestart(index, writeBuffer);
		}

		// clcm read logs
		private MeasurementStruct[] ReadMeasurement(string cmd)
		{
			WriteCmd(cmd);
			MeasurementStruct[] data = new MeasurementStruct[MeasurementData.MD_BLOCKS_PER_FILE];
			MeasurementData.ReadFromFile(libero.FilenameDAT, ref (data));
			int i = MeasurementData.ReadFromFile(libero.FilenameDAT, ref (data));
			if (i != MeasurementData.MD_BLOCKS_PER_FILE)
				throw new IOException("MEASUREMENT_READ");
			return data;
		}
		private void ReadMeasurement(string cmd, ref MeasurementStruct[] data)
		{
			WriteCmd(cmd);
			data = new MeasurementStruct[MeasurementData.MD_BLOCKS_PER_FILE];
			MeasurementData.ReadFromFile(libero.FilenameDAT, ref (data));
			int i = MeasurementData.ReadFromFile(libero.FilenameDAT, ref (data));
			if (i != MeasurementData.MD_BLOCKS_PER_FILE)
				throw new IOException("MEASUREMENT_READ");
		}

		// clcm read events
		private EventStruct[] ReadEventCLCE(string cmd)
		{
			WriteCmd(cmd);
			EventStruct[] data = new EventStruct[EventData.BLOCKS_PER_FILE];
			EventData.ReadFromFile(libero.FilenameDAT, ref (data));
			int i = EventData.ReadFromFile(libero.FilenameDAT, ref (data));
			if (i != EventData.BLOCKS_PER_FILE)
				throw new IOException("EVENT_READ");
			return data;
		}
		private void ReadEventCLCE(string cmd, ref EventStruct[] data)
		{
			WriteCmd(cmd);
			data = new EventStruct[EventData.BLOCKS_PER_FILE];
			EventData.ReadFromFile(libero.FilenameDAT, ref (data));
			int i = EventData.ReadFromFile(libero.FilenameDAT, ref (data));
			if (i != EventData.BLOCKS_PER_FILE)
				throw new IOException("EVENT_READ");
		}

		#endregion
	}
}
