/*
 * Holds the viewer's user settings as one shared object, reads them from and writes them to an XML
 * settings file, and notifies listeners when certain display settings change. The static instance
 * field is filled by LoadFromFile when the class is first used. LoadFromFile starts from the
 * constructor defaults and first reads only the version element. It deserializes the whole file
 * only when the file's major version equals the current one and its minor version is not newer.
 * SaveToFile stamps the current version and writes the public read/write properties not marked
 * XmlIgnore, plus the recent-files list. Several colors, the CSV encoding and the report logo
 * reach the file through companion string, string-array or byte-array properties, and many display
 * setters call OnApplicationSettingsProfileChanged so subscribers can react.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Default ApplicationSettings
    /// </summary>
    [Serializable]
    public sealed class ApplicationSettingsProfile : IDisposable
    {
        /// <summary>
        /// The attribute targets the compiler-generated backing field of this field-like event.
        /// Binary serialization of the [Serializable] profile therefore skips the subscriber list.
        /// XmlSerializer does not write events at all, so the XML file never contains handlers.
        /// </summary>
        [field: NonSerialized]
        public event ApplicationSettingsProfileChangedEventHandler ApplicationSettingsProfileChanged;

        /// <summary>
        /// Each handler receives the profile as sender and event args built from an
        /// Applicationsettingsprofilchangedtype value. That value names the setting that changed,
        /// so one handler can react only to the kinds it cares about.
        /// </summary>
        public delegate void ApplicationSettingsProfileChangedEventHandler(object sender, ApplicationSettingsProfileChangedEventArgs args);

        /// <summary>
        /// ApplicationSettingsProfile instance
        /// </summary>
        private static readonly ApplicationSettingsProfile instance = LoadFromFile();

        /// <summary>
        /// Kept as a "major.minor" string because LoadFromFile splits it on '.' and parses parts 0
        /// and 1 as integers. SaveToFile overwrites it with
        /// ApplicationGlobals.CurrentApplicationSettingsXMLVersion before writing, so a value read
        /// from an older file does not survive the next save.
        /// </summary>
        private string applicationSettingsXMLVersion;

        /// <summary>
        /// Standard Language
        /// </summary>
        private string language;

        /// <summary>
        /// Windowstate of the first startet window.
        /// </summary>
        private FormWindowState windowState;

        /// <summary>
        /// Size of the first window.
        /// For the first startet application ist will be set to default automatically.
        /// </summary>
        private System.Drawing.Size windowSize;

        /// <summary>
        /// Location of the window.
        /// For the first startet application ist will be set to default automatically.
        /// </summary>
        private Point windowLoc;

        /// <summary>
        /// Currently selected paper size
        /// </summary>
        private PaperSize paperSize;

        /// <summary>
        /// Indicates if a curve should show intersections for missing values
        /// </summary>
        private CaseMissingValues caseMissingValues;

        /// <summary>
        /// Indicates if a curve should show intersections for missing periods
        /// </summary>
        private CaseMissingPeriods caseMissingPeriods;

        /// <summary>
        /// Enable the global Activationenergie
        /// </summary>
        private bool enableGlobalActivationEnergy;

        /// <summary>
        /// If enableGlobalActivationEnergy = True so this value is valid. Otherwise ... the individual value is valid.
        /// </summary>
        private uint globalSettingActivationEnergy;

        /// <summary>
        /// Used encoding to import .csv files
        /// </summary>
        private string stringCsvImportEncoding;

        /// <summary>
        /// Stores the recently used files
        /// </summary>
        private List<string> recentProject;

        /// <summary>
        /// shade zones from/to on the table in view mode
        /// </summary>
        private bool viewTableShowZoneColors;

        /// <summary>
        /// Show the memo entries in:
        /// 1) none
        /// 2) graph only
        /// 3) graph and table
        /// </summary>
        private ShowMemoType showMemoType;

        /// <summary>
        /// col1: user - col2: password
        /// </summary>
        private SerializableDictionary<string, string> userPasswordDic;

        /// <summary>
        /// List of the file colums which are hidden in the file mode.
        /// </summary>
        private SerializableDictionary<string, bool> viewFileHiddenColumns;

        /// <summary>
        /// List of the legend colums which are hidden in the view mode.
        /// </summary>
        private SerializableDictionary<string, bool> viewLegendHiddenColumns;

        /// <summary>
        /// short=column index
        /// string=column name
        /// </summary>
        private SerializableDictionary<int, string> viewFileColumnOrder;

        /// <summary>
        /// Legend counterpart of viewFileColumnOrder: the int key is a column index and the value a
        /// column name. The constructor leaves it empty, and its setter replaces the whole
        /// dictionary without raising a change event.
        /// </summary>
        private SerializableDictionary<int, string> viewLegendColumnOrder;

        /// <summary>
        /// Serialized list of column-width
        /// </summary>
        private SerializableDictionary<string, int> viewLegendColumnsWidth;

        /// <summary>
        /// List of names of the fields
        /// </summary>
        private SerializableDictionary<FieldNamesIndex, string> fieldNames;

        /// <summary>
        /// If the values are colored (by exceeding the threshold) the showValueFlags are shown.
        /// Default = true
        /// </summary>
        private bool viewTableShowValueFlags;

        /// <summary>
        /// If this value is true the units of measurement are displayed in: View table, Chart, Report
        /// </summary>
        private bool viewTableShowUnit;

        /// <summary>
        /// Backing field for ShowLastTransitArrived. It defaults to false, is saved in the file,
        /// and its setter raises the change event only when the value actually changes.
        /// </summary>
        private bool showLastTransitArrived;

        /// <summary>
        /// Cross hair colors
        /// </summary>
        private Color crossHairColor;

        /// <summary>
        /// Array that holds the colors used for new curves in a chart (main area)
        /// </summary>
        private Color[] defaultChartColors;

        /// <summary>
        /// Index of the default chart color to be used next. Used by GetNextChartColor () and reset with ResetDefaultColorIndex().
        /// </summary>
        private int defaultColorIndex;

        /// <summary>
        /// The color of the background of the chart in view mode
        /// </summary>
        private Color chartBackColorView;

        /// <summary>
        /// The color of the background of the chart for report mode
        /// </summary>
        private Color chartBackColorReport;

        /// <summary>
        /// The color of the left cursors
        /// </summary>
        private Color cursorLeftColor;

        /// <summary>
        /// The color of the right cursors
        /// </summary>
        private Color cursorRightColor;

        /// <summary>
        /// Color of the status bar if no mouse button is pressed
        /// </summary>
        private Color statusBarColorDefault;

        /// <summary>
        /// Color of the status bar if mouse button 1 is pressed
        /// </summary>
        private Color statusBarColorInteraction;

        /// <summary>
        /// Colors for different alarm zones for humidity
        /// </summary>
        private Color[] alarmZoneColorHumidity;

        /// <summary>
        /// Colors for different alarm zones
        /// </summary>
        private Color[] alarmZoneColors;

        /// <summary>
        /// Controls alarm zõne filling and visibility
        /// </summary>
        private ShowAlarmZonesEnum showAlarmZones;

        /// <summary>
        /// Represents the used encoding to import .csv files
        /// </summary>
        private Encoding csvImportEncoding;

        /// <summary>
        /// Text to be displayed at the chart's left y axis (when only one alarm zone is defined)
        /// </summary>
        private String chartYAxisLabel;

        /// <summary>
        /// Backing field for ChartXAxisGridMode. Its property is XmlIgnore, so the value is never
        /// saved and each profile starts with the constructor default, Automatically.
        /// </summary>
        private ChartXAxisGridModeEnum chartXAxisGridMode;

        /// <summary>
        /// Backing field for ChartXAxisTimeUnit. Unlike the grid mode, its property is not
        /// XmlIgnore, so the chosen unit is written to and restored from the settings file.
        /// </summary>
        private ChartXAxisTimeUnitEnum chartXAxisTimeUnit;

        /// <summary>
        /// Celsius or Fahrenheit
        /// </summary>
        private TemperatureUnitEnum currentTemperatureUnit;

        /// <summary>
        /// Numeric format string "0.0", which gives one decimal place: 21.46 formats as 21.5 (the
        /// decimal separator follows the formatting culture). It is exposed only through a get-only
        /// XmlIgnore property, so it always keeps the constructor value.
        /// </summary>
        private string formatTemperature;

        /// <summary>
        /// The same one-decimal "0.0" format as the temperature, fixed at construction and never
        /// saved.
        /// </summary>
        private string formatRelativeHumidity;

        /// <summary>
        /// Backing field for MakeTransitLineThick. It defaults to false, is saved in the file, and
        /// its setter raises the change event only on a real change.
        /// </summary>
        private bool makeTransitLineThick;

        /// <summary>
        /// Width of a thick line in view/chart mode, where: 1 .. max.
        /// </summary>
        private int thickLineWidthView;

        /// <summary>
        /// Width of a thick line in report/printing mode, where: 1 .. max.
        /// </summary>
        private int thickLineWidthReport;

        /// <summary>
        /// Width of a thin line in view/chart mode, where: 1 .. max.
        /// </summary>
        private int thinLineWidthView;

        /// <summary>
        /// Fixed at 350 in the constructor and exposed through a get-only XmlIgnore property, so
        /// the file can neither store nor change it.
        /// </summary>
        private int maxCharInMarkerComment;

        /// <summary>
        /// Also 350, and read-only and unsaved in the same way as maxCharInMarkerComment.
        /// </summary>
        private int maxCharInMemoEntry;

        /// <summary>
        /// The profile owns this bitmap: Dispose releases it. It reaches the XML file only as bytes
        /// through PictureByteArray, because the ReportLogo property itself is XmlIgnore.
        /// </summary>
        private Bitmap reportLogo;

        /// <summary>
        /// Set once to 8.3144 / 1000 = 0.0083144 and exposed read-only. Its property is XmlIgnore,
        /// so a settings file cannot alter it.
        /// </summary>
        private double mKTUniversalGasConstant;

        /// <summary>
        /// Prevents a default instance of the <see cref="ApplicationSettingsProfile"/> class from being created.
        /// </summary>
        ApplicationSettingsProfile()
        {
            // This constructor is the only one, so every profile the class creates starts from
            // these values. That covers the fallback profiles in LoadFromFile, GetNewInstance and
            // the object XmlSerializer fills during loading. Settings missing from a file
            // therefore keep the values assigned here.
            applicationSettingsXMLVersion = ApplicationGlobals.CurrentApplicationSettingsXMLVersion;
            // Both the version and the language defaults come from ApplicationGlobals, so a fresh
            // profile always carries the current file-layout version.
            language = ApplicationGlobals.DefaultCulture;

            paperSize = PaperSize.A4;

            // Defaults for the handling of missing values and missing periods. These enum values
            // are saved through their plain read/write properties and raise no change event when
            // set.
            caseMissingValues = CaseMissingValues.IgnoreMissingValues;
            caseMissingPeriods = CaseMissingPeriods.ShowManualEntries;

            // The capacity of 10 only pre-sizes the list. How many entries are kept is decided in
            // AddProjectToRecentProjectList by ApplicationGlobals.RecentProject_MaxItemsToDisplay.
            recentProject = new List<string>(10);

            // The status bar colors have getters only and are XmlIgnore, so these two values stay
            // for the life of the profile.
            statusBarColorDefault = Color.White;
            statusBarColorInteraction = Color.LightYellow;

            enableGlobalActivationEnergy = false;
            // Default for the MKTActivationEnergy property. The field is a uint, so negative
            // values cannot be stored.
            globalSettingActivationEnergy = 83;

            // Both format strings are fixed here; their properties have no setters and are not
            // saved.
            this.formatTemperature = @"0.0";
            this.formatRelativeHumidity = @"0.0";

            makeTransitLineThick = false;

            thinLineWidthView = 1;

            thickLineWidthView = 3;
            thickLineWidthReport = 3;

            viewTableShowValueFlags = true;
            viewTableShowUnit = true;

            showLastTransitArrived = false;

            // Both text limits are set here and cannot be changed through the properties or the
            // settings file.
            maxCharInMarkerComment = 350;
            maxCharInMemoEntry = 350;

            // Starts with no user/password pairs. The public setter replaces the whole dictionary,
            // and the class stores the pairs exactly as given.
            userPasswordDic = new SerializableDictionary<string, string>();

            #region file columns
            // Every listed file-grid column starts hidden (value true). This list has 62 keys: the
            // 60 keys of the legend list below plus colPath and colAlarmState. The key strings
            // must match the column names that other code looks up, so renaming one here changes
            // which entry a lookup finds.
            viewFileHiddenColumns = new SerializableDictionary<string, bool>();
            viewFileHiddenColumns.Add("colPath", true);
            viewFileHiddenColumns.Add("colAlarmState", true);
            viewFileHiddenColumns.Add("colReportTitle", true);
            viewFileHiddenColumns.Add("colReportFileName", true);
            viewFileHiddenColumns.Add("colInfoLine1", true);
            viewFileHiddenColumns.Add("colInfoLine2", true);
            viewFileHiddenColumns.Add("colInfoLine3", true);
            viewFileHiddenColumns.Add("colInfoLine4", true);
            viewFileHiddenColumns.Add("colInfoLine5", true);
            viewFileHiddenColumns.Add("colInfoLine6", true);
            viewFileHiddenColumns.Add("colInfoLine7", true);
            viewFileHiddenColumns.Add("colInfoLine8", true);
            viewFileHiddenColumns.Add("colInfoField1", true);
            viewFileHiddenColumns.Add("colInfoField2", true);
            viewFileHiddenColumns.Add("colInfoField3", true);
            viewFileHiddenColumns.Add("colInfoField4", true);
            viewFileHiddenColumns.Add("colInfoField5", true);
            viewFileHiddenColumns.Add("colInfoField6", true);
            viewFileHiddenColumns.Add("colInfoField7", true);
            viewFileHiddenColumns.Add("colInfoField8", true);
            viewFileHiddenColumns.Add("colHiddenInfoLine1", true);
            viewFileHiddenColumns.Add("colHiddenInfoLine2", true);
            viewFileHiddenColumns.Add("colLmReportTitle", true);
            viewFileHiddenColumns.Add("colLmReportFileName", true);
            viewFileHiddenColumns.Add("colLmInfoLine1", true);
            viewFileHiddenColumns.Add("colLmInfoLine2", true);
            viewFileHiddenColumns.Add("colLmInfoLine3", true);
            viewFileHiddenColumns.Add("colLmInfoLine4", true);
            viewFileHiddenColumns.Add("colLmInfoLine5", true);
            viewFileHiddenColumns.Add("colLmInfoLine6", true);
            viewFileHiddenColumns.Add("colLmInfoLine7", true);
            viewFileHiddenColumns.Add("colLmInfoLine8", true);
            viewFileHiddenColumns.Add("colLmInfoField1", true);
            viewFileHiddenColumns.Add("colLmInfoField2", true);
            viewFileHiddenColumns.Add("colLmInfoField3", true);
            viewFileHiddenColumns.Add("colLmInfoField4", true);
            viewFileHiddenColumns.Add("colLmInfoField5", true);
            viewFileHiddenColumns.Add("colLmInfoField6", true);
            viewFileHiddenColumns.Add("colLmInfoField7", true);
            viewFileHiddenColumns.Add("colLmInfoField8", true);
            viewFileHiddenColumns.Add("colLmHiddenInfoLine1", true);
            viewFileHiddenColumns.Add("colLmHiddenInfoLine2", true);
            viewFileHiddenColumns.Add("colLmCustomLine1", true);
            viewFileHiddenColumns.Add("colLmCustomLine2", true);
            viewFileHiddenColumns.Add("colLmCustomLine3", true);
            viewFileHiddenColumns.Add("colLmCustomLine4", true);
            viewFileHiddenColumns.Add("colLmCustomLine5", true);
            viewFileHiddenColumns.Add("colLmCustomLine6", true);
            viewFileHiddenColumns.Add("colLmCustomLine7", true);
            viewFileHiddenColumns.Add("colLmCustomLine8", true);
            viewFileHiddenColumns.Add("colLmCustomLine9", true);
            viewFileHiddenColumns.Add("colLmCustomLine10", true);
            viewFileHiddenColumns.Add("colLmCustomLine11", true);
            viewFileHiddenColumns.Add("colLmCustomLine12", true);
            viewFileHiddenColumns.Add("colLmCustomLine13", true);
            viewFileHiddenColumns.Add("colLmCustomLine14", true);
            viewFileHiddenColumns.Add("colLmCustomLine15", true);
            viewFileHiddenColumns.Add("colLmCustomLine16", true);
            viewFileHiddenColumns.Add("colLmCustomLine17", true);
            viewFileHiddenColumns.Add("colLmCustomLine18", true);
            viewFileHiddenColumns.Add("colLmCustomLine19", true);
            viewFileHiddenColumns.Add("colLmCustomLine20", true);
            // The file column order starts empty; the constructor adds no index/name pairs.
            viewFileColumnOrder = new SerializableDictionary<int, string>();
            #endregion

            #region legend columns
            // The legend list repeats the file list without colPath and colAlarmState, again with
            // every column starting hidden.
            viewLegendHiddenColumns = new SerializableDictionary<string, bool>();
            viewLegendHiddenColumns.Add("colReportTitle", true);
            viewLegendHiddenColumns.Add("colReportFileName", true);
            viewLegendHiddenColumns.Add("colInfoLine1", true);
            viewLegendHiddenColumns.Add("colInfoLine2", true);
            viewLegendHiddenColumns.Add("colInfoLine3", true);
            viewLegendHiddenColumns.Add("colInfoLine4", true);
            viewLegendHiddenColumns.Add("colInfoLine5", true);
            viewLegendHiddenColumns.Add("colInfoLine6", true);
            viewLegendHiddenColumns.Add("colInfoLine7", true);
            viewLegendHiddenColumns.Add("colInfoLine8", true);
            viewLegendHiddenColumns.Add("colInfoField1", true);
            viewLegendHiddenColumns.Add("colInfoField2", true);
            viewLegendHiddenColumns.Add("colInfoField3", true);
            viewLegendHiddenColumns.Add("colInfoField4", true);
            viewLegendHiddenColumns.Add("colInfoField5", true);
            viewLegendHiddenColumns.Add("colInfoField6", true);
            viewLegendHiddenColumns.Add("colInfoField7", true);
            viewLegendHiddenColumns.Add("colInfoField8", true);
            viewLegendHiddenColumns.Add("colHiddenInfoLine1", true);
            viewLegendHiddenColumns.Add("colHiddenInfoLine2", true);
            viewLegendHiddenColumns.Add("colLmReportTitle", true);
            viewLegendHiddenColumns.Add("colLmReportFileName", true);
            viewLegendHiddenColumns.Add("colLmInfoLine1", true);
            viewLegendHiddenColumns.Add("colLmInfoLine2", true);
            viewLegendHiddenColumns.Add("colLmInfoLine3", true);
            viewLegendHiddenColumns.Add("colLmInfoLine4", true);
            viewLegendHiddenColumns.Add("colLmInfoLine5", true);
            viewLegendHiddenColumns.Add("colLmInfoLine6", true);
            viewLegendHiddenColumns.Add("colLmInfoLine7", true);
            viewLegendHiddenColumns.Add("colLmInfoLine8", true);
            viewLegendHiddenColumns.Add("colLmInfoField1", true);
            viewLegendHiddenColumns.Add("colLmInfoField2", true);
            viewLegendHiddenColumns.Add("colLmInfoField3", true);
            viewLegendHiddenColumns.Add("colLmInfoField4", true);
            viewLegendHiddenColumns.Add("colLmInfoField5", true);
            viewLegendHiddenColumns.Add("colLmInfoField6", true);
            viewLegendHiddenColumns.Add("colLmInfoField7", true);
            viewLegendHiddenColumns.Add("colLmInfoField8", true);
            viewLegendHiddenColumns.Add("colLmHiddenInfoLine1", true);
            viewLegendHiddenColumns.Add("colLmHiddenInfoLine2", true);
            viewLegendHiddenColumns.Add("colLmCustomLine1", true);
            viewLegendHiddenColumns.Add("colLmCustomLine2", true);
            viewLegendHiddenColumns.Add("colLmCustomLine3", true);
            viewLegendHiddenColumns.Add("colLmCustomLine4", true);
            viewLegendHiddenColumns.Add("colLmCustomLine5", true);
            viewLegendHiddenColumns.Add("colLmCustomLine6", true);
            viewLegendHiddenColumns.Add("colLmCustomLine7", true);
            viewLegendHiddenColumns.Add("colLmCustomLine8", true);
            viewLegendHiddenColumns.Add("colLmCustomLine9", true);
            viewLegendHiddenColumns.Add("colLmCustomLine10", true);
            viewLegendHiddenColumns.Add("colLmCustomLine11", true);
            viewLegendHiddenColumns.Add("colLmCustomLine12", true);
            viewLegendHiddenColumns.Add("colLmCustomLine13", true);
            viewLegendHiddenColumns.Add("colLmCustomLine14", true);
            viewLegendHiddenColumns.Add("colLmCustomLine15", true);
            viewLegendHiddenColumns.Add("colLmCustomLine16", true);
            viewLegendHiddenColumns.Add("colLmCustomLine17", true);
            viewLegendHiddenColumns.Add("colLmCustomLine18", true);
            viewLegendHiddenColumns.Add("colLmCustomLine19", true);
            viewLegendHiddenColumns.Add("colLmCustomLine20", true);
            // Legend column order and legend column widths both start empty. The widths dictionary
            // maps a column name to an int width.
            viewLegendColumnOrder = new SerializableDictionary<int, string>();
            viewLegendColumnsWidth = new SerializableDictionary<string, int>();
            #endregion

            // Initialize to default names, if Fieldnames is accessed this Dictonary will be filled if it is empty
            fieldNames = new SerializableDictionary<FieldNamesIndex, string>();

            // Eight alarm zone colors. XMLAlarmZoneColors copies loaded values into these slots by
            // index, so this length caps how many saved zone colors can be restored.
            alarmZoneColors = new Color[8];
            alarmZoneColors[0] = Color.FromArgb(255, 157, 157);
            alarmZoneColors[1] = Color.FromArgb(255, 178, 178);
            alarmZoneColors[2] = Color.FromArgb(255, 211, 211);
            alarmZoneColors[3] = Color.FromArgb(255, 237, 237);
            alarmZoneColors[4] = Color.FromArgb(245, 255, 245);
            alarmZoneColors[5] = Color.FromArgb(237, 237, 255);
            alarmZoneColors[6] = Color.FromArgb(216, 216, 255);
            alarmZoneColors[7] = Color.FromArgb(197, 197, 255);

            //Kombinierter Alarmzonenplot; 1. Index: Minimale Temperaturalarmzone 2. Index: Maximale Temperaturalarmzone
            alarmZoneColorHumidity = new[] { Color.FromArgb(210, 210, 110), SystemColors.Window, Color.FromArgb(255, 255, 150) };

            // 8.3144 / 1000 evaluates to 0.0083144 in double arithmetic at construction time.
            mKTUniversalGasConstant = 8.3144 / 1000;

            // The index names the slot the next GetNextChartColor call returns, so a new profile
            // hands out slot 0 first.
            defaultColorIndex = 0;
            // Ten curve colors that GetNextChartColor cycles through. XMLDefaultChartColors
            // restores saved colors into these same slots.
            defaultChartColors = new Color[10];
            defaultChartColors[0] = Color.FromArgb(255, 0, 0, 255);     // Blue
            defaultChartColors[1] = Color.FromArgb(255, 0, 128, 0);     // Green
            defaultChartColors[2] = Color.FromArgb(255, 255, 0, 0);     // Red
            defaultChartColors[3] = Color.FromArgb(255, 0, 192, 192);   // Cyan
            defaultChartColors[4] = Color.FromArgb(255, 255, 0, 255);   // Magenta
            defaultChartColors[5] = Color.FromArgb(255, 192, 192, 0);   // Yellow
            defaultChartColors[6] = Color.FromArgb(255, 0, 0, 128);     // Dark Blue
            defaultChartColors[7] = Color.FromArgb(255, 0, 255, 0);     // Lime (Light Green)
            defaultChartColors[8] = Color.FromArgb(255, 128, 0, 0);     // Dark Red
            defaultChartColors[9] = Color.FromArgb(255, 255, 128, 0);   // Orange

            // Crosshair, chart background and cursor defaults. Each is saved through its XML
            // string companion property.
            crossHairColor = Color.Red;

            chartBackColorView = Color.White;
            chartBackColorReport = Color.White;

            cursorLeftColor = Color.Red;
            cursorRightColor = Color.Blue;

            // The label is read from the Celsius resource once, here. ChartYAxisLabel has no
            // setter, and nothing in this class reassigns the field afterwards.
            chartYAxisLabel = ResourceApplication.ChartYAxisLabelTempCelsius;

            chartXAxisGridMode = ChartXAxisGridModeEnum.Automatically;
            chartXAxisTimeUnit = ChartXAxisTimeUnitEnum.Day;

            currentTemperatureUnit = TemperatureUnitEnum.Celsius;

            // The Encoding object and its name are initialized as a pair. The
            // StringCsvImportEncoding setter keeps them paired when the name is loaded from the
            // file.
            csvImportEncoding = Encoding.Default;
            stringCsvImportEncoding = "Default";

            // Window defaults: maximized, 1000 × 1000, at (10, 10). All three are saved and have
            // plain setters.
            windowState = FormWindowState.Maximized;
            windowSize = new Size(1000, 1000);
            windowLoc = new Point(10, 10);

            viewTableShowZoneColors = true;
            showMemoType = ShowMemoType.AllViews;

            // This assignment goes through the property, not the field. A brand-new instance has
            // no subscribers yet, so at most the field is set and nothing is notified.
            ShowAlarmZones = ShowAlarmZonesEnum.Fill;

            // The default logo comes from the application resources. If the file later holds a
            // ReportLogo element, PictureByteArray replaces it.
            reportLogo = ResourceApplication.FenretorLogoForReport;
        }

        /// <summary>
        /// Set the default field names for the columns, units into the dictionary if not allready exist
        /// </summary>
        /// <param name="fieldNames"></param>
        private static void FillDefaultFieldNamesRelatedToFileColumns(SerializableDictionary<FieldNamesIndex, string> fieldNames)
        {
            //File columns;
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnReportTitle))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnReportTitle, ResourceApplication.LiberoFileColumnReportTitle);
            // Each key is added only when it is missing. Names already present, whether loaded
            // from the file or set earlier, are kept, and only absent keys receive their resource
            // text. For example, a file saved before LMCHLParam existed loads without that key:
            // this method adds it with ResourceApplication.LMCHLParam and leaves any stored
            // LMLoggerID text untouched. Running it twice is harmless because the second pass
            // finds every key present.
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnConfiguredFileName))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnConfiguredFileName, ResourceApplication.LiberoFileColumnConfiguredFileName);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoField1))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoField1, ResourceApplication.LiberoFileColumnInfoField1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoField2))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoField2, ResourceApplication.LiberoFileColumnInfoField2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoField3))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoField3, ResourceApplication.LiberoFileColumnInfoField3);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoField4))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoField4, ResourceApplication.LiberoFileColumnInfoField4);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoField5))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoField5, ResourceApplication.LiberoFileColumnInfoField5);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoField6))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoField6, ResourceApplication.LiberoFileColumnInfoField6);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoField7))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoField7, ResourceApplication.LiberoFileColumnInfoField7);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoField8))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoField8, ResourceApplication.LiberoFileColumnInfoField8);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoLine1))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoLine1, ResourceApplication.LiberoFileColumnInfoLine1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoLine2))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoLine2, ResourceApplication.LiberoFileColumnInfoLine2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoLine3))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoLine3, ResourceApplication.LiberoFileColumnInfoLine3);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoLine4))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoLine4, ResourceApplication.LiberoFileColumnInfoLine4);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoLine5))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoLine5, ResourceApplication.LiberoFileColumnInfoLine5);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoLine6))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoLine6, ResourceApplication.LiberoFileColumnInfoLine6);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoLine7))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoLine7, ResourceApplication.LiberoFileColumnInfoLine7);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnInfoLine8))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnInfoLine8, ResourceApplication.LiberoFileColumnInfoLine8);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnHiddenInfoLine1))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnHiddenInfoLine1, ResourceApplication.LiberoFileColumnHiddenInfoLine1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnHiddenInfoLine2))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnHiddenInfoLine2, ResourceApplication.LiberoFileColumnHiddenInfoLine2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmReportTitle))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmReportTitle, ResourceApplication.LiberoFileColumnLmReportTitle);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmConfiguredFileName))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmConfiguredFileName, ResourceApplication.LiberoFileColumnLmConfiguredFileName);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoField1))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoField1, ResourceApplication.LiberoFileColumnLmInfoField1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoField2))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoField2, ResourceApplication.LiberoFileColumnLmInfoField2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoField3))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoField3, ResourceApplication.LiberoFileColumnLmInfoField3);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoField4))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoField4, ResourceApplication.LiberoFileColumnLmInfoField4);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoField5))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoField5, ResourceApplication.LiberoFileColumnLmInfoField5);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoField6))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoField6, ResourceApplication.LiberoFileColumnLmInfoField6);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoField7))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoField7, ResourceApplication.LiberoFileColumnLmInfoField7);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoField8))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoField8, ResourceApplication.LiberoFileColumnLmInfoField8);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoLine1))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoLine1, ResourceApplication.LiberoFileColumnLmInfoLine1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoLine2))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoLine2, ResourceApplication.LiberoFileColumnLmInfoLine2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoLine3))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoLine3, ResourceApplication.LiberoFileColumnLmInfoLine3);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoLine4))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoLine4, ResourceApplication.LiberoFileColumnLmInfoLine4);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoLine5))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoLine5, ResourceApplication.LiberoFileColumnLmInfoLine5);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoLine6))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoLine6, ResourceApplication.LiberoFileColumnLmInfoLine6);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoLine7))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoLine7, ResourceApplication.LiberoFileColumnLmInfoLine7);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmInfoLine8))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmInfoLine8, ResourceApplication.LiberoFileColumnLmInfoLine8);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmHiddenInfoLine1))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmHiddenInfoLine1, ResourceApplication.LiberoFileColumnLmHiddenInfoLine1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmHiddenInfoLine2))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmHiddenInfoLine2, ResourceApplication.LiberoFileColumnLmHiddenInfoLine2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine1))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine1, ResourceApplication.LiberoFileColumnLmCustomLine1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine2))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine2, ResourceApplication.LiberoFileColumnLmCustomLine2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine3))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine3, ResourceApplication.LiberoFileColumnLmCustomLine3);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine4))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine4, ResourceApplication.LiberoFileColumnLmCustomLine4);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine5))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine5, ResourceApplication.LiberoFileColumnLmCustomLine5);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine6))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine6, ResourceApplication.LiberoFileColumnLmCustomLine6);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine7))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine7, ResourceApplication.LiberoFileColumnLmCustomLine7);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine8))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine8, ResourceApplication.LiberoFileColumnLmCustomLine8);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine9))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine9, ResourceApplication.LiberoFileColumnLmCustomLine9);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine10))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine10, ResourceApplication.LiberoFileColumnLmCustomLine10);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine11))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine11, ResourceApplication.LiberoFileColumnLmCustomLine11);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine12))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine12, ResourceApplication.LiberoFileColumnLmCustomLine12);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine13))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine13, ResourceApplication.LiberoFileColumnLmCustomLine13);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine14))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine14, ResourceApplication.LiberoFileColumnLmCustomLine14);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine15))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine15, ResourceApplication.LiberoFileColumnLmCustomLine15);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine16))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine16, ResourceApplication.LiberoFileColumnLmCustomLine16);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine17))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine17, ResourceApplication.LiberoFileColumnLmCustomLine17);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine18))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine18, ResourceApplication.LiberoFileColumnLmCustomLine18);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine19))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine19, ResourceApplication.LiberoFileColumnLmCustomLine19);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoFileColumnLmCustomLine20))
                fieldNames.Add(FieldNamesIndex.LiberoFileColumnLmCustomLine20, ResourceApplication.LiberoFileColumnLmCustomLine20);
            // The keys from here on follow the same add-if-missing rule. The dictionary mixes
            // these header and label texts with the column names above.
            if (!fieldNames.ContainsKey(FieldNamesIndex.DataFromPC))
                fieldNames.Add(FieldNamesIndex.DataFromPC, ResourceApplication.DataFromPC);
            if (!fieldNames.ContainsKey(FieldNamesIndex.UTCOffsetHeader))
                fieldNames.Add(FieldNamesIndex.UTCOffsetHeader, ResourceApplication.UTCOffsetHeader);
            if (!fieldNames.ContainsKey(FieldNamesIndex.UTCAlarmHeader))
                fieldNames.Add(FieldNamesIndex.UTCAlarmHeader, ResourceApplication.UTCAlarmHeader);
            if (!fieldNames.ContainsKey(FieldNamesIndex.TimeZoneHeader))
                fieldNames.Add(FieldNamesIndex.TimeZoneHeader, ResourceApplication.TimeZoneHeader);
            if (!fieldNames.ContainsKey(FieldNamesIndex.DSTHeader))
                fieldNames.Add(FieldNamesIndex.DSTHeader, ResourceApplication.DSTHeader);
            if (!fieldNames.ContainsKey(FieldNamesIndex.StartHeader))
                fieldNames.Add(FieldNamesIndex.StartHeader, ResourceApplication.StartHeader);
            if (!fieldNames.ContainsKey(FieldNamesIndex.StopHeader))
                fieldNames.Add(FieldNamesIndex.StopHeader, ResourceApplication.StopHeader);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerHeader))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerHeader, ResourceApplication.FENRETORViewerHeader);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LiberoManagerHeader))
                fieldNames.Add(FieldNamesIndex.LiberoManagerHeader, ResourceApplication.LiberoManagerHeader);
            if (!fieldNames.ContainsKey(FieldNamesIndex.UTCStart))
                fieldNames.Add(FieldNamesIndex.UTCStart, ResourceApplication.UTCStart);
            if (!fieldNames.ContainsKey(FieldNamesIndex.UTCStop))
                fieldNames.Add(FieldNamesIndex.UTCStop, ResourceApplication.UTCStop);
            if (!fieldNames.ContainsKey(FieldNamesIndex.TZStart))
                fieldNames.Add(FieldNamesIndex.TZStart, ResourceApplication.TZStart);
            if (!fieldNames.ContainsKey(FieldNamesIndex.TZStop))
                fieldNames.Add(FieldNamesIndex.TZStop, ResourceApplication.TZStop);
            if (!fieldNames.ContainsKey(FieldNamesIndex.DSTStart))
                fieldNames.Add(FieldNamesIndex.DSTStart, ResourceApplication.DSTStart);
            if (!fieldNames.ContainsKey(FieldNamesIndex.DSTStop))
                fieldNames.Add(FieldNamesIndex.DSTStop, ResourceApplication.DSTStop);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerPDFFilename))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerPDFFilename, ResourceApplication.FENRETORViewerPDFFilename);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerPDFFilepath))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerPDFFilepath, ResourceApplication.FENRETORViewerPDFFilepath);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerReportNumber))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerReportNumber, ResourceApplication.FENRETORViewerReportNumber);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerAlarmState))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerAlarmState, ResourceApplication.FENRETORViewerAlarmState);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerReportTitle))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerReportTitle, ResourceApplication.FENRETORViewerReportTitle);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerReportLayoutTitle))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerReportLayoutTitle, ResourceApplication.FENRETORViewerReportLayoutTitle);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerCreatedBy))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerCreatedBy, ResourceApplication.FENRETORViewerCreatedBy);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerCreatedOn))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerCreatedOn, ResourceApplication.FENRETORViewerCreatedOn);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerScheduledOn))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerScheduledOn, ResourceApplication.FENRETORViewerScheduledOn);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerWithAuthority))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerWithAuthority, ResourceApplication.FENRETORViewerWithAuthority);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerWithSignature))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerWithSignature, ResourceApplication.FENRETORViewerWithSignature);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerUTCOffset))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerUTCOffset, ResourceApplication.FENRETORViewerUTCOffset);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerDST))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerDST, ResourceApplication.FENRETORViewerDST);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerUTCAlarm))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerUTCAlarm, ResourceApplication.FENRETORViewerUTCAlarm);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerTZ))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerTZ, ResourceApplication.FENRETORViewerTZ);
            if (!fieldNames.ContainsKey(FieldNamesIndex.FENRETORViewerDSTAlarm))
                fieldNames.Add(FieldNamesIndex.FENRETORViewerDSTAlarm, ResourceApplication.FENRETORViewerDSTAlarm);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMLoggerID))
                fieldNames.Add(FieldNamesIndex.LMLoggerID, ResourceApplication.LMLoggerID);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMRecords))
                fieldNames.Add(FieldNamesIndex.LMRecords, ResourceApplication.LMRecords);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMAlarmState))
                fieldNames.Add(FieldNamesIndex.LMAlarmState, ResourceApplication.LMAlarmState);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMStart1))
                fieldNames.Add(FieldNamesIndex.LMStart1, ResourceApplication.LMStart1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMInterval1))
                fieldNames.Add(FieldNamesIndex.LMInterval1, ResourceApplication.LMInterval1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMReps1))
                fieldNames.Add(FieldNamesIndex.LMReps1, ResourceApplication.LMReps1);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMStart2))
                fieldNames.Add(FieldNamesIndex.LMStart2, ResourceApplication.LMStart2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMInterval2))
                fieldNames.Add(FieldNamesIndex.LMInterval2, ResourceApplication.LMInterval2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMReps2))
                fieldNames.Add(FieldNamesIndex.LMReps2, ResourceApplication.LMReps2);
            if (!fieldNames.ContainsKey(FieldNamesIndex.LMCHLParam))
                fieldNames.Add(FieldNamesIndex.LMCHLParam, ResourceApplication.LMCHLParam);
        }

        /// <summary>
        /// Gets ApplicationSettingsProfile. instance
        /// </summary>
        public static ApplicationSettingsProfile Instance
        {
            // The static field behind this getter is initialized by LoadFromFile the first time
            // the class is used. The file is therefore read at most once per AppDomain through
            // this path, and every caller shares that same object and its event.
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Get new instance of ApplicationSettingsProfile instance
        /// </summary>
        /// <returns></returns>
        public static ApplicationSettingsProfile GetNewInstance()
        {
            // Returns a separate profile holding only the constructor defaults. It reads no file,
            // and changes to it or subscriptions on it do not affect Instance.
            return new ApplicationSettingsProfile();
        }

        /// <summary>
        /// Raise event
        /// </summary>
        /// <param name="type"></param>
        private void OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype type)
        {
            // Copy to a temporary variable to be thread-safe.
            var localHandler = this.ApplicationSettingsProfileChanged;

            // The event is read into a local first. A handler removed on another thread between
            // the null check and the call therefore cannot turn the invocation into a call on
            // null.
            if (localHandler != null)
            {
                // Handlers run synchronously on the caller's thread, in subscription order, before
                // the calling property setter returns. An exception from a handler propagates out
                // of that setter.
                localHandler(this, new ApplicationSettingsProfileChangedEventArgs(type));
            }
        }

        /// <summary>
        /// Gets or sets contains the Applicationsettings XMLfilenumber.
        /// </summary>
        public string ApplicationSettingsXMLVersion
        {
            get
            {
                return applicationSettingsXMLVersion;
            }

            set
            {
                // XmlSerializer writes and reads only public read/write properties, so this setter
                // lets the version element round-trip. SaveToFile overwrites the value before each
                // save anyway.
                applicationSettingsXMLVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets suche as eng, de...
        /// </summary>
        public string Language
        {
            get
            {
                return language;
            }

            set
            {
                // Setting Language only stores the value; no change event is raised.
                language = value;
            }
        }

        /// <summary>
        /// Gets or sets windowstate of the first window.
        /// For the first startet application ist will be set to default automatically.
        /// </summary>
        public FormWindowState WindowState
        {
            get
            {
                return windowState;
            }

            set
            {
                // WindowState, WindowSize and WindowLoc store values without change events and are
                // saved with the file under their property names.
                windowState = value;
            }
        }

        /// <summary>
        /// Gets or sets size of the first window.
        /// For the first startet application ist will be set to default automatically.
        /// </summary>
        public Size WindowSize
        {
            get
            {
                return windowSize;
            }

            set
            {
                windowSize = value;
            }
        }

        /// <summary>
        /// Gets or sets location of the window.
        /// For the first startet application ist will be set to default automatically.
        /// </summary>
        public Point WindowLoc
        {
            get
            {
                return windowLoc;
            }

            set
            {
                windowLoc = value;
            }
        }

        /// <summary>
        /// Gets or sets currently selected paper size
        /// </summary>
        public PaperSize PaperSize
        {
            get
            {
                return paperSize;
            }

            set
            {
                // Paper size and the two missing-data modes are saved but raise no change event
                // when assigned.
                paperSize = value;
            }
        }

        /// <summary>
        /// Gets or sets indicates if a curve should show intersections for missing values
        /// </summary>
        public CaseMissingValues CaseMissingValues
        {
            get
            {
                return caseMissingValues;
            }

            set
            {
                caseMissingValues = value;
            }
        }

        /// <summary>
        /// Gets or sets indicates if a curve should show intersections for missing periods
        /// </summary>
        public CaseMissingPeriods CaseMissingPeriods
        {
            get
            {
                return caseMissingPeriods;
            }

            set
            {
                caseMissingPeriods = value;
            }
        }

        /// <summary>
        /// Gets or sets enable the global Activationenergie
        /// </summary>
        public bool EnableGlobalActivationEnergy
        {
            get
            {
                return enableGlobalActivationEnergy;
            }

            set
            {
                // Like the next property, this flag is stored and saved without raising any event.
                enableGlobalActivationEnergy = value;
            }
        }

        /// <summary>
        /// Gets or sets globalSettingActivationEnergy, if enableGlobalActivationEnergy = True so this value is valid. Otherwise ... the individual value is valid.
        /// </summary>
        public uint MKTActivationEnergy
        {
            get
            {
                // The property name differs from the field, so the XML element is named
                // MKTActivationEnergy, as XmlSerializer uses property names by default.
                return globalSettingActivationEnergy;
            }

            set
            {
                globalSettingActivationEnergy = value;
            }
        }

        /// <summary>
        /// Set the application setting parameter of csvImportEncoding => stringCsvImportEncoding.
        /// The encoding type is represented with the property stringCsvImportEncoding.
        /// The property csvImportEncoding can be ignored because is declaired as [xmlignore]
        /// </summary>
        public string StringCsvImportEncoding
        {
            get
            {
                // This string, not the XmlIgnore Encoding, is what the file stores. On load, the
                // setter rebuilds the Encoding object from it.
                return stringCsvImportEncoding;
            }

            set
            {
                try
                {
                    // "Default" and an empty string both select Encoding.Default. Any other text
                    // goes to Encoding.GetEncoding as an encoding name, so "utf-8" selects UTF-8.
                    if (value == "Default")
                    {
                        this.csvImportEncoding = Encoding.Default;
                    }
                    else if (value == string.Empty)
                    {
                        this.csvImportEncoding = Encoding.Default;
                    }
                    else
                    {
                        this.csvImportEncoding = Encoding.GetEncoding(value);
                    }

                    // The name is stored only after the lookup has succeeded, so the string and
                    // the Encoding object always agree. An empty string is stored as empty while
                    // the encoding is Default.
                    stringCsvImportEncoding = value;
                }
                catch
                {
                    // An unknown name makes GetEncoding throw, and both values fall back to
                    // "Default" and Encoding.Default. For example, a file containing "xyz" loads
                    // as "Default", and the next save writes "Default". No error is shown or
                    // logged.
                    stringCsvImportEncoding = "Default";
                    this.csvImportEncoding = Encoding.Default;
                }
            }
        }

        /// <summary>
        /// Gets recently used files list
        /// </summary>
        public List<string> RecentProject
        {
            get
            {
                // There is no setter. During loading, XmlSerializer adds the saved paths to the
                // list returned here, which is the constructor's empty list. Callers change it in
                // place or through AddProjectToRecentProjectList.
                return recentProject;
            }
        }

        /// <summary>
        /// Gets or sets shade alarm zones from/to on the table in view mode
        /// </summary>
        public bool ViewTableShowZoneColors
        {
            get
            {
                return viewTableShowZoneColors;
            }

            set
            {
                // The event fires only when the value actually differs, so assigning the current
                // value does not notify listeners.
                if (viewTableShowZoneColors != value)
                {
                    viewTableShowZoneColors = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ViewTableShowZoneColors);
                }
            }
        }

        /// <summary>
        /// Gets or sets show the memo entries in:
        /// 1) none
        /// 2) graph only
        /// 3) graph and table
        /// </summary>
        public ShowMemoType ShowMemoType
        {
            get
            {
                return showMemoType;
            }

            set
            {
                // The same change guard applies: assigning the current memo mode is ignored.
                if (showMemoType != value)
                {
                    showMemoType = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ShowMemoType);
                }
            }
        }

        /// <summary>
        /// Gets or sets users which have access to the checkout functionality
        /// </summary>
        public SerializableDictionary<string, string> UserPasswordDic
        {
            get
            {
                // The dictionary itself is returned, so callers can add or remove pairs in place
                // without raising any event. The pairs are saved with the rest of the profile.
                return userPasswordDic; 
            }

            set
            {
                userPasswordDic = value;
            }
        }

        /// <summary>
        /// Gets or sets list of the file colums which are hidden in the file mode.
        /// </summary>
        public SerializableDictionary<string, bool> ViewFileHiddenColumns
        {
            get
            {
                return viewFileHiddenColumns;
            }

            set
            {
                // The column-visibility, order and width setters replace the whole dictionary
                // reference and raise no change event. Listeners are not told about column layout
                // changes.
                viewFileHiddenColumns = value;
            }
        }

        /// <summary>
        /// Gets or sets list of the legend colums which are hidden in the view mode.
        /// </summary>
        public SerializableDictionary<string, bool> ViewLegendHiddenColumns
        {
            get
            {
                return viewLegendHiddenColumns;
            }

            set
            {
                viewLegendHiddenColumns = value;
            }
        }

        /// <summary>
        /// Gets or sets the column order of the file view
        /// </summary>
        public SerializableDictionary<int, string> ViewFileColumnOrder
        {
            get
            {
                return viewFileColumnOrder;
            }

            set
            {
                viewFileColumnOrder = value;
            }
        }

        /// <summary>
        /// Gets or sets the column order of the legend
        /// </summary>
        public SerializableDictionary<int, string> ViewLegendColumnOrder
        {
            get
            {
                return viewLegendColumnOrder;
            }

            set
            {
                viewLegendColumnOrder = value;
            }
        }

        /// <summary>
        /// Gets or sets serialized list of column-width
        /// </summary>
        public SerializableDictionary<string, int> ViewLegendColumnsWidth
        {
            get
            {
                return viewLegendColumnsWidth;
            }

            set
            {
                viewLegendColumnsWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets a dictionary list of names for File-, Header-, Trailer-, Archiv-, and Accutest columns
        /// </summary>
        public SerializableDictionary<FieldNamesIndex, string> FieldNames
        {
            // Reading this property can modify the dictionary. The defaults are filled only when
            // it is completely empty; a dictionary with some keys is returned as is, and missing
            // keys are added only by LoadFromFile.
            get
            {
                // If this dictonary is empty, fill it with the default field names
                if (fieldNames.Count == 0)
                    FillDefaultFieldNamesRelatedToFileColumns(fieldNames);

                return fieldNames; 
            }

            set
            {
                // Assigning null here makes the next read of FieldNames throw when the getter
                // checks Count.
                fieldNames = value; 
            }
        }

        /// <summary>
        /// Gets or sets if the values are colored (by exceeding the threshold) the showValueFlags are shown.
        /// Default = true
        /// </summary>
        public bool ViewTableShowValueFlags
        {
            get
            {
                return viewTableShowValueFlags;
            }

            set
            {
                // The change event fires only on a real change, with the ViewTableShowValueFlags
                // type.
                if (viewTableShowValueFlags != value)
                {
                    viewTableShowValueFlags = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ViewTableShowValueFlags);
                }
            }
        }

        /// <summary>
        /// Gets or sets if this value is true the units of measurement are displayed in: View table, Chart, Report
        /// </summary>
        public bool ViewTableShowUnit
        {
            get
            {
                return viewTableShowUnit;
            }

            set
            {
                // This setter has no equality check. Every assignment, even of the same value,
                // raises the ViewTableShowUnit event.
                viewTableShowUnit = value;
                OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ViewTableShowUnit);
            }
        }

        /// <summary>
        /// This property is saved to the file, and its setter notifies listeners only when the
        /// value differs.
        /// </summary>
        public bool ShowLastTransitArrived
        {
            get
            {
                return showLastTransitArrived;
            }

            set
            {
                if (showLastTransitArrived != value)
                {
                    showLastTransitArrived = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ShowLastTransitArrived);
                }
            }
        }

        #region serialize colors

        /// <summary>
        /// The Color itself is not written. The file carries it through XMLCrossHairColor under the
        /// element name CrossHairColor, and assigning either property raises no event.
        /// </summary>
        [XmlIgnore]
        public Color CrossHairColor
        {
            get
            {
                return crossHairColor;
            }

            set
            {
                crossHairColor = value;
            }
        }

        /// <summary>
        /// Gets or sets "piping" to allow for XML de/serialization of the color value
        /// </summary>
        [XmlElement("CrossHairColor")]
        public string XMLCrossHairColor
        {
            get
            {
                // Text conversion is delegated to StaticHelperMethods. Whatever string
                // SerializeColor produces must be accepted by DeserializeColor for the color to
                // survive a save and load.
                return StaticHelperMethods.SerializeColor(crossHairColor);
            }

            set 
            {
                crossHairColor = StaticHelperMethods.DeserializeColor(value);
            }
        }

        /// <summary>
        /// The chart colors array is written through XMLDefaultChartColors. This property is
        /// XmlIgnore.
        /// </summary>
        [XmlIgnore]
        public Color[] DefaultChartColors
        {
            get
            {
                return defaultChartColors;
            }

            set
            {
                // The setter compares element by element over the current array's length and
                // stores the new array only if some slot differs. The incoming array must have at
                // least that many entries (10 by default) or value[i] throws. A longer array whose
                // first ten entries match is not stored. No change event is raised.
                bool isDifferent = false;
                for (int i = 0; i < defaultChartColors.Length; i++)
                {
                    if (defaultChartColors[i] != value[i])
                    {
                        isDifferent = true;
                        break;
                    }
                }

                if (isDifferent)
                {
                    // The new array is stored by reference, not copied, so later element changes
                    // in the caller's array also change the profile's colors.
                    defaultChartColors = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets "piping" to allow for XML de/serialization of the color value
        /// </summary>
        [XmlElement("DefaultChartColors")]
        public string[] XMLDefaultChartColors
        {
            get
            {
                // Writes one string per chart color in slot order, giving ten entries for the
                // default array.
                string[] toReturn = new string[defaultChartColors.Length];
                for (int i = 0; i < defaultChartColors.Length; i++)
                {
                    toReturn[i] = StaticHelperMethods.SerializeColor(defaultChartColors[i]);
                }

                return toReturn;
            }

            set
            {
                if (value != null)
                {
                    // Loaded strings overwrite existing slots by index; the array is not replaced.
                    // A file with fewer entries leaves the remaining constructor colors in place.
                    // A file with more entries than the array length throws, which LoadFromFile's
                    // deserialization catch turns into a default profile.
                    for (int i = 0; i < value.Length; i++)
                    {
                        defaultChartColors[i] = StaticHelperMethods.DeserializeColor(value[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Get the next chart color and increase pointer by one
        /// </summary>
        /// <returns>The next default chart color</returns>
        public Color GetNextChartColor()
        {
            // The index wraps before it is read: once it has run past the last slot, it restarts
            // at 0. With ten colors, calls 1 to 10 return slots 0 to 9. The eleventh call finds
            // index 10, resets it, returns slot 0 and leaves the index at 1.
            if (defaultColorIndex > defaultChartColors.Length - 1)
            {
                defaultColorIndex = 0;
            }

            // The post-increment returns the current slot and then advances, so the index always
            // names the color the next call will return.
            return defaultChartColors[defaultColorIndex++];
        }

        /// <summary>
        /// Reset the pointer
        /// </summary>
        public void ResetDefaultColorIndex()
        {
            // Restarts the cycle, so the next GetNextChartColor returns the first color no matter
            // how many were handed out before.
            defaultColorIndex = 0;
        }

        [XmlIgnore]
        public Color ChartBackColorView
        {
            get
            {
                return chartBackColorView;
            }

            set
            {
                // Only a different color is stored, and only then is ChartBackColorView raised.
                bool isDifferent = chartBackColorView != value;
                if (isDifferent)
                {
                    chartBackColorView = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ChartBackColorView);
                }
            }
        }

        /// <summary>
        /// Gets or sets "piping" to allow for XML de/serialization of the color value
        /// </summary>
        [XmlElement("ChartBackColorView")]
        public string XMLChartBackColorView
        {
            get
            {
                return StaticHelperMethods.SerializeColor(chartBackColorView);
            }

            set 
            {
                // Loading through the XML companion assigns the field directly, so the change
                // guard and the event are bypassed during deserialization.
                chartBackColorView = StaticHelperMethods.DeserializeColor(value);
            }
        }

        [XmlIgnore]
        public Color ChartBackColorReport
        {
            get
            {
                return chartBackColorReport;
            }

            set
            {
                // The report background color is stored and saved but raises no change event.
                chartBackColorReport = value;
            }
        }

        /// <summary>
        /// Gets or sets "piping" to allow for XML de/serialization of the color value
        /// </summary>
        [XmlElement("ChartBackColorReport")]
        public string XMLChartBackColorReport
        {
            get
            {
                return StaticHelperMethods.SerializeColor(chartBackColorReport);
            }

            set 
            {
                chartBackColorReport = StaticHelperMethods.DeserializeColor(value);
            }
        }

        [XmlIgnore]
        public Color CursorLeftColor
        {
            get
            {
                return cursorLeftColor;
            }

            set
            {
                bool isDifferent = cursorLeftColor != value;
                if (isDifferent)
                {
                    cursorLeftColor = value;
                    // A changed left cursor color raises the CursorColor type.
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.CursorColor);
                }
            }
        }

        /// <summary>
        /// Gets or sets "piping" to allow for XML de/serialization of the color value
        /// </summary>
        [XmlElement("CursorLeftColor")]
        public string XMLCursorLeftColor
        {
            get
            {
                return StaticHelperMethods.SerializeColor(cursorLeftColor);
            }

            set 
            {
                cursorLeftColor = StaticHelperMethods.DeserializeColor(value);
            }
        }

        [XmlIgnore]
        public Color CursorRightColor
        {
            get
            {
                return cursorRightColor;
            }

            set
            {
                bool isDifferent = cursorRightColor != value;
                if (isDifferent)
                {
                    cursorRightColor = value;
                    // Left and right cursors raise the same CursorColor type, so a handler cannot
                    // tell from the event alone which one changed.
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.CursorColor);
                }
            }
        }

        /// <summary>
        /// Gets or sets "piping" to allow for XML de/serialization of the color value
        /// </summary>
        [XmlElement("CursorRightColor")]
        public string XMLCursorRightColor
        {
            get
            {
                return StaticHelperMethods.SerializeColor(cursorRightColor);
            }

            set 
            {
                cursorRightColor = StaticHelperMethods.DeserializeColor(value);
            }
        }

        /// <summary>
        /// Status bar colors have getters only and are XmlIgnore, so they stay at the constructor's
        /// White and LightYellow.
        /// </summary>
        [XmlIgnore]
        public Color StatusBarColorDefault
        {
            get
            {
                return statusBarColorDefault;
            }
        }

        [XmlIgnore]
        public Color StatusBarColorInteraction
        {
            get
            {
                return statusBarColorInteraction;
            }
        }

        /// <summary>
        /// The humidity zone array is returned directly and has no setter or XML companion. Element
        /// assignments by callers change it in memory only, and it is never saved.
        /// </summary>
        [XmlIgnore]
        public Color[] AlarmZoneColorHumidity
        {
            get
            {
                return alarmZoneColorHumidity;
            }
        }

        [XmlIgnore]
        public Color[] AlarmZoneColors
        {
            get
            {
                return alarmZoneColors;
            }

            set
            {
                // Same element-wise comparison as DefaultChartColors, over the current eight
                // slots. The incoming array needs at least eight entries, and only a difference
                // stores the new array and raises an event.
                bool isDifferent = false;
                for (int i = 0; i < alarmZoneColors.Length; i++)
                {
                    if (alarmZoneColors[i] != value[i])
                    {
                        isDifferent = true;
                        break;
                    }
                }

                if (isDifferent)
                {
                    alarmZoneColors = value;
                    // Alarm zone color changes are reported with the ShowAlarmZones type, the same
                    // type the ShowAlarmZones setter raises, so one handler covers both.
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ShowAlarmZones);
                }
            }
        }

        /// <summary>
        /// Gets or sets "piping" to allow for XML de/serialization of the color value
        /// </summary>
        [XmlElement("AlarmZoneColors")]
        public string[] XMLAlarmZoneColors
        {
            get
            {
                // Writes the eight zone colors as strings in slot order.
                string[] toReturn = new string[alarmZoneColors.Length];
                for (int i = 0; i < alarmZoneColors.Length; i++)
                {
                    toReturn[i] = StaticHelperMethods.SerializeColor(alarmZoneColors[i]);
                }

                return toReturn;
            }

            set
            {
                if (value != null)
                {
                    // Loaded values fill the existing eight slots by index. A file with more than
                    // eight entries throws during deserialization, and a null or short array
                    // leaves the other slots at their defaults.
                    for (int i = 0; i < value.Length; i++)
                    {
                        alarmZoneColors[i] = StaticHelperMethods.DeserializeColor(value[i]);
                    }
                }
            }
        }

        public ShowAlarmZonesEnum ShowAlarmZones
        {
            get
            {
                return showAlarmZones;
            }

            set
            {
                // The fill/visibility mode is saved and raises its event only when it changes.
                if (showAlarmZones != value)
                {
                    showAlarmZones = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ShowAlarmZones);
                }
            }
        }
        #endregion serialize colors

        [XmlIgnore]
        public Encoding CsvImportEncoding
        {
            get
            {
                return csvImportEncoding;
            }

            set
            {
                // This setter changes only the Encoding object. The saved value is
                // StringCsvImportEncoding, which keeps its previous text.
                csvImportEncoding = value;
            }
        }

        [XmlIgnore]
        public string ChartYAxisLabel
        {
            get
            {
                // Get-only and XmlIgnore; the label always holds the text set in the constructor.
                return chartYAxisLabel;
            }
        }

        [XmlIgnore]
        public ChartXAxisGridModeEnum ChartXAxisGridMode
        {
            get 
            { 
                return this.chartXAxisGridMode; 
            }
            
            set 
            {
                // The grid mode raises ChartXAxisGridMode on change but is not saved.
                if (this.chartXAxisGridMode != value)
                {
                    this.chartXAxisGridMode = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ChartXAxisGridMode);
                }
            }
        }

        public ChartXAxisTimeUnitEnum ChartXAxisTimeUnit
        {
            get 
            { 
                return this.chartXAxisTimeUnit; 
            }
            
            set 
            {
                // The time unit is saved and raises ChartXAxisTimeUnit only when a different value
                // is assigned.
                if (this.chartXAxisTimeUnit != value)
                {
                    this.chartXAxisTimeUnit = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.ChartXAxisTimeUnit);
                }
            }
        }

        public TemperatureUnitEnum CurrentTemperatureUnit
        {
            get 
            { 
                return currentTemperatureUnit; 
            }
            
            set 
            {
                // A unit change raises CurrentTemperatureUnit. The field is saved, so the unit
                // survives a restart.
                if (currentTemperatureUnit != value)
                {
                    currentTemperatureUnit = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.CurrentTemperatureUnit);
                }
            }
        }

        [XmlIgnore]
        public string CurrentTemperatureUnitString
        {
            get
            {
                // Maps the current unit to its resource text. Any enum value other than Celsius or
                // Fahrenheit yields an empty string rather than an exception.
                switch (currentTemperatureUnit)
                {
                    case TemperatureUnitEnum.Celsius:
                        return ResourceApplication.UnitTemperatureCelsius;

                    case TemperatureUnitEnum.Fahrenheit:
                        return ResourceApplication.UnitTemperatureFahrenheit;

                    default:
                        return string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string FormatTemperature
        {
            get 
            { 
                // Get-only and XmlIgnore, so callers always get the constructor's "0.0".
                return this.formatTemperature; 
            }
        }

        [XmlIgnore]
        public string FormatRelativeHumidity
        {
            get 
            { 
                return this.formatRelativeHumidity; 
            }
        }

        public bool MakeTransitLineThick
        {
            get
            {
                return makeTransitLineThick;
            }

            set
            {
                // The line thickness flag raises MakeTransitLineThick only on a real change.
                if (makeTransitLineThick != value)
                {
                    makeTransitLineThick = value;
                    OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.MakeTransitLineThick);
                }
            }
        }

        [XmlIgnore]
        public int ThickLineWidthView
        {
            get
            {
                // The line widths are fixed: there are no setters, and XmlIgnore keeps them out of
                // the file.
                return this.thickLineWidthView;
            }
        }

        [XmlIgnore]
        public int ThickLineWidthReport
        {
            get
            {
                return thickLineWidthReport;
            }
        }

        [XmlIgnore]
        public int ThinLineWidthView
        {
            get
            {
                return thinLineWidthView;
            }
        }

        [XmlIgnore]
        public int MaxCharInMarkerComment
        {
            get
            {
                // Returns the constructor's 350; no setter exists.
                return maxCharInMarkerComment;
            }
        }

        [XmlIgnore]
        public int MaxCharInMemoEntry
        {
            get
            {
                return maxCharInMemoEntry;
            }
        }


        [XmlIgnore]
        public Bitmap ReportLogo
        {
            get
            {
                return reportLogo;
            }

            set
            {
                // Assigning stores the reference as given. Dispose releases only the bitmap held
                // at that moment.
                reportLogo = value;
            }
        }

        /// <summary>
        /// The file carries the logo as this byte array under the element name ReportLogo;
        /// XmlSerializer writes a byte[] as base64 text.
        /// </summary>
        [XmlElement("ReportLogo")]
        public byte[] PictureByteArray 
        {
            get
            {
                if (reportLogo != null)
                {
                    // The type converter registered for Bitmap turns the image into encoded image
                    // bytes.
                    TypeConverter tc = TypeDescriptor.GetConverter(reportLogo.GetType());
                    return (byte[])tc.ConvertTo(reportLogo, typeof(byte[]));    
                }
                else
                {
                    // A null logo returns null, which XmlSerializer leaves out of the output.
                    return null;
                }
            }
            set
            {
                if (value != null)
                {
                    // The MemoryStream is not disposed: GDI+ requires the stream behind a Bitmap
                    // to stay available for the bitmap's lifetime.
                    reportLogo = new Bitmap(new MemoryStream(value));
                }
                else
                {
                    // When the element is absent, XmlSerializer does not call this setter, so the
                    // constructor's resource logo remains.
                    reportLogo = null;
                }
            }
        }

        [XmlIgnore]
        public double MKTUniversalGasConstant
        {
            get
            {
                // 8.3144 kJmole K , devided by 1000 => 0.0083144 kJmole K
                return mKTUniversalGasConstant;
            }
        }

        /// <summary>
        /// Save setting in filesystem
        /// </summary>
        /// <returns>Returns true if saved successfull; otherwise returns false.</returns>
        public bool SaveToFile()
        {
            // Stamping the current version before writing means LoadFromFile will accept this file
            // on the next start, because equal major and minor versions pass its comparison.
            this.applicationSettingsXMLVersion = ApplicationGlobals.CurrentApplicationSettingsXMLVersion;

            try
            {
                // Writes indented UTF-8 XML straight to the settings path, replacing any existing
                // file. The serializer is built from GetType(), which for this sealed class is
                // always ApplicationSettingsProfile.
                using (XmlTextWriter writer = new XmlTextWriter(ApplicationGlobals.ApplicatinSettingsFile, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    XmlSerializer x = new XmlSerializer(this.GetType());
                    x.Serialize(writer, this);
                }

                return true;
            }
            catch(Exception ex)
            {
                // Any exception while opening or writing is shown to the user and turned into a
                // false result; nothing is rethrown.
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCouldNotSaveApplicationSettingsFile, ex);
                return false;
            }
        }

        /// <summary>
        /// Load Settings from Filesystem
        /// </summary>
        /// <returns>Settings from Filesystem</returns>
        public static ApplicationSettingsProfile LoadFromFile()
        {
            // Default profile
            ApplicationSettingsProfile profile = new ApplicationSettingsProfile();

            // Before: Deserialize profile from xml-file 
            // Now: Check Applicationsettingsfilenumber.
            // If Applicationsettingsfilenumber is greater than the current the checksiuuminsettings are deserialized otherwise not.
            // This is applied for upgrades of an application. By doing so new columns can be displayed after upgrading.
            // When applicationsettings.xml contains columnsums the received columns are displayed but not the column sums.
            XmlTextReader reader = new XmlTextReader(ApplicationGlobals.ApplicatinSettingsFile);
            // This first pass only looks for the version element. DTD processing is prohibited and
            // the XmlDocument below gets no resolver, so a file with a DTD fails to load and lands
            // in the general catch.
            reader.DtdProcessing = DtdProcessing.Prohibit;

            // These stay 0 unless the version parses. versionFound, not these values, decides
            // whether a second pass happens.
            int compareMajorVersionTo = 0;
            int compareMinorVersionTo = 0;

            bool versionFound = false;
            /// Try to open an xmlfile
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(reader);
                // The XPath finds the version element anywhere in the document. If it is missing,
                // node is null and reading InnerText throws; a value without a '.' throws at index
                // [1]. Both reach the general catch. Example: "2.5" gives major 2 and minor 5.
                XmlNode node = xmlDoc.SelectSingleNode("//ApplicationSettingsXMLVersion");
                string temp = node.InnerText;
                compareMajorVersionTo = int.Parse(temp.Split('.')[0]);
                compareMinorVersionTo = int.Parse(temp.Split('.')[1]);

                versionFound = true;
            }
            catch (FileNotFoundException ex)
            {
                // A missing file is only logged, not shown, and the method goes on to return a
                // default profile. A missing directory raises a different exception type and goes
                // to the general catch instead.
                ErrorHandler.LogInternalError("No application settings file found.", ex);
            }
            catch (Exception ex)
            {
                // Any other failure is shown to the user, and the method still falls back to a
                // default profile.
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCouldNotOpenApplicatinSettingsFile, ex);
            }
            finally 
            {
                // The first reader is closed in finally, even after a failure, so the second pass
                // can open the same file again.
                reader.Close();
            }

            // Only the matching-version branch below returns a deserialized profile. Every other
            // path ends at the final return of a fresh default profile, and the profile built at
            // the top is never returned.
            if (versionFound)
            {
                // The current version comes from ApplicationGlobals, not from the file, and is
                // parsed the same major.minor way.
                int majorVersion = int.Parse(ApplicationGlobals.CurrentApplicationSettingsXMLVersion.Split('.')[0]);
                int minorVersion = int.Parse(ApplicationGlobals.CurrentApplicationSettingsXMLVersion.Split('.')[1]);

                //Falls die aktuelle Applicationsettingfileversion neuer ist so deserialisieren (damit werden die einstellungen aus den XML geladen)
                if (majorVersion == compareMajorVersionTo)
                {
                    // Accepts a file whose major version equals the current one and whose minor
                    // version is the same or older. With a current version of 3.4, files at 3.2 or
                    // 3.4 are deserialized. Files at 3.5 (newer minor), 2.9 or 4.0 (other major)
                    // return defaults, and the next SaveToFile overwrites that file.
                    if (minorVersion >= compareMinorVersionTo)
                    {
                        // The second pass opens a new reader on the same path, again with DTD
                        // processing prohibited.
                        using (XmlTextReader xtr = new XmlTextReader(ApplicationGlobals.ApplicatinSettingsFile))
                        {
                            xtr.DtdProcessing = DtdProcessing.Prohibit;
                            var x = new XmlSerializer(typeof(ApplicationSettingsProfile));

                            try
                            {
                                // XmlSerializer rebuilds the whole profile from the file,
                                // replacing the default object created at the top.
                                profile = (ApplicationSettingsProfile)x.Deserialize(xtr);

                                // Keys added to FieldNamesIndex since the file was written get
                                // their default names here, while names stored in the file are
                                // kept.
                                FillDefaultFieldNamesRelatedToFileColumns(profile.fieldNames);

                                return profile;
                            }
                            catch (Exception ex)
                            {
                                // A file that cannot be deserialized yields a fresh default
                                // profile. The error is only logged, not shown.
                                profile = new ApplicationSettingsProfile();

                                ErrorHandler.LogInternalError("Could not load ApplicationSettingsProfile from file.", ex);

                                return profile;
                            }
                        }
                    }
                }
                //c) Falls die alte die neuere ist so werden die versions - spezifischen Einstellungen verworfen.
            }

            //error case
            return new ApplicationSettingsProfile();
        }

        /// <summary>
        /// Adds the project to the top of the recent projects list
        /// </summary>
        /// <param name="completeFileName"></param>
        public void AddProjectToRecentProjectList(string completeFileName)
        {
            // Removing an existing entry first means re-adding a file moves it to the front
            // instead of listing it twice. List<string>.Contains uses exact, case-sensitive string
            // equality.
            if (recentProject.Contains(completeFileName))
            {
                recentProject.Remove(completeFileName);
            }

            // Index 0 is always the most recently added path.
            recentProject.Insert(0, completeFileName);

            if (recentProject.Count > ApplicationGlobals.RecentProject_MaxItemsToDisplay)
            {
                // Trims the tail to the limit. With a limit of 5 and five entries, inserting a
                // sixth path gives a count of 6, and RemoveRange(5, 1) drops the oldest entry.
                recentProject.RemoveRange(ApplicationGlobals.RecentProject_MaxItemsToDisplay, recentProject.Count - ApplicationGlobals.RecentProject_MaxItemsToDisplay);
            }

            // The event fires on every call, even when the path was already first in the list.
            OnApplicationSettingsProfileChanged(Applicationsettingsprofilchangedtype.AddProjectToRecentProjectList);
        }

        public void Dispose()
        {
            // Releases only the report logo bitmap. A null logo is skipped, and no other field is
            // touched.
            if (reportLogo != null)
            {
                reportLogo.Dispose();
            }
        }
    }
}
