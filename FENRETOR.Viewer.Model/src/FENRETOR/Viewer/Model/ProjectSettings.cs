using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    #region ProjectSettings declaration

    /// <classification>CLASS</classification>
    /// <date>12.01.2012</date>
    /// <summary>
    /// <para>
    /// Represents the settings of one project.
    /// Responsible for storing and retrieving ProjectSettings.
    /// </para>
    /// </summary>
    /// <returns>
    /// N/A.
    /// </returns>
    [Serializable]
    public class ProjectSettings
    {
        #region private data

        /// <summary>
        /// The types to serialize
        /// </summary>
        private static Type[] typesToSerialize;

        /// <summary>
        /// The serializers already built, per root type
        /// </summary>
        private static readonly Dictionary<Type, XmlSerializer> serializerCache = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// The project XML version
        /// </summary>
        private string projectXMLVersion;

        /// <summary>
        /// The xml storing elements
        /// </summary>
        private List<AbsXMLStoring> xmlStoringElements;

        #endregion private data


        #region public properties

        /// <summary>
        /// Gets or sets the project XML version.
        /// </summary>
        /// <value>The project XML version.</value>
        public string ProjectXMLVersion
        {
            get
            {
                return projectXMLVersion;
            }
            set
            {
                projectXMLVersion = value;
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


        #region public methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectSettings"/> class.
        /// </summary>
        public ProjectSettings()
        {
            projectXMLVersion = ApplicationGlobals.CurrentProjectXMLVersion;

            // add all serializable items so that they are added to the XML file.
            xmlStoringElements = new List<AbsXMLStoring>(new AbsXMLStoring[]
                {
                    new ProjectDataGeneral(),
                    new ThresholdSettings(),
                    new ReportAssessmentSettings(),
                    new ReportMappingSettings(),
                    new ReportStandardSettings(),
                    new ReportGeneralViewerSettings(),
                });

            // The serializer can handle serializing a class that contains a member of
            // a class type given exactly at deserializing process, but only if the 
            // serialization has been done with a XmlSerializer class instance that
            // is aware of this type. So this type must be handed over to the creator
            // of the XmlSerializer class instance.
            typesToSerialize = new Type[xmlStoringElements.Count];
            int i = 0;
            foreach (IXmlStoring element in this.xmlStoringElements)
            {
                typesToSerialize[i] = element.GetType();
                i++;
            }
        }

        /// <summary>
        /// Gets the data from application and save it to the specified complete file name.
        /// </summary>
        /// <param name="modelWritable">The model writable.</param>
        /// <param name="fileName">The file path.</param>
        /// <returns><c>true</c> if successful; otherwise, <c>false</c>.</returns>
        public bool SaveToFile(IModel modelWritable, string fileName)
        {
            // save all dependent data to this instance
            this.GetDataFromApplication(modelWritable);

            try
            {
                using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    XmlSerializer serializer = GetCachedSerializer(this.GetType());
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
        /// Sets the data to application.
        /// </summary>
        /// <param name="modelWritable">The modelWritable.</param>
        /// <param name="bgw">The BGW.</param>
        /// <returns>whether the background worker has been cancelled</returns>
        public BackgroundWorkerCanceled SetDataToApplication(IModelWritable modelWritable, BackgroundWorker bgw)
        {
            var result = BackgroundWorkerCanceled.Notcanceled;

            // The list gets 60 percent of the bar on top of a start at 40; with six sections each
            // step is 10, so progress reaches 100. A list of more than 60 sections gives a step of
            // 0, and an empty list divides by zero.
            int progressStep = 60 / xmlStoringElements.Count;
            int progress = 40;

            foreach (AbsXMLStoring element in xmlStoringElements)
            {
                // Cancellation is checked between sections only, so the sections applied before
                // the check stay applied to the model.
                if (bgw.CancellationPending)
                {
                    result = BackgroundWorkerCanceled.Canceled;
                    break;
                }

                element.SetDataToApplication(modelWritable);

                progress += progressStep;
                // The progress is held to 0..100 because ReportProgress throws for a value outside
                // that range; 90 is used when it overshoots.
                if (progress < 0 ||
                    progress > 100)
                {
                    progress = 90;
                }

                bgw.ReportProgress(progress);
            }

            return result;
        }

        /// <summary>
        /// Loads from XML file.
        /// </summary>
        /// <param name="completeFileName">Name of the complete file.</param>
        /// <param name="modelWritable">The model writable.</param>
        /// <param name="projectSettings">The project settings.</param>
        /// <returns><c>true</c> if successful; otherwise, <c>false</c>.</returns>
        public bool LoadFromFile(string completeFileName, IModelWritable modelWritable, out ProjectSettings projectSettings)
        {
            // Building a new ProjectSettings fills the static typesToSerialize before the
            // serializer is created.
            projectSettings = new ProjectSettings();
            // The reader is created outside the try block, so a missing file throws instead of
            // returning false.
            using (XmlTextReader reader = new XmlTextReader(completeFileName))
            {
                // Setting XmlResolver to null keeps the reader from fetching external entities or
                // DTDs.
                reader.XmlResolver = null;
                XmlSerializer serializer = GetCachedSerializer(GetType());
                try
                {
                    // Deserialization runs the constructor, which fills XmlStoringElements with
                    // defaults; the elements read are added to that list, so the defaults are removed.
                    int defaultCount = projectSettings.XmlStoringElements.Count;
                    projectSettings = (ProjectSettings)serializer.Deserialize(reader);
                    projectSettings.XmlStoringElements.RemoveRange(0, defaultCount);
                    return true;
                }
                catch (Exception e)
                {
                    projectSettings = null;
                    ErrorHandler.LogInternalError("error loading the specific project", e);
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the hash.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>the hash</returns>
        public byte[] GetHash(IModel model)
        {
            // The hash covers the settings as they stand in the model now, so two calls return the
            // same hash only if the serialized XML is byte for byte equal.
            this.GetDataFromApplication(model);
            XmlSerializer serializer = GetCachedSerializer(GetType());
            Stream stream = new MemoryStream();
            serializer.Serialize(stream, this);
            // The stream is rewound after writing; otherwise ComputeHash would read from the end
            // and hash no data.
            stream.Position = 0;
            // MD5 is used here only to tell whether the settings have changed, not to protect
            // them.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            return md5.ComputeHash(stream);
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Gets a serializer for the given type, building it only once.
        /// </summary>
        /// <param name="type">the root type</param>
        /// <returns>the serializer</returns>
        private static XmlSerializer GetCachedSerializer(Type type)
        {
            lock (serializerCache)
            {
                XmlSerializer serializer;
                if (!serializerCache.TryGetValue(type, out serializer))
                {
                    serializer = new XmlSerializer(type, typesToSerialize);
                    serializerCache.Add(type, serializer);
                }

                return serializer;
            }
        }

        /// <summary>
        /// Gets the data from application.
        /// </summary>
        /// <param name="model">the model</param>
        private void GetDataFromApplication(IModel model)
        {
            foreach (AbsXMLStoring element in xmlStoringElements)
            {
                element.GetDataFromApplication(model);
            }
        }

        #endregion private methods
    }

    #endregion ProjectSettings declaration
}
