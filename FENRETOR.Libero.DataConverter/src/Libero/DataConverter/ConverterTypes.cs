using System;
using System.Runtime.InteropServices;
using System.Xml;
using FENRETOR.Libero.DataConverter.LoggerData;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter
{
	/// <summary>Outcome of one conversion: status, XML text, values and the two hash results.</summary>
	[ComVisible(true)]
	public class Result
	{
		public ConverterStatus Status;
		public string XML;
		public ValuesList Values;
		public bool FileContentOK;
		public bool OriginalDataOK;
	}

	[ComVisible(true)]
	public abstract class ValuesList
	{
	}

	/// <summary>
	/// The values of all sensors as one array, indexed [channel - 1, sequence - 1].
	/// </summary>
	[ComVisible(true)]
	public class ValuesListStructArray : ValuesList
	{
		private readonly MeasurementValue[,] values;

		public ValuesListStructArray(uint count, int channels)
		{
			values = new MeasurementValue[channels, count];
		}

		public MeasurementValue[,] Array
		{
			get { return values; }
		}

		public uint DatapointCount
		{
			get { return (uint)values.GetLength(1); }
		}

		public int ChannelCount
		{
			get { return values.GetLength(0); }
		}

		public void Add(MeasurementValue value)
		{
			values[value.Channel - 1, value.Sequence - 1] = value;
		}
	}

	internal enum enumLibero
	{
		Secure,
		ColdChain,
		Communication,
	}

	internal class LiberoCNotFoundException : Exception
	{
		public LiberoCNotFoundException() : base("No embedded Libero record found.") { }
	}

	/// <summary>
	/// Turns a raw sensor word into a value. The low Resolution bits hold the reading:
	/// value = base + reading * range / 2^resolution. A reading at or below the NC limit means no
	/// sensor is connected, one at or above the SE limit a sensor error. The flags sit above the
	/// reading: in the old format bit 11 is transit and bit 12 alarm, in the new format bit 14 is
	/// transit and bit 15 alarm.
	/// </summary>
	internal class SensorScaling
	{
		private readonly short measurementBase;
		private readonly ushort measurementRange, ncLimit, seLimit;
		private readonly byte resolution;
		private readonly MeasurementDataFormat dataFormat;

		public readonly int SensorNo;

		public SensorScaling(short measurementBase, ushort measurementRange, ushort ncLimit, ushort seLimit, byte resolution, MeasurementDataFormat dataFormat, int sensorNo)
		{
			this.measurementBase = measurementBase;
			this.measurementRange = measurementRange;
			this.ncLimit = ncLimit;
			this.seLimit = seLimit;
			this.resolution = resolution;
			this.dataFormat = dataFormat;
			SensorNo = sensorNo;
		}

		/// <summary>The built-in scaling of the Secure logger: -50 to 150 °C in 11 bits.</summary>
		public static SensorScaling Default()
		{
			return new SensorScaling(-50, 200, 102, 1279, 11, MeasurementDataFormat.TSIC, 1);
		}

		private int Reading(ushort raw)
		{
			return raw & ((1 << resolution) - 1);
		}

		public double ToValue(ushort raw)
		{
			return measurementBase + ToTolerance(raw);
		}

		/// <summary>A difference of readings, without the base.</summary>
		public double ToTolerance(ushort raw)
		{
			return (double)Reading(raw) * measurementRange / (1 << resolution);
		}

		public ValueStatus Status(ushort raw)
		{
			int reading = Reading(raw);
			if (reading <= ncLimit)
				return ValueStatus.NC;
			if (reading >= seLimit)
				return ValueStatus.SE;
			return ValueStatus.OK;
		}

		public static bool IsTransit(ushort raw, bool newFormat)
		{
			return (raw & (newFormat ? 0x4000 : 0x0800)) != 0;
		}

		public static bool IsAlarm(ushort raw, bool newFormat)
		{
			return (raw & (newFormat ? 0x8000 : 0x1000)) != 0;
		}
	}

	/// <summary>Limits and runtime state of one alarm zone, collected from the record.</summary>
	internal class ZoneInfo
	{
		public TimeSpan TotalDuration, CurrentDuration, Delay;
		public uint Sum, SumLimit;
		public byte Counter, CountLimit, Enabled;
		public DateTime AlarmTime;
		public double Limit;

		/// <summary>
		/// Writes the zone. It is on only when enabled and the alarm mode is Zones; limits and
		/// state are written only for a zone that is on. A count limit of 0 allows unlimited
		/// violations.
		/// </summary>
		public void ApplyTo(ZoneType zone, byte alarmMode)
		{
			bool on = Enabled != 0 && alarmMode == (byte)AlarmMode.Zones;
			zone.AddZoneEnabled(new ZoneEnabledType(ZoneEnabledType.GetEnumerationValue(on ? (int)ZoneEnabledType.EnumValues.On : (int)ZoneEnabledType.EnumValues.Off)));
			if (!on)
				return;
			zone.AddThreshold(new SchemaDecimal(Math.Round(Limit, 1)));
			zone.AddAllowedDuration(new SchemaDuration(Delay));
			zone.AddUnlimitedViolationsAllowed(new SchemaBoolean(CountLimit == 0));
			if (CountLimit != 0)
				zone.AddAllowedViolations(new SchemaInt(CountLimit));
			zone.AddDurationLastEvent(new SchemaDuration(CurrentDuration));
			zone.AddDurationTotal(new SchemaDuration(TotalDuration));
			zone.AddViolationCounter(new SchemaInt(Counter));
			bool alarm = AlarmTime > DateTimeHelper.ZeroTime;
			zone.AddAlarmFlag(new AlarmFlagType(AlarmFlagType.GetEnumerationValue(alarm ? (int)AlarmFlagType.EnumValues.Alarm : (int)AlarmFlagType.EnumValues.NoAlarm)));
			if (alarm)
				zone.AddAlarmTime(new SchemaDateTime(AlarmTime));
		}
	}

	/// <summary>
	/// Times in the record are unsigned seconds since ZeroTime (1970-01-01, UTC); 0 and
	/// 0xFFFFFFFF mean "not set".
	/// </summary>
	internal static class DateTimeHelper
	{
		public delegate XmlNode GetDateTimeHandler(SchemaDateTime value);

		public static readonly DateTime ZeroTime = new DateTime(1970, 1, 1, 0, 0, 0);

		public static DateTime GetDateTime(uint raw)
		{
			return (raw == 0 || raw == uint.MaxValue) ? ZeroTime : ZeroTime.AddSeconds(raw);
		}

		/// <summary>Adds the time only when it is set.</summary>
		public static void GetDateTime(uint raw, GetDateTimeHandler add)
		{
			DateTime time;
			GetDateTimeFull(raw, add, out time);
		}

		public static void GetDateTimeFull(uint raw, GetDateTimeHandler add, out DateTime time)
		{
			time = GetDateTime(raw);
			if (time > ZeroTime)
				add(new SchemaDateTime(time));
		}

		/// <summary>The name of the enum member with this value, or the number when there is none.</summary>
		public static string EnumName(Type enumType, object value)
		{
			object member = Enum.ToObject(enumType, value);
			return Enum.GetName(enumType, member) ?? System.Convert.ToInt64(value).ToString();
		}

		/// <summary>The text of a fixed-length field: up to the first NUL, without outer spaces.</summary>
		public static string TrimString(string s)
		{
			int nul = s.IndexOf('\0');
			return (nul < 0 ? s : s.Substring(0, nul)).Trim(' ');
		}

		/// <summary>Drops the direction marks and embeddings of right-to-left text.</summary>
		public static string RTLFilter(string s)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder(s.Length);
			foreach (char c in s)
			{
				if (c != '\u200E' && c != '\u200F' && (c < '\u202A' || c > '\u202E'))
					text.Append(c);
			}
			return text.ToString();
		}

		/// <summary>No stored access code (all zero) admits any password.</summary>
		public static bool AccessCodeCorrect(byte[] sha1, byte[] stored)
		{
			if (Array.TrueForAll(stored, b => b == 0))
				return true;
			return CommonHelper.CompareByteArrays(sha1, stored);
		}

		public static decimal CalculateMKT(TemperatureUnit unit, byte activationEnergy, uint count, float sum)
		{
			return CommonHelper.Helper.ConvertMKTWithSourceUnitConfig((decimal)CommonHelper.Helper.ComputeMKT(activationEnergy, count, sum), unit);
		}
	}

	internal static class CommonHelper
	{
		public static bool CompareByteArrays(byte[] a, byte[] b)
		{
			if (a == null || b == null || a.Length != b.Length)
				return false;
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
					return false;
			}
			return true;
		}

		/// <summary>Temperatures in the LiberoC records are tenths of a kelvin.</summary>
		internal static class Helper
		{
			private const decimal KelvinAt0DegC = 273.2M;

			public static decimal TemperatureConvertToCelsius(int value, TemperatureUnit unit)
			{
				return unit == TemperatureUnit.Fahrenheit ? ((decimal)value - 32) * 5 / 9 : value;
			}

			public static decimal ConvertValueWithSourceUnitConfigResultUint(decimal tenthsOfKelvin, TemperatureUnit unit)
			{
				return ConvertMKTWithSourceUnitConfig(tenthsOfKelvin / 10 - KelvinAt0DegC, unit);
			}

			/// <summary>A Celsius temperature in the configured unit.</summary>
			public static decimal ConvertMKTWithSourceUnitConfig(decimal celsius, TemperatureUnit unit)
			{
				return unit == TemperatureUnit.Fahrenheit ? celsius * 9 / 5 + 32 : unit == TemperatureUnit.Kelvin ? celsius + KelvinAt0DegC : celsius;
			}

			/// <summary>
			/// Mean kinetic temperature in °C from the sum of exp(-E/(R*T)) over count values, with
			/// the activation energy E in kJ/mol: MKT = (E/R) / -ln(sum / count).
			/// </summary>
			public static double ComputeMKT(uint activationEnergy, uint count, float sum)
			{
				double energyOverR = activationEnergy * 1000.0 / 8.314472;
				return energyOverR / -Math.Log(sum / (double)count) - 273.15;
			}
		}
	}
}
