/*
 * Converts decoded LiberoC logger structures (information, status, configuration, strings, errors,
 * factory test and measurement groups) into a LoggerData XML document and, when asked, a flat
 * array of measurement values. The one Convert method builds the document top-down: device,
 * description, configuration, logging results, alarm handling, values, calibration and, when
 * _BIsPdf2012 is set, a LiberoC block with error, internal status, DST and factory test data.
 * Struct enums are mapped to schema enumeration values by ternary chains in which any unmatched
 * value falls to the last branch. Device timestamps are shifted by statusStruct.i32TimeOffsetUTC
 * seconds, and temperatures go through CommonHelper conversion with the configured unit. A
 * configured original-data password is checked last, so a mismatch discards the built document and
 * returns an InvalidPassword result.
 */
using System;
using System.Text;
using FENRETOR.Common.Crypto;
using static FENRETOR.LiberoC.DataStruct.Global;
using DataStruct = FENRETOR.LiberoC.DataStruct;
using FENRETOR.Libero.DataConverter.LoggerData;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter
{
	public partial class Converter: ILiberoDataConverter
	{
		/// <summary>
		/// Builds the whole LoggerData tree from the given structs and returns it serialized in
		/// Result.XML. valueReturnType decides how measurements are delivered: if it is
		/// typeof(ValuesListStructArray), the values go into Result.Values and no data points are
		/// written to the XML. For any other type they become XML data points and Result.Values is
		/// null. fileContentOK and originalDataOK are only copied into a successful result.
		/// statusStructOld is not read in this body.
		/// </summary>
		private Result Convert(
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
			// Creates the document and its root element. Every later section is created with a
			// New... call on its parent and attached with the matching Add... call before its
			// fields are set.
			LoggerDataDoc doc = new LoggerDataDoc();
			// The root element is named LoggerData and is created with two empty strings as its
			// first arguments after the document.
			LoggerDataType loggerData = new LoggerDataType(doc, string.Empty, string.Empty, "LoggerData");
			loggerData.AddVersion(new SchemaString(_Version));

			// Celsius stays in effect when eTemperatureUnit matches none of the three cases below.
			// This unit feeds every CommonHelper temperature conversion further down.
			TemperatureUnit unitTemperature = TemperatureUnit.Celsius;

			switch (configStruct.eTemperatureUnit)
			{
				case DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_CELSIUS:
					unitTemperature = TemperatureUnit.Celsius;
					break;
				case DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT:
					unitTemperature = TemperatureUnit.Fahrenheit;
					break;				
				case DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_KELVIN:
					unitTemperature = TemperatureUnit.Kelvin;
					break;
			}


			// The device section holds identity, battery, state, firmware and health data. In 2012
			// PDF mode it also gets hardware, sensor and production details.
			DeviceType device = loggerData.NewDevice();
			loggerData.AddDevice(device);
			device.AddLoggerFamily(new SchemaString(informationStruct.szLoggerFamily));
			device.AddLoggerFamilyCode(new SchemaInt((int)informationStruct.u32LoggerFamily));
			device.AddLoggerType(new SchemaString(informationStruct.szLoggerType));
			device.AddLoggerTypeCode(new SchemaInt((int)informationStruct.u32LoggerType));
			// The logger ID combines the prefix and the ID as prefix * 10000000 + id. For example,
			// prefix 3 and id 1234567 give 31234567. The long literal makes the multiplication run
			// in long, so a large prefix does not wrap at 32 bits.
			device.AddLoggerID(new SchemaLong(informationStruct.u32LoggerId + informationStruct.u32LoggerIdPrefix*10000000L));
			device.AddRemainingBattery(new SchemaDuration(statusStruct.timeRemainingBattery.TimeSpan));
			// Maps the operating state: CONFIG becomes NotLogging, PDF becomes PdfCreated, and
			// every other state becomes Logging.
			device.AddLogState(new LogStateType(LogStateType.GetEnumerationValue(
                (statusStruct.eOpState == DataStruct.StatusData.eSTA_OP_STATE_t.eOP_STATE_CONFIG)
                    ? (int)LogStateType.EnumValues.NotLogging
                    : (statusStruct.eOpState == DataStruct.StatusData.eSTA_OP_STATE_t.eOP_STATE_PDF)
                        ? (int)LogStateType.EnumValues.PdfCreated
                        : (int)LogStateType.EnumValues.Logging
                    )));
			// The current transit state is always written as Waiting, whatever the status struct
			// holds.
			device.AddCurrentTransitState(new CurrentTransitStateType(CurrentTransitStateType.GetEnumerationValue((int)CurrentTransitStateType.EnumValues.Waiting)));

			// Trim strips spaces and the letter V from both ends of the firmware string, so "
			// V1.20 " becomes "1.20". A trailing V would be removed as well.
			device.AddFirmwareVersion(new SchemaString(informationStruct.szFirmwareVersion.Trim(new char[]{' ','V'})));

			// Device times are stored without the local offset. Adding i32TimeOffsetUTC seconds
			// (for example 3600) moves them into the logger's local time. The same shift is
			// applied to every device timestamp below.
			device.AddFactoryInitialization(new SchemaDateTime(informationStruct.timeInitialProgramming.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));

			// Health starts as eOK and is raised by scanning every error log entry. Entries with a
			// count of zero are skipped.
			HealthyType.EnumValues eHealthy = HealthyType.EnumValues.eOK;
			for (int u32IndexError = 0; u32IndexError < errorStruct.asErrorLog.Length; u32IndexError++)
			{
				if (errorStruct.asErrorLog[u32IndexError].u8ErrorCnt > 0)
				{
					// Any logged error with an ID other than 200 sets eDeviceError. The else-if
					// below never overrides it, but a later ID-200 entry is skipped once this is
					// set.
					if (errorStruct.asErrorLog[u32IndexError].u8ErrorId != 200)
					{
						eHealthy = HealthyType.EnumValues.eDeviceError;
					}
					else if (eHealthy != HealthyType.EnumValues.eDeviceError)
					{
						// For an ID-200 entry, the code scans all out-of-range measurements. It
						// counts values matching the helper's result for -15 and stops at the
						// first value matching its result for 55.
						int u32NumberOfAllNCValues = 0;
						foreach (FENRETOR.LiberoC.DataStruct.MeasurmentData.MeasurmentStruct structMeasurmentGroup in measurementStruct)
						{
							// The for loop has no braces, so its body is the single if statement.
							// The break at the SE case leaves only this for loop, and the check
							// after it leaves the foreach.
							for (int u32IndexValue = 0; u32IndexValue < structMeasurmentGroup.u16Len; u32IndexValue++)
							if (structMeasurmentGroup.aData[u32IndexValue].bOutOfRangeFlag)
							{
								// Raw values are divided by 10 as decimals, so 550 becomes 55.0
								// and is compared exactly with the helper's converted threshold.
								if (((decimal)structMeasurmentGroup.aData[u32IndexValue].u16TempInK / 10) == CommonHelper.Helper.TemperatureConvertToCelsius(55, TemperatureUnit.Celsius))
								{
									eHealthy = HealthyType.EnumValues.eSEValues;
									break;
								}
								else if (((decimal)structMeasurmentGroup.aData[u32IndexValue].u16TempInK / 10) == CommonHelper.Helper.TemperatureConvertToCelsius(-15, TemperatureUnit.Celsius))
								{
									u32NumberOfAllNCValues++;
								}
							}
							if (eHealthy == HealthyType.EnumValues.eSEValues)
								break;
						}
						// When every measurement matched the -15 value (for example 100 of 100),
						// health becomes eAllDataNC, even after an SE match. With no measurements
						// at all, both counts are 0, so the result is also eAllDataNC.
						if (u32NumberOfAllNCValues == statusStruct.u32NumberOfMeasValues)
						{
							eHealthy = HealthyType.EnumValues.eAllDataNC;
						}
						else if (eHealthy != HealthyType.EnumValues.eSEValues)
						{
							// An ID-200 error with neither an SE match nor all values NC leaves
							// health as eUnknown. A later entry with a different ID can still
							// raise it to eDeviceError.
							eHealthy = HealthyType.EnumValues.eUnknown;
						}
					}
				}
			}
			device.AddHealthy(new HealthyType(HealthyType.GetEnumerationValue((int)eHealthy)));
			// The expiry date is shifted by the offset like the other times and written as a date
			// only.
			device.AddExpiryDate(new SchemaDate(informationStruct.timeExpiryDate.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));

			// Extended device data is written only in 2012 PDF mode. In the other mode these
			// elements are absent from the XML.
			if (_BIsPdf2012)
			{
			    device.AddHardwareVersion(new SchemaString(informationStruct.szHardwareVersion));
			    device.AddHardwareSerial(new SchemaString(informationStruct.szSerialNumber));
			    device.AddCpuId(new SchemaString(informationStruct.szUniqueDeviceId));
			    device.AddPDFVersion(new SchemaString(informationStruct.u32PdfVersion.ToString()));
			    device.AddRawDataVersion(new SchemaString(informationStruct.u32OriginalDataVersion.ToString()));
			    // The configuration counter is passed to SchemaInt as a string built with
			    // ToString, unlike the other integer fields, which are passed as int.
			    device.AddConfigurationCounter(new SchemaInt(informationStruct.u32ConfigProgrammingCounter.ToString()));

                // A single sensor with id 1 is described with fixed constants. None of these
                // values are read from the device structs.
                SensorType sensor = device.NewSensor();
                device.AddSensor(sensor);
                sensor.Addid(new SchemaInt(1));
                sensor.AddMeasurementBase(new SchemaDecimal(0.0M));
                sensor.AddMeasurementRange(new SchemaDecimal(409.6M));
                sensor.AddMeasurementNCLimit(new SchemaDecimal(253.2M));
                sensor.AddMeasurementSELimit(new SchemaDecimal(343.2M));
                sensor.AddMeasurementResolution(new SchemaInt(12));
                sensor.AddMeasurementDataFormat(new MeasurementDataFormatType(MeasurementDataFormat.LIBERO_C.ToString()));

			    device.AddTotalMeasurementCounter(new SchemaInt((int)statusStruct.u32NumberOfMeasValues));

                device.AddProductionDate(new SchemaDateTime(informationStruct.timeProduction.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
                device.AddLotNumber(new SchemaInt((int)informationStruct.u32LotNumber));
                device.AddUndervoltageCounter(new SchemaInt((int)statusStruct.u32BatteryUndervoltageCounter));

			    // Maps the storage mode: OFF becomes Off, MSD becomes MSD24, and any other value
			    // becomes Configurable.
			    device.AddMassStorageMode(new MassStorageModeType(
				    MassStorageModeType.GetEnumerationValue(
				        (configStruct.eStorageMode == DataStruct.ConfigData.eCFG_STORAGE_MODE_t.eSTORAGE_MODE_OFF) 
                            ? (int)MassStorageModeType.EnumValues.Off 
                            : (configStruct.eStorageMode == DataStruct.ConfigData.eCFG_STORAGE_MODE_t.eSTORAGE_MODE_MSD)
                                ? (int)MassStorageModeType.EnumValues.MSD24
                                : (int)MassStorageModeType.EnumValues.Configurable
                        )));
			}

			// The description section carries the profile, report title, info lines, info fields
			// and hidden lines taken from the strings struct.
			DescriptionType description = loggerData.NewDescription();
			loggerData.AddDescription(description);

			description.AddProfileChecksum(new SchemaString(stringsStruct.szChecksumValue));
			description.AddProfileID(new SchemaString(stringsStruct.szProfilIDValue));
			description.AddReportTitle(new SchemaString(stringsStruct.szPDFreportTitle));
			InfoLineType infoLine;
			infoLine = description.NewInfoLine();
			description.AddInfoLine(infoLine);
			infoLine.Addid(new SchemaInt(1));
			infoLine.Value=new SchemaString(string.Empty);

			infoLine = description.NewInfoLine();
			description.AddInfoLine(infoLine);
			infoLine.Addid(new SchemaInt(2));
			infoLine.Value=new SchemaString(string.Empty);

			infoLine = description.NewInfoLine();
			description.AddInfoLine(infoLine);
			infoLine.Addid(new SchemaInt(3));
			infoLine.Value=new SchemaString(stringsStruct.szAddInfoLine3);

			infoLine = description.NewInfoLine();
			description.AddInfoLine(infoLine);
			infoLine.Addid(new SchemaInt(4));
			infoLine.Value=new SchemaString(stringsStruct.szAddInfoLine4);

			infoLine = description.NewInfoLine();
			description.AddInfoLine(infoLine);
			infoLine.Addid(new SchemaInt(5));
			infoLine.Value=new SchemaString(stringsStruct.szAddInfoLine5);

			infoLine = description.NewInfoLine();
			description.AddInfoLine(infoLine);
			infoLine.Addid(new SchemaInt(6));
			infoLine.Value=new SchemaString(stringsStruct.szAddInfoLine6);

			infoLine = description.NewInfoLine();
			description.AddInfoLine(infoLine);
			infoLine.Addid(new SchemaInt(7));
			infoLine.Value=new SchemaString(stringsStruct.szAddInfoLine7);

			infoLine = description.NewInfoLine();
			description.AddInfoLine(infoLine);
			infoLine.Addid(new SchemaInt(8));
			infoLine.Value=new SchemaString(stringsStruct.szAddInfoLine8);

			description.AddFilename(new SchemaString(stringsStruct.szPDFfileName));
			description.AddReportNumber(new SchemaInt((int)statusStruct.u32ReportNumberPdf));

			// Info fields 1 to 4 come from the Line1 strings and fields 5 to 8 from the Line2
			// strings. The ids run 1 to 8 in one sequence.
			InfoFieldType infoField;
			infoField = description.NewInfoField();
			description.AddInfoField(infoField);
			infoField.Addid(new SchemaInt(1));
			infoField.Value=new SchemaString(stringsStruct.szAddInfoLine1Field1);

			infoField = description.NewInfoField();
			description.AddInfoField(infoField);
			infoField.Addid(new SchemaInt(2));
			infoField.Value=new SchemaString(stringsStruct.szAddInfoLine1Field2);

			infoField = description.NewInfoField();
			description.AddInfoField(infoField);
			infoField.Addid(new SchemaInt(3));
			infoField.Value=new SchemaString(stringsStruct.szAddInfoLine1Field3);

			infoField = description.NewInfoField();
			description.AddInfoField(infoField);
			infoField.Addid(new SchemaInt(4));
			infoField.Value=new SchemaString(stringsStruct.szAddInfoLine1Field4);

			infoField = description.NewInfoField();
			description.AddInfoField(infoField);
			infoField.Addid(new SchemaInt(5));
			infoField.Value=new SchemaString(stringsStruct.szAddInfoLine2Field5);

			infoField = description.NewInfoField();
			description.AddInfoField(infoField);
			infoField.Addid(new SchemaInt(6));
			infoField.Value=new SchemaString(stringsStruct.szAddInfoLine2Field6);

			infoField = description.NewInfoField();
			description.AddInfoField(infoField);
			infoField.Addid(new SchemaInt(7));
			infoField.Value=new SchemaString(stringsStruct.szAddInfoLine2Field7);

			infoField = description.NewInfoField();
			description.AddInfoField(infoField);
			infoField.Addid(new SchemaInt(8));
			infoField.Value=new SchemaString(stringsStruct.szAddInfoLine2Field8);

			// Two hidden lines with ids 1 and 2 take szAddHiddenLine1 and szAddHiddenLine2.
			HiddenLineType hiddenLine;
			hiddenLine = description.NewHiddenLine();
			description.AddHiddenLine(hiddenLine);
			hiddenLine.Addid(new SchemaInt(1));
			hiddenLine.Value=new SchemaString(stringsStruct.szAddHiddenLine1);

			hiddenLine = description.NewHiddenLine();
			description.AddHiddenLine(hiddenLine);
			hiddenLine.Addid(new SchemaInt(2));
			hiddenLine.Value=new SchemaString(stringsStruct.szAddHiddenLine2);


			// The configuration section mixes values read from configStruct with several fixed
			// enumeration values that do not depend on the device data.
			ConfigurationType configuration = loggerData.NewConfiguration();
			loggerData.AddConfiguration(configuration);


			configuration.AddLogInterval(new SchemaDuration(configStruct.timeInterval.TimeSpan));
			// Log mode, inspection range and start mode are fixed as SingleChannel, Temperature
			// and Keypress.
			configuration.AddLogMode(new LogModeType(LogModeType.GetEnumerationValue((int)LogModeType.EnumValues.SingleChannel)));
			configuration.AddInspectionRange(new InspectionRangeType(InspectionRangeType.GetEnumerationValue((int)InspectionRangeType.EnumValues.Temperature)));
			configuration.AddStartMode(new StartModeType(StartModeType.GetEnumerationValue((int)StartModeType.EnumValues.Keypress)));
			configuration.AddStartDelay(new SchemaDuration(configStruct.timeStartDelay.TimeSpan));
			// The start delay mode is derived from the delay itself: zero ticks gives Off, and any
			// non-zero delay, such as 30 minutes, gives On.
			configuration.AddStartDelayMode(new StartDelayModeType(StartDelayModeType.GetEnumerationValue((configStruct.timeStartDelay.TimeSpan.Ticks == 0) ? (int)StartDelayModeType.EnumValues.Off : (int)StartDelayModeType.EnumValues.On)));
			// The initial transit state is always written as Logging.
			configuration.AddInitialTransitState(new InitialTransitStateType(InitialTransitStateType.GetEnumerationValue((int)InitialTransitStateType.EnumValues.Logging)));
			configuration.AddMinimumTransitTime(new SchemaDuration(configStruct.timeTransitMin.TimeSpan));
			// Maps the key mode: NORMAL becomes StartTransitStop, NONE becomes Off, and any other
			// value becomes ProfileSelection.
			configuration.AddButtonMode(new ButtonModeType(ButtonModeType.GetEnumerationValue(
                (configStruct.eKeyMode == DataStruct.ConfigData.eCFG_KEY_MODE_t.eKEY_MODE_NORMAL)
                    ? (int)ButtonModeType.EnumValues.StartTransitStop
                    : (configStruct.eKeyMode == DataStruct.ConfigData.eCFG_KEY_MODE_t.eKEY_MODE_NONE)
                        ? (int)ButtonModeType.EnumValues.Off
                        : (int)ButtonModeType.EnumValues.ProfileSelection
                    )));
			// Bit 1 of u32DisplayMeasMode switches the display on. Bit 2, read on the next line,
			// chooses ScreenRange over MeasuredRange. A value of 3 sets both.
			configuration.AddDisplayMode(new DisplayModeType(DisplayModeType.GetEnumerationValue(((configStruct.u32DisplayMeasMode & 1u) > 0)?(int)DisplayModeType.EnumValues.On:(int)DisplayModeType.EnumValues.Off)));
			configuration.AddDisplayIndicator(new DisplayIndicatorType(DisplayIndicatorType.GetEnumerationValue(((configStruct.u32DisplayMeasMode & 2u) > 0)?(int)DisplayIndicatorType.EnumValues.ScreenRange:(int)DisplayIndicatorType.EnumValues.MeasuredRange)));
			// The time zone is the raw offset turned into a duration. For example, 3600 seconds
			// gives one hour and -18000 gives minus five hours.
			configuration.AddTimeZone(new SchemaDuration(new TimeSpan(0, 0, statusStruct.i32TimeOffsetUTC)));
			configuration.AddDaylightSaving(new DaylightSavingType(DaylightSavingType.GetEnumerationValue((configStruct.eDSTactive == DataStruct.ConfigData.eCFG_DST_ACTIVE_t.eDST_ACTIVE_YES) ? (int)DaylightSavingType.EnumValues.On : (int)DaylightSavingType.EnumValues.Off)));

			// The configuration carries its own sensor element with id 1, property Temperature,
			// and the zoom settings.
			SensorType2 configSensor = configuration.NewSensor();
			configuration.AddSensor(configSensor);
			configSensor.Addid(new SchemaInt(1));
			configSensor.AddProperty(new PropertyType(PropertyType.GetEnumerationValue((int)PropertyType.EnumValues.Temperature)));
			// Maps the zoom mode: OFF becomes Off, PRESELECTED becomes Preselect, and any other
			// value becomes KeepLastTransit.
			configSensor.AddZoomMode(new ZoomModeType(ZoomModeType.GetEnumerationValue(
                (configStruct.eZoomMode == DataStruct.ConfigData.eZOOM_MODE_t.eZOOM_MODE_OFF)
                    ? (int)ZoomModeType.EnumValues.Off
                    : (configStruct.eZoomMode == DataStruct.ConfigData.eZOOM_MODE_t.eZOOM_MODE_PRESELECTED)
                        ? (int)ZoomModeType.EnumValues.Preselect
                        : (int)ZoomModeType.EnumValues.KeepLastTransit
                    )));
			// Zoom limits exist only in preselected mode. They are raw config values converted by
			// the helper into the configured unit.
			if (configStruct.eZoomMode == DataStruct.ConfigData.eZOOM_MODE_t.eZOOM_MODE_PRESELECTED)
			{
                configSensor.AddZoomUpperLimit(new SchemaDecimal(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(configStruct.u32MeasZoomPreselectionUp, unitTemperature)));
                configSensor.AddZoomLowerLimit(new SchemaDecimal(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(configStruct.u32MeasZoomPreselectionDown, unitTemperature)));
			}
            // Maps the unit in the opposite order to the switch above: Kelvin becomes KK,
            // Fahrenheit becomes FF, and anything else becomes CC.
            configuration.AddTemperatureUnit(new TemperatureUnitType(TemperatureUnitType.GetEnumerationValue(
                (configStruct.eTemperatureUnit == DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_KELVIN)
                    ? (int)TemperatureUnitType.EnumValues.KK
                    : (configStruct.eTemperatureUnit == DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                        ? (int)TemperatureUnitType.EnumValues.FF
                        : (int)TemperatureUnitType.EnumValues.CC
                    )));
			// A comma separator maps to Value2 and a point maps to Value1. Any other setting
			// becomes PointAndComa.
			configuration.AddDecimalSeparator(new DecimalSeparatorType(DecimalSeparatorType.GetEnumerationValue(
                (configStruct.eDecimalSeparator == DataStruct.ConfigData.eCFG_DECIMAL_SEPARATOR_t.eDECIMAL_SEPARATOR_COMA)
                    ? (int)DecimalSeparatorType.EnumValues.Value2
                    : (configStruct.eDecimalSeparator == DataStruct.ConfigData.eCFG_DECIMAL_SEPARATOR_t.eDECIMAL_SEPARATOR_POINT)
                        ? (int)DecimalSeparatorType.EnumValues.Value1
                        : (int)DecimalSeparatorType.EnumValues.PointAndComa
                    )));
			// The six named date formats map to Value1 through Value6 in the order tested. Any
			// other value becomes Value7.
			configuration.AddDateFormat(new DateFormatType(DateFormatType.GetEnumerationValue(
                (configStruct.eDateFormat == DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_POINT)
                    ? (int)DateFormatType.EnumValues.Value1
                    : (configStruct.eDateFormat == DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_DAY_FIRST)
                    ? (int)DateFormatType.EnumValues.Value2
                    : (configStruct.eDateFormat == DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_HYPHEN)
                        ? (int)DateFormatType.EnumValues.Value3
                        : (configStruct.eDateFormat == DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_MONTH_FIRST)
                            ? (int)DateFormatType.EnumValues.Value4
                            : (configStruct.eDateFormat == DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_MMMDDYYYY)
                                ? (int)DateFormatType.EnumValues.Value5
                                : (configStruct.eDateFormat == DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_POINT_DDMMMYYYY)
                                    ? (int)DateFormatType.EnumValues.Value6
                                    : (int)DateFormatType.EnumValues.Value7
                    )));
			// 24-hour format maps to Value1 and 12-hour format to Value2. Any other value becomes
			// Value3.
			configuration.AddTimeFormat(new TimeFormatType(TimeFormatType.GetEnumerationValue(
                (configStruct.eTimeFormat == DataStruct.ConfigData.eCFG_TIME_FORMAT_t.eTIME_FORMAT_24_H)
                    ? (int)TimeFormatType.EnumValues.Value1
                    : (configStruct.eTimeFormat == DataStruct.ConfigData.eCFG_TIME_FORMAT_t.eTIME_FORMAT_12_H)
                        ? (int)TimeFormatType.EnumValues.Value2
                        : (int)TimeFormatType.EnumValues.Value3
                    )));
			configuration.AddLanguage(new SchemaString(configStruct.szLanguageSelected));
			// The PDF customizing enumeration is fixed to CustomShort. The raw bitfield follows on
			// the next line as a separate element.
			configuration.AddPDFCustomizing(new PDFCustomizingType(PDFCustomizingType.GetEnumerationValue((int)PDFCustomizingType.EnumValues.CustomShort)));

			configuration.AddPDFCustomizingLiberoC(new SchemaLong(configStruct.u32PdfCustomizing));

			// Enabled maps to Value1 and disabled to Value2. Any other display profile mode
			// becomes Value3.
			configuration.AddShowProfileIDOnLCD(new ShowProfileIDOnLCDType(ShowProfileIDOnLCDType.GetEnumerationValue(
                    (configStruct.eDisplayProfileMode == DataStruct.ConfigData.eCFG_DISPLAY_PROFILE_MODE_t.eDISPLAY_PROFILE_MODE_ENABLED)
                        ? (int)ShowProfileIDOnLCDType.EnumValues.Value1
                        : (configStruct.eDisplayProfileMode == DataStruct.ConfigData.eCFG_DISPLAY_PROFILE_MODE_t.eDISPLAY_PROFILE_MODE_DISABLED)
                                ? (int)ShowProfileIDOnLCDType.EnumValues.Value2
                                : (int)ShowProfileIDOnLCDType.EnumValues.Value3
                    )));
			// The start screen is LOG, PROFILE or CONFIG. Any other start mode is written as
			// PoweredOff.
			configuration.AddStartScreen(new StartScreenType(StartScreenType.GetEnumerationValue(
                (configStruct.eDisplayStartMode == DataStruct.ConfigData.eCFG_DISPLAY_START_MODE_t.eDISPLAY_START_MODE_LOG)
                    ? (int)StartScreenType.EnumValues.Log
                    : (configStruct.eDisplayStartMode == DataStruct.ConfigData.eCFG_DISPLAY_START_MODE_t.eDISPLAY_START_MODE_PROFILE)
                        ? (int)StartScreenType.EnumValues.Profile
                        : (configStruct.eDisplayStartMode == DataStruct.ConfigData.eCFG_DISPLAY_START_MODE_t.eDISPLAY_START_MODE_CONFIG)
                            ? (int)StartScreenType.EnumValues.Config
                            : (int)StartScreenType.EnumValues.PoweredOff
                    )));
				
			configuration.AddMKTActivationEnergy(new SchemaInt((int)configStruct.u32MeanKineticEnergy));
			// Bit 512 of u32PdfCustomizing switches on the alarm prefix for file names.
			configuration.AddAlarmPrefixToFilename(new AlarmPrefixToFilenameType(AlarmPrefixToFilenameType.GetEnumerationValue(((configStruct.u32PdfCustomizing & 512u) > 0)?(int)AlarmPrefixToFilenameType.EnumValues.On:(int)AlarmPrefixToFilenameType.EnumValues.Off)));

			configuration.AddLastConfigurationBy(new SchemaString(configStruct.szUserName));
			// The last configuration time is shifted by the same offset as the other device times.
			configuration.AddLastConfigurationTime(new SchemaDateTime(informationStruct.timeConfiguration.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));

			// The logging results section records start, transit and arrival states, the alarm and
			// PDF times, and statistics for the single sensor.
			LoggingResultsType loggingResults = loggerData.NewLoggingResults();
			loggerData.AddLoggingResults(loggingResults);

			// A zero TimeStamp means the event never happened. In that case only the false flag is
			// written and the time element is left out. The same holds for transit and arrival
			// below.
			if (statusStruct.timeStart.TimeStamp != 0)
			{
				loggingResults.AddIsLoggerStarted(new SchemaBoolean(true));
				loggingResults.AddStartTime(new SchemaDateTime(statusStruct.timeStart.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
			}
			else
			{
				loggingResults.AddIsLoggerStarted(new SchemaBoolean(false));
			}

			if (statusStruct.timeTransit.TimeStamp != 0)
			{
				loggingResults.AddIsTransitStarted(new SchemaBoolean(true));
				loggingResults.AddTransitStart(new SchemaDateTime(statusStruct.timeTransit.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
			}
			else
			{
				loggingResults.AddIsTransitStarted(new SchemaBoolean(false));
			}

			if (statusStruct.timeArrived.TimeStamp != 0)
			{
				loggingResults.AddIsArrived(new SchemaBoolean(true));
				loggingResults.AddArrivedAt(new SchemaDateTime(statusStruct.timeArrived.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
			}
			else
			{
				loggingResults.AddIsArrived(new SchemaBoolean(false));
			}
            // The first-alarm time is written only when the overall alarm state is YES.
            if (DataStruct.StatusData.eSTA_ALARM_STATE_t.eALARM_STATE_YES == statusStruct.eAlarmState)
                loggingResults.AddTimeFirstAlarm(new SchemaDateTime(statusStruct.timeFirstAlarm.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));

            loggingResults.AddTimeOfPdfCreation(new SchemaDateTime(statusStruct.timeCreatingPdf.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
			// Statistics count as available whenever at least one measurement was recorded.
			loggingResults.AddIsStatisticAvailable(new SchemaBoolean(0 != statusStruct.u32NumberOfMeasValues));

			SensorType3 statisticSensor = loggingResults.NewSensor();
			loggingResults.AddSensor(statisticSensor);
			statisticSensor.Addid(new SchemaInt(1));
			// With no measurements, the statistic sensor has only its id. Highest and lowest
			// values are converted and rounded to one decimal place.
			if (statusStruct.u32NumberOfMeasValues > 0)
			{
                statisticSensor.AddHighestValue(new SchemaDecimal(Math.Round(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(statusStruct.u32MeasValueMax, unitTemperature),1)));
				statisticSensor.AddHighestValueTime(new SchemaDateTime(statusStruct.timeHighestMeasValue.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
                statisticSensor.AddLowestValue(new SchemaDecimal(Math.Round(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(statusStruct.u32MeasValueMin, unitTemperature), 1)));
                statisticSensor.AddLowestValueTime(new SchemaDateTime(statusStruct.timeLowestMeasValue.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
				// The average and MKT need at least one valid transit value. This guard keeps the
				// unsigned subtraction from wrapping and the division from having a zero divisor.
				if (statusStruct.u32NumberOfMeasValuesInLastTransit > statusStruct.u32NumberOfMeasValuesInLastTransitInvalid)
				{
			    // The average is the stored sum divided by the valid transit count before unit
			    // conversion. For example, 2980 / (10 - 0) gives 298, which the helper then
			    // converts.
			    statisticSensor.AddAverageValue(new SchemaDecimal(Math.Round(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint((decimal)statusStruct.u32MeasValueForAvg / (statusStruct.u32NumberOfMeasValuesInLastTransit - statusStruct.u32NumberOfMeasValuesInLastTransitInvalid), unitTemperature), 1)));
                // The MKT is computed from the activation energy, the valid transit count and the
                // stored sum. It passes through double to decimal, is converted to the configured
                // unit, and is rounded to one decimal place.
                statisticSensor.AddMKT(new SchemaDecimal(Math.Round(CommonHelper.Helper.ConvertMKTWithSourceUnitConfig((decimal)(double)CommonHelper.Helper.ComputeMKT(configStruct.u32MeanKineticEnergy, (statusStruct.u32NumberOfMeasValuesInLastTransit - statusStruct.u32NumberOfMeasValuesInLastTransitInvalid), statusStruct.fSumMeanKineticTemperature), unitTemperature), 1)));
				}
			}
			// The alarm handling section holds the global alarm state, transit-duration alarms,
			// and one sensor with its MKT alarms and zones.
			AlarmHandlingType alarmHandling = loggerData.NewAlarmHandling();
			loggerData.AddAlarmHandling(alarmHandling);

			// A YES state maps to Alarm and NO maps to NoAlarm. Any other alarm state becomes
			// NoTransit.
			alarmHandling.AddAlarmState(new AlarmStateType(AlarmStateType.GetEnumerationValue(
                (DataStruct.StatusData.eSTA_ALARM_STATE_t.eALARM_STATE_YES == statusStruct.eAlarmState)
                    ? (int)AlarmStateType.EnumValues.Alarm 
                    : (statusStruct.eAlarmState == DataStruct.StatusData.eSTA_ALARM_STATE_t.eALARM_STATE_NO)
                        ? (int)AlarmStateType.EnumValues.NoAlarm
                        : (int)AlarmStateType.EnumValues.NoTransit
                    )));
			// Bit 2 of u32AlarmMode switches on the transit duration alarm. The same bit controls
			// whether the maximum duration and its flag are written below.
			alarmHandling.AddAlarmOnTransitDuration(new AlarmOnTransitDurationType(AlarmOnTransitDurationType.GetEnumerationValue(((configStruct.u32AlarmMode & 2u) > 0)?(int)AlarmOnTransitDurationType.EnumValues.On:(int)AlarmOnTransitDurationType.EnumValues.Off)));

			if ((configStruct.u32AlarmMode & 2u) > 0)
			{
				// nur wenn die Alarmüberwachung aktviert ist
				alarmHandling.AddMaximumTransitDuration(new SchemaDuration(configStruct.timeAlarmMaxLogging.TimeSpan));
				alarmHandling.AddMaximumTransitDurationAlarmFlag(new MaximumTransitDurationAlarmFlagType(MaximumTransitDurationAlarmFlagType.GetEnumerationValue(
                    (DataStruct.StatusData.eSTA_ALARM_STATE_t.eALARM_STATE_YES == statusStruct.eAlarmFlagDuration)
                        ? (int)MaximumTransitDurationAlarmFlagType.EnumValues.Alarm 
                        : (int)MaximumTransitDurationAlarmFlagType.EnumValues.NoAlarm
                    )));
			}

			SensorType4 alarmHandlingSensor = alarmHandling.NewSensor();
			alarmHandling.AddSensor(alarmHandlingSensor);
			alarmHandlingSensor.Addid(new SchemaInt(1));
			// The mask 65529 (0xFFF9) ignores the bits valued 2 and 4. Mode 2 gives Off, mode 5
			// gives Zone because bit 1 is set, and mode 8 gives Battery.
			alarmHandlingSensor.AddAlarmMode(new AlarmModeType(AlarmModeType.GetEnumerationValue(
				((configStruct.u32AlarmMode & 65529u)==0)? (int)AlarmModeType.EnumValues.Off : (((configStruct.u32AlarmMode & 1u) > 0)?(int)AlarmModeType.EnumValues.Zone:(int)AlarmModeType.EnumValues.Battery)
				)));
			// Bit 4 of u32AlarmMode switches on MKT alarms. The same bit controls whether the
			// thresholds and flags below are written.
			alarmHandlingSensor.AddAlarmOnMKT(new AlarmOnMKTType(AlarmOnMKTType.GetEnumerationValue(((configStruct.u32AlarmMode & 4u) > 0)?(int)AlarmOnMKTType.EnumValues.On:(int)AlarmOnMKTType.EnumValues.Off)));
			// YES maps to On and NO maps to Off. Any other coupling value becomes
			// DifferentAlarmThreshold.
			alarmHandlingSensor.AddCoupledZone3and5(new CoupledZone3and5Type(CoupledZone3and5Type.GetEnumerationValue(
                (configStruct.eZoneCoupled == DataStruct.ConfigData.eCFG_ZONE_COUPLED_t.eZONE_COUPLED_YES)
                    ? (int)CoupledZone3and5Type.EnumValues.On
                    : (configStruct.eZoneCoupled == DataStruct.ConfigData.eCFG_ZONE_COUPLED_t.eZONE_COUPLED_NO)
                        ? (int)CoupledZone3and5Type.EnumValues.Off
                        : (int)CoupledZone3and5Type.EnumValues.DifferentAlarmThreshold
                    )));
			alarmHandlingSensor.AddDurationWithoutAlarm(new SchemaDuration(statusStruct.timeGoodZone.TimeSpan));
			if ((configStruct.u32AlarmMode & 4u) > 0)
			{
				alarmHandlingSensor.AddMKTUpperThresholdAlarmFlag(new MKTUpperThresholdAlarmFlagType(MKTUpperThresholdAlarmFlagType.GetEnumerationValue(
                    (DataStruct.StatusData.eSTA_ALARM_STATE_t.eALARM_STATE_YES == statusStruct.eAlarmFlagUpperMKT)
                        ? (int)MKTUpperThresholdAlarmFlagType.EnumValues.Alarm
                        : (int)MKTUpperThresholdAlarmFlagType.EnumValues.NoAlarm
                    )));
				alarmHandlingSensor.AddMKTLowerThresholdAlarmFlag(new MKTLowerThresholdAlarmFlagType(MKTLowerThresholdAlarmFlagType.GetEnumerationValue(
                    (DataStruct.StatusData.eSTA_ALARM_STATE_t.eALARM_STATE_YES == statusStruct.eAlarmFlagLowerMKT)
                        ? (int)MKTLowerThresholdAlarmFlagType.EnumValues.Alarm 
                        : (int)MKTLowerThresholdAlarmFlagType.EnumValues.NoAlarm
                    )));
				// The MKT thresholds are converted from raw config values into the configured unit
				// but, unlike the statistics, are not rounded.
				alarmHandlingSensor.AddMKTUpperThreshold(new SchemaDecimal(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(configStruct.u32AlarmUpperMKT, unitTemperature)));
				alarmHandlingSensor.AddMKTLowerThreshold(new SchemaDecimal(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(configStruct.u32AlarmLowerMKT, unitTemperature)));
			}


            FENRETOR.LiberoC.DataStruct.ConfigData.sCFG_PARAMETER_ALARM_ZONE_t configAlarmZone;
            // Seven zone configurations are written. The status arrays are indexed with the same
            // loop index as the configuration array, not with the zone id written to the XML.
            for (int u32Index = 0; u32Index < 7; u32Index++)
			{
                configAlarmZone = configStruct.sParameterAlarmZone[u32Index];

				ZoneType zone = alarmHandlingSensor.NewZone();
				alarmHandlingSensor.AddZone(zone);
				// The ids come out as 0, 1, 2, 3, 5, 6, 7, so loop index 4 becomes id 5 and no
				// zone gets id 4.
				zone.Addid(new SchemaInt(u32Index +((u32Index < 4)?0:1)));// Berücksichtigung der Zonenverschiebung

				// A zone counts as enabled only when its status is ENABLED and bit 1 of
				// u32AlarmMode is set.
				bool zoneEnabled = (FENRETOR.LiberoC.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED == configAlarmZone.eZoneStatus) && (0 < (configStruct.u32AlarmMode & 1u));
				
				// A zone that is not enabled becomes Off when its status is DISABLED or zone
				// alarms are off. Otherwise, with the bit set and any other status, it becomes
				// WillBeEnabled.
				zone.AddZoneEnabled(new ZoneEnabledType(ZoneEnabledType.GetEnumerationValue(
                    (zoneEnabled)
                        ? (int)ZoneEnabledType.EnumValues.On
                        : (configAlarmZone.eZoneStatus == DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED || (configStruct.u32AlarmMode & 1u) == 0) ? (int)ZoneEnabledType.EnumValues.Off:(int)ZoneEnabledType.EnumValues.WillBeEnabled
                    )));
				// Threshold, durations, counters and flags are written only for enabled zones. Off
				// and WillBeEnabled zones carry just their id and enabled state.
				if (zoneEnabled)
				{
                    zone.AddThreshold(new SchemaDecimal(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(configAlarmZone.u32MeasZoneTempLimit, unitTemperature)));
                    zone.AddAllowedDuration(new SchemaDuration(configAlarmZone.timeAllowed.TimeSpan));

					// uint.MaxValue marks unlimited violations. Then no AllowedViolations element
					// is written; otherwise the count is written next to a false flag.
					if (configAlarmZone.u32AllowedViolations == uint.MaxValue)
					{
						zone.AddUnlimitedViolationsAllowed(new SchemaBoolean(true));
					}
					else
					{
						zone.AddUnlimitedViolationsAllowed(new SchemaBoolean(false));
						zone.AddAllowedViolations(new SchemaInt((int)configAlarmZone.u32AllowedViolations));
					}
					
					// ALL_IN_ONE maps to AllInOne, and every other zone mode is written as
					// MaxTime.
					zone.AddZoneMode(new ZoneModeType(ZoneModeType.GetEnumerationValue(
                        (configAlarmZone.eZoneMode == DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_ALL_IN_ONE)
                            ? (int)ZoneModeType.EnumValues.AllInOne 
                            : (int)ZoneModeType.EnumValues.MaxTime
                        )));
					zone.AddDurationLastEvent(new SchemaDuration(statusStruct.aTimePerEvent[u32Index].TimeSpan));
					zone.AddDurationTotal(new SchemaDuration(statusStruct.aTimeTotal[u32Index].TimeSpan));
					zone.AddViolationCounter(new SchemaInt((int)statusStruct.au32NumberOfEvents[u32Index]));
					zone.AddAlarmFlag(new AlarmFlagType(AlarmFlagType.GetEnumerationValue(
                        (DataStruct.StatusData.eSTA_ALARM_STATE_t.eALARM_STATE_YES == statusStruct.aeAlarmFlag[u32Index])
                            ? (int)AlarmFlagType.EnumValues.Alarm 
                            : (int)AlarmFlagType.EnumValues.NoAlarm
                        )));
					
					// The alarm time is added only for zones whose own alarm flag is YES.
					if (DataStruct.StatusData.eSTA_ALARM_STATE_t.eALARM_STATE_YES == statusStruct.aeAlarmFlag[u32Index]) 
						zone.AddAlarmTime(new SchemaDateTime(statusStruct.aTimeAlarm[u32Index].DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
			
					zone.AddDurationLongestEvent(new SchemaDuration(statusStruct.aTimeLongestEvent[u32Index].TimeSpan));
				}
			}

			// The values section receives either the count alone, the count with XML data points,
			// or the count while the values are collected into a separate array.
			ValuesType values = loggerData.NewValues();
			loggerData.AddValues(values);

			ValuesListStructArray valuesStruct;
            // Outside 2012 PDF mode, logger type code 57103 gets a value count of 0 and an empty
            // sensor with id 1. No values are returned.
            if (_BIsPdf2012 == false
                && 57103 == informationStruct.u32LoggerType
                )
            {
                values.AddNumberOfValues(new SchemaInt(0));
                SensorType5 valueSensor = values.NewSensor();
                values.AddSensor(valueSensor);
                valueSensor.Addid(new SchemaInt(1));
                valuesStruct = null;
            }
            else
            {
                // The count comes from the status struct, not from adding up the group lengths.
                values.AddNumberOfValues(new SchemaInt((int)statusStruct.u32NumberOfMeasValues));
                if (typeof(ValuesListStructArray) == valueReturnType)
                {
                    // bei Original Daten bzw. bei pdf Files mit Daten wird das Array geholt
                    valuesStruct = new ValuesListStructArray(statusStruct.u32NumberOfMeasValues, 1);
                    uint u32ValueIndex = 0;
                    // Groups are walked in order. u32ValueIndex holds the number of values already
                    // taken, so sequence numbers continue across groups.
                    foreach (FENRETOR.LiberoC.DataStruct.MeasurmentData.MeasurmentStruct structMeasurmentGroup in measurementStruct)
                    {
                        uint u32MeasIndex = 0;
                        for (u32MeasIndex = 0; u32MeasIndex < structMeasurmentGroup.u16Len; u32MeasIndex++)
                        {
                            MeasurementValue structValue = new MeasurementValue();

                            // Sequence numbers start at 1. For groups of 3 and 2 values, the
                            // numbers are 1 to 3 and then 4 to 5.
                            structValue.Sequence = u32ValueIndex + u32MeasIndex + 1;
                            structValue.Channel = 1;
                            structValue.Value = (float)CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(structMeasurmentGroup.aData[u32MeasIndex].u16TempInK, unitTemperature);
                            // Each value's time is its group start plus index times the group
                            // interval. With a 300-second interval, index 2 lies 600 seconds after
                            // the start.
                            structValue.Time = structMeasurmentGroup.timeStart.DateTime.AddSeconds(u32MeasIndex * structMeasurmentGroup.timeInterval.TimeSpan.TotalSeconds);
                            structValue.Transit = structMeasurmentGroup.aData[u32MeasIndex].bTransitFlag;
                            structValue.Alarm = structMeasurmentGroup.aData[u32MeasIndex].bAlarmFlag;
                            // A flagged value at or above the SE threshold becomes SE, and one at
                            // or below the NC threshold becomes NC. Anything between, and every
                            // unflagged value, is OK. Both sides are divided by 10, so the
                            // comparison matches a comparison of the raw numbers.
                            structValue.State = (structMeasurmentGroup.aData[u32MeasIndex].bOutOfRangeFlag)
                                ? (decimal)structMeasurmentGroup.aData[u32MeasIndex].u16TempInK / 10 >= (decimal)configStruct.u32MeasValueAboveIsSensorErrorSE / 10
                                    ? ValueStatus.SE
                                    : (decimal)structMeasurmentGroup.aData[u32MeasIndex].u16TempInK / 10 <= (decimal)configStruct.u32MeasValueBelowIsNotConnectedNC / 10 ? ValueStatus.NC : ValueStatus.OK
                                : ValueStatus.OK;
                            valuesStruct.Add(structValue);
                        }
                        // After the loop, u32MeasIndex equals the group's u16Len, so the offset
                        // grows by exactly that group's length.
                        u32ValueIndex += u32MeasIndex;
                    }
                }
                else
                {
                    // In XML mode, each measurement becomes a DataPoint under one sensor with id
                    // 1. The ids, times and offsets are computed as in the array branch.
                    SensorType5 valueSensor = values.NewSensor();
                    values.AddSensor(valueSensor);
                    valueSensor.Addid(new SchemaInt(1));
                    int pointIndex = 0;
                    foreach (FENRETOR.LiberoC.DataStruct.MeasurmentData.MeasurmentStruct structMeasurmentGroup in measurementStruct)
                    {
                        int measIndex = 0;
                        for (measIndex = 0; measIndex < structMeasurmentGroup.u16Len; measIndex++)
                        {
                            DataPointType dataPoint = valueSensor.NewDataPoint();
                            valueSensor.AddDataPoint(dataPoint);
                            dataPoint.Addid(new SchemaInt(pointIndex + measIndex + 1));
                            dataPoint.Addtime(new SchemaDateTime(structMeasurmentGroup.timeStart.DateTime.AddSeconds(measIndex * structMeasurmentGroup.timeInterval.TimeSpan.TotalSeconds)));
                            dataPoint.Addalarm(new alarmType(alarmType.GetEnumerationValue(
                                (structMeasurmentGroup.aData[measIndex].bAlarmFlag)
                                    ? (int)alarmType.EnumValues.Alarm
                                    : (int)alarmType.EnumValues.NoAlarm
                                )));
                            dataPoint.Addtransit(new transitType(transitType.GetEnumerationValue(
                                (structMeasurmentGroup.aData[measIndex].bTransitFlag)
                                    ? (int)transitType.EnumValues.Transit
                                    : (int)transitType.EnumValues.NoTransit
                                )));
                            // Here the state compares with exact equality. A flagged value equal
                            // to the SE threshold gives SE, one equal to the NC threshold gives
                            // NC, and any other flagged value gives OutOfRange.
                            dataPoint.Addstate(new stateType(stateType.GetEnumerationValue(
                                (structMeasurmentGroup.aData[measIndex].bOutOfRangeFlag)
                                    ? (decimal)structMeasurmentGroup.aData[measIndex].u16TempInK / 10 == (decimal)configStruct.u32MeasValueAboveIsSensorErrorSE / 10
                                        ? (int)stateType.EnumValues.SE
                                        : (decimal)structMeasurmentGroup.aData[measIndex].u16TempInK / 10 == (decimal)configStruct.u32MeasValueBelowIsNotConnectedNC / 10
                                            ? (int)stateType.EnumValues.NC
                                            : (int)stateType.EnumValues.OutOfRange
                                    : (int)stateType.EnumValues.OK
                                )));
                            // The point value is the converted temperature rounded to one decimal
                            // place.
                            dataPoint.Value = new SchemaDecimal(Math.Round(CommonHelper.Helper.ConvertValueWithSourceUnitConfigResultUint(structMeasurmentGroup.aData[measIndex].u16TempInK, unitTemperature), 1));
                        }
                        pointIndex += measIndex;
                    }
                    valuesStruct = null;
                }
            }

			CalibrationType calibration = loggerData.NewCalibration();
			loggerData.AddCalibration(calibration);
			// The calibration state is always written as Invalid.
			calibration.AddCalibrationState(new CalibrationStateType(CalibrationStateType.GetEnumerationValue((int)CalibrationStateType.EnumValues.Invalid)));
			// The LiberoC block is written only in 2012 PDF mode. It holds the error log, error
			// flags, internal status, DST rules and factory test results.
			if (_BIsPdf2012)
			{
				LiberoCType liberoCType = loggerData.NewLiberoC();
				loggerData.AddLiberoC(liberoCType);

				ErrorFlagsType2 errorFlags = liberoCType.NewErrorFlags();
				liberoCType.AddErrorFlags(errorFlags);

				foreach (FENRETOR.LiberoC.DataStruct.ErrorData.sERR_Frame_t structErrorFrame in errorStruct.asErrorLog)
				{
					// The error log is read as a packed list. The first entry with a zero count
					// ends it, so no later entries are written even if they are non-zero.
					if (structErrorFrame.u8ErrorCnt <= 0)
						break;
					BufferType buffer = errorFlags.NewBuffer();
					errorFlags.AddBuffer(buffer);
					buffer.AddTimeOfFirstError(new SchemaDateTime(structErrorFrame.firstTime.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
					buffer.AddErrorID(new SchemaInt(structErrorFrame.u8ErrorId));
					buffer.AddErrorFrequency(new SchemaInt(structErrorFrame.u8ErrorCnt));
					buffer.AddErrorData(new SchemaInt(structErrorFrame.u16ErrorData));		
				}
                // One Flags element is written for each error flag word, with ids starting at 0.
                // In this they differ from the 1-based ids used elsewhere.
                for (byte u8Index = 0; u8Index < errorStruct.au32ErrorFlags.Length; u8Index++)
                {
                    FlagsType flags = errorFlags.NewFlags();
                    errorFlags.AddFlags(flags);
                    flags.Addid(new SchemaInt(u8Index));
                    flags.Value = new SchemaInt((int)errorStruct.au32ErrorFlags[u8Index]);
                }
				InternalStatusType2 internalStatus = liberoCType.NewInternalStatus();
				liberoCType.AddInternalStatus(internalStatus);
				internalStatus.AddNumberOfInvalidValues(new SchemaInt((int)statusStruct.u32NumberOfMeasValuesInvalid));
				internalStatus.AddNumberOfInvalidValuesInLastTransitArrived(new SchemaInt((int)statusStruct.u32NumberOfMeasValuesInLastTransitInvalid));
				internalStatus.AddNumberOfTransitValues(new SchemaInt((int)statusStruct.u32NumberOfMeasValuesInLastTransit));
				internalStatus.AddCurrentTime(new SchemaDateTime(statusStruct.timeCurrent.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
				internalStatus.AddLastValueTime(new SchemaDateTime(statusStruct.timeLastMeasValue.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
                // Each of the six known operating states maps to its own value. Any other state is
                // written as NA.
                internalStatus.AddOperationMode(new OperationModeType2(OperationModeType2.GetEnumerationValue(
                    (statusStruct.eOpState == DataStruct.StatusData.eSTA_OP_STATE_t.eOP_STATE_STANDBY)
                        ? (int)OperationModeType2.EnumValues.Standby
                        : (statusStruct.eOpState == DataStruct.StatusData.eSTA_OP_STATE_t.eOP_STATE_START)
                            ? (int)OperationModeType2.EnumValues.Start
                            : (statusStruct.eOpState == DataStruct.StatusData.eSTA_OP_STATE_t.eOP_STATE_CONFIG)
                                ? (int)OperationModeType2.EnumValues.Config
                                : (statusStruct.eOpState == DataStruct.StatusData.eSTA_OP_STATE_t.eOP_STATE_LOG)
                                    ? (int)OperationModeType2.EnumValues.Log
                                    : (statusStruct.eOpState == DataStruct.StatusData.eSTA_OP_STATE_t.eOP_STATE_STOP)
                                        ? (int)OperationModeType2.EnumValues.Stop
                                        : (statusStruct.eOpState == DataStruct.StatusData.eSTA_OP_STATE_t.eOP_STATE_PDF)
                                            ? (int)OperationModeType2.EnumValues.Pdf
                                            : (int)OperationModeType2.EnumValues.NA
                )));
				// The DST offset is written raw. Start and end rules follow as occurrence,
				// weekday, month, hour and minute.
				internalStatus.AddDSTOffset(new SchemaInt(configStruct.i32TimeOffsetDST));
				DSTTrigger dstTrigger = internalStatus.NewDSTStart();
				internalStatus.AddDSTStart(dstTrigger);
				dstTrigger.AddOccurrence(new SchemaInt((int)configStruct.sDSTstart.u8Occur));
				dstTrigger.AddWeekDay(new SchemaInt((int)configStruct.sDSTstart.u4Wday));
				dstTrigger.AddMonth(new SchemaInt((int)configStruct.sDSTstart.u4Month));
				dstTrigger.AddHour(new SchemaInt((int)configStruct.sDSTstart.u8Hour));
				dstTrigger.AddMinute(new SchemaInt((int)configStruct.sDSTstart.u8Minute));

				dstTrigger = internalStatus.NewDSTEnd();
				internalStatus.AddDSTEnd(dstTrigger);
				dstTrigger.AddOccurrence(new SchemaInt((int)configStruct.sDSTend.u8Occur));
				dstTrigger.AddWeekDay(new SchemaInt((int)configStruct.sDSTend.u4Wday));
				dstTrigger.AddMonth(new SchemaInt((int)configStruct.sDSTend.u4Month));
				dstTrigger.AddHour(new SchemaInt((int)configStruct.sDSTend.u8Hour));
				dstTrigger.AddMinute(new SchemaInt((int)configStruct.sDSTend.u8Minute));
                
                FactoryTestType factoryTest = liberoCType.NewFactoryTest();
				liberoCType.AddFactoryTest(factoryTest);
				// Only eTST_PASSED maps to Passed. Every other test status becomes NotPassed.
				factoryTest.AddDate(new SchemaDateTime(testStruct.timeTest.DateTime.AddSeconds(statusStruct.i32TimeOffsetUTC)));
				factoryTest.AddStatus(new StatusType(StatusType.GetEnumerationValue((testStruct.eStatus == DataStruct.TestData.eTST_STATUS_t.eTST_PASSED)?(int)StatusType.EnumValues.Passed:(int)StatusType.EnumValues.NotPassed)));
				factoryTest.AddResultFlags(new SchemaInt((int)testStruct.u32TestResult));

				// The two temperature and two voltage calibration points get ids 1 and 2 and are
				// written as raw values without unit conversion.
				CalibrationTemperatureType temp = factoryTest.NewCalibrationTemperature();
				factoryTest.AddCalibrationTemperature(temp);
				temp.Addid(new SchemaInt(1));
                temp.Value = new SchemaDecimal((decimal)testStruct.u32TemperatureCal1);

				temp = factoryTest.NewCalibrationTemperature();
				factoryTest.AddCalibrationTemperature(temp);
				temp.Addid(new SchemaInt(2));
                temp.Value = new SchemaDecimal((decimal)testStruct.u32TemperatureCal2);

				CalibrationVoltageType voltageValue = factoryTest.NewCalibrationVoltage();
				factoryTest.AddCalibrationVoltage(voltageValue);
				voltageValue.Addid(new SchemaInt(1));
                voltageValue.Value = new SchemaDecimal((decimal)testStruct.u32VoltageCal1);

				voltageValue = factoryTest.NewCalibrationVoltage();
				factoryTest.AddCalibrationVoltage(voltageValue);
				voltageValue.Addid(new SchemaInt(2));
                voltageValue.Value = new SchemaDecimal((decimal)testStruct.u32VoltageCal2);

				factoryTest.AddCrystal32kHz(new SchemaInt((int)testStruct.u32Frequency32kHz));
				factoryTest.AddCrystal8MHz(new SchemaInt((int)testStruct.u32Frequency8MHz));
				factoryTest.AddStandbyCurrent(new SchemaInt((int)testStruct.u32CurrentQuiescent));			
				factoryTest.AddLCDTestTime(new SchemaInt((int)testStruct.timeLCDsegmentTest));

				factoryTest.AddBatteryLowerLimit(new SchemaInt((int)testStruct.u32PlausibilityBatMin));
				factoryTest.AddBatteryUpperLimit(new SchemaInt((int)testStruct.u32PlausibilityBatMax));
				factoryTest.AddBatteryValue(new SchemaInt((int)testStruct.u32PlausibilityBat));

				factoryTest.AddNtcLowerLimit(new SchemaInt((int)testStruct.u32PlausibilityNTCmin));
				factoryTest.AddNtcUpperLimit(new SchemaInt((int)testStruct.u32PlausibilityNTCmax));
				factoryTest.AddNtcValue(new SchemaInt((int)testStruct.u32PlausibilityNTC));
			}

			// The check runs only when a password is configured. The SHA-1 of its UTF-8 bytes must
			// match pwdPdfOriginalData. Array.ConvertAll with an identity delegate copies the
			// stored bytes into a new byte array for the comparison.
			if ((string.IsNullOrEmpty(_PdfOriginalDataPassword) == false) 
                && (CommonHelper.CompareByteArrays(
                        SHA1Hash.ComputeHash(Encoding.UTF8.GetBytes(_PdfOriginalDataPassword)),
                        Array.ConvertAll<byte,byte>(configStruct.pwdPdfOriginalData, delegate(byte value) { return value; })) == false)
               )
			{
				// On a mismatch, the document built above is discarded. The result carries
				// InvalidPassword, empty XML and no values, and FileContentOK and OriginalDataOK
				// keep their defaults.
				Result invalidResult = new Result();
				invalidResult.Status = ConverterStatus.InvalidPassword;
				invalidResult.XML = string.Empty;
				invalidResult.Values = null;
				return invalidResult;
			}

			Result ret = new Result();
			ret.Status = ConverterStatus.OK;
			// The tree is serialized only on success. Values holds the array from the values
			// section, or null when XML data points or the empty sensor were written.
			ret.XML = doc.SaveToString(loggerData);
			ret.Values = valuesStruct;
			ret.FileContentOK = fileContentOK;
			ret.OriginalDataOK = originalDataOK;
			return ret;
		}
	}
}
