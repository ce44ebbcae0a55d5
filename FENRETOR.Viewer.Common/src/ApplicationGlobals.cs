/*
 * Holds application-wide constants and mutable static defaults: product metadata, internal zoom
 * names, limits, file endings, XML schema versions, error-log settings, date and number format
 * strings, report layout sizes, hidden grid column names and mutex names. Fields built from other
 * values, such as the settings and error-log paths and the combined date-time format, are computed
 * once when the class is first initialized. Later changes to their sources do not update them.
 * Fields without const are public and writable, so any code can change them at run time.
 */
using System;
using System.Globalization;

namespace FENRETOR.Viewer.Common
{
    public static class ApplicationGlobals
    {
        /// <summary> 
        /// Viewer Version Format "YYYY.M.R", DO NOT USE 0 in "M" AND "R" (use for example 99 instead)!!!!! 
        /// </summary> 
        public const String AssemblyVersion = "2014.7.1.0";
        /// <summary>
        /// Const strings are copied into the assemblies that use them, so changing a value here
        /// requires those assemblies to be rebuilt before they see it.
        /// </summary>
        public const String CopyrightInformation = "Copyright © FENRETOR AG. All Rights Reserved.";
        public const String CompanyInformation = "FENRETOR";
        public const String ProductInformation = "fenretorVIEWER";
        public const String AssemblyDescription = "www.fenretor.example";
        public const String HelpFilename = "fenretorVIEWER Help.chm";

        public const String ZoomNameUnsaved = "UNSAVED_INTERNAL_NAME";
        public const String ZoomNameAllDataAndThresholds = "ALLDATAANDTHRESHOLDS_INTERNAL_NAME";
        /// <summary>
        /// These two names are aliases, so comparing a zoom name against either member of each pair
        /// matches the same stored string.
        /// </summary>
        public const String ZoomNameAllData = ZoomNameAllDataAndThresholds;
        public const String ZoomNameCurrentChart = ZoomNameUnsaved;
        public const ushort MaxCharViewName = 35; 

        public static int MaxFilesInMemory = 100;
        public static int MaxSavedZoom = 50;
        public static int MaxFilesForJoin = 16;
        public static int ViewTableNumberElementsUserWarnedWhenSelected = 50000;
        public static int ManualIDOffset = 1000;

        /// <summary>
        /// Yields the two-letter ISO code of the neutral English culture, "en", rather than the
        /// current thread culture.
        /// </summary>
        public static String DefaultCulture = new CultureInfo("en").TwoLetterISOLanguageName;

        public static String CurrentApplicationSettingsXMLVersion = "1.1";
        /// <summary>
        /// Path.Combine joins whatever Location.UserAppDataPath returns during static
        /// initialization with "Settings.xml", and the result stays fixed afterwards.
        /// </summary>
        public static String ApplicatinSettingsFile = System.IO.Path.Combine(Location.UserAppDataPath, "Settings.xml");

        /// <summary>
        /// Endings are stored without a leading dot.
        /// </summary>
        public static String ViewerProjectFileEnding = "fenretorVIP";
        public static String CurrentProjectXMLVersion = "1.0";
        public static int RecentProject_MaxItemsToDisplay = 10;

        public static String ViewerReportTemplateFileEnding = "fenretorVRT";

        public static String CurrentReportTemplateStandardXMLVersion = "1.0";
        public static String CurrentReportTemplateAssessmentXMLVersion = "1.0";
        public static String CurrentReportTemplateMappingXMLVersion = "1.0";

        public static String LiberoManagerPackageFileEnding = "fenretorLMP";
        public static String LiberoManagerViewerExportPackageFileEnding = "fenretorVAP";

        public static String ErrorLogFilePath = System.IO.Path.Combine(Location.UserAppDataPath, "ErrorLog");
        public static String ErrorLogFilePathEnding = "fenretorErrorLog";
        /// <summary>
        /// Computes 1024 * 1024 + 1 = 1,048,577 bytes, one byte more than 1 MiB, in int arithmetic
        /// before it is widened to long.
        /// </summary>
        public static long ErrorLogFileMaxFileSize = 1024 * 1024 + 1;
        public static int ErrorLogFileMaxFileNumber = 10;

