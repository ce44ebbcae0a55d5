/*
 * Builds the typed data set behind the standard report from two sources: the per-view statistics,
 * zoom images and painted marker labels pushed in through the ReportBase overrides, and the
 * project, PDFs, markers, manual entries, memos and report settings read from the model.
 * BuildReport runs CollectStatisticsState first, because the used-PDF, value-table and
 * device-configuration sections read the shared StatisticsState it fills. It then adds each
 * section in a fixed order and clears the stored per-view data and the state, so every build
 * consumes what was stored since the previous one; legend data is kept. Missing measurement points
 * can raise a Yes/No dialog, and a declined dialog or a statistics object flagged to exit sets
 * m_cancelReport, after which BuildReport returns null. GetReportParameters separately supplies
 * the name-to-value parameters, mostly localized captions, that go with the data set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Common.Report;

// Collects the report data (statistics, zoom images, markers, legend) and builds the data set of the standard report.
internal class StandardReportBuilder : ReportBase
{
    /// <summary>
    /// Source of the project name, the loaded PDFs keyed by unique id, markers, memos, manual
    /// entries and the report settings dictionary; every section reads it at build time instead of
    /// caching values.
    /// </summary>
    private IModel m_model;
    private IController m_controller;
    /// <summary>
    /// Zoom image per view name, filled by StoreStatistics; each entry becomes one Zoom row and the
    /// dictionary is emptied at the end of every build.
    /// </summary>
    private Dictionary<string, byte[]> m_zoomImages;
    /// <summary>
    /// Statistics per view name, with the same keys as m_zoomImages; drives the overall range in
    /// CollectStatisticsState and all statistics rows, and is emptied after every build.
    /// AddStatistics skips entries whose value is null.
    /// </summary>
    private Dictionary<string, IDataReportStatistics> m_statistics;
    /// <summary>
    /// Painted marker labels per view; the dictionary is taken by reference in
    /// SetMarkerLabelsByView, so clearing its lists at the end of BuildReport also empties the
    /// lists the caller handed in.
    /// </summary>
    private Dictionary<string, List<char>> m_markerLabelsByView;
    /// <summary>
    /// Saved legend contents; only its first table is read, and neither legend field is reset by
    /// BuildReport, so the legend carries over into later builds.
    /// </summary>
    private System.Data.DataSet m_legendUserControl;
    /// <summary>
    /// One row per legend column; a value in each row names a column of the legend table to copy,
    /// and the row order decides the target column numbers.
    /// </summary>
    private System.Data.DataTable m_legendUserControlProperties;
    private bool m_cancelReport;           // True: the report is not created (user declined or exit requested)
    private bool m_ignoreMissingValues;    // True: the user accepted missing values
    /// <summary>
    /// Shared result of CollectStatisticsState, read by AddUsedPdfs, AddValueTables and
    /// AddDeviceConfigurations; because it is a struct held in a non-readonly field, ResetState
    /// called on it changes this field in place.
    /// </summary>
    private StatisticsState m_state;

    /// <summary>
    /// Starts with no stored views, no cancel or accept decision, and a state whose range uses
    /// DateTime.MinValue and DateTime.MaxValue as markers for "not yet set".
    /// </summary>
    public StandardReportBuilder(IModel model, IController controller)
    {
        this.m_model = model;
        this.m_controller = controller;
        this.m_cancelReport = false;
        this.m_ignoreMissingValues = false;
        this.m_zoomImages = new Dictionary<string, byte[]>();
        this.m_statistics = new Dictionary<string, IDataReportStatistics>();
        this.m_markerLabelsByView = new Dictionary<string, List<char>>();
        // The sentinels matter: CollectStatisticsState treats a start of MinValue or an end of
        // MaxValue as unset and replaces it with the range of the first view that has sensors.
        this.m_state = new StatisticsState(false, new Dictionary<int, List<uint>>(), DateTime.MinValue, DateTime.MaxValue);
    }

    /// <summary>
    /// Builds with no decision taken yet, so the missing-values dialog can appear again on every
    /// call.
    /// </summary>
    public System.Data.DataSet BuildReport()
    {
        return this.BuildReport(false, false);
    }

    /// <summary>
    /// Lets a caller preset both decisions: cancelReport true keeps every dialog from appearing and
    /// yields null, while ignoreMissingValues true suppresses the dialog but still writes
    /// not-available texts for affected values.
    /// </summary>
    public System.Data.DataSet BuildReport(bool cancelReport, bool ignoreMissingValues)
    {
        DataSetReportStandard report = new DataSetReportStandard();
        // The project row must exist before any section runs, because GetProjectRow finds it by
        // name and nearly every row below is attached to it or carries its name.
        report.Project.AddProjectRow(this.m_model.ProjectName);

        // Set before any section, since AddStatistics and its helpers both read and change these
        // flags during the build.
        this.m_cancelReport = cancelReport;
        this.m_ignoreMissingValues = ignoreMissingValues;

        // Must come first: the used-PDF, value-table and device-configuration sections choose
        // between "PDFs with statistic sensors" and "all loaded PDFs" from the state filled here.
        this.CollectStatisticsState();
        this.AddZoomImages(report);
        this.AddUsedPdfs(report);
        this.AddUsedManualEntries(report);
        this.AddChartMarkers(report);
        this.AddMemos(report);
        // May set m_cancelReport through a view's exit flag or a declined dialog; the remaining
        // sections still run and the cancel decision is applied only after all of them.
        this.AddStatistics(report);
        this.AddLegend(report);
        this.AddValueTables(report);
        this.AddDeviceConfigurations(report);
        this.AddAttachment(report);

        // A cancelled build still fills the whole data set and then drops it, so a null result
        // means the report was declined or exited, not that building failed.
        if (this.m_cancelReport)
        {
            report = null;
        }

        // Cleanup runs for both outcomes, so the next build sees only views stored after this
        // point; the legend fields are left untouched.
        this.m_zoomImages.Clear();
        this.m_statistics.Clear();

        // Each list is emptied before the dictionary itself; since the dictionary came from the
        // caller by reference, the caller's lists end up empty too.
        foreach (List<char> markerLabels in this.m_markerLabelsByView.Values)
        {
            markerLabels.Clear();
        }

        this.m_markerLabelsByView.Clear();
        // Leaves the state as constructed; CollectStatisticsState resets it once more at the start
        // of the next build.
        this.m_state.ResetState();

        return report;
    }

    /// <summary>
    /// Collects the parameters that accompany the data set: mostly localized captions, plus the
    /// report logo, the paper size and multi-graph setting as text, and one boolean report setting.
    /// Keys are resolved through cached strings, and Dictionary.Add throws ArgumentException if two
    /// keys resolve to the same text, so each key must stay distinct.
    /// </summary>
    public Dictionary<string, object> GetReportParameters()
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        parameters.Add(Bootstrap.GetCachedString(5579), ResourceReportStandard.HeaderText1Normal);
        parameters.Add(Bootstrap.GetCachedString(5432), ResourceReportStandard.HeaderText1Bold);

        // Joined graphs get their own second header line; every other multi-graph setting uses the
        // plain one.
        if (this.m_model.MultiGraphSetting != MultiGraphSettingEnum.JoinNow)
        {
            parameters.Add(Bootstrap.GetCachedString(5423), ResourceReportStandard.HeaderText2);
        }
        else
        {
            parameters.Add(Bootstrap.GetCachedString(5423), ResourceReportStandard.HeaderText2Join);
        }

        parameters.Add(Bootstrap.GetCachedString(6444), ApplicationSettingsProfile.Instance.ReportLogo);
        parameters.Add(Bootstrap.GetCachedString(7198), ResourceReportStandard.FooterPage);
        // The enum value is passed as its name text, not as a caption.
        parameters.Add(Bootstrap.GetCachedString(13767), this.m_model.MultiGraphSetting.ToString());
        parameters.Add(Bootstrap.GetCachedString(13618), ApplicationSettingsProfile.Instance.PaperSize.ToString());
        parameters.Add(Bootstrap.GetCachedString(13600), ResourceReportStandard.UsedPDFReportSectionCaption);
        parameters.Add(Bootstrap.GetCachedString(13570), ResourceReportStandard.UsedPDFReportPDFID);
        parameters.Add(Bootstrap.GetCachedString(96), ResourceReportStandard.UsedPDFReportFileNameCaption);
        parameters.Add(Bootstrap.GetCachedString(65), ResourceReportStandard.UsedPDFReportLoggerIDCaption);
        parameters.Add(Bootstrap.GetCachedString(418), ResourceReportStandard.UsedPDFReportReportIDCaption);
        parameters.Add(Bootstrap.GetCachedString(13685), ResourceReportStandard.UsedManualEntriesSectionCaption);
        parameters.Add(Bootstrap.GetCachedString(13652), ResourceReportStandard.UsedManualEntriesIDCaption);
        parameters.Add(Bootstrap.GetCachedString(13994), ResourceReportStandard.UsedManualEntriesSensorIDCaption);
        parameters.Add(Bootstrap.GetCachedString(13960), ResourceReportStandard.ValueTableValueCaption);
        parameters.Add(Bootstrap.GetCachedString(14057), ResourceReportStandard.UsedManualEntriesStatementCaption);
        parameters.Add(Bootstrap.GetCachedString(14030), ResourceReportStandard.UsedManualEntriesEnterdByCaption);
        parameters.Add(Bootstrap.GetCachedString(13859), ResourceReportStandard.StatisticsAlarmCaption);
        parameters.Add(Bootstrap.GetCachedString(13825), ResourceReportStandard.StatisticsCaption);
        parameters.Add(Bootstrap.GetCachedString(13932), ResourceReportStandard.StatisticsRangeCaption);
        parameters.Add(Bootstrap.GetCachedString(13890), ResourceReportStandard.StatisticsMinThresholdCaption);
        parameters.Add(Bootstrap.GetCachedString(14233), ResourceReportStandard.StatisticsMaxThresholdCaption);
        parameters.Add(Bootstrap.GetCachedString(14320), ResourceReportStandard.StatisticsMinThresholdTemperatureCaption);
        parameters.Add(Bootstrap.GetCachedString(14276), ResourceReportStandard.StatisticsMaxThresholdTemperatureCaption);
        parameters.Add(Bootstrap.GetCachedString(14088), ResourceReportStandard.StatisticsMinThresholdHumidityCaption);
        parameters.Add(Bootstrap.GetCachedString(14175), ResourceReportStandard.StatisticsMaxThresholdHumidityCaption);
        parameters.Add(Bootstrap.GetCachedString(12462), ResourceReportStandard.AdditionalInformationCaption);
        parameters.Add(Bootstrap.GetCachedString(12422), ResourceReportStandard.StatisticsPdfId);
        parameters.Add(Bootstrap.GetCachedString(12517), ResourceReportStandard.StatisticsSensorId);
        parameters.Add(Bootstrap.GetCachedString(12345), ResourceReportStandard.StatisticsSensorColorCaption);
        parameters.Add(Bootstrap.GetCachedString(12306), ResourceReportStandard.SensorUnitCaption);
        parameters.Add(Bootstrap.GetCachedString(12404), ResourceReportStandard.StatisticsAverageCaption);
        parameters.Add(Bootstrap.GetCachedString(12361), ResourceReportStandard.StatisticsVarianceCaption);
        parameters.Add(Bootstrap.GetCachedString(12717), ResourceReportStandard.StatisticsStdDeviationCaption);
        parameters.Add(Bootstrap.GetCachedString(12677), ResourceReportStandard.StatisticsLowestValueCaption);
        parameters.Add(Bootstrap.GetCachedString(12766), ResourceReportStandard.StatisticsHighestValueCaption);

        // The four time captions depend on the model's current temperature alarm sensor: zone
        // captions when it is in Zones mode, min/max captions otherwise, including when there is
        // no such sensor. Both branches use the same four keys, so exactly one caption per key is
        // added.
        var thermometerAlarmSensor = this.m_model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature);
        if (thermometerAlarmSensor != null && thermometerAlarmSensor.AlarmMode == AlarmModeEnum.Zones)
        {
            parameters.Add(Bootstrap.GetCachedString(12598), ResourceReportStandard.StatisticsTValGrMaxCaptionZone);
            parameters.Add(Bootstrap.GetCachedString(12553), ResourceReportStandard.StatisticsTValSmMinCaptionZone);
            parameters.Add(Bootstrap.GetCachedString(12652), ResourceReportStandard.StatisticsTOutMinMaxCaptionZone);
            parameters.Add(Bootstrap.GetCachedString(12614), ResourceReportStandard.StatisticsTWithinMinMaxCaptionZone);
        }
        else
        {
            parameters.Add(Bootstrap.GetCachedString(12598), ResourceReportStandard.StatisticsTValGrMaxCaption);
            parameters.Add(Bootstrap.GetCachedString(12553), ResourceReportStandard.StatisticsTValSmMinCaption);
            parameters.Add(Bootstrap.GetCachedString(12652), ResourceReportStandard.StatisticsTOutMinMaxCaption);
            parameters.Add(Bootstrap.GetCachedString(12614), ResourceReportStandard.StatisticsTWithinMinMaxCaption);
        }

        parameters.Add(Bootstrap.GetCachedString(12957), ResourceReportStandard.StatisticsMKTCaption);
        parameters.Add(Bootstrap.GetCachedString(13054), ResourceReportStandard.StatisticsActivationEnergyCaption);
        parameters.Add(Bootstrap.GetCachedString(1583), ResourceReportStandard.MarkerLabelCaption);
        parameters.Add(Bootstrap.GetCachedString(13002), ResourceReportStandard.MarkerPdfId);
        parameters.Add(Bootstrap.GetCachedString(12997), ResourceReportStandard.MarkerSensorId);
        parameters.Add(Bootstrap.GetCachedString(1634), ResourceReportStandard.MarkerDateTimeCaption);
        parameters.Add(Bootstrap.GetCachedString(1555), ResourceReportStandard.MarkerValueCaption);
        parameters.Add(Bootstrap.GetCachedString(1611), ResourceReportStandard.MarkerRemarksCaption);
        parameters.Add(Bootstrap.GetCachedString(12853), ResourceReportStandard.MemoUserCaption);
        parameters.Add(Bootstrap.GetCachedString(12836), ResourceReportStandard.MemoDateTimeCaption);
        parameters.Add(Bootstrap.GetCachedString(12815), ResourceReportStandard.MemoRemarksCaption);
        parameters.Add(Bootstrap.GetCachedString(12915), ResourceReportStandard.ValueTableRowNumberCaption);
        parameters.Add(Bootstrap.GetCachedString(12895), ResourceReportStandard.ValueTableDateTimeCaption);
        parameters.Add(Bootstrap.GetCachedString(12868), ResourceReportStandard.ValueTableValueCaption);
        parameters.Add(Bootstrap.GetCachedString(13228), ResourceReportMapping.DeviceConfigurationSectionCaption);
        parameters.Add(Bootstrap.GetCachedString(387), ResourceReportMapping.DeviceConfigurationProfileCaption);
        parameters.Add(Bootstrap.GetCachedString(495), ResourceReportMapping.DeviceConfigurationProfileChecksum);
        parameters.Add(Bootstrap.GetCachedString(450), ResourceReportMapping.DeviceConfigurationProfileID);
        parameters.Add(Bootstrap.GetCachedString(300), ResourceReportMapping.DeviceConfigurationDevice);
        parameters.Add(Bootstrap.GetCachedString(265), ResourceReportMapping.DeviceConfigurationDeviceType);
        parameters.Add(Bootstrap.GetCachedString(362), ResourceReportMapping.DeviceConfigurationDeviceLoggerID);
        parameters.Add(Bootstrap.GetCachedString(335), ResourceReportMapping.DeviceConfigurationDeviceConfigBy);
        parameters.Add(Bootstrap.GetCachedString(684), ResourceReportMapping.DeviceConfigurationDeviceCurrentState);
        parameters.Add(Bootstrap.GetCachedString(645), ResourceReportMapping.DeviceConfigurationDeviceRemainingBattery);
        parameters.Add(Bootstrap.GetCachedString(722), ResourceReportMapping.DeviceConfigurationDeviceInitialization);
        parameters.Add(Bootstrap.GetCachedString(553), ResourceReportMapping.DeviceConfigurationDescription);
        parameters.Add(Bootstrap.GetCachedString(521), ResourceReportMapping.DeviceConfigurationDescriptionReportTitle);
        parameters.Add(Bootstrap.GetCachedString(614), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine1);
        parameters.Add(Bootstrap.GetCachedString(946), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine2);
        parameters.Add(Bootstrap.GetCachedString(910), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine3);
        parameters.Add(Bootstrap.GetCachedString(986), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine4);
        parameters.Add(Bootstrap.GetCachedString(822), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine5);
        parameters.Add(Bootstrap.GetCachedString(770), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine6);
        parameters.Add(Bootstrap.GetCachedString(862), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine7);
        parameters.Add(Bootstrap.GetCachedString(3242), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine8);
        parameters.Add(Bootstrap.GetCachedString(3206), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoField1To4);
        parameters.Add(Bootstrap.GetCachedString(3286), ResourceReportMapping.DeviceConfigurationDescriptionAddInfoField5To8);
        parameters.Add(Bootstrap.GetCachedString(3110), ResourceReportMapping.DeviceConfigurationDescriptionAddHiddenLine1);
        parameters.Add(Bootstrap.GetCachedString(3184), ResourceReportMapping.DeviceConfigurationDescriptionAddHiddenLine2);
        parameters.Add(Bootstrap.GetCachedString(3138), ResourceReportMapping.DeviceConfigurationDescriptionFilename);
        parameters.Add(Bootstrap.GetCachedString(3482), ResourceReportMapping.DeviceConfigurationLogging);
        parameters.Add(Bootstrap.GetCachedString(3462), ResourceReportMapping.DeviceConfigurationLoggingLogIntervalDuration);
        parameters.Add(Bootstrap.GetCachedString(3543), ResourceReportMapping.DeviceConfigurationLoggingLogMode);
        parameters.Add(Bootstrap.GetCachedString(3380), ResourceReportMapping.DeviceConfigurationLoggingMKTActivationEnergy);
        parameters.Add(Bootstrap.GetCachedString(3333), ResourceReportMapping.DeviceConfigurationLoggingStartMode);
        parameters.Add(Bootstrap.GetCachedString(3416), ResourceReportMapping.DeviceConfigurationLoggingTransitInitialState);
        parameters.Add(Bootstrap.GetCachedString(3753), ResourceReportMapping.DeviceConfigurationAlarmConditions);
        parameters.Add(Bootstrap.GetCachedString(3725), ResourceReportMapping.DeviceConfigurationAlarmConditionsAlarmMode);
        parameters.Add(Bootstrap.GetCachedString(3800), ResourceReportMapping.DeviceConfigurationAlarmConditionsZone3and5Coupled);
        parameters.Add(Bootstrap.GetCachedString(3628), ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperature);
        parameters.Add(Bootstrap.GetCachedString(3709), ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedTime);
        parameters.Add(Bootstrap.GetCachedString(3662), ResourceReportMapping.DeviceConfigurationAlarmConditionsEventMode);
        parameters.Add(Bootstrap.GetCachedString(3993), ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolations);
        parameters.Add(Bootstrap.GetCachedString(4076), ResourceReportMapping.DeviceConfigurationAlarmConditionsAlarmDelay);
        parameters.Add(Bootstrap.GetCachedString(3902), ResourceReportMapping.DeviceConfigurationPDFOptions);
        parameters.Add(Bootstrap.GetCachedString(3871), ResourceReportMapping.DeviceConfigurationPDFOptionsInspectionRange);
        parameters.Add(Bootstrap.GetCachedString(3945), ResourceReportMapping.DeviceConfigurationPDFOptionsPDFCustomizing);
        parameters.Add(Bootstrap.GetCachedString(3908), ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguage);
        parameters.Add(Bootstrap.GetCachedString(2194), ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScaling);
        parameters.Add(Bootstrap.GetCachedString(2287), ResourceReportMapping.DeviceConfigurationFormatSettings);
        parameters.Add(Bootstrap.GetCachedString(2252), ResourceReportMapping.DeviceConfigurationFormatSettingsTimeZone);
        parameters.Add(Bootstrap.GetCachedString(2073), ResourceReportMapping.DeviceConfigurationFormatSettingsAdd1Hour);
        parameters.Add(Bootstrap.GetCachedString(2166), ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormat);
        parameters.Add(Bootstrap.GetCachedString(2113), ResourceReportMapping.DeviceConfigurationFormatSettingsTimeFormat);
        parameters.Add(Bootstrap.GetCachedString(2460), ResourceReportMapping.DeviceConfigurationFormatSettingsTemperatureUnit);
        parameters.Add(Bootstrap.GetCachedString(2530), ResourceReportMapping.DeviceConfigurationFormatSettingsDecimalSeparator);
        parameters.Add(Bootstrap.GetCachedString(2359), ResourceReportMapping.DeviceConfigurationHandlingOptions);
        parameters.Add(Bootstrap.GetCachedString(2315), ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonMode);
        parameters.Add(Bootstrap.GetCachedString(2405), ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayMode);
        parameters.Add(Bootstrap.GetCachedString(2742), ResourceReportMapping.DeviceConfigurationHandlingOptionsShowProfileIDonLCD);
        parameters.Add(Bootstrap.GetCachedString(2808), ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelay);
        parameters.Add(Bootstrap.GetCachedString(2762), ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelay);
        parameters.Add(Bootstrap.GetCachedString(2586), ResourceReportMapping.DeviceConfigurationHandlingOptionsDelayTime);
        // GetReportSetting throws KeyNotFoundException for a missing setting, and the cast throws
        // InvalidCastException if the setting is not stored as a bool.
        parameters.Add(Bootstrap.GetCachedString(6664), (bool)this.GetReportSetting(Bootstrap.GetCachedString(6780)));
        parameters.Add(Bootstrap.GetCachedString(13192), ResourceReportStandard.AttachmentsPageCaption);

        return parameters;
    }

    /// <summary>
    /// Keeps one view's zoom image and statistics under the view name and overwrites an earlier
    /// call for the same view, so the last call before BuildReport wins; only the image and the
    /// statistics object are kept.
    /// </summary>
    public void StoreStatistics(string viewName, DateTime rangeBegin, DateTime rangeEnd, double minValue, double maxValue, double lowerLimit, double upperLimit, byte[] zoomImage, IDataReportStatistics statistics)
    {
        if (this.m_zoomImages.ContainsKey(viewName))
        {
            this.m_zoomImages[viewName] = zoomImage;
        }
        else
        {
            this.m_zoomImages.Add(viewName, zoomImage);
        }

        if (this.m_statistics.ContainsKey(viewName))
        {
            this.m_statistics[viewName] = statistics;
        }
        else
        {
            this.m_statistics.Add(viewName, statistics);
        }
    }

    /// <summary>
    /// Replaces the whole mapping rather than merging it; the dictionary is kept by reference and
    /// its lists are cleared by the next BuildReport.
    /// </summary>
    public void SetMarkerLabelsByView(Dictionary<string, List<char>> markerLabelsByView)
    {
        this.m_markerLabelsByView = markerLabelsByView;
    }

    /// <summary>
    /// Holds the legend data set until AddLegend copies from it; nothing is copied at this point.
    /// </summary>
    public override void SaveLegendUserControlToReportData(System.Data.DataSet legendUserControl)
    {
        this.m_legendUserControl = legendUserControl;
    }

    /// <summary>
    /// Holds the legend properties table; AddLegend adds legend tables only when this and the
    /// legend data set are both non-null.
    /// </summary>
    public override void SaveLegendUserControlPropertiesToReportData(System.Data.DataTable legendUserControlProperties)
    {
        this.m_legendUserControlProperties = legendUserControlProperties;
    }

    /// <summary>
    /// ReportBase entry point that forwards the view's image and statistics to StoreStatistics.
    /// </summary>
    public override void SaveZoomAndStatisticsToReportData(string zoomName, DateTime begin, DateTime end, double yMin, double yMax, double y2Min, double y2Max, byte[] image, IDataReportStatistics statistics)
    {
        this.StoreStatistics(zoomName, begin, end, yMin, yMax, y2Min, y2Max, image, statistics);
    }

    /// <summary>
    /// ReportBase entry point that replaces the painted-marker mapping.
    /// </summary>
    public override void SavePaintedMarkerPerZoomToReportData(Dictionary<string, List<char>> paintedMarkerPerZoom)
    {
        this.SetMarkerLabelsByView(paintedMarkerPerZoom);
    }

    /// <summary>
    /// Each call builds afresh and consumes the stored view data, so a second call without storing
    /// again yields no zoom images, statistics or marker rows; the result is null when the build is
    /// cancelled.
    /// </summary>
    public override DataSet GetReportData()
    {
        return this.BuildReport();
    }

    public override Dictionary<string, object> GetReportParameter()
    {
        return this.GetReportParameters();
    }

    #region Helpers

    /// <summary>
    /// Reads one entry of the model's report settings, which must be a Dictionary&lt;string,
    /// object&gt;; a missing key throws KeyNotFoundException, and each caller casts the object to
    /// the type it expects.
    /// </summary>
    private object GetReportSetting(string key)
    {
        return ((Dictionary<string, object>)this.m_model.ReportSettingsStandardReadonly)[key];
    }

    /// <summary>
    /// Looks the project row up by the model's current project name on each call, relying on the
    /// row added at the start of BuildReport; a project name changed since then would not find that
    /// row.
    /// </summary>
    private DataSetReportStandard.ProjectRow GetProjectRow(DataSetReportStandard report)
    {
        return report.Project.FindByName(this.m_model.ProjectName);
    }

    /// <summary>
    /// Formats with a cached format string in the current culture, so decimal separators follow the
    /// user's locale.
    /// </summary>
    private static string FormatValue(double value)
    {
        return value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Value, then a cached separator, then the unit text.
    /// </summary>
    private static string FormatValueWithUnit(double value, string unit)
    {
        return FormatValue(value) + Bootstrap.GetCachedString(7676) + unit;
    }

    /// <summary>
    /// Extends the value-with-unit text by a second cached separator and the timestamp in the
    /// application's date-and-time format; used for the detailed minimum and maximum values.
    /// </summary>
    private static string FormatValueWithUnitAndTime(double value, string unit, DateTime time)
    {
        return FormatValueWithUnit(value, unit) + Bootstrap.GetCachedString(7666) + time.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Variance and standard deviation each use their own cached format, independent of
    /// FormatValue.
    /// </summary>
    private static string FormatVariance(double value)
    {
        return value.ToString(Bootstrap.GetCachedString(13352), CultureInfo.CurrentCulture);
    }

    private static string FormatStandardDeviation(double value)
    {
        return value.ToString(Bootstrap.GetCachedString(13347), CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Maps a boolean status to the localized OK or alarm text from the assessment resources.
    /// </summary>
    private static string FormatStatus(bool ok)
    {
        return ok ? ResourceReportAssessment.StatusOK : ResourceReportAssessment.StatusALARM;
    }

    /// <summary>
    /// Encodes as BMP; ToArray copies the stream contents, so the returned array remains valid
    /// after the stream is disposed.
    /// </summary>
    private static byte[] BitmapToBytes(Bitmap bitmap)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            return stream.ToArray();
        }
    }

    // Asks the user whether the report shall be created although values are missing.
    private void ConfirmMissingValues()
    {
        // Blocks on a modal Yes/No dialog. No cancels the whole report; Yes records acceptance, so
        // no later section asks again. Every caller checks both flags first, so one build shows
        // this dialog at most once.
        if (System.Windows.Forms.MessageBox.Show(
                ResourceApplication.WarningNCValues,
                ResourceApplication.GeneralMessageBoxTitle,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
        {
            this.m_cancelReport = true;
        }
        else
        {
            this.m_ignoreMissingValues = true;
        }
    }

    #endregion Helpers

    // Determines the overall report range and the sensors with statistic values per PDF.
    private void CollectStatisticsState()
    {
        // Resetting first keeps sensors and the range from an earlier build out of this one.
        this.m_state.ResetState();

        foreach (KeyValuePair<string, IDataReportStatistics> entry in this.m_statistics)
        {
            IDataReportStatistics statistics = entry.Value;
            // Views without a sensor list add neither range nor sensors and do not count towards
            // HasSensorData.
            if (statistics.StatisticSensors == null)
            {
                continue;
            }

            // Widens the range to the earliest begin, with MinValue picking up the first view.
            // Example: views covering days 3 to 9 and days 1 to 5 give a start of day 1 and,
            // through the next test, an end of day 9.
            if (this.m_state.ReportRangeStart == DateTime.MinValue || this.m_state.ReportRangeStart > statistics.ReportRangeBegin)
            {
                this.m_state.ReportRangeStart = statistics.ReportRangeBegin;
            }

            // MaxValue marks the end as unset; after that the latest end wins.
            if (this.m_state.ReportRangeEnd == DateTime.MaxValue || this.m_state.ReportRangeEnd < statistics.ReportRangeEnd)
            {
                this.m_state.ReportRangeEnd = statistics.ReportRangeEnd;
            }

            // Set as soon as any view has a sensor list, even when none of its sensors has
            // statistic values; SensorIdsByPdfId can then stay empty and the PDF-based sections
            // add nothing instead of falling back to all loaded PDFs.
            this.m_state.HasSensorData = true;

            foreach (IDataReportStatisticSensor sensor in statistics.StatisticSensors)
            {
                // Sensors without statistic values are left out of the used-PDF, value-table and
                // device-configuration sections.
                if (!sensor.HasStatisticValues)
                {
                    continue;
                }

                int pdfId = sensor.DataPDFID;
                uint sensorId = sensor.SensorID;
                // Each PDF id maps to its distinct sensor ids in first-seen order, so a sensor
                // shown in several views is listed once.
                if (this.m_state.SensorIdsByPdfId.ContainsKey(pdfId))
                {
                    if (!this.m_state.SensorIdsByPdfId[pdfId].Contains(sensorId))
                    {
                        this.m_state.SensorIdsByPdfId[pdfId].Add(sensorId);
                    }
                }
                else
                {
                    List<uint> sensorIds = new List<uint>();
                    sensorIds.Add(sensorId);
                    this.m_state.SensorIdsByPdfId.Add(pdfId, sensorIds);
                }
            }
        }
    }

    /// <summary>
    /// The outer loop runs over views and the inner over all model markers; a marker is written
    /// only under views whose label list contains its label, so one marker can give one row per
    /// view it was painted in.
    /// </summary>
    private void AddChartMarkers(DataSetReportStandard report)
    {
        foreach (KeyValuePair<string, List<char>> view in this.m_markerLabelsByView)
        {
            foreach (IDataMarker marker in this.m_model.GetDataMarkerList())
            {
                // Empty markers are skipped even when their label is in the painted list.
                if (marker.Empty || !view.Value.Contains(marker.Label))
                {
                    continue;
                }

                string value = string.Empty;
                string pdfId = string.Empty;
                string sensorId = string.Empty;
                // Markers not tied to a PDF keep empty PDF id, sensor id and value texts; only the
                // label, date and comment are filled.
                if (marker.PdfId.HasValue)
                {
                    // The PDF id uses the same cached format as the used-PDF, manual-entry,
                    // statistics and legend ids, so the same PDF shows the same id text in every
                    // section.
                    pdfId = marker.PdfId.Value.ToString(Bootstrap.GetCachedString(7892), CultureInfo.CurrentCulture);
                    sensorId = marker.SensorId.Value.ToString(CultureInfo.CurrentCulture);
                    value = marker.GetValueEvaluated(this.m_model);
                }

                // This table takes the project name rather than the project row as its first
                // value, as do the memo, statistics and value-table rows.
                report.ChartMarker.AddChartMarkerRow(
                    this.GetProjectRow(report).Name,
                    view.Key,
                    marker.Label,
                    pdfId,
                    sensorId,
                    marker.GetPdfDateTimeCurrentTimeZone(this.m_model).ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                    marker.Comment,
                    value);
            }
        }
    }

    /// <summary>
    /// One Zoom row per stored view, attached to the project row; the byte array is stored exactly
    /// as it was passed in.
    /// </summary>
    private void AddZoomImages(DataSetReportStandard report)
    {
        foreach (KeyValuePair<string, byte[]> zoomImage in this.m_zoomImages)
        {
            report.Zoom.AddZoomRow(this.GetProjectRow(report), zoomImage.Key, zoomImage.Value);
        }
    }

    /// <summary>
    /// Lists the PDFs behind the report: only those that supplied sensors with statistic values
    /// when statistics exist, otherwise every loaded PDF.
    /// </summary>
    private void AddUsedPdfs(DataSetReportStandard report)
    {
        if (this.m_state.HasSensorData)
        {
            foreach (int pdfId in this.m_state.SensorIdsByPdfId.Keys)
            {
                // PDF ids from the statistics may no longer be loaded; those ids are skipped. The
                // null check only covers a stored null entry.
                if (!this.m_model.DataPDFDictionary.ContainsKey(pdfId))
                {
                    continue;
                }

                IDataPDF dataPdf = this.m_model.DataPDFDictionary[pdfId];
                if (dataPdf != null)
                {
                    this.AddUsedPdfRow(report, dataPdf);
                }
            }
        }
        else
        {
            // Without statistics every entry of the model's PDF dictionary is listed, in the
            // dictionary's enumeration order.
            foreach (IDataPDF dataPdf in this.m_model.DataPDFDictionary.Values)
            {
                this.AddUsedPdfRow(report, dataPdf);
            }
        }
    }

    /// <summary>
    /// Adds one used-PDF row unless a row with the same project name and formatted unique id
    /// exists; Rows.Contains(object[]) searches the table's primary key, so the key order and the
    /// id formatting here must match that key.
    /// </summary>
    private void AddUsedPdfRow(DataSetReportStandard report, IDataPDF dataPdf)
    {
        string uniqueId = dataPdf.UniqueID.ToString(Bootstrap.GetCachedString(7892), CultureInfo.CurrentCulture);
        object[] key = new object[] { this.GetProjectRow(report).Name, uniqueId };
        if (!report.UsedPdfInReport.Rows.Contains(key))
        {
            // Only the last part of the file path is shown, and the logger id and report number
            // use the current culture.
            report.UsedPdfInReport.AddUsedPdfInReportRow(
                this.GetProjectRow(report),
                dataPdf.UniqueID.ToString(Bootstrap.GetCachedString(7892), CultureInfo.CurrentCulture),
                Path.GetFileName(dataPdf.FileName),
                dataPdf.Device.LoggerID.ToString(CultureInfo.CurrentCulture),
                dataPdf.Description.ReportNumber.ToString(CultureInfo.CurrentCulture));
        }
    }

    /// <summary>
    /// Writes one row per sensor of every manual entry whose id is in the model's multi-graph
    /// manual entry list; each id is looked up in the joined manual-entry list.
    /// </summary>
    private void AddUsedManualEntries(DataSetReportStandard report)
    {
        foreach (int entryId in this.m_model.MultiGraphManualEntryList)
        {
            IDataManualEntryJoin manualEntry = this.m_model.DataManualEntryListJoin[entryId];
            foreach (IManualDataSensor sensorData in manualEntry.SensorData)
            {
                string value;
                string enteredBy;

                // Only a healthy reading shows the number; any other state shows the state's enum
                // name instead of a value.
                if (sensorData.State == HealtyEnum.Ok)
                {
                    value = sensorData.Value.ToString(Bootstrap.GetCachedString(7672), CultureInfo.CurrentCulture);
                }
                else
                {
                    value = sensorData.State.ToString();
                }

                // The entered-by text is blank only when both user and date are empty; if just one
                // is set, both still go through the cached format and the other slot stays empty.
                if (sensorData.EnteredUser == string.Empty && sensorData.EnteredDate == string.Empty)
                {
                    enteredBy = string.Empty;
                }
                else
                {
                    enteredBy = string.Format(Bootstrap.GetCachedString(7954), sensorData.EnteredUser, sensorData.EnteredDate);
                }

                report.UsedManEntriesInReport.AddUsedManEntriesInReportRow(
                    this.GetProjectRow(report),
                    manualEntry.UniqueID.ToString(Bootstrap.GetCachedString(7892), CultureInfo.CurrentCulture),
                    sensorData.SensorID.ToString(CultureInfo.CurrentCulture),
                    sensorData.Statement,
                    enteredBy,
                    value);
            }
        }
    }

    /// <summary>
    /// Writes one memo row per memo of all views, with project name, view name, id, timestamp, user
    /// and text.
    /// </summary>
    private void AddMemos(DataSetReportStandard report)
    {
        foreach (IMemoEntry memo in this.m_model.AllViewMemoEntries)
        {
            string viewName;
            // One stored view name, compared against a cached string, is replaced by the localized
            // all-data zoom name, the same name AddStatistics compares against for joined graphs;
            // every other view name is kept.
            if (memo.ViewName == Bootstrap.GetCachedString(13295))
            {
                viewName = ResourceApplication.ZoomNameAllData;
            }
            else
            {
                viewName = memo.ViewName;
            }

            report.Memo.AddMemoRow(this.m_model.ProjectName, viewName, memo.ID, memo.TimeStamp, memo.User, memo.Text);
        }
    }

    /// <summary>
    /// For each stored view writes a range row, the joined statistics, threshold rows and
    /// per-sensor rows; when the statistics report setting is off the method returns before
    /// touching any view.
    /// </summary>
    private void AddStatistics(DataSetReportStandard report)
    {
        string temperatureUnit = string.Empty;
        // The unit comes from the application settings profile; any other enum value leaves it
        // empty.
        switch (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit)
        {
            case TemperatureUnitEnum.Celsius:
                temperatureUnit = ResourceApplication.UnitTemperatureCelsius;
                break;
            case TemperatureUnitEnum.Fahrenheit:
                temperatureUnit = ResourceApplication.UnitTemperatureFahrenheit;
                break;
        }

        // The setting is checked after the unit switch and before the loop, so with statistics
        // disabled no view is inspected and no view's exit flag can cancel the report.
        if (!(bool)this.GetReportSetting(Bootstrap.GetCachedString(13260)))
        {
            return;
        }

        foreach (KeyValuePair<string, IDataReportStatistics> entry in this.m_statistics)
        {
            string viewName = entry.Key;
            IDataReportStatistics statistics = entry.Value;
            if (statistics == null)
            {
                continue;
            }

            // An exit flag on any view's statistics cancels the report; the view is still
            // processed and BuildReport drops the result at the end.
            if (statistics.JoinExitReport)
            {
                this.m_cancelReport = true;
            }

            // The range text is begin, a cached separator, then end, both in the application's
            // date-and-time format.
            StringBuilder rangeBuilder = new StringBuilder();
            rangeBuilder.Append(statistics.ReportRangeBegin.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture));
            rangeBuilder.Append(Bootstrap.GetCachedString(13365));
            rangeBuilder.Append(statistics.ReportRangeEnd.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture));
            string range = rangeBuilder.ToString();
            report.Statistics.AddStatisticsRow(this.GetProjectRow(report).Name, viewName, range);

            // These track the first temperature sensor with alarm handling and the first humidity
            // sensor in MinMax mode; their thresholds feed at most one min/max threshold row per
            // view.
            bool temperatureSensorFound = false;
            bool humiditySensorFound = false;
            bool hasMinMaxThresholds = false;
            string temperatureLowerThreshold = string.Empty;
            string temperatureUpperThreshold = string.Empty;
            string humidityLowerThreshold = string.Empty;
            string humidityUpperThreshold = string.Empty;

            // With joined graphs only the all-data view gets joined statistics; with any other
            // setting every view does.
            if (this.m_model.MultiGraphSetting != MultiGraphSettingEnum.JoinNow
                || (this.m_model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow && viewName == ResourceApplication.ZoomNameAllData))
            {
                this.AddJoinStatistics(report, viewName, statistics, temperatureUnit);
            }

            // The if covers the whole foreach, so a view without a sensor list skips the threshold
            // scan here and the per-sensor rows at the second loop.
            if (statistics.StatisticSensors != null)
            foreach (IDataReportStatisticSensor sensor in statistics.StatisticSensors)
            {
                // The PDF dictionary indexer is used directly, so every statistic sensor's PDF has
                // to be loaded or a KeyNotFoundException ends the build.
                IDataPDF dataPdf = this.m_model.DataPDFDictionary[sensor.DataPDFID];
                string unit = dataPdf.GetUnitString(dataPdf.Configuration.GetSensorByID(sensor.SensorID));
                IAlarmHandlingSensor alarmSensor = sensor.CurrentAlarmHandlingSensor;

                if (alarmSensor != null)
                {
                    // Only the first temperature sensor with an alarm sensor is evaluated,
                    // whatever its mode; once temperatureSensorFound is set, later temperature
                    // sensors are ignored.
                    if (!temperatureSensorFound && sensor.SensorType == PropertyEnum.Temperature)
                    {
                        switch (alarmSensor.AlarmMode)
                        {
                            // Zone 5 holds the lower and zone 3 the upper threshold; both are
                            // formatted only when both exist, otherwise the texts stay empty while
                            // hasMinMaxThresholds is still set.
                            case AlarmModeEnum.MinMax:
                                hasMinMaxThresholds = true;
                                if (sensor.Z3Threshold.HasValue && sensor.Z5Threshold.HasValue)
                                {
                                    temperatureLowerThreshold = FormatValueWithUnit(sensor.Z5Threshold.Value, unit);
                                    temperatureUpperThreshold = FormatValueWithUnit(sensor.Z3Threshold.Value, unit);
                                }

                                break;
                            // In zone mode the thresholds go into separate zone rows instead of
                            // the min/max row.
                            case AlarmModeEnum.Zones:
                                this.AddZoneThresholds(viewName, sensor, report);
                                break;
                        }

                        temperatureSensorFound = true;
                    }
                    else if (!humiditySensorFound && sensor.SensorType == PropertyEnum.RelativeHumidity && alarmSensor.AlarmMode == AlarmModeEnum.MinMax)
                    {
                        hasMinMaxThresholds = true;
                        if (sensor.Z3Threshold.HasValue && sensor.Z5Threshold.HasValue)
                        {
                            humidityLowerThreshold = FormatValueWithUnit(sensor.Z5Threshold.Value, unit);
                            humidityUpperThreshold = FormatValueWithUnit(sensor.Z3Threshold.Value, unit);
                        }

                        humiditySensorFound = true;
                    }
                }

                // Stops early once one sensor of each kind has been found.
                if (temperatureSensorFound && humiditySensorFound)
                {
                    break;
                }
            }

            // A humidity sensor picks the combined table, otherwise only the temperature table is
            // used. With temperature in zone mode and humidity in MinMax mode, the combined row is
            // written with empty temperature texts.
            if (hasMinMaxThresholds && humiditySensorFound)
            {
                report.ThresholdsMinMaxTempAndHum.AddThresholdsMinMaxTempAndHumRow(this.GetProjectRow(report).Name, viewName, temperatureLowerThreshold, temperatureUpperThreshold, humidityLowerThreshold, humidityUpperThreshold);
            }
            else if (hasMinMaxThresholds)
            {
                report.ThresholdsMinMaxTemp.AddThresholdsMinMaxTempRow(this.GetProjectRow(report).Name, viewName, temperatureLowerThreshold, temperatureUpperThreshold);
            }

            // Only sensors with statistic values get a per-sensor row, matching the sensors
            // CollectStatisticsState collected.
            if (statistics.StatisticSensors != null)
            foreach (IDataReportStatisticSensor sensor in statistics.StatisticSensors)
            {
                if (sensor.HasStatisticValues)
                {
                    this.AddSensorStatistics(report, viewName, sensor);
                }
            }
        }
    }

    // Statistics over all sensors of a view.
    private void AddJoinStatistics(DataSetReportStandard report, string viewName, IDataReportStatistics statistics, string temperatureUnit)
    {
        // Assessment reports show extremes with unit and timestamp, and MKT and averages with
        // unit; every other report type shows bare numbers.
        bool detailed = this.m_model.CurrentReportType == ReportType.Assessment;

        string minTemperature = string.Empty;
        string maxTemperature = string.Empty;
        string maxHumidity = string.Empty;
        string minHumidity = string.Empty;
        string averageTemperature = string.Empty;
        string mkt = string.Empty;
        string activationEnergy = string.Empty;
        string varianceTemperature = string.Empty;
        string stdDeviationTemperature = string.Empty;
        string averageHumidity = string.Empty;
        string varianceHumidity = string.Empty;
        string stdDeviationHumidity = string.Empty;

        // Each extreme is filled only when the joined statistics provide it; otherwise its column
        // stays empty.
        if (statistics.JoinMinTemperatureValue.HasValue)
        {
            minTemperature = detailed
                ? FormatValueWithUnitAndTime(statistics.JoinMinTemperatureValue.Value, temperatureUnit, statistics.JoinMinTempValueDateTime)
                : FormatValue(statistics.JoinMinTemperatureValue.Value);
        }

        if (statistics.JoinMaxTemperatureValue.HasValue)
        {
            maxTemperature = detailed
                ? FormatValueWithUnitAndTime(statistics.JoinMaxTemperatureValue.Value, temperatureUnit, statistics.JoinMaxTempValueDateTime)
                : FormatValue(statistics.JoinMaxTemperatureValue.Value);
        }

        if (statistics.JoinMaxRelHumidityValue.HasValue)
        {
            maxHumidity = detailed
                ? FormatValueWithUnitAndTime(statistics.JoinMaxRelHumidityValue.Value, ResourceApplication.UnitRelativeHumidity, statistics.JoinMaxRelHumidityValueDateTime)
                : FormatValue(statistics.JoinMaxRelHumidityValue.Value);
        }

        if (statistics.JoinMinRelHumidityValue.HasValue)
        {
            minHumidity = detailed
                ? FormatValueWithUnitAndTime(statistics.JoinMinRelHumidityValue.Value, ResourceApplication.UnitRelativeHumidity, statistics.JoinMinRelHumidityValueDateTime)
                : FormatValue(statistics.JoinMinRelHumidityValue.Value);
        }

        string notAvailable = ResourceApplication.ReportNotAvailable;
        // MKT and activation energy are always set together from the overall MKT; activation
        // energy uses its own cached format and, in detailed mode, its own unit.
        if (detailed)
        {
            if (statistics.JoinOverallMKT.HasValue)
            {
                mkt = FormatValueWithUnit(statistics.JoinOverallMKT.Value, temperatureUnit);
                activationEnergy = statistics.JoinOverallMKTActivationEnergy.ToString(Bootstrap.GetCachedString(7841), CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7676) + ResourceApplication.UnitMKTActivationEnergy;
            }

            if (statistics.JoinOverallAverageTemp.HasValue)
            {
                averageTemperature = FormatValueWithUnit(statistics.JoinOverallAverageTemp.Value, temperatureUnit);
            }
        }
        else
        {
            if (statistics.JoinOverallMKT.HasValue)
            {
                mkt = FormatValue(statistics.JoinOverallMKT.Value);
                activationEnergy = statistics.JoinOverallMKTActivationEnergy.ToString(Bootstrap.GetCachedString(7841), CultureInfo.CurrentCulture);
            }

            if (statistics.JoinOverallAverageTemp.HasValue)
            {
                averageTemperature = FormatValue(statistics.JoinOverallAverageTemp.Value);
            }
        }

        // Missing temperature points matter only when the profile says not to calculate. MKT,
        // activation energy, average, variance and standard deviation then all read not available,
        // whether or not the user accepted, and the dialog appears only if no decision was made
        // yet.
        if (statistics.JoinInvalidPointsTemp && ApplicationSettingsProfile.Instance.CaseMissingValues == CaseMissingValues.DoNotCalculate)
        {
            if (!this.m_ignoreMissingValues && !this.m_cancelReport)
            {
                this.ConfirmMissingValues();
            }

            mkt = notAvailable;
            activationEnergy = notAvailable;
            averageTemperature = ResourceApplication.ReportNotAvailable;
            varianceTemperature = ResourceApplication.ReportNotAvailable;
            stdDeviationTemperature = ResourceApplication.ReportNotAvailable;
        }
        else
        {
            // Variance and standard deviation are filled only when the temperature values are
            // usable.
            if (statistics.JoinOverallVarianceTemp.HasValue)
            {
                varianceTemperature = FormatVariance(statistics.JoinOverallVarianceTemp.Value);
            }

            if (statistics.JoinOverallStdDeviationTemp.HasValue)
            {
                stdDeviationTemperature = FormatStandardDeviation(statistics.JoinOverallStdDeviationTemp.Value);
            }
        }

        // Applied after the branches above, so it overrides a computed MKT even when the
        // missing-value rule did not apply.
        if (statistics.JoinOverallMKTNotAvailable)
        {
            mkt = notAvailable;
            activationEnergy = notAvailable;
        }

        // In plain mode the humidity average gets the cached separator appended but no unit;
        // variance and standard deviation are set again further down in both modes.
        if (statistics.JoinOverallAverageRelHumidity.HasValue)
        {
            if (detailed)
            {
                averageHumidity = FormatValueWithUnit(statistics.JoinOverallAverageRelHumidity.Value, ResourceApplication.UnitRelativeHumidity);

                if (statistics.JoinOverallVarianceRelHumidity.HasValue)
                {
                    varianceHumidity = FormatVariance(statistics.JoinOverallVarianceRelHumidity.Value);
                }

                if (statistics.JoinOverallStdDeviationRelHumidity.HasValue)
                {
                    stdDeviationHumidity = FormatStandardDeviation(statistics.JoinOverallStdDeviationRelHumidity.Value);
                }
            }
            else
            {
                averageHumidity = FormatValue(statistics.JoinOverallAverageRelHumidity.Value) + Bootstrap.GetCachedString(7676);
            }
        }

        // Mirrors the temperature check, except that an already cancelled build marks missing
        // values as accepted instead of skipping; no dialog appears in that case either.
        if (statistics.JoinInvalidPointsRelHumidity && ApplicationSettingsProfile.Instance.CaseMissingValues == CaseMissingValues.DoNotCalculate)
        {
            if (!this.m_ignoreMissingValues)
            {
                if (this.m_cancelReport)
                {
                    this.m_ignoreMissingValues = true;
                }
                else
                {
                    this.ConfirmMissingValues();
                }
            }

            averageHumidity = ResourceApplication.ReportNotAvailable;
            varianceHumidity = ResourceApplication.ReportNotAvailable;
            stdDeviationHumidity = ResourceApplication.ReportNotAvailable;
        }
        else
        {
            // Runs whenever humidity values are usable, so it also fills variance and standard
            // deviation in plain mode.
            if (statistics.JoinOverallVarianceRelHumidity.HasValue)
            {
                varianceHumidity = FormatVariance(statistics.JoinOverallVarianceRelHumidity.Value);
            }

            if (statistics.JoinOverallStdDeviationRelHumidity.HasValue)
            {
                stdDeviationHumidity = FormatStandardDeviation(statistics.JoinOverallStdDeviationRelHumidity.Value);
            }
        }

        // The OK or alarm bitmap is chosen from the overall status and encoded once; only the
        // temperature row stores it.
        Bitmap statusBitmap = statistics.OverallStatus ? ResourceApplication.ReportOK : ResourceApplication.ReportAlarm;
        byte[] statusImage = BitmapToBytes(statusBitmap);

        // A temperature row needs an overall average temperature; without it the view gets no
        // temperature row even if other joined values exist.
        if (statistics.JoinOverallAverageTemp.HasValue)
        {
            // Argument order is fixed by the typed table's generated method: zone times run from 0
            // to 7, while statuses, violation counts and longest excursions leave out zone 4.
            report.StatisticsJoin.AddStatisticsJoinRow(
                this.GetProjectRow(report),
                viewName,
                statistics.JoinTempUnit,
                averageTemperature,
                varianceTemperature,
                stdDeviationTemperature,
                minTemperature,
                maxTemperature,
                statistics.JoinTimeGreaterMaxTemperatureValue.ToString(),
                FormatStatus(statistics.JoinTimeGreaterMaxTemperatureStatus),
                statistics.JoinTimeSmallerMinTemperatureValue.ToString(),
                FormatStatus(statistics.JoinTimeSmallerMinTemperatureStatus),
                statistics.JoinTimeOutMinMaxTemperatureValue.ToString(),
                statistics.JoinTimeInMinMaxTemperatureValue.ToString(),
                mkt,
                activationEnergy,
                statistics.JoinTimeGreaterMaxRelHumidityValue.ToString(),
                statistics.JoinTimeSmallerMinRelHumidityValue.ToString(),
                FormatStatus(statistics.JoinTimeGreaterMaxRelHumidityStatus),
                FormatStatus(statistics.JoinTimeSmallerMinRelHumidityStatus),
                minHumidity,
                maxHumidity,
                averageHumidity,
                StaticHelperMethods.FormatTimeSpan(statistics.Z0Time),
                StaticHelperMethods.FormatTimeSpan(statistics.Z1Time),
                StaticHelperMethods.FormatTimeSpan(statistics.Z2Time),
                StaticHelperMethods.FormatTimeSpan(statistics.Z3Time),
                StaticHelperMethods.FormatTimeSpan(statistics.Z4Time),
                StaticHelperMethods.FormatTimeSpan(statistics.Z5Time),
                StaticHelperMethods.FormatTimeSpan(statistics.Z6Time),
                StaticHelperMethods.FormatTimeSpan(statistics.Z7Time),
                FormatStatus(statistics.Z0Status),
                FormatStatus(statistics.Z1Status),
                FormatStatus(statistics.Z2Status),
                FormatStatus(statistics.Z3Status),
                FormatStatus(statistics.Z5Status),
                FormatStatus(statistics.Z6Status),
                FormatStatus(statistics.Z7Status),
                statistics.NumberAndAllowedViolations0,
                statistics.NumberAndAllowedViolations1,
                statistics.NumberAndAllowedViolations2,
                statistics.NumberAndAllowedViolations3,
                statistics.NumberAndAllowedViolations5,
                statistics.NumberAndAllowedViolations6,
                statistics.NumberAndAllowedViolations7,
                StaticHelperMethods.FormatTimeSpan(statistics.Z0TimeLongestExcursion),
                StaticHelperMethods.FormatTimeSpan(statistics.Z1TimeLongestExcursion),
                StaticHelperMethods.FormatTimeSpan(statistics.Z2TimeLongestExcursion),
                StaticHelperMethods.FormatTimeSpan(statistics.Z3TimeLongestExcursion),
                StaticHelperMethods.FormatTimeSpan(statistics.Z5TimeLongestExcursion),
                StaticHelperMethods.FormatTimeSpan(statistics.Z6TimeLongestExcursion),
                StaticHelperMethods.FormatTimeSpan(statistics.Z7TimeLongestExcursion),
                FormatStatus(statistics.MktMinStatus),
                FormatStatus(statistics.MktMaxStatus),
                StaticHelperMethods.FormatTimeSpan(statistics.DurationCurrent),
                FormatStatus(statistics.DurationStatus),
                FormatStatus(statistics.OverallStatus),
                statusImage);
        }

        // Humidity-only views get a row with the same shape as the temperature row: humidity
        // values in the shared leading columns, not-applicable MKT and activation energy, empty
        // text in every zone, status and duration column, and an empty image.
        byte[] emptyImage = new byte[0];
        if (statistics.JoinAllSensorsAreHumidity)
        {
            report.StatisticsJoin.AddStatisticsJoinRow(
                this.GetProjectRow(report),
                viewName,
                statistics.JoinRelHumidityUnit,
                averageHumidity,
                varianceHumidity,
                stdDeviationHumidity,
                minHumidity,
                maxHumidity,
                statistics.JoinTimeGreaterMaxRelHumidityValue.ToString(),
                string.Empty,
                statistics.JoinTimeSmallerMinRelHumidityValue.ToString(),
                string.Empty,
                statistics.JoinTimeOutMinMaxRelHumidityValue.ToString(),
                statistics.JoinTimeInMinMaxRelHumidityValue.ToString(),
                ResourceApplication.NotApplicable,
                ResourceApplication.NotApplicable,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty,
                emptyImage);
        }
    }

    // Statistics of a single sensor.
    private void AddSensorStatistics(DataSetReportStandard report, string viewName, IDataReportStatisticSensor sensor)
    {
        // The PDF is looked up directly, so the sensor's PDF must be loaded.
        IDataPDF dataPdf = this.m_model.DataPDFDictionary[sensor.DataPDFID];
        string unit = string.Empty;
        string mkt = string.Empty;
        string activationEnergy = string.Empty;

        // Unit, MKT and activation energy come from the first configuration sensor with the same
        // id; if none matches, all three stay empty. MKT is shown only for temperature sensors,
        // other properties get not applicable.
        foreach (IConfigurationSensor configSensor in dataPdf.Configuration.ConfigurationSensorList)
        {
            if (configSensor.ID != sensor.SensorID)
            {
                continue;
            }

            unit = dataPdf.GetUnitString(configSensor);
            if (configSensor.Property == PropertyEnum.Temperature)
            {
                mkt = FormatValue(sensor.Mkt);
                activationEnergy = sensor.ActivationEnergy.ToString(Bootstrap.GetCachedString(7841), CultureInfo.CurrentCulture);
            }
            else
            {
                mkt = ResourceApplication.NotApplicable;
                activationEnergy = ResourceApplication.NotApplicable;
            }

            break;
        }

        // Color image of the sensor
        byte[] colorImage;
        // A 20 by 20 swatch is filled pixel by pixel with the sensor's chart colour and encoded as
        // BMP for the colour column; the bitmap is disposed after encoding.
        using (Bitmap colorBitmap = new Bitmap(20, 20))
        {
            Color chartColor = dataPdf.GetChartColor(sensor.SensorID);
            for (int x = 0; x < colorBitmap.Width; x++)
            {
                for (int y = 0; y < colorBitmap.Height; y++)
                {
                    colorBitmap.SetPixel(x, y, chartColor);
                }
            }

            colorImage = BitmapToBytes(colorBitmap);
        }

        string z3Time = string.Empty;
        string z5Time = string.Empty;
        string outOfRangeTime = string.Empty;
        string inRangeTime = string.Empty;
        // Threshold times are filled only when the sensor has threshold values; otherwise all four
        // columns stay empty.
        if (sensor.HasThresholdValues)
        {
            z3Time = StaticHelperMethods.FormatTimeSpan(sensor.Z3Time);
            z5Time = StaticHelperMethods.FormatTimeSpan(sensor.Z5Time);
            // With zones 3 and 5 coupled only zone 3's time counts as out of range, otherwise both
            // add up. Example: zone 3 for 2 h and zone 5 for 30 min give 2 h 30 min uncoupled and
            // 2 h coupled.
            if (sensor.CurrentAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
            {
                outOfRangeTime = StaticHelperMethods.FormatTimeSpan(sensor.Z3Time);
            }
            else
            {
                outOfRangeTime = StaticHelperMethods.FormatTimeSpan(sensor.Z3Time + sensor.Z5Time);
            }

            // Zone 4 is the band between the thresholds, so its time is the in-range time.
            inRangeTime = StaticHelperMethods.FormatTimeSpan(sensor.Z4Time);
        }

        string average = string.Empty;
        string variance = string.Empty;
        string standardDeviation = string.Empty;
        // Same missing-value rule as the joined statistics: MKT and activation energy are
        // overwritten too, and the dialog appears only if no decision was made yet.
        if (sensor.HasInvalidMeasurePoints && ApplicationSettingsProfile.Instance.CaseMissingValues == CaseMissingValues.DoNotCalculate)
        {
            if (!this.m_ignoreMissingValues && !this.m_cancelReport)
            {
                this.ConfirmMissingValues();
            }

            mkt = ResourceApplication.ReportNotAvailable;
            activationEnergy = ResourceApplication.ReportNotAvailable;
            average = ResourceApplication.ReportNotAvailable;
            variance = ResourceApplication.ReportNotAvailable;
            standardDeviation = ResourceApplication.ReportNotAvailable;
        }
        else
        {
            // Usable values use the general value, variance and standard deviation formats.
            average = FormatValue(sensor.AverageValue);
            variance = FormatVariance(sensor.Variance);
            standardDeviation = FormatStandardDeviation(sensor.StandardDeviation);
        }

        // Ids are formatted like in the other sections so that rows of the same PDF and sensor can
        // be matched.
        report.StatisticsPerSensor.AddStatisticsPerSensorRow(
            this.GetProjectRow(report).Name,
            viewName,
            sensor.DataPDFID.ToString(Bootstrap.GetCachedString(7892), CultureInfo.CurrentCulture),
            sensor.SensorID.ToString(CultureInfo.CurrentCulture),
            colorImage,
            unit,
            average,
            variance,
            standardDeviation,
            FormatValue(sensor.MinValue),
            FormatValue(sensor.MaxValue),
            z3Time,
            z5Time,
            outOfRangeTime,
            inRangeTime,
            mkt,
            activationEnergy);
    }

    /// <summary>
    /// Adds a copy of the properties table and a new legend table whose columns are a cached prefix
    /// followed by 1, 2, 3 and so on, one per property row; nothing is added unless both legend
    /// inputs were saved.
    /// </summary>
    private void AddLegend(DataSetReportStandard report)
    {
        if (this.m_legendUserControl == null || this.m_legendUserControlProperties == null)
        {
            return;
        }

        // Adding a copy leaves the saved table untouched, and a DataTable that already belongs to
        // another DataSet cannot be added to a second one.
        report.Tables.Add(this.m_legendUserControlProperties.Copy());

        System.Data.DataTable legendTable = new System.Data.DataTable(Bootstrap.GetCachedString(13118));
        List<string> sourceColumns = new List<string>();
        int columnIndex = 1;
        // Each property row names one source column. Example: three property rows give target
        // columns prefix1, prefix2 and prefix3, filled from the three named source columns in that
        // order.
        foreach (DataRow propertyRow in this.m_legendUserControlProperties.Rows)
        {
            sourceColumns.Add(propertyRow[Bootstrap.GetCachedString(13101)].ToString());
            legendTable.Columns.Add(Bootstrap.GetCachedString(13093) + columnIndex);
            columnIndex++;
        }

        // With no property rows the legend table is still added, only without columns or rows.
        if (sourceColumns.Count > 0)
        {
            this.CopyLegendRows(this.m_legendUserControl.Tables[0], legendTable, sourceColumns.ToArray());
        }

        report.Tables.Add(legendTable.Copy());
    }

    /// <summary>
    /// Copies every row of the first legend table into the target, mapping the n-th named source
    /// column to the n-th numbered target column; the numbering must match the one AddLegend used
    /// to create the columns.
    /// </summary>
    private void CopyLegendRows(System.Data.DataTable source, System.Data.DataTable target, params string[] sourceColumns)
    {
        foreach (DataRow sourceRow in source.Rows)
        {
            DataRow targetRow = target.NewRow();
            int columnIndex = 1;
            foreach (string sourceColumn in sourceColumns)
            {
                string targetColumn = Bootstrap.GetCachedString(13093) + columnIndex;
                // Dates become text in the application's date-and-time format; one column, whose
                // name is compared with a cached string, is cast to int and formatted like the PDF
                // ids; all other values are copied unchanged. The cast throws InvalidCastException
                // if that column holds anything but an int.
                if (sourceRow[sourceColumn].GetType() == typeof(DateTime))
                {
                    targetRow[targetColumn] = ((DateTime)sourceRow[sourceColumn]).ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);
                }
                else if (sourceColumn.Equals(Bootstrap.GetCachedString(13081)))
                {
                    targetRow[targetColumn] = ((int)sourceRow[sourceColumn]).ToString(Bootstrap.GetCachedString(7892), CultureInfo.CurrentCulture);
                }
                else
                {
                    targetRow[targetColumn] = sourceRow[sourceColumn];
                }

                columnIndex++;
            }

            target.Rows.Add(targetRow);
        }
    }

    /// <summary>
    /// Writes a caption row and the measured values for each PDF sensor, only when the value-table
    /// report setting is on.
    /// </summary>
    private void AddValueTables(DataSetReportStandard report)
    {
        if (!(bool)this.GetReportSetting(Bootstrap.GetCachedString(13077)))
        {
            return;
        }

        Dictionary<int, List<uint>> sensorIdsByPdfId;
        if (this.m_state.HasSensorData)
        {
            // Uses the state's dictionary itself rather than a copy; nothing below changes it.
            sensorIdsByPdfId = this.m_state.SensorIdsByPdfId;
        }
        else
        {
            // Without statistics every configured sensor of every loaded PDF is listed, each
            // sensor id once per PDF.
            sensorIdsByPdfId = new Dictionary<int, List<uint>>();
            foreach (IDataPDF dataPdf in this.m_model.DataPDFDictionary.Values)
            {
                foreach (IConfigurationSensor configSensor in dataPdf.Configuration.ConfigurationSensorList)
                {
                    if (sensorIdsByPdfId.ContainsKey(dataPdf.UniqueID))
                    {
                        if (!sensorIdsByPdfId[dataPdf.UniqueID].Contains(configSensor.ID))
                        {
                            sensorIdsByPdfId[dataPdf.UniqueID].Add(configSensor.ID);
                        }
                    }
                    else
                    {
                        List<uint> sensorIds = new List<uint>();
                        sensorIds.Add(configSensor.ID);
                        sensorIdsByPdfId.Add(dataPdf.UniqueID, sensorIds);
                    }
                }
            }
        }

        foreach (KeyValuePair<int, List<uint>> pdfSensors in sensorIdsByPdfId)
        {
            int pdfId = pdfSensors.Key;
            // PDFs that are not loaded are skipped, including ids taken from the statistics.
            if (!this.m_model.DataPDFDictionary.ContainsKey(pdfId))
            {
                continue;
            }

            IDataPDF dataPdf = this.m_model.DataPDFDictionary[pdfId];
            foreach (uint sensorId in pdfSensors.Value)
            {
                // The caption row is written for every sensor, before and independent of any value
                // rows.
                report.ValueTableCaption.AddValueTableCaptionRow(
                    this.GetProjectRow(report),
                    pdfId,
                    sensorId,
                    string.Format(CultureInfo.CurrentCulture, ResourceReportStandard.ValueTableCaption, pdfId, sensorId));

                // Row numbers restart for each sensor and are incremented before use, so the first
                // value is row 1.
                int rowNumber = 0;
                string unit = dataPdf.GetUnitString(dataPdf.Configuration.GetSensorByID(sensorId));

                // viewRange is true only for the current-chart range type, and both value branches
                // below require it.
                bool viewRange = this.m_model.CurrentReportDataRangeType == ReportDataRangeType.CurrentChart;
                // The visible view range is used when its report setting is on or when no
                // statistics supply a range; continue then skips the statistics-range branch for
                // this sensor.
                if ((viewRange && (bool)this.GetReportSetting(Bootstrap.GetCachedString(13059))) || (viewRange && !this.m_state.HasSensorData))
                {
                    foreach (MeasurementValue value in dataPdf.Values.GetSensorByID(sensorId).GetDataPointListCurrentTimeZone(this.m_model, this.m_model.CurrentViewRangeStart, this.m_model.CurrentViewRangeEnd))
                    {
                        rowNumber++;
                        this.AddValueTableRow(report, pdfId, sensorId, rowNumber, value, unit);
                    }

                    continue;
                }

                // Otherwise all points are read and only those inside the overall statistics range
                // are kept.
                if (viewRange && this.m_state.HasSensorData)
                {
                    foreach (MeasurementValue value in dataPdf.Values.GetSensorByID(sensorId).GetDataPointListCurrentTimeZone(this.m_model))
                    {
                        // Both ends are inclusive: for a range over days 1 to 9, points exactly at
                        // the start and exactly at the end are both written.
                        if (value.Time >= this.m_state.ReportRangeStart && value.Time <= this.m_state.ReportRangeEnd)
                        {
                            rowNumber++;
                            this.AddValueTableRow(report, pdfId, sensorId, rowNumber, value, unit);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds the value text for one measurement and writes it with the project name, ids, row
    /// number and formatted time.
    /// </summary>
    private void AddValueTableRow(DataSetReportStandard report, int pdfId, uint sensorId, int rowNumber, MeasurementValue value, string unit)
    {
        string valueText = string.Empty;
        // When the helper returns true, the unit is appended after the cached separator; otherwise
        // the text it produced is used without a unit.
        if (StaticHelperMethods.GetValueOrSensorState(value, out valueText))
        {
            valueText = valueText + Bootstrap.GetCachedString(7676) + unit;
        }

        // Value flags are appended after another separator only when the profile shows them in the
        // view table.
        if (ApplicationSettingsProfile.Instance.ViewTableShowValueFlags)
        {
            valueText = valueText + Bootstrap.GetCachedString(7676) + StaticHelperMethods.FormatMeasurementValueFlagString(value);
        }

        report.ValueTable.AddValueTableRow(
            this.GetProjectRow(report).Name,
            pdfId,
            sensorId,
            rowNumber,
            value.Time.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
            valueText);
    }

    // Finds the alarm handling sensor of the first configuration sensor with the given property.
    private static IAlarmHandlingSensor FindAlarmHandlingSensor(IDataPDF dataPdf, PropertyEnum property)
    {
        IAlarmHandlingSensor result = null;
        foreach (IConfigurationSensor configSensor in dataPdf.Configuration.ConfigurationSensorList)
        {
            if (configSensor.Property != property)
            {
                continue;
            }

            foreach (IAlarmHandlingSensor alarmHandlingSensor in dataPdf.AlarmHandling.AlarmHandlingSensorList)
            {
                if (alarmHandlingSensor.ID == configSensor.ID)
                {
                    result = alarmHandlingSensor;
                    break;
                }
            }

            // The outer loop always ends after the first sensor of that property, so a later
            // sensor of the same property is never considered; null means that first sensor had no
            // alarm sensor or no sensor of that property exists.
            break;
        }

        return result;
    }

    // Describes one alarm zone: caption with threshold, allowed time, event mode and allowed violations.
    private void DescribeZone(IAlarmHandlingSensor alarmSensor, ZoneNumber zoneNumber, string captionFormat, string unit, out string caption, out string allowedTime, out string eventMode, out string allowedViolations)
    {
        IAlarmHandlingSensorZone zone = alarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(zoneNumber);
        // Reads the threshold, allowed duration and zone mode through .Value, so the zone must
        // have all three; the threshold text with unit is inserted into the caption format.
        caption = string.Format(CultureInfo.CurrentCulture, captionFormat, FormatValueWithUnit(zone.Threshold.Value, unit));
        allowedTime = StaticHelperMethods.FormatTimeSpan(zone.AllowedDuration.Value);
        eventMode = this.GetZoneModeText(zone.ZoneMode.Value);
        // A missing allowed-violations value is shown as unlimited.
        if (!zone.AllowedViolations.HasValue)
        {
            allowedViolations = ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolationsUnlimited;
        }
        else
        {
            allowedViolations = zone.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// Writes one configuration row per PDF, turning configuration and device enums into localized
    /// captions; only runs when the device-configuration report setting is on.
    /// </summary>
    private void AddDeviceConfigurations(DataSetReportStandard report)
    {
        if (!(bool)this.GetReportSetting(Bootstrap.GetCachedString(13396)))
        {
            return;
        }

        List<IDataPDF> dataPdfs = new List<IDataPDF>();
        // Same selection as AddUsedPdfs: all loaded PDFs without statistics, otherwise only those
        // with statistic sensors; since it walks the loaded PDFs, ids absent from the model are
        // left out.
        if (!this.m_state.HasSensorData)
        {
            foreach (IDataPDF dataPdf in this.m_model.DataPDFDictionary.Values)
            {
                dataPdfs.Add(dataPdf);
            }
        }
        else
        {
            foreach (IDataPDF dataPdf in this.m_model.DataPDFDictionary.Values)
            {
                if (this.m_state.SensorIdsByPdfId.ContainsKey(dataPdf.UniqueID))
                {
                    dataPdfs.Add(dataPdf);
                }
            }
        }

        foreach (IDataPDF dataPdf in dataPdfs)
        {
            // Shared message for every enum switch below that meets a value outside its listed
            // cases.
            string switchLabelNotDefined = Bootstrap.GetCachedString(5347);

            string temperatureUnit = string.Empty;
            // The unit comes from the PDF's own configuration, not from the application settings
            // used in AddStatistics, so thresholds here appear in the logger's configured unit.
            switch (dataPdf.Configuration.TemperatureUnit)
            {
                case TemperatureUnitEnum.Celsius:
                    temperatureUnit = ResourceApplication.UnitTemperatureCelsius;
                    break;
                case TemperatureUnitEnum.Fahrenheit:
                    temperatureUnit = ResourceApplication.UnitTemperatureFahrenheit;
                    break;
                // Every enum switch in this method ends in the same throw; a new enum member has
                // to be added to its switch, or building the device configuration fails and the
                // whole report build ends with it.
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string currentState = string.Empty;
            switch (dataPdf.Device.CurrentTransitState)
            {
                case TransitStateEnum.Arrived:
                    currentState = ResourceReportMapping.DeviceConfigurationDeviceCurrentStateArrived;
                    break;
                case TransitStateEnum.Transit:
                    currentState = ResourceReportMapping.DeviceConfigurationDeviceCurrentStateTransit;
                    break;
                case TransitStateEnum.Unknown:
                    currentState = ResourceReportMapping.DeviceConfigurationDeviceCurrentStateUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string logMode = string.Empty;
            switch (dataPdf.Configuration.LogMode)
            {
                case LogModeEnum.Loop:
                    logMode = ResourceReportMapping.DeviceConfigurationLoggingLogModeLoop;
                    break;
                case LogModeEnum.StartStop:
                    logMode = ResourceReportMapping.DeviceConfigurationLoggingLogModeStartStop;
                    break;
                case LogModeEnum.Unknown:
                    logMode = ResourceReportMapping.DeviceConfigurationLoggingLogModeUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string mktActivationEnergy = string.Empty;
            // Without a configured activation energy the text stays empty; the number is joined to
            // the separator and unit with its default formatting.
            if (dataPdf.Configuration.MKTActivationEnergy.HasValue)
            {
                mktActivationEnergy = dataPdf.Configuration.MKTActivationEnergy.Value + Bootstrap.GetCachedString(7676) + ResourceApplication.UnitMKTActivationEnergy;
            }

            string startMode = string.Empty;
            switch (dataPdf.Configuration.StartMode)
            {
                case StartModeEnum.AfterKeyPressed:
                    startMode = ResourceReportMapping.DeviceConfigurationLoggingStartModeAfterKeyPressed;
                    break;
                case StartModeEnum.Immediately:
                    startMode = ResourceReportMapping.DeviceConfigurationLoggingStartModeImmediately;
                    break;
                case StartModeEnum.Unknown:
                    startMode = ResourceReportMapping.DeviceConfigurationLoggingStartModeUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string initialTransitState = string.Empty;
            switch (dataPdf.Configuration.InitialTransitState)
            {
                case InitialTransitStateEnum.Arrived:
                    initialTransitState = ResourceReportMapping.DeviceConfigurationLoggingTransitInitialStateArrived;
                    break;
                case InitialTransitStateEnum.Transit:
                    initialTransitState = ResourceReportMapping.DeviceConfigurationLoggingTransitInitialStateTransit;
                    break;
                case InitialTransitStateEnum.Unknown:
                    initialTransitState = ResourceReportMapping.DeviceConfigurationLoggingTransitInitialStateUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            // Each lookup considers only the first sensor of that property; a null temperature
            // result leaves all alarm-condition texts empty and the mode index at 0.
            IAlarmHandlingSensor temperatureAlarmSensor = FindAlarmHandlingSensor(dataPdf, PropertyEnum.Temperature);
            IAlarmHandlingSensor humidityAlarmSensor = FindAlarmHandlingSensor(dataPdf, PropertyEnum.RelativeHumidity);

            // Info fields and hidden lines are only available for this logger family
            bool hasInfoFields = dataPdf.Device.LoggerFamilyCode == 57100u;
            string infoField1 = string.Empty;
            string infoField2 = string.Empty;
            string infoField3 = string.Empty;
            string infoField4 = string.Empty;
            string infoField5 = string.Empty;
            string infoField6 = string.Empty;
            string infoField7 = string.Empty;
            string infoField8 = string.Empty;
            string hiddenLine1 = string.Empty;
            string hiddenLine2 = string.Empty;
            // Same test as hasInfoFields; the eight info fields and two hidden lines are read by
            // index only for that family, while the eight info lines in the row call are read for
            // every PDF.
            if (dataPdf.Device.LoggerFamilyCode == 57100u)
            {
                infoField1 = dataPdf.Description.InfoFields[0];
                infoField2 = dataPdf.Description.InfoFields[1];
                infoField3 = dataPdf.Description.InfoFields[2];
                infoField4 = dataPdf.Description.InfoFields[3];
                infoField5 = dataPdf.Description.InfoFields[4];
                infoField6 = dataPdf.Description.InfoFields[5];
                infoField7 = dataPdf.Description.InfoFields[6];
                infoField8 = dataPdf.Description.InfoFields[7];
                hiddenLine1 = dataPdf.Description.HiddenLines[0];
                hiddenLine2 = dataPdf.Description.HiddenLines[1];
            }

            string alarmMode = string.Empty;
            int alarmModeIndex = 0;
            string upperThresholdCaption = string.Empty;
            string lowerThresholdCaption = string.Empty;
            string upperThreshold = string.Empty;
            string lowerThreshold = string.Empty;
            string allowedTime = string.Empty;
            string upperHumidityCaption = string.Empty;
            string lowerHumidityCaption = string.Empty;
            string upperHumidityThreshold = string.Empty;
            string lowerHumidityThreshold = string.Empty;
            string zone3And5Coupled = string.Empty;
            string z0Caption = string.Empty;
            string z1Caption = string.Empty;
            string z2Caption = string.Empty;
            string z3Caption = string.Empty;
            string z4Caption = string.Empty;
            string z5Caption = string.Empty;
            string z6Caption = string.Empty;
            string z7Caption = string.Empty;
            string z0AllowedTime = string.Empty;
            string z1AllowedTime = string.Empty;
            string z2AllowedTime = string.Empty;
            string z3AllowedTime = string.Empty;
            // Zone 4 has a fixed allowed-time text and no event mode or violation count of its
            // own.
            string z4AllowedTime = ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedTimeZ4;
            string z5AllowedTime = string.Empty;
            string z6AllowedTime = string.Empty;
            string z7AllowedTime = string.Empty;
            string z0EventMode = string.Empty;
            string z1EventMode = string.Empty;
            string z2EventMode = string.Empty;
            string z3EventMode = string.Empty;
            string z5EventMode = string.Empty;
            string z6EventMode = string.Empty;
            string z7EventMode = string.Empty;
            string z0AllowedViolations = string.Empty;
            string z1AllowedViolations = string.Empty;
            string z2AllowedViolations = string.Empty;
            string z3AllowedViolations = string.Empty;
            string z5AllowedViolations = string.Empty;
            string z6AllowedViolations = string.Empty;
            string z7AllowedViolations = string.Empty;

            // alarmModeIndex ends as 1 for MinMax, 2 for Zones and 0 for Off, Unknown or when
            // there is no temperature alarm sensor.
            if (temperatureAlarmSensor != null)
            {
                switch (temperatureAlarmSensor.AlarmMode)
                {
                    case AlarmModeEnum.MinMax:
                        {
                            alarmMode = ResourceReportMapping.DeviceConfigurationAlarmConditionsModeMinMax;
                            alarmModeIndex = 1;
                            // As in the statistics, zone 3 holds the upper and zone 5 the lower
                            // threshold; both zones must have a threshold value.
                            upperThreshold = FormatValueWithUnit(temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).Threshold.Value, temperatureUnit);
                            lowerThreshold = FormatValueWithUnit(temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).Threshold.Value, temperatureUnit);

                            IAlarmHandlingSensorZone upperZone = temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
                            // The allowed time is taken from zone 3 only and stays empty when that
                            // zone has no duration.
                            if (upperZone.AllowedDuration.HasValue)
                            {
                                allowedTime = StaticHelperMethods.FormatTimeSpan(upperZone.AllowedDuration.Value);
                            }

                            // With a humidity alarm sensor the temperature captions switch to the
                            // prefixed variants, and humidity thresholds are read from that
                            // sensor's zones 3 and 5 regardless of its own alarm mode.
                            if (humidityAlarmSensor != null)
                            {
                                upperThresholdCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsUpperThresholdWithPrefix;
                                lowerThresholdCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsLowerThresholdWithPrefix;
                                upperHumidityCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsUpperThresholdHumidity;
                                lowerHumidityCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsLowerThresholdHumidity;
                                upperHumidityThreshold = FormatValueWithUnit(humidityAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).Threshold.Value, ResourceApplication.UnitRelativeHumidity);
                                lowerHumidityThreshold = FormatValueWithUnit(humidityAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).Threshold.Value, ResourceApplication.UnitRelativeHumidity);
                            }
                            else
                            {
                                upperThresholdCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsUpperThreshold;
                                lowerThresholdCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsLowerThreshold;
                            }

                            break;
                        }

                    case AlarmModeEnum.Zones:
                        {
                            alarmMode = ResourceReportMapping.DeviceConfigurationAlarmConditionsModeZones;
                            alarmModeIndex = 2;
                            zone3And5Coupled = temperatureAlarmSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes
                                ? ResourceReportMapping.DeviceConfigurationAlarmConditionsZone3and5CoupledYes
                                : ResourceReportMapping.DeviceConfigurationAlarmConditionsZone3and5CoupledNo;

                            // Zones 0, 1, 2, 6 and 7 are described only when enabled; zones 3 and
                            // 5 are always described and also bound the zone 4 caption.
                            if (temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero).ZoneEnabled == ZoneEnabledEnum.Yes)
                            {
                                this.DescribeZone(temperatureAlarmSensor, ZoneNumber.ZoneZero, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ0, temperatureUnit, out z0Caption, out z0AllowedTime, out z0EventMode, out z0AllowedViolations);
                            }

                            if (temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne).ZoneEnabled == ZoneEnabledEnum.Yes)
                            {
                                this.DescribeZone(temperatureAlarmSensor, ZoneNumber.ZoneOne, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ1, temperatureUnit, out z1Caption, out z1AllowedTime, out z1EventMode, out z1AllowedViolations);
                            }

                            if (temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo).ZoneEnabled == ZoneEnabledEnum.Yes)
                            {
                                this.DescribeZone(temperatureAlarmSensor, ZoneNumber.ZoneTwo, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ2, temperatureUnit, out z2Caption, out z2AllowedTime, out z2EventMode, out z2AllowedViolations);
                            }

                            this.DescribeZone(temperatureAlarmSensor, ZoneNumber.ZoneThree, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ3, temperatureUnit, out z3Caption, out z3AllowedTime, out z3EventMode, out z3AllowedViolations);

                            // Zone 4 lies between the thresholds of zone 5 and zone 3
                            z4Caption = string.Format(
                                CultureInfo.CurrentCulture,
                                ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ4,
                                FormatValueWithUnit(temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).Threshold.Value, temperatureUnit),
                                FormatValueWithUnit(temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).Threshold.Value, temperatureUnit));

                            this.DescribeZone(temperatureAlarmSensor, ZoneNumber.ZoneFive, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ5, temperatureUnit, out z5Caption, out z5AllowedTime, out z5EventMode, out z5AllowedViolations);

                            if (temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix).ZoneEnabled == ZoneEnabledEnum.Yes)
                            {
                                this.DescribeZone(temperatureAlarmSensor, ZoneNumber.ZoneSix, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ6, temperatureUnit, out z6Caption, out z6AllowedTime, out z6EventMode, out z6AllowedViolations);
                            }

                            if (temperatureAlarmSensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven).ZoneEnabled == ZoneEnabledEnum.Yes)
                            {
                                this.DescribeZone(temperatureAlarmSensor, ZoneNumber.ZoneSeven, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ7, temperatureUnit, out z7Caption, out z7AllowedTime, out z7EventMode, out z7AllowedViolations);
                            }

                            break;
                        }

                    // Off and Unknown set only the mode text; all zone and threshold texts stay
                    // empty.
                    case AlarmModeEnum.Off:
                        alarmMode = ResourceReportMapping.DeviceConfigurationAlarmConditionsModeOff;
                        alarmModeIndex = 0;
                        break;
                    case AlarmModeEnum.Unknown:
                        alarmMode = ResourceReportMapping.DeviceConfigurationAlarmConditionsModeUnknown;
                        alarmModeIndex = 0;
                        break;
                    default:
                        throw new InvalidOperationException(switchLabelNotDefined);
                }
            }

            string inspectionRange = string.Empty;
            switch (dataPdf.Configuration.InspectionRange)
            {
                case InspectionRangeEnum.AllData:
                    inspectionRange = ResourceReportMapping.DeviceConfigurationPDFOptionsInspectionRangeAllData;
                    break;
                case InspectionRangeEnum.LastTransitArrived:
                    inspectionRange = ResourceReportMapping.DeviceConfigurationPDFOptionsInspectionRangeLastTransitArrived;
                    break;
                case InspectionRangeEnum.LastTransitArrivedAllGraphics:
                    inspectionRange = ResourceReportMapping.DeviceConfigurationPDFOptionsInspectionRangeLastTransitArrivedAllGraphics;
                    break;
                case InspectionRangeEnum.Unknown:
                    inspectionRange = ResourceReportMapping.DeviceConfigurationPDFOptionsInspectionRangeUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string pdfCustomizing = string.Empty;
            switch (dataPdf.Configuration.PDFCustomizing)
            {
                case PDFCustomizingEnum.CompleteReport:
                    pdfCustomizing = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFCustomizingCompleteReport;
                    break;
                case PDFCustomizingEnum.HideAlarmConditions:
                    pdfCustomizing = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFCustomizingHideAlarmCond;
                    break;
                case PDFCustomizingEnum.HideAlarmConditionsAlarmStatus:
                    pdfCustomizing = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFCustomizingHideAlarmCondStatus;
                    break;
                case PDFCustomizingEnum.HideAlarmConditionsAlarmStatusLoggingResults:
                    pdfCustomizing = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFCustomizingHideAlarmCondStatusLoggingRes;
                    break;
                case PDFCustomizingEnum.LiberoC:
                    pdfCustomizing = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFCustomizingLiberoC;
                    break;
                case PDFCustomizingEnum.Unknown:
                    pdfCustomizing = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFCustomizingUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string language = dataPdf.Configuration.Language;
            string languageText;
            // The stored language code is compared with cached strings; an unrecognised code is
            // shown as it is stored.
            if (language == Bootstrap.GetCachedString(13716))
            {
                languageText = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageGerman;
            }
            else if (language == Bootstrap.GetCachedString(5358))
            {
                languageText = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageEnglish;
            }
            else if (language == Bootstrap.GetCachedString(13705))
            {
                languageText = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageSpanish;
            }
            else if (language == Bootstrap.GetCachedString(13710))
            {
                languageText = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageFrench;
            }
            else if (language == Bootstrap.GetCachedString(13699))
            {
                languageText = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageItalian;
            }
            else if (language == Bootstrap.GetCachedString(13696))
            {
                languageText = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageDutch;
            }
            else
            {
                languageText = dataPdf.Configuration.Language;
            }

            string yAxisScaling = string.Empty;
            string upperZoomLimit = string.Empty;
            string lowerZoomLimit = string.Empty;
            // The y-axis scaling comes from the first temperature sensor only; without one all
            // three texts stay empty.
            foreach (IConfigurationSensor configSensor in dataPdf.Configuration.ConfigurationSensorList)
            {
                if (configSensor.Property != PropertyEnum.Temperature)
                {
                    continue;
                }

                switch (configSensor.ZoomMode)
                {
                    case ZoomModeEnum.Automatic:
                        yAxisScaling = ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingAutomatic;
                        break;
                    case ZoomModeEnum.Preset:
                        yAxisScaling = ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingPresetCaption;
                        // Preset limits are shown with the PDF's temperature unit after the cached
                        // separator and require both zoom limits to have values.
                        upperZoomLimit = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingPresetUpperZoomLimit, configSensor.ZoomUpperLimit.Value + Bootstrap.GetCachedString(7676) + temperatureUnit);
                        lowerZoomLimit = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingPresetLowerZoomLimit, configSensor.ZoomLowerLimit.Value + Bootstrap.GetCachedString(7676) + temperatureUnit);
                        break;
                    case ZoomModeEnum.Unknown:
                        yAxisScaling = ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingUnknown;
                        break;
                    default:
                        throw new InvalidOperationException(switchLabelNotDefined);
                }

                break;
            }

            TimeSpan timeZone;
            // With daylight saving the displayed offset is one hour lower than the configured one,
            // and the separate add-one-hour column says yes. Example: a configured +2:00 with
            // daylight saving shows +1:00.
            if (dataPdf.Configuration.DaylightSaving)
            {
                timeZone = dataPdf.Configuration.TimeZone.Add(TimeSpan.FromHours(-1d));
            }
            else
            {
                timeZone = dataPdf.Configuration.TimeZone;
            }

            // The offset is formatted by a helper and inserted into the time-zone caption format.
            string timeZoneText = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationFormatSettingsTimeZoneGMT, StaticHelperMethods.FormatTimeSpanForTimeZone(timeZone));

            string dateFormat = string.Empty;
            switch (dataPdf.Configuration.DateFormat)
            {
                case DateFormatEnum.DashYYYYMMDD:
                    dateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatDashYYYYMMDD;
                    break;
                case DateFormatEnum.PeriodDDMMMYYYY:
                    dateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatPeriodDDMMMYYYY;
                    break;
                case DateFormatEnum.PeriodDDMMYYYY:
                    dateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatPeriodDDMMYYYY;
                    break;
                case DateFormatEnum.SlashDDMMYYYY:
                    dateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatSlashDDMMYYYY;
                    break;
                case DateFormatEnum.SlashMMDDYYYY:
                    dateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatSlashMMDDYYYY;
                    break;
                case DateFormatEnum.SlashMMMDDYYYY:
                    dateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatSlashMMMDDYYYY;
                    break;
                case DateFormatEnum.Unknown:
                    dateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string timeFormat = string.Empty;
            switch (dataPdf.Configuration.TimeFormat)
            {
                case TimeFormatEnum.Hours12:
                    timeFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsTimeFormat12;
                    break;
                case TimeFormatEnum.Hours24:
                    timeFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsTimeFormat24;
                    break;
                case TimeFormatEnum.Unknown:
                    timeFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsTimeFormatUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string decimalSeparator = string.Empty;
            switch (dataPdf.Configuration.DecimalSeparator)
            {
                case DecimalSeparatorEnum.Comma:
                    decimalSeparator = ResourceReportMapping.DeviceConfigurationFormatSettingsDecimalSeparatorComma;
                    break;
                case DecimalSeparatorEnum.Point:
                    decimalSeparator = ResourceReportMapping.DeviceConfigurationFormatSettingsDecimalSeparatorPoint;
                    break;
                case DecimalSeparatorEnum.Unknown:
                    decimalSeparator = ResourceReportMapping.DeviceConfigurationFormatSettingsDecimalSeparatorUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string buttonMode = string.Empty;
            switch (dataPdf.Configuration.ButtonMode)
            {
                case ButtonModeEnum.Disabled:
                    buttonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeDisabled;
                    break;
                case ButtonModeEnum.FullFunctionality:
                    buttonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeFullFunctionality;
                    break;
                case ButtonModeEnum.StatisticsOnly:
                    buttonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeStatisticsOnly;
                    break;
                case ButtonModeEnum.TransitArrivedNoStatistics:
                    buttonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeTransitArrivedNoStatistics;
                    break;
                case ButtonModeEnum.TransitArrivedOnce:
                    buttonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeTransitArrivedOnce;
                    break;
                case ButtonModeEnum.TransitArrivedOnceNoStatistics:
                    buttonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeTransitArrivedOnceNoStatistics;
                    break;
                case ButtonModeEnum.Unknown:
                    buttonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string displayMode = string.Empty;
            switch (dataPdf.Configuration.DisplayMode)
            {
                case DisplayModeEnum.DontShowValue:
                    displayMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayModeDontShowValue;
                    break;
                case DisplayModeEnum.DontShowValueInArrived:
                    displayMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayModeDontShowValueInArrived;
                    break;
                case DisplayModeEnum.ShowValue:
                    displayMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayModeShowValue;
                    break;
                case DisplayModeEnum.Unknown:
                    displayMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayModeUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            string showProfileIdOnLcd = string.Empty;
            // Without a value the LCD column stays empty; a value outside the three cases still
            // throws.
            if (dataPdf.Configuration.ShowProfileIdOnLCD.HasValue)
            {
                switch (dataPdf.Configuration.ShowProfileIdOnLCD.Value)
                {
                    case ShowProfileIdonLCDEnum.Yes:
                        showProfileIdOnLcd = ResourceReportMapping.DeviceConfigurationHandlingOptionsShowProfileIDonLCDYes;
                        break;
                    case ShowProfileIdonLCDEnum.No:
                        showProfileIdOnLcd = ResourceReportMapping.DeviceConfigurationHandlingOptionsShowProfileIDonLCDNo;
                        break;
                    case ShowProfileIdonLCDEnum.Unknown:
                        showProfileIdOnLcd = ResourceReportMapping.DeviceConfigurationHandlingOptionsShowProfileIDonLCDUnknown;
                        break;
                    default:
                        throw new InvalidOperationException(switchLabelNotDefined);
                }
            }

            string startDelay = string.Empty;
            string transitDelay = string.Empty;
            bool hasDelay = false;
            // hasDelay is true when either delay applies (Both, Start or Transit); Unknown fills
            // both texts with the start-delay unknown caption.
            switch (dataPdf.Configuration.StartDelayMode)
            {
                case StartDelayModeEnum.Both:
                    hasDelay = true;
                    startDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayYes;
                    transitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelayYes;
                    break;
                case StartDelayModeEnum.None:
                    startDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayNo;
                    transitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelayNo;
                    break;
                case StartDelayModeEnum.Start:
                    hasDelay = true;
                    startDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayYes;
                    transitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelayNo;
                    break;
                case StartDelayModeEnum.Transit:
                    hasDelay = true;
                    startDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayNo;
                    transitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelayYes;
                    break;
                case StartDelayModeEnum.Unknown:
                    startDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayUnknown;
                    transitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayUnknown;
                    break;
                default:
                    throw new InvalidOperationException(switchLabelNotDefined);
            }

            // Last configuration is the user name and the time joined by the cached separator.
            string lastConfiguration = dataPdf.Configuration.LastConfigurationBy + Bootstrap.GetCachedString(7676) + dataPdf.Configuration.LastConfigurationTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);
            // Remaining battery is shown in days, fractions formatted by a cached format, followed
            // by the day unit.
            string remainingBattery = dataPdf.Device.RemainingBattery.TotalDays.ToString(Bootstrap.GetCachedString(13701), CultureInfo.CurrentCulture) + Bootstrap.GetCachedString(7676) + ResourceApplication.UnitDay;
            // The log interval is given in minutes, together with a logging duration a helper
            // computes from the interval, the logger family code and the number of configured
            // sensors.
            string logIntervalDuration = string.Format(
                CultureInfo.CurrentCulture,
                Bootstrap.GetCachedString(13819),
                dataPdf.Configuration.LogInterval.TotalMinutes,
                ResourceApplication.UnitMinute,
                StaticHelperMethods.LiberoLoggingDurationFromLogInterval(dataPdf.Configuration.LogInterval, dataPdf.Device.LoggerFamilyCode, dataPdf.Configuration.ConfigurationSensorList.Count));

            // Argument order is fixed by the typed table's generated method; zone 4 appears only
            // with caption and allowed time, and the logger id uses its own cached format.
            report.DeviceConfiguration.AddDeviceConfigurationRow(
                this.GetProjectRow(report),
                dataPdf.Description.ProfileChecksum,
                dataPdf.Description.ProfileID,
                dataPdf.Device.LoggerType,
                dataPdf.Device.LoggerID.ToString(Bootstrap.GetCachedString(7178), CultureInfo.CurrentCulture),
                lastConfiguration,
                currentState,
                remainingBattery,
                dataPdf.Device.FactoryInitialization.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                dataPdf.Description.ReportTitle,
                hasInfoFields,
                dataPdf.Description.InfoLines[0],
                dataPdf.Description.InfoLines[1],
                dataPdf.Description.InfoLines[2],
                dataPdf.Description.InfoLines[3],
                dataPdf.Description.InfoLines[4],
                dataPdf.Description.InfoLines[5],
                dataPdf.Description.InfoLines[6],
                dataPdf.Description.InfoLines[7],
                infoField1,
                infoField2,
                infoField3,
                infoField4,
                infoField5,
                infoField6,
                infoField7,
                infoField8,
                hiddenLine1,
                hiddenLine2,
                dataPdf.Description.FileName,
                logIntervalDuration,
                logMode,
                mktActivationEnergy,
                startMode,
                initialTransitState,
                alarmMode,
                alarmModeIndex,
                zone3And5Coupled,
                z0Caption,
                z1Caption,
                z2Caption,
                z3Caption,
                z4Caption,
                z5Caption,
                z6Caption,
                z7Caption,
                z0AllowedTime,
                z1AllowedTime,
                z2AllowedTime,
                z3AllowedTime,
                z4AllowedTime,
                z5AllowedTime,
                z6AllowedTime,
                z7AllowedTime,
                z0EventMode,
                z1EventMode,
                z2EventMode,
                z3EventMode,
                z5EventMode,
                z6EventMode,
                z7EventMode,
                z0AllowedViolations,
                z1AllowedViolations,
                z2AllowedViolations,
                z3AllowedViolations,
                z5AllowedViolations,
                z6AllowedViolations,
                z7AllowedViolations,
                upperThresholdCaption,
                lowerThresholdCaption,
                upperThreshold,
                lowerThreshold,
                allowedTime,
                upperHumidityCaption,
                lowerHumidityCaption,
                upperHumidityThreshold,
                lowerHumidityThreshold,
                inspectionRange,
                pdfCustomizing,
                languageText,
                yAxisScaling,
                upperZoomLimit,
                lowerZoomLimit,
                timeZoneText,
                dataPdf.Configuration.DaylightSaving ? ResourceReportMapping.DeviceConfigurationFormatSettingsAdd1HourYes : ResourceReportMapping.DeviceConfigurationFormatSettingsAdd1HourNo,
                dateFormat,
                timeFormat,
                temperatureUnit,
                decimalSeparator,
                buttonMode,
                displayMode,
                showProfileIdOnLcd,
                startDelay,
                transitDelay,
                StaticHelperMethods.FormatTimeSpan(dataPdf.Configuration.StartDelay),
                hasDelay);
        }
    }

    /// <summary>
    /// Maps a zone event mode to its caption; an undefined value throws like the
    /// device-configuration switches.
    /// </summary>
    private string GetZoneModeText(ZoneModeEnum zoneMode)
    {
        string zoneModeText = string.Empty;
        switch (zoneMode)
        {
            case ZoneModeEnum.Single:
                zoneModeText = ResourceReportMapping.DeviceConfigurationAlarmConditionsEventModeSingle;
                break;
            case ZoneModeEnum.Cumulative:
                zoneModeText = ResourceReportMapping.DeviceConfigurationAlarmConditionsEventModeCumulative;
                break;
            case ZoneModeEnum.Unknown:
                zoneModeText = ResourceReportMapping.DeviceConfigurationAlarmConditionsEventModeUnknown;
                break;
            default:
                throw new InvalidOperationException(Bootstrap.GetCachedString(5347));
        }

        return zoneModeText;
    }

    /// <summary>
    /// Writes one row per zone threshold that has a value, in the order 0, 1, 2, 3, 5, 6, 7, with
    /// no threshold row for zone 4; coupled zones 3 and 5 add one more row saying so.
    /// </summary>
    private void AddZoneThresholds(string viewName, IDataReportStatisticSensor sensor, DataSetReportStandard report)
    {
        IDataPDF dataPdf = this.m_model.DataPDFDictionary[sensor.DataPDFID];
        string unit = dataPdf.GetUnitString(dataPdf.Configuration.GetSensorByID(sensor.SensorID));

        this.AddZoneThresholdRow(report, viewName, ResourceReportStandard.StatisticsZone0ThresholdCaption, sensor.Z0Threshold, unit);
        this.AddZoneThresholdRow(report, viewName, ResourceReportStandard.StatisticsZone1ThresholdCaption, sensor.Z1Threshold, unit);
        this.AddZoneThresholdRow(report, viewName, ResourceReportStandard.StatisticsZone2ThresholdCaption, sensor.Z2Threshold, unit);
        this.AddZoneThresholdRow(report, viewName, ResourceReportStandard.StatisticsZone3ThresholdCaption, sensor.Z3Threshold, unit);
        this.AddZoneThresholdRow(report, viewName, ResourceReportStandard.StatisticsZone5ThresholdCaption, sensor.Z5Threshold, unit);
        this.AddZoneThresholdRow(report, viewName, ResourceReportStandard.StatisticsZone6ThresholdCaption, sensor.Z6Threshold, unit);
        this.AddZoneThresholdRow(report, viewName, ResourceReportStandard.StatisticsZone7ThresholdCaption, sensor.Z7Threshold, unit);

        // Reads the sensor's alarm handling sensor, which AddStatistics has already checked to be
        // non-null before calling here.
        if (sensor.CurrentAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
        {
            report.ThresholdsZones.AddThresholdsZonesRow(this.GetProjectRow(report).Name, viewName, ResourceReportStandard.StatisticsZone3And5Coupled, ResourceReportStandard.StatisticsZone3And5CoupledYes);
        }
    }

    /// <summary>
    /// Zones without a threshold are skipped; the text is the value, the cached separator and the
    /// unit.
    /// </summary>
    private void AddZoneThresholdRow(DataSetReportStandard report, string viewName, string caption, double? threshold, string unit)
    {
        if (threshold.HasValue)
        {
            report.ThresholdsZones.AddThresholdsZonesRow(this.GetProjectRow(report).Name, viewName, caption, FormatValueWithUnit(threshold.Value, unit));
        }
    }

    private void AddAttachment(DataSetReportStandard report)
    {
        // The cast requires the attachment setting to be stored as a string; a row is added only
        // when that string is not empty.
        string attachment = (string)this.GetReportSetting(Bootstrap.GetCachedString(13782));
        if (attachment != string.Empty)
        {
            report.Attachment.AddAttachmentRow(this.GetProjectRow(report), attachment);
        }
    }

    // Report range and sensors which have statistic values.
    private struct StatisticsState
    {
        /// <summary>
        /// True once any view with a sensor list was seen in CollectStatisticsState.
        /// </summary>
        internal bool HasSensorData;
        /// <summary>
        /// The reference is readonly, but the dictionary is filled and cleared in place and also
        /// read directly by AddValueTables.
        /// </summary>
        internal readonly Dictionary<int, List<uint>> SensorIdsByPdfId;
        /// <summary>
        /// DateTime.MinValue here means no view has set a start yet.
        /// </summary>
        internal DateTime ReportRangeStart;
        /// <summary>
        /// DateTime.MaxValue here means no view has set an end yet.
        /// </summary>
        internal DateTime ReportRangeEnd;

        internal StatisticsState(bool hasSensorData, Dictionary<int, List<uint>> sensorIdsByPdfId, DateTime reportRangeStart, DateTime reportRangeEnd)
        {
            this.HasSensorData = hasSensorData;
            this.SensorIdsByPdfId = sensorIdsByPdfId;
            this.ReportRangeStart = reportRangeStart;
            this.ReportRangeEnd = reportRangeEnd;
        }

        /// <summary>
        /// Clears the dictionary in place instead of replacing it, so any reference taken earlier
        /// sees it empty. Because this is a struct, the flag and dates are reset only when called
        /// on the field itself; on a copy they would stay unchanged in the field while the shared
        /// dictionary would still be cleared.
        /// </summary>
        internal void ResetState()
        {
            this.HasSensorData = false;
            this.SensorIdsByPdfId.Clear();
            this.ReportRangeStart = DateTime.MinValue;
            this.ReportRangeEnd = DateTime.MaxValue;
        }
    }
}
