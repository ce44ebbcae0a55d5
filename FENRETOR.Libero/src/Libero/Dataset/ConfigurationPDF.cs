/*
 * Holds the options used for PDF output: the inspection range, the zoom mode and its preset
 * bounds, a time-zone offset and daylight-saving flag, date and time formats, the temperature
 * unit, the decimal character, alarm display and a language code. Each choice is a nested enum,
 * apart from the integer bounds and offset, the flag and the language string. The constructor
 * gives every field a default. Compare walks all twelve properties in declaration order and
 * returns false at the first difference.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable()]
    public class ConfigurationPDF
    {
        /// <summary>
        /// There are six date layouts with implicit values 0 to 5; DDMMYYYYpoint is 0 and is also
        /// the constructor default.
        /// </summary>
        public enum DateFormatType { DDMMYYYYpoint, DDMMYYYYslash, MMDDYYYYslash, YYYYMMDDdash, DDMMMYYYYpoint, MMMDDYYYYslash }
        public enum DecimalCharacterType { Point, Comma }
        /// <summary>
        /// InspectionRangeTyp and ShowAlarmType each have a single member, so constructed instances
        /// always match on those fields. Compare can only differ there if an out-of-range integer
        /// has been cast into the enum.
        /// </summary>
        public enum InspectionRangeTyp { AllData }
        public enum ShowAlarmType { ConditionsAndStatus }
        public enum TemperatureUnitType { Celsius, Fahrenheit }
        public enum TimeFormatType { H12, H24 }
        public enum ZoomModeType { Automatic, Preset }
        #region properties
        private InspectionRangeTyp inspectionRange;
        private ZoomModeType zoomMode;
        /// <summary>
        /// These are the lower and upper bounds of the preset zoom; nothing in this class checks
        /// that the bottom stays below the top.
        /// </summary>
        private int zoomPresetBottom;
        private int zoomPresetTop;
        /// <summary>
        /// This is a plain integer, 0 by default; its unit is not defined in this class.
        /// </summary>
        private int timeZoneOffset;
        private bool daylightSaving;
        private DateFormatType dateFormat;
        private TimeFormatType timeFormat;
        private TemperatureUnitType temperatureUnit;
        private DecimalCharacterType decimalCharacter;
        private ShowAlarmType showAlarmConditions;
        private string language;
        #endregion

        /// <summary>
        /// Defaults are automatic zoom with a preset from -20 to +50, zero offset, no daylight
        /// saving, day-month-year with points, 24-hour time, Celsius, a point as the decimal
        /// character, and language "en".
        /// </summary>
        public ConfigurationPDF()
        {
            inspectionRange = InspectionRangeTyp.AllData;
            zoomMode = ZoomModeType.Automatic;
            zoomPresetBottom = -20;
            zoomPresetTop = +50;
            timeZoneOffset = 0;
            daylightSaving = false;
            dateFormat = DateFormatType.DDMMYYYYpoint;
            timeFormat = TimeFormatType.H24;
            temperatureUnit = TemperatureUnitType.Celsius;
            decimalCharacter = DecimalCharacterType.Point;
            showAlarmConditions = ShowAlarmType.ConditionsAndStatus;
            // Language is a free string. Compare treats "EN" and "en" as different, because string
            // equality is case-sensitive.
            language = "en";
        }

        #region methods
        #region Public
        #region InspectionRange
        public InspectionRangeTyp InspectionRange
        {
            get { return inspectionRange; }
            set { inspectionRange = value; }
        }
        #endregion

        #region ZoomMode
        public ZoomModeType ZoomMode
        {
            get { return zoomMode; }
            set { zoomMode = value; }
        }
        #endregion

        #region ZoomPresetBottom
        public int ZoomPresetBottom
        {
            get { return zoomPresetBottom; }
            set { zoomPresetBottom = value; }
        }
        #endregion

        #region ZoomPresetTop
        public int ZoomPresetTop
        {
            get { return zoomPresetTop; }
            set { zoomPresetTop = value; }
        }
        #endregion

        #region TimeZoneOffset
        public int TimeZoneOffset
        {
            get { return timeZoneOffset; }
            set { timeZoneOffset = value; }
        }
        #endregion

        #region DaylightSaving
        public bool DaylightSaving
        {
            get { return daylightSaving; }
            set { daylightSaving = value; }
        }
        #endregion

        #region DateFormat
        public DateFormatType DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; }
        }
        #endregion

        #region TimeFormat
        public TimeFormatType TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }
        #endregion

        #region TemperatureUnit
        public TemperatureUnitType TemperatureUnit
        {
            get { return temperatureUnit; }
            set { temperatureUnit = value; }
        }
        #endregion

        #region DecimalCharacter
        public DecimalCharacterType DecimalCharacter
        {
            get { return decimalCharacter; }
            set { decimalCharacter = value; }
        }
        #endregion

        #region ShowAlarmConditions
        public ShowAlarmType ShowAlarmConditions
        {
            get { return showAlarmConditions; }
            set { showAlarmConditions = value; }
        }
        #endregion

        #region Language
        public string Language
        {
            get { return language; }
            set { language = value; }
        }
        #endregion
        #endregion

        #region Functions

        #region Compare
        /// <summary>
        /// Language is the only string check and uses ordinal, case-sensitive equality. Every other
        /// check is enum, int or bool equality. A null argument throws NullReferenceException at
        /// the first check.
        /// </summary>
        public bool Compare(ConfigurationPDF DataToCompare)
        {
            if (InspectionRange != DataToCompare.InspectionRange)
                return false;
            if (ZoomMode != DataToCompare.ZoomMode)
                return false;
            if (ZoomPresetBottom != DataToCompare.ZoomPresetBottom)
                return false;
            if (ZoomPresetTop != DataToCompare.ZoomPresetTop)
                return false;
            if (TimeZoneOffset != DataToCompare.TimeZoneOffset)
                return false;
            if (DaylightSaving != DataToCompare.DaylightSaving)
                return false;
            if (DateFormat != DataToCompare.DateFormat)
                return false;
            if (TimeFormat != DataToCompare.TimeFormat)
                return false;
            if (TemperatureUnit != DataToCompare.TemperatureUnit)
                return false;
            if (DecimalCharacter != DataToCompare.DecimalCharacter)
                return false;
            if (ShowAlarmConditions != DataToCompare.ShowAlarmConditions)
                return false;
            if (Language != DataToCompare.Language)
                return false;
            return true;
        }

        #endregion
        #endregion
        #endregion

    }
}