        public static String DateFormat = "dd.MMM.yyyy";
        public static String TimeFormat = "HH:mm:ss";
        /// <summary>
        /// Static initializers run in declaration order, so DateFormat and TimeFormat must stay
        /// above this line. The result is "dd.MMM.yyyy HH:mm:ss". If either source were declared
        /// later, it would still be null here and would add nothing to the result.
        /// </summary>
        public static String DateAndTimeFormat = DateFormat + " " + TimeFormat;

        /// <summary>
        /// These are custom .NET numeric format strings. "0.0" rounds to one decimal, so 3.14
        /// becomes "3.1". "000000000" pads integers to nine digits, so 42 becomes "000000042".
        /// </summary>
        public static String ThresholdFormat = "0.0";
        public static String RegularDecimalFormat = "0";
        public static String CultureInvariantNumber1DigitsFormat = "0.0";
        public static String CultureInvariantNumber2DigitsFormat = "0.00";
        public static String CultureInvariantNumber7DigitsFormat = "0.0000000";
        public static String CultureInvariantNumber9DigitsFormat = "000000000";
        public static String Space = " ";
        public static String SpaceMinusSpace = " - ";
        public static String SpaceBracketClose = " )";
        public static String RTFPropertyTrenner = " (";
        public static String OverviewDateTimetSeperator = " - ";
        public static String Dot = ".";
        public static String Tab = "\t";
        public static String TabTab = "\t\t";

        public static double ReportStandardWidthCalculation = 0.84;
        public static int ReportLogoMaxWidth = 400;
        public static int ReportLogoMaxHeight = 200;
        public static int ReportStandardChartWith = 255;
        public static int ReportStandardChartHight = 95;

        public static int ReportAssessmentChartWith = 174;
        public static int ReportAssessmentChartHightMinimumA4 = 86;
        /// <summary>
        /// This value is the height difference between the A4 and Letter versions of the assessment
        /// chart, applied on top of the A4 minimum above.
        /// </summary>
        public static int ReportAssessmentChartHightDifferenceA4Letter = 18;
        public static int ReportAssessmentChartHightDetailSectionTemperatureOff = 20;
        public static int ReportAssessmentChartHightDetailSectionTemperatureZones = 32;
        public static int ReportAssessmentChartHightDetailSectionTemperatureThresholds = 20;
        public static int ReportAssessmentChartHightDetailSectionTemperatureThresholdsWithHumidity = 22;
        public static int ReportAssessmentChartHightDetailSectionMKTAndDurationTitleAndSpaceAtEnd = 5;
        public static int ReportAssessmentChartHightDetailSectionMKT = 6;
        public static int ReportAssessmentChartHightDetailSectionMaximumDuration = 3;
        public static int ReportAssessmentChartHightDetailSectionSourceFile = 50;
        public static int ReportAssessmentChartHightDetailSectionSourceFileJoinTitle = 9;
        public static int ReportAssessmentChartHightDetailSectionStatisticsMinimalGraphicHeight = 79;
        public static int ReportAssessmentChartHightDetailSectionHumidityStatistic = 6;
        public static int ReportAssessmentChartHightDetailSectionAssessmentDecision = 17;
        public static int ReportAssessmentChartHightDetailSectionAproval = 19;

        public static int ReportMappingChartWith = 255;
        public static int ReportMappingChartHight = 95;

        /// <summary>
        /// Two resolutions are defined: one for chart screenshots placed in reports and one for
        /// standard report charts.
        /// </summary>
        public static int ResolutionReportChartScreenshot = 200;
        public static int ResolutionReportChartStandard = 96;

        /// <summary>
        /// Lists 13 grid column names. Both the field and the array elements can be changed by any
        /// caller.
        /// </summary>
        public static String[] HiddenColumnsArray = { 
            "colSetST",
            "colSetET",
            "colHighlightButton",
            "colColor",
            "colUp",
            "colDown",
            "colMove",
            "colLeftCursorValueDateTime",
            "colLeftCursorValue",
            "colLeftCursorTransit",
            "colRightCursorValueDateTime",
            "colRightCursorValue",
            "colRightCursorTransit"
        };
		
        public static int MaxRetry = 10;
		/// <summary>
		/// The "Local\" prefix places the named mutex in the current Windows session's namespace.
		/// Client and server use separate names so that each role has its own mutex.
		/// </summary>
		public static String MutexNameClient = "Local\\ClientFenretorViewer";
        public static String MutexNameServer = "Local\\ServerFenretorViewer";
		public static String DummyFileName = "Dummy Filename - Show Window"; //used if the viewer is open but does not show the window!
    }
}
