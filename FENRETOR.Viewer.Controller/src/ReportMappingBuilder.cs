/*
 * Builds the typed data set and the caption dictionary that a mapping report is rendered from. It
 * draws on the PDF records that the model has selected for the current zoom, on the chart images
 * cached beforehand and on the report statistics. Callers first push chart images through
 * SaveZoomAndStatisticsToReportData, and the overview entry among them also sets the statistics
 * that the section builders read. GetReportData then runs CreateReportDataSet, which sorts the
 * selected records, fills the report sections in a fixed order while handing out chapter numbers,
 * and empties the image caches. GetReportParameter turns the chapter titles of that build into
 * caption entries and then discards them, so it has to follow GetReportData to see them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Common.Report;
using System.Text;
using System.IO;
using System.Reflection;
using Report = FENRETOR.Viewer.Common.Report;

/// <summary>
/// Report source for the mapping report, answering the save and get calls declared by ReportBase.
/// State is kept between calls: images and statistics arrive before a build, and the chapter titles
/// of a build are read by the next caption request. Each CreateReportDataSet call starts with a
/// fresh mapping id, chapter count and record list, and ends by emptying the image caches and
/// character buffers.
/// </summary>
internal class ReportMappingBuilder : ReportBase
{
    /// <summary>
    /// Family code of the VLog loggers.
    /// </summary>
    private const UInt32 VLogFamilyCode = 57100;

    /// <summary>
    /// Chart images keyed by PDF unique ID, then by sensor ID. CacheGraphImage fills it from names
    /// such as "12_3", and HandleReportLayoutUsedPDF reads it for each measuring point chapter. A
    /// missing entry leaves that chapter's image null, and the whole map is emptied at the end of
    /// every build.
    /// </summary>
    private Dictionary<int, Dictionary<UInt32, Byte[]>> measurementPointsByPdf;

    /// <summary>
    /// Image of the overview chart, set when CacheGraphImage receives the overview zoom name and
    /// written into the Overview row by HandleReportLayoutMappingResults. It is reset to null after
    /// each build.
    /// </summary>
    private byte[] overviewImage;

    /// <summary>
    /// Character buffers per zoom name, handed in through SetCharBuffers. The field holds the
    /// caller's dictionary itself, so the clearing at the end of CreateReportDataSet empties that
    /// same dictionary and its lists.
    /// </summary>
    private Dictionary<string, List<char>> canvasRtfDocuments;

    /// <summary>
    /// Chapters added during a build, keyed by the encoded chapter number (main chapter times 1000
    /// plus sub chapter). Each value pairs the section's settings key with its table-of-contents
    /// text. GetReportSettingsToReportData turns the entries into ChapterTitle captions and then
    /// clears them.
    /// </summary>
    private Dictionary<int, KeyValuePair<string, string>> chapterTitles;

    /// <summary>
    /// Random identifier of the current build, printed in the general section and the footer entry.
    /// Its previous value feeds the seed of the next one, so the first build seeds with 0 XOR the
    /// current millisecond.
    /// </summary>
    private int mappingId;

    private IModel model;

    private IController controller;

    /// <summary>
    /// Running chapter number of the current build, encoded as main chapter * 1000 + sub chapter:
    /// 3000 prints as "3." and 3002 as "3.2". It is reset to 0 at the start of each build and
    /// advanced by the layout methods in the order they are called.
    /// </summary>
    private int chapterNumber;

    /// <summary>
    /// Statistics received together with the overview image. The threshold, conclusion, overview
    /// and measuring point sections dereference it, so an overview image has to be cached before a
    /// build.
    /// </summary>
    private IDataReportStatistics reportStatistics;

    /// <summary>
    /// PDF records selected for the current zoom, in the order chosen by the SortPDFBy setting. The
    /// list is created anew at the start of each build and drives the conclusion, overview,
    /// measuring point, marker list and device configuration sections.
    /// </summary>
    private List<IDataPDF> usedPDFs;

    /// <summary>
    /// Initializes a new instance of the ReportMappingBuilder class
    /// </summary>
    /// <param name="model">
    /// The model.
    /// </param>
    /// <param name="controller">
    /// The controller.
    /// </param>
    public ReportMappingBuilder(IModel model, IController controller)
    {
        // Only the dictionaries are created here. usedPDFs is created per build, and
        // reportStatistics and overviewImage stay null until an overview image is cached.
        this.controller = controller;
        this.model = model;
        this.mappingId = 0;
        this.measurementPointsByPdf = new Dictionary<int, Dictionary<uint, byte[]>>();
        this.canvasRtfDocuments = new Dictionary<string, List<char>>();
        this.chapterTitles = new Dictionary<int, KeyValuePair<string, string>>();
    }

    /// <summary>
    /// Builds the complete report data set in one pass and returns it. The step order matters. The
    /// record list is sorted before any section reads it, and the measuring point rows exist before
    /// the marker overview searches them. Chapter numbers are handed out in call order, so moving a
    /// call renumbers every later chapter. Afterwards the image caches and character buffers are
    /// emptied, so images must be cached again before the next build.
    /// </summary>
    public DataSet CreateReportDataSet()
    {
        DateTime startDateTime;
        DateTime stopDateTime;

        // Drops titles left by a build whose captions were never requested. Otherwise the Add for
        // chapter 1000 in the new build would throw on the leftover key.
        this.chapterTitles.Clear();

        Report.DataSetReportMapping dataSetReportMapping = new Report.DataSetReportMapping();

        // The project row is the parent of every other row. Later sections look it up again with
        // FindByName(this.model.ProjectName), so they rely on the project name staying the same
        // for the whole build.
        Report.DataSetReportMapping.ProjectRow projectRow = dataSetReportMapping.Project.AddProjectRow(this.model.ProjectName);

        // New mapping id: the previous id XOR the current millisecond (0 to 999) seeds a Random,
        // whose Next(99999999) returns a value from 0 to 99999998. With a previous id of 0 and
        // millisecond 417, the seed is 417.
        this.mappingId = new Random(this.mappingId ^ DateTime.Now.Millisecond).Next(99999999);

        // A fresh list for this build. The sort step only appends to it.
        this.usedPDFs = new List<IDataPDF>();

        // Fills usedPDFs with the selected records in the configured order. Every later section
        // iterates this list, so this order is also the order of the measuring point chapters and
        // of the device configuration rows.
        this.HandleSortUsedPDFs();

        // Start and stop of the evaluated range, taken from the chart view or from the cursors.
        // They are used only as text in the overview and measuring point rows.
        this.GetMeasurementDateTimes(out startDateTime, out stopDateTime);

        // Numbering restarts, so the general section becomes chapter 1, encoded as 1000.
        this.chapterNumber = 0;

        // General always opens chapter 1. Threshold and conclusion add a main chapter only when
        // they write rows, so mapping results becomes chapter 2, 3 or 4 depending on the data.
        this.HandleReportLayoutReportGeneral(dataSetReportMapping);

        this.HandleReportLayoutReportThreshold(dataSetReportMapping);

        this.HandleReportLayoutConclusion(dataSetReportMapping);

        // Mapping results opens a main chapter and its overview sub chapter. The used PDF step
        // then continues that same main chapter with one sub chapter per measuring point before it
        // opens its own main chapter.
        this.HandleReportLayoutMappingResults(dataSetReportMapping, startDateTime, stopDateTime);

        this.HandleReportLayoutUsedPDF(dataSetReportMapping, startDateTime, stopDateTime);

        // Must follow the used PDF step, because it searches the PDFData rows written there to
        // name the measuring point of each marker.
        this.HandleReportLayoutReportMarker(dataSetReportMapping);

        this.HandleReportLayoutReportMarkerList(dataSetReportMapping);

        this.HandleReportLayoutDeviceConfiguration(dataSetReportMapping);

        this.HandleReportLayoutAttachment(dataSetReportMapping);

        // Build state is released here. reportStatistics is kept, so a later build without a new
        // overview image reuses these statistics while its chapters get no images.
        this.usedPDFs.Clear();

        foreach (Dictionary<UInt32, Byte[]> sensorDic in this.measurementPointsByPdf.Values)
        {
            sensorDic.Clear();
        }

        this.measurementPointsByPdf.Clear();

        // These lists belong to the dictionary passed to SetCharBuffers, so clearing them also
        // empties the caller's dictionary.
        foreach (List<Char> rtfDoc in this.canvasRtfDocuments.Values)
        {
            rtfDoc.Clear();
        }

        this.canvasRtfDocuments.Clear();

        // With the overview image dropped, the next build writes a null image into the Overview
        // row unless a new overview image is cached first.
        this.overviewImage = null;

        return dataSetReportMapping;
    }

    /// <summary>
    /// Returns the range the report covers, chosen by CurrentReportDataRangeType: the visible chart
    /// range or the span between the left and right cursors. Any other range type throws
    /// InvalidOperationException, which CreateReportDataSet does not catch.
    /// </summary>
    private void GetMeasurementDateTimes(out DateTime startDateTime, out DateTime stopDateTime)
    {
        // Out parameters need a value on every path. Both cases overwrite these defaults and the
        // default case throws, so MinValue and MaxValue never reach a caller.
        startDateTime = DateTime.MinValue;

        stopDateTime = DateTime.MaxValue;

        switch (this.model.CurrentReportDataRangeType)
        {
            case ReportDataRangeType.CurrentChart:
                startDateTime = this.model.CurrentViewRangeStart;
                stopDateTime = this.model.CurrentViewRangeEnd;
                break;

            case ReportDataRangeType.Cursors:
                startDateTime = this.model.CursorLeftPosition;
                stopDateTime = this.model.CursorRightPosition;
                break;

            default:
                throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
        }
    }

    /// <summary>
    /// Stores one chart image for the report. The overview zoom name sets the overview image and
    /// the report statistics. Any other name must have the form "pdfId_sensorId", and its image
    /// goes into measurementPointsByPdf. Every failure, whether a malformed name, a duplicate pair
    /// or a parse error, is logged and swallowed, so the caller is not told that an image was not
    /// stored.
    /// </summary>
    public void CacheGraphImage(string oid, DateTime startDateTime, DateTime stopDateTime, double leftYAxisMinimum, double leftYAxisMaximum, double rightYAxisMinimum, double rightYAxisMaximum, byte[] graphImage, IDataReportStatistics reportStatistics)
    {
        int identifier = 0;
        uint sensorID = 0;

        try
        {
            // Only the overview call carries the statistics used by the build, so caching a second
            // overview image replaces the statistics for every section.
            if (oid == ResourceApplication.ReportZoomNameOverview)
            {
                this.overviewImage = graphImage;
                this.reportStatistics = reportStatistics;
            }
            else
            {
                // The text before the first underscore is the PDF id and the text after it is the
                // sensor id, both parsed with invariant culture: "12_3" gives identifier 12 and
                // sensorID 3. Parts after a second underscore are ignored. A name without an
                // underscore makes index 1 throw, which ends in the catch below.
                identifier = int.Parse(oid.Split('_')[0], CultureInfo.InvariantCulture);
                sensorID = UInt32.Parse(oid.Split('_')[1], CultureInfo.InvariantCulture);

                // A second image for the same PDF and sensor throws. The catch logs it, and the
                // first image stays in place.
                if (this.measurementPointsByPdf.ContainsKey(identifier))
                {
                    if (this.measurementPointsByPdf[identifier].ContainsKey(sensorID))
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "PDFID:{0}_SensorId:{1} duplicate", identifier, sensorID));
                    }
                    else
                    {
                        this.measurementPointsByPdf[identifier].Add(sensorID, graphImage);
                    }
                }
                else
                {
                    // The first image for a PDF creates that PDF's sensor map.
                    Dictionary<uint, byte[]> sensorDic = new Dictionary<uint, byte[]>();
                    sensorDic.Add(sensorID, graphImage);
                    
                    this.measurementPointsByPdf.Add(identifier, sensorDic);
                }
            }
        }
        catch (Exception exc)
        {
            // Errors only reach the internal log, and the method returns normally.
            ErrorHandler.LogInternalError("generating SelectedSensorDrawing page", exc);
        }
    }

    public override void SaveLegendUserControlToReportData(DataSet legendUserControl)
    {
    }

    public override void SaveLegendUserControlPropertiesToReportData(DataTable legendUserControlProperties)
    {
    }

    /// <summary>
    /// Every saved zoom is routed to CacheGraphImage. The zoom name decides whether the image
    /// becomes the overview image or a measuring point image.
    /// </summary>
    public override void SaveZoomAndStatisticsToReportData(string zoomName, DateTime begin, DateTime end, double yMin, double yMax, double y2Min, double y2Max, byte[] image, IDataReportStatistics statistics)
    {
        this.CacheGraphImage(zoomName, begin, end, yMin, yMax, y2Min, y2Max, image, statistics);
    }

    /// <summary>
    /// Painted markers per zoom are kept as this builder's character buffers.
    /// </summary>
    public override void SavePaintedMarkerPerZoomToReportData(Dictionary<string, List<char>> paintedMarkerPerZoom)
    {
        this.SetCharBuffers(paintedMarkerPerZoom);
    }

    /// <summary>
    /// Each call performs a full build, with all the side effects of CreateReportDataSet, including
    /// emptying the caches.
    /// </summary>
    public override DataSet GetReportData()
    {
        return this.CreateReportDataSet();
    }

    /// <summary>
    /// The caption dictionary includes the chapter titles of the last build and then clears them,
    /// so this call belongs after GetReportData.
    /// </summary>
    public override Dictionary<string, object> GetReportParameter()
    {
        return this.GetReportSettingsToReportData();
    }

    /// <summary>
    /// Keeps a reference to the given dictionary and replaces any earlier one. The next build
    /// empties it.
    /// </summary>
    public void SetCharBuffers(Dictionary<string, List<char>> reportListViewData)
    {
        this.canvasRtfDocuments = reportListViewData;
    }

    /// <summary>
    /// Collects the captions and settings the report layout needs under MappingSettings keys. Most
    /// are resource strings; a few come from the model's report settings or the application
    /// profile. It adds one ChapterTitle entry per chapter of the last build. Dictionary.Add throws
    /// on a repeated key, so every key must be distinct, including each ChapterTitle-plus-section
    /// key.
    /// </summary>
    public Dictionary<String, Object> GetReportSettingsToReportData()
    {
        Dictionary<String, Object> reportSettingsMapping = new Dictionary<String, Object>();

        #region General
        //-----------------------------------
        reportSettingsMapping.Add(MappingSettings.HeaderText1Normal, ResourceReportMapping.HeaderText1Normal);
        reportSettingsMapping.Add(MappingSettings.HeaderText1Bold, ResourceReportMapping.HeaderText1Bold);
        reportSettingsMapping.Add(MappingSettings.HeaderText2, ResourceReportMapping.HeaderText2);
        // The logo comes from the application settings profile, not from the report resources.
        reportSettingsMapping.Add(MappingSettings.HeaderLogo, ApplicationSettingsProfile.Instance.ReportLogo);
        reportSettingsMapping.Add(MappingSettings.FooterMappingId, ResourceReportMapping.MappingIDCaption);
        reportSettingsMapping.Add(MappingSettings.FooterPage, ResourceReportMapping.FooterPage);
        // FooterOf carries the formatted mapping id of the last build, not a resource caption.
        // Before any build the id is 0.
        reportSettingsMapping.Add(MappingSettings.FooterOf, this.mappingId.ToString(ApplicationGlobals.CultureInvariantNumber2DigitsFormat, CultureInfo.CurrentCulture));
        // The cover name and, further down, the table of contents flag are read from the model's
        // report settings. Those entries must hold a string and a Boolean, or the casts throw.
        reportSettingsMapping.Add(MappingSettings.CoverTextName, (String)this.model.ReportSettingsMappingReadonly[MappingSettings.CoverTextName]);
        reportSettingsMapping.Add(MappingSettings.CoverTextNameCaption, ResourceReportMapping.CoverTableHeaderName);
        reportSettingsMapping.Add(MappingSettings.CoverTextCompany, ResourceReportMapping.CoverTableHeaderCompany);
        reportSettingsMapping.Add(MappingSettings.CoverTextDate, ResourceReportMapping.CoverTableHeaderDate);
        reportSettingsMapping.Add(MappingSettings.CoverTextSignature, ResourceReportMapping.CoverTableHeaderSignature);
        reportSettingsMapping.Add(MappingSettings.CoverAuthorCaption, ResourceReportMapping.CoverAuthorTableCaption);
        reportSettingsMapping.Add(MappingSettings.FooterCaptionSpace, ApplicationGlobals.Space);
        reportSettingsMapping.Add(MappingSettings.CoverReviewCaption, ResourceReportMapping.CoverReviewTableCaption);
        reportSettingsMapping.Add(MappingSettings.CoverApprovalCaption, ResourceReportMapping.CoverApprovalTableCaption);
        reportSettingsMapping.Add(MappingSettings.TableOfContentCaption, ResourceReportMapping.TableOfContentCaption);
        reportSettingsMapping.Add(MappingSettings.TableOfContentContainsPrinted, (Boolean)this.model.ReportSettingsMappingReadonly[MappingSettings.TableOfContentContainsPrinted]);
        reportSettingsMapping.Add(MappingSettings.GeneralAuthorCaption, ResourceReportMapping.GeneralAuthorCaption);
        reportSettingsMapping.Add(MappingSettings.GeneralCreationDateCaption, ResourceReportMapping.GeneralCreationDateCaption);
        reportSettingsMapping.Add(MappingSettings.GeneralApplicationCaption, ResourceReportMapping.GeneralApplicationCaption);
        reportSettingsMapping.Add(MappingSettings.GeneralUniqueMappingIDCaption, ResourceReportMapping.GeneralUniqueMappingIDCaption);
        reportSettingsMapping.Add(MappingSettings.GeneralUTCSettingCaption, ResourceReportMapping.GeneralUTCSettingCaption);
        reportSettingsMapping.Add(MappingSettings.ThresholdLimitCaption, ResourceReportMapping.ThresholdLimitCaption);
        reportSettingsMapping.Add(MappingSettings.ThresholdValueCaption, ResourceReportMapping.ThresholdValueCaption);
        reportSettingsMapping.Add(MappingSettings.ConclAMMTempTitle, ResourceReportMapping.ConclAMMTTempMeasPCaption);
        // Temperature captions get the current temperature unit string inserted into their format
        // placeholder, so they follow the application's unit setting at the time of the call.
        reportSettingsMapping.Add(MappingSettings.ConclAMMTempAv, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.ConclAMMTTempAvCaption, ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString));
        reportSettingsMapping.Add(MappingSettings.ConclAMMTempMin, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.ConclAMMTTempMinCaption, ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString));
        reportSettingsMapping.Add(MappingSettings.ConclAMMTempMax, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.ConclAMMTTempMaxCaption, ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString));
        reportSettingsMapping.Add(MappingSettings.OveralAverTempDescription, ResourceReportMapping.OveralAverTempDescriptionText);
        reportSettingsMapping.Add(MappingSettings.OveralAverTempValue, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.OveralAverTempValueCaption, ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString));
        reportSettingsMapping.Add(MappingSettings.LowHighTempLowest, ResourceReportMapping.LowHighTempLowestCaption);
        reportSettingsMapping.Add(MappingSettings.LowHighTempValue, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.LowHighTempValueCaption, ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString));
        reportSettingsMapping.Add(MappingSettings.LowHighTempDateTime, ResourceReportMapping.LowHighTempDateTimeCaption);
        reportSettingsMapping.Add(MappingSettings.LowHighTempHighest, ResourceReportMapping.LowHighTempHighestCaption);
        reportSettingsMapping.Add(MappingSettings.ConclAMMRelHumTitle, ResourceReportMapping.ConclAMMTRelHumMeasPCaption);
        // Humidity captions get the relative humidity unit inserted the same way.
        reportSettingsMapping.Add(MappingSettings.ConclAMMRelHumAv, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.ConclAMMTRelHumAvCaption, ResourceApplication.UnitRelativeHumidity));
        reportSettingsMapping.Add(MappingSettings.ConclAMMRelHumMin, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.ConclAMMTRelHumMinCaption, ResourceApplication.UnitRelativeHumidity));
        reportSettingsMapping.Add(MappingSettings.ConclAMMRelHumMax, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.ConclAMMTRelHumMaxCaption, ResourceApplication.UnitRelativeHumidity));
        reportSettingsMapping.Add(MappingSettings.OveralAverRelHumDescription, ResourceReportMapping.OveralAverRelHumDescriptionText);
        reportSettingsMapping.Add(MappingSettings.OveralAverRelHumValue, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.OveralAverRelHumValueCaption, ResourceApplication.UnitRelativeHumidity));
        reportSettingsMapping.Add(MappingSettings.LowHighRelHumLowest, ResourceReportMapping.LowHighRelHumLowestCaption);
        reportSettingsMapping.Add(MappingSettings.LowHighRelHumValue, String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.LowHighRelHumValueCaption, ResourceApplication.UnitRelativeHumidity));
        reportSettingsMapping.Add(MappingSettings.LowHighRelHumDateTime, ResourceReportMapping.LowHighRelHumDateTimeCaption);
        reportSettingsMapping.Add(MappingSettings.LowHighRelHumHighest, ResourceReportMapping.LowHighRelHumHighestCaption);

        // Adds one entry per chapter of the last build. chapterTitles is empty unless
        // CreateReportDataSet has run since the previous call.
        foreach (KeyValuePair<Int32, KeyValuePair<String, String>> kvp in this.chapterTitles)
        {
            // The key joins the ChapterTitle prefix with the section's settings key, for example
            // the prefix followed by ConclSection. The value is the numbered table-of-contents
            // text built by the chapter helper.
            reportSettingsMapping.Add(MappingSettings.ChapterTitle + kvp.Value.Key, kvp.Value.Value);
        }
        //-----------------------------------
        #endregion General

        #region Markerlist
        //-----------------------------------
        reportSettingsMapping.Add(MappingSettings.MarkerLabelCaption, ResourceReportMapping.MarkerLabelCaption);
        // Column captions for the marker tables.
        reportSettingsMapping.Add(MappingSettings.MarkerValueCaption, ResourceReportMapping.MarkerValueCaption);
        reportSettingsMapping.Add(MappingSettings.MarkerMeasuringPointCaption, ResourceReportMapping.MarkerMeasuringPointCaption);
        reportSettingsMapping.Add(MappingSettings.MarkerDateTimeCaption, ResourceReportMapping.MarkerDateTimeCaption);
        reportSettingsMapping.Add(MappingSettings.MarkerRemarksCaption, ResourceReportMapping.MarkerRemarksCaption);
        //-----------------------------------
        #endregion Markerlist

        #region Statistics
        //-----------------------------------
        reportSettingsMapping.Add(MappingSettings.StatisticsCaption, ResourceReportMapping.StatisticsCaption);
        // Captions for the statistics block of each measuring point.
        reportSettingsMapping.Add(MappingSettings.StatisticsLoggerIDCaption, ResourceReportMapping.StatisticsLoggerIDCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsRangeCaption, ResourceReportMapping.StatisticsRangeCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsAverageCaption, ResourceReportMapping.StatisticsAverageCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsVarianceCaption, ResourceReportMapping.StatisticsVarianceCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsStdDeviationCaption, ResourceReportMapping.StatisticsStdDeviationCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsLowHighValCaption, ResourceReportMapping.StatisticsLowHighValCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsMinMaxThreshCaption, ResourceReportMapping.StatisticsMinMaxThreshCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsTValGreaterMaxCaption, ResourceReportMapping.StatisticsTValGreaterMaxCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsTValSmalerMinCaption, ResourceReportMapping.StatisticsTValSmalerMinCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsTOutMinMaxCaption, ResourceReportMapping.StatisticsTOutMinMaxCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsTWithinMinMaxCaption, ResourceReportMapping.StatisticsTWithinMinMaxCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsMKTCaption, ResourceReportMapping.StatisticsMKTCaption);
        reportSettingsMapping.Add(MappingSettings.StatisticsActivationEnergy, ResourceReportMapping.StatisticsActivationEnergy);
        //-----------------------------------
        #endregion Statistics

        #region UsedPDFInReport
        //-----------------------------------
        reportSettingsMapping.Add(MappingSettings.UsedPDFReportMeasuringPointName, ResourceReportMapping.UsedPDFReportMeasuringPointName);
        // Captions for the table of used PDFs.
        reportSettingsMapping.Add(MappingSettings.UsedPDFReportFileNameCaption, ResourceReportMapping.UsedPDFReportFileNameCaption);
        reportSettingsMapping.Add(MappingSettings.UsedPDFReportLoggerIDCaption, ResourceReportMapping.UsedPDFReportLoggerIDCaption);
        reportSettingsMapping.Add(MappingSettings.UsedPDFReportReportNumberCaption, ResourceReportMapping.UsedPDFReportReportNumberCaption);
        //-----------------------------------
        #endregion UsedPDFInReport

        #region DeviceConfiguration
        //-----------------------------------
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationProfileCaption, ResourceReportMapping.DeviceConfigurationProfileCaption);
        // Captions for the device configuration section. The values themselves come per record
        // from HandleReportLayoutDeviceConfiguration.
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationProfileChecksum, ResourceReportMapping.DeviceConfigurationProfileChecksum);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationProfileID, ResourceReportMapping.DeviceConfigurationProfileID);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDevice, ResourceReportMapping.DeviceConfigurationDevice);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDeviceType, ResourceReportMapping.DeviceConfigurationDeviceType);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDeviceLoggerID, ResourceReportMapping.DeviceConfigurationDeviceLoggerID);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDeviceConfigBy, ResourceReportMapping.DeviceConfigurationDeviceConfigBy);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDeviceCurrentState, ResourceReportMapping.DeviceConfigurationDeviceCurrentState);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDeviceRemainingBattery, ResourceReportMapping.DeviceConfigurationDeviceRemainingBattery);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDeviceInitialization, ResourceReportMapping.DeviceConfigurationDeviceInitialization);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescription, ResourceReportMapping.DeviceConfigurationDescription);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionReportTitle, ResourceReportMapping.DeviceConfigurationDescriptionReportTitle);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoLine1, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine1);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoLine2, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine2);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoLine3, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine3);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoLine4, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine4);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoLine5, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine5);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoLine6, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine6);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoLine7, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine7);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoLine8, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoLine8);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoField1To4, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoField1To4);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddInfoField5To8, ResourceReportMapping.DeviceConfigurationDescriptionAddInfoField5To8);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddHiddenLine1, ResourceReportMapping.DeviceConfigurationDescriptionAddHiddenLine1);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionAddHiddenLine2, ResourceReportMapping.DeviceConfigurationDescriptionAddHiddenLine2);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationDescriptionFilename, ResourceReportMapping.DeviceConfigurationDescriptionFilename);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationLogging, ResourceReportMapping.DeviceConfigurationLogging);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationLoggingLogIntervalDuration, ResourceReportMapping.DeviceConfigurationLoggingLogIntervalDuration);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationLoggingLogMode, ResourceReportMapping.DeviceConfigurationLoggingLogMode);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationLoggingMKTActivationEnergy, ResourceReportMapping.DeviceConfigurationLoggingMKTActivationEnergy);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationLoggingStartMode, ResourceReportMapping.DeviceConfigurationLoggingStartMode);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationLoggingTransitInitialState, ResourceReportMapping.DeviceConfigurationLoggingTransitInitialState);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationAlarmConditions, ResourceReportMapping.DeviceConfigurationAlarmConditions);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationAlarmConditionsAlarmMode, ResourceReportMapping.DeviceConfigurationAlarmConditionsAlarmMode);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationAlarmConditionsZone3and5Coupled, ResourceReportMapping.DeviceConfigurationAlarmConditionsZone3and5Coupled);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationAlarmConditionsTemperature, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperature);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationAlarmConditionsAllowedTime, ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedTime);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationAlarmConditionsEventMode, ResourceReportMapping.DeviceConfigurationAlarmConditionsEventMode);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationAlarmConditionsAllowedViolations, ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolations);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationAlarmConditionsAlarmDelay, ResourceReportMapping.DeviceConfigurationAlarmConditionsAlarmDelay);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationPDFOptions, ResourceReportMapping.DeviceConfigurationPDFOptions);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationPDFOptionsInspectionRange, ResourceReportMapping.DeviceConfigurationPDFOptionsInspectionRange);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationPDFOptionsPDFCustomizing, ResourceReportMapping.DeviceConfigurationPDFOptionsPDFCustomizing);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationPDFOptionsPDFLanguage, ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguage);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationPDFOptionsYAxisScaling, ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScaling);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationFormatSettings, ResourceReportMapping.DeviceConfigurationFormatSettings);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationFormatSettingsTimeZone, ResourceReportMapping.DeviceConfigurationFormatSettingsTimeZone);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationFormatSettingsAdd1Hour, ResourceReportMapping.DeviceConfigurationFormatSettingsAdd1Hour);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationFormatSettingsDateFormat, ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormat);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationFormatSettingsTimeFormat, ResourceReportMapping.DeviceConfigurationFormatSettingsTimeFormat);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationFormatSettingsTemperatureUnit, ResourceReportMapping.DeviceConfigurationFormatSettingsTemperatureUnit);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationFormatSettingsDecimalSeparator, ResourceReportMapping.DeviceConfigurationFormatSettingsDecimalSeparator);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationHandlingOptions, ResourceReportMapping.DeviceConfigurationHandlingOptions);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationHandlingOptionsButtonMode, ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonMode);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationHandlingOptionsDisplayMode, ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayMode);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationHandlingOptionsShowProfileIDonLCD, ResourceReportMapping.DeviceConfigurationHandlingOptionsShowProfileIDonLCD);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationHandlingOptionsStartDelay, ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelay);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationHandlingOptionsTransitDelay, ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelay);
        reportSettingsMapping.Add(MappingSettings.DeviceConfigurationHandlingOptionsDelayTime, ResourceReportMapping.DeviceConfigurationHandlingOptionsDelayTime);

        // Titles are used up once, so a second call without a new build returns no ChapterTitle
        // entries.
        this.chapterTitles.Clear();
        //-----------------------------------
        #endregion DeviceConfiguration

        return reportSettingsMapping;
    }

    /// <summary>
    /// Fills usedPDFs with the records selected for the current zoom, ordered by the key named in
    /// the SortPDFBy setting. When the chosen key cannot serve as a SortedList key, the user gets a
    /// warning and the list falls back to the model's dictionary order. An unknown enum value
    /// throws InvalidOperationException, which is not caught here.
    /// </summary>
    private void HandleSortUsedPDFs()
    {
        try
        {
            // The setting is stored as an object and cast to the enum. Each case fills usedPDFs
            // through one helper.
            switch ((ReportMappingSortPDFBy)this.model.ReportSettingsMappingReadonly[MappingSettings.SortPDFBy])
            {
                // Sorting by unique id adds the records in the model dictionary's enumeration
                // order, without a sorted list.
                case ReportMappingSortPDFBy.UniquePDFID:
                    this.HandleSortUsedPDFsByNone();

                    break;

                case ReportMappingSortPDFBy.PDFFileName:
                    this.HandleSortUsedPDFsByOriginalFilePath();

                    break;

                case ReportMappingSortPDFBy.SystemFileName:
                    this.HandleSortUsedPDFsByFilePath();

                    break;

                case ReportMappingSortPDFBy.ReportTitle:
                    this.HandleSortUsedPDFsByDescription();

                    break;

                case ReportMappingSortPDFBy.CommentRow1:
                    this.HandleSortUsedPDFsByInfoLine1();

                    break;

                case ReportMappingSortPDFBy.CommentRow2:
                    this.HandleSortUsedPDFsByInfoLine2();

                    break;

                case ReportMappingSortPDFBy.CommentRow3:
                    this.HandleSortUsedPDFsByInfoLine3();

                    break;

                case ReportMappingSortPDFBy.CommentRow4:
                    this.HandleSortUsedPDFsByInfoLine4();

                    break;

                case ReportMappingSortPDFBy.CommentRow5:
                    this.HandleSortUsedPDFsByInfoLine5();

                    break;

                case ReportMappingSortPDFBy.CommentRow6:
                    this.HandleSortUsedPDFsByInfoLine6();

                    break;

                case ReportMappingSortPDFBy.CommentRow7:
                    this.HandleSortUsedPDFsByInfoLine7();

                    break;

                case ReportMappingSortPDFBy.CommentRow8:
                    this.HandleSortUsedPDFsByInfoLine8();

                    break;

                default:
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }
        }
        catch (ArgumentException)
        {
            // SortedList.Add throws ArgumentException for a repeated key and
            // ArgumentNullException, a subclass, for a null key. Two selected records with the
            // same report title, for example, end up here.
            ErrorHandler.ShowWarningMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.WarningCantSortby, (ReportMappingSortPDFBy)this.model.ReportSettingsMappingReadonly[MappingSettings.SortPDFBy]));
            // The sort helpers append only after their loop, so the list is normally still empty
            // at this point. It is recreated anyway so that the unsorted fill starts from nothing.
            this.usedPDFs = new List<IDataPDF>();
            this.HandleSortUsedPDFsByNone();
        }
    }

    /// <summary>
    /// Adds each record selected for the current zoom, in the order the model dictionary enumerates
    /// them.
    /// </summary>
    private void HandleSortUsedPDFsByNone()
    {
        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            // Only records selected for the current zoom take part in the report.
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                this.usedPDFs.Add(dataPDFactual);
            }
        }
    }

    /// <summary>
    /// Orders by comment row 8, stored at InfoLines index 7. SortedList orders keys with the
    /// default string comparer of the current culture and rejects equal keys, so two records with
    /// the same row 8 text make Add throw, which the caller catches.
    /// </summary>
    private void HandleSortUsedPDFsByInfoLine8()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.InfoLines[7], dataPDFactual);
            }
        }

        // Values come out in ascending key order and are appended to usedPDFs.
        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Comment row 7, at InfoLines index 6, with the same sorting and duplicate rules as row 8.
    /// </summary>
    private void HandleSortUsedPDFsByInfoLine7()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.InfoLines[6], dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Comment row 6, at InfoLines index 5, with the same sorting and duplicate rules.
    /// </summary>
    private void HandleSortUsedPDFsByInfoLine6()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.InfoLines[5], dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Comment row 5, at InfoLines index 4, with the same sorting and duplicate rules.
    /// </summary>
    private void HandleSortUsedPDFsByInfoLine5()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.InfoLines[4], dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Comment row 4, at InfoLines index 3, with the same sorting and duplicate rules.
    /// </summary>
    private void HandleSortUsedPDFsByInfoLine4()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.InfoLines[3], dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Comment row 3, at InfoLines index 2, with the same sorting and duplicate rules.
    /// </summary>
    private void HandleSortUsedPDFsByInfoLine3()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.InfoLines[2], dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Comment row 2, at InfoLines index 1, with the same sorting and duplicate rules.
    /// </summary>
    private void HandleSortUsedPDFsByInfoLine2()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.InfoLines[1], dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Comment row 1, at InfoLines index 0, with the same sorting and duplicate rules.
    /// </summary>
    private void HandleSortUsedPDFsByInfoLine1()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.InfoLines[0], dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Used for SystemFileName. Sorts by the file name part of the record's FileName path, so
    /// records in different folders with the same file name collide as duplicate keys.
    /// </summary>
    private void HandleSortUsedPDFsByFilePath()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(System.IO.Path.GetFileName(dataPDFactual.FileName), dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Used for PDFFileName. Sorts by the file name stored in the record's Description.
    /// </summary>
    private void HandleSortUsedPDFsByOriginalFilePath()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.FileName, dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Used for ReportTitle. Sorts by the description's report title, so two records with equal
    /// titles fall back to the unsorted fill.
    /// </summary>
    private void HandleSortUsedPDFsByDescription()
    {
        SortedList<string, IDataPDF> tempReportDataHandling = new SortedList<string, IDataPDF>();

        foreach (IDataPDF dataPDFactual in this.model.DataPDFDictionary.Values)
        {
            if (this.model.GetIsSelectedForCurrentZoom(dataPDFactual.UniqueID))
            {
                tempReportDataHandling.Add(dataPDFactual.Description.ReportTitle, dataPDFactual);
            }
        }

        this.usedPDFs.AddRange(tempReportDataHandling.Values);
    }

    /// <summary>
    /// Advances the chapter number and adds the chapter to the table of contents.
    /// </summary>
    /// <param name="isPositiveTOC">True for a main chapter, false for a sub chapter.</param>
    /// <param name="reportMappingXmlNameChapter">The settings key of the chapter.</param>
    /// <param name="reportLayoutText">The chapter caption.</param>
    /// <param name="dataSetReportMapping">The report data set.</param>
    private void HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(bool isPositiveTOC, string reportMappingXmlNameChapter, string reportLayoutText, Report.DataSetReportMapping dataSetReportMapping)
    {
        // A main chapter rounds down to the current thousand and moves to the next one: 0 becomes
        // 1000 and 2003 becomes 3000. A sub chapter adds one: 3000 becomes 3001. A 1000th sub
        // chapter would read as the next main chapter.
        if (isPositiveTOC)
        {
            this.chapterNumber = (this.chapterNumber / 1000) + 1;
            this.chapterNumber *= 1000;
        }
        else
        {
            this.chapterNumber++;
        }

        StringBuilder reportTocWriterPrinted = new StringBuilder();
        StringBuilder reportTocLinkPrinted = new StringBuilder();
        StringBuilder reportTocLinkWriter = new StringBuilder();

        // The printed number is the main part followed by the Dot constant, plus the sub part when
        // it is not zero: 3000 gives "3." and 3001 gives "3.1".
        reportTocWriterPrinted.Append(this.chapterNumber / 1000);
        reportTocWriterPrinted.Append(ApplicationGlobals.Dot);

        int chapter = this.chapterNumber % 1000;

        if (chapter != default(int))
        {
            reportTocWriterPrinted.Append(chapter);
        }

        // The writer text, which is stored in chapterTitles and in the TOC row, puts one Tab after
        // a sub chapter number and TabTab after a main chapter number, then the caption.
        reportTocLinkWriter.Append(reportTocWriterPrinted);

        if (chapter != default(int))
        {
            reportTocLinkWriter.Append(ApplicationGlobals.Tab);
        }
        else
        {
            reportTocLinkWriter.Append(ApplicationGlobals.TabTab);
        }

        reportTocLinkWriter.Append(reportLayoutText);
        // The printed variant always gets one Tab. Sub chapters 1 to 9 get an extra TabTab, so
        // their shorter numbers are padded; main chapters and sub chapters from 10 on get none.
        reportTocLinkPrinted.Append(reportTocWriterPrinted);
        reportTocLinkPrinted.Append(ApplicationGlobals.Tab);

        if (chapter != default(int) && chapter < 10)
        {
            reportTocLinkPrinted.Append(ApplicationGlobals.TabTab);
        }

        reportTocLinkPrinted.Append(reportLayoutText);

        // Keyed by chapter number, so each number can be recorded only once per build. A repeated
        // number would make Add throw.
        this.chapterTitles.Add(this.chapterNumber, new KeyValuePair<String, String>(reportMappingXmlNameChapter, reportTocLinkWriter.ToString()));

        // The TOC row takes the project row as parent, then the padded printed text, the writer
        // text and the encoded chapter number.
        dataSetReportMapping.TableOfContent.AddTableOfContentRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), reportTocLinkPrinted.ToString(), reportTocLinkWriter.ToString(), this.chapterNumber);
    }

    /// <summary>
    /// Opens chapter 1 and writes one General row: the cover name, the current time, the version of
    /// the entry assembly, the mapping id, the UTC setting text and two values from the report
    /// settings. It then writes one GeneralUserKeyValues row per user key/value pair.
    /// </summary>
    private void HandleReportLayoutReportGeneral(Report.DataSetReportMapping dataSetReportMapping)
    {
        Boolean isPositive = true;
        String reportMappingXmlNameChapter = MappingSettings.GeneralSection;
        String reportLayoutText = ResourceReportMapping.GeneralSectionCaption;

        // The mapping id as text, in the same format GetReportSettingsToReportData uses for the
        // footer entry.
        String runIdentifier = this.mappingId.ToString(ApplicationGlobals.CultureInvariantNumber2DigitsFormat, CultureInfo.CurrentCulture);
        // The version of the executable that started the process, after the version caption.
        String applicationVersion = ResourceReportMapping.GeneralApplicationVersion + ApplicationGlobals.Space + Assembly.GetEntryAssembly().GetName().Version.ToString();

        this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(isPositive, reportMappingXmlNameChapter, reportLayoutText, dataSetReportMapping);

        // The creation date uses the invariant culture, while most numbers in this builder are
        // formatted with the current culture.
        dataSetReportMapping.General.AddGeneralRow(
            dataSetReportMapping.Project.FindByName(this.model.ProjectName),
            (String)this.model.ReportSettingsMappingReadonly[MappingSettings.CoverTextName],
            DateTime.Now.ToString(ApplicationGlobals.DateFormat, CultureInfo.InvariantCulture),
            applicationVersion,
            runIdentifier,
            StaticHelperMethods.GetCurrentUTCSettingString(this.model),
            (String)this.model.ReportSettingsMappingReadonly[MappingSettings.FooterMappingId],
            (String)this.model.ReportSettingsMappingReadonly[MappingSettings.GeneralAuthorCaption]);

        // The user pairs setting must be a List of string pairs. Each pair becomes one row, in
        // list order.
        foreach (KeyValuePair<String, String> kvp in (List<KeyValuePair<String, String>>)this.model.ReportSettingsMappingReadonly[MappingSettings.GeneralUserKeyValuePairList])
        {
            dataSetReportMapping.GeneralUserKeyValues.AddGeneralUserKeyValuesRow(
                dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                kvp.Key,
                kvp.Value);
        }
    }

    /// <summary>
    /// Writes the threshold rows and, only if at least one was written, a main chapter for them.
    /// Temperature limits appear when IsOneSelectedChannelOnLeftYAxis is true, the temperature
    /// alarm handling is in MinMax mode and both statistic thresholds have values. Humidity limits
    /// follow the same rule for the right axis. Rows carry no chapter number, so adding the chapter
    /// afterwards does not affect them.
    /// </summary>
    private void HandleReportLayoutReportThreshold(Report.DataSetReportMapping dataSetReportMapping)
    {
        Boolean isPositive = false;

        if (this.model.IsOneSelectedChannelOnLeftYAxis())
        {
            IAlarmHandlingSensor alarmHandlingSensor = this.model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature);

            // A sensor in zone mode, or no temperature alarm handling at all, writes no
            // temperature limits.
            if (alarmHandlingSensor != null && alarmHandlingSensor.AlarmMode == AlarmModeEnum.MinMax)
            {
                if (this.reportStatistics.MinTemperatureThreshold != null && this.reportStatistics.MaxTemperatureThreshold != null)
                {
                    isPositive = true;
                    // The upper limit is written before the lower one, each as a number in
                    // ThresholdFormat, a space and the current temperature unit.
                    dataSetReportMapping.Thresholds.AddThresholdsRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), ResourceReportMapping.ThresholdUpperTempLimitCaption, ((Double)this.reportStatistics.MaxTemperatureThreshold).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString);
                    dataSetReportMapping.Thresholds.AddThresholdsRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), ResourceReportMapping.ThresholdLowerTempLimitCaption, ((Double)this.reportStatistics.MinTemperatureThreshold).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString);
                }
            }
        }

        if (this.model.IsOneSelectedChannelOnRightYAxis())
        {
            IAlarmHandlingSensor alarmHandlingSensor = this.model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Humidity);

            // Humidity uses one combined condition, with the relative humidity unit appended to
            // each limit.
            if (alarmHandlingSensor != null && alarmHandlingSensor.AlarmMode == AlarmModeEnum.MinMax && this.reportStatistics.MinHumidityThreshold != null && this.reportStatistics.MaxHumidityThreshold != null)
            {
                isPositive = true;
                dataSetReportMapping.Thresholds.AddThresholdsRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), ResourceReportMapping.ThresholdUpperHumidityLimitCaption, ((Double)this.reportStatistics.MaxHumidityThreshold).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity);
                dataSetReportMapping.Thresholds.AddThresholdsRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), ResourceReportMapping.ThresholdLowerHumidityLimitCaption, ((Double)this.reportStatistics.MinHumidityThreshold).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity);
            }
        }

        // isPositive here means that rows were written. The call passes true directly so the
        // chapter is a main chapter.
        if (isPositive)
        {
            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(true, MappingSettings.ThresholdSection, ResourceReportMapping.ThresholdSectionCaption, dataSetReportMapping);
        }
    }

    /// <summary>
    /// For each used PDF, writes the average, minimum and maximum of its first temperature
    /// statistic and its first humidity statistic, and flags whether that minimum or maximum equals
    /// the overall one. Flagged PDFs also get rows in the low and high tables. After that the
    /// overall averages are written and the chapters are added: one main chapter if either kind was
    /// seen, then three sub chapters per kind, temperature first.
    /// </summary>
    private void HandleReportLayoutConclusion(Report.DataSetReportMapping dataSetReportMapping)
    {
        Boolean isPositiveConclAMMTemp = false;
        Boolean isPositiveConclAMMRelHum = false;

        foreach (IDataPDF dataPDFactual in this.usedPDFs)
        {
            IDataReportStatisticSensor temperatureSensorStatistics = null;

            // Statistics are matched by sensor type only. The first temperature statistic of the
            // PDF is used, whatever its sensor ID.
            foreach (IDataReportStatisticSensor sensorStatisticsCurrent in this.reportStatistics.GetStatisticSensors(dataPDFactual.UniqueID))
            {
                if (sensorStatisticsCurrent.SensorType == PropertyEnum.Temperature)
                {
                    temperatureSensorStatistics = sensorStatisticsCurrent;

                    break;
                }
            }

            if (temperatureSensorStatistics != null)
            {
                isPositiveConclAMMTemp = true;

                // Exact equality with the overall extreme marks the PDF that holds it: an overall
                // minimum of 2.5 and this PDF's minimum of 2.5 give true. Several PDFs sharing
                // that value are all flagged, and a null overall value gives false.
                Boolean overallMinimumIsLowest = (this.reportStatistics.MinTemperatureValue == temperatureSensorStatistics.MinValue) && this.reportStatistics.MinTemperatureValue != null;
                Boolean overallMaximumIsHighest = (this.reportStatistics.MaxTemperatureValue == temperatureSensorStatistics.MaxValue) && this.reportStatistics.MaxTemperatureValue != null;

                StringBuilder infoLines = new StringBuilder();
                // The measuring point name chosen by the MeasuringPointName setting, such as the
                // report title or a comment row.
                infoLines.Append(this.HandleReportLayoutInfoLines(dataPDFactual));

                dataSetReportMapping.ConclAMMTemp.AddConclAMMTempRow(
                    dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                    infoLines.ToString(),
                    temperatureSensorStatistics.AverageValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                    temperatureSensorStatistics.MinValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                    temperatureSensorStatistics.MaxValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                    overallMinimumIsLowest,
                    overallMaximumIsHighest);

                // A low table row holds the name, the minimum and its time in the current culture,
                // followed by the UTC setting text between the RTFPropertyTrenner and
                // SpaceBracketClose constants.
                if (overallMinimumIsLowest)
                {
                    dataSetReportMapping.ConclLowTemp.AddConclLowTempRow(
                        dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                        infoLines.ToString(),
                        temperatureSensorStatistics.MinValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                        temperatureSensorStatistics.MinValueDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.RTFPropertyTrenner + StaticHelperMethods.GetCurrentUTCSettingString(this.model) + ApplicationGlobals.SpaceBracketClose);
                }

                // The high table row is built the same way from the maximum and its time.
                if (overallMaximumIsHighest)
                {
                    dataSetReportMapping.ConclHightTemp.AddConclHightTempRow(
                        dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                        infoLines.ToString(),
                        temperatureSensorStatistics.MaxValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                        temperatureSensorStatistics.MaxValueDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.RTFPropertyTrenner + StaticHelperMethods.GetCurrentUTCSettingString(this.model) + ApplicationGlobals.SpaceBracketClose);
                }
            }

            // Humidity goes through the same steps and is compared against the overall relative
            // humidity extremes.
            IDataReportStatisticSensor humiditySensorStatistics = null;

            foreach (IDataReportStatisticSensor sensorStatisticsCurrent in this.reportStatistics.GetStatisticSensors(dataPDFactual.UniqueID))
            {
                if (sensorStatisticsCurrent.SensorType == PropertyEnum.Humidity)
                {
                    humiditySensorStatistics = sensorStatisticsCurrent;

                    break;
                }
            }

            if (humiditySensorStatistics != null)
            {
                isPositiveConclAMMRelHum = true;

                Boolean overallMinimumIsLowest = (this.reportStatistics.MinRelHumidityValue == humiditySensorStatistics.MinValue) && this.reportStatistics.MinRelHumidityValue != null;
                Boolean overallMaximumIsHighest = (this.reportStatistics.MaxRelHumidityValue == humiditySensorStatistics.MaxValue) && this.reportStatistics.MaxRelHumidityValue != null;

                StringBuilder infoLines = new StringBuilder();
                infoLines.Append(this.HandleReportLayoutInfoLines(dataPDFactual));

                dataSetReportMapping.ConclAMMRelHum.AddConclAMMRelHumRow(
                    dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                    infoLines.ToString(),
                    humiditySensorStatistics.AverageValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                    humiditySensorStatistics.MinValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                    humiditySensorStatistics.MaxValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                    overallMinimumIsLowest,
                    overallMaximumIsHighest);

                if (overallMinimumIsLowest)
                {
                    dataSetReportMapping.ConclLowRelHum.AddConclLowRelHumRow(
                        dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                        infoLines.ToString(),
                        humiditySensorStatistics.MinValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                        humiditySensorStatistics.MinValueDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.RTFPropertyTrenner + StaticHelperMethods.GetCurrentUTCSettingString(this.model) + ApplicationGlobals.SpaceBracketClose);
                }

                if (overallMaximumIsHighest)
                {
                    dataSetReportMapping.ConclHightRelHum.AddConclHightRelHumRow(
                        dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                        infoLines.ToString(),
                        humiditySensorStatistics.MaxValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture),
                        humiditySensorStatistics.MaxValueDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.RTFPropertyTrenner + StaticHelperMethods.GetCurrentUTCSettingString(this.model) + ApplicationGlobals.SpaceBracketClose);
                }
            }
        }

        // The overall averages are written once per build whenever the statistics hold a value,
        // independent of the per-PDF rows above.
        if (this.reportStatistics.OverallAverageTemperature != null)
        {
            dataSetReportMapping.OverallAvTemp.AddOverallAvTempRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), ((Double)this.reportStatistics.OverallAverageTemperature).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture));
        }

        if (this.reportStatistics.OverallAverageRelHumidity != null)
        {
            dataSetReportMapping.OverallAvHum.AddOverallAvHumRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), ((Double)this.reportStatistics.OverallAverageRelHumidity).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture));
        }

        // Chapter numbers are drawn after the rows, so the conclusion chapter directly follows the
        // threshold chapter, or General if there is none.
        if (isPositiveConclAMMTemp || isPositiveConclAMMRelHum)
        {
            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(true, MappingSettings.ConclSection, ResourceReportMapping.ConclSectionCaption, dataSetReportMapping);
        }

        // Temperature sub chapters come first. With both kinds present they are x.1 to x.3 and
        // humidity is x.4 to x.6.
        if (isPositiveConclAMMTemp)
        {
            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(false, MappingSettings.ConclAMMTempSection, ResourceReportMapping.ConclAMMTempSectionCaption, dataSetReportMapping);
            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(false, MappingSettings.OveralAverTempSection, ResourceReportMapping.OveralAverTempSectionCaption, dataSetReportMapping);
            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(false, MappingSettings.LowHighTempSection, ResourceReportMapping.LowHighTempSectionCaption, dataSetReportMapping);
        }

        if (isPositiveConclAMMRelHum)
        {
            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(false, MappingSettings.ConclAMMRelHumSection, ResourceReportMapping.ConclAMMRelHumSectionCaption, dataSetReportMapping);

            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(false, MappingSettings.OveralAverRelHumSection, ResourceReportMapping.OveralAverRelHumSectionCaption, dataSetReportMapping);

            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(false, MappingSettings.LowHighRelHumSection, ResourceReportMapping.LowHighRelHumSectionCaption, dataSetReportMapping);
        }
    }

    /// <summary>
    /// Opens the mapping results main chapter with its overview sub chapter and writes one Overview
    /// row. The row holds the overview image, the time range, the number of used PDFs, the counts
    /// of selected temperature and humidity sensors, and the overall averages, thresholds and value
    /// ranges. Humidity captions stay empty when no humidity sensor is selected, so a
    /// temperature-only report carries no humidity captions.
    /// </summary>
    private void HandleReportLayoutMappingResults(Report.DataSetReportMapping dataSetReportMapping, DateTime startDateTime, DateTime stopDateTime)
    {
        Boolean isPositive = true;
        String reportMappingXmlNameChapter = MappingSettings.MappingResultsSection;
        String reportLayoutText = ResourceReportMapping.MappingResultsSectionCaption;

        this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(isPositive, reportMappingXmlNameChapter, reportLayoutText, dataSetReportMapping);

        this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(false, MappingSettings.MappingResultsOverview, ResourceReportMapping.MappingResultsOverviewCapiton, dataSetReportMapping);

        // Range text: start, the OverviewDateTimetSeperator constant, then stop, both in
        // DateAndTimeFormat.
        StringBuilder mappingTime = new StringBuilder();
        mappingTime.Append(startDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture));
        mappingTime.Append(ApplicationGlobals.OverviewDateTimetSeperator);
        mappingTime.Append(stopDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture));

        Int32 countLoggerRecord = 0;
        Int32 countTempSensor = 0;
        Int32 countHumiSensor = 0;

        // Each used PDF counts as one logger record. Sensors count only when selected for the
        // current zoom and are split by temperature and humidity; other properties are ignored.
        // Two PDFs, each with a selected temperature sensor, plus one selected humidity sensor
        // give counts of 2, 2 and 1.
        foreach (IDataPDF dataPDFactual in this.usedPDFs)
        {
            countLoggerRecord++;

            foreach (IConfigurationSensor configurationSensor in dataPDFactual.Configuration.ConfigurationSensorList)
            {
                if (this.model.GetIsSelectedSensorForCurrentZoom(dataPDFactual.UniqueID, configurationSensor.ID))
                {
                    if (configurationSensor.Property == PropertyEnum.Temperature)
                    {
                        countTempSensor++;
                    }
                    else if (configurationSensor.Property == PropertyEnum.Humidity)
                    {
                        countHumiSensor++;
                    }
                }
            }
        }

        String avTemp = String.Empty;

        if (this.reportStatistics.OverallAverageTemperature != null)
        {
            avTemp = ((Double)this.reportStatistics.OverallAverageTemperature).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
        }

        String thresTemp = String.Empty;

        // The temperature threshold range appears only when at least one temperature sensor is
        // selected and both limits exist. The text is the minimum, SpaceMinusSpace, the maximum, a
        // space and the unit.
        if (countTempSensor > 0)
        {
            if (this.reportStatistics.MinTemperatureThreshold != null && this.reportStatistics.MaxTemperatureThreshold != null)
            {
                thresTemp = ((Double)this.reportStatistics.MinTemperatureThreshold).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.SpaceMinusSpace + ((Double)this.reportStatistics.MaxTemperatureThreshold).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
            }
        }

        String valueTemp = String.Empty;

        // The value range does not depend on the sensor count, only on both extremes having
        // values.
        if (this.reportStatistics.MinTemperatureValue != null && this.reportStatistics.MaxTemperatureValue != null)
        {
            valueTemp = ((Double)this.reportStatistics.MinTemperatureValue).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.SpaceMinusSpace + ((Double)this.reportStatistics.MaxTemperatureValue).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
        }

        String countCaptionHumi = String.Empty;
        String countHumi = String.Empty;
        String avHumiCaption = String.Empty;
        String avHumi = String.Empty;
        String valueHumiCaption = String.Empty;
        String valueHumi = String.Empty;
        String thresHumiCaption = String.Empty;
        String thresHumi = String.Empty;

        // With humidity sensors present, the value range and threshold captions are always set,
        // with empty values if the statistics lack them. The average caption appears only together
        // with its value.
        if (countHumiSensor > 0)
        {
            countCaptionHumi = ResourceReportMapping.OverviewStatisticsNumSensorCaptionHum;
            countHumi = countHumiSensor.ToString(CultureInfo.CurrentCulture);

            if (this.reportStatistics.OverallAverageRelHumidity != null)
            {
                avHumiCaption = ResourceReportMapping.OverviewStatisticsOverallAVCaptionHum;
                avHumi = ((Double)this.reportStatistics.OverallAverageRelHumidity).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity;
            }

            valueHumiCaption = ResourceReportMapping.OverviewStatisticsMinMaxValueHumCaption;

            if (this.reportStatistics.MinRelHumidityValue != null && this.reportStatistics.MaxRelHumidityValue != null)
            {
                valueHumi = ((Double)this.reportStatistics.MinRelHumidityValue).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.SpaceMinusSpace + ((Double)this.reportStatistics.MaxRelHumidityValue).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity;
            }

            thresHumiCaption = ResourceReportMapping.OverviewStatisticsMinMaxThreshHumCaption;

            if (this.reportStatistics.MinHumidityThreshold != null && this.reportStatistics.MaxHumidityThreshold != null)
            {
                thresHumi = this.reportStatistics.MinHumidityThreshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.SpaceMinusSpace + this.reportStatistics.MaxHumidityThreshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity;
            }
        }

        // Arguments follow the parameter order of AddOverviewRow, pairing each caption with its
        // value.
        dataSetReportMapping.Overview.AddOverviewRow(
            dataSetReportMapping.Project.FindByName(this.model.ProjectName),
            this.overviewImage,
            ResourceReportMapping.OverviewStatisticsCaption,
            ResourceReportMapping.OverviewStatisticsRangeCaption,
            mappingTime.ToString(),
            ResourceReportMapping.OverviewStatisticsNumFileCaption,
            countLoggerRecord.ToString(CultureInfo.CurrentCulture),
            ResourceReportMapping.OverviewStatisticsNumSensorCaptionTemp,
            countTempSensor.ToString(CultureInfo.CurrentCulture),
            countCaptionHumi,
            countHumi,
            ResourceReportMapping.OverviewStatisticsOverallAVCaption,
            avTemp,
            avHumiCaption,
            avHumi,
            ResourceReportMapping.OverviewStatisticsMinMaxThreshCaption,
            thresTemp,
            ResourceReportMapping.OverviewStatisticsMinMaxValueCaption,
            valueTemp,
            thresHumiCaption,
            thresHumi,
            valueHumiCaption,
            valueHumi);
    }

    /// <summary>
    /// Writes one PDFData, TableOfContent and UsedPDFInReport row per measuring point: at most one
    /// temperature point and one humidity point per used PDF, in usedPDFs order. Each point takes
    /// the next sub chapter number under mapping results. Once all PDFs are done, the used PDF list
    /// opens its own main chapter. A point is skipped when the PDF has no statistic of that sensor
    /// type.
    /// </summary>
    private void HandleReportLayoutUsedPDF(Report.DataSetReportMapping dataSetReportMapping, DateTime startDateTime, DateTime stopDateTime)
    {
        foreach (IDataPDF dataPDFactual in this.usedPDFs)
        {
            // isPositiveOverview records a selected temperature sensor and isPositiveUsedPDF a
            // selected humidity sensor on this PDF.
            Boolean isPositiveOverview = false;
            Boolean isPositiveUsedPDF = false;

            foreach (IConfigurationSensor configurationSensor in dataPDFactual.Configuration.ConfigurationSensorList)
            {
                if (this.model.GetIsSelectedSensorForCurrentZoom(dataPDFactual.UniqueID, configurationSensor.ID))
                {
                    if (configurationSensor.Property == PropertyEnum.Temperature)
                    {
                        isPositiveOverview = true;
                    }
                    else if (configurationSensor.Property == PropertyEnum.Humidity)
                    {
                        isPositiveUsedPDF = true;
                    }
                }
            }

            // Only when both kinds are present does the temperature point get a temperature
            // postfix, so the two points of one PDF carry distinct names.
            Boolean usedPDFSensorBoth = isPositiveOverview && isPositiveUsedPDF;

            foreach (IConfigurationSensor configurationSensor in dataPDFactual.Configuration.ConfigurationSensorList)
            {
                #region Temperature

                // The first selected temperature sensor that finds a temperature statistic
                // produces the point. The break at the end stops after that one.
                if (this.model.GetIsSelectedSensorForCurrentZoom(dataPDFactual.UniqueID, configurationSensor.ID) && configurationSensor.Property == PropertyEnum.Temperature)
                {
                    IDataReportStatisticSensor statisticsSensor = null;

                    // As in the conclusion, the statistic is the first of its type for this PDF,
                    // not one matched by sensor ID.
                    foreach (IDataReportStatisticSensor sensorStatisticsCurrent in this.reportStatistics.GetStatisticSensors(dataPDFactual.UniqueID))
                    {
                        if (sensorStatisticsCurrent.SensorType == PropertyEnum.Temperature)
                        {
                            statisticsSensor = sensorStatisticsCurrent;

                            break;
                        }
                    }

                    if (statisticsSensor != null)
                    {
                        // Continues the sub chapters of mapping results: after overview 4001, the
                        // first point is 4002.
                        this.chapterNumber++;

                        Byte[] measurementPoints = null;

                        // The image is looked up by PDF id and this sensor's ID. A missing PDF
                        // entry is logged, while a missing sensor entry leaves the image null
                        // without a log entry.
                        if (this.measurementPointsByPdf.ContainsKey(dataPDFactual.UniqueID))
                        {
                            if (this.measurementPointsByPdf[dataPDFactual.UniqueID].ContainsKey(configurationSensor.ID))
                            {
                                measurementPoints = this.measurementPointsByPdf[dataPDFactual.UniqueID][configurationSensor.ID];
                            }
                        }
                        else
                        {
                            ErrorHandler.LogInternalError(ResourceApplication.ExceptionPDFIDNotContainedInDictionary);
                        }

                        StringBuilder reportTocPrinted = new StringBuilder();
                        StringBuilder reportTocLink = new StringBuilder();
                        StringBuilder reportTocWriter = new StringBuilder();
                        StringBuilder reportTocWriterSearchable = new StringBuilder();

                        // Builds the number text as the chapter helper does: 4002 gives "4.2".
                        reportTocPrinted.Append(this.chapterNumber / 1000);
                        reportTocPrinted.Append(ApplicationGlobals.Dot);

                        Int32 chapter = this.chapterNumber % 1000;

                        if (chapter != default(Int32))
                        {
                            reportTocPrinted.Append(this.chapterNumber % 1000);
                        }

                        // The point name from the MeasuringPointName setting. It serves as the TOC
                        // caption and as the name in the used PDF list.
                        reportTocLink.Append(this.HandleReportLayoutInfoLines(dataPDFactual));

                        if (usedPDFSensorBoth)
                        {
                            reportTocLink.Append(ApplicationGlobals.RTFPropertyTrenner);
                            reportTocLink.Append(ResourceReportMapping.MPCaptionPostfixTemperature);
                            reportTocLink.Append(ApplicationGlobals.SpaceBracketClose);
                        }

                        // The writer text is the number, a Tab and the name. The searchable
                        // variant adds TabTab after sub chapters 1 to 9, matching the padding of
                        // HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent.
                        reportTocWriter.Append(reportTocPrinted);
                        reportTocWriter.Append(ApplicationGlobals.Tab);
                        reportTocWriterSearchable.Append(reportTocWriter);

                        if (chapter != default(Int32) && chapter < 10)
                        {
                            reportTocWriterSearchable.Append(ApplicationGlobals.TabTab);
                        }

                        reportTocWriterSearchable.Append(reportTocLink);
                        reportTocWriter.Append(reportTocLink);

                        String temperatureSensorTimeFrame = String.Empty;

                        // Every point shows the same report range, not a range of its own.
                        temperatureSensorTimeFrame = startDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.OverviewDateTimetSeperator + stopDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);

                        String threshold = String.Empty;

                        // Thresholds come from the overall statistics, not from this sensor's
                        // alarm handling.
                        if (this.reportStatistics.MinTemperatureThreshold != null && this.reportStatistics.MaxTemperatureThreshold != null)
                        {
                            threshold = ((Double)this.reportStatistics.MinTemperatureThreshold).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.SpaceMinusSpace + ((Double)this.reportStatistics.MaxTemperatureThreshold).ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
                        }

                        String t4duration = String.Empty;

                        // With zones 3 and 5 coupled, only Z3Time goes into this column. Otherwise
                        // Z3Time and Z5Time are added: 10 and 5 minutes give 15 minutes.
                        if (statisticsSensor.CurrentAlarmHandlingSensor.CoupledZone3And5 == CoupledZone3And5Enum.Yes)
                        {
                            t4duration = StaticHelperMethods.FormatTimeSpan(statisticsSensor.Z3Time);
                        }
                        else
                        {
                            t4duration = StaticHelperMethods.FormatTimeSpan(statisticsSensor.Z3Time + statisticsSensor.Z5Time);
                        }

                        // The unique id uses the nine digit format. The marker overview later
                        // matches markers against the ID and SensorId columns of these rows by
                        // parsing them back as numbers. Z4Time is cast from a nullable, so it
                        // needs a value. Variance and standard deviation use their own digit
                        // formats.
                        dataSetReportMapping.PDFData.AddPDFDataRow(
                            dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                            dataPDFactual.UniqueID.ToString(ApplicationGlobals.CultureInvariantNumber9DigitsFormat, CultureInfo.CurrentCulture),
                            configurationSensor.ID.ToString(CultureInfo.CurrentCulture),
                            reportTocWriter.ToString(),
                            this.chapterNumber,
                            measurementPoints,
                            temperatureSensorTimeFrame,
                            statisticsSensor.AverageValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString,
                            statisticsSensor.Variance.ToString(ApplicationGlobals.CultureInvariantNumber7DigitsFormat, CultureInfo.CurrentCulture),
                            statisticsSensor.StandardDeviation.ToString(ApplicationGlobals.CultureInvariantNumber2DigitsFormat, CultureInfo.CurrentCulture),
                            statisticsSensor.MinValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.SpaceMinusSpace + statisticsSensor.MaxValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString,
                            threshold,
                            StaticHelperMethods.FormatTimeSpan(statisticsSensor.Z3Time),
                            StaticHelperMethods.FormatTimeSpan(statisticsSensor.Z5Time),
                            t4duration,
                            StaticHelperMethods.FormatTimeSpan((TimeSpan)statisticsSensor.Z4Time),
                            statisticsSensor.Mkt.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString,
                            statisticsSensor.ActivationEnergy.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitMKTActivationEnergy,
                            dataPDFactual.Description.FileName,
                            Path.GetFileName(dataPDFactual.FileName),
                            dataPDFactual.Device.LoggerID.ToString(CultureInfo.CurrentCulture),
                            dataPDFactual.Description.ReportNumber.ToString(CultureInfo.CurrentCulture));

                        // The TOC row gets the padded text first and the plain writer text second,
                        // as in the chapter helper.
                        dataSetReportMapping.TableOfContent.AddTableOfContentRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), reportTocWriterSearchable.ToString(), reportTocWriter.ToString(), this.chapterNumber);

                        // The used PDF list repeats the point name with the file name, logger id
                        // and report number.
                        dataSetReportMapping.UsedPDFInReport.AddUsedPDFInReportRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), reportTocLink.ToString(), Path.GetFileName(dataPDFactual.FileName), dataPDFactual.Device.LoggerID.ToString(CultureInfo.CurrentCulture), dataPDFactual.Description.ReportNumber.ToString(CultureInfo.CurrentCulture));

                        // Stops after one temperature point per PDF.
                        break;
                    }
                }

                #endregion Temperature
            }

            foreach (IConfigurationSensor configurationSensor in dataPDFactual.Configuration.ConfigurationSensorList)
            {
                #region Humidity

                // Humidity points follow the same steps, always with the humidity postfix.
                if (this.model.GetIsSelectedSensorForCurrentZoom(dataPDFactual.UniqueID, configurationSensor.ID) && configurationSensor.Property == PropertyEnum.Humidity)
                {
                    IDataReportStatisticSensor statisticsSensor = null;

                    foreach (IDataReportStatisticSensor sensorStatisticsCurrent in this.reportStatistics.GetStatisticSensors(dataPDFactual.UniqueID))
                    {
                        if (sensorStatisticsCurrent.SensorType == PropertyEnum.Humidity)
                        {
                            statisticsSensor = sensorStatisticsCurrent;

                            break;
                        }
                    }

                    if (statisticsSensor != null)
                    {
                        // Numbered after this PDF's temperature point, so a PDF with both kinds
                        // occupies two consecutive sub chapters.
                        this.chapterNumber++;

                        Byte[] measurementPoints = null;

                        if (this.measurementPointsByPdf.ContainsKey(dataPDFactual.UniqueID))
                        {
                            if (this.measurementPointsByPdf[dataPDFactual.UniqueID].ContainsKey(configurationSensor.ID))
                            {
                                measurementPoints = this.measurementPointsByPdf[dataPDFactual.UniqueID][configurationSensor.ID];
                            }
                        }
                        else
                        {
                            ErrorHandler.LogInternalError(ResourceApplication.ExceptionPDFIDNotContainedInDictionary);
                        }

                        StringBuilder reportTocPrinted = new StringBuilder();
                        StringBuilder reportTocLink = new StringBuilder();
                        StringBuilder reportTocWriter = new StringBuilder();

                        reportTocPrinted.Append(this.chapterNumber / 1000);
                        reportTocPrinted.Append(ApplicationGlobals.Dot);

                        Int32 chapter = this.chapterNumber % 1000;

                        if (chapter != default(int))
                        {
                            reportTocPrinted.Append(this.chapterNumber % 1000);
                        }

                        reportTocLink.Append(this.HandleReportLayoutInfoLines(dataPDFactual));
                        reportTocLink.Append(ApplicationGlobals.RTFPropertyTrenner);
                        reportTocLink.Append(ResourceReportMapping.MPCaptionPostfixHumidity);
                        reportTocLink.Append(ApplicationGlobals.SpaceBracketClose);

                        reportTocWriter.Append(reportTocPrinted);
                        reportTocWriter.Append(ApplicationGlobals.Tab);

                        StringBuilder reportTocWriterSearchable = new StringBuilder();
                        reportTocWriterSearchable.Append(reportTocWriter);

                        if (chapter != default(int) && chapter < 10)
                        {
                            reportTocWriterSearchable.Append(ApplicationGlobals.TabTab);
                        }

                        reportTocWriterSearchable.Append(reportTocLink);

                        reportTocWriter.Append(reportTocLink);

                        String humiditySensorTimeFrame = String.Empty;

                        humiditySensorTimeFrame = startDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.OverviewDateTimetSeperator + stopDateTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);

                        String threshold = String.Empty;

                        if (this.reportStatistics.MinHumidityThreshold != null && this.reportStatistics.MaxHumidityThreshold != null)
                        {
                            threshold = this.reportStatistics.MinHumidityThreshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.SpaceMinusSpace + this.reportStatistics.MaxHumidityThreshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity;
                        }

                        // The duration column is Z5Time plus Z3Time regardless of coupling. The
                        // MKT and activation energy columns are null for humidity.
                        dataSetReportMapping.PDFData.AddPDFDataRow(
                            dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                            dataPDFactual.UniqueID.ToString(ApplicationGlobals.CultureInvariantNumber9DigitsFormat, CultureInfo.CurrentCulture),
                            configurationSensor.ID.ToString(CultureInfo.CurrentCulture),
                            reportTocWriter.ToString(),
                            this.chapterNumber,
                            measurementPoints,
                            humiditySensorTimeFrame,
                            statisticsSensor.AverageValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity,
                            statisticsSensor.Variance.ToString(ApplicationGlobals.CultureInvariantNumber7DigitsFormat, CultureInfo.CurrentCulture),
                            statisticsSensor.StandardDeviation.ToString(ApplicationGlobals.CultureInvariantNumber2DigitsFormat, CultureInfo.CurrentCulture),
                            statisticsSensor.MinValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.SpaceMinusSpace + statisticsSensor.MaxValue.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity,
                            threshold,
                            StaticHelperMethods.FormatTimeSpan(statisticsSensor.Z3Time),
                            StaticHelperMethods.FormatTimeSpan(statisticsSensor.Z5Time),
                            StaticHelperMethods.FormatTimeSpan(statisticsSensor.Z5Time + statisticsSensor.Z3Time),
                            StaticHelperMethods.FormatTimeSpan((TimeSpan)statisticsSensor.Z4Time),
                            null,
                            null,
                            dataPDFactual.Description.FileName,
                            Path.GetFileName(dataPDFactual.FileName),
                            dataPDFactual.Device.LoggerID.ToString(CultureInfo.CurrentCulture),
                            dataPDFactual.Description.ReportNumber.ToString(CultureInfo.CurrentCulture));

                        dataSetReportMapping.TableOfContent.AddTableOfContentRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), reportTocWriterSearchable.ToString(), reportTocWriter.ToString(), this.chapterNumber);

                        dataSetReportMapping.UsedPDFInReport.AddUsedPDFInReportRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), reportTocLink.ToString(), Path.GetFileName(dataPDFactual.FileName), dataPDFactual.Device.LoggerID.ToString(CultureInfo.CurrentCulture), dataPDFactual.Description.ReportNumber.ToString(CultureInfo.CurrentCulture));

                        // Stops after one humidity point per PDF.
                        break;
                    }
                }

                #endregion Humidity
            }
        }

        // Opened after all points, so it is the main chapter right after mapping results.
        this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(true, MappingSettings.UsedPDFReportSection, ResourceReportMapping.UsedPDFReportSectionCaption, dataSetReportMapping);
    }

    /// <summary>
    /// Returns the name shown for a PDF's measuring point, according to the MeasuringPointName
    /// setting: the report title, a file name, or one of the eight comment rows (row n at InfoLines
    /// index n-1). An unknown value throws InvalidOperationException.
    /// </summary>
    private String HandleReportLayoutInfoLines(IDataPDF pDF)
    {
        String chapter = String.Empty;
        switch ((ReportMappingMeasuringPointName)this.model.ReportSettingsMappingReadonly[MappingSettings.MeasuringPointName])
        {
            case ReportMappingMeasuringPointName.ReportTitle:
                chapter = pDF.Description.ReportTitle;
                break;

            // SystemFileName reads Description.FileName, and PDFFileName takes the file name part
            // of the record's path.
            case ReportMappingMeasuringPointName.SystemFileName:
                chapter = pDF.Description.FileName;
                break;

            case ReportMappingMeasuringPointName.PDFFileName:
                chapter = Path.GetFileName(pDF.FileName);
                break;

            case ReportMappingMeasuringPointName.CommentRow1:
                chapter = pDF.Description.InfoLines[0];
                break;

            case ReportMappingMeasuringPointName.CommentRow2:
                chapter = pDF.Description.InfoLines[1];
                break;

            case ReportMappingMeasuringPointName.CommentRow3:
                chapter = pDF.Description.InfoLines[2];
                break;

            case ReportMappingMeasuringPointName.CommentRow4:
                chapter = pDF.Description.InfoLines[3];
                break;

            case ReportMappingMeasuringPointName.CommentRow5:
                chapter = pDF.Description.InfoLines[4];
                break;

            case ReportMappingMeasuringPointName.CommentRow6:
                chapter = pDF.Description.InfoLines[5];
                break;

            case ReportMappingMeasuringPointName.CommentRow7:
                chapter = pDF.Description.InfoLines[6];
                break;

            case ReportMappingMeasuringPointName.CommentRow8:
                chapter = pDF.Description.InfoLines[7];
                break;

            default:
                throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
        }

        return chapter;
    }

    /// <summary>
    /// Writes one MarkerOverview row per non-empty marker in the model's list. A marker bound to a
    /// PDF gets its evaluated value and the TOC text of the matching measuring point; an unbound
    /// marker gets empty strings for both.
    /// </summary>
    private void HandleReportLayoutReportMarker(Report.DataSetReportMapping dataSetReportMapping)
    {
        foreach (IDataMarker dataMarker in this.model.GetDataMarkerList())
        {
            if (!dataMarker.Empty)
            {
                String pdfName = String.Empty;
                String pdfDescription = String.Empty;

                if (dataMarker.PdfId != null)
                {
                    pdfDescription = dataMarker.GetValueEvaluated(this.model);

                    // Linear scan over the PDFData rows written by HandleReportLayoutUsedPDF; the
                    // first row whose parsed ID and SensorId equal the marker's wins. A marker on
                    // a sensor without a measuring point keeps an empty name.
                    foreach (Report.DataSetReportMapping.PDFDataRow pdfDataRow in dataSetReportMapping.PDFData)
                    {
                        // Both columns are parsed with the current culture and compared with the
                        // marker's ids.
                        if (Int32.Parse((((System.Data.DataRow)(pdfDataRow))["ID"]).ToString(), CultureInfo.CurrentCulture) == dataMarker.PdfId &&
                            UInt32.Parse((((System.Data.DataRow)(pdfDataRow))["SensorId"]).ToString(), CultureInfo.CurrentCulture) == dataMarker.SensorId)
                        {
                            pdfName = ((System.Data.DataRow)(pdfDataRow))["MatchReportTocWriterSearchable"].ToString();
                            break;
                        }
                    }
                }

                dataSetReportMapping.MarkerOverview.AddMarkerOverviewRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), dataMarker.Label, dataMarker.GetPdfDateTimeCurrentTimeZone(this.model), dataMarker.Comment, pdfDescription, pdfName);
            }
        }
    }

    /// <summary>
    /// Writes the Marker rows per used PDF and per configured sensor, selected or not. A bound
    /// marker yields a row only for its own PDF and sensor, with its evaluated value. An unbound
    /// marker yields a row for every PDF and sensor pair, with an empty value: two PDFs with two
    /// sensors each repeat it four times.
    /// </summary>
    private void HandleReportLayoutReportMarkerList(Report.DataSetReportMapping dataSetReportMapping)
    {
        // The current PDF and sensor ids, set by the outer loops before the marker rows read them.
        Int32 pdfID = 0;
        UInt32 sensorId = 0;

        foreach (IDataPDF dataPDFactual in this.usedPDFs)
        {
            pdfID = dataPDFactual.UniqueID;

            foreach (IConfigurationSensor configurationSensor in dataPDFactual.Configuration.ConfigurationSensorList)
            {
                sensorId = configurationSensor.ID;

                foreach (IDataMarker dataMarker in this.model.GetDataMarkerList())
                {
                    if (!dataMarker.Empty)
                    {
                        String value4Caption = String.Empty;

                        if (dataMarker.PdfId != null)
                        {
                            if (dataMarker.PdfId == pdfID)
                            {
                                if (dataMarker.SensorId == sensorId)
                                {
                                    value4Caption = dataMarker.GetValueEvaluated(this.model);

                                    // The project column is passed as the project name text, while
                                    // most other tables take the project row.
                                    dataSetReportMapping.Marker.AddMarkerRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName).Name, dataMarker.Label, dataMarker.GetPdfDateTimeCurrentTimeZone(this.model), pdfID.ToString(ApplicationGlobals.CultureInvariantNumber9DigitsFormat, CultureInfo.CurrentCulture), sensorId.ToString(CultureInfo.CurrentCulture), dataMarker.Comment, value4Caption);
                                }
                            }
                        }
                        else
                        {
                            // Unbound markers are repeated for each PDF and sensor pair, with
                            // value4Caption still empty.
                            dataSetReportMapping.Marker.AddMarkerRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName).Name, dataMarker.Label, dataMarker.GetPdfDateTimeCurrentTimeZone(this.model), pdfID.ToString(ApplicationGlobals.CultureInvariantNumber9DigitsFormat, CultureInfo.CurrentCulture), sensorId.ToString(CultureInfo.CurrentCulture), dataMarker.Comment, value4Caption);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// When the IncludeDevicecConfiguration setting is on and at least one PDF is used, opens a
    /// main chapter and writes one DeviceConfiguration row per used PDF. Enum values are turned
    /// into resource captions, and a value outside the listed cases throws
    /// InvalidOperationException, which aborts the build. Alarm texts depend on the alarm mode of
    /// the PDF's first temperature sensor.
    /// </summary>
    private void HandleReportLayoutDeviceConfiguration(Report.DataSetReportMapping dataSetReportMapping)
    {
        if (!(Boolean)this.model.ReportSettingsMappingReadonly[MappingSettings.IncludeDevicecConfiguration])
        {
            return;
        }

        // Without used PDFs no chapter is opened, so the chapter count stays unchanged.
        if (this.usedPDFs.Count < 1)
        {
            return;
        }

        this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(true, MappingSettings.DeviceConfigurationSection, ResourceReportMapping.DeviceConfigurationSectionCaption, dataSetReportMapping);

        foreach (IDataPDF dataPDFactual in this.usedPDFs)
        {
            //TemperatureUnit
            String temperature = String.Empty;
            // This unit caption also labels every temperature value in this row: thresholds, zone
            // limits and axis presets.
            switch (dataPDFactual.Configuration.TemperatureUnit)
            {
                case TemperatureUnitEnum.Celsius:
                    temperature = ResourceApplication.UnitTemperatureCelsius;
                    break;
                case TemperatureUnitEnum.Fahrenheit:
                    temperature = ResourceApplication.UnitTemperatureFahrenheit;
                    break;
                default:
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            //CurrentState
            String currentState = String.Empty;
            switch (dataPDFactual.Device.CurrentTransitState)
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
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            //LogMode
            String logMode = String.Empty;
            switch (dataPDFactual.Configuration.LogMode)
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
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            //MKTActivationEnergy
            String mktActivationEnergy = String.Empty;
            // MKT activation energy is optional. When it is set, it is shown with its unit.
            if (dataPDFactual.Configuration.MKTActivationEnergy != null)
            {
                mktActivationEnergy = dataPDFactual.Configuration.MKTActivationEnergy + ApplicationGlobals.Space + ResourceApplication.UnitMKTActivationEnergy;
            }

            //StartMode
            String startMode = String.Empty;
            switch (dataPDFactual.Configuration.StartMode)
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
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            //InitialTransitState
            String initialTransitState = String.Empty;
            switch (dataPDFactual.Configuration.InitialTransitState)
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
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            IAlarmHandlingSensor alarmHandlingSensorTemp = null;

            // Finds the alarm handling entry whose ID equals the ID of the first temperature
            // sensor in the configuration. Only that first temperature sensor is checked; if it
            // has no alarm entry, the result stays null.
            foreach (IConfigurationSensor currentConfigurationSensor in dataPDFactual.Configuration.ConfigurationSensorList)
            {
                if (currentConfigurationSensor.Property == PropertyEnum.Temperature)
                {
                    foreach (IAlarmHandlingSensor alarmHandlingSensor in dataPDFactual.AlarmHandling.AlarmHandlingSensorList)
                    {
                        if (alarmHandlingSensor.ID == currentConfigurationSensor.ID)
                        {
                            alarmHandlingSensorTemp = alarmHandlingSensor;
                            break;
                        }
                    }

                    break;
                }
            }

            // The same lookup for the first humidity sensor.
            IAlarmHandlingSensor alarmHandlingSensorHumid = null;

            foreach (IConfigurationSensor currentConfigurationSensor in dataPDFactual.Configuration.ConfigurationSensorList)
            {
                if (currentConfigurationSensor.Property == PropertyEnum.Humidity)
                {
                    foreach (IAlarmHandlingSensor alarmHandlingSensor in dataPDFactual.AlarmHandling.AlarmHandlingSensorList)
                    {
                        if (alarmHandlingSensor.ID == currentConfigurationSensor.ID)
                        {
                            alarmHandlingSensorHumid = alarmHandlingSensor;
                            break;
                        }
                    }

                    break;
                }
            }

            // The record counts as VLog when the device's family code equals VLogFamilyCode. Only
            // then are the eight info fields and two hidden lines filled; for other loggers they
            // stay empty.
            Boolean isVLog = dataPDFactual.Device.LoggerFamilyCode == VLogFamilyCode;

            // VLog
            String line1 = String.Empty;
            String line2 = String.Empty;
            String line3 = String.Empty;
            String line4 = String.Empty;
            String line5 = String.Empty;
            String line6 = String.Empty;
            String line7 = String.Empty;
            String line8 = String.Empty;

            String hiddenLine1 = String.Empty;
            String hiddenLine2 = String.Empty;

            if (dataPDFactual.Device.LoggerFamilyCode == VLogFamilyCode)
            {
                line1 = dataPDFactual.Description.InfoFields[0];
                line2 = dataPDFactual.Description.InfoFields[1];
                line3 = dataPDFactual.Description.InfoFields[2];
                line4 = dataPDFactual.Description.InfoFields[3];
                line5 = dataPDFactual.Description.InfoFields[4];
                line6 = dataPDFactual.Description.InfoFields[5];
                line7 = dataPDFactual.Description.InfoFields[6];
                line8 = dataPDFactual.Description.InfoFields[7];

                hiddenLine1 = dataPDFactual.Description.HiddenLines[0];
                hiddenLine2 = dataPDFactual.Description.HiddenLines[1];
            }

            // ruleHandling holds the alarm mode caption. indRuleViolation is set to 1 for MinMax,
            // 2 for Zones and 0 otherwise.
            String ruleHandling = String.Empty;
            Int32 indRuleViolation = default(Int32);

            // MinMax mode
            String upperThresholdCaption = String.Empty;
            String lowerThresholdCaption = String.Empty;
            String upperThresholdTemperature = String.Empty;
            String lowerThresholdTemperature = String.Empty;
            String alarmDelay = String.Empty;
            String upperThresholdHumidityCaption = String.Empty;
            String lowerThresholdHumidityCaption = String.Empty;
            String upperThresholdHumidity = String.Empty;
            String lowerThresholdHumidity = String.Empty;

            // Zones mode
            String zone3and5Coupled = String.Empty;

            String temperatureLimitZ0 = String.Empty;
            String temperatureLimitZ1 = String.Empty;
            String temperatureLimitZ2 = String.Empty;
            String temperatureLimitZ3 = String.Empty;
            String temperatureLimitZ4 = String.Empty;
            String temperatureLimitZ5 = String.Empty;
            String temperatureLimitZ6 = String.Empty;
            String temperatureLimitZ7 = String.Empty;

            String allowedTimeZ0 = String.Empty;
            String allowedTimeZ1 = String.Empty;
            String allowedTimeZ2 = String.Empty;
            String allowedTimeZ3 = String.Empty;
            // Zone 4 has a fixed allowed time caption and no event mode or violation fields.
            String allowedTimeZ4 = ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedTimeZ4;
            String allowedTimeZ5 = String.Empty;
            String allowedTimeZ6 = String.Empty;
            String allowedTimeZ7 = String.Empty;

            String eventModeZ0 = String.Empty;
            String eventModeZ1 = String.Empty;
            String eventModeZ2 = String.Empty;
            String eventModeZ3 = String.Empty;
            String eventModeZ5 = String.Empty;
            String eventModeZ6 = String.Empty;
            String eventModeZ7 = String.Empty;

            String allowedViolationsZ0 = String.Empty;
            String allowedViolationsZ1 = String.Empty;
            String allowedViolationsZ2 = String.Empty;
            String allowedViolationsZ3 = String.Empty;
            String allowedViolationsZ5 = String.Empty;
            String allowedViolationsZ6 = String.Empty;
            String allowedViolationsZ7 = String.Empty;

            // Without temperature alarm handling, all alarm fields stay empty and indRuleViolation
            // stays 0.
            if (alarmHandlingSensorTemp != null)
            {
                switch (alarmHandlingSensorTemp.AlarmMode)
                {
                    case AlarmModeEnum.MinMax:
                        {
                            ruleHandling = ResourceReportMapping.DeviceConfigurationAlarmConditionsModeMinMax;
                            indRuleViolation = 1;
                            // In MinMax mode the upper limit is zone three's threshold and the
                            // lower limit is zone five's, each in ThresholdFormat with the
                            // temperature unit. Both Threshold values must be set, because Value
                            // is read without a check.
                            upperThresholdTemperature = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature;
                            lowerThresholdTemperature = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature;

                            IAlarmHandlingSensorZone alarmDelayZone = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);

                            // The alarm delay is zone three's allowed duration. It stays empty
                            // when that duration is null.
                            if (alarmDelayZone.AllowedDuration != null)
                            {
                                alarmDelay = StaticHelperMethods.FormatTimeSpan(alarmDelayZone.AllowedDuration.Value);
                            }

                            // With a humidity alarm sensor, the captions switch to the prefixed
                            // variants and humidity limits from that sensor's zones three and five
                            // are added. Without one, only the plain temperature captions are set.
                            if (alarmHandlingSensorHumid != null)
                            {
                                upperThresholdCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsUpperThresholdWithPrefix;
                                lowerThresholdCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsLowerThresholdWithPrefix;
                                upperThresholdHumidityCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsUpperThresholdHumidity;
                                lowerThresholdHumidityCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsLowerThresholdHumidity;
                                upperThresholdHumidity = alarmHandlingSensorHumid.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree).Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity;
                                lowerThresholdHumidity = alarmHandlingSensorHumid.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive).Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitRelativeHumidity;
                            }
                            else
                            {
                                upperThresholdCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsUpperThreshold;
                                lowerThresholdCaption = ResourceReportMapping.DeviceConfigurationAlarmConditionsLowerThreshold;
                            }
                        }

                        break;

                    case AlarmModeEnum.Zones:
                        {
                            ruleHandling = ResourceReportMapping.DeviceConfigurationAlarmConditionsModeZones;
                            indRuleViolation = 2;

                            // Coupling is shown as a yes or no caption.
                            zone3and5Coupled = alarmHandlingSensorTemp.CoupledZone3And5 == CoupledZone3And5Enum.Yes ? ResourceReportMapping.DeviceConfigurationAlarmConditionsZone3and5CoupledYes : ResourceReportMapping.DeviceConfigurationAlarmConditionsZone3and5CoupledNo;

                            // Zones zero, one, two, six and seven are optional and filled only
                            // when enabled. For an enabled zone, Threshold, AllowedDuration and
                            // ZoneMode must all have values, since Value is read without a check.
                            // A null AllowedViolations is shown as the unlimited caption.
                            IAlarmHandlingSensorZone zone0 = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero);

                            if (zone0.ZoneEnabled == ZoneEnabledEnum.Enabled)
                            {
                                temperatureLimitZ0 = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ0, zone0.Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature);
                                allowedTimeZ0 = StaticHelperMethods.FormatTimeSpan(zone0.AllowedDuration.Value);
                                eventModeZ0 = this.HandleReportLayoutZoneMode(zone0.ZoneMode.Value);
                                allowedViolationsZ0 = zone0.AllowedViolations != null ? zone0.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture) : ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolationsUnlimited;
                            }

                            IAlarmHandlingSensorZone zone1 = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne);

                            if (zone1.ZoneEnabled == ZoneEnabledEnum.Enabled)
                            {
                                temperatureLimitZ1 = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ1, zone1.Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature);
                                allowedTimeZ1 = StaticHelperMethods.FormatTimeSpan(zone1.AllowedDuration.Value);
                                eventModeZ1 = this.HandleReportLayoutZoneMode(zone1.ZoneMode.Value);
                                allowedViolationsZ1 = zone1.AllowedViolations != null ? zone1.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture) : ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolationsUnlimited;
                            }

                            IAlarmHandlingSensorZone zone2 = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo);

                            if (zone2.ZoneEnabled == ZoneEnabledEnum.Enabled)
                            {
                                temperatureLimitZ2 = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ2, zone2.Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature);
                                allowedTimeZ2 = StaticHelperMethods.FormatTimeSpan(zone2.AllowedDuration.Value);
                                eventModeZ2 = this.HandleReportLayoutZoneMode(zone2.ZoneMode.Value);
                                allowedViolationsZ2 = zone2.AllowedViolations != null ? zone2.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture) : ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolationsUnlimited;
                            }

                            // Zone three is always reported, whether enabled or not.
                            IAlarmHandlingSensorZone zone3 = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
                            String zone3Threshold = zone3.Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature;

                            temperatureLimitZ3 = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ3, zone3Threshold);
                            allowedTimeZ3 = StaticHelperMethods.FormatTimeSpan(zone3.AllowedDuration.Value);
                            eventModeZ3 = this.HandleReportLayoutZoneMode(zone3.ZoneMode.Value);
                            allowedViolationsZ3 = zone3.AllowedViolations != null ? zone3.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture) : ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolationsUnlimited;

                            // The variable zone4 holds ZoneFive, zone5 holds ZoneSix and zone6
                            // holds ZoneSeven; their texts fill the Z5, Z6 and Z7 fields.
                            IAlarmHandlingSensorZone zone4 = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
                            String zone4Threshold = zone4.Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature;

                            // The Z4 limit text has no zone of its own. It takes zone five's and
                            // zone three's thresholds, in that order, as its two placeholders.
                            temperatureLimitZ4 = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ4, zone4Threshold, zone3Threshold);

                            temperatureLimitZ5 = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ5, zone4Threshold);
                            allowedTimeZ5 = StaticHelperMethods.FormatTimeSpan(zone4.AllowedDuration.Value);
                            eventModeZ5 = this.HandleReportLayoutZoneMode(zone4.ZoneMode.Value);
                            allowedViolationsZ5 = zone4.AllowedViolations != null ? zone4.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture) : ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolationsUnlimited;

                            IAlarmHandlingSensorZone zone5 = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix);

                            if (zone5.ZoneEnabled == ZoneEnabledEnum.Enabled)
                            {
                                temperatureLimitZ6 = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ6, zone5.Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature);
                                allowedTimeZ6 = StaticHelperMethods.FormatTimeSpan(zone5.AllowedDuration.Value);
                                eventModeZ6 = this.HandleReportLayoutZoneMode(zone5.ZoneMode.Value);
                                allowedViolationsZ6 = zone5.AllowedViolations != null ? zone5.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture) : ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolationsUnlimited;
                            }

                            IAlarmHandlingSensorZone zone6 = alarmHandlingSensorTemp.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven);

                            if (zone6.ZoneEnabled == ZoneEnabledEnum.Enabled)
                            {
                                temperatureLimitZ7 = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationAlarmConditionsTemperatureZ7, zone6.Threshold.Value.ToString(ApplicationGlobals.ThresholdFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + temperature);
                                allowedTimeZ7 = StaticHelperMethods.FormatTimeSpan(zone6.AllowedDuration.Value);
                                eventModeZ7 = this.HandleReportLayoutZoneMode(zone6.ZoneMode.Value);
                                allowedViolationsZ7 = zone6.AllowedViolations != null ? zone6.AllowedViolations.Value.ToString(CultureInfo.CurrentCulture) : ResourceReportMapping.DeviceConfigurationAlarmConditionsAllowedViolationsUnlimited;
                            }
                        }

                        break;

                    // Off and Unknown only set the mode caption, so all threshold and zone fields
                    // stay empty.
                    case AlarmModeEnum.Off:
                        ruleHandling = ResourceReportMapping.DeviceConfigurationAlarmConditionsModeOff;
                        indRuleViolation = default(Int32);
                        break;
                    case AlarmModeEnum.Unknown:
                        ruleHandling = ResourceReportMapping.DeviceConfigurationAlarmConditionsModeUnknown;
                        indRuleViolation = default(Int32);
                        break;

                    default:
                        throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
                }
            }

            String inspectionRange = String.Empty;
            // Each of the following option switches turns a configuration enum into its caption
            // and throws on any value outside its cases.
            switch (dataPDFactual.Configuration.InspectionRange)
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
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            String pdfCustomizing = String.Empty;
            switch (dataPDFactual.Configuration.PDFCustomizing)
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
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            // Language codes are matched against the MappingSettings language constants. Any other
            // code is shown as stored instead of throwing.
            String language = String.Empty;
            switch (dataPDFactual.Configuration.Language)
            {
                case MappingSettings.DeviceProfileProperty_Language_German:
                    language = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageGerman;
                    break;
                case MappingSettings.DeviceProfileProperty_Language_English:
                    language = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageEnglish;
                    break;
                case MappingSettings.DeviceProfileProperty_Language_Spanish:
                    language = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageSpanish;
                    break;
                case MappingSettings.DeviceProfileProperty_Language_French:
                    language = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageFrench;
                    break;
                case MappingSettings.DeviceProfileProperty_Language_Italian:
                    language = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageItalian;
                    break;
                case MappingSettings.DeviceProfileProperty_Language_Dutch:
                    language = ResourceReportMapping.DeviceConfigurationPDFOptionsPDFLanguageDutch;
                    break;
                default:
                    language = dataPDFactual.Configuration.Language;
                    break;
            }

            String formatSettingsYAxisScaling = String.Empty;
            String yAxisScalingPresetUpperLimit = String.Empty;
            String yAxisScalingPresetLowerLimit = String.Empty;

            // Y axis scaling comes from the first temperature sensor only. Preset limits are shown
            // with the temperature unit. Without a temperature sensor, all three strings stay
            // empty.
            foreach (IConfigurationSensor configurationSensor in dataPDFactual.Configuration.ConfigurationSensorList)
            {
                if (configurationSensor.Property == PropertyEnum.Temperature)
                {
                    switch (configurationSensor.ZoomMode)
                    {
                        case ZoomModeEnum.Automatic:
                            formatSettingsYAxisScaling = ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingAutomatic;
                            break;

                        case ZoomModeEnum.Preset:
                            formatSettingsYAxisScaling = ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingPresetCaption;
                            yAxisScalingPresetUpperLimit = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingPresetUpperZoomLimit, configurationSensor.ZoomUpperLimit + ApplicationGlobals.Space + temperature);
                            yAxisScalingPresetLowerLimit = string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingPresetLowerZoomLimit, configurationSensor.ZoomLowerLimit + ApplicationGlobals.Space + temperature);
                            break;

                        case ZoomModeEnum.Unknown:
                            formatSettingsYAxisScaling = ResourceReportMapping.DeviceConfigurationPDFOptionsYAxisScalingUnknown;
                            break;

                        default:
                            throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
                    }
                    break;
                }
            }

            String formatSettingsTimeZone = String.Empty;

            TimeSpan timeSpanAdd1Hour = TimeSpan.Zero;

            // With daylight saving on, one hour is subtracted from the configured time zone before
            // formatting: a TimeZone of +2 hours is formatted from +1 hour, and the Add1Hour field
            // reads yes.
            if (dataPDFactual.Configuration.DaylightSaving)
            {
                timeSpanAdd1Hour = dataPDFactual.Configuration.TimeZone.Add(TimeSpan.FromHours(-1));
            }
            else
            {
                timeSpanAdd1Hour = dataPDFactual.Configuration.TimeZone;
            }

            formatSettingsTimeZone = String.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationFormatSettingsTimeZoneGMT, StaticHelperMethods.FormatTimeSpanForTimeZone(timeSpanAdd1Hour));

            String formatSettingsDateFormat = String.Empty;
            switch (dataPDFactual.Configuration.DateFormat)
            {
                case DateFormatEnum.DashYYYYMMDD:
                    formatSettingsDateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatDashYYYYMMDD;
                    break;

                case DateFormatEnum.PeriodDDMMMYYYY:
                    formatSettingsDateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatPeriodDDMMMYYYY;
                    break;

                case DateFormatEnum.PeriodDDMMYYYY:
                    formatSettingsDateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatPeriodDDMMYYYY;
                    break;

                case DateFormatEnum.SlashDDMMYYYY:
                    formatSettingsDateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatSlashDDMMYYYY;
                    break;

                case DateFormatEnum.SlashMMDDYYYY:
                    formatSettingsDateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatSlashMMDDYYYY;
                    break;

                case DateFormatEnum.SlashMMMDDYYYY:
                    formatSettingsDateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatSlashMMMDDYYYY;
                    break;

                case DateFormatEnum.Unknown:
                    formatSettingsDateFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsDateFormatUnknown;
                    break;

                default:
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            String formatSettingsTimeFormat = String.Empty;
            switch (dataPDFactual.Configuration.TimeFormat)
            {
                case TimeFormatEnum.Hours12:
                    formatSettingsTimeFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsTimeFormat12;
                    break;

                case TimeFormatEnum.Hours24:
                    formatSettingsTimeFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsTimeFormat24;
                    break;

                case TimeFormatEnum.Unknown:
                    formatSettingsTimeFormat = ResourceReportMapping.DeviceConfigurationFormatSettingsTimeFormatUnknown;
                    break;

                default:
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            String formatSettingsDecimalSeparator = String.Empty;
            switch (dataPDFactual.Configuration.DecimalSeparator)
            {
                case DecimalSeparatorEnum.Comma:
                    formatSettingsDecimalSeparator = ResourceReportMapping.DeviceConfigurationFormatSettingsDecimalSeparatorComma;
                    break;

                case DecimalSeparatorEnum.Point:
                    formatSettingsDecimalSeparator = ResourceReportMapping.DeviceConfigurationFormatSettingsDecimalSeparatorPoint;
                    break;

                case DecimalSeparatorEnum.Unknown:
                    formatSettingsDecimalSeparator = ResourceReportMapping.DeviceConfigurationFormatSettingsDecimalSeparatorUnknown;
                    break;

                default:
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            String handlingOptionsButtonMode = String.Empty;
            switch (dataPDFactual.Configuration.ButtonMode)
            {
                case ButtonModeEnum.Disabled:
                    handlingOptionsButtonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeDisabled;
                    break;

                case ButtonModeEnum.FullFunctionality:
                    handlingOptionsButtonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeFullFunctionality;
                    break;

                case ButtonModeEnum.StatisticsOnly:
                    handlingOptionsButtonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeStatisticsOnly;
                    break;

                case ButtonModeEnum.TransitArrivedNoStatistics:
                    handlingOptionsButtonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeTransitArrivedNoStatistics;
                    break;

                case ButtonModeEnum.TransitArrivedOnce:
                    handlingOptionsButtonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeTransitArrivedOnce;
                    break;

                case ButtonModeEnum.TransitArrivedOnceNoStatistics:
                    handlingOptionsButtonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeTransitArrivedOnceNoStatistics;
                    break;

                case ButtonModeEnum.Unknown:
                    handlingOptionsButtonMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsButtonModeUnknown;
                    break;

                default:
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            String handlingOptionsDisplayMode = String.Empty;
            switch (dataPDFactual.Configuration.DisplayMode)
            {
                case DisplayModeEnum.DontShowValue:
                    handlingOptionsDisplayMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayModeDontShowValue;
                    break;

                case DisplayModeEnum.DontShowValueInArrived:
                    handlingOptionsDisplayMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayModeDontShowValueInArrived;
                    break;

                case DisplayModeEnum.ShowValue:
                    handlingOptionsDisplayMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayModeShowValue;
                    break;

                case DisplayModeEnum.Unknown:
                    handlingOptionsDisplayMode = ResourceReportMapping.DeviceConfigurationHandlingOptionsDisplayModeUnknown;
                    break;

                default:
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            String handlingOptionsShowProfileIDonLCD = String.Empty;

            // ShowProfileIdOnLCD is nullable. A null value leaves the field empty instead of
            // throwing.
            if (dataPDFactual.Configuration.ShowProfileIdOnLCD != null)
            {
                switch ((ShowProfileIdonLCDEnum)dataPDFactual.Configuration.ShowProfileIdOnLCD)
                {
                    case ShowProfileIdonLCDEnum.Yes:
                        handlingOptionsShowProfileIDonLCD = ResourceReportMapping.DeviceConfigurationHandlingOptionsShowProfileIDonLCDYes;
                        break;

                    case ShowProfileIdonLCDEnum.No:
                        handlingOptionsShowProfileIDonLCD = ResourceReportMapping.DeviceConfigurationHandlingOptionsShowProfileIDonLCDNo;
                        break;

                    case ShowProfileIdonLCDEnum.Unknown:
                        handlingOptionsShowProfileIDonLCD = ResourceReportMapping.DeviceConfigurationHandlingOptionsShowProfileIDonLCDUnknown;
                        break;

                    default:
                        throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
                }
            }

            String handlingOptionsStartDelay = String.Empty;
            String handlingOptionsTransitDelay = String.Empty;

            Boolean isStartTransitDelayActiv = false;

            // isStartTransitDelayActiv is true for Both, Start and Transit, and false for None and
            // Unknown.
            switch (dataPDFactual.Configuration.StartDelayMode)
            {
                case StartDelayModeEnum.Both:
                    isStartTransitDelayActiv = true;
                    handlingOptionsStartDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayYes;
                    handlingOptionsTransitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelayYes;
                    break;

                case StartDelayModeEnum.None:
                    handlingOptionsStartDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayNo;
                    handlingOptionsTransitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelayNo;
                    break;

                case StartDelayModeEnum.Start:
                    isStartTransitDelayActiv = true;
                    handlingOptionsStartDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayYes;
                    handlingOptionsTransitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelayNo;
                    break;

                case StartDelayModeEnum.Transit:
                    isStartTransitDelayActiv = true;
                    handlingOptionsStartDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayNo;
                    handlingOptionsTransitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsTransitDelayYes;
                    break;

                // Unknown uses the start delay unknown caption for both fields.
                case StartDelayModeEnum.Unknown:
                    handlingOptionsStartDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayUnknown;
                    handlingOptionsTransitDelay = ResourceReportMapping.DeviceConfigurationHandlingOptionsStartDelayUnknown;
                    break;

                default:
                    throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
            }

            // The delay time is always formatted, whatever the delay mode.
            String handlingOptionsDelayTime = StaticHelperMethods.FormatTimeSpan(dataPDFactual.Configuration.StartDelay);

            // Arguments must follow the parameter order of AddDeviceConfigurationRow. The logger
            // id uses the two digit format, and the battery shows its remaining days in the one
            // digit format. The log interval text combines the interval in minutes with the
            // logging duration computed from the interval, the family code and the sensor count.
            dataSetReportMapping.DeviceConfiguration.AddDeviceConfigurationRow(
                dataSetReportMapping.Project.FindByName(this.model.ProjectName),
                dataPDFactual.Description.ProfileChecksum,
                dataPDFactual.Description.ProfileID,
                dataPDFactual.Device.LoggerType,
                dataPDFactual.Device.LoggerID.ToString(ApplicationGlobals.CultureInvariantNumber2DigitsFormat, CultureInfo.CurrentCulture),
                dataPDFactual.Configuration.LastConfigurationBy + ApplicationGlobals.Space + dataPDFactual.Configuration.LastConfigurationTime.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                currentState,
                dataPDFactual.Device.RemainingBattery.TotalDays.ToString(ApplicationGlobals.CultureInvariantNumber1DigitsFormat, CultureInfo.CurrentCulture) + ApplicationGlobals.Space + ResourceApplication.UnitDay,
                dataPDFactual.Device.FactoryInitialization.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture),
                dataPDFactual.Description.ReportTitle,
                isVLog,
                dataPDFactual.Description.InfoLines[0],
                dataPDFactual.Description.InfoLines[1],
                dataPDFactual.Description.InfoLines[2],
                dataPDFactual.Description.InfoLines[3],
                dataPDFactual.Description.InfoLines[4],
                dataPDFactual.Description.InfoLines[5],
                dataPDFactual.Description.InfoLines[6],
                dataPDFactual.Description.InfoLines[7],
                line1,
                line2,
                line3,
                line4,
                line5,
                line6,
                line7,
                line8,
                hiddenLine1,
                hiddenLine2,
                dataPDFactual.Description.FileName,
                string.Format(CultureInfo.CurrentCulture, ResourceReportMapping.DeviceConfigurationLoggingLogIntervalDurationValue, dataPDFactual.Configuration.LogInterval.TotalMinutes, ResourceApplication.UnitMinute, StaticHelperMethods.LiberoLoggingDurationFromLogInterval(dataPDFactual.Configuration.LogInterval, dataPDFactual.Device.LoggerFamilyCode, dataPDFactual.Configuration.ConfigurationSensorList.Count)),
                
                //LogMode
                logMode,
                
                //MKTActivationEnergy
                mktActivationEnergy,
                
                //StartMode
                startMode,
                
                //InitialTransitState
                initialTransitState,
                
                //AlarmMode
                ruleHandling,
                
                // indRuleViolation
                indRuleViolation,
                
                //Zone3and5Coupled
                zone3and5Coupled,
                
                //TemperatureLimitZ0 - Z7
                temperatureLimitZ0,
                temperatureLimitZ1,
                temperatureLimitZ2,
                temperatureLimitZ3,
                temperatureLimitZ4,
                temperatureLimitZ5,
                temperatureLimitZ6,
                temperatureLimitZ7,
                
                //AllowedTimeZ0 - Z7
                allowedTimeZ0,
                allowedTimeZ1,
                allowedTimeZ2,
                allowedTimeZ3,
                allowedTimeZ4,
                allowedTimeZ5,
                allowedTimeZ6,
                allowedTimeZ7,
                
                //EventModeZ0 - Z7
                eventModeZ0,
                eventModeZ1,
                eventModeZ2,
                eventModeZ3,
                eventModeZ5,
                eventModeZ6,
                eventModeZ7,
                
                //AllowedViolationsZ0 - Z7
                allowedViolationsZ0,
                allowedViolationsZ1,
                allowedViolationsZ2,
                allowedViolationsZ3,
                allowedViolationsZ5,
                allowedViolationsZ6,
                allowedViolationsZ7,
                
                //MinMax thresholds
                upperThresholdCaption,
                lowerThresholdCaption,
                upperThresholdTemperature,
                lowerThresholdTemperature,
                alarmDelay,
                upperThresholdHumidityCaption,
                lowerThresholdHumidityCaption,
                upperThresholdHumidity,
                lowerThresholdHumidity,
                
                //PDFOptionsInspectionRange
                inspectionRange,
                
                //PDFOptionsPDFCustomizing
                pdfCustomizing,
                
                //PDFCustomizingLanguage
                language,
                
                //YAxisScaling
                formatSettingsYAxisScaling,
                
                //PresetUpperZoomLimit
                yAxisScalingPresetUpperLimit,
                
                //PresetLowerZoomLimit
                yAxisScalingPresetLowerLimit,
                
                //FormatSettingsTimeZone
                formatSettingsTimeZone,
                
                // Add 1 Hour
                dataPDFactual.Configuration.DaylightSaving ? ResourceReportMapping.DeviceConfigurationFormatSettingsAdd1HourYes : ResourceReportMapping.DeviceConfigurationFormatSettingsAdd1HourNo,
                
                //FormatSettingsDateFormat
                formatSettingsDateFormat,
                
                //FormatSettingsTimeFormat
                formatSettingsTimeFormat,
                
                // TemperatureUnit
                temperature,
                
                // DecimalSeparator
                formatSettingsDecimalSeparator,
                
                // ButtonMode
                handlingOptionsButtonMode,
                
                //DisplayMode
                handlingOptionsDisplayMode,
                
                // ShowProfileDOnLCD
                handlingOptionsShowProfileIDonLCD,
                
                // StartDelay
                handlingOptionsStartDelay,
                
                // TransitDelayActive
                handlingOptionsTransitDelay,
                
                // DelayTime
                handlingOptionsDelayTime,
                
                //Boolean StartTransitDelayActiv
                isStartTransitDelayActiv);
        }
    }

    /// <summary>
    /// Maps a zone's event mode to its caption and is used for every reported zone. Values other
    /// than Single, Cumulative and Unknown throw InvalidOperationException.
    /// </summary>
    private String HandleReportLayoutZoneMode(ZoneModeEnum zoneMode)
    {
        String mode = String.Empty;

        switch (zoneMode)
        {
            case ZoneModeEnum.Single:
                mode = ResourceReportMapping.DeviceConfigurationAlarmConditionsEventModeSingle;
                break;
            case ZoneModeEnum.Cumulative:
                mode = ResourceReportMapping.DeviceConfigurationAlarmConditionsEventModeCumulative;
                break;
            case ZoneModeEnum.Unknown:
                mode = ResourceReportMapping.DeviceConfigurationAlarmConditionsEventModeUnknown;
                break;

            default:
                throw new InvalidOperationException(ResourceApplication.ExceptionEnumOutOfRange);
        }

        return mode;
    }

    /// <summary>
    /// Opens the attachments main chapter when the TableOfContentContainsPrinted setting is true.
    /// Writes one Attachment row when the AttachmentsOveralAverTempValue setting differs from an
    /// empty string. Because this step runs last, the attachments chapter gets the highest main
    /// number.
    /// </summary>
    private void HandleReportLayoutAttachment(Report.DataSetReportMapping dataSetReportMapping)
    {
        if ((Boolean)this.model.ReportSettingsMappingReadonly[MappingSettings.TableOfContentContainsPrinted])
        {
            this.HandleReportLayoutAddXmlWriterWriteAllAndTableOfContent(true, MappingSettings.AttachmentsSection, ResourceReportMapping.AttachmentsSectionCaption, dataSetReportMapping);
        }

        if ((String)this.model.ReportSettingsMappingReadonly[MappingSettings.AttachmentsOveralAverTempValue] != String.Empty)
        {
            // The row stores the setting's text as it is.
            dataSetReportMapping.Attachment.AddAttachmentRow(dataSetReportMapping.Project.FindByName(this.model.ProjectName), (String)this.model.ReportSettingsMappingReadonly[MappingSettings.AttachmentsOveralAverTempValue]);
        }
    }
}
