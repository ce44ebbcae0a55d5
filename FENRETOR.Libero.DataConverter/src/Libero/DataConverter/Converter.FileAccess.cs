using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using FENRETOR.Libero.DataConverter.LoggerData;
using FENRETOR.Libero.DataConverter.Altova.Types;
using DataStruct = FENRETOR.LiberoC.DataStruct;

namespace FENRETOR.Libero.DataConverter
{
	/// <summary>
	/// The file access of the converter. A logger data file is a PDF whose first line is
	/// "Libero_FENRETOR". One of its objects is the dictionary
	/// "&lt;&lt; /Type /LiberoData /FileVersion f /EmbedDataVersion e /Data n 0 R &gt;&gt;", and object n
	/// is a stream that holds the binary record, then the keyed SHA-1 (HMAC) of the record and the
	/// keyed SHA-1 of the file from its first object up to object n. The key is FSKey as four
	/// little-endian bytes: 0 unless the record layout sets it before the check.
	/// </summary>
	public partial class Converter : ILiberoDataConverter
	{
		private const int HashLength = 20;

		private int[] FPosArray;
		private int FPosData;
		private long FEmbedded;
		private int FSKey;
		private bool pblnIncludeSecureInformation;
		private string strPassword;
		private byte[] arrbytPassword;
		private string ml;
		private bool _BIsPdf2012;
		private string _PdfOriginalDataPassword;
		private string _Version = "1.0.0.0";

		private static readonly Encoding LiberoCharset = Encoding.GetEncoding(28591);
		private static readonly Regex RegexEmbeddedData = new Regex(@"<<\s*/Type\s*/LiberoData\s[^>]*>>");
		private static readonly Regex RegexFileVersion = new Regex(@"/FileVersion\s+(\d+)");
		private static readonly Regex RegexEmbedDataVersion = new Regex(@"/EmbedDataVersion\s+(\d+)");
		private static readonly Regex RegexEmbeddedDataFPos = new Regex(@"/Data\s+(\d+)\s+0\s+R");
		private static readonly Regex RegexStreamStart = new Regex(@"(?<!end)stream\r?\n");

		private string Filename
		{
			get { return filename; }
		}

		/// <summary>
		/// Converts the file named by LiberoPdfFileName with the password LiberoPdfPassword. An XML
		/// file (as taken out of a manager package) is passed through as it is, without values.
		/// </summary>
		private Result createXmlDocument(Type valuesType)
		{
			FSKey = 0;
			strPassword = ml ?? string.Empty;
			_PdfOriginalDataPassword = ml;
			try
			{
				string text = File.ReadAllText(Filename);
				if (text.TrimStart().StartsWith("<"))
					return new Result { Status = ConverterStatus.OK, XML = text, Values = null, FileContentOK = true, OriginalDataOK = true };
			}
			catch (Exception)
			{
				// Missing and locked files get their status from ConvertLiberoC.
			}
			return ConvertLiberoC(valuesType);
		}

		/// <summary>
		/// Searches the stream keyword between the current position and limitOffset and leaves the
		/// stream at the first byte of the stream data, which it returns.
		/// </summary>
		private long ECFindEmbeddedStart(FileStream fs, int limitOffset)
		{
			long start = fs.Position;
			byte[] buffer = new byte[Math.Max(0, limitOffset - start)];
			int read = fs.Read(buffer, 0, buffer.Length);
			Match match = RegexStreamStart.Match(LiberoCharset.GetString(buffer, 0, read));
			if (!match.Success)
				throw new LiberoCNotFoundException();
			return fs.Seek(start + match.Index + match.Length, SeekOrigin.Begin);
		}

