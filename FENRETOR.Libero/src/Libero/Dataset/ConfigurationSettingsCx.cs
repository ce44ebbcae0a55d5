/*
 * Carries the extended settings set. This covers eight information fields and two hidden lines
 * held as EditModeString objects, an MKT alarm with limits, a duration alarm, and a
 * daylight-saving window with a start and an end plus an offset. It also holds flags that hide
 * parts of the PDF and LCD output, a minimum logging duration, a profile-ID display flag, and
 * CD-ROM emulation with an autorun string. The constructor creates all ten EditModeString objects,
 * so those properties do not start out null. Compare walks the groups in order and returns false
 * at the first difference.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable()]
    public class ConfigurationSettingsCx
    {

        #region enums
        /// <summary>
        /// Sunday is 0 through Saturday 6, the same numbering System.DayOfWeek uses, so a cast
        /// between the two maps day to day.
        /// </summary>
        public enum DstDayType { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
        /// <summary>
        /// January is 0, so (int)DstMonthType.March is 2 and (int)DstMonthType.October is 9; add 1
        /// wherever a calendar month number from 1 to 12 is needed.
        /// </summary>
        public enum DstMonthType { January, February, March, April, May, June, July, August, September, October, November, December }
        /// <summary>
        /// First to Fourth are 0 to 3 and Last is 4. Last stands apart from the counted occurrences
        /// because a month can hold four or five of a given weekday.
        /// </summary>
        public enum DstOccureType { First, Second, Third, Fourth, Last }
        #endregion
        #region properties
        private EditModeString informationField1;
        private EditModeString informationField2;
        private EditModeString informationField3;
        private EditModeString informationField4;
        private EditModeString informationField5;
        private EditModeString informationField6;
        private EditModeString informationField7;
        private EditModeString informationField8;
        private EditModeString hiddenLine1;
        private EditModeString hiddenLine2;
        
        /// <summary>
        /// The MKT alarm has an enable flag plus lower and upper limits as doubles. All start off
        /// or at zero, and no check keeps the lower limit below the upper one.
        /// </summary>
        private bool mktAlarmEnabled;
        private double mktLowerLimit;
        private double mktUpperLimit;
        /// <summary>
        /// The duration alarm has a flag and an integer maximum whose unit this class does not
        /// define.
        /// </summary>
        private bool durationAlarmEnabled;
        private int durationMaximum;

        /// <summary>
        /// The On fields (occurrence, day, month, hour, minute) give the start of the
        /// daylight-saving window and the Off fields give its end, with DstOffset alongside. Hours
        /// and minutes are plain ints with no range check, so values such as 24 or 60 are accepted.
        /// </summary>
        private int dstOnHour;
        private int dstOnMinute;
        private int dstOffHour;
        private int dstOffMinute;
        private int dstOffset;
        private DstOccureType dstOnOccur;
        private DstDayType dstOnDay;
        private DstMonthType dstOnMonth;
        private DstOccureType dstOffOccur;
        private DstDayType dstOffDay;
        private DstMonthType dstOffMonth;

        /// <summary>
        /// Five independent flags each hide one part of the PDF output; all are false by default,
        /// so every part is shown.
        /// </summary>
        private bool hidePdfAlarmIndicator;
        private bool hidePdfAlarmConditions;
        private bool hidePdfAlarmStatus;
        private bool hidePdfLoggingResults;
        private bool hidePdfChart;

        /// <summary>
        /// Like the other integers here, this is stored without a range check; the constructor sets
        /// it to 3600.
        /// </summary>
        private int minimumLoggingDuration;
        private bool hideLcdAlarmIndicator;
        private bool showProfileIDInsteadStrt;

        /// <summary>
        /// The CD-ROM emulation flag and its autorun string default to off and empty.
        /// </summary>
        private bool cdRomEmulation;
        private string cdRomAutorun;
        #endregion

        #region constructor
        public ConfigurationSettingsCx()
        {
            // Each EditModeString is created before its Text is assigned, because setting Text
            // through a null field would throw NullReferenceException.
            informationField1 = new EditModeString();
            informationField2 = new EditModeString();
            informationField3 = new EditModeString();
            informationField4 = new EditModeString();
            informationField5 = new EditModeString();
            informationField6 = new EditModeString();
            informationField7 = new EditModeString();
            informationField8 = new EditModeString();

            hiddenLine1 = new EditModeString();
            hiddenLine2 = new EditModeString();
            informationField1.Text = string.Empty;
            informationField2.Text = string.Empty;
            informationField3.Text = string.Empty;
            informationField4.Text = string.Empty;
            informationField5.Text = string.Empty;
            informationField6.Text = string.Empty;
            informationField7.Text = string.Empty;
            informationField8.Text = string.Empty;
            hiddenLine1.Text = string.Empty;
            hiddenLine2 = new EditModeString();

            mktAlarmEnabled = false;
            mktLowerLimit = 0.0;
            mktUpperLimit = 0.0;
            durationAlarmEnabled = false;
            durationMaximum = 0;

            // The default window starts on the last Sunday of March at 2:00 and ends on the last
            // Sunday of October at 3:00, with an offset of 60.
            dstOnOccur = DstOccureType.Last;
            dstOnDay = DstDayType.Sunday;
            dstOnMonth = DstMonthType.March;
            dstOnHour = 2;
            dstOnMinute = 0;
            dstOffOccur = DstOccureType.Last;
            dstOffDay = DstDayType.Sunday;
            dstOffMonth = DstMonthType.October;
            dstOffHour = 3;
            dstOffMinute = 0;
            dstOffset = 60;

            hidePdfAlarmConditions = false;
            hidePdfAlarmStatus = false;
            hidePdfLoggingResults = false;
            hidePdfChart = false;
            hidePdfAlarmIndicator = false;

            minimumLoggingDuration = 3600;

            hideLcdAlarmIndicator = false;

            showProfileIDInsteadStrt = false;
            cdRomEmulation = false;
            cdRomAutorun = string.Empty;
        }
        #endregion

        #region methods
        #region Public
        #region Infofield
        /// <summary>
        /// The getters return the stored field and the setters replace it without a null check, so
        /// null can be stored here.
        /// </summary>
        public EditModeString InformationField1
        {
            get { return informationField1; }
            set { informationField1 = value; }
        }

        public EditModeString InformationField2
        {
            get { return informationField2; }
            set { informationField2 = value; }
        }

        public EditModeString InformationField3
        {
            get { return informationField3; }
            set { informationField3 = value; }
        }

        public EditModeString InformationField4
        {
            get { return informationField4; }
            set { informationField4 = value; }
        }

        public EditModeString InformationField5
        {
            get { return informationField5; }
            set { informationField5 = value; }
        }

        public EditModeString InformationField6
        {
            get { return informationField6; }
            set { informationField6 = value; }
        }

        public EditModeString InformationField7
        {
            get { return informationField7; }
            set { informationField7 = value; }
        }
        
        public EditModeString InformationField8
        {
            get { return informationField8; }
            set { informationField8 = value; }
        }
        #endregion

        #region Hiddenfield
        public EditModeString HiddenLine1
        {
            get { return hiddenLine1; }
            set { hiddenLine1 = value; }
        }

        public EditModeString HiddenLine2
        {
            get { return hiddenLine2; }
            set { hiddenLine2 = value; }
        }
        #endregion

        #region MKT
        /// <summary>
        /// These are plain pass-through accessors; enabling the alarm does not check or adjust the
        /// two limits.
        /// </summary>
        public bool MktAlarmEnabled
        {
            get { return mktAlarmEnabled; }
            set { mktAlarmEnabled = value; }
        }
        public double MktLowerLimit
        {
            get { return mktLowerLimit; }
            set { mktLowerLimit = value; }
        }
        public double MktUpperLimit
        {
            get { return mktUpperLimit; }
            set { mktUpperLimit = value; }
        }
        #endregion

        #region DurationAlarm
        public bool DurationAlarmEnabled
        {
            get { return durationAlarmEnabled; }
            set { durationAlarmEnabled = value; }
        }
        public int DurationMaximum
        {
            get { return durationMaximum; }
            set { durationMaximum = value; }
        }
        #endregion

        #region DST
        public int DstOnHour
        {
            get { return dstOnHour; }
            set { dstOnHour = value; }
        }
        public int DstOnMinute
        {
            get { return dstOnMinute; }
            set { dstOnMinute = value; }
        }
        public int DstOffHour
        {
            get { return dstOffHour; }
            set { dstOffHour = value; }
        }
        public int DstOffMinute
        {
            get { return dstOffMinute; }
            set { dstOffMinute = value; }
        }
        public int DstOffset
        {
            get { return dstOffset; }
            set { dstOffset = value; }
        }
        public DstOccureType DstOnOccur
        {
            get { return dstOnOccur; }
            set { dstOnOccur = value; }
        }

        public DstDayType DstOnDay
        {
            get { return dstOnDay; }
            set { dstOnDay = value; }
        }

        public DstMonthType DstOnMonth
        {
            get { return dstOnMonth; }
            set { dstOnMonth = value; }
        }

        public DstOccureType DstOffOccur
        {
            get { return dstOffOccur; }
            set { dstOffOccur = value; }
        }

        public DstDayType DstOffDay
        {
            get { return dstOffDay; }
            set { dstOffDay = value; }
        }

        public DstMonthType DstOffMonth
        {
            get { return dstOffMonth; }
            set { dstOffMonth = value; }
        }
        #endregion

        #region HidePDF
        public bool HidePdfAlarmIndicator
        {
            get { return hidePdfAlarmIndicator; }
            set { hidePdfAlarmIndicator = value; }
        }
        public bool HidePdfAlarmConditions
        {
            get { return hidePdfAlarmConditions; }
            set { hidePdfAlarmConditions = value; }
        }
        public bool HidePdfAlarmStatus
        {
            get { return hidePdfAlarmStatus; }
            set { hidePdfAlarmStatus = value; }
        }
        public bool HidePdfLoggingResults
        {
            get { return hidePdfLoggingResults; }
            set { hidePdfLoggingResults = value; }
        }
        public bool HidePdfChart
        {
            get { return hidePdfChart; }
            set { hidePdfChart = value; }
        }
        #endregion

        #region MiniLogDura
        public int MinimumLoggingDuration
        {
            get { return minimumLoggingDuration; }
            set { minimumLoggingDuration = value; }
        }
        #endregion

        #region HideLCD
        public bool HideLcdAlarmIndicator
        {
            get { return hideLcdAlarmIndicator; }
            set { hideLcdAlarmIndicator = value; }
        }
        #endregion

        #region ProfileID
        public bool ShowProfileIDInsteadStrt
        {
            get { return showProfileIDInsteadStrt; }
            set { showProfileIDInsteadStrt = value; }
        }
        #endregion

        #region CD
        public bool CdRomEmulation
        {
            get { return cdRomEmulation; }
            set { cdRomEmulation = value; }
        }
        public string CdRomAutorun
        {
            get { return cdRomAutorun; }
            set { cdRomAutorun = value; }
        }
       #endregion

       #endregion

        #region Functions
        #region Compare
        /// <summary>
        /// The checks run group by group: information fields, hidden lines, MKT, duration, DST
        /// start, end and offset, PDF flags, minimum duration, LCD flag, profile flag and CD-ROM.
        /// Only a full pass returns true. A null argument throws NullReferenceException at the
        /// first check.
        /// </summary>
        public bool Compare(ConfigurationSettingsCx DataToCompare)
        {
            // The ten EditModeString checks use that type's != operator. Whether two separately
            // created fields with equal Text count as equal therefore depends on how
            // EditModeString defines equality.
            if (InformationField1 != DataToCompare.InformationField1)
                return false;
            if (InformationField2 != DataToCompare.InformationField2)
                return false;
            if (InformationField3 != DataToCompare.InformationField3)
                return false;
            if (InformationField4 != DataToCompare.InformationField4)
                return false;
            if (InformationField5 != DataToCompare.InformationField5)
                return false;
            if (InformationField6 != DataToCompare.InformationField6)
                return false;
            if (InformationField7 != DataToCompare.InformationField7)
                return false;
            if (InformationField8 != DataToCompare.InformationField8)
                return false;

            if (HiddenLine1 != DataToCompare.HiddenLine1)
                return false;
            if (HiddenLine2 != DataToCompare.HiddenLine2)
                return false;

            if (MktAlarmEnabled != DataToCompare.MktAlarmEnabled)
                return false;
            // The MKT limits use exact double equality. A NaN limit never equals itself, so
            // Compare returns false even against a copy.
            if (MktLowerLimit != DataToCompare.MktLowerLimit)
                return false;
            if (MktUpperLimit != DataToCompare.MktUpperLimit)
                return false;
            if (DurationAlarmEnabled != DataToCompare.DurationAlarmEnabled)
                return false;	
            if (DurationMaximum != DataToCompare.DurationMaximum)
                return false;

            // The enum checks compare underlying values; for example, DstOnMonth March (2) against
            // October (9) returns false.
            if (DstOnOccur != DataToCompare.DstOnOccur)
                return false;
            if (DstOnDay != DataToCompare.DstOnDay)
                return false;
            if (DstOnMonth != DataToCompare.DstOnMonth)
                return false;
            if (DstOnHour != DataToCompare.DstOnHour)
                return false;
            if (DstOnMinute != DataToCompare.DstOnMinute)
                return false;
            if (DstOffOccur != DataToCompare.DstOffOccur)
                return false;
            if (DstOffDay != DataToCompare.DstOffDay)
                return false;
            if (DstOffMonth != DataToCompare.DstOffMonth)
                return false;
            if (DstOffHour != DataToCompare.DstOffHour)
                return false;
            if (DstOffMinute != DataToCompare.DstOffMinute)
                return false;
            if (DstOffset != DataToCompare.DstOffset)
                return false;

            // The PDF flags are checked in a different order from their declaration; the order
            // only decides which mismatch ends the method, not the result.
            if (HidePdfAlarmConditions != DataToCompare.HidePdfAlarmConditions)
                return false;
            if (HidePdfAlarmStatus != DataToCompare.HidePdfAlarmStatus)
                return false;
            if (HidePdfLoggingResults != DataToCompare.HidePdfLoggingResults)
                return false;
            if (HidePdfChart != DataToCompare.HidePdfChart)
                return false;
            if (HidePdfAlarmIndicator != DataToCompare.HidePdfAlarmIndicator)
                return false;

            if (MinimumLoggingDuration != DataToCompare.MinimumLoggingDuration)
                return false;

            if (HideLcdAlarmIndicator != DataToCompare.HideLcdAlarmIndicator)
                return false;

            if (ShowProfileIDInsteadStrt != DataToCompare.ShowProfileIDInsteadStrt)
                return false;
            if (CdRomEmulation != DataToCompare.CdRomEmulation)
                return false;
            // CdRomAutorun uses ordinal, case-sensitive string equality, so null and empty count
            // as different.
            if (CdRomAutorun != DataToCompare.CdRomAutorun)
                return false;

            return true;
        }
        #endregion
        #endregion

        #endregion
    }
}
