using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    #region IXmlStoring

    #region AbsXMLStoring declaration

    /// <classification>CLASS</classification>
    /// <date>13.01.2012</date>
    /// <summary>
    ///     <para>
    ///     Basic abstract class for XML storing.
    ///     </para>
    /// </summary>
    public abstract class AbsXMLStoring : IXmlStoring
    {
        /// <summary>
        /// Retrieving data from the WinViewer to the instracne of the serialize class
        /// </summary>
        /// <param name="model"> the Model</param>
        public abstract void GetDataFromApplication(IModel model);

        /// <summary>
        /// Storing data from the instance of the serialized class to the WinViewer
        /// </summary>
        /// <param name="modelWritable">Model waritable interface</param>
        public abstract void SetDataToApplication(IModelWritable modelWritable);
    }

    #endregion AbsXMLStoring declaration

    #endregion IXmlStoring


    #region ReportTemplateStandard

    #region ReportAssessmentSettings

    /// <summary>
    /// ReportAssessmentSettings declaration.
    /// </summary>
    [Serializable]
    public class ReportAssessmentSettings : AbsXMLStoring
    {
        #region private fields

        /// <summary>
        /// List of report settings
        /// </summary>
        private List<ReportAssessmentSetting> reportSettingsAssessment;

        #endregion private fields


        #region public properties

        /// <summary>
        /// Gets or sets the list of report settings.
        /// </summary>
        /// <value>The list of report settings.</value>
        public List<ReportAssessmentSetting> ReportSettingsAssessment
        {
            get
            {
                return this.reportSettingsAssessment;
            }
            set
            {
                this.reportSettingsAssessment = value;
            }
        }

        #endregion public properties


        #region public methods

        /// <summary>
        /// Retrieve the data of the model
        /// </summary>
        /// <param name="model">the used model interface</param>
        public override void GetDataFromApplication(IModel model)
        {
            // The list is rebuilt on each call, so a repeated save never carries entries from an
            // earlier one.
            reportSettingsAssessment = new List<ReportAssessmentSetting>();

            // set key and solution value of report settings
            foreach (KeyValuePair<string, object> setting in (Dictionary<string, object>)model.ReportSettingsAssessmentReadonly)
            {
                reportSettingsAssessment.Add(new ReportAssessmentSetting(setting.Key, setting.Value));
            }
        }

        /// <summary>
        /// Sets the data to application.
        /// </summary>
        /// <param name="modelWritable">The modelWritable.</param>
        public override void SetDataToApplication(IModelWritable modelWritable)
        {
            // A null list leaves the model untouched, so a file without this section keeps the
            // current assessment settings instead of clearing them.
            if (reportSettingsAssessment != null)
            {
                Dictionary<string, object> tempDictionary = new Dictionary<string, object>();
                // A key that appears twice in the file makes Dictionary.Add throw an
                // ArgumentException, and the model receives nothing from this section.
                foreach (ReportAssessmentSetting setting in reportSettingsAssessment)
                {
                    tempDictionary.Add(setting.Key, setting.SettingValue);
                }

                // The model gets one whole new dictionary, not single entries, so keys missing
                // from the file are not kept from before.
                modelWritable.SetReportSettingsAssessment(tempDictionary);
            }
        }

        #endregion public methods
    }

    #endregion ReportAssessmentSettings


    #region ReportAssessmentSetting

    /// <summary>
    /// ReportAssessmentSetting declaration.
    /// </summary>
    [Serializable]
    public class ReportAssessmentSetting
    {
        #region private data

        /// <summary>
        /// The key
        /// </summary>
        private string settingkey;

        /// <summary>
        /// the value
        /// </summary>
        private object settingValue;

        #endregion private data


        #region CTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportAssessmentSetting"/> class.
        /// </summary>
        public ReportAssessmentSetting()
        {
            // this constructor is needed by the xml deserializer
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportAssessmentSetting"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public ReportAssessmentSetting(string key, object value)
        {
            this.settingkey = key;
            this.settingValue = value;
        }

        #endregion CTOR


        #region public properties

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        public string Key
        {
            get
            {
                return settingkey;
            }
            set
            {
                settingkey = value;
            }
        }

        /// <summary>
        /// Gets or sets the setting value.
        /// </summary>
        /// <value>The setting value.</value>
        public object SettingValue
        {
            get
            {
                return settingValue;
            }
            set
            {
                settingValue = value;
            }
        }

        #endregion public properties
    }

    #endregion ReportAssessmentSetting


    #region ReportStandardSettings

    /// <summary>
    /// ReportStandardSettings declaration.
    /// </summary>
    [Serializable]
    public class ReportStandardSettings : AbsXMLStoring
    {
        #region private fields

        /// <summary>
        /// List of report settings.
        /// </summary>
        private List<ReportStandardSetting> reportSettingsStandard;

        /// <summary>
        /// List of selected zoom name.
        /// </summary>
        private List<SelectedZoomName> selectedZoomNames;

        #endregion private fields


        #region public properties

        /// <summary>
        /// Gets or sets the list of report settings.
        /// </summary>
        /// <value>The list of report settings.</value>
        public List<ReportStandardSetting> ReportSettingsStandard
        {
            get
            {
                return this.reportSettingsStandard;
            }
            set
            {
                this.reportSettingsStandard = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected zoom names.
        /// </summary>
        /// <value>
        /// The selected zoom names.
        /// </value>
        public List<SelectedZoomName> SelectedZoomNames
        {
            get
            {
                return selectedZoomNames;
            }
            set
            {
                selectedZoomNames = value;
            }
        }

        #endregion public properties


        #region public methods

        /// <summary>
        /// Retrieve the data of the model
        /// </summary>
        /// <param name="model">the used model interface</param>
        public override void GetDataFromApplication(IModel model)
        {
            // The list is rebuilt on each call; selectedZoomNames is only replaced when the zoom
            // key is present, so otherwise it keeps whatever it held before.
            reportSettingsStandard = new List<ReportStandardSetting>();
            foreach (KeyValuePair<string, object> setting in (Dictionary<string, object>)model.ReportSettingsStandardReadonly)
            {
                #region zoom check
                // special case for zoom
                if (setting.Key == SettingKeysStandard.TemperatureChartZoom.ToString())
                {
                    // set selected zoom names list
                    this.selectedZoomNames = new List<SelectedZoomName>();
                    // A zoom value that is not a List<string> throws here; a null value throws a
                    // NullReferenceException.
                    foreach (string selectedZoomName in (List<string>)setting.Value)
                    {
                        this.selectedZoomNames.Add(new SelectedZoomName(selectedZoomName));
                    }

                    // store list in report settings standard
                    this.reportSettingsStandard.Add(new ReportStandardSetting(setting.Key, selectedZoomNames));
                    // Without this, the zoom key would be added a second time with its raw
                    // List<string> value.
                    continue;  // skip steps below
                }
                #endregion zoom check

                // set key and solution value of report settings
                this.reportSettingsStandard.Add(new ReportStandardSetting(setting.Key, setting.Value));
            }
        }

        /// <summary>
        /// Sets the data to application.
        /// </summary>
        /// <param name="modelWritable">The modelWritable.</param>
        public override void SetDataToApplication(IModelWritable modelWritable)
        {
            // A null list leaves the model unchanged, as in the assessment settings.
            if (reportSettingsStandard != null)
            {
                Dictionary<string, object> tempDictionary = new Dictionary<string, object>();
                foreach (ReportStandardSetting setting in reportSettingsStandard)
                {
                    // This reverses the zoom conversion made while reading, turning
                    // SelectedZoomName objects back into the List<string> the model expects.
                    if (setting.Key == SettingKeysStandard.TemperatureChartZoom.ToString())
                    {
                        // special handling for zoom selection
                        List<string> zoomNames = new List<string>();
                        // The cast only holds if the deserialized value came back as a
                        // List<SelectedZoomName>; any other type throws here.
                        foreach (SelectedZoomName selectedZoomName in (List<SelectedZoomName>)setting.SettingValue)
                        {
                            zoomNames.Add(selectedZoomName.Name);
                        }

                        tempDictionary.Add(setting.Key, zoomNames);
                        continue; // skip steps below
                    }

                    // A key that appears twice throws ArgumentException from Add, and no settings
                    // reach the model.
                    tempDictionary.Add(setting.Key, setting.SettingValue);
                }

                modelWritable.SetReportSettingsStandard(tempDictionary);
            }
        }

        #endregion public methods
    }

    #endregion ReportStandardSettings


    #region ReportStandardSetting

    /// <summary>
    /// ReportStandardSetting declaration.
    /// </summary>
    [Serializable]
    public class ReportStandardSetting
    {
        #region private data

        /// <summary>
        /// The key
        /// </summary>
        private string settingkey;

        /// <summary>
        /// the value
        /// </summary>
        private object settingValue;

        #endregion private data


        #region CTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportStandardSetting"/> class.
        /// </summary>
        public ReportStandardSetting()
        {
            // this constructor is needed by the xml deserializer
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportStandardSetting"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public ReportStandardSetting(string key, object value)
        {
            // Both the key and the value are stored as given; a zoom value is expected to be a
            // List<SelectedZoomName>.
            this.settingkey = key;
            this.settingValue = value;
        }

        #endregion CTOR


        #region public properties

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        public string Key
        {
            get
            {
                return settingkey;
            }
            set
            {
                settingkey = value;
            }
        }

        /// <summary>
        /// Gets or sets the setting value.
        /// </summary>
        /// <value>The setting value.</value>
        public object SettingValue
        {
            get
            {
                return settingValue;
            }
            set
            {
                settingValue = value;
            }
        }

        #endregion public properties
    }

    #endregion ReportStandardSetting


    #region ReportGeneralViewerSettings

    /// <summary>
    /// ReportGeneralViewerSettings declaration.
    /// </summary>
    [Serializable]
    public class ReportGeneralViewerSettings : AbsXMLStoring
    {
        #region private fields

        /// <summary>
        /// type of data range e.g. whole data.
        /// </summary>
        private ReportDataRangeType reportDataRangeType;

        #endregion private fields


        /// <summary>
        /// Retrieve the data of the model
        /// </summary>
        /// <param name="model">the used model interface</param>
        public override void GetDataFromApplication(IModel model)
        {
            reportDataRangeType = model.CurrentReportDataRangeType;
        }

        /// <summary>
        /// Sets the data to application.
        /// </summary>
        /// <param name="modelWritable">The modelWritable.</param>
        public override void SetDataToApplication(IModelWritable modelWritable)
        {
            // A range type stored in the file is applied only if the model currently offers it,
            // for example after the data range list has changed; otherwise the model falls back to
            // its default.
            if (modelWritable.CurrentDataRangeTypeList.Contains(reportDataRangeType))
            {
                modelWritable.CurrentReportDataRangeType = reportDataRangeType;
            }
            else
            {
                modelWritable.SetDefaultReportDataRangeType();
            }
        }

        #region public properties

        /// <summary>
        /// Gets or sets the type of the report data range.
        /// </summary>
        /// <value>The type of the report data range.</value>
        public ReportDataRangeType ReportDataRangeType
        {
            get
            {
                return reportDataRangeType;
            }
            set
            {
                reportDataRangeType = value;
            }
        }

        #endregion public properties
    }

    #endregion ReportGeneralViewerSettings

    #endregion ReportTemplateStandard


    #region ReportTemplateAssessment

    /// <summary>
    /// ReportTemplateAssessment declaration.
    /// </summary>
    [Serializable]
    public class ReportTemplateAssessment : AbsReportTemplate
    {
        #region public methods

        /// <summary>
        /// Used inside the constructors to avoid code doubling.
        /// </summary>
        protected override void ConstructorMethod()
        {
            // The type and version set here are the defaults for a new template; deserialization
            // overwrites them with the values read from the file.
            XMLReportType = ReportType.Assessment;
            ReportTemplateXMLVersion = ApplicationGlobals.CurrentReportTemplateAssessmentXMLVersion;

            // add all serializable items so that they are added to the XML file.
            XmlStoringElements = new List<AbsXMLStoring>(new AbsXMLStoring[]
                {
                    new ReportAssessmentSettings(),
                    new ReportGeneralViewerSettings(),
                    new ThresholdSettings(),
                });
        }

        #endregion public methods
    }

    #endregion ReportTemplateAssessment


    #region AbsReportTemplate

    /// <summary>
    /// AbsReportTemplate declaration.
    /// </summary>
    [Serializable]
    public abstract class AbsReportTemplate : IReportTemplate
    {
        #region private fields

        /// <summary>
        /// ReportTemplateXMLVersion
        /// </summary>
        private string reportTemplateXMLVersion;

        /// <summary>
        /// xmlReportType
        /// </summary>
        private ReportType xmlReportType;

        /// <summary>
        /// typesToSerialize
        /// </summary>
        protected static Type[] TypesToSerialize;

        /// <summary>
        /// xmlStoringElements
        /// </summary>
        private List<AbsXMLStoring> xmlStoringElements;

        #endregion private fields


        /// <summary>
        /// Used inside the constructors to avoid code doubling.
        /// </summary>
        protected abstract void ConstructorMethod();


        #region public properties

        /// <summary>
        /// Gets or sets the report template XML version.
        /// </summary>
        /// <value>The report template XML version.</value>
        public string ReportTemplateXMLVersion
        {
            get
            {
                return reportTemplateXMLVersion;
            }
            set
            {
                reportTemplateXMLVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the XML report.
        /// </summary>
        /// <value>The type of the XML report.</value>
        public ReportType XMLReportType
        {
            get
            {
                return xmlReportType;
            }
            set
            {
                xmlReportType = value;
            }
        }

        /// <summary>
        /// Sets the data to application.
        /// </summary>
        /// <param name="modelWritable">The modelWritable.</param>
        public void SetDataToApplication(IModelWritable modelWritable)
        {
            // The report type is set before any section is applied, so the sections act on the
            // right report type.
            modelWritable.CurrentReportType = this.xmlReportType;
            foreach (AbsXMLStoring xmlStoringElement in xmlStoringElements)
            {
                xmlStoringElement.SetDataToApplication(modelWritable);
            }
        }

        /// <summary>
        /// Gets or sets the xml storing elements.
        /// </summary>
        /// <value>The set of xml storing elements</value>
        public List<AbsXMLStoring> XmlStoringElements
        {
            get
            {
                return xmlStoringElements;
            }
            set
            {
                xmlStoringElements = value;
            }
        }

        #endregion public properties


        /// <summary>
        /// Constructors for this class.
        /// </summary>
        protected AbsReportTemplate()
        {
            // load the derivate constructor method for creating an instance of the derivate class.
            this.ConstructorMethod();

            // The serializer can handle serializing a class that contains a member of
            // a class type given exactly at deserializing process, but only if the 
            // serialization has been done with a XmlSerializer class instance that
            // is aware of this type. So this type must be handed over to the creator
            // of the XmlSerializer class instance.
            TypesToSerialize = new Type[xmlStoringElements.Count];
            int i = 0;
            foreach (IXmlStoring element in this.xmlStoringElements)
            {
                TypesToSerialize[i] = element.GetType();
                i++;
            }
        }

        /// <summary>
        /// Loads the report template from file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="dataProject">Instance of the project</param>
        /// <param name="reportTemplate">Instance of Template</param>
        /// <returns>
        /// <c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
        internal bool TryLoadFromXml(string filePath, DataProject dataProject, out IReportTemplate reportTemplate)
        {
            // A fresh instance is created first so the constructor fills TypesToSerialize for this
            // template kind before the serializer is built; on success it is replaced by the
            // deserialized object.
            if (this is ReportTemplateStandard)
            {
                reportTemplate = new ReportTemplateStandard();
            }
            else if (this is ReportTemplateAssessment)
            {
                reportTemplate = new ReportTemplateAssessment();
            }
            else if (this is ReportTemplateMapping)
            {
                reportTemplate = new ReportTemplateMapping();
            }
            else
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, @"unkonwn implementation of {0}", this.GetType()));
            }

            // Opening the reader sits outside the try block, so a missing or unreadable file
            // throws out of this method instead of returning false.
            using (XmlTextReader reader = new XmlTextReader(filePath))
            {
                // Setting XmlResolver to null stops the reader from resolving external entities or
                // DTDs named in the file.
                reader.XmlResolver = null;
                // The serializer needs the concrete section types, because XmlStoringElements is
                // declared only as a list of the abstract AbsXMLStoring.
                XmlSerializer serializer = new XmlSerializer(this.GetType(), TypesToSerialize);
                try
                {
                    // Deserialization runs the constructor, which fills XmlStoringElements with
                    // defaults; the serializer then adds the elements read from the file to that
                    // list, so the leading defaults are removed afterwards.
                    int defaultCount = ((AbsReportTemplate)reportTemplate).XmlStoringElements.Count;
                    AbsReportTemplate loadedTemplate = (AbsReportTemplate)serializer.Deserialize(reader);
                    loadedTemplate.XmlStoringElements.RemoveRange(0, defaultCount);
                    reportTemplate = loadedTemplate;
                    return true;
                }
                catch (Exception e)
                {
                    reportTemplate = null;
                    // Any failure, including bad XML or an unknown element type, is logged and
                    // reported as false rather than thrown.
                    ErrorHandler.LogInternalError(@"error loading the standard report template", e);
                    return false;
                }
            }
        }

        /// <summary>
        /// Saves this report template to a XML file.
        /// </summary>
        /// <param name="modelWritable">The model writable.</param>
        /// <param name="fileName">The file path.</param>
        /// <returns>
        /// <c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
        internal bool TrySaveToFile(IModelWritable modelWritable, string fileName)
        {
            // save all dependent data to this instance
            this.GetDataFromApplication(modelWritable);

            try
            {
                // XmlTextWriter creates or overwrites the file; a failure part way through can
                // leave a partly written file behind.
                using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    XmlSerializer serializer = new XmlSerializer(this.GetType(), TypesToSerialize);
                    serializer.Serialize(writer, this);
                }

                return true;
            }
            catch (Exception e)
            {
                ErrorHandler.LogInternalError(e);
                return false;
            }
        }

        /// <summary>
        /// Retrieves the values of the data retaining controls. This method is
        /// trying to receive every data from the given instances and assigns a
        /// special type of data class instance to its respective abstract list
        /// member. Further, it internally calls the set method of that data
        /// class instance to ensure that all data is present. If there should
        /// be found any missing member, this would result in an exception.
        /// </summary>
        /// <param name="model">The model.</param>
        private void GetDataFromApplication(IModel model)
        {
            this.xmlReportType = model.CurrentReportType;
            foreach (AbsXMLStoring xmlStoringElement in xmlStoringElements)
            {
                xmlStoringElement.GetDataFromApplication(model);
            }
        }
    }

    #endregion AbsReportTemplate
}
