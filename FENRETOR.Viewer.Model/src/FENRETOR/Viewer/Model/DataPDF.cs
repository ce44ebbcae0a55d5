/*
 * Models one logged report file: the constructor builds empty sub-models for the device,
 * description, configuration, logging results, alarms, values and calibration, then reads the file
 * and fills them. ReadPDFFile either hands the path straight to a converter or, for a path
 * pointing inside a .pdf or package archive, extracts the named XML entry and the first line of a
 * matching CSV entry. When the file is protected it tries saved passwords. InitFromXML passes the
 * converted XML root to each sub-model and assigns a chart colour to each configured sensor. The
 * join window is then derived from the loaded times. The join properties store times without the
 * model's TimeZoneOffset, snap new values to logged data points and clamp them; setters raise
 * DataChanged with the matching OptionKind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.ViewerHelper.VLMPDataChecker;
using Ionic.Zip;

namespace FENRETOR.Viewer.Model
{
    public class DataPDF : IDataPDFWritable, IDataPDF
    {
        //handle updating UI when needed
        internal event EventHandler<DataChangedEventArgs> DataChanged;
        private readonly int _uniqueID;
        private string _filename;
        /// <summary>
        /// The password handed to the converter; empty means none was given, and ReadPDFFile
        /// overwrites it with whichever saved password opened the file.
        /// </summary>
        private string _integrityPassword;

        /// <summary>
        /// Set when the converter still reports a protected file after the available passwords have
        /// been tried; the property setter can also change it from outside.
        /// </summary>
        private bool _requirePassword;
        /// <summary>
        /// Set only in the catch block of ReadPDFFile, so an exception while reading or converting
        /// leaves the object constructed but flagged.
        /// </summary>
        private bool _errorWhileReadingPDFFile;

        //all usage related code
        private int _reportNumberProj;
        /// <summary>
        /// Together with _reportNumberProj, this is the expected logger ID that IsFileIntegrity
        /// compares with the loaded Device; when both are zero the check is skipped.
        /// </summary>
        private ulong _loggerIDProj;
        #region UsageCode
        //this is used if the user changes the start and end time of the file further, therefore overriding the time in the beginning of the report
        private TimeSpan _overlayOffset;
        #endregion

        //for adding the file to a search join an maybe readjust the start and end time accordigly
        private DateTime _joinStartTime;
        /// <summary>
        /// Both join bounds are stored without TimeZoneOffset. The setters keep _joinStartTime
        /// between _joinStartTimeMin and _joinEndTime, and _joinEndTime between _joinStartTime and
        /// _joinEndTimeMax.
        /// </summary>
        private DateTime _joinEndTime;

        #region fields representing the data
        /// <summary>
        /// Maps each sensor ID to its chart colour. InitFromXML rebuilds it with one entry per
        /// configured sensor; SetChartColor changes it only for known sensor IDs.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<uint, Color> _chartColors;

        /// <summary>
        /// These sub-models are created once in the constructor and refilled in place, so the
        /// interface properties below always return the same instances.
        /// </summary>
        private readonly Device _device;
        private readonly Description _description;
        private readonly LiberoConfiguration _configuration;
        private readonly LoggingResults _loggingResults;
        private readonly AlarmHandling _alarmHandling;
        private readonly Values _values;
        private readonly Calibration _calibration;
        private readonly LiberoManagerData _liberoManagerData;
        private AssessmentReportData _assessmenData;
        #endregion

        //since we need TimeZoneOffset for this and it is a "global" option we add it as parameter to the construcotr
        private readonly IModel _model;

        //limits for the join start and end time
        private DateTime _joinStartTimeMin;
        /// <summary>
        /// Outer limits for the join window: the logger start time and the PDF creation time, each
        /// shifted by the configuration's TimeZone.
        /// </summary>
        private DateTime _joinEndTimeMax;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataPDF" /> class.
        /// </summary>
        /// <param name="reportNumberProj"></param>
        /// <param name="loggerIDProj"></param>
        /// <param name="model"></param>
        /// <param name="filename">The filename.</param>
        /// <param name="uniqueID"></param>
        /// <param name="password">The password.</param>
        public DataPDF(IModel model, string filename, int uniqueID, string password, int reportNumberProj, ulong loggerIDProj)
        {
            _model = model;
            _filename = filename;
            // A null password is normalised to string.Empty, which ReadPDFFile compares against to
            // decide whether to try saved passwords.
            _integrityPassword = string.IsNullOrEmpty(password) ? string.Empty : password;
            _reportNumberProj = reportNumberProj;
            _loggerIDProj = loggerIDProj;
            _requirePassword = false;
            _errorWhileReadingPDFFile = false;

            _uniqueID = uniqueID;

            _chartColors = new System.Collections.Generic.Dictionary<uint, Color>();
            _device = new Device();
            _description = new Description();
            _configuration = new LiberoConfiguration();
            _loggingResults = new LoggingResults();
            _alarmHandling = new AlarmHandling();
            _values = new Values();
            _calibration = new Calibration();
            // Passing true only zeroes the overlay offset; the sub-models above are already fresh.
            ResetData(true);
            // This must be created before ReadPDFFile, because InitFromCsv loads into it.
            _liberoManagerData = new LiberoManagerData();
            // ReadPDFFile catches its own exceptions, so construction completes even for an
            // unreadable file, and the join times below are computed from whatever the sub-models
            // then hold.
            ReadPDFFile();

            //for supporting adding the file to a search join and readjusting the start and end time accordigly
            _joinStartTime = CalcStartTime_Base();
            _joinEndTime = CalcEndTime_Base();
            _joinStartTimeMin = CalcStartTime();
            _joinEndTimeMax = CalcPDFgenTime();
        }

        #region PropertyChangedEventHandling
        /// <summary>
        /// Resets the overlay offset. The data objects are only reset, if overlayOffsetOnly is false.
        /// </summary>
        private void ResetData(bool overlayOffsetOnly)
        {
            _overlayOffset = TimeSpan.Zero;
            if (!overlayOffsetOnly)
            {
                _device.Reset();
                _description.Reset();
                _configuration.ResetDefaults();
                _loggingResults.Reset();
                _alarmHandling.ResetDefaults();
                _values.Reset();
                _calibration.Reset();
            }
        }

        private void OnPropertyChanged(OptionKind property)
        {
            // The delegate is copied to a local so that a handler removed between the null check
            // and the call cannot cause a null invocation.
            var @event = DataChanged;
            if (@event != null)
                @event(this, new DataChangedEventArgs(property));
        }
        #endregion

        #region GetUnitString
        public string GetUnitString(IConfigurationSensor configurationSensor)
        {
            string retVal = string.Empty;
            // Unknown yields an empty string, and any property other than the three listed throws.
            // The temperature unit comes from the current application profile, not from the file.
            switch (configurationSensor.Property)
            {
                case PropertyEnum.RelativeHumidity:
                    retVal = FENRETOR.Viewer.Common.ResourceApplication.UnitRelativeHumidity;
                    break;
                case PropertyEnum.Temperature:
                    retVal = FENRETOR.Viewer.Common.ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
                    break;
                case PropertyEnum.Unknown:
                    break;
                default:
                    throw new System.InvalidOperationException("unknown property");
            }
            return retVal;
        } 
        #endregion

        //the reportNumber and LoggerID are already inside the XML String and we only need to compare them to the saved values
        public bool IsFileIntegrity()
        {
            // The file is accepted when both expected values are zero, or when both equal the
            // loaded report number and logger ID; a match on only one of them is not enough.
            bool retVal = false;
            //if the file was created with an older version, the properties are not set, and valid files would be rejected because of this
            if (_reportNumberProj == 0 && _loggerIDProj == 0)
                retVal = true;
            else if (_reportNumberProj.Equals(Description.ReportNumber) && _loggerIDProj.Equals(Device.LoggerID))
                retVal = true;

            // A mismatch is logged with the file name but not thrown; the caller acts on the false
            // return.
            if (!retVal)
            {
                string errorMessage = string.Format(WHLConstants.ReportNumberUnexpectedMessage, _filename);
                ErrorHandler.LogInternalError(errorMessage);
            }
            return retVal;
        }

        public string FileName { get { return _filename; } }

        public int UniqueID { get { return _uniqueID; } }

        public bool RequirePassword
        {
            get { return _requirePassword; }
            set { _requirePassword = value; }
        }

        public bool ErrorWhileReadingPDFFile { get { return _errorWhileReadingPDFFile; } }

        public TimeSpan OverlayOffset
        {
            get
            {
                return _overlayOffset;
            }
            set
            {
                _overlayOffset = value;
                // The event is raised on every set, even when the value is unchanged.
                OnPropertyChanged(OptionKind.OverlayOffset);
            }
        }

        //Join times are calcuated relative to TimeZoneOffset
        //If a file with time adjusted is rejoined, we need to substract the TimeZoneOffset again, to avoid double adjusting, and set the time wrong
        public DateTime JoinStartTime
        {
            get
            {
                // The model's current TimeZoneOffset is added on each read, so changing that
                // offset shifts the reported join times without touching the stored ones.
                return _joinStartTime + _model.TimeZoneOffset;
            }
            set
            {

                // DateTime.MinValue is ignored entirely: nothing changes and no DataChanged event
                // is raised.
                if (value != DateTime.MinValue)
                {
                    // The value is snapped down to a logged data point, stored without the offset
                    // and clamped between _joinStartTimeMin and the current end time. For example,
                    // with a limit of 08:00 and an end of 12:00, a snapped time of 07:30 is stored
                    // as 08:00.
                    DateTime tempTime = CalcNearestCoreValueTime(value) - _model.TimeZoneOffset;
                    if (tempTime < _joinStartTimeMin)
                        _joinStartTime = _joinStartTimeMin;
                    else if (tempTime > _joinEndTime)
                        _joinStartTime = _joinEndTime;
                    else
                        _joinStartTime = tempTime;
                    OnPropertyChanged(OptionKind.JoinTime);
                }
            }
        }

        //Join times are calcuated relative to TimeZoneOffset
        //If a file with time adjusted is rejoined, we need to substract the TimeZoneOffset again, to avoid double adjusting, and set the time wrong
        public DateTime JoinEndTime
        {
            get
            {
                return _joinEndTime + _model.TimeZoneOffset;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    // The value is rounded up to a data point and then clamped. The upper limit is
                    // checked first, and a result earlier than the current start is pulled up to
                    // that start.
                    DateTime tempTime = CalcNearestCoreValueTime(value, false) - _model.TimeZoneOffset;
                    if (tempTime > _joinEndTimeMax)
                        _joinEndTime = _joinEndTimeMax;
                    else if (tempTime < _joinStartTime)
                        _joinEndTime = _joinStartTime;
                    else
                        _joinEndTime = tempTime;
                    OnPropertyChanged(OptionKind.JoinTime);
                }
            }
        }
        //reworked from old setter
        private DateTime CalcNearestCoreValueTime(DateTime tempTime)
        {
            // Rounds down by default; the start setter uses this overload.
            return CalcNearestCoreValueTime(tempTime, true);
        }
        private DateTime CalcNearestCoreValueTime(DateTime tempTime, bool roundDown)
        {
            // With no values or a MinValue input, the input is returned unchanged.
            DateTime ret = tempTime;
            var valueCount = this.Values.NumberOfValues;
            if (valueCount > 0 && tempTime != DateTime.MinValue)
            {
                // The input carries TimeZoneOffset but data point times do not, so the offset is
                // removed here and added back to the snapped result.
                tempTime -= _model.TimeZoneOffset;
                TimeSpan thisTspan =
                    tempTime.Subtract(_values.ValuesSensorList[0].DataPointListUTC[0].Time);
                // Counts log intervals from the first point of the first sensor. Example: first
                // point 10:00, interval 5 min, input 10:12 gives 720 s / 300 s = 2.4, truncated to
                // index 2, which is 10:10.
                int newindex = (int)(thisTspan.TotalSeconds / _configuration.LogInterval.TotalSeconds);
                if (!roundDown)
                {
                    // Rounding up adds one only for a positive span that is not a whole multiple
                    // of the interval: 10:12 becomes index 3, which is 10:15, while 10:10 stays at
                    // index 2.
                    if ((thisTspan.TotalSeconds % _configuration.LogInterval.TotalSeconds != 0) && thisTspan > TimeSpan.Zero)
                        newindex++;
                }
                // Inputs before the first point are clamped to it; the int cast truncates toward
                // zero, so -1.4 becomes -1 and then 0.
                if (newindex < 0)
                    newindex = 0;
                // An index past the last value leaves the input unchanged instead of snapping it
                // to the last point.
                if (_values.NumberOfValues > newindex)
                {
                    ret = _values.ValuesSensorList[0].DataPointListUTC[newindex].Time;
                    ret += _model.TimeZoneOffset;
                }
            }
            return ret;
        }

        //the uint is the SensorID
        public Color GetChartColor(uint sensorID)
        {
            // An unknown sensor ID gets the first default colour without any log entry; only when
            // no default colours exist is an error logged and black returned.
            if (!_chartColors.ContainsKey(sensorID))
            {
                if (ApplicationSettingsProfile.Instance.DefaultChartColors.Length > 0)
                    return ApplicationSettingsProfile.Instance.DefaultChartColors[0];
                ErrorHandler.LogInternalError("SensorID in configuration exceeds maximum configured chart colors");
                return Color.Black;
            }
            return _chartColors[sensorID];
        }

        public void SetChartColor(uint sensorID, Color chartColor)
        {
            bool sensorIdExists = false;

            // Only IDs in the configuration's sensor list are accepted; any other ID is ignored
            // and raises no DataChanged event.
            foreach (var s in _configuration.ConfigurationSensorList)
            {
                if (s.ID == sensorID)
                {
                    sensorIdExists = true;
                    break;
                }
            }

            if (sensorIdExists)
            {
                if (_chartColors.ContainsKey(sensorID))
                    _chartColors[sensorID] = chartColor;
                else _chartColors.Add(sensorID, chartColor);
                OnPropertyChanged(OptionKind.ChartColors);
            }
        }

        public IDevice Device { get { return _device; } }

        public IDescription Description { get { return _description; } }

        public IConfiguration Configuration { get { return _configuration; } }

        public ILoggingResults LoggingResults { get { return _loggingResults; } }

        public IAlarmHandling AlarmHandling { get { return _alarmHandling; } }

        public IValues Values { get { return _values; } }

        public ICalibration Calibration { get { return _calibration; } }

        public ILiberoManagerData LiberoManagerData { get { return _liberoManagerData; } }

        //Assessment PDF Code for assessments
        public AssessmentReportData AssessmentReportData
        {
            get { return _assessmenData; }
            set { _assessmenData = value; }
        }

        /// <summary>
        /// This function reads all data from the current PDF file.
        /// </summary>
        private void ReadPDFFile()
        {
            string xmldestPDFFilename = string.Empty;
            try
            {
                // A blank or whitespace file name skips reading altogether, leaving the sub-models
                // empty and the error flag unset.
                if (_filename.Trim() != string.Empty)
                {
                    string xmldoc = string.Empty;
                    string csvDoc = string.Empty;

                    //Support for non .NET PDFs, which don´t include an embedded Libero.XML
                    if (_filename.ToLowerInvariant().Contains(".pdf" + Path.DirectorySeparatorChar) || _filename.ToLowerInvariant().Contains(ApplicationGlobals.LiberoManagerPackageFileEnding.ToLowerInvariant()))
                    {
                        // A path such as report.pdf\data\file.xml names an entry inside the
                        // archive. Splitting on the first marker gives the archive path, with the
                        // marker re-appended, and the entry path with its leading separator
                        // trimmed, here data\file.xml.
                        string[] seperator;
                        string[] path;
                        if (_filename.ToLowerInvariant().Contains(".pdf" + Path.DirectorySeparatorChar))
                        {
                            seperator = new string[] { ".pdf" };
                            path = _filename.ToLowerInvariant().Split(seperator, StringSplitOptions.None);
                            path[0] += ".pdf";
                            path[1] = path[1].TrimStart(Path.DirectorySeparatorChar);
                        }
                        else
                        {
                            string liberoManagerpackageFileEnding = ApplicationGlobals.LiberoManagerPackageFileEnding.ToLowerInvariant();
                            seperator = new string[] { liberoManagerpackageFileEnding };
                            path = this._filename.ToLowerInvariant().Split(seperator, StringSplitOptions.None);
                            path[0] += ApplicationGlobals.LiberoManagerPackageFileEnding;
                            path[1] = path[1].TrimStart(Path.DirectorySeparatorChar);
                        }

                        //Dispose ZipFile after use.
                        using (ZipFile zipFileZfile = ZipFile.Read(path[0]))
                        {
                            foreach (ZipEntry entry in zipFileZfile.Entries)
                            {
                                if (entry.FileName.ToLowerInvariant().EndsWith(".xml") &&
                                    entry.FileName
                                        .ToLowerInvariant()
                                        .Replace('/', Path.DirectorySeparatorChar) ==
                                    path[1])
                                {
                                    // The matched XML is written to a temporary file because the
                                    // converter takes a file name; the finally block deletes that
                                    // file.
                                    xmldestPDFFilename = Path.GetTempFileName();
                                    Stream destStream = new FileStream(xmldestPDFFilename, FileMode.Create);
                                    entry.Extract(destStream);
                                    destStream.Close();
                                    xmldoc = xmldestPDFFilename;
                                    // A CSV entry matches when its name, with .csv replaced by
                                    // .xml, equals the same entry path; only its first line is
                                    // kept.
                                    foreach (ZipEntry entryCSV in zipFileZfile.Entries)
                                    {
                                        if (entryCSV.FileName.ToLowerInvariant().EndsWith(".csv") &&
                                            entryCSV.FileName
                                                .ToLowerInvariant()
                                                .Replace('/', Path.DirectorySeparatorChar)
                                                .Replace(".csv", ".xml") ==
                                            path[1])
                                        {
                                            MemoryStream memStream = new MemoryStream();
                                            entryCSV.Extract(memStream);
                                            TextReader tr = new StreamReader(
                                                memStream,
                                                ApplicationSettingsProfile.Instance.CsvImportEncoding);
                                            //set pointer to the beginning for same behaviour as with item.OpenReader()
                                            memStream.Position = 0;
                                            csvDoc = tr.ReadLine();
                                            break;
                                        }
                                    }
                                    // Only the first matching XML entry is used.
                                    break;
                                }
                            }
                        }
                    }
                    else
                        xmldoc = _filename;

                    // The converter reads xmldoc, which is either the extracted temporary file or
                    // the original path, using the current password.
                    FENRETOR.Libero.DataConverter.Converter libero = new FENRETOR.Libero.DataConverter.Converter();
                    libero.LiberoPdfFileName = xmldoc;
                    libero.LiberoPdfPassword = _integrityPassword;
                    FENRETOR.Libero.DataConverter.ValuesListStructArray xmlvalues = null;
                    string xmlContent;
                    ConverterStatus convStatus;
                    // With a password given, only one attempt is made; a protected result then
                    // sets RequirePassword without trying the saved passwords.
                    if (_integrityPassword != string.Empty)
                        convStatus = libero.CreateXmlDocument(out xmlContent, out xmlvalues);
                    else
                    {
                        convStatus = libero.CreateXmlDocument(out xmlContent, out xmlvalues);
                        //the file might be PasswordProtected, although no Password was set in the profile. So we check all User profiles for a password, until we
                        //get a valid return value from ConvertFile.
                        if (convStatus == ConverterStatus.PdfFileProtected)
                        {
                            //check all password saved in the settings
                            foreach (var password in ApplicationSettingsProfile.Instance.UserPasswordDic.Values)
                            {
                                // Saved passwords are stored in encoded form and decoded with
                                // _model.DecryptString before use.
                                string unencryptedPassword = _model.DecryptString(password);
                                libero.LiberoPdfPassword = unencryptedPassword;
                                convStatus = libero.CreateXmlDocument(out xmlContent, out xmlvalues);
                                if (convStatus == ConverterStatus.OKComplete)
                                {
                                    //after successful reading of the file, save the Password, so that following files can use it, without trying with all saved profiles again.
                                    _integrityPassword = unencryptedPassword;
                                    break;
                                }
                            }
                        }
                    }

                    // Only OKComplete fills the sub-models. The CSV record is loaded after the XML
                    // because it uses the logger ID read into the device.
                    if (convStatus == ConverterStatus.OKComplete)
                    {
                        InitFromXML(xmlContent, xmlvalues);
                        if (!string.IsNullOrEmpty(csvDoc))
                            InitFromCsv(csvDoc);
                    }
                    else if (convStatus == ConverterStatus.PdfFileProtected)
                    {
                        // The file is still protected after all attempts, so it stays unloaded and
                        // only this flag records why.
                        _requirePassword = true;
                    }
                    else
                    {
                        // Any other status throws; the catch below turns that into the error flag
                        // and an error message naming the file.
                        throw new InvalidOperationException("Unknown ConverterStatus");
                    }
                }
            }
            catch (Exception internalException)
            {
                // Errors are shown and flagged, not rethrown, so callers must check
                // ErrorWhileReadingPDFFile.
                _errorWhileReadingPDFFile = true;
                ErrorHandler.ShowErrorMessage(string.Format(System.Globalization.CultureInfo.CurrentCulture, ResourceApplication.ErrorReadPDFFileNameParamFilename, _filename), internalException);
            }
            finally
            {
                //delete the temporary xml file
                if (!string.IsNullOrEmpty(xmldestPDFFilename))
                    File.Delete(xmldestPDFFilename);
            }
        }

        private void InitFromCsv(string csvDoc)
        {
            // This passes the logger ID read from the XML, so it must follow InitFromXML.
            _liberoManagerData.LoadRecord(csvDoc, _device.LoggerID);
        }

        public void SetAssessmentReport(string assessmentNumber, Stream singleAssessmentPDF, string comment)
        {
            // Replaces any earlier assessment data.
            this.AssessmentReportData = new AssessmentReportData(assessmentNumber, singleAssessmentPDF, comment);
        }
        public void SetAssessmentReportToNull()
        {
            this.AssessmentReportData = null;
        }


        public Stream GetCSVData(string orgReportID, string assessmentID, Stream assessmPDF, string comment)
        {
            Stream fileStream = new MemoryStream();

            // Builds one semicolon-separated record: assessment ID, logger ID, original report ID,
            // comment, and the MD5 hash of the assessment PDF.
            CSVHelper csvHelper = new CSVHelper(";");

            csvHelper.Add(assessmentID);
            csvHelper.Add(_device.LoggerID.ToString());
            csvHelper.Add(orgReportID);
            csvHelper.Add(comment);

            DataChecker dChecker = new DataChecker();
            string hash = dChecker.GetMd5Hash(assessmPDF, true);
            csvHelper.Add(hash);
            char seperator = '"';
            // The record rendered so far is hashed, the hash is added as a further field, and the
            // record is rendered again and returned.
            fileStream = csvHelper.GetCSVStream(seperator);

            hash = dChecker.GetMd5Hash(fileStream, true);
            csvHelper.Add(hash);
            fileStream = csvHelper.GetCSVStream(seperator);

            return fileStream;
        }


        private DateTime CalcEndTime_Base()
        {
            DateTime retVal = DateTime.MaxValue; //start from an invalid time
            //support for HasValue vs 2010 compatibility
            if (LoggingResults.ArrivedAt != null)
            {
                if (LoggingResults.ArrivedAt.HasValue)
                {
                    // The result is the arrival time minus the configuration's TimeZone; for
                    // example, 14:00 with a TimeZone of 2 hours gives 12:00. Without an arrival
                    // time the PDF creation time is used.
                    retVal = LoggingResults.ArrivedAt.Value - _configuration.TimeZone;
                }
            }
            else if (LoggingResults.TimeOfPdfCreation != null)
            {
                //TimeZone is inverted in LiberoW.pdf
                retVal = LoggingResults.TimeOfPdfCreation - _configuration.TimeZone;
            }
            return retVal;
        }

        private DateTime CalcPDFgenTime()
        {
            DateTime retVal = DateTime.MaxValue; //start from an invalid time
            if (LoggingResults.TimeOfPdfCreation != null)
            {
                //TimeZone is inverted in LiberoW.pdf
                retVal = LoggingResults.TimeOfPdfCreation - _configuration.TimeZone;
            }
            return retVal;
        }

        //TimeZoneOffset needs to be added to start time, so these settings can either causing shifting the
        // StartTime 
        private DateTime CalcStartTime_Base()
        {
            DateTime retVal = DateTime.MinValue;
            //support for HasValue vs 2010 compatibility
            if (LoggingResults.TransitStart != null)
            {
                if (LoggingResults.TransitStart.HasValue)
                {
                    // Transit start takes precedence over the logger start time; MinValue is
                    // returned when neither is set.
                    retVal = LoggingResults.TransitStart.Value - _configuration.TimeZone;
                }
            }
            else if (LoggingResults.StartTime != null)
            {
                retVal = LoggingResults.StartTime.Value - _configuration.TimeZone;
            }
            return retVal;
        }

        //TimeZoneOffset needs to be added to start time, so these settings can either causing shifting the
        // StartTime 
        private DateTime CalcStartTime()
        {
            DateTime retVal = DateTime.MinValue;
            // Unlike CalcStartTime_Base, this ignores TransitStart, so it yields the earliest
            // allowed join start.
            if (LoggingResults.StartTime != null)
            {
                //TimeZone is inverted in LiberoW.pdf
                retVal = LoggingResults.StartTime.Value - _configuration.TimeZone;
            }
            return retVal;
        }


        private void InitFromXML(string xmlContent, ValuesListStructArray values)
        {
            #region Init object from XML.
            XmlDocument XmlPDFDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the XML are not fetched.
            XmlPDFDoc.XmlResolver = null;
            XmlPDFDoc.LoadXml(xmlContent);
            XmlElement root = XmlPDFDoc.DocumentElement;
            // The document is accepted if any root attribute value equals
            // PDFFileBasicValues.Identifier; otherwise the exception at the end is thrown and then
            // caught by ReadPDFFile.
            foreach (XmlAttribute attribute in root.Attributes)
            {
                if (attribute != null && attribute.Value.Equals(PDFFileBasicValues.Identifier))
                {
                    // Order matters: the configuration must load before the values, which are
                    // built from it, and before the chart colours, which follow its sensor list.
                    _device.LoadFromXml(root);
                    _description.LoadFromXml(root);
                    _configuration.ReadFromXml(root);
                    _loggingResults.LoadFromXml(root);
                    _alarmHandling.LoadFromXml(root);
                    // Without a converter value list, the values object is left as it was.
                    if (values != null)
                        _values.LoadFromValuesList(values, _configuration);
                    _calibration.LoadFromXml(root);

                    // Clearing first lets a reload rebuild the map; Add throws an
                    // ArgumentException if two configured sensors share an ID.
                    if (_chartColors.Count > 0)
                        _chartColors.Clear();
                    foreach (var sensor in _configuration.ConfigurationSensorList)
                    {
                        // Colours come from the application profile's next-colour sequence, one
                        // for each sensor in list order.
                        _chartColors.Add(sensor.ID, ApplicationSettingsProfile.Instance.GetNextChartColor());
                    }
                    return;
                }
            }
            throw new InvalidOperationException("unknown PDF File type Identification: best guess not Libero PDF File");
            #endregion
        }

    }
}
