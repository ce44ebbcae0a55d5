/*
 * Holds a device configuration as a set of section objects that XmlSerializer writes to and reads
 * back from a file, under a header with type, version, CRC32 checksum, creation time and author.
 * SaveProfile stamps the current version, computes GetChecksum over the serialized sections and
 * writes the whole object. LoadProfile checks the file's version, deserializes, recomputes
 * GetChecksum and compares it with the stored value, then upgrades older Cx files. Which sections
 * the checksum covers depends on Profile.Version, so the version must be the same when the
 * checksum is made and when it is checked. ThermalDamping is a separate stateless helper that
 * turns a T90 time into a probe-specific value.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Configuration profile of a Libero.
    /// </summary>
    [Serializable()]
    public class LiberoConfigurationProfile
    {
        #region Fields

        // profile header information
        private const double profileVersion = 1.8;
        private ProfileDefinition profile;

        // profile data setting
        private ConfigurationDescription description;
        /// <summary>
        /// Sections whose presence in the checksum depends on Profile.Version: logger, alarm, pdf
        /// and handling, like description, are always hashed, while advanced and each later field
        /// joins only above its own version threshold in GetChecksum.
        /// </summary>
        private ConfigurationLogger logger;
        private ConfigurationAlarm alarm;
        private ConfigurationPDF pdf;
        private ConfigurationHandling handling;
        private ConfigurationAdvanced advanced;
        private ConfigurationAlarmChannel2 alarmChannel2;
        private ConfigurationSettingsCx settingsCx;
        private ConfigurationSettingsWx settingsWx;
        private ConfigurationSettingsCxBT settingsCxBT;
        private ConfigurationSettingsCxBT2 settingsCxBT2;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates every section non-null, so a new profile can be saved, checksummed or compared
        /// at once. XmlSerializer also runs this constructor before it fills properties from a
        /// file, so an older file that has no element for a later section keeps the default built
        /// here.
        /// </summary>
        public LiberoConfigurationProfile()
        {
            // New profiles are typed LiberoCxConfiguration at the current version. LoadProfile's
            // upgrade step tests this type, so profiles of other types are never upgraded.
            profile = new ProfileDefinition(ProfileDefinition.ProfileType.LiberoCxConfiguration, profileVersion);
            description = new ConfigurationDescription();
            logger = new ConfigurationLogger();
            alarm = new ConfigurationAlarm();
            pdf = new ConfigurationPDF();
            handling = new ConfigurationHandling();
            advanced = new ConfigurationAdvanced();
            alarmChannel2 = new ConfigurationAlarmChannel2();
            settingsCx = new ConfigurationSettingsCx();
            settingsWx = new ConfigurationSettingsWx();
            settingsCxBT = new ConfigurationSettingsCxBT();
            settingsCxBT2 = new ConfigurationSettingsCxBT2();
        }
        #endregion

        #region Properties

        /// <summary>
        /// The setters accept any value, null included. GetChecksum, Compare and SaveProfile read
        /// every section without null checks, so a null section makes them throw.
        /// </summary>
        public ProfileDefinition Profile
        {
            get { return profile; }
            set { profile = value; }
        }

        public ConfigurationDescription Description
        {
            get { return description; }
            set { description = value; }
        }

        public ConfigurationLogger Logger
        {
            get { return logger; }
            set { logger = value; }
        }

        public ConfigurationAlarm Alarm
        {
            get { return alarm; }
            set { alarm = value; }
        }

        public ConfigurationPDF PDF
        {
            get { return pdf; }
            set { pdf = value; }
        }

        public ConfigurationHandling Handling
        {
            get { return handling; }
            set { handling = value; }
        }

        public ConfigurationAdvanced Advanced
        {
            get { return advanced; }
            set { advanced = value; }
        }

        public ConfigurationAlarmChannel2 AlarmChannel2
        {
            get { return alarmChannel2; }
            set { alarmChannel2 = value; }
        }

        public ConfigurationSettingsCx SettingsCx
        {
            get { return settingsCx; }
            set { settingsCx = value; }
        }

        public ConfigurationSettingsWx SettingsWx
        {
            get { return settingsWx; }
            set { settingsWx = value; }
        }

        public ConfigurationSettingsCxBT SettingsCxBT
        {
            get { return settingsCxBT; }
            set { settingsCxBT = value; }
        }

        public ConfigurationSettingsCxBT2 SettingsCxBT2
        {
            get { return settingsCxBT2; }
            set { settingsCxBT2 = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Saves the configuration profile into a file.
        /// </summary>
        /// <param name="Filename">Path and filename.</param>
        /// <returns>Function success.</returns>
        public bool SaveProfile(string Filename)
        {
            // update header information
            Profile.Version = profileVersion;
            // The checksum is taken only after Version is set, because GetChecksum picks which
            // sections to include from Profile.Version. With version 1.8 every section up to
            // SettingsCxBT2 is covered.
            Profile.Checksum = GetChecksum();
            // The format adds the UTC offset in brackets. For example, a +02:00 zone gives
            // "2024-05-01 14:30:00 (UTC+02:00)".
            Profile.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss '(UTC'zzz')'");
            // Records machine and user joined by a slash, so machine HOST and user operator give
            // "HOST/operator". Like CreateDate, it is outside the checksum.
            Profile.CreateBy = Environment.MachineName + "/" + Environment.UserName;

            // write to file
            XmlSerializer xServ = new XmlSerializer(this.GetType());
            // Only the file write is guarded. An exception from GetChecksum above, such as one
            // from a null section, reaches the caller instead of turning into false.
            try
            {
                // File.CreateText overwrites an existing file. If serialization throws, the writer
                // is not closed and the method returns false.
                StreamWriter sw = File.CreateText(Filename);
                // The whole object is written, header included, so the file carries the checksum
                // right next to the sections it was computed from.
                xServ.Serialize(sw, this);
                sw.Close();
                return true;
            }
            catch (Exception e)
            {
                // The error text goes only to the console. Callers see nothing but false.
                System.Console.WriteLine(e.Message);
                return false;
            }

        }

        /// <summary>
        /// Loads the configuration profile from a file.
        /// </summary>
        /// <param name="Filename">Path and filename.</param>
        /// <param name="LS"></param>
        /// <returns>True if successful.</returns>
        public static ProfileDefinition.OpenResult LoadProfile(string Filename, out LiberoConfigurationProfile LS)
        {
            // open xml file
            XmlSerializer m_xServ = new XmlSerializer(typeof(LiberoConfigurationProfile));
            // LS is assigned before anything can fail, so callers always get a non-null profile,
            // even on VersionError or ReadError.
            LS = new LiberoConfigurationProfile();

            // Any exception from opening, reading the version, deserializing, recomputing the
            // checksum or upgrading ends up as ReadError.
            try
            {
                // StreamReader reads UTF-8 by default and switches encoding if the file starts
                // with a byte-order mark.
                StreamReader sr = File.OpenText(Filename);

                // check version
                if (ProfileDefinition.GetFileVersion(sr) > profileVersion)
                {
                    // Files with an equal or lower version go on to be deserialized. Here LS is
                    // still the default profile made above.
                    return ProfileDefinition.OpenResult.VersionError;
                }

                // Only the base stream is rewound. Deserialization reads on through this same
                // StreamReader.
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                // Replaces LS with the file's content. Profile.Version now comes from the file, so
                // the GetChecksum call below hashes the same set of sections that the saving code
                // used at that version.
                LS = (LiberoConfigurationProfile)m_xServ.Deserialize(sr);
                sr.Close();

                // check profile header checksum
                if (LS.Profile.Checksum != LS.GetChecksum())
                {
                    // On a checksum or version mismatch the method returns without closing the
                    // reader. On a checksum mismatch LS holds the deserialized data.
                    return ProfileDefinition.OpenResult.ChecksumError;
                }

                // upgrade configuration
                if (LS.Profile.Version < 1.6 && LS.Profile.Type == ProfileDefinition.ProfileType.LiberoCxConfiguration)
                {
                    // This runs after the checksum check, so the check compares against the data
                    // as it was stored. The upgraded profile keeps its old header version until
                    // SaveProfile stamps the current one and recomputes the checksum.
                    LS.Logger.StartMode = ConfigurationLogger.StartModeType.WithKey;
                }
                
            }
            catch (Exception e)
            {
                // As in SaveProfile, only the message is printed. The caller gets ReadError, and
                // LS holds whatever was last assigned.
                System.Console.WriteLine(e.Message);
                return ProfileDefinition.OpenResult.ReadError;
            }
            // Reached only when the version was accepted and the checksum matched. LS then holds
            // the loaded and possibly upgraded profile.
            return ProfileDefinition.OpenResult.OK;
        }

        /// <summary>
        /// Compares two configuration profiles.
        /// </summary>
        /// <param name="DataToCompare"></param>
        /// <returns>True if the datasets are equal.</returns>
        public bool Compare(LiberoConfigurationProfile DataToCompare)
        {
            // Every section is compared, the Profile header included, so two profiles with equal
            // settings but different dates or checksums are not equal. DataToCompare and its
            // sections must be non-null.
            if (!this.Profile.Compare(DataToCompare.Profile)) { return false; }
            if (!this.Description.Compare(DataToCompare.Description)) { return false; }
            if (!this.Logger.Compare(DataToCompare.Logger)) { return false; }
            if (!this.Alarm.Compare(DataToCompare.Alarm)) { return false; }
            if (!this.PDF.Compare(DataToCompare.PDF)) { return false; }
            if (!this.Handling.Compare(DataToCompare.Handling)) { return false; }
            if (!this.Advanced.Compare(DataToCompare.Advanced)) { return false; }
            if (!this.AlarmChannel2.Compare(DataToCompare.AlarmChannel2)) { return false; }
            if (!this.SettingsCx.Compare(DataToCompare.SettingsCx)) { return false; }
            if (!this.SettingsWx.Compare(DataToCompare.SettingsWx)) { return false; }
            if (!this.SettingsCxBT.Compare(DataToCompare.SettingsCxBT)) { return false; }
            if (!this.SettingsCxBT2.Compare(DataToCompare.SettingsCxBT2)) { return false; }

            // Reached only when every section reported equal. The first mismatch returns false
            // without checking the sections after it.
            return true;
        }
        
        /// <summary>
        /// Calculates the checksum of this configuration profile.
        /// </summary>
        /// <returns>The calculated checksum.</returns>
        public uint GetChecksum()
        {
            // The Profile header is left out of the checksum, so storing the checksum, date and
            // author into it does not change the result. Sections are appended in a fixed order,
            // and reordering them changes every checksum.
            string allProfile = string.Empty;
            // Each section gets its own serializer and writer, and each complete document is
            // appended, XML declaration included. Because StringWriter reports UTF-16, every
            // declaration says encoding="utf-16", and that text is part of what gets hashed.
            XmlSerializer myXmlSer = new XmlSerializer(Alarm.GetType());
            StringWriter myWriter = new StringWriter();
            myXmlSer.Serialize(myWriter, Alarm);
            allProfile += myWriter.ToString();

            myXmlSer = new XmlSerializer(Description.GetType());
            myWriter = new StringWriter();
            myXmlSer.Serialize(myWriter, Description);
            allProfile += myWriter.ToString();

            // The base sections are appended in the order Alarm, Description, Handling, Logger,
            // PDF, which is not the order the fields are declared in.
            myXmlSer = new XmlSerializer(Handling.GetType());
            myWriter = new StringWriter();
            myXmlSer.Serialize(myWriter, Handling);
            allProfile += myWriter.ToString();

            myXmlSer = new XmlSerializer(Logger.GetType());
            myWriter = new StringWriter();
            myXmlSer.Serialize(myWriter, Logger);
            allProfile += myWriter.ToString();

            myXmlSer = new XmlSerializer(PDF.GetType());
            myWriter = new StringWriter();
            myXmlSer.Serialize(myWriter, PDF);
            allProfile += myWriter.ToString();

            // Each section joins only when the profile version is above the version in which that
            // section appeared. Older files therefore keep the checksum they were saved with. A
            // new section needs its own gate above 1.8 together with a higher profileVersion.
            if (Profile.Version > 1.2)
            {
                // For example, a file saved at version 1.3 hashes the five base sections plus
                // Advanced, because 1.3 > 1.2 but not 1.3 > 1.3. At 1.8 all eleven sections are
                // hashed.
                myXmlSer = new XmlSerializer(Advanced.GetType());
                myWriter = new StringWriter();
                myXmlSer.Serialize(myWriter, Advanced);
                allProfile += myWriter.ToString();
            }

            if (Profile.Version > 1.3)
            {
                myXmlSer = new XmlSerializer(AlarmChannel2.GetType());
                myWriter = new StringWriter();
                myXmlSer.Serialize(myWriter, AlarmChannel2);
                allProfile += myWriter.ToString();
            }

            if (Profile.Version > 1.4)
            {
                // The test is strictly greater than, so a version of exactly 1.4 leaves SettingsCx
                // out. SettingsCx counts from the next version up.
                myXmlSer = new XmlSerializer(SettingsCx.GetType());
                myWriter = new StringWriter();
                myXmlSer.Serialize(myWriter, SettingsCx);
                allProfile += myWriter.ToString();
            }

            if (Profile.Version > 1.5)
            {
                myXmlSer = new XmlSerializer(SettingsWx.GetType());
                myWriter = new StringWriter();
                myXmlSer.Serialize(myWriter, SettingsWx);
                allProfile += myWriter.ToString();
            }

            if (Profile.Version > 1.6)
            {
                myXmlSer = new XmlSerializer(SettingsCxBT.GetType());
                myWriter = new StringWriter();
                myXmlSer.Serialize(myWriter, SettingsCxBT);
                allProfile += myWriter.ToString();
            }

            if (Profile.Version > 1.7)
            {
                myXmlSer = new XmlSerializer(SettingsCxBT2.GetType());
                myWriter = new StringWriter();
                myXmlSer.Serialize(myWriter, SettingsCxBT2);
                allProfile += myWriter.ToString();
            }
            
            // XmlSerializer may write the two namespace declarations in either order. This puts
            // them into one order, so the same data always hashes to the same text.
            allProfile = allProfile.Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"",
                                            "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");
            // Changing how the string is converted to bytes would invalidate the checksums of all
            // existing files.
            return CryptoCRC32.GetCRC32(LiberoConvert.StringToByteArray(allProfile));
        }

        /// <summary>
        /// Clones the profile.
        /// </summary>
        /// <returns>The cloned profile.</returns>
        public LiberoConfigurationProfile Clone()
        {
            // The copy is deep because it goes through an XML round-trip. Only what XmlSerializer
            // writes, meaning public read/write properties, reaches the clone.
            MemoryStream m = new MemoryStream();
            // Uses the same serializer type as SaveProfile and LoadProfile, so a clone matches a
            // save followed by a load, but with no version check, checksum check or StartMode
            // upgrade.
            XmlSerializer xs = new XmlSerializer(typeof(LiberoConfigurationProfile));
            xs.Serialize(m, this);
            m.Flush();
            // Serialize leaves the stream at its end. Deserialize needs the position moved back to
            // the start to read anything.
            m.Seek(0, SeekOrigin.Begin);
            return (LiberoConfigurationProfile)xs.Deserialize(m);
        }
        #endregion
    }



    #region Profile Classes

    /// <summary>
    /// Settings section that is included in the checksum only for profile versions above 1.5.
    /// </summary>
    [Serializable()]
    public class ConfigurationSettingsWx
    {
        #region  Enumerations

        /// <summary>
        /// XmlSerializer writes enum members by name, so renaming a member stops older files from
        /// deserializing. The explicit numbers matter only to code that casts to or from int.
        /// </summary>
        public enum AcknowledgementModeType
        {
            Off = 0,
            Button = 1,
            PDF = 2,
            PartialZone = 3
        }

        /// <summary>
        /// The same rule holds here: reordering members is harmless for files, but renaming one is
        /// not.
        /// </summary>
        public enum BuzzerModeType
        {
            Off = 0,
            Low = 1,
            High = 2
        }

        #endregion

        #region Fields

        // Report
        private string statusReportTitle;
        private string eventReportTitle;
        private string alldataReportTitle;
        private string dailyReportTitle;

        // LCD Configuration
        private bool temperatureWarningEnabled;
        private int temperatureWarningH1;
        private int temperatureWarningL1;
        private bool hideLcdWarningIndicator;
        private AcknowledgementModeType acknowledgementMode;

        // Report configuration
        private bool eventReportIncludesAlarms;
        private bool alldataReportEnabled;
        private bool statusReportEnabled;
        private bool eventReportEnabled;
        private bool dailyReportEnabled;
        private bool eventReportIncludesWarnings;
        private bool eventReportIncludesInformation;

        // Notification
        private bool makePDFNotificationEnabled;
        /// <summary>
        /// The time, delay and warning values are plain ints with no range checks, so any value,
        /// negative included, is stored, compared and serialized as it is.
        /// </summary>
        private int makePDFNotificationTime;
        private bool calibrationNotificationEnabled;
        private int calibrationNotificationTime;

        // No connection warning
        private bool noConnectionWarningEnabled;
        private int noConnectionWarningDelay;

        // Mute button
        private bool muteButtonEnabled;
        private int muteButtonTime;

        // Thermal Damping
        private bool thermalDampingEnabled;
        private int thermalDampingT90;

        // Buzzer
        private BuzzerModeType alarmBuzzerMode;
        private BuzzerModeType warningBuzzerMode;

        // Alarm acknowledgement
        private double upperStartThreshold;
        private double lowerStartThreshold;

        // Options
        private string option1;
        /// <summary>
        /// Free-text slots. Like every other property, they are written by XmlSerializer, so they
        /// affect the checksum whenever this section is hashed.
        /// </summary>
        private string option2;
        private string option3;
        #endregion

        #region Constructors

        /// <summary>
        /// These defaults are what deserialization leaves in place when a file has no element for
        /// this section, or for one of its properties. They reach the checksum only when the
        /// profile version is above 1.5.
        /// </summary>
        public ConfigurationSettingsWx()
        {
            // Report
            statusReportTitle = String.Empty;
            eventReportTitle = String.Empty;
            alldataReportTitle = String.Empty;
            dailyReportTitle = String.Empty;

            // LCD Configuration
            temperatureWarningEnabled = false;
            temperatureWarningH1 = 0;
            temperatureWarningL1 = 0;
            hideLcdWarningIndicator = false;
            acknowledgementMode = AcknowledgementModeType.Off;

            // Report configuration
            dailyReportEnabled = false;
            // AlldataReportEnabled is the only flag that defaults to true, so a new section has
            // that report on and every other report and feature off.
            alldataReportEnabled = true;
            statusReportEnabled = false;
            eventReportEnabled = false;
            eventReportIncludesAlarms = false;
            eventReportIncludesWarnings = false;
            eventReportIncludesInformation = false;

            // Notification
            makePDFNotificationEnabled = false;
            makePDFNotificationTime = 0;
            calibrationNotificationEnabled = false;
            calibrationNotificationTime = 0;

            // No connection warning
            noConnectionWarningEnabled = false;
            noConnectionWarningDelay = 0;

            // Mute button
            muteButtonEnabled = false;
            muteButtonTime = 0;

            // Thermal Damping
            thermalDampingEnabled = false;
            thermalDampingT90 = 0;

            // Buzzer
            alarmBuzzerMode = BuzzerModeType.Off;
            warningBuzzerMode = BuzzerModeType.Off;

            // Alarm acknowledgement
            upperStartThreshold = 0d;
            lowerStartThreshold = 0d;

            // Options
            option1 = String.Empty;
            option2 = String.Empty;
            option3 = String.Empty;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Keep the titles non-null. XmlSerializer leaves out a null string, so after a reload the
        /// property holds the constructor's empty string instead, and Compare then sees a
        /// difference.
        /// </summary>
        public string StatusReportTitle
        {
            get { return statusReportTitle; }
            set { statusReportTitle = value; }
        }

        public string EventReportTitle
        {
            get { return eventReportTitle; }
            set { eventReportTitle = value; }
        }

        public string AlldataReportTitle
        {
            get { return alldataReportTitle; }
            set { alldataReportTitle = value; }
        }

        public string DailyReportTitle
        {
            get { return dailyReportTitle; }
            set { dailyReportTitle = value; }
        }

        public bool TemperatureWarningEnabled
        {
            get { return temperatureWarningEnabled; }
            set { temperatureWarningEnabled = value; }
        }

        public int TemperatureWarningH1
        {
            get { return temperatureWarningH1; }
            set { temperatureWarningH1 = value; }
        }

        public int TemperatureWarningL1
        {
            get { return temperatureWarningL1; }
            set { temperatureWarningL1 = value; }
        }

        public bool HideLcdWarningIndicator
        {
            get { return hideLcdWarningIndicator; }
            set { hideLcdWarningIndicator = value; }
        }

        public AcknowledgementModeType AcknowledgementMode
        {
            get { return acknowledgementMode; }
            set { acknowledgementMode = value; }
        }

        public bool EventReportIncludesAlarms
        {
            get { return eventReportIncludesAlarms; }
            set { eventReportIncludesAlarms = value; }
        }

        public bool AlldataReportEnabled
        {
            get { return alldataReportEnabled; }
            set { alldataReportEnabled = value; }
        }

        public bool StatusReportEnabled
        {
            get { return statusReportEnabled; }
            set { statusReportEnabled = value; }
        }

        public bool EventReportEnabled
        {
            get { return eventReportEnabled; }
            set { eventReportEnabled = value; }
        }

        public bool DailyReportEnabled
        {
            get { return dailyReportEnabled; }
            set { dailyReportEnabled = value; }
        }

        public bool EventReportIncludesWarnings
        {
            get { return eventReportIncludesWarnings; }
            set { eventReportIncludesWarnings = value; }
        }

        public bool EventReportIncludesInformation
        {
            get { return eventReportIncludesInformation; }
            set { eventReportIncludesInformation = value; }
        }

        public bool MakePDFNotificationEnabled
        {
            get { return makePDFNotificationEnabled; }
            set { makePDFNotificationEnabled = value; }
        }

        public int MakePDFNotificationTime
        {
            get { return makePDFNotificationTime; }
            set { makePDFNotificationTime = value; }
        }

        public bool CalibrationNotificationEnabled
        {
            get { return calibrationNotificationEnabled; }
            set { calibrationNotificationEnabled = value; }
        }

        public int CalibrationNotificationTime
        {
            get { return calibrationNotificationTime; }
            set { calibrationNotificationTime = value; }
        }

        public bool NoConnectionWarningEnabled
        {
            get { return noConnectionWarningEnabled; }
            set { noConnectionWarningEnabled = value; }
        }

        public int NoConnectionWarningDelay
        {
            get { return noConnectionWarningDelay; }
            set { noConnectionWarningDelay = value; }
        }

        public bool MuteButtonEnabled
        {
            get { return muteButtonEnabled; }
            set { muteButtonEnabled = value; }
        }

        public int MuteButtonTime
        {
            get { return muteButtonTime; }
            set { muteButtonTime = value; }
        }

        public bool ThermalDampingEnabled
        {
            get { return thermalDampingEnabled; }
            set { thermalDampingEnabled = value; }
        }

        public int ThermalDampingT90
        {
            get { return thermalDampingT90; }
            set { thermalDampingT90 = value; }
        }

        public BuzzerModeType AlarmBuzzerMode
        {
            get { return alarmBuzzerMode; }
            set { alarmBuzzerMode = value; }
        }

        public BuzzerModeType WarningBuzzerMode
        {
            get { return warningBuzzerMode; }
            set { warningBuzzerMode = value; }
        }

        public double UpperStartThreshold
        {
            get { return upperStartThreshold; }
            set { upperStartThreshold = value; }
        }

        public double LowerStartThreshold
        {
            get { return lowerStartThreshold; }
            set { lowerStartThreshold = value; }
        }

        public string Option1
        {
            get { return option1; }
            set { option1 = value; }
        }

        public string Option2
        {
            get { return option2; }
            set { option2 = value; }
        }

        public string Option3
        {
            get { return option3; }
            set { option3 = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Compares two datasets.
        /// </summary>
        /// <param name="DataToCompare"></param>
        /// <returns>True if same.</returns>
        public bool Compare(ConfigurationSettingsWx DataToCompare)
        {
            // Strings compare with the ordinal, case-sensitive string operator. The first
            // differing property returns false, and DataToCompare must be non-null.
            if (this.StatusReportTitle != DataToCompare.StatusReportTitle) { return false; }
            if (this.EventReportTitle != DataToCompare.EventReportTitle) { return false; }
            if (this.AlldataReportTitle != DataToCompare.AlldataReportTitle) { return false; }
            if (this.DailyReportTitle != DataToCompare.DailyReportTitle) { return false; }
            if (this.TemperatureWarningEnabled != DataToCompare.TemperatureWarningEnabled) { return false; }
            if (this.TemperatureWarningH1 != DataToCompare.TemperatureWarningH1) { return false; }
            if (this.TemperatureWarningL1 != DataToCompare.TemperatureWarningL1) { return false; }
            if (this.AcknowledgementMode != DataToCompare.AcknowledgementMode) { return false; }
            if (this.DailyReportEnabled != DataToCompare.DailyReportEnabled) { return false; }
            if (this.AlldataReportEnabled != DataToCompare.AlldataReportEnabled) { return false; }
            if (this.StatusReportEnabled != DataToCompare.StatusReportEnabled) { return false; }
            if (this.EventReportEnabled != DataToCompare.EventReportEnabled) { return false; }
            if (this.EventReportIncludesAlarms != DataToCompare.EventReportIncludesAlarms) { return false; }
            if (this.EventReportIncludesWarnings != DataToCompare.EventReportIncludesWarnings) { return false; }
            if (this.EventReportIncludesInformation != DataToCompare.EventReportIncludesInformation) { return false; }
            if (this.MakePDFNotificationEnabled != DataToCompare.MakePDFNotificationEnabled) { return false; }
            if (this.MakePDFNotificationTime != DataToCompare.MakePDFNotificationTime) { return false; }
            if (this.CalibrationNotificationEnabled != DataToCompare.CalibrationNotificationEnabled) { return false; }
            if (this.CalibrationNotificationTime != DataToCompare.CalibrationNotificationTime) { return false; }
            if (this.NoConnectionWarningEnabled != DataToCompare.NoConnectionWarningEnabled) { return false; }
            if (this.NoConnectionWarningDelay != DataToCompare.NoConnectionWarningDelay) { return false; }
            if (this.MuteButtonEnabled != DataToCompare.MuteButtonEnabled) { return false; }
            if (this.MuteButtonTime != DataToCompare.MuteButtonTime) { return false; }
            if (this.ThermalDampingEnabled != DataToCompare.ThermalDampingEnabled) { return false; }
            if (this.ThermalDampingT90 != DataToCompare.ThermalDampingT90) { return false; }
            if (this.AlarmBuzzerMode != DataToCompare.AlarmBuzzerMode) { return false; }
            if (this.WarningBuzzerMode != DataToCompare.WarningBuzzerMode) { return false; }
            // Thresholds use exact double equality, so a value computed as 0.1 + 0.2 does not
            // equal one entered as 0.3.
            if (this.UpperStartThreshold != DataToCompare.UpperStartThreshold) { return false; }
            if (this.LowerStartThreshold != DataToCompare.LowerStartThreshold) { return false; }
            if (this.Option1 != DataToCompare.Option1) { return false; }
            if (this.Option2 != DataToCompare.Option2) { return false; }
            if (this.Option3 != DataToCompare.Option3) { return false; }

            // Reached only when every checked property matched.
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Settings for a single zone: an enabled flag, a temperature, a time, an event mode and a
    /// violation count. Each is a plain read/write property, so it serializes and clones like the
    /// other sections.
    /// </summary>
    [Serializable()]
    public class ZoneData
    {
        #region  Enumerations

        /// <summary>
        /// Index of a zone in ConfigurationAlarm.Zone (device order H4, H3, H2, H1, L1, L2, L3)
        /// </summary>
        public enum ZoneType
        {
            Alarm = 0,
            Warning = 1,
            Safe = 2,
            UCL = 3,
            LCL = 4
        }

        public enum TimeUnitType
        {
            Minutes = 0,
            Hours = 1,
            Days = 2
        }

        /// <summary>
        /// The chosen mode is stored in EventMode, and a new zone starts as Single. Violations is
        /// kept separately, and Compare checks both.
        /// </summary>
        public enum EventModeType
        {
            Single = 0,
            Cumulative = 1
        }

        #endregion

        #region Fields

        /// <summary>
        /// These fields get their values in the constructor, not here. XmlSerializer's use of the
        /// parameterless constructor therefore gives a disabled zone with temperature 0 and time 0
        /// wherever the file has no element.
        /// </summary>
        private bool enabled;
        private double temperature;
        private int alarmTime;
        private EventModeType eventMode;
        private int violations;
        #endregion

        #region Constructors

        public ZoneData()
        {
            enabled = false;
            temperature = 0d;
            alarmTime = 0;
            eventMode = EventModeType.Single;
            // Default number of violations for a new zone. Compare treats this value like any
            // other.
            violations = 999999;
        }
        #endregion

        #region Properties

        /// <summary>
        /// None of these setters checks a range, so Violations can be set below its default or
        /// negative, and Temperature can take any double, NaN included.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public double Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }

        public int AlarmTime
        {
            get { return alarmTime; }
            set { alarmTime = value; }
        }

        public EventModeType EventMode
        {
            get { return eventMode; }
            set { eventMode = value; }
        }

        public int Violations
        {
            get { return violations; }
            set { violations = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Compares two datasets.
        /// </summary>
        /// <param name="DataToCompare"></param>
        /// <returns>True if same.</returns>
        public bool Compare(ZoneData DataToCompare)
        {
            // Temperature uses exact double equality. NaN never equals itself, so a zone holding
            // NaN compares unequal even to its own clone.
            if (this.Enabled != DataToCompare.Enabled) { return false; }
            if (this.Temperature != DataToCompare.Temperature) { return false; }
            if (this.AlarmTime != DataToCompare.AlarmTime) { return false; }
            if (this.EventMode != DataToCompare.EventMode) { return false; }
            if (this.Violations != DataToCompare.Violations) { return false; }

            return true;
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Stateless helper keyed on ConfigurationSettingsCxBT.ProbeType. It neither reads nor writes
    /// any profile section, and each call recomputes its result from the arguments alone.
    /// </summary>
    public static class ThermalDamping
    {
        /// <summary>
        /// Gets the thermal probe specific polynomial thermal damping.
        /// </summary>
        /// <param name="Probe">Thermal probe.</param>
        /// <param name="T90Time">The T90 time in minutes.</param>
        /// <returns></returns>
        public static double GetT90(ConfigurationSettingsCxBT.ProbeType Probe, int T90Time)
        {
            // T90Time is given in minutes and converted to seconds. For example, Standard with 1
            // minute gives t90 = 60 and -0.62447 + 0.43437 * 60 = 25.43773.
            int t90 = T90Time * 60;
            // T90Time * 60 is unchecked int arithmetic, so it wraps around for inputs above
            // 35,791,394 minutes. Negative minutes pass straight into the formulas.
            switch (Probe)
            {
                case ConfigurationSettingsCxBT.ProbeType.Standard:
                    return -0.62447 + 0.43437 * t90;
                // For example, 2 minutes gives t90 = 120, and -0.62964 + 0.43385 * 120 = 51.43236.
                case ConfigurationSettingsCxBT.ProbeType.DryIce:
                    return -0.62964 + 0.43385 * t90;
                // For example, 1 minute gives t90 = 60, and -0.55146 + 0.43304 * 60 = 25.43094.
                case ConfigurationSettingsCxBT.ProbeType.Cryo:
                    return -0.55146 + 0.43304 * t90;
                // For example, 1 minute gives 0.43516 * 60 = 26.1096, minus 3.44581, minus
                // 730.10236 / 3600 ≈ 0.20281, which is about 22.46098.
                case ConfigurationSettingsCxBT.ProbeType.InternalT:
                    // The internal probe formulas add a term in 1/t90², which divides by zero when
                    // T90Time is 0.
                    return -3.44581 + 0.43516 * t90 - 730.10236 / Math.Pow(t90, 2);
                // As with InternalT, a T90Time of 0 makes t90² zero. In double arithmetic the
                // division gives infinity, so the method returns negative infinity rather than
                // throwing. For 1 minute the result is 26.0604 - 3.35369 - 0.18331 ≈ 22.5234.
                case ConfigurationSettingsCxBT.ProbeType.InternalTH:
                    return -3.35369 + 0.43434 * t90 - 659.91876 / Math.Pow(t90, 2);
                // Probe types without a formula get 0.
                default:
                    return 0;
            }
        }
    }
}
