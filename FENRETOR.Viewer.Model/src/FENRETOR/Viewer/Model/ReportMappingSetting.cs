using System;
namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Class that stores the setting that are part of a report mapping (see <see cref="ReportTemplateMapping"/>
    /// The StoredSchema that will be serialized inot the database will contain a list of this class. This constitutes an entry through which new settings may be stored without changing the XSD. 
    /// When a report is loaded by the viewer which does not support a particular SettingKey, then this key will be ignored, all other keys will be interpreted.
    /// </summary>
    [Serializable]
    public class ReportMappingSetting
    {
        /// <summary>
        /// The value is typed object, so what reaches the XML depends on the runtime type stored
        /// here.
        /// </summary>
        private string settingkey;
        private object settingValue;

        /// <summary>
        /// Parameterless constructor required by XML deserialization; leaves both fields null.
        /// </summary>
        public ReportMappingSetting()
        {
        }

        public ReportMappingSetting(string key, object value)
        {
            this.settingkey = key;
            this.settingValue = value;
        }

        public string Key
        {
            get { return settingkey; }
            set { settingkey = value; }
        }

        public object SettingValue
        {
            get { return settingValue; }
            set { settingValue = value; }
        }
    }
}
