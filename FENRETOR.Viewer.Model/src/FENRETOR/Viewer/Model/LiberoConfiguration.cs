/*
 * Holds an instrument's configuration parsed from XML and exposes it through read-only properties.
 * The constructor sets every field to an Unknown, zero, empty or null default through
 * ResetDefaults. ReadFromXml then overwrites the fields from the children of the first Mode
 * element, passing each text value through a fixed switch into a model enum and throwing
 * InvalidOperationException on any text the switch does not list. Each SensorSetup element becomes
 * a ConfigurationSensor, which parses its own id, property and zoom settings, and GetSensorByID
 * searches the resulting list. Three further settings are read only when the InstrumentInfo model
 * and firmware version pass a check; otherwise they keep whatever values they had before the call.
 */
using FENRETOR.Viewer.Common;
using System;
using System.Collections.Generic;
using System.Xml;
namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Outside code can only read this state. Only the internal ResetDefaults and ReadFromXml
    /// change it, and neither takes a lock.
    /// </summary>
    public class LiberoConfiguration : IConfiguration
	{
        private TimeSpan logInterval;
        private LogModeEnum logMode;
        private InspectionRangeEnum inspectionRange;
        private StartModeEnum startMode;
        private TimeSpan startDelay;
        private StartDelayModeEnum startDelayMode;
        private InitialTransitStateEnum initialTransitState;
        private ButtonModeEnum buttonMode;
        private DisplayModeEnum displayMode;
        private TimeSpan timeZone;
        private bool daylightSaving;
        /// <summary>
        /// ReadFromXml replaces this with a new list, so sensors from an earlier read are dropped
        /// rather than added to.
        /// </summary>
        private List<IConfigurationSensor> configurationSensorList;

        private TemperatureUnitEnum temperatureUnit;
        private DecimalSeparatorEnum decimalSeparator;
        private DateFormatEnum dateFormat;
        private TimeFormatEnum timeFormat;
        private string language;
        private PDFCustomizingEnum pdfCustomizing;
        private ShowProfileIdonLCDEnum? showProfileIdOnLCD;
        /// <summary>
        /// Nullable like its neighbours, but ResetDefaults gives showProfileIdOnLCD and
        /// alarmPrefixToFilename an Unknown value, while this one stays null until a qualifying
        /// instrument is read.
        /// </summary>
        private uint? mktActivationEnergy;
        private AlarmPrefixToFilenameEnum? alarmPrefixToFilename;
        private string lastConfigurationBy;
        /// <summary>
        /// DateTime.MinValue after ResetDefaults, and it stays so when the XML has no
        /// LastConfigurationTime element.
        /// </summary>
        private DateTime lastConfigurationTime;

        /// <summary>
        /// Only defaults are set here; instrument values arrive when ReadFromXml runs.
        /// </summary>
        public LiberoConfiguration()
        {
            this.ResetDefaults();
        }

        public TimeSpan LogInterval
        {
            get { return this.logInterval; }
        }

        public LogModeEnum LogMode
        {
            get { return this.logMode; }
        }

        public InspectionRangeEnum InspectionRange
        {
            get { return this.inspectionRange; }
        }

        public StartModeEnum StartMode
        {
            get { return this.startMode; }
        }

        public TimeSpan StartDelay
        {
            get { return this.startDelay; }
        }

        public StartDelayModeEnum StartDelayMode
        {
            get { return this.startDelayMode; }
        }

        public InitialTransitStateEnum InitialTransitState
        {
            get { return this.initialTransitState; }
        }

        public ButtonModeEnum ButtonMode
        {
            get { return this.buttonMode; }
        }

        public DisplayModeEnum DisplayMode
        {
            get { return this.displayMode; }
        }

        public TimeSpan TimeZone
        {
            get { return this.timeZone; }
        }

        public bool DaylightSaving
        {
            get { return this.daylightSaving; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that adds or removes items changes what
        /// GetSensorByID searches.
        /// </summary>
        public List<IConfigurationSensor> ConfigurationSensorList
        {
            get { return this.configurationSensorList; }
        }

        public TemperatureUnitEnum TemperatureUnit
        {
            get { return this.temperatureUnit; }
        }

        public DecimalSeparatorEnum DecimalSeparator
        {
            get { return this.decimalSeparator; }
        }

        public DateFormatEnum DateFormat
        {
            get { return this.dateFormat; }
        }

        public TimeFormatEnum TimeFormat
        {
            get { return this.timeFormat; }
        }

        public string Language
        {
            get { return this.language; }
        }

        public PDFCustomizingEnum PDFCustomizing
        {
            get { return this.pdfCustomizing; }
        }

        public ShowProfileIdonLCDEnum? ShowProfileIdOnLCD
        {
            get { return this.showProfileIdOnLCD; }
        }

        public uint? MKTActivationEnergy
        {
            get { return this.mktActivationEnergy; }
        }

        public AlarmPrefixToFilenameEnum? AlarmPrefixToFilename
        {
            get { return this.alarmPrefixToFilename; }
        }

        public string LastConfigurationBy
        {
            get { return this.lastConfigurationBy; }
        }

        public DateTime LastConfigurationTime
        {
            get { return this.lastConfigurationTime; }
        }

        /// <summary>
        /// ReadFromXml does not call this. A caller that rereads an instance and wants the
        /// version-gated fields and LastConfigurationTime cleared must call it first.
        /// </summary>
        internal void ResetDefaults()
        {
            this.logInterval = TimeSpan.Zero;
            this.logMode = LogModeEnum.Unknown;
            this.inspectionRange = InspectionRangeEnum.Unknown;
            this.startMode = StartModeEnum.Unknown;
            this.startDelay = TimeSpan.Zero;
            this.startDelayMode = StartDelayModeEnum.Unknown;
            this.initialTransitState = InitialTransitStateEnum.Unknown;
            this.buttonMode = ButtonModeEnum.Unknown;
            this.displayMode = DisplayModeEnum.Unknown;
            this.timeZone = TimeSpan.Zero;
            this.daylightSaving = false;
            this.configurationSensorList = null;

            this.temperatureUnit = TemperatureUnitEnum.Unknown;
            this.decimalSeparator = DecimalSeparatorEnum.Unknown;
            this.dateFormat = DateFormatEnum.Unknown;
            this.timeFormat = TimeFormatEnum.Unknown;
            this.language = string.Empty;
            this.pdfCustomizing = PDFCustomizingEnum.Unknown;
            this.showProfileIdOnLCD = ShowProfileIdonLCDEnum.Unknown;
            this.mktActivationEnergy = null;
            this.alarmPrefixToFilename = AlarmPrefixToFilenameEnum.Unknown;
            this.lastConfigurationBy = string.Empty;
            this.lastConfigurationTime = DateTime.MinValue;

            // Replaces the null set above, so after a reset the sensor list is empty but not null
            // and GetSensorByID can iterate it.
            configurationSensorList = new List<IConfigurationSensor>();
        }

        /// <summary>
        /// The root must have Mode and InstrumentInfo children, and Mode must have each element
        /// read below. XmlNodeList's indexer returns null past the end, so a missing element throws
        /// NullReferenceException at InnerText; only LastConfigurationTime is optional. Fields are
        /// assigned in order, so an exception partway through leaves the earlier fields already
        /// overwritten.
        /// </summary>
        internal void ReadFromXml(XmlElement rootXMLnode)
        {
            // A bare name in SelectNodes matches direct children only, and [0] takes the first in
            // document order, so any later Mode elements are ignored.
            XmlNode modeXML = rootXMLnode.SelectNodes("Mode")[0];

            XmlNode logIntervalXML = modeXML.SelectNodes("LogInterval")[0];
            // XmlConvert.ToTimeSpan expects an XSD duration: PT5M gives five minutes, while
            // 00:05:00 throws FormatException.
            this.logInterval = XmlConvert.ToTimeSpan(logIntervalXML.InnerText);

            XmlNode logModeXML = modeXML.SelectNodes("LogMode")[0];
            // The comparison is exact and case-sensitive. N/A maps to Unknown, and any other
            // unlisted text, including an empty element, throws. Every enum switch below follows
            // this pattern.
            switch (logModeXML.InnerText)
            {
                case "Ring": this.logMode = LogModeEnum.Loop; break;
                case "Memory": this.logMode = LogModeEnum.StartStop; break;
                case "N/A": this.logMode = LogModeEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode inspectionRangeXML = modeXML.SelectNodes("InspectionRange")[0];
            switch (inspectionRangeXML.InnerText)
            {
                case "Whole": this.inspectionRange = InspectionRangeEnum.AllData; break;
                case "Remaining": this.inspectionRange = InspectionRangeEnum.LastTransitArrived; break;
                case "AfterStop": this.inspectionRange = InspectionRangeEnum.LastTransitArrivedAllGraphics; break;
                case "N/A": this.inspectionRange = InspectionRangeEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode startModeXML = modeXML.SelectNodes("StartMode")[0];
            switch (startModeXML.InnerText)
            {
                case "AutoStart": this.startMode = StartModeEnum.Immediately; break;
                // The XML value "Stopped" maps to StartModeEnum.AfterKeyPressed, not to a member named
                // Stopped.
                case "Stopped": this.startMode = StartModeEnum.AfterKeyPressed; break;
                case "N/A": this.startMode = StartModeEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode startDelayXML = modeXML.SelectNodes("StartDelay")[0];
            this.startDelay = XmlConvert.ToTimeSpan(startDelayXML.InnerText);

            // Each XML text is paired with a member by this table alone, not by matching
            // spellings, so a new value needs its own case here.
            XmlNode startDelayModeXML = modeXML.SelectNodes("StartDelayMode")[0];
            switch (startDelayModeXML.InnerText)
            {
                case "BluetoothConnection": this.startDelayMode = StartDelayModeEnum.Both; break;
                case "ButtonAction": this.startDelayMode = StartDelayModeEnum.Transit; break;
                case "TimeDelay": this.startDelayMode = StartDelayModeEnum.Start; break;
                case "NoDelay": this.startDelayMode = StartDelayModeEnum.None; break;
                case "N/A": this.startDelayMode = StartDelayModeEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode initialTransitStateXML = modeXML.SelectNodes("InitialTransitState")[0];
            switch (initialTransitStateXML.InnerText)
            {
                case "Running": this.initialTransitState = InitialTransitStateEnum.Transit; break;
                case "Stopped": this.initialTransitState = InitialTransitStateEnum.Arrived; break;
                case "N/A": this.initialTransitState = InitialTransitStateEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode buttonModeXML = modeXML.SelectNodes("ButtonMode")[0];
            switch (buttonModeXML.InnerText)
            {
                case "NoButton": this.buttonMode = ButtonModeEnum.Disabled; break;
                case "OnlyOn": this.buttonMode = ButtonModeEnum.TransitArrivedOnce; break;
                case "OnlyOff": this.buttonMode = ButtonModeEnum.TransitArrivedNoStatistics; break;
                case "OnAndOff": this.buttonMode = ButtonModeEnum.FullFunctionality; break;
                case "LongPressOn": this.buttonMode = ButtonModeEnum.TransitArrivedOnceNoStatistics; break;
                case "LongPressOff": this.buttonMode = ButtonModeEnum.StatisticsOnly; break;
                case "N/A": this.buttonMode = ButtonModeEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode displayModeXML = modeXML.SelectNodes("DisplayMode")[0];
            switch (displayModeXML.InnerText)
            {
                case "InspectionTime": this.displayMode = DisplayModeEnum.ShowValue; break;
                case "TimeDelayMaterialNumberAndAlarmLog": this.displayMode = DisplayModeEnum.DontShowValue; break;
                case "InspectionTimeAndDate": this.displayMode = DisplayModeEnum.DontShowValueInArrived; break;
                case "N/A": this.displayMode = DisplayModeEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode timeZoneXML = modeXML.SelectNodes("TimeZone")[0];
            // Also an XSD duration, which may carry a sign: -PT5H gives minus five hours.
            this.timeZone = XmlConvert.ToTimeSpan(timeZoneXML.InnerText);

            XmlNode daylightSavingXML = modeXML.SelectNodes("DaylightSaving")[0];
            // Only the exact text Enabled gives true. Disabled, N/A, empty text or other casing
            // all give false, so unlike the enum fields this one never throws on unknown text.
            if (daylightSavingXML.InnerText == "Enabled")
                this.daylightSaving = true;
            else
                this.daylightSaving = false;

            // All SensorSetup children of Mode are taken in document order, and none gives an
            // empty list. If one sensor's parse throws, the whole read stops with the earlier
            // fields already set.
            XmlNodeList sensorSetupXMLlist = modeXML.SelectNodes("SensorSetup");
            this.configurationSensorList = new List<IConfigurationSensor>();
            foreach (XmlNode sensorSetupXML in sensorSetupXMLlist)
            {
                IConfigurationSensor configurationSensor = new ConfigurationSensor(sensorSetupXML);
                this.configurationSensorList.Add(configurationSensor);
            }

            XmlNode temperatureUnitXML = modeXML.SelectNodes("TemperatureUnit")[0];
            switch (temperatureUnitXML.InnerText)
            {
                case "Celsius": this.temperatureUnit = TemperatureUnitEnum.Celsius; break;
                case "Fahrenheit": this.temperatureUnit = TemperatureUnitEnum.Fahrenheit; break;
                case "N/A": this.temperatureUnit = TemperatureUnitEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode decimalSeparatorXML = modeXML.SelectNodes("DecimalSeparator")[0];
            switch (decimalSeparatorXML.InnerText)
            {
                case "Comma": this.decimalSeparator = DecimalSeparatorEnum.Comma; break;
                case "Point": this.decimalSeparator = DecimalSeparatorEnum.Point; break;
                case "N/A": this.decimalSeparator = DecimalSeparatorEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            // As with the other switches, the member chosen comes from this table only, so a new
            // format text needs its own case.
            XmlNode dateFormatXML = modeXML.SelectNodes("DateFormat")[0];
            switch (dateFormatXML.InnerText)
            {
                case "MMDDYY": this.dateFormat = DateFormatEnum.SlashMMMDDYYYY; break;
                case "MMDDYYYY": this.dateFormat = DateFormatEnum.SlashMMDDYYYY; break;
                case "DDMMYY": this.dateFormat = DateFormatEnum.SlashDDMMYYYY; break;
                case "DDMMYYYY": this.dateFormat = DateFormatEnum.PeriodDDMMYYYY; break;
                case "YYMMDD": this.dateFormat = DateFormatEnum.PeriodDDMMMYYYY; break;
                case "YYYYMMDD": this.dateFormat = DateFormatEnum.DashYYYYMMDD; break;
                case "N/A": this.dateFormat = DateFormatEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode timeFormatXML = modeXML.SelectNodes("TimeFormat")[0];
            switch (timeFormatXML.InnerText)
            {
                case "HHMM": this.timeFormat = TimeFormatEnum.Hours12; break;
                case "HHMMSS": this.timeFormat = TimeFormatEnum.Hours24; break;
                case "N/A": this.timeFormat = TimeFormatEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            // Copied as is, without validation; an empty element gives an empty string.
            XmlNode languageXML = modeXML.SelectNodes("Language")[0];
            this.language = languageXML.InnerText;

            XmlNode pdfCustomizingXML = modeXML.SelectNodes("PdfCustomizing")[0];
            switch (pdfCustomizingXML.InnerText)
            {
                case "OnLayout": this.pdfCustomizing = PDFCustomizingEnum.CompleteReport; break;
                case "OnUpperPanel": this.pdfCustomizing = PDFCustomizingEnum.HideAlarmConditions; break;
                case "OnThreeProbesAlarmsView": this.pdfCustomizing = PDFCustomizingEnum.HideAlarmConditionsAlarmStatus; break;
                // Labels may contain spaces, and the element text must match exactly, spaces
                // included.
                case "MKT RKI": this.pdfCustomizing = PDFCustomizingEnum.HideAlarmConditionsAlarmStatusLoggingResults; break;
                case "MKT Schweiz": this.pdfCustomizing = PDFCustomizingEnum.LiberoC; break;
                case "N/A": this.pdfCustomizing = PDFCustomizingEnum.Unknown; break;
                default: throw new InvalidOperationException("Inconsistant internal Data");
            }

            XmlNode lastConfigurationByXML = modeXML.SelectNodes("LastConfigurationBy")[0];
            // Copied as is, like Language.
            this.lastConfigurationBy = lastConfigurationByXML.InnerText;

            XmlNode lastConfigurationTimeXML = modeXML.SelectNodes("LastConfigurationTime")[0];
            // The only element checked for absence; when it is missing, lastConfigurationTime
            // keeps its earlier value.
            if (lastConfigurationTimeXML != null)
                this.lastConfigurationTime = XmlConvert.ToDateTime(lastConfigurationTimeXML.InnerText, XmlDateTimeSerializationMode.Unspecified);

            //Model Version dependent parsing
            XmlElement instrumentInfoelement = rootXMLnode.SelectNodes("InstrumentInfo")[0] as XmlElement;
            // InstrumentInfo is read from the root, not from Mode. If it or Model is missing, the
            // next access throws NullReferenceException. Model must be plain integer text for
            // XmlConvert.ToInt32.
            XmlNode modelXML = instrumentInfoelement.SelectNodes("Model")[0];
            int modelId = XmlConvert.ToInt32(modelXML.InnerText);

            XmlNode firmwareVersionXML = instrumentInfoelement.SelectNodes("FirmwareVersion")[0];
            // Splits on every dot, so 1.22.3 gives three parts, of which only the first two are
            // used below.
            string[] versionParts = firmwareVersionXML.InnerText.Split('.');

            int majorV = 0;
            int minorV = 0;
            // Version numbers are parsed only for model 57000; for every other model majorV and
            // minorV stay 0, so the check below lets them through only via the 57100 test. For
            // 57000 the firmware text needs at least two numeric parts: 1 alone throws
            // IndexOutOfRangeException and 1.2a throws FormatException.
            if (modelId == 57000)
            {
                majorV = XmlConvert.ToInt32(versionParts[0]);
                minorV = XmlConvert.ToInt32(versionParts[1]);
            }

            // Parts compare as integers, not text. 1.22 gives minor 22 and qualifies; 1.21 and 1.5
            // (minor 5) do not; 2.0 qualifies through majorV > 1; model 57100 qualifies whatever
            // its firmware text. When the check fails, the three fields below are left untouched.
            if (modelId == 57100 || (majorV == 1 && minorV > 21) || majorV > 1)
            {
                XmlNode showProfileIdOnLCDXML = modeXML.SelectNodes("ShowProfileIdOnLCD")[0];
                switch (showProfileIdOnLCDXML.InnerText)
                {
                    case "N/A": this.showProfileIdOnLCD = ShowProfileIdonLCDEnum.Unknown; break;
                    case "Enabled": this.showProfileIdOnLCD = ShowProfileIdonLCDEnum.Yes; break;
                    case "Disabled": this.showProfileIdOnLCD = ShowProfileIdonLCDEnum.No; break;
                    default: throw new InvalidOperationException("Inconsistant internal Data");
                }

                XmlNode mktActivationEnergyXML = modeXML.SelectNodes("MKTActivationEnergy")[0];
                // Must be unsigned integer text. N/A or a decimal throws FormatException and a
                // negative number throws OverflowException, unlike the switches, which accept N/A.
                this.mktActivationEnergy = XmlConvert.ToUInt32(mktActivationEnergyXML.InnerText);

                XmlNode alarmPrefixToFilenameXML = modeXML.SelectNodes("AlarmPrefixToFilename")[0];
                switch (alarmPrefixToFilenameXML.InnerText)
                {
                    case "N/A": this.alarmPrefixToFilename = AlarmPrefixToFilenameEnum.Unknown; break;
                    case "Enabled": this.alarmPrefixToFilename = AlarmPrefixToFilenameEnum.Yes; break;
                    case "Disabled": this.alarmPrefixToFilename = AlarmPrefixToFilenameEnum.No; break;
                    default: throw new InvalidOperationException("Inconsistant internal Data");
                }
            }
        }

        /// <summary>
        /// Linear scan in list order, which is the SensorSetup document order, so with duplicate
        /// IDs the first match wins.
        /// </summary>
        public IConfigurationSensor GetSensorByID(uint sensorID)
        {
            foreach (var sensor in this.configurationSensorList)
            {
                if (sensor.ID == sensorID)
                    return sensor;
            }

            // Reached when no sensor matches, including when ReadFromXml has not run and the list
            // is empty.
            return null;
        }
	}
}

/// <summary>
/// One sensor's setup, filled entirely by its constructor from a SensorSetup node. Its properties
/// are read-only from outside.
/// </summary>
internal class ConfigurationSensor : IConfigurationSensor
{
    private uint sensorID;
    private PropertyEnum property;
    private ZoomModeEnum zoomMode;
    /// <summary>
    /// Both limits stay null unless the zoom mode is Preset, so null here means the setup gave no
    /// preset range.
    /// </summary>
    private double? zoomUpperLimit;
    private double? zoomLowerLimit;

    public ConfigurationSensor(XmlNode sensorSetupXML)
    {
        this.ReadFromXml(sensorSetupXML);
    }

    public uint ID
    {
        get { return this.sensorID; }
    }

    public PropertyEnum Property
    {
        get { return this.property; }
    }

    public ZoomModeEnum ZoomMode
    {
        get { return this.zoomMode; }
    }

    public double? ZoomUpperLimit
    {
        get { return this.zoomUpperLimit; }
    }

    public double? ZoomLowerLimit
    {
        get { return this.zoomLowerLimit; }
    }

    internal void ReadFromXml(XmlNode sensorSetupXML)
    {
        // The id attribute is required: Attributes returns null for a missing name, so Value
        // throws NullReferenceException. A non-numeric id throws FormatException and a negative
        // one throws OverflowException in XmlConvert.ToUInt32.
        this.sensorID = XmlConvert.ToUInt32(sensorSetupXML.Attributes["id"].Value);

        // Humidity maps to RelativeHumidity. Any text outside the three cases throws
        // InvalidOperationException, as in LiberoConfiguration.
        XmlNode propertyXML = sensorSetupXML.SelectNodes("Property")[0];
        switch (propertyXML.InnerText)
        {
            case "N/A":
                this.property = PropertyEnum.Unknown;
                break;
            case "Temperature":
                this.property = PropertyEnum.Temperature;
                break;
            case "Humidity":
                this.property = PropertyEnum.RelativeHumidity;
                break;
            default: throw new InvalidOperationException("Inconsistant internal Data");
        }

        XmlNode zoomModeXML = sensorSetupXML.SelectNodes("ZoomMode")[0];
        switch (zoomModeXML.InnerText)
        {
            case "N/A":
                this.zoomMode = ZoomModeEnum.Unknown;
                break;
            case "Automatic":
                this.zoomMode = ZoomModeEnum.Automatic;
                break;
            case "Range":
                this.zoomMode = ZoomModeEnum.Preset;
                break;
            default: throw new InvalidOperationException("Inconsistant internal Data");
        }

        // Limits are read only for the Range text. With Automatic or N/A, any limit elements
        // present are ignored.
        if (this.zoomMode == ZoomModeEnum.Preset)
        {
            XmlNode zoomUpperLimitXML = sensorSetupXML.SelectNodes("ZoomUpperLimit")[0];
            this.zoomUpperLimit = XmlConvert.ToDouble(zoomUpperLimitXML.InnerText);

            XmlNode zoomLowerLimitXML = sensorSetupXML.SelectNodes("ZoomLowerLimit")[0];
            this.zoomLowerLimit = XmlConvert.ToDouble(zoomLowerLimitXML.InnerText);
        }
    }
}
