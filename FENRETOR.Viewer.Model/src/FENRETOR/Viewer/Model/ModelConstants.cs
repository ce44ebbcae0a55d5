namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Names in the alarm section of the logger XML.
    /// </summary>
    internal static class XMLConstants
    {
        internal const string AlarmXmlNameSpace = "http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile/Alarm";
        internal const string AlarmXml_MaximumDuration = "MaximumDuration";
        internal const string AlarmXml_DurationAlarmFlag = "DurationAlarmFlag";
    }

    internal static class AlarmHandlingConstants
    {
        /// <summary>
        /// Duration type of an alarm that counts the time in transit.
        /// </summary>
        internal const string DurationType_Transit = "Transit";
    }

    internal static class WHLConstants
    {
        /// <summary>
        /// Logged when a file's report number or logger ID differ from those stored in the project; {0} is the file name.
        /// </summary>
        internal const string ReportNumberUnexpectedMessage = "The report number or logger ID of the file {0} differ from those stored in the project.";
    }

    internal static class PDFFileBasicValues
    {
        /// <summary>
        /// Root namespace of the logger XML; a root attribute with this value marks Libero PDF data.
        /// </summary>
        internal const string Identifier = "http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile";
    }

    /// <summary>
    /// Keys of the standard report settings that the report template treats specially.
    /// </summary>
    internal static class SettingKeysStandard
    {
        /// <summary>
        /// Key of the list of view names shown in the standard report; the same key the model uses.
        /// </summary>
        internal static readonly string TemperatureChartZoom = StringTable.aal(38263);
    }

    /// <summary>
    /// A view name in the standard report settings of a report template.
    /// </summary>
    [System.Serializable]
    public class SelectedZoomName
    {
        public SelectedZoomName()
        {
            // needed by the xml deserializer
        }

        public SelectedZoomName(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; }
    }
}

namespace FENRETOR.Viewer.Model.Formats
{
    internal static class LanguageFormatRessource
    {
        internal const string ParlogReport_ValueIsNotTransformed_Exception = "The value is not converted to the selected temperature unit.";
        internal const string ParlogReport_UnknownTemperatureUnit_Exception = "Unknown temperature unit.";
    }
}

namespace FENRETOR.Viewer.Model.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// Field separator (a regular expression) of the manager's CSV files.
        /// </summary>
        internal const string CSVDelimiter = ";";
    }
}
