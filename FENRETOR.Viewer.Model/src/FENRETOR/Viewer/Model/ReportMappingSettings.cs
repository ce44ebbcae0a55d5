/*
 * Converts the model's report settings mapping between a dictionary and lists that can be
 * serialised. GetDataFromApplication reads the model's read-only dictionary into
 * ReportSettingsMapping. Any entry whose value is a list of string pairs is rewrapped as
 * UserKeyValue items. SetDataToApplication does the reverse and hands a new dictionary to the
 * writable model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    [Serializable]
    public class ReportMappingSettings : AbsXMLStoring
    {
        private List<ReportMappingSetting> reportSettingsMapping; //only Serializable
        private List<UserKeyValue> userKeyValues; //only Serializable

        public List<ReportMappingSetting> ReportSettingsMapping
        {
            get { return reportSettingsMapping; }
            set { reportSettingsMapping = value; }
        }

        public List<UserKeyValue> UserKeyValues
        {
            get { return userKeyValues; }
            set { userKeyValues = value; }
        }

        public override void GetDataFromApplication(IModel model)
        {
            // The list is rebuilt on each call, so entries from an earlier call or load are
            // dropped.
            reportSettingsMapping = new List<ReportMappingSetting>();

            /*Sequence in IDictionary is not equal with sequence in existing XML File!*/
            foreach (KeyValuePair<String, Object> currentSetting in (Dictionary<String, Object>)model.ReportSettingsMappingReadonly)
            {
                // The entry that holds a list of string pairs (the user's key/value list) is
                // wrapped as UserKeyValue so it can be serialised.
                if (currentSetting.Value is List<KeyValuePair<string, string>>)
                {
                    // UserKeyValues is replaced only when such an entry is present; otherwise it
                    // keeps its earlier content.
                    userKeyValues = new List<UserKeyValue>();
                    foreach (KeyValuePair<string, string> setting in (List<KeyValuePair<string, string>>)currentSetting.Value)
                    {
                        userKeyValues.Add(new UserKeyValue(setting.Key, setting.Value));
                    }
                    // This entry holds the same list object as UserKeyValues. If several entries
                    // hold pair lists, UserKeyValues ends up with only the last one.
                    reportSettingsMapping.Add(new ReportMappingSetting(currentSetting.Key, userKeyValues));
                }
                else
                {
                    // Other values are stored as they are, so they must be types the XML
                    // serialiser can handle.
                    reportSettingsMapping.Add(new ReportMappingSetting(currentSetting.Key, currentSetting.Value));
                }
            }
        }

        public override void SetDataToApplication(IModelWritable modelWritable)
        {
            // If nothing was gathered or loaded, the model's mapping is left unchanged.
            if (reportSettingsMapping != null)
            {
                // Dictionary.Add throws ArgumentException if two stored entries share a key.
                Dictionary<String, Object> readSettings = new Dictionary<String, Object>();
                foreach (ReportMappingSetting readSetting in reportSettingsMapping)
                {
                    // Undoes the wrapping done in GetDataFromApplication, turning UserKeyValue
                    // items back into string pairs.
                    if (readSetting.SettingValue is List<UserKeyValue>)
                    {
                        List<KeyValuePair<string, string>> settings = new List<KeyValuePair<string, string>>();
                        foreach (UserKeyValue setting in (List<UserKeyValue>)readSetting.SettingValue)
                        {
                            settings.Add(new KeyValuePair<string, string>(setting.Key, setting.Val));
                        }
                        readSettings.Add(readSetting.Key, settings);
                    }
                    else
                    {
                        readSettings.Add(readSetting.Key, readSetting.SettingValue);
                    }
                }
                // The model receives a whole new dictionary rather than changes to its existing
                // one.
                modelWritable.SetReportSettingsMapping(readSettings);
            }
        }
    }
}