		/// <summary>
		/// True when the stored hash of the embedded record matches. originalFileOk tells whether
		/// the stored hash of the PDF text, from startOffset up to the data object, matches.
		/// </summary>
		private bool EmbeddedDataHashCheckOK(int startOffset, out bool originalFileOk)
		{
			originalFileOk = false;
			byte[] file = File.ReadAllBytes(Filename);
			int dataObjectStart = FPosArray[FPosData - 1];
			int streamEnd = LiberoCharset.GetString(file, (int)FEmbedded, FPosArray[FPosData] - (int)FEmbedded).LastIndexOf("endstream");
			if (streamEnd < 0)
				return false;
			int dataEnd = (int)FEmbedded + streamEnd;
			if (file[dataEnd - 1] == '\n')
				dataEnd--;
			int recordLength = dataEnd - (int)FEmbedded - 2 * HashLength;
			if (recordLength < 0 || dataObjectStart < startOffset)
				return false;
			using (HMACSHA1 hmac = new HMACSHA1(BitConverter.GetBytes(FSKey)))
			{
				byte[] storedHashes = new byte[2 * HashLength];
				Array.Copy(file, FEmbedded + recordLength, storedHashes, 0, storedHashes.Length);
				byte[] fileHash = hmac.ComputeHash(file, startOffset, dataObjectStart - startOffset);
				originalFileOk = CommonHelper.CompareByteArrays(fileHash, SubArray(storedHashes, HashLength));
				byte[] dataHash = hmac.ComputeHash(file, (int)FEmbedded, recordLength);
				return CommonHelper.CompareByteArrays(dataHash, SubArray(storedHashes, 0));
			}
		}

		private static byte[] SubArray(byte[] source, int offset)
		{
			byte[] part = new byte[HashLength];
			Array.Copy(source, offset, part, 0, HashLength);
			return part;
		}

		/// <summary>The object offsets must rise, and the record must lie inside the data object.</summary>
		private bool CheckFileStructure()
		{
			for (int i = 1; i < FPosArray.Length; i++)
			{
				if (FPosArray[i] <= FPosArray[i - 1])
					return false;
			}
			return FEmbedded > FPosArray[FPosData - 1] && FEmbedded < FPosArray[FPosData];
		}

		/// <summary>Puts one raw sensor word into the values array, in the channel of its scaling.</summary>
		private void AddValueToArray(ValuesListStructArray values, SensorScaling scaling, uint index, DateTime time, ushort rawValue, bool newFormat)
		{
			MeasurementValue value = new MeasurementValue();
			value.Sequence = index;
			value.Channel = (byte)scaling.SensorNo;
			value.Value = (float)scaling.ToValue(rawValue);
			value.Time = time;
			value.Transit = SensorScaling.IsTransit(rawValue, newFormat);
			value.Alarm = SensorScaling.IsAlarm(rawValue, newFormat);
			value.State = scaling.Status(rawValue);
			values.Add(value);
		}

		/// <summary>Writes one raw sensor word as a DataPoint of the sensor and returns its status.</summary>
		private ValueStatus AddValueToXml(SensorType5 sensor, SensorScaling scaling, int id, DateTime time, ushort rawValue, bool newFormat)
		{
			ValueStatus status = scaling.Status(rawValue);
			DataPointType dataPoint = sensor.NewDataPoint();
			sensor.AddDataPoint(dataPoint);
			dataPoint.Addid(new SchemaInt(id));
			dataPoint.Addtime(new SchemaDateTime(time));
			dataPoint.Addalarm(new alarmType(alarmType.GetEnumerationValue(SensorScaling.IsAlarm(rawValue, newFormat) ? (int)alarmType.EnumValues.Alarm : (int)alarmType.EnumValues.NoAlarm)));
			dataPoint.Addtransit(new transitType(transitType.GetEnumerationValue(SensorScaling.IsTransit(rawValue, newFormat) ? (int)transitType.EnumValues.Transit : (int)transitType.EnumValues.NoTransit)));
			dataPoint.Addstate(new stateType(stateType.GetEnumerationValue(status == ValueStatus.SE ? (int)stateType.EnumValues.SE : status == ValueStatus.NC ? (int)stateType.EnumValues.NC : (int)stateType.EnumValues.OK)));
			dataPoint.Value = new SchemaDecimal(Math.Round(scaling.ToValue(rawValue), 1));
			return status;
		}

		private Result ConvertLiberoCData(
			Type valueReturnType,
			DataStruct.TestData.TestStruct testStruct,
			DataStruct.InformationData.InformationStruct informationStruct,
			DataStruct.ErrorData.ErrorStruct errorStruct,
			DataStruct.StatusData.StatusStruct statusStruct,
			DataStruct.StatusData.StatusStruct statusStructOld,
			DataStruct.ConfigData.ConfigStruct configStruct,
			DataStruct.StringsData.StringsStruct stringsStruct,
			DataStruct.MeasurmentData.MeasurmentStruct[] measurementStruct,
			bool fileContentOK,
			bool originalDataOK)
		{
			return Convert(valueReturnType, testStruct, informationStruct, errorStruct, statusStruct, statusStructOld, configStruct, stringsStruct, measurementStruct, fileContentOK, originalDataOK);
		}
	}
}
