/*
 * Project state is mirrored in plain records with public setters and parameterless constructors,
 * so XmlSerializer can write and read it. These cover loaded PDFs, per-sensor chart colours,
 * zooms, markers, memos, multi-graph settings and manual entries. GetDataFromApplication fills the
 * records from an IModel, turning colours into strings and TimeSpans into ticks.
 * SetDataToApplication rebuilds runtime objects such as DataProjectPDFMetadata, MemoEntry,
 * ManualDataSensor and DataManualEntryJoin from those records and hands them to an IModelWritable.
 * Records refer to each other by id rather than by reference: markers carry a ViewerPdfID, and
 * colours carry a sensor id within their PDF record.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Converts project state between the runtime model and the XML-serialisable lists, in both
    /// directions.
    /// </summary>
    public class ProjectDataGeneral : AbsXMLStoring
    {
        #region Fields
        /// <summary>
        /// Each record is keyed by ViewerPdfID; on load a repeated id is reported with an error
        /// message and only its first occurrence is passed to AddFromFile.
        /// </summary>
        private List<LoadedPDFFile> loadedPDFFile = new List<LoadedPDFFile>();
        private List<Zoom> zooms = new List<Zoom>();
        private List<DataMarkerForSerilization> dataMarkerList = new List<DataMarkerForSerilization>();
        /// <summary>
        /// On load every entry is rebuilt as a MemoEntry; on save the model's entries are read back
        /// as MemoEntry and copied into new records.
        /// </summary>
        private List<MemoEntryForXMLSerialisation> memoEntryList = new List<MemoEntryForXMLSerialisation>();
        /// <summary>
        /// On save this holds only the manual entries whose UniqueID appears in the model's
        /// MultiGraphManualEntryList. On load it becomes the model's whole manual-entry dictionary,
        /// keyed by UniqueID.
        /// </summary>
        private List<ManualEntryForXMLSerialisation> dataManualEntryJoin = new List<ManualEntryForXMLSerialisation>();
        /// <summary>
        /// Mirrors the model's MasterIndex in both directions, with no check against the loaded
        /// PDFs.
        /// </summary>
        private int masterPDFID;
        /// <summary>
        /// Name of the zoom that was active on save. On load it is opened last, after the saved
        /// zooms are back, and only when it is not empty and not the Free or Off mode name.
        /// </summary>
        private string currentZoom;
        //new in model version 4.0.x
        private ReportType currentReportType;
        /// <summary>
        /// Copied unchanged to and from the model's MultiGraphSetting.
        /// </summary>
        private MultiGraphSettingEnum multiGraphSetting;
        /// <summary>
        /// The ids must match keys of the loaded PDFs or of the manual entries.
        /// </summary>
        private List<int> multiGraphJoinOrderList = new List<int>(); //hold ViewerPdfIDs or the UniqueIDs of DataManualEntryJoin
        /// <summary>
        /// Filled on save from a copy of the model's list. The filter that picks which manual
        /// entries are written reads the model's list directly, not this copy.
        /// </summary>
        private List<int> multiGraphManualEntryList = new List<int>(); //struct ViewerPdfIDs or the UniqueIDs of DataManualEntryJoin
        #endregion

        #region Properties
        /// <summary>
        /// Get-only: XmlSerializer fills the existing list by adding items to it. Because the field
        /// is set only by its initialiser, the list is never replaced.
        /// </summary>
        public List<LoadedPDFFile> LoadedPDFFiles
        {
            get { return loadedPDFFile; }
        }

        public int MasterPDFID
        {
            get { return masterPDFID; }
            set { masterPDFID = value; }
        }

        /// <summary>
        /// Replaced with a new list on every save. A null value on load leaves the model's zooms
        /// untouched.
        /// </summary>
        public List<Zoom> Zooms
        {
            get { return zooms; }
            set { zooms = value; }
        }

        public string CurrentZoom
        {
            get { return currentZoom; }
            set { currentZoom = value; }
        }

        public List<DataMarkerForSerilization> DataMarkerList
        {
            get { return dataMarkerList; }
            set { dataMarkerList = value; }
        }

        public List<MemoEntryForXMLSerialisation> MemoEntryList
        {
            get { return memoEntryList; }
            set { memoEntryList = value; }
        }

        public List<ManualEntryForXMLSerialisation> ManualEntryList
        {
            get { return dataManualEntryJoin; }
            set { dataManualEntryJoin = value; }
        }

        public ReportType CurrentReportType
        {
            get { return currentReportType; }
            set { currentReportType = value; }
        }

        public MultiGraphSettingEnum MultiGraphSetting
        {
            get { return multiGraphSetting; }
            set { multiGraphSetting = value; }
        }

        /// <summary>
        /// On load the order of this list becomes the order of the LinkedList handed to the model.
        /// </summary>
        public List<int> MultiGraphJoinOrderList
        {
            get { return multiGraphJoinOrderList; }
            set { multiGraphJoinOrderList = value; }
        }

        public List<int> MultiGraphManualEntryList
        {
            get { return multiGraphManualEntryList; }
            set { multiGraphManualEntryList = value; }
        }
        #endregion

        /// <summary>
        /// The steps run in order: PDFs must be loaded before colours, offsets, the master index
        /// and markers can refer to their ids, and zooms must be restored before the current zoom
        /// is opened.
        /// </summary>
        public override void SetDataToApplication(IModelWritable modelWritable)
        {
            #region Pdf and graphs
            if (loadedPDFFile != null)
            {
                // Maps ViewerPdfID to the complete file name. Only the first record for each id
                // gets in, because duplicates are rejected before the Add.
                Dictionary<int, string> fileDict = new Dictionary<int, string>();
                // Kept in step with fileDict: both receive one entry per accepted id. For example,
                // records with ids 1, 2, 1 give two dictionary keys, two metadata entries and one
                // error message for the second 1.
                List<IDataProjectPDFMetadata> pdfMetadataList = new List<IDataProjectPDFMetadata>();

                foreach (LoadedPDFFile pdfItem in loadedPDFFile)
                {
                    //Check for uniquely IDs
                    if (fileDict.ContainsKey(pdfItem.ViewerPdfID))
                    {
                        // The message is formatted with the current culture and names the
                        // duplicate id.
                        ErrorHandler.ShowErrorMessage(String.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorPdfIDAlreadyInUseCouldNotLoadPDF, pdfItem.ViewerPdfID));
                        // Skipping here keeps the duplicate out of both fileDict and
                        // pdfMetadataList.
                        continue;
                    }
                    else
                    {
                        fileDict.Add(pdfItem.ViewerPdfID, pdfItem.CompleteFileName);
                    }

                    //List of ProjectMetadataDatas need to load project pdfs.
                    pdfMetadataList.Add(new DataProjectPDFMetadata(pdfItem.ViewerPdfID, pdfItem.CompleteFileName, pdfItem.ReportNumber, pdfItem.LoggerID));
                }

                // If loading fails, the error is shown and the rest of the project is still
                // restored.
                try
                {
                    // Both the id-to-file map and the metadata list go to the model in one call.
                    // Which files actually loaded is learned afterwards from
                    // DataPDFWritableDictionary.
                    modelWritable.AddFromFile(fileDict, pdfMetadataList);
                    foreach (LoadedPDFFile currentPDFFile in loadedPDFFile)
                    {
                        // Files that failed to load are skipped when colours, offsets and join
                        // times are applied.
                        if (modelWritable.DataPDFWritableDictionary.ContainsKey(currentPDFFile.ViewerPdfID))
                        {
                            IDataPDFWritable currentPDFWriteData = modelWritable.DataPDFWritableDictionary[currentPDFFile.ViewerPdfID];
                            foreach (SensorColor channelColorToLoad in currentPDFFile.SensorColors)
                            {
                                // Colours are matched by SensorID, the same ids that
                                // GetDataFromApplication read from the PDF's
                                // ConfigurationSensorList. The stored string is turned back into a
                                // colour with DeserializeColor.
                                currentPDFWriteData.SetChartColor(channelColorToLoad.SensorID, StaticHelperMethods.DeserializeColor((string)channelColorToLoad.XmlColor));
                            }
                            // The offset is stored as ticks because TimeSpan does not round-trip
                            // through XmlSerializer.
                            currentPDFWriteData.OverlayOffset = new TimeSpan(currentPDFFile.OverlayOffsetTicks);
                            // Join start and end times are restored exactly as stored, with no
                            // conversion.
                            currentPDFWriteData.JoinStartTime = currentPDFFile.JoinStartTime;
                            currentPDFWriteData.JoinEndTime = currentPDFFile.JoinEndTime;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Catches failures both from AddFromFile and from applying colours, offsets
                    // and join times. After the message, restoring continues with the master index
                    // and everything after it.
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorReadPDF, e);
                }
            }

            // Set even when no PDF loaded.
            modelWritable.MasterIndex = masterPDFID;
            #endregion
            #region Zoom
            if (this.zooms != null)
            {
                // Existing zooms are cleared only when the project has a zoom list; a null list
                // keeps the current zooms.
                modelWritable.ClearZooms();
                foreach (IZoom zoomToSave in zooms)
                {
                    modelWritable.SaveZoom(zoomToSave);
                }
            }
            if (this.dataMarkerList != null)
            {
                foreach (DataMarkerForSerilization dataMarkerToSave in dataMarkerList)
                {
                    // GetDataFromApplication writes only markers with Empty false, but the flag is
                    // passed on as read from the XML, together with the optional PDF id, sensor id
                    // and label deltas.
                    modelWritable.SetMarker(dataMarkerToSave.Label,
                        dataMarkerToSave.Empty,
                        dataMarkerToSave.PdfDateTimeUTC,
                        dataMarkerToSave.ViewerPdfID,
                        dataMarkerToSave.SensorId,
                        dataMarkerToSave.LabelTimeSpanDeltaX,
                        dataMarkerToSave.LabelDataCoordDeltaY,
                        dataMarkerToSave.Comment);
                }
            }
            //new in model version 4.0.x
            modelWritable.CurrentReportType = currentReportType;
            // Copied straight across, like CurrentReportType above.
            modelWritable.MultiGraphSetting = multiGraphSetting;
            // Converted to a linked list for the model. MultiGraphManualEntryList is not restored
            // here.
            modelWritable.MultiGraphJoinOrderList = new LinkedList<int>(multiGraphJoinOrderList);

            // New MemoEntry objects are built because the deserialised list holds
            // MemoEntryForXMLSerialisation records. The save path casts every model entry to
            // MemoEntry.
            List<IMemoEntry> modelRuntimeMemoEntryList = new List<IMemoEntry>();
            foreach (IMemoEntry memoEntry in memoEntryList)
            {
                modelRuntimeMemoEntryList.Add(new MemoEntry(memoEntry.ID, memoEntry.ViewName, memoEntry.TimeStamp, memoEntry.User, memoEntry.Text));
            }
            // The model receives a read-only wrapper over the freshly built list.
            modelWritable.AllViewMemoEntries = modelRuntimeMemoEntryList.AsReadOnly();

            // Keyed by UniqueID, the same ids that MultiGraphJoinOrderList may hold.
            Dictionary<int, IDataManualEntryJoin> modelRuntimeManualEntryJoinList = new Dictionary<int, IDataManualEntryJoin>();
            foreach (ManualEntryForXMLSerialisation serializedManualEntry in dataManualEntryJoin)
            {
                // A new sensor list is built per manual entry, so entries share no sensor objects.
                List<IManualDataSensor> manualDataSensorList = new List<IManualDataSensor>();
                foreach (ManualSensorForXMLSerialisation sensorData in serializedManualEntry.SensorData)
                {
                    // Colour comes from ChartSensorColor.XmlColor, while the id comes from the
                    // record's own SensorID. The SensorColor's SensorID and the State field are
                    // not read here.
                    IManualDataSensor manualDataSensor = new ManualDataSensor(sensorData.SensorID, sensorData.Value, sensorData.Statement,
                        StaticHelperMethods.DeserializeColor(sensorData.ChartSensorColor.XmlColor),
                        sensorData.EnteredDate, sensorData.EnteredUser);
                    manualDataSensorList.Add(manualDataSensor);
                }
                // The runtime join takes its id and start and end times from the record, plus the
                // rebuilt sensor list.
                DataManualEntryJoin manualEntryJoin = new DataManualEntryJoin(serializedManualEntry.UniqueID,
                                                                              serializedManualEntry.JoinStartTime, serializedManualEntry.JoinEndTime,
                                                                              manualDataSensorList);
                // A duplicate UniqueID in the XML throws ArgumentException and stops the rest of
                // the restore.
                modelRuntimeManualEntryJoinList.Add(serializedManualEntry.UniqueID, manualEntryJoin);
            }
            // Replaces the model's manual-entry dictionary as a whole, even when the project had
            // no manual entries.
            modelWritable.DataManualEntryListJoin = modelRuntimeManualEntryJoinList;
            #endregion
            #region LineChart Sync
            // Free and Off are modes rather than saved zooms, so they are not opened by name.
            if (currentZoom != null && currentZoom != string.Empty && currentZoom != ResourceApplication.ZoomFree && currentZoom != ResourceApplication.ZoomOff)
            {
                modelWritable.OpenZoom(currentZoom);
            }
            #endregion
        }

        /// <summary>
        /// Do not set ApplicationMode. It is different for all ProjectStoringMode's.
        /// </summary>
        public override void GetDataFromApplication(IModel model)
        {
            #region Pdf and graphs
            // Appends to loadedPDFFile without clearing it, so calling this twice on one instance
            // duplicates entries.
            foreach (IDataPDF currentPDFData in model.DataPDFDictionary.Values)
            {
                // The model's UniqueID becomes the record's ViewerPdfID; the report number comes
                // from the PDF's Description and the logger id from its Device.
                LoadedPDFFile loadedPDF = new LoadedPDFFile() { ViewerPdfID = currentPDFData.UniqueID,
                                                                CompleteFileName = currentPDFData.FileName,
                                                                ReportNumber = currentPDFData.Description.ReportNumber,
                                                                LoggerID = currentPDFData.Device.LoggerID };
                // A fresh colour list per file, so records never share one.
                loadedPDF.SensorColors = new List<SensorColor>();
                //read trough ConfigItemsPDF, SensorID == index 0-11 
                //read trough ValuesSensorList,  SensorID != index and != 0-11, index is professional random
                foreach (IConfigurationSensor configSensor in currentPDFData.Configuration.ConfigurationSensorList)
                {
                    uint sensorID = configSensor.ID;
                    // The current chart colour of each configured sensor is stored as a string via
                    // SerializeColor, paired with its sensor id.
                    loadedPDF.SensorColors.Add(new SensorColor(sensorID, StaticHelperMethods.SerializeColor(currentPDFData.GetChartColor(sensorID))));
                }
                // Example: an overlay offset of 2 minutes is stored as 1200000000 ticks and turned
                // back into the same TimeSpan on load.
                loadedPDF.OverlayOffsetTicks = currentPDFData.OverlayOffset.Ticks;
                loadedPDF.JoinStartTime = currentPDFData.JoinStartTime;
                loadedPDF.JoinEndTime = currentPDFData.JoinEndTime;

                loadedPDFFile.Add(loadedPDF);
            }

            this.masterPDFID = model.MasterIndex;
            #endregion
            #region Zoom
            // Unlike loadedPDFFile, the zoom list is replaced rather than appended to. It holds
            // the Zoom objects that the model's ZoomDictionary yields.
            this.zooms = new List<Zoom>();
            foreach (Zoom currentZoomInModel in model.ZoomDictionary.Values)
            {
                zooms.Add(currentZoomInModel);
            }
            // The name may be the Free or Off mode; SetDataToApplication recognises those and does
            // not try to open them.
            this.currentZoom = model.CurrentZoomName;

            // Only placed markers are saved; empty markers keep their default state when the
            // project is loaded.
            dataMarkerList.Clear();
            foreach (IDataMarker diagramMarker in model.GetDataMarkerList())
            {
                if (!diagramMarker.Empty)
                {
                    DataMarkerForSerilization dataMarkerForProject = new DataMarkerForSerilization();
                    dataMarkerForProject.Label = diagramMarker.Label;
                    // Always false at this point, because of the check above.
                    dataMarkerForProject.Empty = diagramMarker.Empty;
                    dataMarkerForProject.PdfDateTimeUTC = diagramMarker.PdfDateTimeUTC;
                    dataMarkerForProject.ViewerPdfID = diagramMarker.PdfId;
                    dataMarkerForProject.SensorId = diagramMarker.SensorId;
                    dataMarkerForProject.LabelTimeSpanDeltaX = diagramMarker.LabelTimeSpanDeltaX;
                    dataMarkerForProject.LabelDataCoordDeltaY = diagramMarker.LabelDataCoordDeltaY;
                    dataMarkerForProject.Comment = diagramMarker.Comment;

                    dataMarkerList.Add(dataMarkerForProject);
                }
            }
            //new in model version 4.0.x
            memoEntryList.Clear();
            // Throws InvalidCastException if the model holds any IMemoEntry that is not a
            // MemoEntry.
            foreach (MemoEntry diagramMemoEntry in model.AllViewMemoEntries)
            {
                // The copy constructor takes ID, view name, timestamp, user and text field by
                // field.
                memoEntryList.Add(new MemoEntryForXMLSerialisation(diagramMemoEntry));
            }

            currentReportType = model.CurrentReportType;
            multiGraphSetting = model.MultiGraphSetting;
            // The model's join order is copied into a new list in enumeration order, so later
            // changes in the model do not reach the saved record.
            multiGraphJoinOrderList = new List<int>(model.MultiGraphJoinOrderList);
            multiGraphManualEntryList = new List<int>(model.MultiGraphManualEntryList);

            // Cleared first, so repeated saves on one instance do not pile up manual entries,
            // unlike loadedPDFFile.
            dataManualEntryJoin.Clear();
            // Each value in the model's dictionary is cast to DataManualEntryJoin by the loop
            // variable type.
            foreach (DataManualEntryJoin manualEntryInfos in model.DataManualEntryListJoin.Values)
            {
                //Save only checked Manual Entries
                if (model.MultiGraphManualEntryList.Contains(manualEntryInfos.UniqueID))
                {
                    List<ManualSensorForXMLSerialisation> manualSensorDatasList = new List<ManualSensorForXMLSerialisation>();
                    foreach (IManualDataSensor serializingManualEntrData in manualEntryInfos.SensorData)
                    {
                        // Each sensor is flattened into a record that keeps its statement, value,
                        // state, colour string and the entered user and date.
                        manualSensorDatasList.Add(new ManualSensorForXMLSerialisation(serializingManualEntrData));
                    }
                    // The entry record copies UniqueID and the join times and takes the sensor
                    // list by reference.
                    dataManualEntryJoin.Add(new ManualEntryForXMLSerialisation(manualEntryInfos, manualSensorDatasList));
                }
            }
            #endregion
        }
    }

    /// <summary>
    /// Pairs a sensor id with a colour string produced by SerializeColor, so a colour can be
    /// written as XML text.
    /// </summary>
    [Serializable]
    public class SensorColor
    {
        private uint sensorID;
        private string xmlColor;

        /// <summary>
        /// Parameterless constructor required by XmlSerializer; it leaves the id at 0 and the
        /// colour string null.
        /// </summary>
        public SensorColor() { }
        public SensorColor(uint sensorID, string xmlColor)
        {
            this.sensorID = sensorID;
            this.xmlColor = xmlColor;
        }

        public uint SensorID
        {
            get { return sensorID; }
            set { sensorID = value; }
        }

        public string XmlColor
        {
            get { return xmlColor; }
            set { xmlColor = value; }
        }
    }

    /// <summary>
    /// A flat copy of a marker for the XML, because PdfDataMarker has no public constructor or
    /// label setter.
    /// </summary>
    [Serializable]
    public class DataMarkerForSerilization
    {
        private bool empty;
        /// <summary>
        /// A single character naming the marker, passed unchanged to SetMarker on load.
        /// </summary>
        private char label;
        private DateTime pdfDateTimeUTC;
        /// <summary>
        /// The nullable members stay null when a marker has no PDF, sensor or label offset; they
        /// are carried through to SetMarker as they are.
        /// </summary>
        private int? viewerPdfID;
        private uint? sensorId;
        private TimeSpan? labelTimeSpanDeltaX;
        private double? labelDataCoordDeltaY;
        private string comment;

        #region Properties
        public bool Empty
        {
            get { return empty; }
            set { empty = value; }
        }

        public char Label
        {
            get { return label; }
            set { label = value; }
        }

        public DateTime PdfDateTimeUTC
        {
            get { return pdfDateTimeUTC; }
            set { pdfDateTimeUTC = value; }
        }
        //PdfDateTime is already UTC, but is a local DateTime what cannot be stored

        public int? ViewerPdfID
        {
            get { return viewerPdfID; }
            set { viewerPdfID = value; }
        }

        public uint? SensorId
        {
            get { return sensorId; }
            set { sensorId = value; }
        }
        /// <summary>
        /// Not serialised directly; the value is written through LabelTimeSpanDeltaXTicks under the
        /// same element name.
        /// </summary>
        [XmlIgnore]
        public TimeSpan? LabelTimeSpanDeltaX
        {
            get { return labelTimeSpanDeltaX; }
            set { labelTimeSpanDeltaX = value; }
        }

        [XmlElement("LabelTimeSpanDeltaX")]
        public long? LabelTimeSpanDeltaXTicks
        {
            // The ticks value is null when there is no delta, so a missing element restores null.
            // For example, 1.5 s is stored as 15000000.
            get { return (this.labelTimeSpanDeltaX != null ? new long?(((TimeSpan)this.labelTimeSpanDeltaX).Ticks) : null); }
            set
            {
                if (value != null) this.labelTimeSpanDeltaX = new TimeSpan(value.Value);
                else this.labelTimeSpanDeltaX = null;
            }
        }

        public double? LabelDataCoordDeltaY
        {
            get { return labelDataCoordDeltaY; }
            set { labelDataCoordDeltaY = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        #endregion
    }

    /// <summary>
    /// A PDF file can have the same length (days, hours, minuts) but not the same time
    /// zone as another PDF file.
    /// In this case, a joint chart cannot use the same X Axes time zone for the both PDF graphs.
    /// </summary>
    [Serializable]
    public class LoadedPDFFile
    {
        private string completeFileName;
        private int viewerPdfID;
        private int reportNumber;
        private ulong loggerID;
        /// <summary>
        /// Starts null. GetDataFromApplication always assigns a list, and SetDataToApplication
        /// iterates it for every file that loaded.
        /// </summary>
        private List<SensorColor> sensorColors;
        private long overlayOffsetTicks;
        /// <summary>
        /// Join start and end times are copied to and from the PDF's JoinStartTime and JoinEndTime
        /// without conversion.
        /// </summary>
        private DateTime joinStartTime;
        private DateTime joinEndTime;

        #region Properties
        public string CompleteFileName
        {
            get { return completeFileName; }
            set { completeFileName = value; }
        }

        public int ViewerPdfID
        {
            get { return viewerPdfID; }
            set { viewerPdfID = value; }
        }

        public int ReportNumber
        {
            get { return reportNumber; }
            set { reportNumber = value; }
        }

        public ulong LoggerID
        {
            get { return loggerID; }
            set { loggerID = value; }
        }

        public List<SensorColor> SensorColors
        {
            get { return sensorColors; }
            set { sensorColors = value; }
        }

        public long OverlayOffsetTicks
        {
            get { return overlayOffsetTicks; }
            set { overlayOffsetTicks = value; }
        }

        public DateTime JoinStartTime
        {
            get { return joinStartTime; }
            set { joinStartTime = value; }
        }

        public DateTime JoinEndTime
        {
            get { return joinEndTime; }
            set { joinEndTime = value; }
        }
        #endregion
    }

    /// <summary>
    /// Implements IMemoEntry so that SetDataToApplication can read the deserialised records through
    /// the interface when building MemoEntry objects.
    /// </summary>
    [Serializable]
    public class MemoEntryForXMLSerialisation : IMemoEntry
    {
        private uint id;
        private string viewName;
        private string timeStamp;
        private string user;
        private string text;

        /// <summary>
        /// Defaults are id 0 and empty strings, so a memo missing an element carries empty text
        /// rather than null.
        /// </summary>
        public MemoEntryForXMLSerialisation()
        {
            this.id = 0;

            this.viewName = String.Empty;
            this.timeStamp = String.Empty;
            this.user = String.Empty;
            this.text = String.Empty;
        }

        /// <summary>
        /// Copies each field from any IMemoEntry, keeping the timestamp as the string the source
        /// holds.
        /// </summary>
        public MemoEntryForXMLSerialisation(IMemoEntry memoEntryToCopy)
        {
            this.id = memoEntryToCopy.ID;

            this.viewName = memoEntryToCopy.ViewName;
            this.timeStamp = memoEntryToCopy.TimeStamp;
            this.user = memoEntryToCopy.User;
            this.text = memoEntryToCopy.Text;
        }

        #region Properties
        public uint ID
        {
            get { return id; }
            set { id = value; }
        }

        public string ViewName
        {
            get { return viewName; }
            set { viewName = value; }
        }

        public string TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        public string User
        {
            get { return user; }
            set { user = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        #endregion
    }

    /// <summary>
    /// Flat copy of one manual sensor reading, with its colour wrapped in a SensorColor so it can
    /// be written as text.
    /// </summary>
    [Serializable]
    public class ManualSensorForXMLSerialisation
    {
        private string statement;
        private SensorColor chartSensorColor;
        private double value;
        private HealtyEnum state;
        private string enteredUser;
        private string enteredDate;
        private uint sensorID;

        public ManualSensorForXMLSerialisation()
        {
            this.statement = String.Empty;

            // MinValue marks a value that was never read. State has no counterpart when the
            // project is restored, so it is not applied on load.
            this.value = Double.MinValue;
            // A SensorColor object is always present after default construction, although its
            // XmlColor stays null until set.
            this.chartSensorColor = new SensorColor();
            this.state = HealtyEnum.Unknown;
            this.enteredUser = String.Empty;
            this.enteredDate = String.Empty;
            this.sensorID = 0;
        }

        public ManualSensorForXMLSerialisation(IManualDataSensor manualEntryToCopy)
        {
            this.statement = manualEntryToCopy.Statement;
            this.value = manualEntryToCopy.Value;
            // The colour and the sensor id are both kept in the SensorColor, and sensorID repeats
            // the id.
            this.chartSensorColor = new SensorColor(manualEntryToCopy.SensorID, StaticHelperMethods.SerializeColor(manualEntryToCopy.ChartColor));
            // State is saved with the reading even though the load path does not pass it to
            // ManualDataSensor.
            this.state = manualEntryToCopy.State;
            this.enteredUser = manualEntryToCopy.EnteredUser;
            this.enteredDate = manualEntryToCopy.EnteredDate;
            this.sensorID = manualEntryToCopy.SensorID;
        }

        #region Properties
        public string Statement
        {
            get { return statement; }
            set { statement = value; }
        }

        public SensorColor ChartSensorColor
        {
            get { return chartSensorColor; }
            set { chartSensorColor = value; }
        }

        public double Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public HealtyEnum State
        {
            get { return state; }
            set { state = value; }
        }

        public string EnteredUser
        {
            get { return enteredUser; }
            set { enteredUser = value; }
        }

        public string EnteredDate
        {
            get { return enteredDate; }
            set { enteredDate = value; }
        }

        public uint SensorID
        {
            get { return sensorID; }
            set { sensorID = value; }
        }
        #endregion
    }

    /// <summary>
    /// One manual entry: its id, its join time window and its sensor readings.
    /// </summary>
    [Serializable]
    public class ManualEntryForXMLSerialisation
    {
        /// <summary>
        /// Defaults are id 0 and DateTime.MinValue for both join times, with an empty list rather
        /// than null for the readings.
        /// </summary>
        public ManualEntryForXMLSerialisation()
        {
            this.UniqueID = 0;
            this.JoinStartTime = DateTime.MinValue;
            this.JoinEndTime = DateTime.MinValue;

            this.SensorData = new List<ManualSensorForXMLSerialisation>();
        }

        public ManualEntryForXMLSerialisation(IDataManualEntryJoin manualEntryToCopy, List<ManualSensorForXMLSerialisation> sensorDatas)
        {
            this.UniqueID = manualEntryToCopy.UniqueID;
            this.JoinStartTime = manualEntryToCopy.JoinStartTime;
            this.JoinEndTime = manualEntryToCopy.JoinEndTime;

            // The given list is stored as is, not copied, so the caller must not reuse it for
            // another entry.
            this.SensorData = sensorDatas;
        }

        #region Properties
        public int UniqueID { get; set; }
        public DateTime JoinStartTime { get; set; }
        public DateTime JoinEndTime { get; set; }
        public List<ManualSensorForXMLSerialisation> SensorData { get; set; }
        #endregion
    }
}
