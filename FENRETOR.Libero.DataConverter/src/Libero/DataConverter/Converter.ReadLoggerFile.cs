/*
 * Converts a logger export file into an XML logger-data document and, on request, a typed array of
 * measured values, all returned in a Result whose Status reports the outcome. The file must start
 * with a fixed text line. Its second-to-last line gives the offset of a section table, and the
 * table's offsets lead to a text section naming the file version, the embedded-data version and
 * the section that holds the binary block. Once that block is located, the device kind and sensor
 * scaling are read from it, and one of four version-specific readers walks it field by field. The
 * readers use the Filename, password and option fields of the partial class, and write FPosArray,
 * FPosData, FEmbedded, FSKey and arrbytPassword for the helpers called along the way.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using FENRETOR.LiberoC;
using DataStruct = FENRETOR.LiberoC.DataStruct;
using FENRETOR.Libero.DataConverter.LoggerData;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter
{
	public partial class Converter : ILiberoDataConverter
	{
		/// <summary>
		/// Runs the whole conversion for the file in Filename. Open failures, parse errors and bad
		/// offsets come back as a Result with an error Status, empty XML and null Values.
		/// valueStructType chooses how samples are returned. When it equals
		/// typeof(ValuesListStructArray), samples go into that array and are returned in Values.
		/// Otherwise each sample is written into the XML Values node and Values is null. Every
		/// return inside the second try still runs the finally block that closes the readers.
		/// </summary>
		private Result ConvertLiberoC(Type valueStructType)
		{
			// Declared before any try so the finally block at the end can close whichever of them
			// is still open. Each one is reassigned several times, because the file is reopened
			// for every pass.
			StreamReader sr = null;
			BinaryReader br = null;
			FileStream fs = null;
			// x and y form a two-slot ring. While lines are read, y points at the slot the next
			// line will overwrite, so after the loop x[y] holds the second-to-last line. x is
			// reused afterwards for the split fields of the table header line.
			string[] x = {"", ""};
			int y = 0;

			// Nodes of the output XML document. A suffix of 2 marks the node for sensor 1 and a
			// suffix of 3 the node for sensor 2; only the version 3 reader creates sensor 2 nodes.
			// The zone variables carry the zone ids 1, 2, 3, 5 and 6, and the Zone2 variables
			// belong to sensor 2.
			DeviceType impDeviceType;
			SensorType impSensorType, impSensorType2;
			DescriptionType impDescriptionType;
			InfoLineType impDescriptionInfoLineType;
			ConfigurationType impConfigurationType;
			SensorType2 impConfigurationType2, impConfigurationType3;
			LoggingResultsType impLoggingResultsType;
			SensorType3 impLoggingResultsType2, impLoggingResultsType3;
			AlarmHandlingType impAlarmHandlingType;
			SensorType4 impAlarmHandlingType2, impAlarmHandlingType3;
			ZoneType impAlarmHandlingZoneType, impAlarmHandlingZoneType2, impAlarmHandlingZoneType3, impAlarmHandlingZoneType5, impAlarmHandlingZoneType6;
			ZoneType impAlarmHandlingZone2Type1, impAlarmHandlingZone2Type2, impAlarmHandlingZone2Type3, impAlarmHandlingZone2Type5, impAlarmHandlingZone2Type6;
			ValuesType impValuesType;
			SensorType5 impValuesType2, impValuesType3;
			CalibrationType impCalibrationType;
			SensorType6 impCalibrationType2, impCalibrationType3;
			LiberoType impLiberoType;
			ErrorFlagsType impLiberoErrorFlagsType;
			InternalStatusType impLiberoInternalStatusType;
			CalibrationPointType impCalibrationPointType;

			try
			{
				// The file is opened in its own try so that a missing file or an access problem
				// maps to FileNotFound or FileNotAccessible before any parsing starts.
				// FileNotFoundException and DirectoryNotFoundException derive from IOException, so
				// the compiler requires their handlers to come before the IOException one.
				fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch (FileNotFoundException)
			{
				return new Result() { Status = ConverterStatus.FileNotFound, XML = string.Empty, Values = null };
			}
			catch (DirectoryNotFoundException)
			{
				return new Result() { Status = ConverterStatus.FileNotFound, XML = string.Empty, Values = null };
			}
			catch (IOException)
			{
				return new Result() { Status = ConverterStatus.FileNotAccessible, XML = string.Empty, Values = null };
			}
			catch (ArgumentException)
			{
				return new Result() { Status = ConverterStatus.FileNotAccessible, XML = string.Empty, Values = null };
			}
			catch (UnauthorizedAccessException)
			{
				return new Result() { Status = ConverterStatus.FileNotAccessible, XML = string.Empty, Values = null };
			}
			
			// From here on, an IOException maps to FileNotAccessible. Any other exception, such as
			// a failed int.Parse, a null line, a negative skip length or an out-of-range index,
			// maps to FileFormatError. The file is reopened for each pass rather than kept open,
			// because a StreamReader reads ahead into its buffer and would leave the FileStream
			// position unfit for the exact byte seeks that follow.
			try
			{
				sr = new StreamReader(fs);					
				// The first line must equal the fixed signature exactly. An empty file makes
				// ReadLine return null, which fails the same comparison.
				if (sr.ReadLine() != "Libero_FENRETOR")
				{
					return new Result() { Status = ConverterStatus.FileFormatError, XML = string.Empty, Values = null };
				}
				
				string line;		//Value-list start, end
				// Reads every remaining line and keeps only the last two. Trace with lines A, B, C
				// after the signature: A goes to x[0], B to x[1], then C overwrites x[0] and y
				// ends at 1, so x[y] is B, the second-to-last line. If only one line follows the
				// signature, x[y] is still the empty string, and int.Parse below throws, ending in
				// FileFormatError.
				while ((line = sr.ReadLine()) != null)
					{ x[y] = line; y = (y + 1) % 2; }
				sr.Close();
				fs.Close();

				// The second-to-last line is the byte offset where the section table starts. The
				// same value also serves as the end of the last section when the table is filled
				// below.
				int fPosInt = int.Parse(x[y]);
			
				// The StreamReader is created before the seek but has not read anything yet, so
				// seeking the FileStream still places the first ReadLine at fPosInt.
				fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
				sr = new StreamReader(fs);
				
				fs.Seek(fPosInt, SeekOrigin.Begin);
				// The line at the table offset is skipped. The next line carries the number of
				// table entries in its second space-separated field.
				sr.ReadLine();
				byte[] buffer;		
				
				x = sr.ReadLine().Split(' ');					//Value-list start
				// The table gets as many entries as that count. The last entry is taken from
				// fPosInt, so after one more skipped line only count - 1 offset lines are read.
				// Example: a count of 4 reads three lines whose first fields give offsets a, b and
				// c, and yields FPosArray = {a, b, c, fPosInt}.
				FPosArray = new int[int.Parse(x[1])];
				sr.ReadLine();
				for (int i = 0; i < FPosArray.Length - 1; i++)
				{ FPosArray[i] = int.Parse(sr.ReadLine().Split(' ')[0]); }	//Header
				FPosArray[FPosArray.Length - 1] = fPosInt;												//End
	
				sr.Close();
				fs.Close();
				
				if (FPosArray.Length == 0)
				{
					return new Result() { Status = ConverterStatus.FileFormatError, XML = string.Empty, Values = null };
				}
				
				// Each pair of neighbouring table offsets bounds one section. The loop reads the
				// sections in order without seeking, because after reading FPosArray[i] -
				// FPosArray[i - 1] bytes the stream already sits at FPosArray[i], the start of the
				// next section. Each section is decoded as UTF-8 and tested with
				// RegexEmbeddedData. The first match ends the scan, and only the matched text is
				// kept.
				fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
				
				fs.Seek(FPosArray[0], SeekOrigin.Begin);
				line = string.Empty;
				for (int i = 1; i < FPosArray.Length; i++)
				{					
					// Offsets must not decrease. A negative section length means the table cannot
					// be trusted, so the file is rejected. Equal offsets give an empty section,
					// which simply does not match.
					if (FPosArray[i] - FPosArray[i - 1] < 0)
					{
						return new Result() { Status = ConverterStatus.FileFormatError, XML = string.Empty, Values = null };
					}
					
					buffer = new byte[FPosArray[i] - FPosArray[i - 1]];					
					fs.Read(buffer, 0, buffer.Length);
					line = System.Text.Encoding.UTF8.GetString(buffer);
					Match match = RegexEmbeddedData.Match(line);	
					if (match.Success)
					{
						line = match.Value;
						break;
					}
					else
					{
						// Cleared after every miss, so line is empty when the loop ends without a
						// match. The check after the loop relies on that.
						line = string.Empty;
					}
				}
				fs.Close();
				
				// No section held the embedded-data description, so there is nothing to convert
				// even though the file could be read.
				if (line == string.Empty)
				{
					return new Result() { Status = ConverterStatus.NoEmbeddedDataFound, XML = string.Empty, Values = null };
				}
				
				// Each regex supplies its first capture group, parsed as a decimal integer. If any
				// of them fails to match, Match.Result throws and the generic handler reports
				// FileFormatError. FPosData is the 1-based number of the section holding the
				// binary block: the search for the block starts at FPosArray[FPosData - 1] and
				// stops at FPosArray[FPosData].
				int fileVersion = int.Parse(RegexFileVersion.Match(line).Result("$1"));
				int embedDataVersion = int.Parse(RegexEmbedDataVersion.Match(line).Result("$1"));
				FPosData = int.Parse(RegexEmbeddedDataFPos.Match(line).Result("$1"));

				// FPosData + 1 must not exceed the table length. Example: with five entries
				// FPosData can be at most 4, which gives the range FPosArray[3] to FPosArray[4].
				// The last entry, the table's own offset, can therefore end the binary section but
				// never start it.
				if ((FPosData > FPosArray.Length) || ((FPosData + 1) > FPosArray.Length))
				{				
					fs.Close();
					return new Result { Status = ConverterStatus.FileFormatError, XML = string.Empty, Values = null };
				}
						
				fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
				br = new BinaryReader(fs);							
				// Places the stream at the start of the binary section before the search.
				// ECFindEmbeddedStart scans from there up to the section end. Its result,
				// FEmbedded, is used by every later pass with SeekOrigin.Begin, so it is an
				// absolute file offset. The firmware check below seeks relative to wherever the
				// search leaves the stream.
				fs.Seek(FPosArray[FPosData - 1], SeekOrigin.Begin);			
				try
				{
					FEmbedded = ECFindEmbeddedStart(fs, FPosArray[FPosData]);
				}
				catch (LiberoCNotFoundException)
				{
					return new Result { Status = ConverterStatus.NoEmbeddedDataFound, XML = string.Empty, Values = null };
				}

				enumLibero liberoKind;
				// Version 4 files are always the Communication kind. For other versions, two
				// firmware bytes at a fixed distance from the search position decide the kind.
				// Firmware below 1.21 is the Secure kind and anything from 1.21 up is ColdChain.
				// Examples: 0.9 and 1.20 give Secure, while 1.21 and 2.0 give ColdChain.
				if (fileVersion != 4)
				{
					fs.Seek(0x1af, SeekOrigin.Current);
					int firmwareMajor = br.ReadByte();
					int firmwareMinor = br.ReadByte();
					if ((firmwareMajor <  1) || ((firmwareMajor == 1) && (firmwareMinor < 21))) {liberoKind = enumLibero.Secure;}
					   else {liberoKind = enumLibero.ColdChain;};
				} 
				else
				{ 
					liberoKind = enumLibero.Communication; 
				};
							
				br.Close();
				fs.Close();

				// scaling1 and scaling2 turn raw 16-bit readings into measured values. Only the
				// ColdChain kind reads scaling parameters from the block, at an offset that
				// depends on the file version. Secure and Communication use the default scaling
				// and leave scaling2 null. The version 3 reader below uses scaling2 for its second
				// sensor, so it relies on this ColdChain path having set it.
				SensorScaling scaling1;
				SensorScaling scaling2 = null;
				if (liberoKind == enumLibero.ColdChain)
				{
					fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
					br = new BinaryReader(fs);
					fs.Seek(FEmbedded, SeekOrigin.Begin);
					short measurementBase;
					ushort measurementRange, measurementNCLimit, measurementSELimit;
					byte measurementResolution;
					MeasurementDataFormat measurementDataFormat;
					if (fileVersion < 3)
					{
						// Versions 1 and 2 hold one scaling record after a fixed skip. Its fields
						// are read in this order: base, range, two limits, resolution and data
						// format. The final argument 1 tags the record as sensor 1.
						fs.Seek(501, SeekOrigin.Current);
						measurementBase = br.ReadInt16();
						measurementRange = br.ReadUInt16();
						measurementNCLimit = br.ReadUInt16();
						measurementSELimit = br.ReadUInt16();
						measurementResolution = br.ReadByte();
						measurementDataFormat = (MeasurementDataFormat)br.ReadByte();
						scaling1 = new SensorScaling(measurementBase, measurementRange, measurementNCLimit, measurementSELimit, measurementResolution, measurementDataFormat, 1);
					}
					else if (fileVersion == 3)
					{
						// Version 3 holds two scaling records of the same shape, one per sensor,
						// with 8 bytes between them. They are tagged 1 and 2.
						fs.Seek(328, SeekOrigin.Current);
						measurementBase = br.ReadInt16();
						measurementRange = br.ReadUInt16();
						measurementNCLimit = br.ReadUInt16();
						measurementSELimit = br.ReadUInt16();
						measurementResolution = br.ReadByte();
						measurementDataFormat = (MeasurementDataFormat)br.ReadByte();
						scaling1 = new SensorScaling(measurementBase, measurementRange, measurementNCLimit, measurementSELimit, measurementResolution, measurementDataFormat, 1);
						fs.Seek(8, SeekOrigin.Current);
						measurementBase = br.ReadInt16();
						measurementRange = br.ReadUInt16();
						measurementNCLimit = br.ReadUInt16();
						measurementSELimit = br.ReadUInt16();
						measurementResolution = br.ReadByte();
						measurementDataFormat = (MeasurementDataFormat)br.ReadByte();
						scaling2 = new SensorScaling(measurementBase, measurementRange, measurementNCLimit, measurementSELimit, measurementResolution, measurementDataFormat, 2);
					}
					else
					{
						// A ColdChain block with a version above 3 has no known scaling layout, so
						// conversion stops here. The finally block still closes br and fs.
						return new Result { Status = ConverterStatus.UnknownEmbeddedDataFormat, XML = string.Empty, Values = null };
					}
					br.Close();
					fs.Close();
				}
				else
				{
					scaling1 = SensorScaling.Default();
				}

				bool blnEmbeddedDataHash_ok, blnOriginalFileHash_ok;
	
				// Picks the reader that matches the block layout. Version 1 with embedded-data
				// version 1 goes to this Secure reader or to the ColdChain reader below, depending
				// on the kind. Version 2 with embedded-data version 1 always uses the ColdChain
				// reader. Version 3 with embedded-data version 1 has its own two-sensor reader.
				// Version 4 uses the struct reader whatever its embedded-data version. Every other
				// combination gives UnknownEmbeddedDataFormat.
				if ((fileVersion == 1) && (embedDataVersion == 1) && (liberoKind == enumLibero.Secure))
				{
					// FSKey is set only on this path, and before the hash check below. The other
					// readers leave it as it was.
					FSKey = 0x8808;
					
					// The hash check runs before any field is parsed. The returned flag is passed
					// on as OriginalDataOK and the out flag as FileContentOK. Both flags go into
					// the Result on failure too, so a caller can tell which check failed.
					if (!(blnEmbeddedDataHash_ok = EmbeddedDataHashCheckOK(FPosArray[0], out blnOriginalFileHash_ok))) {
						return new Result { Status = ConverterStatus.EmbeddedDataCorrupted, XML = string.Empty, Values = null, FileContentOK = blnOriginalFileHash_ok, OriginalDataOK = blnEmbeddedDataHash_ok};}

					// From here the block is read strictly in sequence. Field offsets are
					// implicit, so every field, including those only skipped with ReadBytes, must
					// be consumed in the same order and size; otherwise every later field shifts.
					fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
					br = new BinaryReader(fs);							
					fs.Seek(FEmbedded, SeekOrigin.Begin);

					// The XML tree is built first, with one sensor of id 1 under each section. The
					// internal-status, error-flag and device-sensor nodes are always created and
					// filled. They are attached to the document only when
					// pblnIncludeSecureInformation is set, so their values reach the output only
					// in that case.
					LoggerDataDoc xmlDoc = new LoggerDataDoc();					
				
					LoggerDataType xmlDevice = new LoggerDataType(xmlDoc, string.Empty, string.Empty, "English-US");
					xmlDevice.AddVersion(new SchemaString("1.0.0.0"));
					xmlDevice.AddDevice(impDeviceType = xmlDevice.NewDevice());
					xmlDevice.AddDescription(impDescriptionType = xmlDevice.NewDescription());
					xmlDevice.AddConfiguration(impConfigurationType = xmlDevice.NewConfiguration());
					xmlDevice.AddLoggingResults(impLoggingResultsType = xmlDevice.NewLoggingResults());
					xmlDevice.AddAlarmHandling(impAlarmHandlingType = xmlDevice.NewAlarmHandling());
					xmlDevice.AddValues(impValuesType = xmlDevice.NewValues());
					xmlDevice.AddCalibration(impCalibrationType = xmlDevice.NewCalibration());
					impLiberoType = xmlDevice.NewLibero();
					impLiberoErrorFlagsType = impLiberoType.NewErrorFlags();
					impLiberoInternalStatusType = impLiberoType.NewInternalStatus();
	
					impSensorType = impDeviceType.NewSensor();
					impSensorType.Addid(new SchemaInt(1));
					impConfigurationType.AddSensor(impConfigurationType2 = impConfigurationType.NewSensor());
					impConfigurationType2.Addid(new SchemaInt(1));
					impConfigurationType2.AddProperty(new PropertyType("Temperature"));
					impLoggingResultsType.AddSensor(impLoggingResultsType2 = impLoggingResultsType.NewSensor());
					impLoggingResultsType2.Addid(new SchemaInt(1));
					impAlarmHandlingType.AddSensor(impAlarmHandlingType2 = impAlarmHandlingType.NewSensor());
					impAlarmHandlingType2.Addid(new SchemaInt(1));
	
					impValuesType.AddSensor(impValuesType2 = impValuesType.NewSensor());
					impValuesType2.Addid(new SchemaInt(1));
					impCalibrationType.AddSensor(impCalibrationType2 = impCalibrationType.NewSensor());
					impCalibrationType2.Addid(new SchemaInt(1));
					
					if (pblnIncludeSecureInformation)
					{
						xmlDevice.AddLibero(impLiberoType);
						impLiberoType.AddErrorFlags(impLiberoErrorFlagsType);
						impLiberoType.AddInternalStatus(impLiberoInternalStatusType);
						impDeviceType.AddSensor(impSensorType);
					}
					
					// Header of the block. GetDateTime hands the decoded time to the Add method it
					// is given. Whether a node was actually added is read back through the node
					// count, so IsTransitStarted and IsArrived must stay right after their reads.
					impLiberoInternalStatusType.AddCurrentSectorNumber(new SchemaInt(br.ReadByte()));
					impLiberoInternalStatusType.AddCurrentPageNumber(new SchemaInt(br.ReadUInt16()));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddCurrentTime));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddTransitStart));
					impLoggingResultsType.AddIsTransitStarted(new SchemaBoolean(impLoggingResultsType.TransitStartCount > 0));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddArrivedAt));
					impLoggingResultsType.AddIsArrived(new SchemaBoolean(impLoggingResultsType.ArrivedAtCount > 0));
					DateTime lastValueTime;
					// GetDateTimeFull also returns the time of the newest sample in lastValueTime.
					// Every sample timestamp in the value section below is computed backwards from
					// it.
					DateTimeHelper.GetDateTimeFull(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddLastValueTime), out lastValueTime);
					impConfigurationType.AddStartDelay(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					uint u32NumberOfValues = br.ReadUInt32();
					// The value memory of this layout holds at most 16000 samples, so
					// NumberOfValues is capped there. The full counter is kept only as
					// TotalMeasurementCounter in secure output. Example: a counter of 20000 gives
					// NumberOfValues 16000, and the value section then has to unwrap the ring.
					impValuesType.AddNumberOfValues(new SchemaInt((int)Math.Min(u32NumberOfValues, 16000u)));
					if (pblnIncludeSecureInformation) {impDeviceType.AddTotalMeasurementCounter(new SchemaInt((int)u32NumberOfValues));}
					impLiberoInternalStatusType.AddOperationMode(new OperationModeType(DateTimeHelper.EnumName(typeof(OperationState), br.ReadByte())));
					br.ReadByte();	//Simulation Mode

					// Highest and lowest are scaled at once. The sum stays raw because the average
					// is computed later by dividing it by a count that depends on the observation
					// mode.
					double MeasurementHighestValue = scaling1.ToValue(br.ReadUInt16());
					double MeasurementLowestValue = scaling1.ToValue(br.ReadUInt16());
					uint MeasurementSum = br.ReadUInt32();
					
					impDeviceType.AddLogState(new LogStateType(DateTimeHelper.EnumName(typeof(LogState), br.ReadByte())));				
					impDeviceType.AddCurrentTransitState(new CurrentTransitStateType(DateTimeHelper.EnumName(typeof(TransitState), br.ReadByte())));
					impAlarmHandlingType.AddAlarmState(new AlarmStateType(DateTimeHelper.EnumName(typeof(AlarmState), br.ReadByte())));

					// Each ZoneInfo gathers one zone's status now and its limits further on.
					// ApplyTo writes both into the XML zone once the alarm mode is known. This
					// layout has zones 1, 2, 3, 5 and 6. Each status record holds total duration,
					// current duration, sum, counter and alarm time, 17 bytes in all.
					ZoneInfo zone1 = new ZoneInfo(), zone2 = new ZoneInfo(), zone3 = new ZoneInfo(), zone5 = new ZoneInfo(), zone6 = new ZoneInfo();

					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType.Addid(new SchemaInt(1));
					zone1.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone1.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone1.Sum = br.ReadUInt32();
					zone1.Counter = br.ReadByte();
					zone1.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType2 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType2.Addid(new SchemaInt(2));
					zone2.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone2.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone2.Sum = br.ReadUInt32();
					zone2.Counter = br.ReadByte();
					zone2.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType3 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType3.Addid(new SchemaInt(3));
					zone3.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone3.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone3.Sum = br.ReadUInt32();
					zone3.Counter = br.ReadByte();
					zone3.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType5 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType5.Addid(new SchemaInt(5));
					zone5.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.Sum = br.ReadUInt32();
					zone5.Counter = br.ReadByte();
					zone5.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType6 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType6.Addid(new SchemaInt(6));
					zone6.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone6.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone6.Sum = br.ReadUInt32();
					zone6.Counter = br.ReadByte();
					zone6.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddDurationWithoutAlarm(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impDeviceType.AddRemainingBattery(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impLiberoInternalStatusType.AddARSBitMask(new SchemaInt(br.ReadByte()));
					impLiberoInternalStatusType.AddARS(new SchemaInt((int)br.ReadUInt32()));
					// These 4 bytes are skipped here. The ColdChain reader reads the same position
					// as a float sum.
					br.ReadUInt32();
					impLiberoInternalStatusType.AddHRSBitMask(new SchemaInt(br.ReadByte()));
					br.ReadUInt16();
					impLiberoInternalStatusType.AddHIRS(new SchemaInt(br.ReadUInt16()));
					uint u32NumberOfTransitValues;
					impLiberoInternalStatusType.AddNumberOfTransitValues(new SchemaInt((int)(u32NumberOfTransitValues = br.ReadUInt32())));
					impLiberoInternalStatusType.AddCurrentMenuEntry(new SchemaInt(br.ReadByte()));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddTimeLastMenuChange));
					// 100 bytes that this reader does not use.
					br.ReadBytes(100);
										
					uint u32LogInterval;
					// The log interval in seconds is kept for the timestamp arithmetic of the
					// value section. The 4 bytes after it are not used.
					impConfigurationType.AddLogInterval(new SchemaDuration(TimeSpan.FromSeconds(u32LogInterval = br.ReadUInt32())));
					br.ReadInt32();
					impConfigurationType.AddLogMode(new LogModeType(DateTimeHelper.EnumName(typeof(LogMode), br.ReadByte())));
					impConfigurationType.AddStartMode(new StartModeType(DateTimeHelper.EnumName(typeof(StartMode), br.ReadByte())));
					impConfigurationType.AddStartDelayMode(new StartDelayModeType(DateTimeHelper.EnumName(typeof(DelayMode), br.ReadByte())));
					impConfigurationType.AddInitialTransitState(new InitialTransitStateType(DateTimeHelper.EnumName(typeof(TransitState), br.ReadByte())));
					impConfigurationType.AddButtonMode(new ButtonModeType(DateTimeHelper.EnumName(typeof(ButtonMode), br.ReadByte())));
					impConfigurationType.AddDisplayMode(new DisplayModeType(DateTimeHelper.EnumName(typeof(DisplayMode), br.ReadByte())));
					// A signed offset in minutes. It is stored in the XML and later added to every
					// stored timestamp.
					impConfigurationType.AddTimeZone(new SchemaDuration(TimeSpan.FromMinutes(br.ReadInt16())));
					byte bObservationMode;
					// The observation mode byte is kept raw. Mode 1 makes the statistics use all
					// logged values; modes 0 and 2 use the transit values.
					impConfigurationType.AddInspectionRange(new InspectionRangeType(DateTimeHelper.EnumName(typeof(ObservationMode), (bObservationMode = br.ReadByte()))));
					ZoomMode zoomMode;
					// The zoom limits take 4 bytes whether they are used or not. In Preset mode
					// they are two scaled values; otherwise the bytes are skipped so the next
					// field stays aligned.
					impConfigurationType2.AddZoomMode(new ZoomModeType(DateTimeHelper.EnumName(typeof(ZoomMode), (zoomMode = (ZoomMode)br.ReadByte()))));
					if (zoomMode == ZoomMode.Preset)
						{impConfigurationType2.AddZoomLowerLimit(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						 impConfigurationType2.AddZoomUpperLimit(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));}
					else {br.ReadBytes(4);}
					impConfigurationType.AddTemperatureUnit(new TemperatureUnitType(DateTimeHelper.EnumName(typeof(TemperatureUnit), br.ReadByte())));
					impConfigurationType.AddDecimalSeparator(new DecimalSeparatorType(DateTimeHelper.EnumName(typeof(DecimalSeparator), br.ReadByte())));
					impConfigurationType.AddDateFormat(new DateFormatType(DateTimeHelper.EnumName(typeof(DateFormat), br.ReadByte())));
					impConfigurationType.AddTimeFormat(new TimeFormatType(DateTimeHelper.EnumName(typeof(TimeFormat), br.ReadByte())));
					impConfigurationType.AddDaylightSaving(new DaylightSavingType(DateTimeHelper.EnumName(typeof(DaylightSavingActive), br.ReadByte())));
					// 20 bytes are skipped. Then comes the 20-byte access code, which the password
					// check at the end compares with the SHA-1 hash of the supplied password.
					br.ReadBytes(20);
					arrbytPassword = br.ReadBytes(20);
					// Fixed-width text fields are decoded with the converter's character set, and
					// TrimString strips the padding.
					impConfigurationType.AddLanguage(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(5)))));

					// Zone limits follow in the same zone order as the status records. Each holds
					// a scaled limit, a delay in seconds, a sum limit, a count limit and an
					// enabled byte, 12 bytes per zone.
					zone1.Limit = scaling1.ToValue(br.ReadUInt16());
					zone1.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone1.SumLimit = br.ReadUInt32();
					zone1.CountLimit = br.ReadByte();
					zone1.Enabled = br.ReadByte();
				
					zone2.Limit = scaling1.ToValue(br.ReadUInt16());
					zone2.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone2.SumLimit = br.ReadUInt32();
					zone2.CountLimit = br.ReadByte();
					zone2.Enabled = br.ReadByte();
					
					zone3.Limit = scaling1.ToValue(br.ReadUInt16());
					zone3.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone3.SumLimit = br.ReadUInt32();
					zone3.CountLimit = br.ReadByte();
					zone3.Enabled = br.ReadByte();
					
					zone5.Limit = scaling1.ToValue(br.ReadUInt16());
					zone5.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.SumLimit = br.ReadUInt32();
					zone5.CountLimit = br.ReadByte();
					zone5.Enabled = br.ReadByte();

					zone6.Limit = scaling1.ToValue(br.ReadUInt16());
					zone6.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone6.SumLimit = br.ReadUInt32();
					zone6.CountLimit = br.ReadByte();
					zone6.Enabled = br.ReadByte();
					
					byte bAlarmMode;
					// The alarm mode byte comes after all zone limits, and ApplyTo needs it, so
					// the zones can only be written now. Nothing else in this method sets the
					// zones' AlarmTime nodes that the time-zone pass further down shifts, so these
					// calls must come before that pass.
					impAlarmHandlingType2.AddAlarmMode(new AlarmModeType(DateTimeHelper.EnumName(typeof(AlarmMode), (bAlarmMode = br.ReadByte()))));
					zone1.ApplyTo(impAlarmHandlingZoneType, bAlarmMode);
					zone2.ApplyTo(impAlarmHandlingZoneType2, bAlarmMode);
					zone3.ApplyTo(impAlarmHandlingZoneType3, bAlarmMode);
					zone5.ApplyTo(impAlarmHandlingZoneType5, bAlarmMode);
					zone6.ApplyTo(impAlarmHandlingZoneType6, bAlarmMode);

					impConfigurationType.AddPDFCustomizing(new PDFCustomizingType(DateTimeHelper.EnumName(typeof(PdfCustomizing), br.ReadByte())));
					impAlarmHandlingType2.AddCoupledZone3and5(new CoupledZone3and5Type(DateTimeHelper.EnumName(typeof(ZonesCoupled), br.ReadByte())));
					impDeviceType.AddLoggerID(new SchemaLong(br.ReadUInt32()));
					impDeviceType.AddLoggerFamilyCode(new SchemaInt(br.ReadUInt16())); 
					impDeviceType.AddLoggerFamily(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(20)))));
					impDeviceType.AddLoggerTypeCode(new SchemaInt(br.ReadUInt16()));
					impDeviceType.AddLoggerType(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(10)))));
					// Each optional version field is either written or skipped with the same byte
					// count, so the read position is the same whether secure information is
					// included or not. Version pairs are rendered as major.minor, read left to
					// right; for example, bytes 2 and 5 give "2.5".
					if (pblnIncludeSecureInformation)	{impDeviceType.AddHoltekVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));}
										else	{br.ReadBytes(2);};
					impDeviceType.AddFirmwareVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));
					if (pblnIncludeSecureInformation) {impDeviceType.AddHardwareVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));} else {br.ReadBytes(2);};
					if (pblnIncludeSecureInformation) {impDeviceType.AddPDFVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));} else {br.ReadBytes(2);};
					if (pblnIncludeSecureInformation) {impDeviceType.AddRawDataVersion(new SchemaString(br.ReadUInt16().ToString()));} else {br.ReadBytes(2);};
					if (pblnIncludeSecureInformation) {impDeviceType.AddConfigurationCounter(new SchemaInt(br.ReadUInt16()));} else {br.ReadBytes(2);};
					impConfigurationType.AddLastConfigurationBy(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(40)))));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impConfigurationType.AddLastConfigurationTime));
					// The start time is taken only when at least one value was logged. Otherwise
					// its 4 bytes are skipped, no StartTime node exists and IsLoggerStarted is
					// false.
					if (u32NumberOfValues > 0) {DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddStartTime));}
					else{br.ReadInt32();};
					impLoggingResultsType.AddIsLoggerStarted(new SchemaBoolean(impLoggingResultsType.StartTimeCount > 0));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impDeviceType.AddFactoryInitialization));
					impDescriptionType.AddReportNumber(new SchemaInt((int)br.ReadUInt32()));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddTimeOfPdfCreation));							
					br.ReadBytes(11);
					// The block has room for four calibration points of 6 bytes each: rated,
					// observed and tolerance. The points present are read and the unused slots are
					// skipped. Example: 3 points read 18 bytes and skip 6. A count above 4 makes
					// the skip length negative, so ReadBytes throws and the result is
					// FileFormatError.
					impCalibrationType2.AddNumberOfCalibrationPoints(new SchemaInt(br.ReadByte()));
					for (int i = 0; i < impCalibrationType2.NumberOfCalibrationPoints.Value; i++)
					{
						impCalibrationPointType = impCalibrationType2.NewCalibrationPoint();
						impCalibrationType2.AddCalibrationPoint(impCalibrationPointType);
						impCalibrationPointType.Addid(new SchemaInt(i + 1));
						impCalibrationPointType.AddRatedValue(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						impCalibrationPointType.AddObservedValue(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						impCalibrationPointType.AddAllowedTolerance(new SchemaDecimal(scaling1.ToTolerance(br.ReadUInt16())));
					}
					br.ReadBytes(6 * (4 - impCalibrationType2.NumberOfCalibrationPoints.Value));

					impCalibrationType2.AddStartDelay(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impCalibrationType2.AddMeasuringTime(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impCalibrationType.AddLastCalibrationTime));
					br.ReadUInt32();
					impCalibrationType.AddCalibrationState(new CalibrationStateType(DateTimeHelper.EnumName(typeof(CalibrationState), br.ReadByte())));
					impCalibrationType.AddLastCalibrationBy(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(40)))));
					impCalibrationType.AddCalibrationComment(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					
					// The blocks from here up to the report title are not used by this reader, but
					// their sizes must still match the layout.
					br.ReadBytes(89);
					br.ReadBytes(80);
					br.ReadBytes(80);
					br.ReadBytes(10);
					br.ReadBytes(10);
					// Free-text fields are passed through RTLFilter after trimming.
					impDescriptionType.AddReportTitle(new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(65))))));

					br.ReadBytes(10);
					br.ReadBytes(1);
					br.ReadBytes(40);
	
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(1));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(2));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(46);
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(3));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(4));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(5));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(1);
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(6));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(7));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(8));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(1);
					
					// The remaining text fields of this area are skipped. Only the file name is
					// taken.
					br.ReadBytes(40);
					br.ReadBytes(20);
					br.ReadBytes(25);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(5);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(25);
					br.ReadBytes(20);
					br.ReadBytes(1);
					
					impDescriptionType.AddFilename(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(25)))));
					br.ReadBytes(20);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					
					br.ReadBytes(40);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(1);

					br.ReadBytes(25);
					br.ReadBytes(25);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(26);
					br.ReadBytes(40);
					br.ReadBytes(25);
					br.ReadBytes(25);
					br.ReadBytes(25);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(10);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(20);
					br.ReadBytes(15);
					br.ReadBytes(5);
					br.ReadBytes(10);
					br.ReadBytes(1);

					// Stored timestamps do not include the configured offset. Each one that was
					// actually added, shown by a count above 0, is replaced at index 0 by itself
					// plus the offset. Example: an offset of +120 minutes turns a stored 08:00
					// into 10:00.
					TimeSpan timeZone = impConfigurationType.TimeZone.Value;
					if (impDeviceType.GetFactoryInitializationCount() > 0)
					{
						impDeviceType.ReplaceFactoryInitializationAt(new SchemaDateTime(impDeviceType.FactoryInitialization.Value.Add(timeZone)), 0);
					}
					if (impConfigurationType.GetLastConfigurationTimeCount() > 0)
					{
						impConfigurationType.ReplaceLastConfigurationTimeAt(new SchemaDateTime(impConfigurationType.LastConfigurationTime.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetStartTimeCount() > 0)
					{
						impLoggingResultsType.ReplaceStartTimeAt(new SchemaDateTime(impLoggingResultsType.StartTime.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetTransitStartCount() > 0)
					{
						impLoggingResultsType.ReplaceTransitStartAt(new SchemaDateTime(impLoggingResultsType.TransitStart.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetArrivedAtCount() > 0)
					{
						impLoggingResultsType.ReplaceArrivedAtAt(new SchemaDateTime(impLoggingResultsType.ArrivedAt.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetTimeOfPdfCreationCount() > 0)
					{
						impLoggingResultsType.ReplaceTimeOfPdfCreationAt(new SchemaDateTime(impLoggingResultsType.TimeOfPdfCreation.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType2.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType2.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType2.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType3.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType3.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType3.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType5.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType5.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType5.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType6.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType6.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType6.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impCalibrationType.GetLastCalibrationTimeCount() > 0)
					{
						impCalibrationType.ReplaceLastCalibrationTimeAt(new SchemaDateTime(impCalibrationType.LastCalibrationTime.Value.Add(timeZone)), 0);
					}

					// The sample section is 16000 raw 16-bit slots used as a ring. If more than
					// 16000 samples were logged, the ring has wrapped: slot lastIndex holds the
					// newest sample and slot firstIndex the oldest. Example: 16010 samples give
					// lastIndex 9 and firstIndex 10.
					ValuesList values;
					if (u32NumberOfValues > 16000)
					{
						uint lastIndex = (u32NumberOfValues - 1) % 16000;
						uint firstIndex = u32NumberOfValues % 16000;
						// The first loop reads slots 0..lastIndex, the newest part, numbering them
						// so that slot lastIndex becomes sample 16000, and times each one
						// lastIndex - i intervals before the newest. The second loop reads slots
						// firstIndex..15999, the oldest part, numbered from 1. With 16010 samples,
						// slots 0..9 become 15991..16000, slots 10..15999 become 1..15990, and
						// slot 15999 lies 10 intervals back. When the count is an exact multiple
						// of 16000, firstIndex is 0, the first loop covers every slot and the
						// second loop is skipped.
						if (typeof(ValuesListStructArray) == valueStructType)
						{
							ValuesListStructArray valuesArray = new ValuesListStructArray(16000, 1);
							for (int i = 0; i <= lastIndex; i++)
							{
								ushort rawValue = br.ReadUInt16();
								AddValueToArray(valuesArray, scaling1, (uint)(16000 - lastIndex + i), lastValueTime.AddSeconds(-(long)u32LogInterval * (lastIndex - i)), rawValue, false);
							}
							for (int i = (int)firstIndex; firstIndex != 0 && i < 16000; i++)
							{
								ushort rawValue = br.ReadUInt16();
								AddValueToArray(valuesArray, scaling1, (uint)(i - firstIndex + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (15999 - i + firstIndex)), rawValue, false);
							}
							values = valuesArray;
						}
						else
						{
							// Only the XML path shifts the newest-sample time by the configured
							// offset before deriving the other timestamps. The array path above
							// uses the stored time as it is.
							lastValueTime = lastValueTime.Add(timeZone);
							for (int i = 0; i <= lastIndex; i++)
							{
								ushort rawValue = br.ReadUInt16();
								AddValueToXml(impValuesType2, scaling1, (int)(16000 - lastIndex + i), lastValueTime.AddSeconds(-(long)u32LogInterval * (lastIndex - i)), rawValue, false);
							}
							for (int i = (int)firstIndex; firstIndex != 0 && i < 16000; i++)
							{
								ushort rawValue = br.ReadUInt16();
								AddValueToXml(impValuesType2, scaling1, (int)(i - firstIndex + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (15999 - i + firstIndex)), rawValue, false);
							}
							values = null;
						}
					}
					else if (typeof(ValuesListStructArray) == valueStructType)
					{
						ValuesListStructArray valuesArray = new ValuesListStructArray(u32NumberOfValues, 1);
						for (int i = 0; i < u32NumberOfValues; i++)
						{
							ushort rawValue = br.ReadUInt16();
							AddValueToArray(valuesArray, scaling1, (uint)(i + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (u32NumberOfValues - 1 - i)), rawValue, false);
						}
						br.ReadBytes((16000 - (int)u32NumberOfValues) * 2);
						values = valuesArray;
					}
					else
					{
						lastValueTime = lastValueTime.Add(timeZone);
						for (int i = 0; i < u32NumberOfValues; i++)
						{
							ushort rawValue = br.ReadUInt16();
							AddValueToXml(impValuesType2, scaling1, i + 1, lastValueTime.AddSeconds(-(long)u32LogInterval * (u32NumberOfValues - 1 - i)), rawValue, false);
						}
						br.ReadBytes((16000 - (int)u32NumberOfValues) * 2);
						values = null;
					}

					bool statisticAvailable;
					// Statistics need at least one sample in the chosen range: all logged values
					// in mode 1, or the transit values in modes 0 and 2. Any other mode gives no
					// statistics. The check also keeps the division below from dividing by zero.
					// The average is the raw sum divided by the count, truncated, cast to 16 bits
					// and scaled. Example: a raw sum of 3000 over 4 samples gives raw 750.
					if (((bObservationMode == 0 || bObservationMode == 2) && u32NumberOfTransitValues > 0) || (bObservationMode == 1 && u32NumberOfValues > 0))
					{
						uint statisticCount;
						if (bObservationMode == 1)
							{statisticCount = u32NumberOfValues;}
						else
							{statisticCount = u32NumberOfTransitValues;}
						statisticAvailable = true;
						impLoggingResultsType2.AddAverageValue(new SchemaDecimal(scaling1.ToValue((ushort)(MeasurementSum / statisticCount))));
						impLoggingResultsType2.AddHighestValue(new SchemaDecimal(MeasurementHighestValue));
						impLoggingResultsType2.AddLowestValue(new SchemaDecimal(MeasurementLowestValue));
					}
					else
					{
						statisticAvailable = false;
					}
					impLoggingResultsType.AddIsStatisticAvailable(new SchemaBoolean(statisticAvailable));
					// This reader writes fixed measurement parameters for the device sensor
					// instead of reading them from the block.
					impSensorType.AddMeasurementBase(new SchemaDecimal(-50));
					impSensorType.AddMeasurementRange(new SchemaDecimal(200));
					impSensorType.AddMeasurementNCLimit(new SchemaDecimal(102));
					impSensorType.AddMeasurementSELimit(new SchemaDecimal(1279));
					impSensorType.AddMeasurementResolution(new SchemaInt(11));
					impSensorType.AddMeasurementDataFormat(new MeasurementDataFormatType("Int16"));
					
					br.Close();
					fs.Close();
					
					// The whole conversion happens before the access check. A password of "-"
					// skips the check; any other password is hashed with SHA-1 over its UTF-8
					// bytes and compared with the stored code. Only on success is the XML
					// serialised and the values returned. A mismatch returns InvalidPassword and
					// nothing else.
					if (strPassword == "-" || DateTimeHelper.AccessCodeCorrect(FENRETOR.Common.Crypto.SHA1Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strPassword)), arrbytPassword))
					{
						return new Result() { Status = ConverterStatus.OK, XML = xmlDoc.SaveToString(xmlDevice), Values = values, FileContentOK = blnOriginalFileHash_ok, OriginalDataOK = blnEmbeddedDataHash_ok};
					}
					else
					{
						return new Result { Status = ConverterStatus.InvalidPassword, XML = string.Empty, Values = null };
					}
				}
				else if (((fileVersion == 1) && (embedDataVersion == 1) && (liberoKind == enumLibero.ColdChain)) || ((fileVersion == 2) && (embedDataVersion == 1)))
				{
					// Unlike the Secure reader, this reader checks the file structure first and
					// rejects a failing file before the hash check.
					if (!CheckFileStructure())
					{
						return new Result { Status = ConverterStatus.FileFormatError, XML = string.Empty, Values = null };
					}
					
					if (!(blnEmbeddedDataHash_ok = EmbeddedDataHashCheckOK(FPosArray[0], out blnOriginalFileHash_ok))) {
						return new Result { Status = ConverterStatus.EmbeddedDataCorrupted, XML = string.Empty, Values = null, FileContentOK = blnOriginalFileHash_ok, OriginalDataOK = blnEmbeddedDataHash_ok};
					}

					// The block starts with the same field order as the Secure layout. The
					// differences are the float sum, the kept temperature unit, the one-byte PDF
					// version with the profile display flag, the activation energy, the
					// measurement parameters read from the block, the error flags, and the
					// invalid-value counts and value times. The rule of consuming every field in
					// order still holds.
					fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
					br = new BinaryReader(fs);							
					fs.Seek(FEmbedded, SeekOrigin.Begin);

					LoggerDataDoc xmlDoc = new LoggerDataDoc();					
				
					LoggerDataType xmlDevice = new LoggerDataType(xmlDoc, string.Empty, string.Empty, "English-US");
					xmlDevice.AddVersion(new SchemaString("1.0.0.0"));
					xmlDevice.AddDevice(impDeviceType = xmlDevice.NewDevice());
					xmlDevice.AddDescription(impDescriptionType = xmlDevice.NewDescription());
					xmlDevice.AddConfiguration(impConfigurationType = xmlDevice.NewConfiguration());
					xmlDevice.AddLoggingResults(impLoggingResultsType = xmlDevice.NewLoggingResults());
					xmlDevice.AddAlarmHandling(impAlarmHandlingType = xmlDevice.NewAlarmHandling());
					xmlDevice.AddValues(impValuesType = xmlDevice.NewValues());
					xmlDevice.AddCalibration(impCalibrationType = xmlDevice.NewCalibration());
					impLiberoType = xmlDevice.NewLibero();
					impLiberoErrorFlagsType = impLiberoType.NewErrorFlags();
					impLiberoInternalStatusType = impLiberoType.NewInternalStatus();
	
					impSensorType = impDeviceType.NewSensor();
					impSensorType.Addid(new SchemaInt(1));
					impConfigurationType.AddSensor(impConfigurationType2 = impConfigurationType.NewSensor());
					impConfigurationType2.Addid(new SchemaInt(1));
					impConfigurationType2.AddProperty(new PropertyType("Temperature"));
					impLoggingResultsType.AddSensor(impLoggingResultsType2 = impLoggingResultsType.NewSensor());
					impLoggingResultsType2.Addid(new SchemaInt(1));
					impAlarmHandlingType.AddSensor(impAlarmHandlingType2 = impAlarmHandlingType.NewSensor());
					impAlarmHandlingType2.Addid(new SchemaInt(1));
	
					impValuesType.AddSensor(impValuesType2 = impValuesType.NewSensor());
					impValuesType2.Addid(new SchemaInt(1));
					impCalibrationType.AddSensor(impCalibrationType2 = impCalibrationType.NewSensor());
					impCalibrationType2.Addid(new SchemaInt(1));
	
					if (pblnIncludeSecureInformation)
					{
						xmlDevice.AddLibero(impLiberoType);
						impLiberoType.AddErrorFlags(impLiberoErrorFlagsType);
						impLiberoType.AddInternalStatus(impLiberoInternalStatusType);
						impDeviceType.AddSensor(impSensorType);
					}
					
					impLiberoInternalStatusType.AddCurrentSectorNumber(new SchemaInt(br.ReadByte()));
					impLiberoInternalStatusType.AddCurrentPageNumber(new SchemaInt(br.ReadUInt16()));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddCurrentTime));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddTransitStart));
					impLoggingResultsType.AddIsTransitStarted(new SchemaBoolean(impLoggingResultsType.TransitStartCount > 0));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddArrivedAt));
					impLoggingResultsType.AddIsArrived(new SchemaBoolean(impLoggingResultsType.ArrivedAtCount > 0));
					DateTime lastValueTime;
					DateTimeHelper.GetDateTimeFull(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddLastValueTime), out lastValueTime);
					impConfigurationType.AddStartDelay(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					uint u32NumberOfValues = br.ReadUInt32();
					impValuesType.AddNumberOfValues(new SchemaInt((int)Math.Min(u32NumberOfValues, 16000u)));
					if (pblnIncludeSecureInformation) {impDeviceType.AddTotalMeasurementCounter(new SchemaInt((int)u32NumberOfValues));}
					impLiberoInternalStatusType.AddOperationMode(new OperationModeType(DateTimeHelper.EnumName(typeof(OperationState), br.ReadByte())));
					br.ReadByte();	//Simulation Mode
								
					double MeasurementHighestValue = scaling1.ToValue(br.ReadUInt16());
					double MeasurementLowestValue = scaling1.ToValue(br.ReadUInt16());
					uint MeasurementSum = br.ReadUInt32();
					
					impDeviceType.AddLogState(new LogStateType(DateTimeHelper.EnumName(typeof(LogState), br.ReadByte())));				
					impDeviceType.AddCurrentTransitState(new CurrentTransitStateType(DateTimeHelper.EnumName(typeof(TransitState), br.ReadByte())));
					impAlarmHandlingType.AddAlarmState(new AlarmStateType(DateTimeHelper.EnumName(typeof(AlarmState), br.ReadByte())));

					ZoneInfo zone1 = new ZoneInfo(), zone2 = new ZoneInfo(), zone3 = new ZoneInfo(), zone5 = new ZoneInfo(), zone6 = new ZoneInfo();

					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType.Addid(new SchemaInt(1));
					zone1.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone1.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone1.Sum = br.ReadUInt32();
					zone1.Counter = br.ReadByte();
					zone1.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType2 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType2.Addid(new SchemaInt(2));
					zone2.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone2.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone2.Sum = br.ReadUInt32();
					zone2.Counter = br.ReadByte();
					zone2.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType3 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType3.Addid(new SchemaInt(3));
					zone3.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone3.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone3.Sum = br.ReadUInt32();
					zone3.Counter = br.ReadByte();
					zone3.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType5 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType5.Addid(new SchemaInt(5));
					zone5.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.Sum = br.ReadUInt32();
					zone5.Counter = br.ReadByte();
					zone5.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType6 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType6.Addid(new SchemaInt(6));
					zone6.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone6.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone6.Sum = br.ReadUInt32();
					zone6.Counter = br.ReadByte();
					zone6.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType2.AddDurationWithoutAlarm(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impDeviceType.AddRemainingBattery(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impLiberoInternalStatusType.AddARSBitMask(new SchemaInt(br.ReadByte()));
					impLiberoInternalStatusType.AddARS(new SchemaInt((int)br.ReadUInt32()));
					// The 4 bytes that the Secure reader skips are read here as the float sum that
					// CalculateMKT uses at the end.
					float mktSum = br.ReadSingle();
					impLiberoInternalStatusType.AddHRSBitMask(new SchemaInt(br.ReadByte()));
					br.ReadUInt16();
					ushort u16Hirs;
					// The HIRS value is kept in a local because any non-zero value marks the
					// device notHealthy at the end.
					impLiberoInternalStatusType.AddHIRS(new SchemaInt(u16Hirs = br.ReadUInt16()));
					uint u32NumberOfTransitValues;
					impLiberoInternalStatusType.AddNumberOfTransitValues(new SchemaInt((int)(u32NumberOfTransitValues = br.ReadUInt32())));
					impLiberoInternalStatusType.AddCurrentMenuEntry(new SchemaInt(br.ReadByte()));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddTimeLastMenuChange));
					br.ReadBytes(100);
										
					uint u32LogInterval;
					impConfigurationType.AddLogInterval(new SchemaDuration(TimeSpan.FromSeconds(u32LogInterval = br.ReadUInt32())));
					br.ReadInt32();
					impConfigurationType.AddLogMode(new LogModeType(DateTimeHelper.EnumName(typeof(LogMode), br.ReadByte())));
					impConfigurationType.AddStartMode(new StartModeType(DateTimeHelper.EnumName(typeof(StartMode), br.ReadByte())));
					impConfigurationType.AddStartDelayMode(new StartDelayModeType(DateTimeHelper.EnumName(typeof(DelayMode), br.ReadByte())));
					impConfigurationType.AddInitialTransitState(new InitialTransitStateType(DateTimeHelper.EnumName(typeof(TransitState), br.ReadByte())));
					impConfigurationType.AddButtonMode(new ButtonModeType(DateTimeHelper.EnumName(typeof(ButtonMode), br.ReadByte())));
					impConfigurationType.AddDisplayMode(new DisplayModeType(DateTimeHelper.EnumName(typeof(DisplayMode), br.ReadByte())));
					impConfigurationType.AddTimeZone(new SchemaDuration(TimeSpan.FromMinutes(br.ReadInt16())));
					byte bObservationMode;
					impConfigurationType.AddInspectionRange(new InspectionRangeType(DateTimeHelper.EnumName(typeof(ObservationMode), (bObservationMode = br.ReadByte()))));
					ZoomMode zoomMode;
					impConfigurationType2.AddZoomMode(new ZoomModeType(DateTimeHelper.EnumName(typeof(ZoomMode), (zoomMode = (ZoomMode)br.ReadByte()))));
					if (zoomMode == ZoomMode.Preset)
						{impConfigurationType2.AddZoomLowerLimit(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						 impConfigurationType2.AddZoomUpperLimit(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));}
					else {br.ReadBytes(4);}
					TemperatureUnit temperatureUnit;
					// The temperature unit is kept in a local for CalculateMKT.
					impConfigurationType.AddTemperatureUnit(new TemperatureUnitType(DateTimeHelper.EnumName(typeof(TemperatureUnit), (temperatureUnit = (TemperatureUnit)br.ReadByte()))));
					impConfigurationType.AddDecimalSeparator(new DecimalSeparatorType(DateTimeHelper.EnumName(typeof(DecimalSeparator), br.ReadByte())));
					impConfigurationType.AddDateFormat(new DateFormatType(DateTimeHelper.EnumName(typeof(DateFormat), br.ReadByte())));
					impConfigurationType.AddTimeFormat(new TimeFormatType(DateTimeHelper.EnumName(typeof(TimeFormat), br.ReadByte())));
					impConfigurationType.AddDaylightSaving(new DaylightSavingType(DateTimeHelper.EnumName(typeof(DaylightSavingActive), br.ReadByte())));
					br.ReadBytes(20);
					arrbytPassword = br.ReadBytes(20);
					impConfigurationType.AddLanguage(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(5)))));

					zone1.Limit = scaling1.ToValue(br.ReadUInt16());
					zone1.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone1.SumLimit = br.ReadUInt32();
					zone1.CountLimit = br.ReadByte();
					zone1.Enabled = br.ReadByte();
				
					zone2.Limit = scaling1.ToValue(br.ReadUInt16());
					zone2.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone2.SumLimit = br.ReadUInt32();
					zone2.CountLimit = br.ReadByte();
					zone2.Enabled = br.ReadByte();
					
					zone3.Limit = scaling1.ToValue(br.ReadUInt16());
					zone3.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone3.SumLimit = br.ReadUInt32();
					zone3.CountLimit = br.ReadByte();
					zone3.Enabled = br.ReadByte();
					
					zone5.Limit = scaling1.ToValue(br.ReadUInt16());
					zone5.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.SumLimit = br.ReadUInt32();
					zone5.CountLimit = br.ReadByte();
					zone5.Enabled = br.ReadByte();

					zone6.Limit = scaling1.ToValue(br.ReadUInt16());
					zone6.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone6.SumLimit = br.ReadUInt32();
					zone6.CountLimit = br.ReadByte();
					zone6.Enabled = br.ReadByte();
					
					byte bAlarmMode;
					impAlarmHandlingType2.AddAlarmMode(new AlarmModeType(DateTimeHelper.EnumName(typeof(AlarmMode), (bAlarmMode = br.ReadByte()))));
					zone1.ApplyTo(impAlarmHandlingZoneType, bAlarmMode);
					zone2.ApplyTo(impAlarmHandlingZoneType2, bAlarmMode);
					zone3.ApplyTo(impAlarmHandlingZoneType3, bAlarmMode);
					zone5.ApplyTo(impAlarmHandlingZoneType5, bAlarmMode);
					zone6.ApplyTo(impAlarmHandlingZoneType6, bAlarmMode);

					impConfigurationType.AddPDFCustomizing(new PDFCustomizingType(DateTimeHelper.EnumName(typeof(PdfCustomizing), br.ReadByte())));
					impAlarmHandlingType2.AddCoupledZone3and5(new CoupledZone3and5Type(DateTimeHelper.EnumName(typeof(ZonesCoupled), br.ReadByte())));
					impDeviceType.AddLoggerID(new SchemaLong(br.ReadUInt32()));
					impDeviceType.AddLoggerFamilyCode(new SchemaInt(br.ReadUInt16()));
					impDeviceType.AddLoggerFamily(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(20)))));
					impDeviceType.AddLoggerTypeCode(new SchemaInt(br.ReadUInt16()));
					impDeviceType.AddLoggerType(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(10)))));
					if (pblnIncludeSecureInformation)	{impDeviceType.AddHoltekVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));}
										else	{br.ReadBytes(2);};
					impDeviceType.AddFirmwareVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));
					if (pblnIncludeSecureInformation) {impDeviceType.AddHardwareVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));} else {br.ReadBytes(2);};
					// This layout stores a single PDF version byte followed by the profile display
					// flag, where the Secure layout has a two-byte PDF version. The byte count
					// therefore still matches.
					if (pblnIncludeSecureInformation) {impDeviceType.AddPDFVersion(new SchemaString(br.ReadByte().ToString()));} else {br.ReadByte();};
					impConfigurationType.AddShowProfileIDOnLCD(new ShowProfileIDOnLCDType(DateTimeHelper.EnumName(typeof(ShowProfileIdOnLcd), br.ReadByte())));
					if (pblnIncludeSecureInformation) {impDeviceType.AddRawDataVersion(new SchemaString(br.ReadUInt16().ToString()));} else {br.ReadBytes(2);};
					if (pblnIncludeSecureInformation) {impDeviceType.AddConfigurationCounter(new SchemaInt(br.ReadUInt16()));} else {br.ReadBytes(2);};
					impConfigurationType.AddLastConfigurationBy(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(40)))));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impConfigurationType.AddLastConfigurationTime));
					if (u32NumberOfValues > 0) {DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddStartTime));}
					else{br.ReadInt32();};
					impLoggingResultsType.AddIsLoggerStarted(new SchemaBoolean(impLoggingResultsType.StartTimeCount > 0));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impDeviceType.AddFactoryInitialization));
					byte bMKT;
					// The activation-energy byte is kept in a local for CalculateMKT.
					impConfigurationType.AddMKTActivationEnergy(new SchemaInt(bMKT = br.ReadByte()));
					br.ReadBytes(2);
					impConfigurationType.AddAlarmPrefixToFilename(new AlarmPrefixToFilenameType(DateTimeHelper.EnumName(typeof(AlarmPrefixOnFilename), br.ReadByte())));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddTimeOfPdfCreation));							

					// Here the sensor's measurement parameters come from the block instead of
					// constants. The two bytes before them hold the PDF creation time and the
					// filename prefix flag.
					impSensorType.AddMeasurementBase(new SchemaDecimal(br.ReadInt16()));
					impSensorType.AddMeasurementRange(new SchemaDecimal(br.ReadUInt16()));
					impSensorType.AddMeasurementNCLimit(new SchemaDecimal(br.ReadUInt16()));
					impSensorType.AddMeasurementSELimit(new SchemaDecimal(br.ReadUInt16()));
					impSensorType.AddMeasurementResolution(new SchemaInt(br.ReadByte()));
					impSensorType.AddMeasurementDataFormat(new MeasurementDataFormatType(DateTimeHelper.EnumName(typeof(MeasurementDataFormat), br.ReadByte())));
					
					br.ReadByte();
					impCalibrationType2.AddNumberOfCalibrationPoints(new SchemaInt(br.ReadByte()));
					for (int i = 0; i < impCalibrationType2.NumberOfCalibrationPoints.Value; i++)
					{
						impCalibrationPointType = impCalibrationType2.NewCalibrationPoint();
						impCalibrationType2.AddCalibrationPoint(impCalibrationPointType);
						impCalibrationPointType.Addid(new SchemaInt(i + 1));
						impCalibrationPointType.AddRatedValue(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						impCalibrationPointType.AddObservedValue(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						impCalibrationPointType.AddAllowedTolerance(new SchemaDecimal(scaling1.ToTolerance(br.ReadUInt16())));
					}
					br.ReadBytes(6 * (4 - impCalibrationType2.NumberOfCalibrationPoints.Value));
					impCalibrationType2.AddStartDelay(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impCalibrationType2.AddMeasuringTime(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));

					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impCalibrationType.AddLastCalibrationTime));
					br.ReadUInt32();
					impCalibrationType.AddCalibrationState(new CalibrationStateType(DateTimeHelper.EnumName(typeof(CalibrationState), br.ReadByte())));
					impCalibrationType.AddLastCalibrationBy(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(40)))));
					impCalibrationType.AddCalibrationComment(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					
					br.ReadBytes(4);
					br.ReadBytes(4);
					br.ReadByte();
					br.ReadByte();
					br.ReadBytes(79);
					
					br.ReadBytes(80);
					br.ReadBytes(80);
					br.ReadBytes(10);
					br.ReadBytes(10);
					impDescriptionType.AddReportTitle(new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(65))))));

					br.ReadBytes(10);
					br.ReadBytes(1);
					br.ReadBytes(40);
	
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(1));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(2));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(30);
					br.ReadBytes(15);
					br.ReadByte();
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(3));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(4));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(5));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(1);
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(6));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(7));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(8));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(1);
					
					// Ten 32-bit error flag words, each stored as a signed int, followed by 216
					// unused bytes.
					impLiberoErrorFlagsType.AddCommonFSMS(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddStatusBlock(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddHoltekLCDRTCRAM(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddMeasurement(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddUserInterface(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddMassstorage(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddFilesystem(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddUSBDevice(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddPortDocForm(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddLibero(new SchemaInt((int)br.ReadUInt32()));
					br.ReadBytes(216);
					
					impDescriptionType.AddFilename(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(25)))));
					br.ReadBytes(20);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					
					br.ReadBytes(40);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(1);
					
					// The report number sits later in this layout than in the Secure one and is
					// read as a signed value.
					impDescriptionType.AddReportNumber(new SchemaInt(br.ReadInt32()));

					uint u32NrOfInvalidValues, u32NrOfInvalidValuesInLastTransitArrived;
					// The two invalid-value counts are subtracted from the sample counts when
					// statistics and health are decided below.
					impLiberoInternalStatusType.AddNumberOfInvalidValues(new SchemaInt((int)(u32NrOfInvalidValues = br.ReadUInt32())));
					impLiberoInternalStatusType.AddNumberOfInvalidValuesInLastTransitArrived(new SchemaInt((int)(u32NrOfInvalidValuesInLastTransitArrived = br.ReadUInt32())));

					DateTime tmpHighestValueTime, tmpLowestValueTime;
					// The times of the highest and lowest values are held in locals. They are
					// shifted by the offset only when later than DateTimeHelper.ZeroTime, so unset
					// times keep that value.
					tmpHighestValueTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					tmpLowestValueTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddTimeFirstAlarm));
					br.ReadBytes(232);
	
					br.ReadBytes(25);	// profile option checksum
					// The profile checksum and profile id are fixed-width text fields. The fields
					// after them, up to the end of the block header, are skipped.
					impDescriptionType.AddProfileChecksum(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(15)))));
					impDescriptionType.AddProfileID(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(5)))));
					br.ReadBytes(20);
					br.ReadBytes(10);
					br.ReadBytes(15);
					br.ReadBytes(25);
					br.ReadBytes(25);
					br.ReadBytes(25);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(31);

					// The same offset pass as in the Secure reader, with the first-alarm time and
					// the highest and lowest value times added.
					TimeSpan timeZone = impConfigurationType.TimeZone.Value;
					if (impDeviceType.GetFactoryInitializationCount() > 0)
					{
						impDeviceType.ReplaceFactoryInitializationAt(new SchemaDateTime(impDeviceType.FactoryInitialization.Value.Add(timeZone)), 0);
					}
					if (impConfigurationType.GetLastConfigurationTimeCount() > 0)
					{
						impConfigurationType.ReplaceLastConfigurationTimeAt(new SchemaDateTime(impConfigurationType.LastConfigurationTime.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetStartTimeCount() > 0)
					{
						impLoggingResultsType.ReplaceStartTimeAt(new SchemaDateTime(impLoggingResultsType.StartTime.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetTransitStartCount() > 0)
					{
						impLoggingResultsType.ReplaceTransitStartAt(new SchemaDateTime(impLoggingResultsType.TransitStart.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetArrivedAtCount() > 0)
					{
						impLoggingResultsType.ReplaceArrivedAtAt(new SchemaDateTime(impLoggingResultsType.ArrivedAt.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetTimeOfPdfCreationCount() > 0)
					{
						impLoggingResultsType.ReplaceTimeOfPdfCreationAt(new SchemaDateTime(impLoggingResultsType.TimeOfPdfCreation.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetTimeFirstAlarmCount() > 0)
					{
						impLoggingResultsType.ReplaceTimeFirstAlarmAt(new SchemaDateTime(impLoggingResultsType.TimeFirstAlarm.Value.Add(timeZone)), 0);
					}
					if (tmpHighestValueTime > DateTimeHelper.ZeroTime)
					{
						tmpHighestValueTime = tmpHighestValueTime.Add(timeZone);
					}
					if (tmpLowestValueTime > DateTimeHelper.ZeroTime)
					{
						tmpLowestValueTime = tmpLowestValueTime.Add(timeZone);
					}
					if (impAlarmHandlingZoneType.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType2.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType2.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType2.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType3.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType3.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType3.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType5.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType5.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType5.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType6.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType6.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType6.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impCalibrationType.GetLastCalibrationTimeCount() > 0)
					{
						impCalibrationType.ReplaceLastCalibrationTimeAt(new SchemaDateTime(impCalibrationType.LastCalibrationTime.Value.Add(timeZone)), 0);
					}

					// u16SEValueCount counts the samples for which AddValueToXml reports
					// ValueStatus.SE. Only the XML path counts them, so in array mode it stays 0.
					ushort u16SEValueCount = 0;
					ValueStatus valueStatus;
					ValuesList values;
					// The same ring logic as the Secure reader, with the last argument of each add
					// call set to true.
					if (u32NumberOfValues > 16000)
					{
						uint lastIndex = (u32NumberOfValues - 1) % 16000;
						uint firstIndex = u32NumberOfValues % 16000;
						if (typeof(ValuesListStructArray) == valueStructType)
						{
							ValuesListStructArray valuesArray = new ValuesListStructArray(16000, 1);
							for (int i = 0; i <= lastIndex; i++)
							{
								ushort rawValue = br.ReadUInt16();
								AddValueToArray(valuesArray, scaling1, (uint)(16000 - lastIndex + i), lastValueTime.AddSeconds(-(long)u32LogInterval * (lastIndex - i)), rawValue, true);
							}
							for (int i = (int)firstIndex; firstIndex != 0 && i < 16000; i++)
							{
								ushort rawValue = br.ReadUInt16();
								AddValueToArray(valuesArray, scaling1, (uint)(i - firstIndex + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (15999 - i + firstIndex)), rawValue, true);
							}
							values = valuesArray;
						}
						else
						{
							lastValueTime = lastValueTime.Add(timeZone);
							for (int i = 0; i <= lastIndex; i++)
							{
								ushort rawValue = br.ReadUInt16();
								valueStatus = AddValueToXml(impValuesType2, scaling1, (int)(16000 - lastIndex + i), lastValueTime.AddSeconds(-(long)u32LogInterval * (lastIndex - i)), rawValue, true);
								if (ValueStatus.SE == valueStatus)
								{
									u16SEValueCount++;
								}
							}
							for (int i = (int)firstIndex; firstIndex != 0 && i < 16000; i++)
							{
								ushort rawValue = br.ReadUInt16();
								valueStatus = AddValueToXml(impValuesType2, scaling1, (int)(i - firstIndex + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (15999 - i + firstIndex)), rawValue, true);
								if (ValueStatus.SE == valueStatus)
								{
									u16SEValueCount++;
								}
							}
							values = null;
						}
					}
					else if (typeof(ValuesListStructArray) == valueStructType)
					{
						ValuesListStructArray valuesArray = new ValuesListStructArray(u32NumberOfValues, 1);
						for (int i = 0; i < u32NumberOfValues; i++)
						{
							ushort rawValue = br.ReadUInt16();
							AddValueToArray(valuesArray, scaling1, (uint)(i + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (u32NumberOfValues - 1 - i)), rawValue, true);
						}
						br.ReadBytes((16000 - (int)u32NumberOfValues) * 2);
						values = valuesArray;
					}
					else
					{
						lastValueTime = lastValueTime.Add(timeZone);
						for (int i = 0; i < u32NumberOfValues; i++)
						{
							ushort rawValue = br.ReadUInt16();
							valueStatus = AddValueToXml(impValuesType2, scaling1, i + 1, lastValueTime.AddSeconds(-(long)u32LogInterval * (u32NumberOfValues - 1 - i)), rawValue, true);
							if (ValueStatus.SE == valueStatus)
							{
								u16SEValueCount++;
							}
						}
						br.ReadBytes((16000 - (int)u32NumberOfValues) * 2);
						values = null;
					}

					bool statisticAvailable;
					// Statistics count only valid samples. In mode 1 that is all values minus the
					// invalid ones; in modes 0 and 2 it is the transit values minus the invalid
					// transit ones. The counts are unsigned. Example: 100 transit values with 100
					// invalid give 0, so no statistic; with 40 invalid the raw sum is divided by
					// 60.
					if (((bObservationMode == 0 || bObservationMode == 2) && u32NumberOfTransitValues - u32NrOfInvalidValuesInLastTransitArrived > 0) || (bObservationMode == 1 && u32NumberOfValues - u32NrOfInvalidValues > 0))
					{
						uint statisticCount;
						if (bObservationMode == 1)
							{statisticCount = u32NumberOfValues - u32NrOfInvalidValues;}
						else
							{statisticCount = u32NumberOfTransitValues - u32NrOfInvalidValuesInLastTransitArrived;}
						statisticAvailable = true;
						impLoggingResultsType2.AddAverageValue(new SchemaDecimal(scaling1.ToValue((ushort)(MeasurementSum / statisticCount))));
						impLoggingResultsType2.AddMKT(new SchemaDecimal((double)DateTimeHelper.CalculateMKT(temperatureUnit, bMKT, statisticCount, mktSum)));
						impLoggingResultsType2.AddHighestValue(new SchemaDecimal(MeasurementHighestValue));
						impLoggingResultsType2.AddHighestValueTime(new SchemaDateTime(tmpHighestValueTime));
						impLoggingResultsType2.AddLowestValue(new SchemaDecimal(MeasurementLowestValue));
						impLoggingResultsType2.AddLowestValueTime(new SchemaDateTime(tmpLowestValueTime));
					}
					else
					{
						statisticAvailable = false;
					}
					impLoggingResultsType.AddIsStatisticAvailable(new SchemaBoolean(statisticAvailable));
					// Health is chosen in priority order. A non-zero HIRS gives notHealthy.
					// Otherwise any SE sample gives the second state. Otherwise, if every sample
					// of the chosen range is invalid and there is at least one, the state is
					// healthyAndNoValidValuesAvailable. In all other cases every value counts as
					// valid.
					if (u16Hirs != 0)	{
						impDeviceType.AddHealthy(new HealthyType("notHealthy"));
					} else if (u16SEValueCount > 0) {
						impDeviceType.AddHealthy(new HealthyType("healthyButNotAllValuesInLastTransitAreValid"));
					} else if (((bObservationMode == 0 || bObservationMode == 2) && (u32NrOfInvalidValuesInLastTransitArrived == u32NumberOfTransitValues) && (u32NrOfInvalidValuesInLastTransitArrived > 0)) || ((bObservationMode == 1) && (u32NrOfInvalidValues == u32NumberOfValues) && (u32NrOfInvalidValues > 0))) {
						impDeviceType.AddHealthy(new HealthyType("healthyAndNoValidValuesAvailable"));
					} else {
						impDeviceType.AddHealthy(new HealthyType("healthyAndAllValuesAreValid"));
					}
					
					br.Close();
					fs.Close();
					
					if (strPassword == "-" || DateTimeHelper.AccessCodeCorrect(FENRETOR.Common.Crypto.SHA1Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strPassword)), arrbytPassword))
					{
						return new Result() { Status = ConverterStatus.OK, XML = xmlDoc.SaveToString(xmlDevice), Values = values, FileContentOK = blnOriginalFileHash_ok, OriginalDataOK = blnEmbeddedDataHash_ok};
					}
					else
					{
						return new Result { Status = ConverterStatus.InvalidPassword, XML = string.Empty, Values = null };
					}
				}
				else if ((fileVersion == 3) && (embedDataVersion == 1))
				{
					// The version 3 layout carries two sensors, a Temperature sensor 1 and a
					// Humidity sensor 2. Each has its own scaling, zones, calibration and
					// statistics, and the samples are stored as interleaved pairs.
					if (!CheckFileStructure())
					{
						return new Result { Status = ConverterStatus.FileFormatError, XML = string.Empty, Values = null };
					}

					if (!(blnEmbeddedDataHash_ok = EmbeddedDataHashCheckOK(FPosArray[0], out blnOriginalFileHash_ok))) {
						return new Result { Status = ConverterStatus.EmbeddedDataCorrupted, XML = string.Empty, Values = null, FileContentOK = blnOriginalFileHash_ok, OriginalDataOK = blnEmbeddedDataHash_ok};
					}

					fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
					br = new BinaryReader(fs);							
					fs.Seek(FEmbedded, SeekOrigin.Begin);

					LoggerDataDoc xmlDoc = new LoggerDataDoc();					
				
					LoggerDataType xmlDevice = new LoggerDataType(xmlDoc, string.Empty, string.Empty, "English-US");
					xmlDevice.AddVersion(new SchemaString("1.0.0.0"));
					xmlDevice.AddDevice(impDeviceType = xmlDevice.NewDevice());
					xmlDevice.AddDescription(impDescriptionType = xmlDevice.NewDescription());
					xmlDevice.AddConfiguration(impConfigurationType = xmlDevice.NewConfiguration());
					xmlDevice.AddLoggingResults(impLoggingResultsType = xmlDevice.NewLoggingResults());
					xmlDevice.AddAlarmHandling(impAlarmHandlingType = xmlDevice.NewAlarmHandling());
					xmlDevice.AddValues(impValuesType = xmlDevice.NewValues());
					xmlDevice.AddCalibration(impCalibrationType = xmlDevice.NewCalibration());
					impLiberoType = xmlDevice.NewLibero();
					impLiberoErrorFlagsType = impLiberoType.NewErrorFlags();
					impLiberoInternalStatusType = impLiberoType.NewInternalStatus();
	
					// Sensor 2 nodes get id 2 in each section. Both device-sensor nodes are
					// attached only when secure information is included.
					impSensorType = impDeviceType.NewSensor();
					impSensorType.Addid(new SchemaInt(1));
					impSensorType2 = impDeviceType.NewSensor();
					impSensorType2.Addid(new SchemaInt(2));
					impConfigurationType.AddSensor(impConfigurationType2 = impConfigurationType.NewSensor());
					impConfigurationType2.Addid(new SchemaInt(1));
					impConfigurationType2.AddProperty(new PropertyType("Temperature"));
					impConfigurationType.AddSensor(impConfigurationType3 = impConfigurationType.NewSensor());
					impConfigurationType3.Addid(new SchemaInt(2));
					impConfigurationType3.AddProperty(new PropertyType("Humidity"));
					impLoggingResultsType.AddSensor(impLoggingResultsType2 = impLoggingResultsType.NewSensor());
					impLoggingResultsType2.Addid(new SchemaInt(1));
					impLoggingResultsType.AddSensor(impLoggingResultsType3 = impLoggingResultsType.NewSensor());
					impLoggingResultsType3.Addid(new SchemaInt(2));
					impAlarmHandlingType.AddSensor(impAlarmHandlingType2 = impAlarmHandlingType.NewSensor());
					impAlarmHandlingType2.Addid(new SchemaInt(1));
					impAlarmHandlingType.AddSensor(impAlarmHandlingType3 = impAlarmHandlingType.NewSensor());
					impAlarmHandlingType3.Addid(new SchemaInt(2));
					impValuesType.AddSensor(impValuesType2 = impValuesType.NewSensor());
					impValuesType2.Addid(new SchemaInt(1));
					impValuesType.AddSensor(impValuesType3 = impValuesType.NewSensor());
					impValuesType3.Addid(new SchemaInt(2));
					impCalibrationType.AddSensor(impCalibrationType2 = impCalibrationType.NewSensor());
					impCalibrationType2.Addid(new SchemaInt(1));
					impCalibrationType.AddSensor(impCalibrationType3 = impCalibrationType.NewSensor());
					impCalibrationType3.Addid(new SchemaInt(2));
	
					if (pblnIncludeSecureInformation)
					{
						xmlDevice.AddLibero(impLiberoType);
						impLiberoType.AddErrorFlags(impLiberoErrorFlagsType);
						impLiberoType.AddInternalStatus(impLiberoInternalStatusType);
						impDeviceType.AddSensor(impSensorType);
						impDeviceType.AddSensor(impSensorType2);
					}
					
					impLiberoInternalStatusType.AddCurrentSectorNumber(new SchemaInt(br.ReadByte()));
					impLiberoInternalStatusType.AddCurrentPageNumber(new SchemaInt(br.ReadUInt16()));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddCurrentTime));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddTransitStart));
					impLoggingResultsType.AddIsTransitStarted(new SchemaBoolean(impLoggingResultsType.TransitStartCount > 0));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddArrivedAt));
					impLoggingResultsType.AddIsArrived(new SchemaBoolean(impLoggingResultsType.ArrivedAtCount > 0));
					DateTime lastValueTime;
					DateTimeHelper.GetDateTimeFull(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddLastValueTime), out lastValueTime);
					impConfigurationType.AddStartDelay(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					uint u32NumberOfValues = br.ReadUInt32();
					// Each sample record holds both sensors, so the ring here has 8000 slots and
					// NumberOfValues is capped at 8000.
					impValuesType.AddNumberOfValues(new SchemaInt((int)Math.Min(u32NumberOfValues, 8000u)));
					if (pblnIncludeSecureInformation) {impDeviceType.AddTotalMeasurementCounter(new SchemaInt((int)u32NumberOfValues));}
					impLiberoInternalStatusType.AddOperationMode(new OperationModeType(DateTimeHelper.EnumName(typeof(OperationState), br.ReadByte())));
					br.ReadByte();
					// In this layout the duration without alarm comes early in the header, one
					// value per sensor.
					impAlarmHandlingType2.AddDurationWithoutAlarm(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impAlarmHandlingType3.AddDurationWithoutAlarm(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impDeviceType.AddLogState(new LogStateType(DateTimeHelper.EnumName(typeof(LogState), br.ReadByte())));				
					impDeviceType.AddCurrentTransitState(new CurrentTransitStateType(DateTimeHelper.EnumName(typeof(TransitState), br.ReadByte())));
					impAlarmHandlingType.AddAlarmState(new AlarmStateType(DateTimeHelper.EnumName(typeof(AlarmState), br.ReadByte())));

					// Only zones 3 and 5 carry data here, for each sensor. Zones 1, 2 and 6 are
					// written as disabled and get no ZoneInfo. Zones 3 and 5 start with Enabled 0,
					// SumLimit uint.MaxValue and CountLimit 0, because this block stores no values
					// for those fields.
					ZoneInfo zone3 = new ZoneInfo(), zone5 = new ZoneInfo(), zone3Sensor2 = new ZoneInfo(), zone5Sensor2 = new ZoneInfo();

					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType.Addid(new SchemaInt(1));
					impAlarmHandlingZoneType.AddZoneEnabled(new ZoneEnabledType("Zone1Disabled"));
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType2 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType2.Addid(new SchemaInt(2));
					impAlarmHandlingZoneType2.AddZoneEnabled(new ZoneEnabledType("Zone2Disabled"));
					
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType3 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType3.Addid(new SchemaInt(3));
					zone3.Enabled = 0; zone3.SumLimit = uint.MaxValue; zone3.CountLimit = 0;
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType5 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType5.Addid(new SchemaInt(5));
					zone5.Enabled = 0; zone5.SumLimit = uint.MaxValue; zone5.CountLimit = 0;
					impAlarmHandlingType2.AddZone(impAlarmHandlingZoneType6 = impAlarmHandlingType2.NewZone());
					impAlarmHandlingZoneType6.Addid(new SchemaInt(6));
					impAlarmHandlingZoneType6.AddZoneEnabled(new ZoneEnabledType("Zone6Disabled"));
					
					// Sensor 1 statistics and zone status follow. Zones 3 and 5 are interleaved
					// field by field rather than stored as whole records.
					double MeasurementHighestValue = scaling1.ToValue(br.ReadUInt16());
					double MeasurementLowestValue = scaling1.ToValue(br.ReadUInt16());
					uint MeasurementSum = br.ReadUInt32();
					zone3.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone3.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone3.Sum = br.ReadUInt32();
					zone5.Sum = br.ReadUInt32();
					zone3.Counter = br.ReadByte();
					zone5.Counter = br.ReadByte();
					zone3.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					zone5.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					
					impAlarmHandlingType3.AddZone(impAlarmHandlingZone2Type1 = impAlarmHandlingType3.NewZone());
					impAlarmHandlingZone2Type1.Addid(new SchemaInt(1));
					impAlarmHandlingZone2Type1.AddZoneEnabled(new ZoneEnabledType("Zone1Disabled"));
					impAlarmHandlingType3.AddZone(impAlarmHandlingZone2Type2 = impAlarmHandlingType3.NewZone());
					impAlarmHandlingZone2Type2.Addid(new SchemaInt(2));
					impAlarmHandlingZone2Type2.AddZoneEnabled(new ZoneEnabledType("Zone2Disabled"));
					impAlarmHandlingType3.AddZone(impAlarmHandlingZone2Type3 = impAlarmHandlingType3.NewZone());
					impAlarmHandlingZone2Type3.Addid(new SchemaInt(3));
					zone3Sensor2.Enabled = 0; zone3Sensor2.SumLimit = uint.MaxValue; zone3Sensor2.CountLimit = 0;
					impAlarmHandlingType3.AddZone(impAlarmHandlingZone2Type5 = impAlarmHandlingType3.NewZone());
					impAlarmHandlingZone2Type5.Addid(new SchemaInt(5));
					zone5Sensor2.Enabled = 0; zone5Sensor2.SumLimit = uint.MaxValue; zone5Sensor2.CountLimit = 0;
					impAlarmHandlingType3.AddZone(impAlarmHandlingZone2Type6 = impAlarmHandlingType3.NewZone());
					impAlarmHandlingZone2Type6.Addid(new SchemaInt(6));
					impAlarmHandlingZone2Type6.AddZoneEnabled(new ZoneEnabledType("Zone6Disabled"));
					
					// The same group for sensor 2, scaled with scaling2.
					double MeasurementHighestValue2 = scaling2.ToValue(br.ReadUInt16());
					double MeasurementLowestValue2 = scaling2.ToValue(br.ReadUInt16());
					uint MeasurementSum2 = br.ReadUInt32();
					zone3Sensor2.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone5Sensor2.TotalDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone3Sensor2.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone5Sensor2.CurrentDuration = TimeSpan.FromSeconds(br.ReadInt32());
					zone3Sensor2.Sum = br.ReadUInt32();
					zone5Sensor2.Sum = br.ReadUInt32();
					zone3Sensor2.Counter = br.ReadByte();
					zone5Sensor2.Counter = br.ReadByte();
					zone3Sensor2.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					zone5Sensor2.AlarmTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					br.ReadBytes(5);
					impDeviceType.AddRemainingBattery(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impLiberoInternalStatusType.AddARSBitMask(new SchemaInt(br.ReadByte()));
					impLiberoInternalStatusType.AddARS(new SchemaInt((int)br.ReadUInt32()));
					// Read as in the ColdChain reader. Only sensor 1 gets an MKT value.
					float mktSum = br.ReadSingle();
					impLiberoInternalStatusType.AddHRSBitMask(new SchemaInt(br.ReadByte()));
					br.ReadUInt16();
					ushort u16Hirs;
					impLiberoInternalStatusType.AddHIRS(new SchemaInt(u16Hirs = br.ReadUInt16()));
					uint u32NumberOfTransitValues;
					impLiberoInternalStatusType.AddNumberOfTransitValues(new SchemaInt((int)(u32NumberOfTransitValues = br.ReadUInt32())));
					impLiberoInternalStatusType.AddCurrentMenuEntry(new SchemaInt(br.ReadByte()));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLiberoInternalStatusType.AddTimeLastMenuChange));
					br.ReadBytes(100);
										
					uint u32LogInterval;
					impConfigurationType.AddLogInterval(new SchemaDuration(TimeSpan.FromSeconds(u32LogInterval = br.ReadUInt32())));
					br.ReadInt32();
					impConfigurationType.AddLogMode(new LogModeType(DateTimeHelper.EnumName(typeof(LogMode), br.ReadByte())));
					impConfigurationType.AddStartMode(new StartModeType(DateTimeHelper.EnumName(typeof(StartMode), br.ReadByte())));
					impConfigurationType.AddStartDelayMode(new StartDelayModeType(DateTimeHelper.EnumName(typeof(DelayMode), br.ReadByte())));
					impConfigurationType.AddInitialTransitState(new InitialTransitStateType(DateTimeHelper.EnumName(typeof(TransitState), br.ReadByte())));
					impConfigurationType.AddButtonMode(new ButtonModeType(DateTimeHelper.EnumName(typeof(ButtonMode), br.ReadByte())));
					impConfigurationType.AddDisplayMode(new DisplayModeType(DateTimeHelper.EnumName(typeof(DisplayMode), br.ReadByte())));
					impConfigurationType.AddTimeZone(new SchemaDuration(TimeSpan.FromMinutes(br.ReadInt16())));
					byte bObservationMode;
					impConfigurationType.AddInspectionRange(new InspectionRangeType(DateTimeHelper.EnumName(typeof(ObservationMode), (bObservationMode = br.ReadByte()))));
					ZoomMode zoomMode;
					impConfigurationType2.AddZoomMode(new ZoomModeType(DateTimeHelper.EnumName(typeof(ZoomMode), (zoomMode = (ZoomMode)br.ReadByte()))));
					// Sensor 2 has no zoom setting in the block and is always written as
					// Automatic.
					impConfigurationType3.AddZoomMode(new ZoomModeType(ZoomMode.Automatic.ToString()));
					if (zoomMode == ZoomMode.Preset)
						{impConfigurationType2.AddZoomLowerLimit(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						 impConfigurationType2.AddZoomUpperLimit(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));}
					else {br.ReadBytes(4);}
					TemperatureUnit temperatureUnit;
					impConfigurationType.AddTemperatureUnit(new TemperatureUnitType(DateTimeHelper.EnumName(typeof(TemperatureUnit), (temperatureUnit = (TemperatureUnit)br.ReadByte()))));
					impConfigurationType.AddDecimalSeparator(new DecimalSeparatorType(DateTimeHelper.EnumName(typeof(DecimalSeparator), br.ReadByte())));
					impConfigurationType.AddDateFormat(new DateFormatType(DateTimeHelper.EnumName(typeof(DateFormat), br.ReadByte())));
					impConfigurationType.AddTimeFormat(new TimeFormatType(DateTimeHelper.EnumName(typeof(TimeFormat), br.ReadByte())));
					impConfigurationType.AddDaylightSaving(new DaylightSavingType(DateTimeHelper.EnumName(typeof(DaylightSavingActive), br.ReadByte())));
					br.ReadBytes(20);
					arrbytPassword = br.ReadBytes(20);
					impConfigurationType.AddLanguage(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(5)))));
					
					// Sensor 1 parameters come first, then its zone limits. Zone 5's limit is
					// stored before zone 3's, and one delay serves both zones.
					impSensorType.AddMeasurementBase(new SchemaDecimal(br.ReadInt16()));
					impSensorType.AddMeasurementRange(new SchemaDecimal(br.ReadUInt16()));
					impSensorType.AddMeasurementNCLimit(new SchemaDecimal(br.ReadUInt16()));
					impSensorType.AddMeasurementSELimit(new SchemaDecimal(br.ReadUInt16()));
					impSensorType.AddMeasurementResolution(new SchemaInt(br.ReadByte()));
					impSensorType.AddMeasurementDataFormat(new MeasurementDataFormatType(DateTimeHelper.EnumName(typeof(MeasurementDataFormat), br.ReadByte())));

					zone5.Limit = scaling1.ToValue(br.ReadUInt16());
					zone3.Limit = scaling1.ToValue(br.ReadUInt16());
					zone3.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone5.Delay = zone3.Delay;
					
					// The same parameters and limits for sensor 2, scaled with scaling2.
					impSensorType2.AddMeasurementBase(new SchemaDecimal(br.ReadInt16())); 
					impSensorType2.AddMeasurementRange(new SchemaDecimal(br.ReadUInt16()));
					impSensorType2.AddMeasurementNCLimit(new SchemaDecimal(br.ReadUInt16()));
					impSensorType2.AddMeasurementSELimit(new SchemaDecimal(br.ReadUInt16()));
					impSensorType2.AddMeasurementResolution(new SchemaInt(br.ReadByte()));
					impSensorType2.AddMeasurementDataFormat(new MeasurementDataFormatType(DateTimeHelper.EnumName(typeof(MeasurementDataFormat), br.ReadByte())));
					
					zone5Sensor2.Limit = scaling2.ToValue(br.ReadUInt16());
					zone3Sensor2.Limit = scaling2.ToValue(br.ReadUInt16());
					zone3Sensor2.Delay = TimeSpan.FromSeconds(br.ReadInt32());
					zone5Sensor2.Delay = zone3Sensor2.Delay;
					
					// 24 bytes are skipped, then the single alarm mode is read. It is written for
					// sensor 1 and copied to sensor 2, and the coupling flag below is shared the
					// same way.
					br.ReadBytes(24);
					byte bAlarmMode;
					impAlarmHandlingType2.AddAlarmMode(new AlarmModeType(DateTimeHelper.EnumName(typeof(AlarmMode), (bAlarmMode = br.ReadByte()))));
					impAlarmHandlingType3.AddAlarmMode(impAlarmHandlingType2.AlarmMode);
					zone3.ApplyTo(impAlarmHandlingZoneType3, bAlarmMode);
					zone5.ApplyTo(impAlarmHandlingZoneType5, bAlarmMode);
					zone3Sensor2.ApplyTo(impAlarmHandlingZone2Type3, bAlarmMode);
					zone5Sensor2.ApplyTo(impAlarmHandlingZone2Type5, bAlarmMode);
					impConfigurationType.AddPDFCustomizing(new PDFCustomizingType(DateTimeHelper.EnumName(typeof(PdfCustomizing), br.ReadByte())));
					impAlarmHandlingType2.AddCoupledZone3and5(new CoupledZone3and5Type(DateTimeHelper.EnumName(typeof(ZonesCoupled), br.ReadByte())));
					impAlarmHandlingType3.AddCoupledZone3and5(impAlarmHandlingType2.CoupledZone3and5);
					impDeviceType.AddLoggerID(new SchemaLong(br.ReadUInt32()));
					impDeviceType.AddLoggerFamilyCode(new SchemaInt(br.ReadUInt16()));
					impDeviceType.AddLoggerFamily(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(20)))));
					impDeviceType.AddLoggerTypeCode(new SchemaInt(br.ReadUInt16()));
					impDeviceType.AddLoggerType(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(10)))));
					if (pblnIncludeSecureInformation)	{impDeviceType.AddHoltekVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));}
										else	{br.ReadBytes(2);};
					impDeviceType.AddFirmwareVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));
					if (pblnIncludeSecureInformation) {impDeviceType.AddHardwareVersion(new SchemaString(br.ReadByte() + "." + br.ReadByte()));} else {br.ReadBytes(2);};
					if (pblnIncludeSecureInformation) {impDeviceType.AddPDFVersion(new SchemaString(br.ReadByte().ToString()));} else {br.ReadByte();};
					impConfigurationType.AddShowProfileIDOnLCD(new ShowProfileIDOnLCDType(DateTimeHelper.EnumName(typeof(ShowProfileIdOnLcd), br.ReadByte())));
					if (pblnIncludeSecureInformation) {impDeviceType.AddRawDataVersion(new SchemaString(br.ReadUInt16().ToString()));} else {br.ReadBytes(2);};
					if (pblnIncludeSecureInformation) {impDeviceType.AddConfigurationCounter(new SchemaInt(br.ReadUInt16()));} else {br.ReadBytes(2);};
					impConfigurationType.AddLastConfigurationBy(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(40)))));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impConfigurationType.AddLastConfigurationTime));
					if (u32NumberOfValues > 0) {DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddStartTime));}
					else{br.ReadInt32();};
					impLoggingResultsType.AddIsLoggerStarted(new SchemaBoolean(impLoggingResultsType.StartTimeCount > 0));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impDeviceType.AddFactoryInitialization));
					byte bMKT;
					impConfigurationType.AddMKTActivationEnergy(new SchemaInt(bMKT = br.ReadByte()));
					br.ReadBytes(2);
					impConfigurationType.AddAlarmPrefixToFilename(new AlarmPrefixToFilenameType(DateTimeHelper.EnumName(typeof(AlarmPrefixOnFilename), br.ReadByte())));
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddTimeOfPdfCreation));							

					// Calibration follows for each sensor: up to four 6-byte points in a 24-byte
					// area, then start delay and measuring time. Example: 2 points read 12 bytes
					// and skip 12. Sensor 2's points use scaling2.
					br.ReadBytes(10);
					br.ReadByte();
					impCalibrationType2.AddNumberOfCalibrationPoints(new SchemaInt(br.ReadByte()));
					for (int i = 0; i < impCalibrationType2.NumberOfCalibrationPoints.Value; i++)
					{
						impCalibrationPointType = impCalibrationType2.NewCalibrationPoint();
						impCalibrationType2.AddCalibrationPoint(impCalibrationPointType);
						impCalibrationPointType.Addid(new SchemaInt(i + 1));
						impCalibrationPointType.AddRatedValue(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						impCalibrationPointType.AddObservedValue(new SchemaDecimal(scaling1.ToValue(br.ReadUInt16())));
						impCalibrationPointType.AddAllowedTolerance(new SchemaDecimal(scaling1.ToTolerance(br.ReadUInt16())));
					}
					br.ReadBytes(24 - impCalibrationType2.NumberOfCalibrationPoints.Value * 6);
					impCalibrationType2.AddStartDelay(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impCalibrationType2.AddMeasuringTime(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));

					impCalibrationType3.AddNumberOfCalibrationPoints(new SchemaInt(br.ReadByte()));
					for (int i = 0; i < impCalibrationType3.NumberOfCalibrationPoints.Value; i++)
					{
						impCalibrationPointType = impCalibrationType3.NewCalibrationPoint();
						impCalibrationType3.AddCalibrationPoint(impCalibrationPointType);
						impCalibrationPointType.Addid(new SchemaInt(i + 1));
						impCalibrationPointType.AddRatedValue(new SchemaDecimal(scaling2.ToValue(br.ReadUInt16())));
						impCalibrationPointType.AddObservedValue(new SchemaDecimal(scaling2.ToValue(br.ReadUInt16())));
						impCalibrationPointType.AddAllowedTolerance(new SchemaDecimal(scaling2.ToTolerance(br.ReadUInt16())));
					}
					br.ReadBytes(24 - impCalibrationType3.NumberOfCalibrationPoints.Value * 6);
					impCalibrationType3.AddStartDelay(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));
					impCalibrationType3.AddMeasuringTime(new SchemaDuration(TimeSpan.FromSeconds(br.ReadInt32())));

					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impCalibrationType.AddLastCalibrationTime));
					br.ReadUInt32();
					impCalibrationType.AddCalibrationState(new CalibrationStateType(DateTimeHelper.EnumName(typeof(CalibrationState), br.ReadByte())));
					impCalibrationType.AddLastCalibrationBy(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(40)))));
					impCalibrationType.AddCalibrationComment(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					
					br.ReadBytes(4);
					br.ReadBytes(4);
					br.ReadByte();
					br.ReadByte();
					br.ReadBytes(46);
					
					br.ReadBytes(80);
					br.ReadBytes(80);
					br.ReadBytes(10);
					br.ReadBytes(10);
					impDescriptionType.AddReportTitle(new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(65))))));

					br.ReadBytes(10);
					br.ReadBytes(1);
					br.ReadBytes(40);
	
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(1));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(2));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(30);
					br.ReadBytes(15);
					br.ReadByte();
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(3));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(4));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(5));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(1);
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(6));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(7));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					impDescriptionType.AddInfoLine(impDescriptionInfoLineType = impDescriptionType.NewInfoLine());
					impDescriptionInfoLineType.Addid(new SchemaInt(8));
					impDescriptionInfoLineType.Value = new SchemaString(DateTimeHelper.RTLFilter(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(85)))));
					br.ReadBytes(1);
					
					impLiberoErrorFlagsType.AddCommonFSMS(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddStatusBlock(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddHoltekLCDRTCRAM(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddMeasurement(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddUserInterface(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddMassstorage(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddFilesystem(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddUSBDevice(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddPortDocForm(new SchemaInt((int)br.ReadUInt32()));
					impLiberoErrorFlagsType.AddLibero(new SchemaInt((int)br.ReadUInt32()));
					br.ReadBytes(216);
					
					impDescriptionType.AddFilename(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(25)))));
					br.ReadBytes(20);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(10);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					
					br.ReadBytes(40);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(20);
					br.ReadBytes(1);
					
					impDescriptionType.AddReportNumber(new SchemaInt(br.ReadInt32()));

					uint u32NrOfInvalidValues, u32NrOfInvalidValuesInLastTransitArrived;
					impLiberoInternalStatusType.AddNumberOfInvalidValues(new SchemaInt((int)(u32NrOfInvalidValues = br.ReadUInt32())));
					impLiberoInternalStatusType.AddNumberOfInvalidValuesInLastTransitArrived(new SchemaInt((int)(u32NrOfInvalidValuesInLastTransitArrived = br.ReadUInt32())));

					// The highest and lowest value times of both sensors are held for the offset
					// shift. Sensor 2's times follow the first-alarm time.
					DateTime tmpHighestValueTime, tmpLowestValueTime, tmpHighestValueTime2, tmpLowestValueTime2;
					tmpHighestValueTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					tmpLowestValueTime = DateTimeHelper.GetDateTime(br.ReadUInt32());
					DateTimeHelper.GetDateTime(br.ReadUInt32(), new DateTimeHelper.GetDateTimeHandler(impLoggingResultsType.AddTimeFirstAlarm));
					tmpHighestValueTime2 = DateTimeHelper.GetDateTime(br.ReadUInt32());
					tmpLowestValueTime2 = DateTimeHelper.GetDateTime(br.ReadUInt32());
					br.ReadByte();
					br.ReadBytes(16);
					br.ReadUInt32();
					br.ReadBytes(40);
					br.ReadBytes(163);
	
					br.ReadBytes(25);	// profile option checksum
					impDescriptionType.AddProfileChecksum(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(15)))));
					impDescriptionType.AddProfileID(new SchemaString(DateTimeHelper.TrimString(LiberoCharset.GetString(br.ReadBytes(5)))));
					br.ReadBytes(20);
					br.ReadBytes(10);
					br.ReadBytes(15);
					br.ReadBytes(25);
					br.ReadBytes(25);
					br.ReadBytes(25);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(5);
					br.ReadBytes(31);

					TimeSpan timeZone = impConfigurationType.TimeZone.Value;
					if (impDeviceType.GetFactoryInitializationCount() > 0)
					{
						impDeviceType.ReplaceFactoryInitializationAt(new SchemaDateTime(impDeviceType.FactoryInitialization.Value.Add(timeZone)), 0);
					}
					if (impConfigurationType.GetLastConfigurationTimeCount() > 0)
					{
						impConfigurationType.ReplaceLastConfigurationTimeAt(new SchemaDateTime(impConfigurationType.LastConfigurationTime.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetStartTimeCount() > 0)
					{
						impLoggingResultsType.ReplaceStartTimeAt(new SchemaDateTime(impLoggingResultsType.StartTime.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetTransitStartCount() > 0)
					{
						impLoggingResultsType.ReplaceTransitStartAt(new SchemaDateTime(impLoggingResultsType.TransitStart.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetArrivedAtCount() > 0)
					{
						impLoggingResultsType.ReplaceArrivedAtAt(new SchemaDateTime(impLoggingResultsType.ArrivedAt.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetTimeOfPdfCreationCount() > 0)
					{
						impLoggingResultsType.ReplaceTimeOfPdfCreationAt(new SchemaDateTime(impLoggingResultsType.TimeOfPdfCreation.Value.Add(timeZone)), 0);
					}
					if (impLoggingResultsType.GetTimeFirstAlarmCount() > 0)
					{
						impLoggingResultsType.ReplaceTimeFirstAlarmAt(new SchemaDateTime(impLoggingResultsType.TimeFirstAlarm.Value.Add(timeZone)), 0);
					}
					if (tmpHighestValueTime > DateTimeHelper.ZeroTime)
					{
						tmpHighestValueTime = tmpHighestValueTime.Add(timeZone);
					}
					if (tmpLowestValueTime > DateTimeHelper.ZeroTime)
					{
						tmpLowestValueTime = tmpLowestValueTime.Add(timeZone);
					}
					if (tmpHighestValueTime2 > DateTimeHelper.ZeroTime)
					{
						tmpHighestValueTime2 = tmpHighestValueTime2.Add(timeZone);
					}
					if (tmpLowestValueTime2 > DateTimeHelper.ZeroTime)
					{
						tmpLowestValueTime2 = tmpLowestValueTime2.Add(timeZone);
					}
					// Sensor 2 zones 3 and 5 are shifted as well. Zones 1, 2 and 6 got no ApplyTo
					// call, so nothing in this method gave them an alarm time.
					if (impAlarmHandlingZone2Type3.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZone2Type3.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZone2Type3.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZone2Type5.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZone2Type5.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZone2Type5.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType2.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType2.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType2.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType3.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType3.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType3.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType5.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType5.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType5.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impAlarmHandlingZoneType6.GetAlarmTimeCount() > 0)
					{
						impAlarmHandlingZoneType6.ReplaceAlarmTimeAt(new SchemaDateTime(impAlarmHandlingZoneType6.AlarmTime.Value.Add(timeZone)), 0);
					}
					if (impCalibrationType.GetLastCalibrationTimeCount() > 0)
					{
						impCalibrationType.ReplaceLastCalibrationTimeAt(new SchemaDateTime(impCalibrationType.LastCalibrationTime.Value.Add(timeZone)), 0);
					}

					ushort u16SEValueCount = 0;
					ValueStatus valueStatus;
					ValuesList values;
					// A ring of 8000 two-value records, 4 bytes each. The wrap logic matches the
					// single-sensor readers, with 8000 in place of 16000. Example: 8005 records
					// give lastIndex 4 and firstIndex 5, so slots 0..4 become records 7996..8000.
					// Each record's sensor 1 value is read before its sensor 2 value, and both
					// share one sequence number and one time.
					if (u32NumberOfValues > 8000)
					{
						uint lastIndex = (u32NumberOfValues - 1) % 8000;
						uint firstIndex = u32NumberOfValues % 8000;
						if (typeof(ValuesListStructArray) == valueStructType)
						{
							ValuesListStructArray valuesArray = new ValuesListStructArray(8000, 2);
							for (int i = 0; i <= lastIndex; i++)
							{
								ushort rawValue = br.ReadUInt16();
								AddValueToArray(valuesArray, scaling1, (uint)(8000 - lastIndex + i), lastValueTime.AddSeconds(-(long)u32LogInterval * (lastIndex - i)), rawValue, true);
								rawValue = br.ReadUInt16();
								AddValueToArray(valuesArray, scaling2, (uint)(8000 - lastIndex + i), lastValueTime.AddSeconds(-(long)u32LogInterval * (lastIndex - i)), rawValue, true);
							}
							for (int i = (int)firstIndex; firstIndex != 0 && i < 8000; i++)
							{
								ushort rawValue = br.ReadUInt16();
								AddValueToArray(valuesArray, scaling1, (uint)(i - firstIndex + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (7999 - i + firstIndex)), rawValue, true);
								rawValue = br.ReadUInt16();
								AddValueToArray(valuesArray, scaling2, (uint)(i - firstIndex + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (7999 - i + firstIndex)), rawValue, true);
							}
							values = valuesArray;
						}
						else
						{
							lastValueTime = lastValueTime.Add(timeZone);
							for (int i = 0; i <= lastIndex; i++)
							{
								ushort rawValue = br.ReadUInt16();
								valueStatus = AddValueToXml(impValuesType2, scaling1, (int)(8000 - lastIndex + i), lastValueTime.AddSeconds(-(long)u32LogInterval * (lastIndex - i)), rawValue, true);
								// Only sensor 1 values count toward the SE total used for the
								// health state.
								if (ValueStatus.SE == valueStatus)
								{
									u16SEValueCount++;
								}
								rawValue = br.ReadUInt16();
								AddValueToXml(impValuesType3, scaling2, (int)(8000 - lastIndex + i), lastValueTime.AddSeconds(-(long)u32LogInterval * (lastIndex - i)), rawValue, true);
							}
							for (int i = (int)firstIndex; firstIndex != 0 && i < 8000; i++)
							{
								ushort rawValue = br.ReadUInt16();
								valueStatus = AddValueToXml(impValuesType2, scaling1, (int)(i - firstIndex + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (7999 - i + firstIndex)), rawValue, true);
								if (ValueStatus.SE == valueStatus)
								{
									u16SEValueCount++;
								}
								rawValue = br.ReadUInt16();
								AddValueToXml(impValuesType3, scaling2, (int)(i - firstIndex + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (7999 - i + firstIndex)), rawValue, true);
							}
							values = null;
						}
					}
					else if (typeof(ValuesListStructArray) == valueStructType)
					{
						ValuesListStructArray valuesArray = new ValuesListStructArray(u32NumberOfValues, 2);
						for (int i = 0; i < u32NumberOfValues; i++)
						{
							ushort rawValue = br.ReadUInt16();
							AddValueToArray(valuesArray, scaling1, (uint)(i + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (u32NumberOfValues - 1 - i)), rawValue, true);
							rawValue = br.ReadUInt16();
							AddValueToArray(valuesArray, scaling2, (uint)(i + 1), lastValueTime.AddSeconds(-(long)u32LogInterval * (u32NumberOfValues - 1 - i)), rawValue, true);
						}
						// The (8000 - count) unused records of 4 bytes each are skipped.
						br.ReadBytes((8000 - (int)u32NumberOfValues) * 4);
						values = valuesArray;
					}
					else
					{
						lastValueTime = lastValueTime.Add(timeZone);
						for (int i = 0; i < u32NumberOfValues; i++)
						{
							ushort rawValue = br.ReadUInt16();
							valueStatus = AddValueToXml(impValuesType2, scaling1, i + 1, lastValueTime.AddSeconds(-(long)u32LogInterval * (u32NumberOfValues - 1 - i)), rawValue, true);
							if (ValueStatus.SE == valueStatus)
							{
								u16SEValueCount++;
							}
							rawValue = br.ReadUInt16();
							AddValueToXml(impValuesType3, scaling2, i + 1, lastValueTime.AddSeconds(-(long)u32LogInterval * (u32NumberOfValues - 1 - i)), rawValue, true);
						}
						br.ReadBytes((8000 - (int)u32NumberOfValues) * 4);
						values = null;
					}

					bool statisticAvailable;
					// Both sensors share statisticCount, which comes from the invalid counts. MKT
					// is written for sensor 1 only.
					if (((bObservationMode == 0 || bObservationMode == 2) && u32NumberOfTransitValues - u32NrOfInvalidValuesInLastTransitArrived > 0) || (bObservationMode == 1 && u32NumberOfValues - u32NrOfInvalidValues > 0))
					{
						uint statisticCount;
						if (bObservationMode == 1)
							{statisticCount = u32NumberOfValues - u32NrOfInvalidValues;}
						else
							{statisticCount = u32NumberOfTransitValues - u32NrOfInvalidValuesInLastTransitArrived;}
						statisticAvailable = true;
						impLoggingResultsType2.AddAverageValue(new SchemaDecimal(scaling1.ToValue((ushort)(MeasurementSum / statisticCount))));
						impLoggingResultsType3.AddAverageValue(new SchemaDecimal(scaling2.ToValue((ushort)(MeasurementSum2 / statisticCount))));
						impLoggingResultsType2.AddHighestValue(new SchemaDecimal(MeasurementHighestValue));
						impLoggingResultsType2.AddHighestValueTime(new SchemaDateTime(tmpHighestValueTime));
						impLoggingResultsType3.AddHighestValue(new SchemaDecimal(MeasurementHighestValue2));
						impLoggingResultsType3.AddHighestValueTime(new SchemaDateTime(tmpHighestValueTime2));
						impLoggingResultsType2.AddLowestValue(new SchemaDecimal(MeasurementLowestValue));
						impLoggingResultsType2.AddLowestValueTime(new SchemaDateTime(tmpLowestValueTime));
						impLoggingResultsType3.AddLowestValue(new SchemaDecimal(MeasurementLowestValue2));
						impLoggingResultsType3.AddLowestValueTime(new SchemaDateTime(tmpLowestValueTime2));
						impLoggingResultsType2.AddMKT(new SchemaDecimal((double)DateTimeHelper.CalculateMKT(temperatureUnit, bMKT, statisticCount, mktSum)));
					}
					else
					{
						statisticAvailable = false;
					}
					impLoggingResultsType.AddIsStatisticAvailable(new SchemaBoolean(statisticAvailable));
					if (u16Hirs != 0)	{
						impDeviceType.AddHealthy(new HealthyType("notHealthy"));
					} else if (u16SEValueCount > 0) {
						impDeviceType.AddHealthy(new HealthyType("healthyButNotAllValuesInLastTransitAreValid"));
					} else if (((bObservationMode == 0 || bObservationMode == 2) && (u32NrOfInvalidValuesInLastTransitArrived == u32NumberOfTransitValues) && (u32NrOfInvalidValuesInLastTransitArrived > 0)) || ((bObservationMode == 1) && (u32NrOfInvalidValues == u32NumberOfValues) && (u32NrOfInvalidValues > 0))) {
						impDeviceType.AddHealthy(new HealthyType("healthyAndNoValidValuesAvailable"));
					} else {
						impDeviceType.AddHealthy(new HealthyType("healthyAndAllValuesAreValid"));
					}
					
					br.Close();
					fs.Close();
					
					if (strPassword == "-" || DateTimeHelper.AccessCodeCorrect(FENRETOR.Common.Crypto.SHA1Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(strPassword)), arrbytPassword))
					{
						return new Result() { Status = ConverterStatus.OK, XML = xmlDoc.SaveToString(xmlDevice), Values = values, FileContentOK = blnOriginalFileHash_ok, OriginalDataOK = blnEmbeddedDataHash_ok};
					}
					else
					{
						return new Result { Status = ConverterStatus.InvalidPassword, XML = string.Empty, Values = null };
					}
				}
				else if (fileVersion == 4)
				{
					// Version 4 blocks are not parsed field by field here. Fixed-size raw blocks
					// are cut from the stream in order and turned into structs. The conversion to
					// XML and values is left to the struct-based method called at the end.
					if (!CheckFileStructure())
					{
						return new Result { Status = ConverterStatus.FileFormatError, XML = string.Empty, Values = null };
					}

					if (!(blnEmbeddedDataHash_ok = EmbeddedDataHashCheckOK(FPosArray[0], out blnOriginalFileHash_ok))) {
						return new Result { Status = ConverterStatus.EmbeddedDataCorrupted, XML = string.Empty, Values = null, FileContentOK = blnOriginalFileHash_ok, OriginalDataOK = blnEmbeddedDataHash_ok};
					}

					fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
					br = new BinaryReader(fs);							
					fs.Seek(FEmbedded, SeekOrigin.Begin);

					byte[] outputArr;
					// Block sizes in stream order: 0x100 (256 bytes) test data, 0x180 (384)
					// information, 0x100 error data, two 0x180 status blocks, 0x300 (768)
					// configuration and 0xA00 (2560) strings. Each FromArray call decodes its
					// buffer from index 0.
					outputArr = br.ReadBytes(0x100);
					DataStruct.TestData.TestStruct tStruct;
					tStruct = DataStruct.TestData.FromArray(outputArr, 0);
					
					outputArr = br.ReadBytes(0x180);
					DataStruct.InformationData.InformationStruct infoStruct;
					infoStruct = DataStruct.InformationData.FromArray(outputArr, 0);

					outputArr = br.ReadBytes(0x100);
					DataStruct.ErrorData.ErrorStruct eStruct;
					eStruct = DataStruct.ErrorData.FromArray(outputArr, 0);

					outputArr = br.ReadBytes(0x180);
					DataStruct.StatusData.StatusStruct s_Struct1;
					s_Struct1 = DataStruct.StatusData.FromArray(outputArr, 0);

					outputArr = br.ReadBytes(0x180);
					DataStruct.StatusData.StatusStruct s_Struct2;
					s_Struct2 = DataStruct.StatusData.FromArray(outputArr, 0);

					outputArr = br.ReadBytes(0x300);
					DataStruct.ConfigData.ConfigStruct confStruct;
					confStruct = DataStruct.ConfigData.FromArray(outputArr, 0);
			
					outputArr = br.ReadBytes(0xA00);
					DataStruct.StringsData.StringsStruct strStruct;
					strStruct = DataStruct.StringsData.FromArray(outputArr, 0);

					//measurements
					uint valuesCount = br.ReadUInt32();
					// valuesStruct starts empty, so a zero count passes an empty array on. A
					// non-zero count always reads exactly 80 blocks of 0x100 bytes, 20480 bytes in
					// all, whatever the count's value, and appends each decoded block to
					// valuesStruct.
					DataStruct.MeasurmentData.MeasurmentStruct[] valuesStruct = new DataStruct.MeasurmentData.MeasurmentStruct[0];
					if (valuesCount != 0)
					{
						for (int i = 0; i < 80; i++)
						{
							outputArr = br.ReadBytes(0x100);
							DataStruct.MeasurmentData.MeasurmentStruct[] tmpVal = { DataStruct.MeasurmentData.FromArray(outputArr, 0) };
							DataStruct.MeasurmentData.AppendMeasurments(tmpVal, ref valuesStruct);
						}
					}

					// The structs and both hash flags go to the struct-based conversion, and its
					// Result is returned unchanged.
					Result retButton = ConvertLiberoCData(valueStructType, tStruct, infoStruct, eStruct, s_Struct1, s_Struct2, confStruct, strStruct, valuesStruct, blnOriginalFileHash_ok, blnEmbeddedDataHash_ok);
					return retButton;
				}
				else
				{
					// No reader exists for any other version pair.
					return new Result { Status = ConverterStatus.UnknownEmbeddedDataFormat, XML = string.Empty, Values = null };
				}
			}
			catch (IOException)
			{
				return new Result { Status = ConverterStatus.FileNotAccessible, XML = string.Empty, Values = null };
			}
			catch (Exception)
			{
				// Every other failure is reported as a format error: parse errors, null lines, bad
				// indexes, negative skip lengths, or a null scaling.
				return new Result { Status = ConverterStatus.FileFormatError, XML = string.Empty, Values = null };
			}
			finally
			{
				// Runs after every return in the second try. Each close has its own guard so that
				// one failing close does not stop the others. Closing a reader or stream that is
				// already closed does nothing.
				try { if (sr != null) sr.Close(); }
				catch { }
				try { if (br != null) br.Close(); }
				catch { }
				try { if (fs != null) fs.Close(); }
				catch { }
			}
		}
    }
}
