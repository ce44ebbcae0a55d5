/*
 * Builds the data set and text parameters for an assessment report. The ReportBase save hooks
 * store per-zoom chart images and statistics, keyed by the integer parsed from the zoom name.
 * GetReportData then walks each PDF record selected for the current zoom and derives its
 * temperature and humidity limits, zone rows, MKT and duration results. It folds every pass flag
 * into one overall status and writes one PDFData row per record. Zoom data must be registered
 * before each build, because the build reads it by the record's UniqueID and clears it afterwards.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Collections.ObjectModel;
using global::System.Data;
using global::System.Drawing;
using global::System.Drawing.Imaging;
using global::System.Globalization;
using global::System.IO;
using global::System.Text;
using global::System.Windows.Forms;
using global::FENRETOR.Viewer.Common;
using global::FENRETOR.Viewer.Common.Report;

internal class AssessmentReportBuilder : ReportBase
{
    /// <summary>
    /// Chart image bytes per zoom id. FillPdfData looks them up by each record's UniqueID, so
    /// registered zoom ids and record ids must match. A record without an entry gets a null image
    /// and an internal error is logged.
    /// </summary>
    Dictionary<int, byte[]> zoomImages;
    /// <summary>
    /// Statistics per zoom id, keyed like the images. FillPdfData reads this with the indexer and
    /// no ContainsKey check. Every record selected for the current zoom therefore needs an entry
    /// before GetReportData, or a KeyNotFoundException ends the build.
    /// </summary>
    Dictionary<int, IDataReportStatistics> zoomStatistics;
    /// <summary>
    /// Character lists per zoom name, replaced by reference in SetTextBuffers. The build does not
    /// read them; it only empties them and clears the map after each run.
    /// </summary>
    Dictionary<string, List<char>> textBuffers;

    /// <summary>
    /// Source of the project name, the PDF records, the per-zoom selection and the read-only
    /// assessment report settings.
    /// </summary>
    IModel model;
    IController controller;

    /// <summary>
    /// Becomes true when the user answers No to the missing-values prompt. BuildReportDataSet then
    /// returns null. It is reset at the start of every build, so after a build it tells the caller
    /// why the result was null.
    /// </summary>
    public bool missingValuesDeclined = false;

    /// <summary>
    /// Becomes true after a Yes answer. It also becomes true when a later sensor with missing
    /// values is reached after a No, because the declined flag then skips the prompt and falls into
    /// the else branch. Either way no further prompt appears in the same build.
    /// </summary>
    public bool missingValuesAccepted = false;

    /// <summary>
    /// The three caches start empty. Both flags are reset again by every build, so the constructor
    /// values matter only for reads made before the first build.
    /// </summary>
    public AssessmentReportBuilder(IModel model, IController controller)
    {
        this.controller = controller;
        this.model = model;
        this.missingValuesDeclined = false;
        this.missingValuesAccepted = false;
        this.zoomImages = new Dictionary<int, byte[]>();
        this.zoomStatistics = new Dictionary<int, IDataReportStatistics>();
        this.textBuffers = new Dictionary<string, List<char>>();
    }

    /// <summary>
    /// Returns a filled typed data set, or null if the user declined the missing-values prompt.
    /// Every call consumes the registered zoom data, so each build needs a fresh round of save-hook
    /// calls.
    /// </summary>
    public DataSet BuildReportDataSet()
    {
        DataSetReportAssessment dataSet = new DataSetReportAssessment();
        // The single project row must exist before FillPdfData runs, because each PDFData row
        // links to it through FindByName on the same project name.
        dataSet.Project.AddProjectRow(this.model.ProjectName);
        // Resetting both flags stops an answer from the previous build from suppressing or
        // deciding the prompt in this one.
        this.missingValuesDeclined = false;
        this.missingValuesAccepted = false;
        // FillPdfData keeps adding rows after a No answer; the decision is applied only after it
        // returns.
        FillPdfData(dataSet);
        if (this.missingValuesDeclined)
        {
            // A No discards the whole result, including rows for records that had no missing
            // values.
            dataSet = null;
        }
        // The caches are cleared whether or not the build succeeded. A second GetReportData
        // without new SaveZoomAndStatisticsToReportData calls finds no statistics for any selected
        // record.
        this.zoomImages.Clear();
        this.zoomStatistics.Clear();
        // This map is the dictionary handed to SetTextBuffers, not a copy, so emptying the lists
        // and the map also empties the caller's collections.
        foreach (List<char> buffer in this.textBuffers.Values)
        {
            buffer.Clear();
        }
        this.textBuffers.Clear();
        return dataSet;
    }

    /// <summary>
    /// Stores the image and statistics under the integer value of the zoom name, for example "42"
    /// becomes key 42. The all-data zoom name stores nothing. The time range and axis limits are
    /// accepted but not kept.
    /// </summary>
    public void RegisterZoomData(string zoomName, DateTime begin, DateTime end, double minimumX, double maximumX, double minimumY, double maximumY, byte[] image, IDataReportStatistics statistics)
    {
        int zoomId = 0;
        if (zoomName != ResourceApplication.ZoomNameAllData)
        {
            try
            {
                // Parsing uses the invariant culture, so the zoom name must be a plain integer
                // string whatever the UI culture. "abc" throws FormatException, "99999999999"
                // throws OverflowException and a null name throws ArgumentNullException.
                int parsedId = Int32.Parse(zoomName, CultureInfo.InvariantCulture);
                zoomId = parsedId;
                // The image is added before the statistics. For an id already registered, this
                // first Add throws ArgumentException, so both dictionaries keep the earlier
                // registration unchanged.
                this.zoomImages.Add(zoomId, image);
                this.zoomStatistics.Add(zoomId, statistics);
            }
            catch (ArgumentNullException)
            {
                // All four failures log the same internal error and drop the registration. A
                // selected record with that id later fails the statistics lookup in FillPdfData.
                ErrorHandler.LogInternalError(Bootstrap.GetCachedString(5505));
            }
            catch (ArgumentException)
            {
                ErrorHandler.LogInternalError(Bootstrap.GetCachedString(5505));
            }
            catch (FormatException)
            {
                ErrorHandler.LogInternalError(Bootstrap.GetCachedString(5505));
            }
            catch (OverflowException)
            {
                ErrorHandler.LogInternalError(Bootstrap.GetCachedString(5505));
            }
        }
    }

    /// <summary>
    /// Keeps the caller's dictionary itself, so the clearing at the end of BuildReportDataSet acts
    /// on the caller's data.
    /// </summary>
    public void SetTextBuffers(Dictionary<string, List<char>> buffers)
    {
        this.textBuffers = buffers;
    }

    /// <summary>
    /// Legend data plays no part in this report; the override ignores its argument.
    /// </summary>
    public override void SaveLegendUserControlToReportData(DataSet legendUserControl)
    {
    }

    /// <summary>
    /// Legend properties are ignored in the same way.
    /// </summary>
    public override void SaveLegendUserControlPropertiesToReportData(DataTable legendUserControlProperties)
    {
    }

    /// <summary>
    /// The limits and times are passed on by position, but RegisterZoomData keeps only the image
    /// and the statistics.
    /// </summary>
    public override void SaveZoomAndStatisticsToReportData(string zoomName, DateTime begin, DateTime end, double yMin, double yMax, double y2Min, double y2Max, byte[] image, IDataReportStatistics statistics)
    {
        this.RegisterZoomData(zoomName, begin, end, yMin, yMax, y2Min, y2Max, image, statistics);
    }

    /// <summary>
    /// The painted markers per zoom become the text buffers that are cleared after the next build.
    /// </summary>
    public override void SavePaintedMarkerPerZoomToReportData(Dictionary<string, List<char>> paintedMarkerPerZoom)
    {
        this.SetTextBuffers(paintedMarkerPerZoom);
    }

    /// <summary>
    /// May return null when the missing-values prompt is declined, and it consumes the zoom data
    /// registered so far.
    /// </summary>
    public override DataSet GetReportData()
    {
        return this.BuildReportDataSet();
    }

    /// <summary>
    /// The report parameters are the text map built fresh on each call.
    /// </summary>
    public override Dictionary<string, object> GetReportParameter()
    {
        return this.GetReportTexts();
    }

    /// <summary>
    /// Maps report parameter names to values. Most values are resource texts. Some come from the
    /// assessment report settings through GetSettingText or GetSettingFlag, so those settings keys
    /// must exist. Dictionary.Add throws ArgumentException if two cached-string keys resolve to the
    /// same name.
    /// </summary>
    public Dictionary<string, object> GetReportTexts()
    {
        Dictionary<string, object> texts = new Dictionary<string, object>();
        texts.Clear();
        texts.Add(Bootstrap.GetCachedString(5579), ResourceReportAssessment.HeaderText1Normal);
        texts.Add(Bootstrap.GetCachedString(5432), ResourceReportAssessment.HeaderText1Bold);
        // A setting value that is an empty string stays empty here rather than falling back to a
        // resource text.
        texts.Add(Bootstrap.GetCachedString(5423), GetSettingText(Bootstrap.GetCachedString(5402)));
        texts.Add(Bootstrap.GetCachedString(5387), ResourceReportAssessment.Caption);
        texts.Add(Bootstrap.GetCachedString(5380), ResourceReportAssessment.OriginalFileName);
        texts.Add(Bootstrap.GetCachedString(5484), ResourceReportAssessment.OriginalReportID);
        texts.Add(Bootstrap.GetCachedString(5460), ResourceReportAssessment.Created);
        texts.Add(Bootstrap.GetCachedString(5445), ResourceReportAssessment.ReportTitle);
        texts.Add(Bootstrap.GetCachedString(5802), ResourceReportAssessment.AdditionalInformation);
        texts.Add(Bootstrap.GetCachedString(5781), ResourceReportAssessment.LoggerType);
        texts.Add(Bootstrap.GetCachedString(5883), ResourceReportAssessment.LoggerID);
        texts.Add(Bootstrap.GetCachedString(5867), ResourceReportAssessment.Configuredby);
        texts.Add(Bootstrap.GetCachedString(5855), ResourceReportAssessment.LogIntervalDuration);
        texts.Add(Bootstrap.GetCachedString(5828), ResourceReportAssessment.ReportTimeBase);
        texts.Add(Bootstrap.GetCachedString(5678), ResourceReportAssessment.AllowedTime);
        texts.Add(Bootstrap.GetCachedString(5655), ResourceReportAssessment.TotalTime);
        texts.Add(Bootstrap.GetCachedString(5754), ResourceReportAssessment.NoViolations);
        texts.Add(Bootstrap.GetCachedString(5730), ResourceReportAssessment.LongestExcursion);
        texts.Add(Bootstrap.GetCachedString(5710), ResourceReportAssessment.Status);
        texts.Add(Bootstrap.GetCachedString(6076), ResourceReportAssessment.AlarmThreshold);
        texts.Add(Bootstrap.GetCachedString(6042), ResourceReportAssessment.UpperThreshold);
        texts.Add(Bootstrap.GetCachedString(6016), ResourceReportAssessment.LowerThreshold);
        texts.Add(Bootstrap.GetCachedString(6126), ResourceReportAssessment.AlarmDelay);
        texts.Add(Bootstrap.GetCachedString(6096), ResourceReportAssessment.TimeAboveThreshold);
        texts.Add(Bootstrap.GetCachedString(5938), ResourceReportAssessment.TimeBelowThreshold);
        texts.Add(Bootstrap.GetCachedString(5916), ResourceReportAssessment.UpperThresholdTemperature);
        texts.Add(Bootstrap.GetCachedString(6007), ResourceReportAssessment.LowerThresholdTemperature);
        texts.Add(Bootstrap.GetCachedString(5962), ResourceReportAssessment.TimeAboveThresholdTemperature);
        texts.Add(Bootstrap.GetCachedString(4257), ResourceReportAssessment.TimeBelowThresholdTemperature);
        texts.Add(Bootstrap.GetCachedString(4344), ResourceReportAssessment.UpperThresholdHumidity);
        texts.Add(Bootstrap.GetCachedString(4318), ResourceReportAssessment.LowerThresholdHumidity);
        texts.Add(Bootstrap.GetCachedString(4156), ResourceReportAssessment.TimeAboveThresholdHumidity);
        texts.Add(Bootstrap.GetCachedString(4118), ResourceReportAssessment.TimeBelowThresholdHumidity);
        texts.Add(Bootstrap.GetCachedString(4200), ResourceReportAssessment.TemperatureZone);
        texts.Add(Bootstrap.GetCachedString(4181), ResourceReportAssessment.Unlimited);
        texts.Add(Bootstrap.GetCachedString(4536), ResourceReportAssessment.MKTLimitsAndMaxDuration);
        texts.Add(Bootstrap.GetCachedString(4509), ResourceReportAssessment.AlarmConditions);
        texts.Add(Bootstrap.GetCachedString(4602), ResourceReportAssessment.UpperMKTLimit);
        texts.Add(Bootstrap.GetCachedString(4577), ResourceReportAssessment.LowerMKTLimit);
        texts.Add(Bootstrap.GetCachedString(4552), ResourceReportAssessment.CurrentMKT);
        texts.Add(Bootstrap.GetCachedString(4402), ResourceReportAssessment.ActivationEnergy);
        texts.Add(Bootstrap.GetCachedString(4382), ResourceReportAssessment.AllowedDuration);
        texts.Add(Bootstrap.GetCachedString(4475), ResourceReportAssessment.CurrentDuration);
        texts.Add(Bootstrap.GetCachedString(4448), ResourceReportAssessment.Statistics);
        texts.Add(Bootstrap.GetCachedString(4426), ResourceReportAssessment.HighestTemperature);
        texts.Add(Bootstrap.GetCachedString(4788), ResourceReportAssessment.LowestTemperature);
        texts.Add(Bootstrap.GetCachedString(4759), ResourceReportAssessment.Range);
        texts.Add(Bootstrap.GetCachedString(4742), ResourceReportAssessment.AverageTemperature);
        texts.Add(Bootstrap.GetCachedString(4832), ResourceReportAssessment.MKT);
        texts.Add(Bootstrap.GetCachedString(4817), ResourceReportAssessment.HighestHumidity);
        texts.Add(Bootstrap.GetCachedString(4670), ResourceReportAssessment.LowestHumidity);
        texts.Add(Bootstrap.GetCachedString(4644), ResourceReportAssessment.AverageHumidity);
        texts.Add(Bootstrap.GetCachedString(4609), ResourceReportAssessment.AssessmentDecision);
        // This entry and the other GetSettingFlag entry carry a boxed bool, not text, so the
        // report must read them as booleans.
        texts.Add(Bootstrap.GetCachedString(4699), GetSettingFlag(Bootstrap.GetCachedString(5041)));
        texts.Add(Bootstrap.GetCachedString(5018), GetSettingText(Bootstrap.GetCachedString(5111)));
        texts.Add(Bootstrap.GetCachedString(5087), GetSettingText(Bootstrap.GetCachedString(4916)));
        texts.Add(Bootstrap.GetCachedString(4892), GetSettingText(Bootstrap.GetCachedString(4969)));
        texts.Add(Bootstrap.GetCachedString(4945), GetSettingText(Bootstrap.GetCachedString(7342)));
        texts.Add(Bootstrap.GetCachedString(7318), GetSettingFlag(Bootstrap.GetCachedString(7416)));
        texts.Add(Bootstrap.GetCachedString(7403), ResourceReportAssessment.Approval);
        texts.Add(Bootstrap.GetCachedString(7385), ResourceReportAssessment.Name);
        texts.Add(Bootstrap.GetCachedString(7371), ResourceReportAssessment.Date);
        texts.Add(Bootstrap.GetCachedString(7365), ResourceReportAssessment.Signature);
        texts.Add(Bootstrap.GetCachedString(7210), ResourceReportAssessment.AssessmentID);
        texts.Add(Bootstrap.GetCachedString(7198), ResourceReportAssessment.Page);
        return texts;
    }

    /// <summary>
    /// Returns the setting's ToString text, or an empty string when that text is empty. The
    /// settings object must really be a Dictionary&lt;string, object&gt;, or the cast throws
    /// InvalidCastException. A missing key throws KeyNotFoundException, and a null value fails on
    /// ToString.
    /// </summary>
    string GetSettingText(string key)
    {
        string result = string.Empty;
        if (((Dictionary<string, object>) this.model.ReportSettingsAssessmentReadonly)[key].ToString() != string.Empty)
        {
            result = ((Dictionary<string, object>) this.model.ReportSettingsAssessmentReadonly)[key].ToString();
        }
        return result;
    }

    /// <summary>
    /// Unboxes the setting directly; a stored value that is not a boxed bool throws
    /// InvalidCastException, and a missing key throws KeyNotFoundException.
    /// </summary>
    bool GetSettingFlag(string key)
    {
        return (bool) ((Dictionary<string, object>) this.model.ReportSettingsAssessmentReadonly)[key];
    }

    /// <summary>
    /// Adds one PDFData row per record selected for the current zoom. It derives the thresholds,
    /// zone rows, MKT, duration and statistics texts from that record's sensors and ANDs every pass
    /// flag into overallStatus. Humidity is handled before temperature so that the temperature
    /// branch can see the alarm mode humidity already set.
    /// </summary>
    void FillPdfData(DataSetReportAssessment dataSet)
    {
        // Machine and user name are read once and written into every row of this build.
        string machineName = System.Environment.MachineName;
        string userName = System.Environment.UserName;
        // Carries the previous record's number into the next seed, so consecutive records in one
        // build get different seeds even within the same millisecond.
        int assessmentNumber = 0;
        foreach (IDataPDF pdf in this.model.DataPDFDictionary.Values)
        {
            // Unselected records are skipped before any work, so they neither need statistics nor
            // advance the assessment number.
            if (!this.model.GetIsSelectedForCurrentZoom(pdf.UniqueID))
            {
                continue;
            }

            // Precondition: statistics must have been registered under this record's UniqueID,
            // since the indexer throws when they are missing.
            IDataReportStatistics statistics = this.zoomStatistics[pdf.UniqueID];
            string temperatureUnit = string.Empty;
            // Any unit other than the two listed leaves the unit text empty, so temperature values
            // are printed with no unit.
            switch (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit)
            {
                case TemperatureUnitEnum.Celsius:
                    temperatureUnit = ResourceApplication.UnitTemperatureCelsius;
                    break;
                case TemperatureUnitEnum.Fahrenheit:
                    temperatureUnit = ResourceApplication.UnitTemperatureFahrenheit;
                    break;
            }

            // The seed is the previous number XOR the current millisecond (0 to 999). For the
            // first record at millisecond 250 the seed is 0 ^ 250 = 250. Next(99999999) yields 0
            // to 99999998.
            assessmentNumber = new Random(assessmentNumber ^ DateTime.Now.Millisecond).Next(99999999);
            string assessmentId = assessmentNumber.ToString(Bootstrap.GetCachedString(7178), CultureInfo.CurrentCulture);
            // Alarm mode code written to the row. It becomes 3 for humidity min/max, 1 for
            // temperature min/max unless already 3, 2 for temperature zones and 0 for any other
            // temperature mode.
            int alarmMode = 0;
            // Starts as pass and is only ever ANDed with statuses or forced false, so any single
            // failing check makes the record fail.
            bool overallStatus = true;
            byte[] statusImage = null;
            string temperatureMax = string.Empty;
            string temperatureMin = string.Empty;
            string temperatureAverage = string.Empty;
            string humidityMax = string.Empty;
            string humidityMin = string.Empty;
            string humidityAverage = string.Empty;
            string mkt = string.Empty;
            string activationEnergy = string.Empty;
            string reportRange = statistics.ReportRangeBegin.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture)
                + Bootstrap.GetCachedString(7169)
                + statistics.ReportRangeEnd.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);
            string alarmModeText = Bootstrap.GetCachedString(7173);
            string temperatureUpperThreshold = string.Empty;
            string temperatureLowerThreshold = string.Empty;
            string allowedTime = string.Empty;
            string temperatureTimeAbove = string.Empty;
            string temperatureTimeBelow = string.Empty;
            // The per-limit flags start true, so a sensor without both min/max thresholds shows OK
            // in those columns.
            bool temperatureUpperStatus = true;
            bool temperatureLowerStatus = true;
            string humidityUpperThreshold = string.Empty;
            string humidityLowerThreshold = string.Empty;
            string humidityTimeAbove = string.Empty;
            string humidityTimeBelow = string.Empty;
            bool humidityUpperStatus = true;
            bool humidityLowerStatus = true;
            string zonesCoupledText = string.Empty;
            string zone0Description = string.Empty;
            string zone1Description = string.Empty;
            string zone2Description = string.Empty;
            string zone3Description = string.Empty;
            string zone4Description = string.Empty;
            string zone5Description = string.Empty;
            string zone6Description = string.Empty;
            string zone7Description = string.Empty;
            string zone0AllowedDuration = string.Empty;
            string zone1AllowedDuration = string.Empty;
            string zone2AllowedDuration = string.Empty;
            string zone3AllowedDuration = string.Empty;
            string zone5AllowedDuration = string.Empty;
            string zone6AllowedDuration = string.Empty;
            string zone7AllowedDuration = string.Empty;
            string zone0Time = string.Empty;
            string zone1Time = string.Empty;
            string zone2Time = string.Empty;
            string zone3Time = string.Empty;
            string zone4Time = string.Empty;
            string zone5Time = string.Empty;
            string zone6Time = string.Empty;
            string zone7Time = string.Empty;
            string zone0Status = string.Empty;
            string zone1Status = string.Empty;
            string zone2Status = string.Empty;
            string zone3Status = string.Empty;
            string zone5Status = string.Empty;
            string zone6Status = string.Empty;
            string zone7Status = string.Empty;
            string zone0Violations = string.Empty;
            string zone1Violations = string.Empty;
            string zone2Violations = string.Empty;
            string zone3Violations = string.Empty;
            string zone5Violations = string.Empty;
            string zone6Violations = string.Empty;
            string zone7Violations = string.Empty;
            string zone0LongestExcursion = string.Empty;
            string zone1LongestExcursion = string.Empty;
            string zone2LongestExcursion = string.Empty;
            string zone3LongestExcursion = string.Empty;
            string zone5LongestExcursion = string.Empty;
            string zone6LongestExcursion = string.Empty;
            string zone7LongestExcursion = string.Empty;
            // The MKT and duration sections stay inactive, with empty texts, unless the
            // temperature sensor or the statistics switch them on below.
            bool mktAlarmActive = false;
            string mktUpperLimit = string.Empty;
            string mktLowerLimit = string.Empty;
            string mktLowerStatus = string.Empty;
            string mktUpperStatus = string.Empty;
            bool durationThresholdActive = false;
            string maximumAllowedDuration = string.Empty;
            string currentDuration = string.Empty;
            string durationStatus = string.Empty;
            // The same family-code test decides whether the info fields and hidden lines are
            // copied. The flag itself is also written into the row.
            bool isLiberoFamily = pdf.Device.LoggerFamilyCode == 57100u;
            string infoField0 = string.Empty;
            string infoField1 = string.Empty;
            string infoField2 = string.Empty;
            string infoField3 = string.Empty;
            string infoField4 = string.Empty;
            string infoField5 = string.Empty;
            string infoField6 = string.Empty;
            string infoField7 = string.Empty;
            string hiddenLine0 = string.Empty;
            string hiddenLine1 = string.Empty;
            // These never change in this method; they fill the last six columns of the row with
            // false and empty text.
            bool reservedFlag1 = false;
            bool reservedFlag2 = false;
            string reservedText1 = string.Empty;
            string reservedText2 = string.Empty;
            string reservedText3 = string.Empty;
            string reservedText4 = string.Empty;
            // For this family the description must hold at least eight info fields and two hidden
            // lines, or the indexing throws.
            if (pdf.Device.LoggerFamilyCode == 57100u)
            {
                infoField0 = pdf.Description.InfoFields[0];
                infoField1 = pdf.Description.InfoFields[1];
                infoField2 = pdf.Description.InfoFields[2];
                infoField3 = pdf.Description.InfoFields[3];
                infoField4 = pdf.Description.InfoFields[4];
                infoField5 = pdf.Description.InfoFields[5];
                infoField6 = pdf.Description.InfoFields[6];
                infoField7 = pdf.Description.InfoFields[7];
                hiddenLine0 = pdf.Description.HiddenLines[0];
                hiddenLine1 = pdf.Description.HiddenLines[1];
            }

            ReadOnlyCollection<IDataReportStatisticSensor> sensors = statistics.GetStatisticSensors(pdf.UniqueID);
            IDataReportStatisticSensor humiditySensor = null;
            bool humidityFound = false;
            // The first relative-humidity sensor is used. Each further one raises an error message
            // and is otherwise ignored.
            if (sensors.Count > 0)
            {
                foreach (IDataReportStatisticSensor sensor in sensors)
                {
                    if (sensor.SensorType == PropertyEnum.RelativeHumidity)
                    {
                        if (!humidityFound)
                        {
                            humiditySensor = sensor;
                            humidityFound = true;
                        }
                        else
                        {
                            ErrorHandler.ShowErrorMessage(Bootstrap.GetCachedString(7288));
                        }
                    }
                }
            }

            if (humiditySensor != null)
            {
                IAlarmHandlingSensor humidityAlarm = humiditySensor.CurrentAlarmHandlingSensor;
                if (humidityAlarm != null)
                {
                    // Zone alarms are not evaluated for humidity: an error message is shown and
                    // the threshold texts stay empty, but max, min and average are still filled
                    // below.
                    if (humidityAlarm.AlarmMode == AlarmModeEnum.Zones)
                    {
                        ErrorHandler.ShowErrorMessage(Bootstrap.GetCachedString(7594));
                    }
                    else if (humidityAlarm.AlarmMode == AlarmModeEnum.MinMax)
                    {
                        alarmMode = 3;
                        alarmModeText = ResourceReportAssessment.AlarmModeMinMax;
                        // Both thresholds are needed: Z3 feeds the upper limit and Z5 the lower
                        // one. With only one of them set, the limit texts stay empty and the
                        // statuses stay OK.
                        if (humiditySensor.Z3Threshold.HasValue)
                        {
                            if (humiditySensor.Z5Threshold.HasValue)
                            {
                                StringBuilder upperText = new StringBuilder();
                                upperText.Append(humiditySensor.Z3Threshold.Value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture));
                                upperText.Append(Bootstrap.GetCachedString(7676));
                                upperText.Append(ResourceApplication.UnitRelativeHumidity);
                                humidityUpperThreshold = upperText.ToString();

                                StringBuilder lowerText = new StringBuilder();
                                lowerText.Append(humiditySensor.Z5Threshold.Value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture));
                                lowerText.Append(Bootstrap.GetCachedString(7676));
                                lowerText.Append(ResourceApplication.UnitRelativeHumidity);
                                humidityLowerThreshold = lowerText.ToString();

                                // allowedTime is shared with temperature. A temperature min/max
                                // alarm with a zone-three duration overwrites the humidity value
                                // later.
                                if (humidityAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration.HasValue)
                                {
                                    allowedTime = StaticHelperMethods.FormatTimeSpan(humidityAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration.Value);
                                }
                                humidityTimeAbove = StaticHelperMethods.FormatTimeSpan(humiditySensor.Z3Time);
                                humidityTimeBelow = StaticHelperMethods.FormatTimeSpan(humiditySensor.Z5Time);
                                humidityUpperStatus = humiditySensor.Z3Status;
                                humidityLowerStatus = humiditySensor.Z5Status;
                                // For example, upper OK and lower failed gives true & false =
                                // false, and overallStatus stays false from then on.
                                overallStatus &= humidityUpperStatus & humidityLowerStatus;
                            }
                        }
                    }
                }

                // Max and min are filled whenever a humidity sensor exists, even without alarm
                // handling.
                humidityMax = FormatValueAt(humiditySensor.MaxValue, ResourceApplication.UnitRelativeHumidity, humiditySensor.MaxValueDateTime);
                humidityMin = FormatValueAt(humiditySensor.MinValue, ResourceApplication.UnitRelativeHumidity, humiditySensor.MinValueDateTime);

                // This branch applies only when the profile is set to ignore missing values. With
                // any other setting the average is computed normally, even if invalid points
                // exist.
                if (humiditySensor.HasInvalidMeasurePoints && ApplicationSettingsProfile.Instance.CaseMissingValues == CaseMissingValues.IgnoreMissingValues)
                {
                    // Trace: the first sensor with missing values shows the prompt. Yes sets
                    // accepted. No sets declined, and the next such sensor finds declined true,
                    // skips the prompt and sets accepted. The box appears at most once per build.
                    if (!this.missingValuesAccepted)
                    {
                        if (!this.missingValuesDeclined && MessageBox.Show(ResourceApplication.WarningNCValues, ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            this.missingValuesDeclined = true;
                        }
                        else
                        {
                            this.missingValuesAccepted = true;
                        }
                    }
                    // The average is replaced by the not-available text. The record is failed only
                    // if a humidity alarm is configured.
                    humidityAverage = ResourceApplication.ReportNotAvailable;
                    if (humidityAlarm != null)
                    {
                        overallStatus = false;
                    }
                }
                else
                {
                    humidityAverage = humiditySensor.AverageValue.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7676) + ResourceApplication.UnitRelativeHumidity;
                }
            }

            // The temperature sensor is picked the same way; over an empty sensor list the loop
            // does nothing and the temperature texts stay empty.
            IDataReportStatisticSensor temperatureSensor = null;
            bool temperatureFound = false;
            foreach (IDataReportStatisticSensor sensor in sensors)
            {
                if (sensor.SensorType == PropertyEnum.Temperature)
                {
                    if (!temperatureFound)
                    {
                        temperatureSensor = sensor;
                        temperatureFound = true;
                    }
                    else
                    {
                        ErrorHandler.ShowErrorMessage(Bootstrap.GetCachedString(7671));
                    }
                }
            }

            if (temperatureSensor != null)
            {
                IAlarmHandlingSensor temperatureAlarm = temperatureSensor.CurrentAlarmHandlingSensor;
                if (temperatureAlarm != null)
                {
                    switch (temperatureAlarm.AlarmMode)
                    {
                        case AlarmModeEnum.MinMax:
                            // Keeps code 3 when humidity min/max already set it, so a record with
                            // both min/max alarms reports the humidity code; the mode text is the
                            // same either way.
                            if (alarmMode != 3)
                            {
                                alarmMode = 1;
                            }
                            alarmModeText = ResourceReportAssessment.AlarmModeMinMax;
                            if (temperatureSensor.Z3Threshold.HasValue && temperatureSensor.Z5Threshold.HasValue)
                            {
                                StringBuilder upperText = new StringBuilder();
                                upperText.Append(temperatureSensor.Z3Threshold.Value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture));
                                upperText.Append(Bootstrap.GetCachedString(7676));
                                upperText.Append(temperatureUnit);
                                temperatureUpperThreshold = upperText.ToString();

                                StringBuilder lowerText = new StringBuilder();
                                lowerText.Append(temperatureSensor.Z5Threshold.Value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture));
                                lowerText.Append(Bootstrap.GetCachedString(7676));
                                lowerText.Append(temperatureUnit);
                                temperatureLowerThreshold = lowerText.ToString();

                                // This overwrites any allowed time taken from the humidity branch.
                                if (temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration.HasValue)
                                {
                                    allowedTime = StaticHelperMethods.FormatTimeSpan(temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).AllowedDuration.Value);
                                }
                                temperatureTimeAbove = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z3Time);
                                temperatureTimeBelow = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z5Time);
                                temperatureUpperStatus = temperatureSensor.Z3Status;
                                temperatureLowerStatus = temperatureSensor.Z5Status;
                                overallStatus &= temperatureUpperStatus & temperatureLowerStatus;
                            }
                            break;

                        case AlarmModeEnum.Zones:
                            // Humidity min/max combined with temperature zones is reported as an
                            // error, but processing continues and the mode becomes 2.
                            if (alarmMode == 3)
                            {
                                ErrorHandler.ShowErrorMessage(Bootstrap.GetCachedString(7462));
                            }
                            alarmModeText = ResourceReportAssessment.AlarmModeZones;
                            alarmMode = 2;
                            // The coupled note appears only for Yes; any other value leaves it
                            // empty.
                            if (temperatureAlarm.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
                            {
                                zonesCoupledText = ResourceReportAssessment.Zone3And5Coupled;
                            }

                            // Each zone is filled only when its threshold exists. Zones 0 to 3 are
                            // upper limits labelled Over and zones 5 to 7 are lower limits
                            // labelled Below. Mirrored zone pairs 1/7, 2/6 and 3/5 share a format
                            // string.
                            if (temperatureSensor.Z0Threshold.HasValue)
                            {
                                IAlarmHandlingSensorZone zone = temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero);
                                zone0Description = FormatZoneLimit(Bootstrap.GetCachedString(7496), ResourceReportAssessment.UpperZoneLetter, ResourceReportAssessment.Over, temperatureSensor.Z0Threshold.Value, temperatureUnit);
                                zone0AllowedDuration = FormatAllowedDuration(zone);
                                // Violations text is the measured count, a separator, then the
                                // allowed count from FormatAllowedViolations, for example 2 then
                                // 5, or the unlimited text.
                                zone0Violations = temperatureSensor.Z0NoViolations.ToString(CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7489) + FormatAllowedViolations(zone);
                                zone0LongestExcursion = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z0TimeLongestExcursion);
                                zone0Time = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z0Time);
                                // Every configured zone's status takes part in the overall result.
                                overallStatus &= temperatureSensor.Z0Status;
                                zone0Status = temperatureSensor.Z0Status ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                            }

                            if (temperatureSensor.Z1Threshold.HasValue)
                            {
                                IAlarmHandlingSensorZone zone = temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne);
                                zone1Description = FormatZoneLimit(Bootstrap.GetCachedString(7493), ResourceReportAssessment.UpperZoneLetter, ResourceReportAssessment.Over, temperatureSensor.Z1Threshold.Value, temperatureUnit);
                                zone1AllowedDuration = FormatAllowedDuration(zone);
                                zone1Violations = temperatureSensor.Z1NoViolations.ToString(CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7489) + FormatAllowedViolations(zone);
                                zone1LongestExcursion = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z1TimeLongestExcursion);
                                zone1Time = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z1Time);
                                overallStatus &= temperatureSensor.Z1Status;
                                zone1Status = temperatureSensor.Z1Status ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                            }

                            if (temperatureSensor.Z2Threshold.HasValue)
                            {
                                IAlarmHandlingSensorZone zone = temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo);
                                zone2Description = FormatZoneLimit(Bootstrap.GetCachedString(7870), ResourceReportAssessment.UpperZoneLetter, ResourceReportAssessment.Over, temperatureSensor.Z2Threshold.Value, temperatureUnit);
                                zone2AllowedDuration = FormatAllowedDuration(zone);
                                zone2Violations = temperatureSensor.Z2NoViolations.ToString(CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7489) + FormatAllowedViolations(zone);
                                zone2LongestExcursion = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z2TimeLongestExcursion);
                                zone2Time = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z2Time);
                                overallStatus &= temperatureSensor.Z2Status;
                                zone2Status = temperatureSensor.Z2Status ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                            }

                            if (temperatureSensor.Z3Threshold.HasValue)
                            {
                                IAlarmHandlingSensorZone zone = temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
                                zone3Description = FormatZoneLimit(Bootstrap.GetCachedString(7863), ResourceReportAssessment.UpperZoneLetter, ResourceReportAssessment.Over, temperatureSensor.Z3Threshold.Value, temperatureUnit);
                                zone3AllowedDuration = FormatAllowedDuration(zone);
                                zone3Violations = temperatureSensor.Z3NoViolations.ToString(CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7489) + FormatAllowedViolations(zone);
                                zone3LongestExcursion = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z3TimeLongestExcursion);
                                zone3Time = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z3Time);
                                overallStatus &= temperatureSensor.Z3Status;
                                zone3Status = temperatureSensor.Z3Status ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                            }

                            // Zone four is the band between the Z5 and Z3 thresholds and is
                            // described only when both exist. It has a time but no status,
                            // violations or allowed-duration columns.
                            if (temperatureSensor.Z3Threshold.HasValue && temperatureSensor.Z5Threshold.HasValue)
                            {
                                StringBuilder goodZoneText = new StringBuilder(string.Format(CultureInfo.CurrentCulture, Bootstrap.GetCachedString(7848), ResourceReportAssessment.GoodZoneLetter));
                                goodZoneText.Append(temperatureSensor.Z5Threshold.Value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture));
                                goodZoneText.Append(Bootstrap.GetCachedString(7676));
                                goodZoneText.Append(ResourceReportAssessment.To);
                                goodZoneText.Append(Bootstrap.GetCachedString(7676));
                                goodZoneText.Append(temperatureSensor.Z3Threshold.Value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture));
                                goodZoneText.Append(Bootstrap.GetCachedString(7676));
                                goodZoneText.Append(temperatureUnit);
                                zone4Description = goodZoneText.ToString();
                                zone4Time = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z4Time);
                            }

                            if (temperatureSensor.Z5Threshold.HasValue)
                            {
                                IAlarmHandlingSensorZone zone = temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
                                zone5Description = FormatZoneLimit(Bootstrap.GetCachedString(7863), ResourceReportAssessment.LowerZoneLetter, ResourceReportAssessment.Below, temperatureSensor.Z5Threshold.Value, temperatureUnit);
                                zone5AllowedDuration = FormatAllowedDuration(zone);
                                zone5Violations = temperatureSensor.Z5NoViolations.ToString(CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7489) + FormatAllowedViolations(zone);
                                zone5LongestExcursion = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z5TimeLongestExcursion);
                                zone5Time = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z5Time);
                                overallStatus &= temperatureSensor.Z5Status;
                                zone5Status = temperatureSensor.Z5Status ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                            }

                            if (temperatureSensor.Z6Threshold.HasValue)
                            {
                                IAlarmHandlingSensorZone zone = temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix);
                                zone6Description = FormatZoneLimit(Bootstrap.GetCachedString(7870), ResourceReportAssessment.LowerZoneLetter, ResourceReportAssessment.Below, temperatureSensor.Z6Threshold.Value, temperatureUnit);
                                zone6AllowedDuration = FormatAllowedDuration(zone);
                                zone6Violations = temperatureSensor.Z6NoViolations.ToString(CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7489) + FormatAllowedViolations(zone);
                                zone6LongestExcursion = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z6TimeLongestExcursion);
                                zone6Time = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z6Time);
                                overallStatus &= temperatureSensor.Z6Status;
                                zone6Status = temperatureSensor.Z6Status ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                            }

                            if (temperatureSensor.Z7Threshold.HasValue)
                            {
                                IAlarmHandlingSensorZone zone = temperatureAlarm.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven);
                                zone7Description = FormatZoneLimit(Bootstrap.GetCachedString(7493), ResourceReportAssessment.LowerZoneLetter, ResourceReportAssessment.Below, temperatureSensor.Z7Threshold.Value, temperatureUnit);
                                zone7AllowedDuration = FormatAllowedDuration(zone);
                                zone7Violations = temperatureSensor.Z7NoViolations.ToString(CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7489) + FormatAllowedViolations(zone);
                                zone7LongestExcursion = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z7TimeLongestExcursion);
                                zone7Time = StaticHelperMethods.FormatTimeSpan(temperatureSensor.Z7Time);
                                overallStatus &= temperatureSensor.Z7Status;
                                zone7Status = temperatureSensor.Z7Status ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                            }
                            break;

                        // Any other mode sets code 0 and the none text, even if the humidity
                        // branch had already set 3 and the min/max text.
                        default:
                            alarmModeText = ResourceReportAssessment.AlarmModeNone;
                            alarmMode = 0;
                            break;
                    }
                }

                // Max and min are formatted even when the temperature sensor has no alarm
                // handling.
                temperatureMax = FormatValueAt(temperatureSensor.MaxValue, temperatureUnit, temperatureSensor.MaxValueDateTime);
                temperatureMin = FormatValueAt(temperatureSensor.MinValue, temperatureUnit, temperatureSensor.MinValueDateTime);

                uint energy = temperatureSensor.ActivationEnergy;
                // Activation energy is an unsigned integer and uses its own number format, unlike
                // the measured values.
                activationEnergy = energy.ToString(Bootstrap.GetCachedString(7841), CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7676) + ResourceApplication.UnitMKTActivationEnergy;

                // When the MKT alarm is on, both the lower and the upper MKT statuses fold into
                // the overall result.
                if (temperatureSensor.AlarmOnMKT)
                {
                    mktAlarmActive = true;
                    mktLowerLimit = temperatureSensor.MKTLowerThreshold.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7676) + temperatureUnit;
                    mktUpperLimit = temperatureSensor.MKTUpperThreshold.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7676) + temperatureUnit;
                    overallStatus &= temperatureSensor.MKTMinStatus;
                    overallStatus &= temperatureSensor.MKTMaxStatus;
                    mktLowerStatus = temperatureSensor.MKTMinStatus ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                    mktUpperStatus = temperatureSensor.MKTMaxStatus ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
                }

                // Same prompt logic as for humidity. Here the record always fails, and MKT is also
                // shown as not available, since both depend on every point.
                if (temperatureSensor.HasInvalidMeasurePoints && ApplicationSettingsProfile.Instance.CaseMissingValues == CaseMissingValues.IgnoreMissingValues)
                {
                    if (!this.missingValuesAccepted)
                    {
                        if (!this.missingValuesDeclined && MessageBox.Show(ResourceApplication.WarningNCValues, ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            this.missingValuesDeclined = true;
                        }
                        else
                        {
                            this.missingValuesAccepted = true;
                        }
                    }
                    temperatureAverage = ResourceApplication.ReportNotAvailable;
                    mkt = ResourceApplication.ReportNotAvailable;
                    overallStatus = false;
                }
                else
                {
                    temperatureAverage = temperatureSensor.AverageValue.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7676) + temperatureUnit;
                    mkt = temperatureSensor.Mkt.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7676) + temperatureUnit;
                }
            }

            // The current duration is always shown. The maximum and its status are added only when
            // a duration threshold is active.
            currentDuration = StaticHelperMethods.FormatTimeSpan(statistics.DurationCurrent);
            if (statistics.DurationThresholdActive)
            {
                durationThresholdActive = true;
                maximumAllowedDuration = StaticHelperMethods.FormatTimeSpan(statistics.MaximumAllowedDuration);
                overallStatus &= statistics.DurationStatus;
                durationStatus = statistics.DurationStatus ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
            }

            Bitmap statusBitmap = new Bitmap(ResourceApplication.ReportOK.Width, ResourceApplication.ReportOK.Height);
            // The status image follows the final overall result, after every sensor, MKT and
            // duration check.
            if (overallStatus)
            {
                statusBitmap = ResourceApplication.ReportOK;
            }
            else
            {
                statusBitmap = ResourceApplication.ReportAlarm;
            }
            MemoryStream imageStream = new MemoryStream();
            // Saving leaves the stream position at the end, so the seek back to the start is
            // needed before reading the bytes out.
            statusBitmap.Save(imageStream, ImageFormat.Bmp);
            imageStream.Seek(0, SeekOrigin.Begin);
            statusImage = new byte[imageStream.Length];
            // Reads the whole stream in one call; Convert.ToInt32 limits the image to int range.
            imageStream.Read(statusImage, 0, System.Convert.ToInt32(imageStream.Length));
            imageStream.Close();

            byte[] zoomImage = null;
            // A missing zoom image only logs an error and the row gets a null image, unlike
            // missing statistics, which throw.
            if (this.zoomImages.ContainsKey(pdf.UniqueID))
            {
                zoomImage = this.zoomImages[pdf.UniqueID];
            }
            else
            {
                ErrorHandler.LogInternalError(Bootstrap.GetCachedString(7846));
            }

            // Firmware text is the main version, a separator, then the sub version.
            string firmware = pdf.Device.FirmwareVersionMain + Bootstrap.GetCachedString(7887) + pdf.Device.FirmwareVersionSub;
            string configuredBy = pdf.Configuration.LastConfigurationBy + Bootstrap.GetCachedString(7885) + pdf.Configuration.LastConfigurationTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);
            // Minutes of the log interval plus the unit, then a logging duration derived from the
            // interval, family code and number of configured sensors.
            string logInterval = pdf.Configuration.LogInterval.TotalMinutes.ToString(CultureInfo.CurrentCulture)
                + Bootstrap.GetCachedString(7676)
                + ResourceApplication.UnitMinute
                + Bootstrap.GetCachedString(7489)
                + StaticHelperMethods.LiberoLoggingDurationFromLogInterval(pdf.Configuration.LogInterval, pdf.Device.LoggerFamilyCode, pdf.Configuration.ConfigurationSensorList.Count);
            string timeBase = StaticHelperMethods.GetCurrentUTCSettingString(this.model);

            // Arguments are matched to the typed table's columns by position, so any change to the
            // column order must be mirrored here. The zone lists without a zone four entry must
            // stay that way, and InfoLines needs eight entries.
            dataSet.PDFData.AddPDFDataRow(
                pdf.UniqueID.ToString(Bootstrap.GetCachedString(7892), CultureInfo.CurrentCulture),
                dataSet.Project.FindByName(this.model.ProjectName),
                pdf.FileName,
                pdf.Device.LoggerID.ToString(CultureInfo.CurrentCulture),
                pdf.Description.FileName,
                pdf.LoggingResults.TimeOfPdfCreation.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                pdf.Description.ReportNumber,
                pdf.Description.ReportTitle,
                pdf.Description.InfoLines[0],
                pdf.Description.InfoLines[1],
                pdf.Description.InfoLines[2],
                pdf.Description.InfoLines[3],
                pdf.Description.InfoLines[4],
                pdf.Description.InfoLines[5],
                pdf.Description.InfoLines[6],
                pdf.Description.InfoLines[7],
                isLiberoFamily,
                infoField0, infoField1, infoField2, infoField3, infoField4, infoField5, infoField6, infoField7,
                hiddenLine0, hiddenLine1,
                zoomImage,
                pdf.Device.LoggerType,
                firmware,
                configuredBy,
                logInterval,
                timeBase,
                machineName,
                userName,
                DateTime.Now.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                assessmentId,
                overallStatus ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM,
                statusImage,
                temperatureMax, temperatureMin, temperatureAverage,
                humidityMax, humidityMin, humidityAverage,
                mkt, activationEnergy, reportRange, alarmModeText, alarmMode,
                temperatureUpperThreshold, temperatureLowerThreshold, allowedTime, temperatureTimeAbove, temperatureTimeBelow,
                temperatureUpperStatus ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM,
                temperatureLowerStatus ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM,
                humidityUpperThreshold, humidityLowerThreshold, humidityTimeAbove, humidityTimeBelow,
                humidityUpperStatus ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM,
                humidityLowerStatus ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM,
                zonesCoupledText,
                zone0Description, zone1Description, zone2Description, zone3Description, zone4Description, zone5Description, zone6Description, zone7Description,
                zone0AllowedDuration, zone1AllowedDuration, zone2AllowedDuration, zone3AllowedDuration, zone5AllowedDuration, zone6AllowedDuration, zone7AllowedDuration,
                zone0Time, zone1Time, zone2Time, zone3Time, zone4Time, zone5Time, zone6Time, zone7Time,
                zone0Status, zone1Status, zone2Status, zone3Status, zone5Status, zone6Status, zone7Status,
                zone0Violations, zone1Violations, zone2Violations, zone3Violations, zone5Violations, zone6Violations, zone7Violations,
                zone0LongestExcursion, zone1LongestExcursion, zone2LongestExcursion, zone3LongestExcursion, zone5LongestExcursion, zone6LongestExcursion, zone7LongestExcursion,
                mktAlarmActive, mktUpperLimit, mktLowerLimit, mktLowerStatus, mktUpperStatus,
                durationThresholdActive, maximumAllowedDuration, currentDuration, durationStatus,
                reservedFlag1, reservedFlag2, reservedText1, reservedText2, reservedText3, reservedText4);
        }
    }

    /// <summary>
    /// Joins the value in the shared number format, a separator, the unit, a second separator and
    /// the timestamp in the application date-time format. It is used for the max and min of both
    /// sensors.
    /// </summary>
    string FormatValueAt(double value, string unit, DateTime time)
    {
        StringBuilder text = new StringBuilder();
        text.Append(value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture));
        text.Append(Bootstrap.GetCachedString(7676));
        text.Append(unit);
        text.Append(Bootstrap.GetCachedString(7666));
        text.Append(time.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture));
        return text.ToString();
    }

    /// <summary>
    /// The format string receives the zone letter as its only argument, so a format with a
    /// placeholder above {0} throws FormatException. The relation word, threshold and unit follow,
    /// separated by the shared separator.
    /// </summary>
    string FormatZoneLimit(string format, string zoneLetter, string relation, double threshold, string unit)
    {
        StringBuilder text = new StringBuilder(string.Format(CultureInfo.CurrentCulture, format, zoneLetter));
        text.Append(relation);
        text.Append(Bootstrap.GetCachedString(7676));
        text.Append(threshold.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture));
        text.Append(Bootstrap.GetCachedString(7676));
        text.Append(unit);
        return text.ToString();
    }

    /// <summary>
    /// Unlimited wins when it is set and true; otherwise the allowed count is used, for example 3
    /// gives "3". With neither set the text is empty.
    /// </summary>
    string FormatAllowedViolations(IAlarmHandlingSensorZone zone)
    {
        string result = string.Empty;
        if (zone.UnlimitedViolationsAllowed.HasValue && zone.UnlimitedViolationsAllowed.Value)
        {
            return ResourceReportAssessment.AllowedViolationUnlimited;
        }
        if (zone.AllowedViolations.HasValue)
        {
            result = zone.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture);
        }
        return result;
    }

    /// <summary>
    /// The allowed duration comes first, then the zone mode between two separator strings when a
    /// mode is set. Both missing gives an empty string.
    /// </summary>
    string FormatAllowedDuration(IAlarmHandlingSensorZone zone)
    {
        StringBuilder text = new StringBuilder();
        if (zone.AllowedDuration.HasValue)
        {
            text.Append(StaticHelperMethods.FormatTimeSpan(zone.AllowedDuration.Value));
        }
        if (zone.ZoneMode.HasValue)
        {
            text.Append(Bootstrap.GetCachedString(7874));
            // A mode other than the two handled leaves the separators around empty text.
            switch (zone.ZoneMode.Value)
            {
                case ZoneModeEnum.Cumulative:
                    text.Append(ResourceReportAssessment.ZoneModeCumulativ);
                    break;
                case ZoneModeEnum.Single:
                    text.Append(ResourceReportAssessment.ZoneModeSingle);
                    break;
            }
            text.Append(Bootstrap.GetCachedString(7876));
        }
        return text.ToString();
    }
}
