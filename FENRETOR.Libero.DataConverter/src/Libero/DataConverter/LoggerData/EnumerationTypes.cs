using System;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Base of the enumeration facets of the LoggerData schema: a string whose allowed values
	/// are listed by the derived type. Values are stored as given, without validation.
	/// </summary>
	public abstract class SchemaEnumeration : SchemaString
	{
		protected SchemaEnumeration() { }
		protected SchemaEnumeration(string newValue) : base(newValue) { }
		protected SchemaEnumeration(SchemaString newValue) : base(newValue) { }
	}

	public class AlarmFlagType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Alarm", "NoAlarm" };

		public enum EnumValues
		{
			Alarm = 0,
			NoAlarm = 1,
		}

		public AlarmFlagType() { }
		public AlarmFlagType(string newValue) : base(newValue) { }
		public AlarmFlagType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class AlarmModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Battery", "Off", "Zone" };

		public enum EnumValues
		{
			Battery = 0,
			Off = 1,
			Zone = 2,
		}

		public AlarmModeType() { }
		public AlarmModeType(string newValue) : base(newValue) { }
		public AlarmModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class AlarmOnMKTType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Off", "On" };

		public enum EnumValues
		{
			Off = 0,
			On = 1,
		}

		public AlarmOnMKTType() { }
		public AlarmOnMKTType(string newValue) : base(newValue) { }
		public AlarmOnMKTType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class AlarmOnTransitDurationType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Off", "On" };

		public enum EnumValues
		{
			Off = 0,
			On = 1,
		}

		public AlarmOnTransitDurationType() { }
		public AlarmOnTransitDurationType(string newValue) : base(newValue) { }
		public AlarmOnTransitDurationType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class AlarmPrefixToFilenameType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Off", "On" };

		public enum EnumValues
		{
			Off = 0,
			On = 1,
		}

		public AlarmPrefixToFilenameType() { }
		public AlarmPrefixToFilenameType(string newValue) : base(newValue) { }
		public AlarmPrefixToFilenameType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class AlarmStateType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Alarm", "NoAlarm", "NoTransit" };

		public enum EnumValues
		{
			Alarm = 0,
			NoAlarm = 1,
			NoTransit = 2,
		}

		public AlarmStateType() { }
		public AlarmStateType(string newValue) : base(newValue) { }
		public AlarmStateType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class ButtonModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Off", "ProfileSelection", "StartTransitStop" };

		public enum EnumValues
		{
			Off = 0,
			ProfileSelection = 1,
			StartTransitStop = 2,
		}

		public ButtonModeType() { }
		public ButtonModeType(string newValue) : base(newValue) { }
		public ButtonModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class CalibrationStateType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Invalid" };

		public enum EnumValues
		{
			Invalid = 0,
		}

		public CalibrationStateType() { }
		public CalibrationStateType(string newValue) : base(newValue) { }
		public CalibrationStateType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class CoupledZone3and5Type : SchemaEnumeration
	{
		public static string[] sEnumValues = { "DifferentAlarmThreshold", "Off", "On" };

		public enum EnumValues
		{
			DifferentAlarmThreshold = 0,
			Off = 1,
			On = 2,
		}

		public CoupledZone3and5Type() { }
		public CoupledZone3and5Type(string newValue) : base(newValue) { }
		public CoupledZone3and5Type(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class CurrentTransitStateType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Waiting" };

		public enum EnumValues
		{
			Waiting = 0,
		}

		public CurrentTransitStateType() { }
		public CurrentTransitStateType(string newValue) : base(newValue) { }
		public CurrentTransitStateType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class DateFormatType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Value1", "Value2", "Value3", "Value4", "Value5", "Value6", "Value7" };

		public enum EnumValues
		{
			Value1 = 0,
			Value2 = 1,
			Value3 = 2,
			Value4 = 3,
			Value5 = 4,
			Value6 = 5,
			Value7 = 6,
		}

		public DateFormatType() { }
		public DateFormatType(string newValue) : base(newValue) { }
		public DateFormatType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class DaylightSavingType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Off", "On" };

		public enum EnumValues
		{
			Off = 0,
			On = 1,
		}

		public DaylightSavingType() { }
		public DaylightSavingType(string newValue) : base(newValue) { }
		public DaylightSavingType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class DecimalSeparatorType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "PointAndComa", "Value1", "Value2" };

		public enum EnumValues
		{
			PointAndComa = 0,
			Value1 = 1,
			Value2 = 2,
		}

		public DecimalSeparatorType() { }
		public DecimalSeparatorType(string newValue) : base(newValue) { }
		public DecimalSeparatorType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class DisplayIndicatorType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "MeasuredRange", "ScreenRange" };

		public enum EnumValues
		{
			MeasuredRange = 0,
			ScreenRange = 1,
		}

		public DisplayIndicatorType() { }
		public DisplayIndicatorType(string newValue) : base(newValue) { }
		public DisplayIndicatorType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class DisplayModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Off", "On" };

		public enum EnumValues
		{
			Off = 0,
			On = 1,
		}

		public DisplayModeType() { }
		public DisplayModeType(string newValue) : base(newValue) { }
		public DisplayModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class HealthyType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "healthyAndAllValuesAreValid", "notHealthy", "healthyButNotAllValuesInLastTransitAreValid", "healthyAndNoValidValuesAvailable", "unknown" };

		public enum EnumValues
		{
			eOK = 0,
			eDeviceError = 1,
			eSEValues = 2,
			eAllDataNC = 3,
			eUnknown = 4,
		}

		public HealthyType() { }
		public HealthyType(string newValue) : base(newValue) { }
		public HealthyType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class InitialTransitStateType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Logging" };

		public enum EnumValues
		{
			Logging = 0,
		}

		public InitialTransitStateType() { }
		public InitialTransitStateType(string newValue) : base(newValue) { }
		public InitialTransitStateType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class InspectionRangeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Temperature" };

		public enum EnumValues
		{
			Temperature = 0,
		}

		public InspectionRangeType() { }
		public InspectionRangeType(string newValue) : base(newValue) { }
		public InspectionRangeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class LogModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "SingleChannel" };

		public enum EnumValues
		{
			SingleChannel = 0,
		}

		public LogModeType() { }
		public LogModeType(string newValue) : base(newValue) { }
		public LogModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class LogStateType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Logging", "NotLogging", "PdfCreated" };

		public enum EnumValues
		{
			Logging = 0,
			NotLogging = 1,
			PdfCreated = 2,
		}

		public LogStateType() { }
		public LogStateType(string newValue) : base(newValue) { }
		public LogStateType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class MKTLowerThresholdAlarmFlagType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Alarm", "NoAlarm" };

		public enum EnumValues
		{
			Alarm = 0,
			NoAlarm = 1,
		}

		public MKTLowerThresholdAlarmFlagType() { }
		public MKTLowerThresholdAlarmFlagType(string newValue) : base(newValue) { }
		public MKTLowerThresholdAlarmFlagType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class MKTUpperThresholdAlarmFlagType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Alarm", "NoAlarm" };

		public enum EnumValues
		{
			Alarm = 0,
			NoAlarm = 1,
		}

		public MKTUpperThresholdAlarmFlagType() { }
		public MKTUpperThresholdAlarmFlagType(string newValue) : base(newValue) { }
		public MKTUpperThresholdAlarmFlagType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class MassStorageModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Configurable", "MSD24", "Off" };

		public enum EnumValues
		{
			Configurable = 0,
			MSD24 = 1,
			Off = 2,
		}

		public MassStorageModeType() { }
		public MassStorageModeType(string newValue) : base(newValue) { }
		public MassStorageModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class MaximumTransitDurationAlarmFlagType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Alarm", "NoAlarm" };

		public enum EnumValues
		{
			Alarm = 0,
			NoAlarm = 1,
		}

		public MaximumTransitDurationAlarmFlagType() { }
		public MaximumTransitDurationAlarmFlagType(string newValue) : base(newValue) { }
		public MaximumTransitDurationAlarmFlagType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class OperationModeType : SchemaEnumeration
	{
		public OperationModeType() { }
		public OperationModeType(string newValue) : base(newValue) { }
		public OperationModeType(SchemaString newValue) : base(newValue) { }
	}

	public class OperationModeType2 : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Config", "Log", "NA", "Pdf", "Standby", "Start", "Stop" };

		public enum EnumValues
		{
			Config = 0,
			Log = 1,
			NA = 2,
			Pdf = 3,
			Standby = 4,
			Start = 5,
			Stop = 6,
		}

		public OperationModeType2() { }
		public OperationModeType2(string newValue) : base(newValue) { }
		public OperationModeType2(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class PDFCustomizingType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "CustomShort" };

		public enum EnumValues
		{
			CustomShort = 0,
		}

		public PDFCustomizingType() { }
		public PDFCustomizingType(string newValue) : base(newValue) { }
		public PDFCustomizingType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class PropertyType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Temperature", "Humidity" };

		public enum EnumValues
		{
			Temperature = 0,
			Humidity = 1,
		}

		public PropertyType() { }
		public PropertyType(string newValue) : base(newValue) { }
		public PropertyType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class ShowProfileIDOnLCDType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Value1", "Value2", "Value3" };

		public enum EnumValues
		{
			Value1 = 0,
			Value2 = 1,
			Value3 = 2,
		}

		public ShowProfileIDOnLCDType() { }
		public ShowProfileIDOnLCDType(string newValue) : base(newValue) { }
		public ShowProfileIDOnLCDType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class StartDelayModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Off", "On" };

		public enum EnumValues
		{
			Off = 0,
			On = 1,
		}

		public StartDelayModeType() { }
		public StartDelayModeType(string newValue) : base(newValue) { }
		public StartDelayModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class StartModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Keypress" };

		public enum EnumValues
		{
			Keypress = 0,
		}

		public StartModeType() { }
		public StartModeType(string newValue) : base(newValue) { }
		public StartModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class StartScreenType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Config", "Log", "PoweredOff", "Profile" };

		public enum EnumValues
		{
			Config = 0,
			Log = 1,
			PoweredOff = 2,
			Profile = 3,
		}

		public StartScreenType() { }
		public StartScreenType(string newValue) : base(newValue) { }
		public StartScreenType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class StatusType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "NotPassed", "Passed" };

		public enum EnumValues
		{
			NotPassed = 0,
			Passed = 1,
		}

		public StatusType() { }
		public StatusType(string newValue) : base(newValue) { }
		public StatusType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class TemperatureUnitType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "CC", "FF", "KK" };

		public enum EnumValues
		{
			CC = 0,
			FF = 1,
			KK = 2,
		}

		public TemperatureUnitType() { }
		public TemperatureUnitType(string newValue) : base(newValue) { }
		public TemperatureUnitType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class TimeFormatType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Value1", "Value2", "Value3" };

		public enum EnumValues
		{
			Value1 = 0,
			Value2 = 1,
			Value3 = 2,
		}

		public TimeFormatType() { }
		public TimeFormatType(string newValue) : base(newValue) { }
		public TimeFormatType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class ZoneEnabledType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Off", "On", "WillBeEnabled" };

		public enum EnumValues
		{
			Off = 0,
			On = 1,
			WillBeEnabled = 2,
		}

		public ZoneEnabledType() { }
		public ZoneEnabledType(string newValue) : base(newValue) { }
		public ZoneEnabledType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class ZoneModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "AllInOne", "MaxTime" };

		public enum EnumValues
		{
			AllInOne = 0,
			MaxTime = 1,
		}

		public ZoneModeType() { }
		public ZoneModeType(string newValue) : base(newValue) { }
		public ZoneModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class ZoomModeType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "KeepLastTransit", "Off", "Preselect" };

		public enum EnumValues
		{
			KeepLastTransit = 0,
			Off = 1,
			Preselect = 2,
		}

		public ZoomModeType() { }
		public ZoomModeType(string newValue) : base(newValue) { }
		public ZoomModeType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class alarmType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "Alarm", "NoAlarm" };

		public enum EnumValues
		{
			Alarm = 0,
			NoAlarm = 1,
		}

		public alarmType() { }
		public alarmType(string newValue) : base(newValue) { }
		public alarmType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class stateType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "NC", "OK", "OutOfRange", "SE" };

		public enum EnumValues
		{
			NC = 0,
			OK = 1,
			OutOfRange = 2,
			SE = 3,
		}

		public stateType() { }
		public stateType(string newValue) : base(newValue) { }
		public stateType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class transitType : SchemaEnumeration
	{
		public static string[] sEnumValues = { "NoTransit", "Transit" };

		public enum EnumValues
		{
			NoTransit = 0,
			Transit = 1,
		}

		public transitType() { }
		public transitType(string newValue) : base(newValue) { }
		public transitType(SchemaString newValue) : base(newValue) { }

		public static string GetEnumerationValue(int index) { return sEnumValues[index]; }
	}

	public class MeasurementDataFormatType : SchemaEnumeration
	{
		public MeasurementDataFormatType() { }
		public MeasurementDataFormatType(string newValue) : base(newValue) { }
		public MeasurementDataFormatType(SchemaString newValue) : base(newValue) { }
	}
}
