/*
 * Keeps one viewer project in memory: the loaded PDF data files by unique id, which sensors are
 * selected, saved views with their memo entries, markers, alarm thresholds, time zone and report
 * settings, and announces every change through DataProjectChanged with a change-type value. The
 * license edition read at construction decides which report types may be chosen and how many files
 * may be loaded. File and selection changes usually end by calling SyncMultiGraphJoinOrderList, so
 * the join order and the manual gap entries follow the current file set, and then raise one or
 * more change events. Saving and loading go through ProjectSettings and the report template
 * classes. A hash of the state taken after new, load and save tells whether the project has
 * unsaved changes.
 */
using FENRETOR.Viewer.Common;
using FENRETOR.Libero.DataConverter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Linq;
using FENRETOR.ViewerHelper.VLMPDataChecker;
using System.Collections.ObjectModel;
using Ionic.Zip;
using System.Security.Cryptography;
using System.Text;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Serves both the read-only IModel view and the writable IModelWritable view of the same
    /// state. The explicit interface members hand out freshly built dictionaries, so a caller that
    /// adds or removes keys does not change the project's own collections. The DataPDF objects
    /// inside those dictionaries are still shared with the project.
    /// </summary>
    public sealed class DataProject : IModelWritable, IModel, IDisposable
    {
        #region Событие, описывающее, что Проект был изменён
        /// <summary>
        /// Raised synchronously on the thread that made the change, also from inside
        /// SetDefaultValues. When SetDefaultValues runs from the constructor nobody can have
        /// subscribed yet, so those early raises reach no handler.
        /// </summary>
        public event EventHandler<DataProjectEventArgs> DataProjectChanged;
        #endregion

        #region Объявление переменных
        private bool _isProjectClosed;
        private string _projectName;
        private string _projectDirectory;
        /// <summary>
        /// Loaded PDFs keyed by UniqueID. Because the dictionary is sorted, every loop over it
        /// visits ids in ascending order. That order decides which PDF SelectNewMasterIndex picks
        /// and where SyncMultiGraphJoinOrderList appends new ids.
        /// </summary>
        private SortedDictionary<int, DataPDF> _dataPDFDictionary;
        /// <summary>
        /// Manual gap entries keyed by the id of the PDF before the gap plus
        /// ApplicationGlobals.ManualIDOffset. SetManualEntries fills it, and the
        /// DataManualEntryListJoin setter can replace it.
        /// </summary>
        private Dictionary<int, IDataManualEntryJoin> _dataManualEntryListJoin;
        /// <summary>
        /// Unique id of the master PDF, whose time zone and alarm handling are used in master mode.
        /// 0 means no master; it never clashes with a real id because ids handed out by AddFromFile
        /// start at 1.
        /// </summary>
        private int _masterIndex;
        /// <summary>
        /// Id for the next file added by name. It starts at 1, grows by one after each successful
        /// add and is pushed past any explicit id loaded from a project file, so later adds do not
        /// reuse a loaded id.
        /// </summary>
        private int _nextUniquePdfId;
        private ReportType _currentReportType;
        private LabelBoard _labelBoard;
        private ReportDataRangeType _currentReportDataRangeType;
        /// <summary>
        /// Range types allowed for the current report type and multi-graph setting, rebuilt by
        /// SetListDataRangeTypes. CurrentReportDataRangeType must be one of these values or it is
        /// reset to the first entry.
        /// </summary>
        private List<ReportDataRangeType> _currentDataRangeTypeList;
        private ShowCursorSettingEnum _showCursorSetting;
        private bool _isAlarmZoneSettingsEnabled;
        private MultiGraphSettingEnum _multiGraphSetting;
        private ThresholdModeEnum _thresholdMode;
        /// <summary>
        /// Saved views keyed by their exact name. SaveCurrentZoom and RenameView also look names up
        /// ignoring case, while SaveZoom only checks the exact key.
        /// </summary>
        private Dictionary<string, IZoom> _zoomDictionary;
        /// <summary>
        /// Name of the current view: a saved view name or one of the two special names from
        /// StringTable.aal(33024) and StringTable.aal(33125) that SetCurrentZoomName accepts.
        /// </summary>
        private string _currentZoomName;
        private IAlarmHandling _userSpecifiedAlarmHandling;
        private IAlarmHandlingSensor _userSpecifiedTempThreshold;
        private IAlarmHandlingSensor _userSpecifiedHumidityThreshold;
        private bool _timeZoneManual;
        private TimeZoneEnum _timeZone;
        private bool _timeZoneDaylightSavingActive;
        private Dictionary<string, object> _reportSettingsStandard;
        private Dictionary<string, object> _reportSettingsMapping;
        private Dictionary<string, object> _reportSettingsAssessment;
        /// <summary>
        /// Hash of the project state from ProjectSettings.GetHash, taken after new, load, save or
        /// ResetProjectSettingsChanged. IsProjectSettingsChanged compares against it byte by byte.
        /// The constructor does not set it.
        /// </summary>
        private byte[] _lastProjectSettingsHash;
        /// <summary>
        /// PDF ids in join order. SyncMultiGraphJoinOrderList keeps it in step with the loaded
        /// PDFs, and in JoinNow mode SetMasterGraph rebuilds it sorted by JoinStartTime.
        /// </summary>
        private LinkedList<int> _multiGraphJoinOrderList;
        /// <summary>
        /// Ids of manual gap entries to show between joined PDFs, rebuilt from scratch by
        /// SetManualEntries.
        /// </summary>
        private LinkedList<int> _multiGraphManualEntryList;
        /// <summary>
        /// Per PDF id, then per sensor id, whether that sensor is selected in the current view. A
        /// PDF counts as selected when at least one of its values is true. OpenZoom swaps in the
        /// dictionary of a saved view.
        /// </summary>
        private Dictionary<int, Dictionary<uint, bool>> _selectedSensorsPerPDF;
        private List<IMemoEntry> _memoEntries;
        /// <summary>
        /// Id for the next memo entry. AddMemoEntryForCurrentView post-increments it, and
        /// SetDefaultValues resets it to 0.
        /// </summary>
        private uint _nextMemoEntryId;
        /// <summary>
        /// Edition returned by the license check. It gates report types in CurrentReportType, the
        /// file limit in CurrentMaxPDFCount and TriggerPdfLimit, and the edition text in
        /// SetLicenseInformation.
        /// </summary>
        private ErrorKind _viewerEdition;
        /// <summary>
        /// The view range and cursor positions default to DateTime.MinValue and DateTime.MaxValue,
        /// so before the view reports a range they span every possible time.
        /// </summary>
        private DateTime currentViewRangeStart;
        private DateTime currentViewRangeEnd;
        private DateTime cursorLeftPosition;
        private DateTime cursorRightPosition;
        /// <summary>
        /// Three license strings: edition text, state file content and installation serial, in that
        /// order. SetLicenseInformation replaces the whole array.
        /// </summary>
        private string[] _licenseInformation = new string[3];
        /// <summary>
        /// Passphrase shared by all instances for EncryptString and DecryptString. Both directions
        /// must use the same value or decryption fails.
        /// </summary>
        private static readonly string CipherPassphrase = StringTable.aal(34790);

        //ПРОЕКТ
        public DataProject()
        {
            #region Проверить лицензию
            // The license check comes first. A failed check throws before the settings
            // subscription and the defaults, so no project object exists without a licensed
            // edition.
            if (!CheckLicense())
            {
                throw new InstantiationException();
            }

            #endregion
            // Subscribes to the settings singleton. Dispose removes this handler again; until then
            // the singleton holds a reference to this project through it.
            ApplicationSettingsProfile.Instance.ApplicationSettingsProfileChanged += ApplicationSettingsProfile_ApplicationSettingsProfileChanged;
            //Default
            SetDefaultValues();
        }

        private bool CheckLicense()
        {
            ErrorKind viewerEdition;
            // EnsureLicensed reports the edition through its out parameter. The edition and the
            // license text are stored only when the check succeeds.
            if (LicenseManager.EnsureLicensed(out viewerEdition))
            {
                this._viewerEdition = viewerEdition;
                this.SetLicenseInformation();
                return true;
            }

            return false;
        }

        private void SetLicenseInformation()
        {
            // A new array is built on each call, so an array returned earlier by GetLInformation
            // keeps the old values after RefreshLicense.
            this._licenseInformation = new string[3];
            this._licenseInformation[0] = this.StringViewerEdition(this._viewerEdition);
            this._licenseInformation[1] = LicenseManager.ReadStateFile(this._viewerEdition);
            this._licenseInformation[2] = LicenseManager.GetLicense(this._viewerEdition).InstallationSerial;
        }

        #region Реализация IDisposable
        public void Dispose()
        {
            // The singleton is checked for null because Dispose can run when no settings profile
            // exists any more.
            if (ApplicationSettingsProfile.Instance != null)
            {
                ApplicationSettingsProfile.Instance.ApplicationSettingsProfileChanged -= ApplicationSettingsProfile_ApplicationSettingsProfileChanged;
            }
        }
        #endregion
        #endregion

        #region Команды, как это может быть опубликовано Моделью Проекта

        //ПРОЕКТ
        private void TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType changedParts)
        {
            // Copying the delegate to a local first means a handler that unsubscribes between the
            // null check and the call cannot turn the call into a null dereference.
            EventHandler<DataProjectEventArgs> handler = DataProjectChanged;

            if (handler != null)
            {
                handler(this, new DataProjectEventArgs(changedParts));
            }
        }
        #endregion

        #region Связи на встроенны переменные Ридонли

        //ПРОЕКТ      
        public ReportType CurrentReportType
        {
            get
            {
                return _currentReportType;
            }
            set
            {
                // Acts only on a real change. Standard is always allowed. Assessment needs a
                // Professional or FenretorGroup edition, including their Domain variants. Mapping
                // needs a FenretorGroup edition. For example, a Basic edition asking for Mapping
                // gets an error message and the type stays as it was.
                if (_currentReportType != value)
                {
                    bool reportTypeInstalled;
                    switch (value)
                    {
                        case ReportType.Standard:
                            reportTypeInstalled = true;
                            break;
                        case ReportType.Assessment:
                            reportTypeInstalled = _viewerEdition == ErrorKind.Professional || _viewerEdition == ErrorKind.FenretorGroup || _viewerEdition == ErrorKind.ProfessionalDomain || _viewerEdition == ErrorKind.FenretorGroupDomain;
                            break;
                        case ReportType.Mapping:
                            reportTypeInstalled = _viewerEdition == ErrorKind.FenretorGroup || _viewerEdition == ErrorKind.FenretorGroupDomain;
                            break;
                        default:
                            reportTypeInstalled = false;
                            break;
                    }

                    if (reportTypeInstalled)
                    {
                        _currentReportType = value;
                    }
                    else
                    {
                        // A refused type still goes on to the change event, the range list refresh
                        // and the multi-graph check below, so listeners re-read a type that did
                        // not change.
                        ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorReportTypeNotInstalledForThisViewerEdition, StringReportType(value)));
                    }

                    // SetListDataRangeTypes rebuilds the allowed ranges and resets the selection
                    // to the first entry. CheckMultiGraphSettingForReportType may then force a
                    // different multi-graph setting, which rebuilds the list once more for the new
                    // combination.
                    TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.Report);
                    SetListDataRangeTypes(false);
                    CheckMultiGraphSettingForReportType();
                }
            }
        }

        public string CurrentReportTypeString
        {
            get { return this.StringReportType(this._currentReportType); }
        }

        //ПРОЕКТ
        #region DataPDF

        SortedDictionary<int, IDataPDFWritable> IModelWritable.DataPDFWritableDictionary
        {
            get
            {
                // A new dictionary on every call: callers may add or remove keys without changing
                // the project, but the DataPDF values are the same objects the project holds.
                SortedDictionary<int, IDataPDFWritable> writableDataPDFList = new SortedDictionary<int, IDataPDFWritable>();

                foreach (KeyValuePair<int, DataPDF> kvp in _dataPDFDictionary)
                {
                    writableDataPDFList.Add(kvp.Key, kvp.Value);
                }

                return writableDataPDFList;
            }
        }

        SortedDictionary<int, IDataPDF> IModel.DataPDFDictionary
        {
            get
            {
                SortedDictionary<int, IDataPDF> dataPDFList = new SortedDictionary<int, IDataPDF>();

                foreach (KeyValuePair<int, DataPDF> kvp in _dataPDFDictionary)
                {
                    dataPDFList.Add(kvp.Key, kvp.Value);
                }

                return dataPDFList;
            }
        }

        public int MasterIndex
        {
            get { return this._masterIndex; }
            set
            {
                // Only a different value does anything. SetMasterIndex logs an error and falls
                // back to 0 for an id that is not loaded. It returns true only when the time zone
                // taken from the new master differs from the previous one, and only then is the
                // extra TimeZone event raised.
                if (_masterIndex != value)
                {
                    bool timeZoneChanged = this.SetMasterIndex(value);
                    // The join order is synced before the SetMaster event, so listeners see the
                    // join list and any JoinNow reordering for the new master.
                    this.SyncMultiGraphJoinOrderList();
                    TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetMaster);
                    if (timeZoneChanged)
                    {
                        TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
                    }
                }
            }
        }
        #endregion

        #region ReportDataRangeType
        public List<ReportDataRangeType> CurrentDataRangeTypeList
        {
            get { return _currentDataRangeTypeList; }
        }

        private void SetListDataRangeTypes(bool dontTriggerDRTEvent)
        {
            // The list depends on both the multi-graph setting and the report type, so every
            // change of either comes through here.
            this._currentDataRangeTypeList = ReportRangeHelper.GetReportDataRanges(_multiGraphSetting, _currentReportType);
            // The reset goes through the CurrentReportDataRangeType setter, which raises
            // DataRangeType by itself whenever the selection actually changes. The flag only
            // suppresses the extra event below.
            SetDefaultReportDataRangeType();

            if (!dontTriggerDRTEvent)
            {
                TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.DataRangeType);
            }
        }

        public ReportDataRangeType CurrentReportDataRangeType
        {
            get
            {
                // The getter has side effects: if the stored value is no longer in the allowed
                // list, it shows an error and resets to the first entry, which may raise
                // DataRangeType before the value is returned.
                if (!_currentDataRangeTypeList.Contains(_currentReportDataRangeType))
                {
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSetDataRangeNotInCurrentOptionsList);
                    SetDefaultReportDataRangeType();
                }

                return _currentReportDataRangeType;
            }
            set
            {
                // A value outside the allowed list is refused with an error, and the selection is
                // reset to the first allowed entry rather than kept.
                if (_currentDataRangeTypeList.Contains(value))
                {
                    if (_currentReportDataRangeType != value)
                    {
                        _currentReportDataRangeType = value;
                        TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.DataRangeType);
                    }
                }
                else
                {
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSetDataRangeNotInCurrentOptionsList);
                    SetDefaultReportDataRangeType();
                }
            }
        }
        #endregion
        #region CurrentViewRange
        public DateTime CurrentViewRangeStart
        {
            get { return this.currentViewRangeStart; }
        }

        public DateTime CurrentViewRangeEnd
        {
            get { return this.currentViewRangeEnd; }
        }
        #endregion
        #region Cursor
        public DateTime CursorLeftPosition
        {
            get { return this.cursorLeftPosition; }
            set
            {
                // The cursor setters raise CursorDataRange only on a real change, so the view can
                // push positions on every mouse move without flooding listeners.
                if (this.cursorLeftPosition != value)
                {
                    this.cursorLeftPosition = value;
                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.CursorDataRange);
                }
            }
        }

        public DateTime CursorRightPosition
        {
            get { return this.cursorRightPosition; }
            set
            {
                if (this.cursorRightPosition != value)
                {
                    this.cursorRightPosition = value;
                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.CursorDataRange);
                }
            }
        }

        public ShowCursorSettingEnum ShowCursorSetting
        {
            get { return this._showCursorSetting; }
            set
            {
                if (this._showCursorSetting != value)
                {
                    this._showCursorSetting = value;
                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.CursorSetting);
                }
            }
        }
        #endregion

        #region AlarmZone
        public bool IsAlarmZoneSettingsEnabled
        {
            get { return this._isAlarmZoneSettingsEnabled; }
            set
            {
                // Unlike the cursor setters, this raises its event on every assignment, even when
                // the value is unchanged.
                this._isAlarmZoneSettingsEnabled = value;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AlarmZoneSettingEnabled);
            }
        }
        #endregion

        //ПРОЕКТ
        #region MultiGraph,MultiGraphJoin
        public MultiGraphSettingEnum MultiGraphSetting
        {
            get { return this._multiGraphSetting; }
            set
            {
                // The new value is stored before the range list is rebuilt because
                // ReportRangeHelper reads _multiGraphSetting. The old list and range type are kept
                // first so the code below can tell whether anything changed.
                this._multiGraphSetting = value;
                ReportDataRangeType reportDataRangeTypeToCheck = this._currentReportDataRangeType;
                List<ReportDataRangeType> currentReportDataRangeTypeList = this._currentDataRangeTypeList;
                this.SetListDataRangeTypes(true);
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MultiGraphSetting);
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MultiGraphJoinOrderList);

                // The two lists are compared as sets in both directions, so only membership
                // counts. For example, an old list of A, B and a new list of B, A count as the
                // same and raise no DataRangeType event, unless the selected range type changed.
                bool dataRangeTypeListSame = true;
                if (currentReportDataRangeTypeList != null && this._currentDataRangeTypeList != null)
                {
                    foreach (ReportDataRangeType v in _currentDataRangeTypeList)
                    {
                        if (!currentReportDataRangeTypeList.Contains(v))
                        {
                            dataRangeTypeListSame = false;
                            break;
                        }
                    }

                    foreach (ReportDataRangeType v in currentReportDataRangeTypeList)
                    {
                        if (!this._currentDataRangeTypeList.Contains(v))
                        {
                            dataRangeTypeListSame = false;
                            break;
                        }
                    }
                }

                if (!dataRangeTypeListSame || reportDataRangeTypeToCheck != this._currentReportDataRangeType)
                {
                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.DataRangeType);
                }

                // JoinNow recomputes the gap entries from the current join order. JoinEdit empties
                // the join order so the user builds it again; the raise above has already
                // announced the join order before this clear.
                if (this._multiGraphSetting == MultiGraphSettingEnum.JoinNow)
                {
                    this.SetManualEntries();
                }
                else if (this._multiGraphSetting == MultiGraphSettingEnum.JoinEdit)
                {
                    this._multiGraphJoinOrderList.Clear();
                }
            }
        }

        public Dictionary<int, IDataManualEntryJoin> DataManualEntryListJoin
        {
            get { return this._dataManualEntryListJoin; }
            set
            {
                // The foreach casts each value to DataManualEntryJoin, so a dictionary holding
                // another IDataManualEntryJoin implementation throws InvalidCastException before
                // anything is stored.
                foreach (DataManualEntryJoin dataManualEntryJoin in value.Values)
                {
                    dataManualEntryJoin.ManualEntryChanged += this.DataPDFOrManualEntry_DataChanged;
                }

                this._dataManualEntryListJoin = value;
                // SetManualEntries runs straight after the replacement. Outside ShowManualEntries
                // mode it clears the dictionary just assigned.
                this.SetManualEntries();
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.Report);
            }
        }
        #endregion

        #region Zoom
        public Dictionary<string, IZoom> ZoomDictionary
        {
            get
            {
                // Copies only the dictionary. The IZoom objects are shared, so renaming one
                // through the copy still changes the project's view.
                Dictionary<string, IZoom> resultDictionary = new Dictionary<string, IZoom>(this._zoomDictionary);

                return resultDictionary;
            }
        }

        public string CurrentZoomName
        {
            get { return this._currentZoomName; }
        }
        #endregion

        #region Memo
        public ReadOnlyCollection<IMemoEntry> AllViewMemoEntries
        {
            get
            {
                // The getter builds a new read-only list on each call, so callers cannot add or
                // remove memo entries through it. The setter replaces the whole list with the
                // given entries.
                List<IMemoEntry> entriesList = new List<IMemoEntry>();

                foreach (IMemoEntry memoEntry in this._memoEntries)
                {
                    entriesList.Add(memoEntry);
                }

                return entriesList.AsReadOnly();
            }
            set
            {
                this._memoEntries.Clear();
                this._memoEntries.AddRange(value);
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ViewMemoChanged);
            }
        }
        #endregion

        #region Alarm Oscillation
        public ThresholdModeEnum ThresholdMode
        {
            get { return this._thresholdMode; }
            set
            {
                // The threshold setters below raise ThresholdMode on every assignment, so any
                // threshold change makes listeners re-read the current alarm handling.
                this._thresholdMode = value;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ThresholdMode);
            }
        }
        #endregion

        #region Sonstiges

        public string ProjectName
        {
            get { return this._projectName; }
        }

        public string ProjectDirectory
        {
            get { return this._projectDirectory; }
        }
        #endregion
        #endregion

        //ПРОЕКТ
        #region Threshold
        public IAlarmHandling UserSpecifiedAlarmHandling
        {
            get { return this._userSpecifiedAlarmHandling; }
            set
            {
                this._userSpecifiedAlarmHandling = value;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ThresholdMode);
            }
        }

        public IAlarmHandlingSensor UserSpecifiedTempThreshold
        {
            get { return this._userSpecifiedTempThreshold; }
            set
            {
                this._userSpecifiedTempThreshold = value;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ThresholdMode);
            }
        }

        public IAlarmHandlingSensor UserSpecifiedHumidityThreshold
        {
            get { return this._userSpecifiedHumidityThreshold; }
            set
            {
                this._userSpecifiedHumidityThreshold = value;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ThresholdMode);
            }
        }

        #endregion

        #region Zeitzone
        public bool TimeZoneManual
        {
            get { return this._timeZoneManual; }
            set
            {
                // Switching to manual clears daylight saving. Switching back to automatic takes
                // the time zone from the master PDF again; that call changes nothing if no master
                // is loaded.
                this._timeZoneManual = value;

                if (value)
                {
                    this._timeZoneDaylightSavingActive = false;
                }
                else
                {
                    this.UpdateTimeZoneFromMasterPDF();
                }

                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
            }
        }

        public TimeZoneEnum TimeZone
        {
            get { return this._timeZone; }
            set
            {
                this._timeZone = value;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
            }
        }

        public TimeSpan TimeZoneOffset
        {
            get
            {
                TimeSpan offSet = TimeSpan.Zero;

                // Each enum value maps to a fixed offset, and any value not listed gives zero. For
                // example, Minus3_30 builds TimeSpan(-3, -30, 0), minus three and a half hours,
                // and Plus5_45 gives five hours forty-five minutes.
                switch (TimeZone)
                {
                    case TimeZoneEnum.Minus12:
                        offSet = new TimeSpan(-12, 0, 0);
                        break;
                    case TimeZoneEnum.Minus11:
                        offSet = new TimeSpan(-11, 0, 0);
                        break;
                    case TimeZoneEnum.Minus10:
                        offSet = new TimeSpan(-10, 0, 0);
                        break;
                    case TimeZoneEnum.Minus9:
                        offSet = new TimeSpan(-9, 0, 0);
                        break;
                    case TimeZoneEnum.Minus8:
                        offSet = new TimeSpan(-8, 0, 0);
                        break;
                    case TimeZoneEnum.Minus7:
                        offSet = new TimeSpan(-7, 0, 0);
                        break;
                    case TimeZoneEnum.Minus6:
                        offSet = new TimeSpan(-6, 0, 0);
                        break;
                    case TimeZoneEnum.Minus5:
                        offSet = new TimeSpan(-5, 0, 0);
                        break;
                    case TimeZoneEnum.Minus4:
                        offSet = new TimeSpan(-4, 0, 0);
                        break;
                    case TimeZoneEnum.Minus3_30:
                        offSet = new TimeSpan(-3, -30, 0);
                        break;
                    case TimeZoneEnum.Minus3:
                        offSet = new TimeSpan(-3, 0, 0);
                        break;
                    case TimeZoneEnum.Minus2:
                        offSet = new TimeSpan(-2, 0, 0);
                        break;
                    case TimeZoneEnum.Minus1:
                        offSet = new TimeSpan(-1, 0, 0);
                        break;
                    case TimeZoneEnum.UTC:
                        offSet = new TimeSpan(0, 0, 0);
                        break;
                    case TimeZoneEnum.Plus1:
                        offSet = new TimeSpan(1, 0, 0);
                        break;
                    case TimeZoneEnum.Plus2:
                        offSet = new TimeSpan(2, 0, 0);
                        break;
                    case TimeZoneEnum.Plus3:
                        offSet = new TimeSpan(3, 0, 0);
                        break;
                    case TimeZoneEnum.Plus3_30:
                        offSet = new TimeSpan(3, 30, 0);
                        break;
                    case TimeZoneEnum.Plus4:
                        offSet = new TimeSpan(4, 0, 0);
                        break;
                    case TimeZoneEnum.Plus4_30:
                        offSet = new TimeSpan(4, 30, 0);
                        break;
                    case TimeZoneEnum.Plus5:
                        offSet = new TimeSpan(5, 0, 0);
                        break;
                    case TimeZoneEnum.Plus5_30:
                        offSet = new TimeSpan(5, 30, 0);
                        break;
                    case TimeZoneEnum.Plus5_45:
                        offSet = new TimeSpan(5, 45, 0);
                        break;
                    case TimeZoneEnum.Plus6:
                        offSet = new TimeSpan(6, 0, 0);
                        break;
                    case TimeZoneEnum.Plus6_30:
                        offSet = new TimeSpan(6, 30, 0);
                        break;
                    case TimeZoneEnum.Plus7:
                        offSet = new TimeSpan(7, 0, 0);
                        break;
                    case TimeZoneEnum.Plus8:
                        offSet = new TimeSpan(8, 0, 0);
                        break;
                    case TimeZoneEnum.Plus9:
                        offSet = new TimeSpan(9, 0, 0);
                        break;
                    case TimeZoneEnum.Plus9_30:
                        offSet = new TimeSpan(9, 30, 0);
                        break;
                    case TimeZoneEnum.Plus10:
                        offSet = new TimeSpan(10, 0, 0);
                        break;
                    case TimeZoneEnum.Plus11:
                        offSet = new TimeSpan(11, 0, 0);
                        break;
                    case TimeZoneEnum.Plus12:
                        offSet = new TimeSpan(12, 0, 0);
                        break;
                    case TimeZoneEnum.Plus13:
                        offSet = new TimeSpan(13, 0, 0);
                        break;
                }

                #region Berücksichtigung Daylight Saving
                // The extra hour applies only when daylight saving is on and the time zone is
                // manual. For example, Plus1 with both flags set gives two hours. In automatic
                // mode the flag is ignored here.
                if (TimeZoneDaylightSavingActive)
                {
                    if (TimeZoneManual)
                    {
                        offSet += new TimeSpan(1, 0, 0); //Summer Time plus 1
                    }
                }
                #endregion

                return offSet;
            }
        }

        public bool TimeZoneDaylightSavingActive
        {
            get { return this._timeZoneDaylightSavingActive; }
            set
            {
                this._timeZoneDaylightSavingActive = value;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
            }
        }
        #endregion

        //ПРОЕКТ
        #region Get/Set ReportSettings

        Dictionary<string, object> IModel.ReportSettingsStandardReadonly
        {
            get
            {
                // Returns a copy of the dictionary, so a caller can change keys without touching
                // the settings; the values themselves, such as the list objects, are shared.
                return new Dictionary<string, object>(_reportSettingsStandard);
            }
        }

        bool IModelWritable.SetReportSettingsStandard(Dictionary<string, object> reportSettingsStandard)
        {
            bool result = true;
            // Only keys that exist in the defaults are updated. An unknown key makes the result
            // false, but the other keys are still applied and ReportSettings is raised either way.
            foreach (KeyValuePair<string, object> kvp in reportSettingsStandard)
            {
                if (this._reportSettingsStandard.ContainsKey(kvp.Key))
                {
                    this._reportSettingsStandard[kvp.Key] = kvp.Value;
                }
                else
                {
                    result = false;
                }
            }

            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ReportSettings);

            return result;
        }

        Dictionary<string, object> IModel.ReportSettingsMappingReadonly
        {
            get
            {
                return new Dictionary<string, object>(_reportSettingsMapping);
            }
        }

        bool IModelWritable.SetReportSettingsMapping(Dictionary<string, object> reportSettingsMapping)
        {
            bool result = true;

            foreach (KeyValuePair<string, object> kvp in reportSettingsMapping)
            {
                if (this._reportSettingsMapping.ContainsKey(kvp.Key))
                {
                    this._reportSettingsMapping[kvp.Key] = kvp.Value;
                }
                else
                {
                    // Unlike the standard and assessment setters, the mapping setter also shows an
                    // error message for each unknown key.
                    string errorMessage = string.Format(CultureInfo.CurrentCulture, StringTable.aal(33722), kvp.Key);
                    ErrorHandler.ShowErrorMessage(errorMessage);
                    result = false;
                }
            }

            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ReportSettings);

            return result;
        }

        Dictionary<string, object> IModel.ReportSettingsAssessmentReadonly
        {
            get
            {
                return new Dictionary<string, object>(_reportSettingsAssessment);
            }
        }

        bool IModelWritable.SetReportSettingsAssessment(Dictionary<string, object> reportSettingsAssessment)
        {
            bool result = true;
            foreach (KeyValuePair<string, object> kvp in reportSettingsAssessment)
            {
                if (this._reportSettingsAssessment.ContainsKey(kvp.Key))
                {
                    this._reportSettingsAssessment[kvp.Key] = kvp.Value;
                }
                else
                {
                    result = false;
                }
            }

            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ReportSettings);

            return result;
        }
        #endregion

        //ПРОЕКТ
        #region Project public

        public bool IsProjectClosed
        {
            get { return this._isProjectClosed; }
        }

        public LinkedList<int> MultiGraphJoinOrderList
        {
            get
            {
                // The getter returns a copy. The setter stores the caller's list itself, so later
                // changes to that list change the join order without an event.
                return new LinkedList<int>(this._multiGraphJoinOrderList);
            }
            set
            {
                this._multiGraphJoinOrderList = value;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MultiGraphJoinOrderList);
            }
        }

        public LinkedList<int> MultiGraphManualEntryList
        {
            get
            {
                return new LinkedList<int>(this._multiGraphManualEntryList);
            }
        }

        public Dictionary<int, Dictionary<uint, bool>> SelectedSensorsPerPDFForCurrentZoom
        {
            get
            {
                // Both levels are copied, so a caller can change the result freely without
                // touching the current selection.
                Dictionary<int, Dictionary<uint, bool>> dictionaryCopy = new Dictionary<int, Dictionary<uint, bool>>();

                foreach (KeyValuePair<int, Dictionary<uint, bool>> kvpPDF in this._selectedSensorsPerPDF)
                {
                    Dictionary<uint, bool> tempDictionary = new Dictionary<uint, bool>();

                    foreach (KeyValuePair<uint, bool> kvpSensor in kvpPDF.Value)
                    {
                        tempDictionary.Add(kvpSensor.Key, kvpSensor.Value);
                    }

                    dictionaryCopy.Add(kvpPDF.Key, tempDictionary);
                }

                return dictionaryCopy;
            }
        }

        public void ResetProjectSettingsChanged()
        {
            // Takes the current state as the saved baseline, so IsProjectSettingsChanged returns
            // false until something changes.
            _lastProjectSettingsHash = new ProjectSettings().GetHash(this);
        }

        public void RemoveMarker(char label)
        {
            // Clears the marker with that label on the LabelBoard and raises MarkerChanged even
            // when no such marker was set.
            this._labelBoard.ClearByLabel(label);
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MarkerChanged);
        }

        public BackgroundWorkerCanceled AddFromFile(String[] fileNames, BackgroundWorker bgw)
        {
            BackgroundWorkerCanceled backGroundWorkerCanceled = BackgroundWorkerCanceled.Notcanceled;

            Dictionary<string, AddFromFileResult> returnValuePerFileName = new Dictionary<string, AddFromFileResult>();

            // The limit is checked once up front so that a full project rejects every file with
            // one message. The per-file check below catches the limit being reached part way
            // through.
            int curCount = _dataPDFDictionary.Count;
            int maxCount = this.CurrentMaxPDFCount();
            if (curCount < maxCount)
            {
                // Spreads 80 percent of the progress bar over the files. For example, 3 files give
                // 80 / 3 = 26 each, reaching 78, then 90 after syncing and 100 at the end. With no
                // files the step is 0.
                int progressOfProgressBar = fileNames.Length > 0 ? 80 / fileNames.Length : 0;
                int progressBarValue = 0;
                bool refreshStatus = false;
                bool pdfCountLimitReached = false;

                foreach (String curFile in fileNames)
                {
                    progressBarValue += progressOfProgressBar;
                    if (_dataPDFDictionary.Count >= this.CurrentMaxPDFCount())
                    {
                        pdfCountLimitReached = true;
                        // Each file name is a key in a dictionary, so the same name given twice
                        // makes Add throw ArgumentException.
                        returnValuePerFileName.Add(curFile, AddFromFileResult.Maxfilecounterror);
                    }
                    else
                    {
                        // The id is advanced only on success, so a failed file does not use up an
                        // id.
                        returnValuePerFileName.Add(curFile, AddPdfFile(curFile, this._nextUniquePdfId, null, 0, 0UL));
                        switch (returnValuePerFileName[curFile])
                        {
                            case AddFromFileResult.Okismaster:
                            case AddFromFileResult.Ok:
                            {
                                _nextUniquePdfId++;
                                break;
                            }

                            case AddFromFileResult.Maxfilecounterror:
                            {
                                pdfCountLimitReached = true;
                                break;
                            }

                            case AddFromFileResult.Idalreadyinuseerror:
                            {
                                // The message shows _nextUniquePdfId, which is the id that was
                                // already taken.
                                ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorPdfIDAlreadyInUseCouldNotLoadPDF, _nextUniquePdfId));
                                break;
                            }

                            default:
                            {
                                throw new InvalidOperationException(StringTable.aal(37947));
                            }

                            case AddFromFileResult.Othererror:
                                break;
                        }

                        // Remembers whether any file became master, because only then can the time
                        // zone taken from the master have changed.
                        refreshStatus |= returnValuePerFileName[curFile] == AddFromFileResult.Okismaster;
                    }

                    bgw.ReportProgress(progressBarValue);
                }

                if (pdfCountLimitReached)
                {
                    this.TriggerPdfLimit();
                }

                // Syncing once after the loop, not per file, puts all new ids into the join order
                // and recomputes it a single time.
                this.SyncMultiGraphJoinOrderList();
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AddFile);
                bgw.ReportProgress(90);

                // The time zone follows the master only in automatic mode, so a new master matters
                // for TimeZone listeners only then.
                if (refreshStatus && !_timeZoneManual)
                {
                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
                }

                // Runs last because the added files may have changed what the current report type
                // allows.
                this.CheckMultiGraphSettingForReportType();
            }
            else
            {
                // Here the project was already full: one limit message, and every file is marked
                // as rejected.
                this.TriggerPdfLimit();
                foreach (String curFile in fileNames)
                {
                    returnValuePerFileName.Add(curFile, AddFromFileResult.Maxfilecounterror);
                }
            }

            bgw.ReportProgress(100);

            // Always Notcanceled; the worker's cancellation flag is not checked anywhere in this
            // method.
            return backGroundWorkerCanceled;
        }

        public BackgroundWorkerCanceled AddLiberoManagerPackage(string fileName, BackgroundWorker bgw)
        {
            BackgroundWorkerCanceled backGroundWorkerCanceled = BackgroundWorkerCanceled.Notcanceled;

            // Only the entry names in the archive are read. Each matching entry becomes a path
            // made of the archive path plus the entry name, with the separator from
            // StringTable.aal(38553) replaced by the platform directory separator, and those paths
            // go to AddFromFile.
            using (ZipFile z = ZipFile.Read(fileName))
            {
                List<string> filesToModify = new List<string>();
                foreach (ZipEntry ze in z.Entries)
                {
                    // The suffix from StringTable.aal(39589) is compared against the lower-cased
                    // entry name, so differences in case do not matter. SaveAssessmentPackage uses
                    // the same suffix for its report entries.
                    if (ze.FileName.ToLowerInvariant().EndsWith(StringTable.aal(39589)))
                    {
                        filesToModify.Add(Path.Combine(fileName, ze.FileName.Replace(StringTable.aal(38553), Path.DirectorySeparatorChar.ToString())));
                    }
                }

                this.AddFromFile(filesToModify.ToArray(), bgw);
            }

            return backGroundWorkerCanceled;
        }

        private void TriggerPdfLimit()
        {
            // Basic editions can load only one file, so their message carries no number. Other
            // editions get the actual limit from CurrentMaxPDFCount.
            switch (this._viewerEdition)
            {
                case ErrorKind.BasicDomain:
                case ErrorKind.Basic:
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorMaxCountSelectedPDFBasic);
                    return;

                default:
                    ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorMaxCountSelectedPDF, this.CurrentMaxPDFCount()));
                    return;
            }
        }

        public Dictionary<int, AddFromFileResult> AddFromFile(Dictionary<int, string> fileNamesAndIDs, List<IDataProjectPDFMetadata> list)
        {
            Dictionary<int, AddFromFileResult> returnValuePerFileName = new Dictionary<int, AddFromFileResult>();
            bool refreshStatus = false;

            foreach (KeyValuePair<int, string> entry in fileNamesAndIDs)
            {
                // Metadata is taken from the front of the list, one entry per dictionary entry, in
                // enumeration order. The list must hold at least as many entries as the
                // dictionary, and the caller's list is emptied as it goes.
                IDataProjectPDFMetadata pdfMetaData = list[0];
                list.RemoveAt(0);
                // The id comes from the project file rather than from _nextUniquePdfId, so ids
                // stay as they were saved.
                returnValuePerFileName[entry.Key] = this.AddPdfFile(entry.Value, entry.Key, null, pdfMetaData.ReportNumber, pdfMetaData.LoggerID);

                refreshStatus |= returnValuePerFileName[entry.Key] == AddFromFileResult.Okismaster;
                switch (returnValuePerFileName[entry.Key])
                {
                    case AddFromFileResult.Okismaster:
                    case AddFromFileResult.Ok:
                        // Moves the next id past every loaded id. For example, loading ids 3 and 7
                        // leaves _nextUniquePdfId at 8, so a later AddFromFile by name does not
                        // clash.
                        if (_nextUniquePdfId <= entry.Key)
                        {
                            _nextUniquePdfId = entry.Key + 1;
                        }

                        break;
                    case AddFromFileResult.Maxfilecounterror:
                        this.TriggerPdfLimit();
                        break;
                    case AddFromFileResult.Idalreadyinuseerror:
                        {
                            ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorPdfIDAlreadyInUseCouldNotLoadPDF, entry.Key));
                            break;
                        }

                    default:
                    {
                        throw new InvalidOperationException(StringTable.aal(37947));
                    }

                    case AddFromFileResult.Othererror:
                        break;
                }

                // Once the limit is hit the loop stops, so later files get no result at all rather
                // than a rejection.
                if (returnValuePerFileName[entry.Key] == AddFromFileResult.Maxfilecounterror)
                {
                    break;
                }
            }

            this.SyncMultiGraphJoinOrderList();
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AddFile);
            if (refreshStatus && !_timeZoneManual)
            {
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
            }

            this.CheckMultiGraphSettingForReportType();
            return returnValuePerFileName;
        }

        public RemoveFileResult RemoveFile(int idToRemove)
        {
            // Removing before syncing lets SyncMultiGraphJoinOrderList drop the removed id from
            // the join order.
            RemoveFileResult returnResult = this.RemovePdf(idToRemove);
            this.SyncMultiGraphJoinOrderList();

            switch (returnResult)
            {
                // Every result RemovePdf can return, errors included, raises RemoveFile; only a
                // result not listed here throws. A master change raises SetMaster first, and
                // TimeZone when the new master brought a different zone.
                case RemoveFileResult.Ok:
                case RemoveFileResult.Okmasterchanged:
                case RemoveFileResult.Okmasterandtimezonechanged:
                case RemoveFileResult.Errorismemberofsavedzoom:
                case RemoveFileResult.Errornotinlist:
                case RemoveFileResult.Error:
                {
                    if (returnResult == RemoveFileResult.Okmasterandtimezonechanged)
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetMaster);
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
                    }
                    else if (returnResult == RemoveFileResult.Okmasterchanged)
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetMaster);
                    }

                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.RemoveFile);
                    break;
                }

                default:
                {
                    throw new InvalidOperationException(StringTable.aal(37947));
                }
            }

            // Markers belonging to the removed PDF were cleared in RemovePdf, so the marker view
            // is refreshed as well.
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MarkerChanged);
            this.CheckMultiGraphSettingForReportType();
            return returnResult;
        }

        private RemoveFileResult RemovePdf(int id)
        {
            RemoveFileResult removeFileResult = RemoveFileResult.Error;

            try
            {
                if (this._dataPDFDictionary.ContainsKey(id))
                {
                    bool pdfUsedForRC = false;

                    // A PDF that has at least one sensor selected in any saved view cannot be
                    // removed. Only saved views count here; the current selection does not block
                    // removal.
                    foreach (IZoom zoom in this._zoomDictionary.Values)
                    {
                        foreach (KeyValuePair<int, Dictionary<uint, bool>> kvpPDF in zoom.SelectedSensorsPerPDF)
                        {
                            if (kvpPDF.Key == id)
                            {
                                pdfUsedForRC |= kvpPDF.Value.Any(x => x.Value == true);
                                break;
                            }
                        }
                    }

                    if (pdfUsedForRC)
                    {
                        removeFileResult = RemoveFileResult.Errorismemberofsavedzoom;
                    }
                    else
                    {
                        // The event subscription is dropped only after the dictionary really
                        // removed the entry, so a PDF that stays in the project keeps reporting
                        // its changes.
                        DataPDF dataPDFToRemove = this._dataPDFDictionary[id];
                        bool removeSussessful = this._dataPDFDictionary.Remove(id);
                        if (removeSussessful)
                        {
                            if (dataPDFToRemove != null)
                            {
                                dataPDFToRemove.DataChanged -= this.DataPDFOrManualEntry_DataChanged;
                            }

                            // Markers tied to this PDF are cleared so none point at a missing
                            // file.
                            this._labelBoard.ClearByPdfId(id);
                            if (this._masterIndex == id)
                            {
                                // Removing the master picks a new one. SelectNewMasterIndex
                                // returns true only when the new master also brought a different
                                // time zone.
                                if (this.SelectNewMasterIndex())
                                {
                                    removeFileResult = RemoveFileResult.Okmasterandtimezonechanged;
                                }
                                else
                                {
                                    removeFileResult = RemoveFileResult.Okmasterchanged;
                                }
                            }
                            else
                            {
                                removeFileResult = RemoveFileResult.Ok;
                            }
                        }
                        else
                        {
                            removeFileResult = RemoveFileResult.Error;
                            ErrorHandler.LogInternalError(string.Format(CultureInfo.CurrentCulture, StringTable.aal(32850), id));
                        }
                    }
                }
                else
                {
                    removeFileResult = RemoveFileResult.Errornotinlist;
                    ErrorHandler.LogInternalError(string.Format(CultureInfo.CurrentCulture, StringTable.aal(32787), id));
                }
            }
            catch (Exception ex)
            {
                removeFileResult = RemoveFileResult.Error;
                ErrorHandler.LogInternalError(string.Format(CultureInfo.CurrentCulture, StringTable.aal(32963), id), ex);
            }

            return removeFileResult;
        }

        public Dictionary<int, RemoveFileResult> RemoveFile(List<int> pdfIdsToRemove)
        {
            Dictionary<int, RemoveFileResult> returnValuePerPDFID = new Dictionary<int, RemoveFileResult>();

            foreach (int pdfID in pdfIdsToRemove)
            {
                // A repeated id is logged and skipped, so each id is removed at most once and
                // appears once in the result.
                if (!returnValuePerPDFID.ContainsKey(pdfID))
                {
                    returnValuePerPDFID.Add(pdfID, this.RemovePdf(pdfID));
                }
                else
                {
                    ErrorHandler.LogInternalError(string.Format(CultureInfo.CurrentCulture, StringTable.aal(32940), pdfID));
                }
            }

            this.SyncMultiGraphJoinOrderList();
            bool masterIndexChanged = false;
            bool timeZoneChanged = false;

            foreach (KeyValuePair<int, RemoveFileResult> removeFileResult in returnValuePerPDFID)
            {
                // Error results pass through silently. Only unknown result values throw.
                switch (removeFileResult.Value)
                {
                    case RemoveFileResult.Okmasterchanged:
                    {
                        masterIndexChanged = true;
                        break;
                    }

                    case RemoveFileResult.Okmasterandtimezonechanged:
                    {
                        masterIndexChanged = true;
                        timeZoneChanged = true;
                        break;
                    }

                    default:
                    {
                        throw new InvalidOperationException(StringTable.aal(37947));
                    }

                    case RemoveFileResult.Ok:
                        break;
                    case RemoveFileResult.Errorismemberofsavedzoom:
                        break;
                    case RemoveFileResult.Errornotinlist:
                        break;
                    case RemoveFileResult.Error:
                        break;
                }

                // Once both flags are set nothing more can be learned, so the loop stops early.
                if (masterIndexChanged)
                {
                    if (timeZoneChanged)
                    {
                        break;
                    }
                }
            }

            // Each event is raised at most once, however many removals changed the master.
            if (masterIndexChanged)
            {
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetMaster);
            }

            if (timeZoneChanged)
            {
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
            }

            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.RemoveFile);
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MarkerChanged);
            this.CheckMultiGraphSettingForReportType();
            return returnValuePerPDFID;
        }

        private bool SelectNewMasterIndex()
        {
            bool masterIndexFound = false;
            bool masterIndexChanged = false;

            // Takes the first PDF in ascending id order. SetMasterIndex sets _masterIndex and
            // returns whether the time zone changed.
            foreach (DataPDF dataPDF in this._dataPDFDictionary.Values)
            {
                IDataPDF masterPDF = dataPDF;
                if (masterPDF != null)
                {
                    masterIndexFound = true;
                    masterIndexChanged = this.SetMasterIndex(masterPDF.UniqueID);
                    break;
                }
            }

            // With no PDFs left the master becomes 0, and the result stays false.
            if (!masterIndexFound)
            {
                this._masterIndex = 0;
            }

            return masterIndexChanged;
        }

        public void SetSelected(Dictionary<int, bool> setSelectedDictionary, Dictionary<int, bool> newSelectedValuePerPDFID)
        {
            // Applies each PDF's new state through SetPdfSelected, then syncs the join order and
            // raises SetSelected once for the whole batch.
            foreach (KeyValuePair<int, bool> kvp in newSelectedValuePerPDFID)
            {
                this.SetPdfSelected(kvp.Key, kvp.Value);
            }

            this.SyncMultiGraphJoinOrderList();
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetSelected);
        }

        public void SetSelectedSensor(int pdfID, uint sensorID, bool isSelected)
        {
            // A single sensor change syncs and raises SetSelected at once. SetSelectedSensors
            // below does the same for a batch with one event.
            this.SetSensorSelected(pdfID, sensorID, isSelected);
            this.SyncMultiGraphJoinOrderList();
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetSelected);
        }

        public void SetSelectedSensors(Dictionary<KeyValuePair<int, uint>, bool> setSelectedSensorDictionary)
        {
            foreach (KeyValuePair<KeyValuePair<int, uint>, bool> kvp in setSelectedSensorDictionary)
            {
                this.SetSensorSelected(kvp.Key.Key, kvp.Key.Value, kvp.Value);
            }

            this.SyncMultiGraphJoinOrderList();
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetSelected);
        }

        public void SetAllSelectedSensorsPerPDF(Dictionary<int, Dictionary<uint, bool>> allSelectedSensorsPerPDF)
        {
            // Makes the current selection match the argument for every loaded PDF's configured
            // sensors: missing PDFs or sensors become unselected, and only differing values are
            // written. A null argument does nothing, not even the event.
            if (allSelectedSensorsPerPDF != null)
            {
                foreach (DataPDF dataPDF in this._dataPDFDictionary.Values)
                {
                    if (allSelectedSensorsPerPDF.ContainsKey(dataPDF.UniqueID))
                    {
                        foreach (IConfigurationSensor sensor in dataPDF.Configuration.ConfigurationSensorList)
                        {
                            if (allSelectedSensorsPerPDF[dataPDF.UniqueID].ContainsKey(sensor.ID))
                            {
                                // Each sensor is written only when its state really differs, so
                                // sensors already in the right state are not touched.
                                if (!this.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, sensor.ID) && allSelectedSensorsPerPDF[dataPDF.UniqueID][sensor.ID])
                                {
                                    this.SetSensorSelected(dataPDF.UniqueID, sensor.ID, true);
                                }
                                else if (this.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, sensor.ID) && !allSelectedSensorsPerPDF[dataPDF.UniqueID][sensor.ID])
                                {
                                    this.SetSensorSelected(dataPDF.UniqueID, sensor.ID, false);
                                }
                            }
                            else
                            {
                                if (this.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, sensor.ID))
                                {
                                    this.SetSensorSelected(dataPDF.UniqueID, sensor.ID, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A PDF absent from the argument has all of its selected sensors cleared.
                        foreach (IConfigurationSensor sensor in dataPDF.Configuration.ConfigurationSensorList)
                        {
                            if (this.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, sensor.ID))
                            {
                                this.SetSensorSelected(dataPDF.UniqueID, sensor.ID, false);
                            }
                        }
                    }
                }

                this.SyncMultiGraphJoinOrderList();
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetSelected);
            }
        }

        public bool AddMarker(DateTime pdfDateTime, int? pdfId, uint? sensorId, TimeSpan? labelTimeSpanDeltaX, double? labelDataCoordDeltaY)
        {
            // The time shown uses the project's offset, while markers are stored in UTC. For
            // example, 12:00 shown at Plus2 is stored as 10:00.
            DateTime pdfDateTimeUTC = pdfDateTime - this.TimeZoneOffset;
            // FillFirstEmpty returns false when no marker slot is free. Then nothing changes and
            // no event is raised.
            if (this._labelBoard.FillFirstEmpty(pdfDateTimeUTC, pdfId, sensorId, labelTimeSpanDeltaX, labelDataCoordDeltaY))
            {
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MarkerChanged);
                return true;
            }

            return false;
        }

        public void SetMarker(char label, bool empty, DateTime pdfDateTimeUTC, int? pdfID, uint? sensorId, TimeSpan? labelTimeSpanDeltaX, double? labelDataCoordDeltaY, string comment)
        {
            // Unlike AddMarker, this takes the time already in UTC and writes straight into the
            // marker with the given label.
            this._labelBoard.UpdateByLabel(label, empty, pdfDateTimeUTC, pdfID, sensorId, labelTimeSpanDeltaX, labelDataCoordDeltaY, comment);
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MarkerChanged);
        }

        public void SetMarkerComment(char label, string comment)
        {
            this._labelBoard.SetComment(label, comment);
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MarkerChanged);
        }

        public List<IDataMarker> GetDataMarkerList()
        {
            // Returns whatever LabelBoard.Markers returns, with no copy made here.
            return this._labelBoard.Markers;
        }

        public bool GetRawValuesPoint(int id, uint sensorId, DateTime dateTime, out MeasurementValue dataRawValuePoint)
        {
            bool returnValue = false;

            dataRawValuePoint = default(MeasurementValue);

            if (this._dataPDFDictionary.ContainsKey(id))
            {
                // Only an exact time match counts. Points come from
                // GetDataPointListCurrentTimeZone, so the time must be given in the project's
                // current time zone. Without a match the out value stays default and the result is
                // false.
                if (this._dataPDFDictionary[id].Values.NumberOfValues > 0)
                {
                    foreach (IValuesSensor sensorValues in this._dataPDFDictionary[id].Values.ValuesSensorList)
                    {    
                        if (sensorValues.ID == sensorId)
                        {
                            foreach (MeasurementValue dataPoint in sensorValues.GetDataPointListCurrentTimeZone(this))
                            {
                                if (dataPoint.Time == dateTime)
                                {
                                    dataRawValuePoint = dataPoint;
                                    returnValue = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        //ReportDataRangeType
        public void SetDefaultReportDataRangeType()
        {
            // Always picks the first allowed entry. Going through the setter means DataRangeType
            // is raised only when the value changes.
            this.CurrentReportDataRangeType = this._currentDataRangeTypeList[0];
        }
        #endregion

        #region Zoom public
        public SaveZoomResult SaveCurrentZoom(string name, DateTime xMin, DateTime xMax, double yMin, double yMax, double y2Min, double y2Max, bool replaceExistingView)
        {
            string ignoringCaseZoomName;
            // Names are matched ignoring case. For example, saving "WEEK1" when "Week1" exists is
            // refused unless replaceExistingView is true.
            bool ignoringCaseZoomNameExists = this.ZoomNameExistsIgnoringCase(name, out ignoringCaseZoomName);

            if (ignoringCaseZoomNameExists)
            {
                if (!replaceExistingView)
                {
                    return SaveZoomResult.NameInUse;
                }

                // The old view is removed under its stored spelling, so the new view can take the
                // caller's spelling.
                this._zoomDictionary.Remove(ignoringCaseZoomName);

                // A second case-insensitive match can remain, because SaveZoom adds views by exact
                // key only.
                if (this.ZoomNameExists(name))
                {
                    return SaveZoomResult.NameInUse;
                }

                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomSaved);

                // When only the case changed, memos that pointed at the old spelling are moved to
                // the new name, so they stay attached to the view.
                if (name != ignoringCaseZoomName)
                {
                    bool viewNameFoundInMemoEntry = false;
                    foreach (IMemoEntry memoEntry in this._memoEntries)
                    {
                        if (memoEntry.ViewName == ignoringCaseZoomName)
                        {
                            viewNameFoundInMemoEntry = true;
                            memoEntry.ViewName = name;
                        }
                    }

                    if (viewNameFoundInMemoEntry)
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ViewMemoChanged);
                    }
                }
            }
            else if (this._zoomDictionary.Count >= ApplicationGlobals.MaxSavedZoom)
            {
                // The count limit applies only to new names; replacing an existing view never hits
                // it.
                return SaveZoomResult.MaxCountReached;
            }

            // The view stores the current temperature unit and the current sensor selection, so
            // opening it later restores the same PDFs and sensors.
            this._zoomDictionary.Add(name, new Zoom(name, xMin, xMax, yMin, yMax, ApplicationSettingsProfile.Instance.CurrentTemperatureUnit, y2Min, y2Max, this._selectedSensorsPerPDF));
            this._currentZoomName = name;
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomSaved);
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomCurrentNameChanged);
            return SaveZoomResult.Ok;
        }

        public RenameViewResult RenameView(string viewToRename, string newViewName)
        {
            string ignoringCaseZoomNameDummy = String.Empty;

            // Prüfen ob bestehender View nicht verändert wurde (vielleicht View selektiert aber nur Gleich-Zeichen im Namen geändert).
            if (viewToRename == newViewName)
            {
                // The same name means there is nothing to rename, and Ok is returned.
                return RenameViewResult.Ok;
            }

            // Prüfen ob bestehender View bereits mit gleichem Namen existiert
            if (this.ZoomNameExistsIgnoringCase(newViewName, out ignoringCaseZoomNameDummy))
            {
                // A case-insensitive match is allowed only when it is the view being renamed. For
                // example, renaming "A" to "a" passes, while renaming "B" to "a" when "A" exists
                // gives NameInUseForOtherView.
                if (ignoringCaseZoomNameDummy != viewToRename)
                {
                    // dann ist View mit anderem Namen schon vorhanden, darf aber nicht überschrieben werden
                    return RenameViewResult.NameInUseForOtherView;
                }
            }

            IZoom curZoomToRename;
            if (this._zoomDictionary.ContainsKey(viewToRename))
            {
                curZoomToRename = this._zoomDictionary[viewToRename];
                // The name is set on the view before its key is removed; the view is then added
                // again under the new name.
                curZoomToRename.Name = newViewName;
            }
            else
            {
                return RenameViewResult.ViewToRenameNotInList;
            }

            if (!this._zoomDictionary.Remove(viewToRename))
            {
                return RenameViewResult.ProblemWhileRenamingView;                
            }

            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomRenamed);

            // Renaming erst nach vollstaendiger Abarbeitung der obrigen Fehlertest starten
            bool viewNameFoundInMemoEntry;
            RenameViewResult success;
            
            try
            {
                // The view is added again under its new name and becomes the current view. Memos
                // pointing at the old name follow it, so they keep showing with this view.
                this._zoomDictionary.Add(curZoomToRename.Name, curZoomToRename);
                this._currentZoomName = curZoomToRename.Name;
                viewNameFoundInMemoEntry = false;
                foreach (IMemoEntry memoEntry in this._memoEntries)
                {
                    if (memoEntry.ViewName == viewToRename)
                    {
                        viewNameFoundInMemoEntry = true;
                        memoEntry.ViewName = newViewName;
                    }
                }

                if (viewNameFoundInMemoEntry)
                {
                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ViewMemoChanged);
                }

                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomRenamed);
                success = RenameViewResult.Ok;
            }
            catch (Exception ex)
            {
                // Any failure while adding the view again or moving memos is logged and reported
                // as ProblemWhileRenamingView.
                ErrorHandler.LogInternalError(ex);
                return RenameViewResult.ProblemWhileRenamingView;                
            }

            return success;
        }
                
        public void DeleteZoom(string zoomToDelete)
        {            
            // Deleting a view also deletes its memo entries. An unknown name does nothing and
            // raises no event.
            if (this._zoomDictionary.ContainsKey(zoomToDelete))
            {
                if (this._zoomDictionary.Remove(zoomToDelete))
                {
                    // Ids are collected first and removed in a second pass, because removing from
                    // _memoEntries while the first foreach runs over it would throw
                    // InvalidOperationException.
                    List<uint> idsToDelete = new List<uint>();
                    foreach (IMemoEntry memoEntry in this._memoEntries)
                    {
                        if (memoEntry.ViewName == zoomToDelete)
                        {
                            idsToDelete.Add(memoEntry.ID);
                        }
                    }

                    foreach (uint id in idsToDelete)
                    {
                        foreach (IMemoEntry memoEntry in this._memoEntries)
                        {
                            if (memoEntry.ID == id)
                            {
                                // The inner loop leaves right after Remove, so the changed list is
                                // never enumerated further.
                                this._memoEntries.Remove(memoEntry);
                                break;
                            }
                        }
                    }

                    if (idsToDelete.Count > 0)
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ViewMemoChanged);
                    }

                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomRemoved);
                }
            }
        }

        private bool ZoomNameExistsIgnoringCase(string zoomName, out string ignoringCaseZoomName)
        {
            ignoringCaseZoomName = String.Empty;
            foreach (IZoom zoom in this._zoomDictionary.Values)
            {
                // Both names are upper-cased with the invariant culture, so the match does not
                // depend on the user's locale. The out value is the stored spelling of the first
                // match.
                if (zoom.Name.ToUpper(CultureInfo.InvariantCulture) == zoomName.ToUpper(CultureInfo.InvariantCulture))
                {
                    ignoringCaseZoomName = zoom.Name;
                    return true;
                }
            }

            return false;
        }

        private bool ZoomNameExists(string zoomName)
        {
            string dummy;
            // This check also ignores case; it only drops the out value.
            return this.ZoomNameExistsIgnoringCase(zoomName, out dummy);
        }

        public SaveZoomResult SaveZoom(IZoom zoom)
        {
            // Unlike SaveCurrentZoom, this checks only the exact key. It is refused once
            // ApplicationGlobals.MaxSavedZoom views exist.
            if (this._zoomDictionary.Count < ApplicationGlobals.MaxSavedZoom)
            {
                if (!this._zoomDictionary.ContainsKey(zoom.Name))
                {
                    this._zoomDictionary.Add(zoom.Name, zoom);
                    this._currentZoomName = zoom.Name;
                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomSaved);
                }
                else
                {
                    return SaveZoomResult.NameInUse;
                }
            }
            else
            {
                return SaveZoomResult.MaxCountReached;
            }

            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomCurrentNameChanged);
            return SaveZoomResult.Ok;
        }

        public void ClearZooms()
        {
            // Empties the saved views without an event; memo entries tied to them are left alone.
            this._zoomDictionary.Clear();
        }

        public void OpenZoom(string zoomToOpen)
        {
            // Besides saved views, the special name from StringTable.aal(33125) is accepted;
            // SetDefaultValues also uses it as the initial view name. Opening it selects every
            // sensor of every loaded PDF, and the multi-graph setting, join order and gap entries
            // are refreshed.
            if (zoomToOpen == StringTable.aal(33125) || this._zoomDictionary.ContainsKey(zoomToOpen))
            {
                if (zoomToOpen == StringTable.aal(33125))
                {
                    foreach (IDataPDF dataPDF in this._dataPDFDictionary.Values)
                    {
                        this.SetPdfSelected(dataPDF.UniqueID, true);
                    }

                    this.CheckMultiGraphSettingForReportType();
                    this.SyncMultiGraphJoinOrderList();
                    this.SetManualEntries();
                }
                else
                {
                    // The saved view's selection dictionary becomes the current selection as
                    // returned by its SelectedSensorsPerPDF property.
                    this._selectedSensorsPerPDF = this._zoomDictionary[zoomToOpen].SelectedSensorsPerPDF;
                }

                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.SetSelected);
                this._currentZoomName = zoomToOpen;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomCurrentNameChanged);
            }
            else
            {
                ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorZoomToOpenNotInList, zoomToOpen));
            }
        }

        public void SetCurrentZoomName(string zoomName)
        {
            // Accepts the two special names or the name of a saved view; the lookup goes through
            // the ZoomDictionary copy. Any other name shows an error and leaves the current name
            // unchanged.
            if (zoomName == StringTable.aal(33024) || zoomName == StringTable.aal(33125) || this.ZoomDictionary.ContainsKey(zoomName))
            {
                this._currentZoomName = zoomName;
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.Zoom);
            }
            else
            {
                ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorZoomToOpenNotInList, zoomName));
            }
        }

        public void SetCurrentViewRange(DateTime start, DateTime end)
        {
            // Both ends are compared first, so a change of start, end or both raises
            // CurrentViewDataRange once.
            bool eventsneeded = false;
            if (this.currentViewRangeStart != start)
            {
                this.currentViewRangeStart = start;
                eventsneeded = true;
            }

            if (this.currentViewRangeEnd != end)
            {
                this.currentViewRangeEnd = end;
                eventsneeded = true;
            }

            if (eventsneeded)
            {
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.CurrentViewDataRange);
            }
        }
        #endregion

        #region New/Load/Save Project public
        public void CreateNewProject()
        {
            // Defaults first, then the baseline hash, so a fresh project starts out with no
            // unsaved changes.
            this.SetDefaultValues();
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ProjectNew);
            this._lastProjectSettingsHash = new ProjectSettings().GetHash(this);
        }

        #endregion

        #region IDataReportStatistics getter
        public IDataReportStatistics GetDataReportStatisticsNewInstance(DateTime reportRangeBegin, DateTime reportRangeEnd, Dictionary<int, List<uint>> pdfAndSensorIdsToAnalyse)
        {
            return new DataReportStatistics(this, reportRangeBegin, reportRangeEnd, pdfAndSensorIdsToAnalyse);
        }
        #endregion

        #region Get/Set ThresholdMode(s)

        public IAlarmHandling GetCurrentAlarmHandling()
        {
            IAlarmHandling selectedAlarmHandling = null;
            // Master mode uses the master PDF's alarm handling, which is null when no master is
            // loaded. User-specified mode returns the project's own thresholds.
            switch (this.ThresholdMode)
            {
                case ThresholdModeEnum.Master:
                    {
                        selectedAlarmHandling = this.GetCurrentMasterAlarmHandling();
                        break;
                    }

                case ThresholdModeEnum.UserSpecified:
                    {
                        selectedAlarmHandling = this.UserSpecifiedAlarmHandling;
                        break;
                    }

                default:
                    {
                        throw new InvalidOperationException(StringTable.aal(37947));
                    }
            }

            return selectedAlarmHandling;
        }

        public IAlarmHandlingSensor GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType alarmHandlingSensorType)
        {
            IAlarmHandlingSensor selectedAlarmHandlingSensor = null;
            switch (this.ThresholdMode)
            {
                case ThresholdModeEnum.Master:
                    {
                        selectedAlarmHandlingSensor = this.GetCurrentMasterAlarmHandlingSensor(alarmHandlingSensorType);
                        break;
                    }

                case ThresholdModeEnum.UserSpecified:
                    {
                        selectedAlarmHandlingSensor = GetCurrentUserSpecifiedAlarmHandlingSensor(alarmHandlingSensorType);
                        break;
                    }

                default:
                    {
                        throw new InvalidOperationException(StringTable.aal(37947));
                    }
            }

            return selectedAlarmHandlingSensor;
        }

        private IAlarmHandlingSensor GetCurrentUserSpecifiedAlarmHandlingSensor(AlarmHandlingSensorType alarmHandlingSensorType)
        {
        IAlarmHandlingSensor resultAlarmHandlingSensor = null;
        switch (alarmHandlingSensorType)
        {
        case AlarmHandlingSensorType.Temperature:
        resultAlarmHandlingSensor = UserSpecifiedTempThreshold;
        break;
        case AlarmHandlingSensorType.Humidity:
        resultAlarmHandlingSensor = UserSpecifiedHumidityThreshold;
        break;
        default:
        throw new InvalidOperationException(StringTable.aal(37947));
        }
        return resultAlarmHandlingSensor;
        }

        public IAlarmHandling GetCurrentMasterAlarmHandling()
        {
        IAlarmHandling curMasterAlarmHandling = null;
        // Returns null rather than throwing when _masterIndex is 0 or names a PDF that is no
        // longer loaded.
        if (this._dataPDFDictionary.ContainsKey(this.MasterIndex))
        {
        curMasterAlarmHandling = this._dataPDFDictionary[this.MasterIndex].AlarmHandling;
        }

        return curMasterAlarmHandling;
        }

        public IAlarmHandling GetAlarmHandling(int pdfID)
        {
            IAlarmHandling alarmHandling = null;
            if (this._dataPDFDictionary.ContainsKey(pdfID))
            {
                alarmHandling = this._dataPDFDictionary[pdfID].AlarmHandling;
            }

            return alarmHandling;
        }

        public IAlarmHandlingSensor GetCurrentMasterAlarmHandlingSensor(AlarmHandlingSensorType alarmHandlingSensorType)
        {
            return this.GetSpecificAlarmHandlingSensor(alarmHandlingSensorType, this.MasterIndex);
        }

        public IAlarmHandlingSensor GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType alarmHandlingSensorType, int pdfID)
        {
            IAlarmHandlingSensor foundAlarmHandlingSensor = null;

            if (this._dataPDFDictionary.ContainsKey(pdfID))
            {
                int? sensorID = null;
                // Only the first temperature or humidity sensor of the PDF counts. With no such
                // sensor the result is null.
                foreach (IConfigurationSensor sensor in this._dataPDFDictionary[pdfID].Configuration.ConfigurationSensorList)
                {
                    if (alarmHandlingSensorType == AlarmHandlingSensorType.Temperature && sensor.Property == PropertyEnum.Temperature)
                    {
                        sensorID = (int)sensor.ID;
                        break;
                    }
                    else if (alarmHandlingSensorType == AlarmHandlingSensorType.Humidity && sensor.Property == PropertyEnum.Humidity)
                    {
                        sensorID = (int)sensor.ID;
                        break;
                    }
                }

                if (sensorID != null)
                {
                    foreach (IAlarmHandlingSensor currentAlarmHandlingSensor in this._dataPDFDictionary[pdfID].AlarmHandling.AlarmHandlingSensorList)
                    {
                        if (currentAlarmHandlingSensor.ID == sensorID)
                        {
                            // Works on a user-specified copy, so converting the thresholds below
                            // does not change the PDF's own values.
                            foundAlarmHandlingSensor = new AlarmHandlingSensorUserSpecified(currentAlarmHandlingSensor);
                            // Only temperature thresholds are converted, and only when the PDF's
                            // unit differs from the unit the application currently shows.
                            if (alarmHandlingSensorType == AlarmHandlingSensorType.Temperature && ApplicationSettingsProfile.Instance.CurrentTemperatureUnit != this._dataPDFDictionary[pdfID].Configuration.TemperatureUnit)
                            {
                                #region Wenn TemperatureUnit des Masters jetzt umrechnen, damit folgend user Specified auf unterschiedliche ° Rechnen kann.

                                // Every zone number is converted; zones without a threshold are
                                // skipped.
                                foreach (ZoneNumber zoneNumber in Enum.GetValues(typeof(ZoneNumber)))
                                {
                                    IAlarmHandlingSensorZoneUserSpecified curZone = (IAlarmHandlingSensorZoneUserSpecified)foundAlarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(zoneNumber);

                                    if (curZone.Threshold != null)
                                    {
                                        switch (this._dataPDFDictionary[pdfID].Configuration.TemperatureUnit)
                                        {
                                            case TemperatureUnitEnum.Celsius:
                                                if (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit != TemperatureUnitEnum.Fahrenheit)
                                                {
                                                    ErrorHandler.ShowErrorMessage(StringTable.aal(33681));
                                                }
                                                else
                                                {
                                                    // Celsius to Fahrenheit: 25 °C gives 25 * 1.8 + 32 =
                                                    // 77 °F. Any other unit pairing shows an error and
                                                    // leaves the value as it was.
                                                    curZone.Threshold = (curZone.Threshold.Value * 1.8f) + 32;
                                                }
                                                break;
                                            case TemperatureUnitEnum.Fahrenheit:
                                                if (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit != TemperatureUnitEnum.Celsius)
                                                {
                                                    ErrorHandler.ShowErrorMessage(StringTable.aal(33681));
                                                }
                                                else
                                                {
                                                    // Fahrenheit to Celsius: 77 °F gives (77 - 32) * 5 /
                                                    // 9 = 25 °C.
                                                    curZone.Threshold = (curZone.Threshold.Value - 32) * 5.0 / 9.0;
                                                }
                                                break;
                                            default:
                                                {
                                                    throw new InvalidOperationException(StringTable.aal(37947));
                                                }
                                        }
                                    }
                                }

                                // MKT auch mitumrechnen.
                                if (foundAlarmHandlingSensor.AlarmOnMKT != null && (bool)foundAlarmHandlingSensor.AlarmOnMKT)
                                {
                                    // The MKT limits use the same formulas as the zone thresholds,
                                    // and only when the MKT alarm is switched on.
                                    switch (this._dataPDFDictionary[pdfID].Configuration.TemperatureUnit)
                                    {
                                        case TemperatureUnitEnum.Celsius:
                                            if (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit != TemperatureUnitEnum.Fahrenheit)
                                            {
                                                ErrorHandler.ShowErrorMessage(StringTable.aal(33681));
                                            }
                                            else 
                                            {
                                                ((IAlarmHandlingSensorUserSpecified)foundAlarmHandlingSensor).MKTLowerThreshold = (foundAlarmHandlingSensor.MKTLowerThreshold.Value * 1.8f) + 32;
                                                ((IAlarmHandlingSensorUserSpecified)foundAlarmHandlingSensor).MKTUpperThreshold = (foundAlarmHandlingSensor.MKTUpperThreshold.Value * 1.8f) + 32;
                                            }
                                            break;
                                        case TemperatureUnitEnum.Fahrenheit:
                                            if (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit != TemperatureUnitEnum.Celsius)
                                            {
                                                ErrorHandler.ShowErrorMessage(StringTable.aal(33681));
                                            }
                                            else 
                                            {
                                                ((IAlarmHandlingSensorUserSpecified)foundAlarmHandlingSensor).MKTLowerThreshold = (foundAlarmHandlingSensor.MKTLowerThreshold.Value - 32) * 5.0 / 9.0;
                                                ((IAlarmHandlingSensorUserSpecified)foundAlarmHandlingSensor).MKTUpperThreshold = (foundAlarmHandlingSensor.MKTUpperThreshold.Value - 32) * 5.0 / 9.0;
                                            }
                                            break;
                                        default:
                                            {
                                                throw new InvalidOperationException(StringTable.aal(37947));
                                            }
                                    }
                                }
                                #endregion
                            }

                            break;
                        }
                    }
                }
            }

            return foundAlarmHandlingSensor;
        }

        public SaveProjectResult SaveProjectAs(string completeFileName)
        {
            SaveProjectResult saveProjectResult = SaveProjectResult.Error;
            // The baseline hash is updated only after a successful write, so a failed save still
            // counts as unsaved changes.
            bool writeSuccessful = new ProjectSettings().SaveToFile(this, completeFileName);

            if (writeSuccessful)
            {
                _lastProjectSettingsHash = new ProjectSettings().GetHash(this);

                saveProjectResult = SaveProjectResult.Ok;                
                // Name and directory are taken from the saved path. When either differs, the path
                // is added to the recent list and ProjectName is raised.
                if (this._projectName != Path.GetFileName(completeFileName) || this._projectDirectory != Path.GetDirectoryName(completeFileName))
                {
                    this._projectName = Path.GetFileName(completeFileName);
                    this._projectDirectory = Path.GetDirectoryName(completeFileName);
                    ApplicationSettingsProfile.Instance.AddProjectToRecentProjectList(completeFileName);
                    this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ProjectName);
                }
            }

            return saveProjectResult;
        }

        public SaveAssessmentPackageResult SaveAssessmentPackage(string completeFileName)
        {
            SaveAssessmentPackageResult saveResult = SaveAssessmentPackageResult.Failed;
            try
            {
                // Each PDF that has assessment data adds two entries named after its AssessmentID:
                // a CSV built from that data, and the assessment report stream. Any failure is
                // shown as an error and the result stays Failed.
                using (ZipFile zf = new ZipFile(completeFileName))
                {
                    foreach (DataPDF dataPDF in this._dataPDFDictionary.Values)
                    {
                        if (dataPDF.AssessmentReportData != null)
                        {
                            string assessmentID = dataPDF.AssessmentReportData.AssessmentID;
                            Stream csvStream = new MemoryStream();
                            // The stream created on the line before is replaced at once by the one
                            // GetCSVData returns; it is rewound so the archive reads it from the
                            // start.
                            csvStream = dataPDF.GetCSVData(dataPDF.Description.ReportNumber.ToString(), dataPDF.AssessmentReportData.AssessmentID, dataPDF.AssessmentReportData.AssessmentReport, dataPDF.AssessmentReportData.AssessmentComment);
                            csvStream.Seek(0, SeekOrigin.Begin);
                            zf.AddEntry(assessmentID + StringTable.aal(39586), csvStream);

                            Stream pdfStream = new MemoryStream();
                            pdfStream = dataPDF.AssessmentReportData.AssessmentReport;
                            pdfStream.Seek(0, SeekOrigin.Begin);
                            zf.AddEntry(assessmentID + StringTable.aal(39589), pdfStream);
                        }
                    }

                    // The archive comment is built from the company, product name and version of
                    // the running application.
                    zf.Comment = string.Format(StringTable.aal(33070), ResourceMenu.AboutFormCopyrightCompany, Application.ProductName, Application.ProductVersion);
                    zf.Save();
                    // Once the archive is saved, the assessment data of every PDF is cleared, so a
                    // second call without new data writes an empty package.
                    foreach (DataPDF dataPDF in this._dataPDFDictionary.Values)
                    {
                        dataPDF.AssessmentReportData = null;
                    }
                    saveResult = SaveAssessmentPackageResult.Ok;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorSaveAssessmentPackage, completeFileName), ex);
            }

            return saveResult;
        }

        #region Laden Project
        public BackgroundWorkerCanceled LoadProjectFromFile(string completeFileName, BackgroundWorker bgw)
        {
            BackgroundWorkerCanceled backGroundWorkerCanceled = BackgroundWorkerCanceled.Notcanceled;
            bgw.ReportProgress(20);

            string requiredXMLSchemaVersion = string.Empty;
            int majorVersionFromProject = 0;
            int minorVersionFromProject = 0;

            bool projectVersionRead = false;
            // The XML resolver is turned off, so the file is read without resolving external
            // resources. The file is read at this stage only to get the schema version; any parse
            // failure is shown as an error.
            XmlReader reader = new XmlTextReader(completeFileName) { XmlResolver = null };
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(reader);
                bgw.ReportProgress(40);
                XmlNode currentXmlNode = xmlDoc.SelectSingleNode(StringTable.aal(33087));
                requiredXMLSchemaVersion = currentXmlNode.InnerText;
                // The version text is split at the dot into major and minor numbers. For example,
                // "2.1" gives 2 and 1. A text without a dot throws inside the try and is reported
                // as an unreadable file.
                majorVersionFromProject = int.Parse(requiredXMLSchemaVersion.Split(new char[] { '.' })[0], CultureInfo.InvariantCulture);
                minorVersionFromProject = int.Parse(requiredXMLSchemaVersion.Split(new char[] { '.' })[1], CultureInfo.InvariantCulture);
                projectVersionRead = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorCouldNotOpenProjectFile, completeFileName), ex);
            }
            finally
            {
                reader.Close();
            }

            if (projectVersionRead)
            {
                int majorGoodVersion = int.Parse(ApplicationGlobals.CurrentProjectXMLVersion.Split(new char[] { '.' })[0], CultureInfo.InvariantCulture);
                int minorGoodVersion = int.Parse(ApplicationGlobals.CurrentProjectXMLVersion.Split(new char[] { '.' })[1], CultureInfo.InvariantCulture);
                // The major version must match exactly, and the file's minor version may not be
                // higher than this build's. With the current version 2.3, files at 2.1 or 2.3
                // load, while 2.4 and 3.0 are refused.
                if (majorGoodVersion != majorVersionFromProject || minorGoodVersion < minorVersionFromProject)
                {
                    ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorNotSupportedProjectFile, completeFileName));
                }
                else
                {
                    ProjectSettings prjSettings;
                    // The file is read into prjSettings before the project is reset, so an
                    // unreadable file leaves the open project untouched.
                    if (new ProjectSettings().LoadFromFile(completeFileName, this, out prjSettings) && prjSettings != null)
                    {
                        this.SetDefaultValues();
                        if (this._projectName != Path.GetFileName(completeFileName) || this._projectDirectory != Path.GetDirectoryName(completeFileName))
                        {
                            this._projectName = Path.GetFileName(completeFileName);
                            this._projectDirectory = Path.GetDirectoryName(completeFileName);
                            ApplicationSettingsProfile.Instance.AddProjectToRecentProjectList(completeFileName);
                            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ProjectName);
                        }

                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ProjectNew);
                        // Data is applied after the reset and the ProjectNew event, so listeners
                        // first clear themselves and then receive the loaded files.
                        backGroundWorkerCanceled = prjSettings.SetDataToApplication(this, bgw);
                        // The baseline is taken after applying, so a freshly loaded project counts
                        // as unchanged.
                        this._lastProjectSettingsHash = new ProjectSettings().GetHash(this);
                    }
                    else
                    {
                        ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorCouldNotOpenProjectFile, completeFileName));
                    }
                }
            }

            return backGroundWorkerCanceled;
        }

        #endregion
        #endregion

        #region Save/Load ReportTemplate public
        public SaveReportTemplateResult SaveReportTemplateAs(string completeFileName)
        {
            SaveReportTemplateResult saveResult = SaveReportTemplateResult.Error;
            // Each report type has its own template class and file layout. The result stays Error
            // when saving fails.
            switch (this.CurrentReportType)
            {
                case ReportType.Assessment:
                    {
                        if (new Model.ReportTemplateAssessment().TrySaveToFile(this, completeFileName))
                        {
                            saveResult = SaveReportTemplateResult.Ok;
                        }

                        break;
                    }

                case ReportType.Mapping:
                    {
                        if (new Model.ReportTemplateMapping().TrySaveToFile(this, completeFileName))
                        {
                            saveResult = SaveReportTemplateResult.Ok;
                        }

                        break;
                    }

                case ReportType.Standard:
                    {
                        if (new Model.ReportTemplateStandard().TrySaveToFile(this, completeFileName))
                        {
                            saveResult = SaveReportTemplateResult.Ok;
                        }

                        break;
                    }

                default:
                {
                    throw new InvalidOperationException(StringTable.aal(37947));
                }
            }

            return saveResult;
        }

        public void LoadReportTemplateFromFile(String completeFileName)
        {
            ReportType reportTypeOfReportTemplate = Viewer.Common.ReportType.Standard;

            int majorVersionFromProject = 0;
            int minorVersionFromProject = 0;

            bool reportTemplateVersionValid = false;
            // The report type and the template version are read first, with the XML resolver off.
            // The type text must match a ReportType name or Enum.Parse throws and the error path
            // runs.
            XmlReader reader = new XmlTextReader(completeFileName) { XmlResolver = null };
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(reader);
                XmlNode currentXmlNode = xmlDoc.SelectSingleNode(StringTable.aal(33227));
                reportTypeOfReportTemplate = (Viewer.Common.ReportType)Enum.Parse(typeof(Viewer.Common.ReportType), currentXmlNode.InnerText);

                currentXmlNode = xmlDoc.SelectSingleNode(StringTable.aal(33243));
                String requiredXMLSchemaVersion = currentXmlNode.InnerText;
                majorVersionFromProject = int.Parse(requiredXMLSchemaVersion.Split(new char[] { '.' })[0], CultureInfo.InvariantCulture);
                minorVersionFromProject = int.Parse(requiredXMLSchemaVersion.Split(new char[] { '.' })[1], CultureInfo.InvariantCulture);
                reportTemplateVersionValid = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorReadReportTemplate, completeFileName), ex);
            }
            finally
            {
                reader.Close();
            }

            if (reportTemplateVersionValid)
            {
                IReportTemplate reportTemplateFromReadMethod = null;

                bool successReportReadVersionOk = false;
                bool reportReadSuccess = false;

                int majorGoodVersion = 0;
                int minorGoodVersion = 0;

                switch (reportTypeOfReportTemplate)
                {
                    case Common.ReportType.Assessment:
                        majorGoodVersion = int.Parse(ApplicationGlobals.CurrentReportTemplateAssessmentXMLVersion.Split(new char[] { '.' })[0], CultureInfo.InvariantCulture);
                        minorGoodVersion = int.Parse(ApplicationGlobals.CurrentReportTemplateAssessmentXMLVersion.Split(new char[] { '.' })[1], CultureInfo.InvariantCulture);
                        // Unlike projects, a template is accepted whenever this build's version is
                        // not older than the file's. For example, with 2.0 in this build, files at
                        // 1.9 and 2.0 load and 2.1 is refused.
                        if (majorGoodVersion > majorVersionFromProject || (majorGoodVersion == majorVersionFromProject && minorGoodVersion >= minorVersionFromProject))
                        {
                            successReportReadVersionOk = true;
                            reportReadSuccess = new ReportTemplateAssessment().TryLoadFromXml(completeFileName, this, out reportTemplateFromReadMethod) && reportTemplateFromReadMethod != null;
                        }

                        break;

                    case Common.ReportType.Mapping:
                        majorGoodVersion = int.Parse(ApplicationGlobals.CurrentReportTemplateMappingXMLVersion.Split(new char[] { '.' })[0], CultureInfo.InvariantCulture);
                        minorGoodVersion = int.Parse(ApplicationGlobals.CurrentReportTemplateMappingXMLVersion.Split(new char[] { '.' })[1], CultureInfo.InvariantCulture);
                        if (majorGoodVersion > majorVersionFromProject || (majorGoodVersion == majorVersionFromProject && minorGoodVersion >= minorVersionFromProject))
                        {
                            successReportReadVersionOk = true;
                            reportReadSuccess = new ReportTemplateMapping().TryLoadFromXml(completeFileName, this, out reportTemplateFromReadMethod) && reportTemplateFromReadMethod != null;
                        }

                        break;

                    case Common.ReportType.Standard:
                        majorGoodVersion = int.Parse(ApplicationGlobals.CurrentReportTemplateStandardXMLVersion.Split(new char[] { '.' })[0], CultureInfo.InvariantCulture);
                        minorGoodVersion = int.Parse(ApplicationGlobals.CurrentReportTemplateStandardXMLVersion.Split(new char[] { '.' })[1], CultureInfo.InvariantCulture);
                        if (majorGoodVersion > majorVersionFromProject || (majorGoodVersion == majorVersionFromProject && minorGoodVersion >= minorVersionFromProject))
                        {
                            successReportReadVersionOk = true;
                            reportReadSuccess = new ReportTemplateStandard().TryLoadFromXml(completeFileName, this, out reportTemplateFromReadMethod) && reportTemplateFromReadMethod != null;
                        }

                        break;

                    default:
                        {
                            throw new InvalidOperationException(StringTable.aal(37947));
                        }
                }

                // A template that is too new is refused before any data is applied.
                if (!successReportReadVersionOk)
                {
                    ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorNotSupportedReportTemplate, completeFileName));
                    return;
                }

                if (reportReadSuccess && reportTemplateFromReadMethod != null)
                {
                    bool importSet = true;
                    // A template of another report type asks the user first. Answering No leaves
                    // the project as it was.
                    if (this.CurrentReportType != reportTemplateFromReadMethod.XMLReportType)
                    {
                        if (MessageBox.Show(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ReportTemplateLoadsDifferentType, StaticHelperMethods.GetReportTypeString(this.CurrentReportType), StaticHelperMethods.GetReportTypeString(reportTemplateFromReadMethod.XMLReportType)), ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            importSet = false;
                        }
                    }

                    if (importSet)
                    {
                        reportTemplateFromReadMethod.SetDataToApplication(this);
                    }
                }
                else
                {
                    ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorReadReportTemplate, completeFileName));
                }
            }
        }
        #endregion

        #region public copies of Deep Copies
        public IAlarmHandling AlarmHandlingUserSpecifiedCopyDeep(IAlarmHandling alarmHandlingToCopy)
        {
            // The deep copy helpers and factories below only wrap the user-specified alarm
            // classes, so callers can build or copy thresholds without knowing those types.
            IAlarmHandling alarmHandling = new AlarmHandlingUserSpecified(alarmHandlingToCopy);

            return alarmHandling;
        }

        public IAlarmHandlingSensorUserSpecified AlarmHandlingSensorUserSpecifiedCopyDeep(IAlarmHandlingSensor ahsus)
        {
            IAlarmHandlingSensorUserSpecified alarmHandlingSensor = new AlarmHandlingSensorUserSpecified(ahsus);

            return alarmHandlingSensor;
        }

        public IAlarmHandlingSensorUserSpecified CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum alarmMode)
        {
            IAlarmHandlingSensorUserSpecified alarmHandlingSensor = new AlarmHandlingSensorUserSpecified(alarmMode);

            return alarmHandlingSensor;
        }

        public IAlarmHandlingUserSpecified CreateNewAlarmHandlingUserSpecified()
        {
            IAlarmHandlingUserSpecified alarmHandling = new AlarmHandlingUserSpecified();

            return alarmHandling;
        }

        public IAlarmHandlingSensorZoneUserSpecified CreateNewAlarmHandlingSensorZoneUserSpecified(ZoneNumber zoneNumber, ZoneEnabledEnum zoneEnabled, double? threshold, TimeSpan? allowedDuration, bool? unlimitedViolationAllowed, uint? allowedViolations, ZoneModeEnum? zoneMode)
        {            
            IAlarmHandlingSensorZoneUserSpecified alarmHandlingSensorZone = new AlarmHandlingSensorZoneUserSpecified(zoneNumber, zoneEnabled, threshold, allowedDuration, unlimitedViolationAllowed, allowedViolations, zoneMode);
            return alarmHandlingSensorZone;
        }
        #endregion

        #region Get Methoden
        //Dateien
        public bool IsOneSelectedChannelOnRightYAxis()
        {
            // Humidity sensors are drawn on the right axis (see GetYAxisSide). Only the first
            // humidity sensor of each PDF is looked at, and the scan stops at the first selected
            // one.
            bool returnValue = false;
            foreach (IDataPDF dataPDF in _dataPDFDictionary.Values)
            {
                uint? sensorIDRange = null;
                foreach (IConfigurationSensor configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
                {
                    if (configurationSensor.Property == PropertyEnum.Humidity)
                    {
                        sensorIDRange = configurationSensor.ID;
                        break;
                    }
                }

                if (sensorIDRange != null && GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, (uint)sensorIDRange))
                {
                    returnValue = true;
                    break;
                }
            }

            return returnValue;
        }

        public bool IsOneSelectedChannelOnLeftYAxis()
        {
            // Same as the right-axis check, using the first temperature sensor of each PDF.
            bool returnValue = false;
            foreach (IDataPDF dataPDF in _dataPDFDictionary.Values)
            {
                uint? sensorIDRange = null;
                foreach (IConfigurationSensor configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
                {
                    if (configurationSensor.Property == PropertyEnum.Temperature)
                    {
                        sensorIDRange = configurationSensor.ID;
                        break;
                    }
                }

                if (sensorIDRange != null && GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, (uint)sensorIDRange))
                {
                    returnValue = true;
                    break;
                }
            }

            return returnValue;
        }

        public int GetNumberSelectedPDF()
        {
            int returnValue = 0;
            // Counts PDFs with at least one selected sensor.
            foreach (IDataPDF dataPDF in _dataPDFDictionary.Values)
            {
                if (GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
                {
                    returnValue += 1;
                }
            }

            return returnValue;
        }

        public string GetFileNameOfPDF(int pdfIndex)
        {
            string resultFileName = string.Empty;
            // Returns an empty string when no PDF has that id.
            foreach (KeyValuePair<int, DataPDF> kvp in _dataPDFDictionary)
            {
                if (kvp.Key == pdfIndex)
                {
                    resultFileName = kvp.Value.FileName;                    
                }
            }

            return resultFileName;
        }

        // ist mindestens ein Sensor selektiert?
        public bool GetIsSelectedForCurrentZoom(int pdfID)
        {
            // True when any value is true, even for a sensor id the PDF's configuration does not
            // list.
            return this._selectedSensorsPerPDF.ContainsKey(pdfID) && this._selectedSensorsPerPDF[pdfID].ContainsValue(true);
        }

        private bool AreAllSensorsSelected(int pdfID)    
        {
            // sind alle sensoren selektiert?
            bool returnBool = false;
            // False when the PDF has no selection entry or is not loaded. A loaded PDF with no
            // configured sensors counts as fully selected once it has an entry.
            if (_selectedSensorsPerPDF.ContainsKey(pdfID))
            {
                if (_dataPDFDictionary.ContainsKey(pdfID))
                {
                    returnBool = true;
                    foreach (IConfigurationSensor sensor in this._dataPDFDictionary[pdfID].Configuration.ConfigurationSensorList)
                    {
                        if (!_selectedSensorsPerPDF[pdfID].ContainsKey(sensor.ID))
                        {
                            returnBool = false;
                            break;
                        }

                        if (!_selectedSensorsPerPDF[pdfID][sensor.ID])
                        {
                            returnBool = false;
                            break;
                        }
                    }
                }
            }

            return returnBool;
        }

        public bool GetIsSelectedSensorForCurrentZoom(int pdfID, uint sensorID)
        {
            // Missing PDFs or sensors count as not selected rather than throwing.
            if (this._selectedSensorsPerPDF.ContainsKey(pdfID))
            {
                if (this._selectedSensorsPerPDF[pdfID].ContainsKey(sensorID))
                {
                    return this._selectedSensorsPerPDF[pdfID][sensorID];
                }
            }

            return false;
        }

        public int GetNumberSelectedSensors()
        {
            int returnValue = 0;
            // Only sensors in each PDF's configuration are counted, so stale selection entries are
            // ignored.
            foreach (IDataPDF dataPDF in _dataPDFDictionary.Values)
            {
                foreach (IConfigurationSensor configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
                {
                    if (this.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, configurationSensor.ID))
                    {
                        returnValue += 1;
                    }
                }
            }

            return returnValue;
        }

        public int[] GetUniquePDFIDsOfFiles()
        {
            Dictionary<int, List<uint>> returnDictionary = new Dictionary<int, List<uint>>();
            // The keys are exactly the PDFs with at least one selected configured sensor.
            // SetPdfSelected and SetSensorSelected take the first of them as the fallback master.
            returnDictionary = this.GetSelectedPdfAndSensorIds();
            List<int> pdfIDArray = new List<int>();
            foreach (int pdfid in returnDictionary.Keys)
            {
                pdfIDArray.Add(pdfid);
            }

            return pdfIDArray.ToArray();
        }

        public Dictionary<int, List<uint>> GetSelectedPdfAndSensorIds()
        {
            Dictionary<int, List<uint>> returnDictionary = new Dictionary<int, List<uint>>();
            // PDFs are visited in ascending id order, and a PDF with no selected sensor gets no
            // key.
            foreach (IDataPDF dataPDF in _dataPDFDictionary.Values)
            {
                foreach (IConfigurationSensor configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
                {
                    if (this.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, configurationSensor.ID))
                    {
                        if (returnDictionary.ContainsKey(dataPDF.UniqueID))
                        {
                            returnDictionary[dataPDF.UniqueID].Add(configurationSensor.ID);
                        }
                        else
                        {
                            returnDictionary.Add(dataPDF.UniqueID, new List<uint> { configurationSensor.ID });
                        }
                    }
                }
            }

            return returnDictionary;
        }

        public YAxisSide GetYAxisSide(int pdfID, uint sensorID)
        {
            // Falls kein exisitierender Sensor übergeben wird -> Left (sicherer Default auf LeftEnum)
            YAxisSide yAxisSide = YAxisSide.Left;
            try
            {
                // Ids at or above ApplicationGlobals.ManualIDOffset belong to manual gap entries,
                // and they always stay on the left axis.
                if (pdfID < ApplicationGlobals.ManualIDOffset)
                {
                    if (this._dataPDFDictionary[pdfID].Configuration.GetSensorByID(sensorID).Property == PropertyEnum.Humidity)
                    {
                        yAxisSide = YAxisSide.Right;
                    }
                }
            }
            catch (Exception ex)
            {
                // An unknown PDF or sensor makes the lookup throw. The exception is logged and the
                // left side is returned.
                ErrorHandler.LogInternalError(string.Format(CultureInfo.CurrentCulture, StringTable.aal(33278)), ex);
                yAxisSide = YAxisSide.Left;
            }

            return yAxisSide;
        }
        #endregion

        //Projekt public
        #region public Misc
        public bool IsProjectSettingsChanged()
        {
            // Recomputes the hash and compares it with the baseline byte by byte. A different
            // length also counts as changed. A baseline must exist, which CreateNewProject,
            // LoadProjectFromFile, SaveProjectAs or ResetProjectSettingsChanged provide.
            byte[] projectSettingsHash = new ProjectSettings().GetHash(this);

            bool isProjectSettingsEqual = false;
            if (this._lastProjectSettingsHash.Length == projectSettingsHash.Length)
            {
                int i = 0;
                while (i < this._lastProjectSettingsHash.Length)
                {
                    if (this._lastProjectSettingsHash[i] != projectSettingsHash[i])
                    {
                        break;
                    }

                    i++;
                }

                if (i == this._lastProjectSettingsHash.Length)
                {
                    isProjectSettingsEqual = true;
                }
            }

            return !isProjectSettingsEqual;
        }

        public void SetIsCloseProjectTrue()
        {
            // Only sets the flag and raises ProjectClosed; nothing is released or reset here.
            this._isProjectClosed = true;
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ProjectClosed);
        }

        #region MultiGraphJoinOrderList
        public void MovePDFInMultigraphJoinOrderList(int idToMove, bool up)
        {
            // An id not in the list does nothing, and the first or last id cannot move further.
            // The event is still raised in those cases.
            if (this._multiGraphJoinOrderList.Contains(idToMove))
            {
                LinkedListNode<int> node = this._multiGraphJoinOrderList.Find(idToMove);
                if (up)
                {
                    if (this._multiGraphJoinOrderList.First.Value != idToMove)
                    {
                        // Moving up takes the node out and puts it back before its old
                        // predecessor. For example, 1, 2, 3 with 3 moved up gives 1, 3, 2.
                        LinkedListNode<int> previousNode = node.Previous;
                        this._multiGraphJoinOrderList.Remove(node);
                        this._multiGraphJoinOrderList.AddBefore(previousNode, node);
                    }
                }
                else
                {
                    if (this._multiGraphJoinOrderList.Last.Value != idToMove)
                    {
                        // Moving down puts the node back after its old successor. For example, 1,
                        // 2, 3 with 1 moved down gives 2, 1, 3.
                        LinkedListNode<int> nextnextnode = node.Next;
                        this._multiGraphJoinOrderList.Remove(node);
                        this._multiGraphJoinOrderList.AddAfter(nextnextnode, node);
                    }
                }
            }

            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MultiGraphJoinOrderList);
        }
        #endregion
        #region Memo
        public void AddMemoEntryForCurrentView(string text)
        {
            // Memos need a view name, so they are refused while the current name is the special
            // name from StringTable.aal(33024); that case is only logged.
            if (this._currentZoomName != StringTable.aal(33024))
            {
                #region Zu langer Text?
                int textLength = text.Length;
                int maxCharInMemoEntry = ApplicationSettingsProfile.Instance.MaxCharInMemoEntry;
                if (textLength > maxCharInMemoEntry)
                {
                    string errorMessage = string.Format(CultureInfo.CurrentCulture, ResourceApplication.DialogMarkerTextLargerThanMax, ApplicationSettingsProfile.Instance.MaxCharInMemoEntry);
                    ErrorHandler.ShowErrorMessage(errorMessage);
                    // Too long a text is cut, not refused. For example, with a limit of 200 a
                    // 250-character text keeps its first 200 characters after the warning.
                    text = text.Remove(ApplicationSettingsProfile.Instance.MaxCharInMemoEntry);
                }
                #endregion
                #region Build timezone string for entry
                DateTime now = DateTime.Now;
                DateTime utcNow = DateTime.UtcNow;
                // The local offset is worked out from the difference between local time and UTC
                // time.
                TimeSpan timeZoneSpan = now - utcNow;
                String timeZoneString = StringTable.aal(37582);
                // A sign is added only for offsets of zero or more, because Hours already carries
                // the minus sign when negative. For example, UTC-3:30 gives Hours -3 and Minutes
                // -30, and Math.Abs turns the minutes into 30.
                if (timeZoneSpan.TotalHours >= 0)
                {
                    timeZoneString += StringTable.aal(37573);
                }

                timeZoneString += timeZoneSpan.Hours.ToString(StringTable.aal(37575), CultureInfo.CurrentCulture) + StringTable.aal(37570) + Math.Abs(timeZoneSpan.Minutes).ToString(StringTable.aal(37575), CultureInfo.CurrentCulture) + StringTable.aal(37596);
                #endregion
                // The memo id is post-incremented, so ids go 0, 1, 2 and so on within a project.
                // The entry stores the current view name, the local time with its offset, and the
                // machine and user name.
                this._memoEntries.Add(new MemoEntry(this._nextMemoEntryId++, this._currentZoomName, DateTime.Now.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture) + timeZoneString, StaticHelperMethods.GetCurrentMachineAndUserName(), text));
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ViewMemoChanged);
            }
            else
            {
                ErrorHandler.LogInternalError(string.Format(CultureInfo.CurrentCulture, StringTable.aal(34372), ResourceMenu.TabViewNewView));
            }
        }

        public void RemoveMemoEntry(uint memoEntryId)
        {
            IMemoEntry memoEntryToRemove = null;

            // Removes the first entry with that id. An unknown id changes nothing and raises no
            // event.
            foreach (IMemoEntry memoEntry in this._memoEntries)
            {
                if (memoEntry.ID == memoEntryId)
                {
                    memoEntryToRemove = memoEntry;
                    break;
                }
            }

            if (memoEntryToRemove != null)
            {
                this._memoEntries.Remove(memoEntryToRemove);
                this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ViewMemoChanged);
            }
        }
        #endregion
        #endregion

        #region L-Getter
        public string[] GetLInformation()
        {
            // Returns the field itself, not a copy.
            return _licenseInformation;
        }
        #endregion

        #region getter-Methoden

        public List<ReportType> GetReportTypesShownForThisViewerEdition()
        {
            List<ReportType> returnList;
            // Basic and Professional editions, with their Domain variants, list Standard and
            // Assessment. FenretorGroup editions list every ReportType value. Other editions
            // throw.
            switch (_viewerEdition)
            {
                case ErrorKind.Basic:
                case ErrorKind.Professional:
                case ErrorKind.BasicDomain:
                case ErrorKind.ProfessionalDomain:
                    returnList = new List<ReportType>();
                    returnList.Add(ReportType.Standard);
                    returnList.Add(ReportType.Assessment);                 
                    break;
                case ErrorKind.FenretorGroup:
                case ErrorKind.FenretorGroupDomain:
                    returnList = new List<ReportType>();
                    foreach (ReportType reportType in Enum.GetValues(typeof(ReportType)))
                    {
                        returnList.Add(reportType);
                    }

                    break;
                default:
                    throw new InvalidOperationException(StringTable.aal(37947));
            }

            return returnList;
        }

        public string EncryptString(string str)
        {
            // EncryptString and DecryptString are inverses only under the same passphrase.
            // SerializeString and DeserializeString just forward to them.
            return StringCipher(str, CipherPassphrase);
        }

        public string DecryptString(string str)
        {
            return StringDecipher(str, CipherPassphrase);
        }

        public string SerializeString(string str)
        {
            return this.EncryptString(str);
        }

        public string DeserializeString(string str)
        {
            return this.DecryptString(str);
        }

        private void ApplicationSettingsProfile_ApplicationSettingsProfileChanged(object sender, ApplicationSettingsProfileChangedEventArgs e)
        {
            Applicationsettingsprofilchangedtype changedType = e.Type;
            // Each settings change is passed on as the matching project change type, so views only
            // need to listen to this project.
            switch (changedType)
            {
                case Applicationsettingsprofilchangedtype.ViewTableShowZoneColors:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingViewTableShowZoneColors);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.ShowMemoType:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingShowMemoType);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.ViewTableShowValueFlags:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingViewTableShowValueFlags);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.ShowLastTransitArrived:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingShowLastTransitArrived);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.ChartBackColorView:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingChartBackColorView);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.CursorColor:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingCursorColor);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.ChartXAxisGridMode:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingChartXAxisGridMode);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.ChartXAxisTimeUnit:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingChartXAxisTimeUnit);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.ShowAlarmZones:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingShowAlarmZones);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.MakeTransitLineThick:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingTransitLineThick);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.AddProjectToRecentProjectList:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingRecentProjectList);
                        return;
                    }

                case Applicationsettingsprofilchangedtype.ViewTableShowUnit:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingViewTableShowUnit);
                        return;
                    }

                // A temperature unit change breaks out instead of returning, so ThresholdMode is
                // raised too. Listeners then re-read thresholds, and the values from
                // GetSpecificAlarmHandlingSensor depend on the current unit.
                case Applicationsettingsprofilchangedtype.CurrentTemperatureUnit:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.AppSettingTemperatureUnit);
                        break;
                    }

                default:
                    {
                        // Any settings change type not listed throws, so a new type added to the
                        // settings profile needs a case here.
                        throw new InvalidOperationException(StringTable.aal(37947));
                    }
            }

            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ThresholdMode);
        }

        private void SetDefaultValues()
        {
            ApplicationSettingsProfile curAppliSetProf = ApplicationSettingsProfile.Instance;
            if (curAppliSetProf != null)
            {
                // The chart color index restarts, so the first file loaded into a new project gets
                // the same color as in a fresh start.
                curAppliSetProf.ResetDefaultColorIndex();
            }

            this._isProjectClosed = false;
            // The default name is the localized new-project name, the text from
            // StringTable.aal(34430) and the project file ending, with no directory.
            this._projectName = ResourceApplication.NewProjectName + StringTable.aal(34430) + ApplicationGlobals.ViewerProjectFileEnding;
            this._projectDirectory = string.Empty;
            this._masterIndex = 0;
            // Ids restart at 1, so 0 stays free to mean no master.
            this._nextUniquePdfId = 1;
            this._dataPDFDictionary = new SortedDictionary<int, DataPDF>();
            this._multiGraphJoinOrderList = new LinkedList<int>();
            this._multiGraphManualEntryList = new LinkedList<int>();
            this._dataManualEntryListJoin = new Dictionary<int, IDataManualEntryJoin>();
            // Collections are replaced before their events are raised, so listeners read the new,
            // empty state.
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ProjectNew);

            this._labelBoard = new LabelBoard();
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MarkerChanged);

            // The setter acts only when the type actually changes. When it was Standard already,
            // the MultiGraphSetting assignment below still rebuilds the range list.
            this.CurrentReportType = ReportType.Standard;

            #region Settings des Grafen inkl. Color auf Default-Werte setzen
            this.ShowCursorSetting = ShowCursorSettingEnum.NoCursor;
            this.IsAlarmZoneSettingsEnabled = true;
            // The MultiGraphSetting setter always rebuilds the range types and raises its events.
            // With Realtime it does not touch the gap entries or the join order.
            this.MultiGraphSetting = MultiGraphSettingEnum.Realtime;            
            this.ThresholdMode = ThresholdModeEnum.Master;
            #endregion

            // MinValue and MaxValue mean no range has been reported yet.
            this.currentViewRangeStart = DateTime.MinValue;
            this.currentViewRangeEnd = DateTime.MaxValue;
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.CurrentViewDataRange);

            this.cursorLeftPosition = DateTime.MinValue;
            this.cursorRightPosition = DateTime.MaxValue;
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.CursorDataRange);
            #region View

            this._zoomDictionary = new System.Collections.Generic.Dictionary<string, IZoom>();
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomRemoved);
            #endregion
            #region AlarmHandling
            // The user-specified thresholds start as fresh zone-mode objects, not copies of any
            // PDF's values.
            this._userSpecifiedAlarmHandling = new AlarmHandling();
            this._userSpecifiedTempThreshold = new AlarmHandlingSensor(AlarmModeEnum.Zones);
            this._userSpecifiedHumidityThreshold = new AlarmHandlingSensor(AlarmModeEnum.Zones);
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ThresholdMode);            
            #endregion            
            #region TimeZone
            this._timeZoneManual = false;
            this._timeZone = TimeZoneEnum.UTC;
            this._timeZoneDaylightSavingActive = false;
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.TimeZone);
            #endregion
            #region ReportSettingsStandard
            // Each report type has a fixed set of keys; the SetReportSettings methods only update
            // keys created here.
            this._reportSettingsStandard = new Dictionary<string, object>();
            {
                this._reportSettingsStandard.Add(StringTable.aal(38263), new List<string>());
                this._reportSettingsStandard.Add(StringTable.aal(34425), true);
                this._reportSettingsStandard.Add(StringTable.aal(34314), false);
                this._reportSettingsStandard.Add(StringTable.aal(34332), true);
                this._reportSettingsStandard.Add(StringTable.aal(34322), false);
                this._reportSettingsStandard.Add(StringTable.aal(34363), false);
                this._reportSettingsStandard.Add(StringTable.aal(34502), string.Empty);
            }
            #endregion
            #region ReportSettingsMapping
            this._reportSettingsMapping = new Dictionary<string, object>();
            {
                this._reportSettingsMapping.Add(StringTable.aal(34656), ReportMappingMeasuringPointName.ReportTitle);
                this._reportSettingsMapping.Add(StringTable.aal(34675), ReportMappingSortPDFBy.UniquePDFID);
                this._reportSettingsMapping.Add(StringTable.aal(34565), ResourceReportMapping.DefaultSubTitleKey);
                this._reportSettingsMapping.Add(StringTable.aal(34583), ResourceReportMapping.DefaultSubTitleValue);
                this._reportSettingsMapping.Add(StringTable.aal(34595), StaticHelperMethods.GetCurrentMachineAndUserName());
                this._reportSettingsMapping.Add(StringTable.aal(33344), ResourceReportMapping.ReportTitle);
                this._reportSettingsMapping.Add(StringTable.aal(34322), true);
                this._reportSettingsMapping.Add(StringTable.aal(34363), false);
                this._reportSettingsMapping.Add(StringTable.aal(34502), string.Empty);
                this._reportSettingsMapping.Add(StringTable.aal(34618), new List<KeyValuePair<string, string>>());
            }
            #endregion
            #region ReportSettingsAssessment
            this._reportSettingsAssessment = new Dictionary<string, object>();
            {
                this._reportSettingsAssessment.Add(StringTable.aal(34517), string.Empty);
                this._reportSettingsAssessment.Add(StringTable.aal(34532), false);
                this._reportSettingsAssessment.Add(StringTable.aal(34547), string.Empty);
                this._reportSettingsAssessment.Add(StringTable.aal(34459), string.Empty);
                this._reportSettingsAssessment.Add(StringTable.aal(34467), string.Empty);
                this._reportSettingsAssessment.Add(StringTable.aal(34635), string.Empty);
                this._reportSettingsAssessment.Add(StringTable.aal(34643), false);
            }
            #endregion
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ReportSettings);
            // A new project starts on the special view name from StringTable.aal(33125), the same
            // name OpenZoom handles as selecting all files.
            this._currentZoomName = StringTable.aal(33125);
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ZoomCurrentNameChanged);

            this._multiGraphJoinOrderList = new LinkedList<int>();
            // Selection and memo lists are created last. Nothing earlier in this method reads
            // them, so the late creation is enough on the first run from the constructor.
            this._selectedSensorsPerPDF = new Dictionary<int, Dictionary<uint, bool>>();
            this._memoEntries = new List<IMemoEntry>();
            this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ViewMemoChanged);

            this._nextMemoEntryId = 0;
        }

        private void DataPDFOrManualEntry_DataChanged(object sender, DataChangedEventArgs e)
        {
            // Passes a change reported by a PDF or a manual entry on as the matching project
            // change type. Any other reason throws.
            switch (e.Reason)
            {
                case OptionKind.ChartColor:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ChartColor);
                        return;
                    }

                case OptionKind.OverlayOffset:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.OverlayOffset);
                        return;
                    }

                case OptionKind.Info:
                    {
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.ManualValueChanged);
                        return;
                    }

                case OptionKind.JoinTime:
                    {
                        // A changed join time can open or close a gap, so the manual entries are
                        // recomputed before listeners are told.
                        this.SetManualEntries();
                        this.TriggerDataProjectChangedEvent(DataProjectEventArgs.DataProjectChangeType.MultiGraphJoinOrderList);
                        return;
                    }

                default:
                {
                    throw new InvalidOperationException(StringTable.aal(37947));
                }
            }
        }

        #region Manual entries (e.g. periods in which nothing has been logged)

        private void SetMasterGraph()
        {
            // Only JoinNow orders PDFs by time; other settings keep the order built by
            // SyncMultiGraphJoinOrderList.
            if (this._multiGraphSetting == MultiGraphSettingEnum.JoinNow)
            {
                List<IDataPDF> dataPDFListWH = new List<IDataPDF>();
                this._multiGraphJoinOrderList.Clear();
                SortedList<DateTime, IDataPDF> dataPDFList = new SortedList<DateTime, IDataPDF>();

                #region Lokale Zeit und Key bekommen
                foreach (DataPDF dataPDF in this._dataPDFDictionary.Values)
                {
                    IDataPDF curDataPDF = dataPDF;
                    // The SortedList is keyed by JoinStartTime, so a second PDF starting at the
                    // same moment is skipped and left out of the join order.
                    if (dataPDFList.ContainsKey(curDataPDF.JoinStartTime))
                    {
                        continue;
                    }

                    dataPDFList.Add(curDataPDF.JoinStartTime, curDataPDF);
                }
                #endregion

                #region Prüfen ob es Überlapper gibt
                // Prüfen dass am Ende kein Überlappen auftritt, wird im [Graph1] ausgeschlossen.

                dataPDFListWH.AddRange(dataPDFList.Values);

                // The flag is true only for the first PDF, which is added without any adjustment.
                bool firstPdfHasBeenAddedYet = true;

                foreach (IDataPDF dataPDF in dataPDFListWH)
                {
                    //Am Anfang die PDF ganz normal der MasterGraphList zufügen. Puffer letzte PDF für Ende. Null am Anfang.
                    //Letzte Ende muss immer passen (nicht größer sein) als Start der nächste.

                    if (firstPdfHasBeenAddedYet)
                    {
                        firstPdfHasBeenAddedYet = false;
                    }
                    else
                    {
                        //synchronize End of predecessor to start of following object.
                        LinkedListNode<int> pdfInMultigraphJoinOrderID = this._multiGraphJoinOrderList.Last;
                        DataPDF prevDataPDF;
                        this._dataPDFDictionary.TryGetValue(pdfInMultigraphJoinOrderID.Value, out prevDataPDF);

                        // An overlap is removed by cutting the earlier PDF's end. For example, A
                        // running 08:00 to 12:00 followed by B from 11:00 gets its JoinEndTime set
                        // to 11:00, so the joined graph never runs backwards.
                        if (dataPDF.JoinStartTime < prevDataPDF.JoinEndTime)
                        {
                            prevDataPDF.JoinEndTime = dataPDF.JoinStartTime;
                        }
                    }

                    // Ids are appended in start time order, so the rebuilt list is the
                    // chronological join order.
                    this._multiGraphJoinOrderList.AddLast(dataPDF.UniqueID);
                }
                #endregion
            }
        }

        /// <summary>
        /// Joins, that can only be determined exacly when PDF Files and the Join Order are known
        /// </summary>
        private void SetManualEntries()
        {
            // Gap entries are built only when the settings ask for manual entries. Any other
            // setting clears both the gap list and the gap dictionary.
            CaseMissingPeriods caseMissingPeriods = ApplicationSettingsProfile.Instance.CaseMissingPeriods;
            switch (caseMissingPeriods)
            {
                case CaseMissingPeriods.ShowManualEntries:
                    {                        
                        // 0 marks that no PDF came before; real ids start at 1, so 0 cannot be a
                        // PDF.
                        int previousPDFInMultigraphJoinOrderID = 0;
                        List<int> manualEntriesToKeep = new List<int>();
                        foreach (int pdfInMultigraphJoinOrderID in this._multiGraphJoinOrderList)
                        {
                            if (previousPDFInMultigraphJoinOrderID != 0)
                            {
                                // A gap counts when the next start is at least one log interval of
                                // the earlier PDF after its end. For example, with a 10-minute
                                // interval, an end at 12:00 and a start at 12:30 leave a 30-minute
                                // gap, which gets an entry.
                                if ((this._dataPDFDictionary[pdfInMultigraphJoinOrderID].JoinStartTime - this._dataPDFDictionary[previousPDFInMultigraphJoinOrderID].JoinEndTime) >= this._dataPDFDictionary[previousPDFInMultigraphJoinOrderID].Configuration.LogInterval)
                                {
                                    // Adding ManualIDOffset keeps gap ids apart from PDF ids; the
                                    // gap after PDF 3 gets 3 + ManualIDOffset.
                                    int manualEntryPDFId = previousPDFInMultigraphJoinOrderID + ApplicationGlobals.ManualIDOffset; //ID for manual PDF is the same as "real" PDF but to be unambiguious an offset is added
                                    DataManualEntryJoin dataManualEntryJoin = new DataManualEntryJoin(manualEntryPDFId, this._dataPDFDictionary[previousPDFInMultigraphJoinOrderID].JoinEndTime, this._dataPDFDictionary[pdfInMultigraphJoinOrderID].JoinStartTime, this._dataPDFDictionary[previousPDFInMultigraphJoinOrderID].Configuration.ConfigurationSensorList.Count > 1);
                                    dataManualEntryJoin.ManualEntryChanged += DataPDFOrManualEntry_DataChanged;
                                    // An existing entry for the same gap only gets its times
                                    // updated, so data entered into the gap is kept.
                                    this.AddDataManualEntry(manualEntryPDFId, dataManualEntryJoin);
                                    manualEntriesToKeep.Add(manualEntryPDFId);
                                }
                            }

                            previousPDFInMultigraphJoinOrderID = pdfInMultigraphJoinOrderID;
                        }

                        // The visible list is rebuilt from scratch; dictionary entries for gaps
                        // that are gone stay stored but are no longer listed.
                        this._multiGraphManualEntryList.Clear();
                        if (manualEntriesToKeep.Count > 0)
                        {
                            foreach (int manualEntryToKeep in manualEntriesToKeep)
                            {
                                // The remainder gives back the id of the PDF before the gap. For
                                // example, (3 + ManualIDOffset) % ManualIDOffset is 3 while 3 is
                                // below the offset.
                                int emptyPDFID = manualEntryToKeep % ApplicationGlobals.ManualIDOffset;
                                if (this._multiGraphJoinOrderList.Contains(emptyPDFID))
                                {
                                    this._multiGraphManualEntryList.AddLast(manualEntryToKeep);
                                }
                            }
                        }

                        break;
                    }

                default:
                {
                    this._multiGraphManualEntryList.Clear();
                    this._dataManualEntryListJoin.Clear();
                    break;
                }
            }
        }

        /// <summary>
        /// Adds data for a single PDF (just for performance, Function SetManualEntries would do it as well too)
        /// </summary>
        /// <param name="pdfId"></param>
        /// <param name="dataManualEntryJoin"></param>
        private bool AddDataManualEntry(int pdfId, DataManualEntryJoin dataManualEntryJoin)
        {
            bool manualEntryChanged = true;
            // Returns true only when a new entry was stored; an existing entry keeps its object
            // and only takes the new start and end times.
            if (this._dataManualEntryListJoin.ContainsKey(pdfId))
            {
                IDataManualEntryJoin dataManualEntryJoinOld;
                if (this._dataManualEntryListJoin.TryGetValue(pdfId, out dataManualEntryJoinOld))
                {
                    dataManualEntryJoinOld.JoinStartTime = dataManualEntryJoin.JoinStartTime;
                    dataManualEntryJoinOld.JoinEndTime = dataManualEntryJoin.JoinEndTime;
                }

                manualEntryChanged = false;
            }
            else
            {
                this._dataManualEntryListJoin.Add(pdfId, dataManualEntryJoin);
                manualEntryChanged = true;
            }

            return manualEntryChanged;
        }
        #endregion
        #endregion

        #region Selection

        private void SetPdfSelected(int pdfID, bool isSelected)
        {
            bool selectionChanged = false;
            // Works only on a real change: selecting when not all sensors are selected yet, or
            // clearing when any sensor is selected. The PDF must be loaded, or the configuration
            // lookup throws KeyNotFoundException.
            if (isSelected && !this.AreAllSensorsSelected(pdfID))
            {
                selectionChanged = true;
            }
            else if (!isSelected && this.GetIsSelectedForCurrentZoom(pdfID))
            {
                selectionChanged = true;
            }

            if (selectionChanged)
            {
                // Every configured sensor gets the new state, and missing sensor entries are
                // added, so the PDF ends fully selected or fully cleared.
                if (this._selectedSensorsPerPDF.ContainsKey(pdfID))
                {
                    foreach (IConfigurationSensor sensor in this._dataPDFDictionary[pdfID].Configuration.ConfigurationSensorList)
                    {
                        if (this._selectedSensorsPerPDF[pdfID].ContainsKey(sensor.ID))
                        {
                            this._selectedSensorsPerPDF[pdfID][sensor.ID] = isSelected;
                        }
                        else
                        {
                            this._selectedSensorsPerPDF[pdfID].Add(sensor.ID, isSelected);
                        }
                    }
                }
                else
                {
                    Dictionary<uint, bool> sensorSelection = new Dictionary<uint, bool>();
                    foreach (IConfigurationSensor sensor in this._dataPDFDictionary[pdfID].Configuration.ConfigurationSensorList)
                    {
                        sensorSelection.Add(sensor.ID, isSelected);
                    }

                    this._selectedSensorsPerPDF.Add(pdfID, sensorSelection);
                }
            }

            // When the master is not among the selected PDFs, the first selected id becomes
            // master, or 0 when none is selected. The field is set directly, so no time zone
            // update and no SetMaster event happen here.
            if (!this.IsMasterIndexSelected())
            {
                int[] selectedPdfIDs = this.GetUniquePDFIDsOfFiles();
                if (selectedPdfIDs.Length > 0)
                {
                    this._masterIndex = selectedPdfIDs[0];
                }
                else
                {
                    this._masterIndex = 0;
                }
            }
        }

        private void SetSensorSelected(int pdfID, uint sensorID, bool isSelected)
        {
            // The PDF must be loaded, or the indexer throws KeyNotFoundException. A sensor id not
            // yet in the selection is added, even if the configuration does not list it.
            DataPDF dataPDF = this._dataPDFDictionary[pdfID];
            if (this._selectedSensorsPerPDF.ContainsKey(dataPDF.UniqueID))
            {
                if (this._selectedSensorsPerPDF[dataPDF.UniqueID].ContainsKey(sensorID))
                {
                    this._selectedSensorsPerPDF[dataPDF.UniqueID][sensorID] = isSelected;
                }
                else
                {
                    this._selectedSensorsPerPDF[dataPDF.UniqueID].Add(sensorID, isSelected);
                }
            }
            else
            {
                Dictionary<uint, bool> sensorSelection = new Dictionary<uint, bool>();
                sensorSelection.Add(sensorID, isSelected);
                this._selectedSensorsPerPDF.Add(dataPDF.UniqueID, sensorSelection);
            }

            if (!this.IsMasterIndexSelected())
            {
                int[] selectedPdfIDs = this.GetUniquePDFIDsOfFiles();
                if (selectedPdfIDs.Length > 0)
                {
                    this._masterIndex = selectedPdfIDs[0];
                }
                else
                {
                    this._masterIndex = 0;
                }
            }
        }

        private bool IsMasterIndexSelected()
        {
            // True when the master has at least one selected configured sensor.
            foreach (int pdfID in this.GetUniquePDFIDsOfFiles())
            {
                if (pdfID == this._masterIndex)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Set Master-PDF und Multigraph

        private bool SetMasterIndex(int masterIndex)
        {
            bool timeZoneChanged = false;
            // An id that is not loaded is logged and the master becomes 0. Otherwise the time zone
            // is taken from the new master, and the result says whether it changed.
            if (this._dataPDFDictionary.ContainsKey(masterIndex))
            {
                this._masterIndex = masterIndex;
                timeZoneChanged = this.UpdateTimeZoneFromMasterPDF();
            }
            else
            {
                ErrorHandler.LogInternalError(StringTable.aal(34760));
                this._masterIndex = 0;
            }

            return timeZoneChanged;
        }

        private void CheckMultiGraphSettingForReportType()
        {
            // Standard allows every multi-graph setting. Assessment only forbids Overlay, and
            // Mapping requires Realtime. Changing the setting goes through the property, so range
            // types and events follow.
            if (this._currentReportType == ReportType.Standard)
            {
            }
            else if (this._currentReportType == ReportType.Assessment)
            {
                if (this._multiGraphSetting == MultiGraphSettingEnum.Overlay)
                {
                    this.MultiGraphSetting = MultiGraphSettingEnum.Realtime;
                }
            }
            else if (this._currentReportType == ReportType.Mapping)
            {
                if (this._multiGraphSetting != MultiGraphSettingEnum.Realtime)
                {
                    this.MultiGraphSetting = MultiGraphSettingEnum.Realtime;
                }
            }
            else
            {
                throw new InvalidOperationException(StringTable.aal(37947));
            }
        }

        private bool UpdateTimeZoneFromMasterPDF()
        {
            bool tzModified = false;
            // Only automatic mode takes the time zone from the master, and only when the master is
            // loaded; otherwise nothing changes and false is returned.
            if (!this._timeZoneManual && this._dataPDFDictionary.ContainsKey(this._masterIndex))
            {
                TimeZoneEnum previousTimeZone = this._timeZone;

                #region Variant for Time Zone
                // The master's offset is mapped by whole minutes. For example, 330 minutes becomes
                // Plus5_30 and -210 becomes Minus3_30.
                switch ((int)this._dataPDFDictionary[this._masterIndex].Configuration.TimeZone.TotalMinutes)
                {
                    case -720:
                        this._timeZone = TimeZoneEnum.Minus12;
                        break;
                    case -660:
                        this._timeZone = TimeZoneEnum.Minus11;
                        break;
                    case -600:
                        this._timeZone = TimeZoneEnum.Minus10;
                        break;
                    case -540:
                        this._timeZone = TimeZoneEnum.Minus9;
                        break;
                    case -480:
                        this._timeZone = TimeZoneEnum.Minus8;
                        break;
                    case -420:
                        this._timeZone = TimeZoneEnum.Minus7;
                        break;
                    case -360:
                        this._timeZone = TimeZoneEnum.Minus6;
                        break;
                    case -300:
                        this._timeZone = TimeZoneEnum.Minus5;
                        break;
                    case -240:
                        this._timeZone = TimeZoneEnum.Minus4;
                        break;
                    case -210:
                        this._timeZone = TimeZoneEnum.Minus3_30;
                        break;
                    case -180:
                        this._timeZone = TimeZoneEnum.Minus3;
                        break;
                    case -120:
                        this._timeZone = TimeZoneEnum.Minus2;
                        break;
                    case -60:
                        this._timeZone = TimeZoneEnum.Minus1;
                        break;
                    case 0:
                        this._timeZone = TimeZoneEnum.UTC;
                        break;
                    case 60:
                        this._timeZone = TimeZoneEnum.Plus1;
                        break;
                    case 120:
                        this._timeZone = TimeZoneEnum.Plus2;
                        break;
                    case 180:
                        this._timeZone = TimeZoneEnum.Plus3;
                        break;
                    case 210:
                        this._timeZone = TimeZoneEnum.Plus3_30;
                        break;
                    case 240:
                        this._timeZone = TimeZoneEnum.Plus4;
                        break;
                    case 270:
                        this._timeZone = TimeZoneEnum.Plus4_30;
                        break;
                    case 300:
                        this._timeZone = TimeZoneEnum.Plus5;
                        break;
                    case 330:
                        this._timeZone = TimeZoneEnum.Plus5_30;
                        break;
                    case 345:
                        this._timeZone = TimeZoneEnum.Plus5_45;
                        break;
                    case 360:
                        this._timeZone = TimeZoneEnum.Plus6;
                        break;
                    case 390:
                        this._timeZone = TimeZoneEnum.Plus6_30;
                        break;
                    case 420:
                        this._timeZone = TimeZoneEnum.Plus7;
                        break;
                    case 480:
                        this._timeZone = TimeZoneEnum.Plus8;
                        break;
                    case 540:
                        this._timeZone = TimeZoneEnum.Plus9;
                        break;
                    case 570:
                        this._timeZone = TimeZoneEnum.Plus9_30;
                        break;
                    case 600:
                        this._timeZone = TimeZoneEnum.Plus10;
                        break;
                    case 660:
                        this._timeZone = TimeZoneEnum.Plus11;
                        break;
                    case 720:
                        this._timeZone = TimeZoneEnum.Plus12;
                        break;
                    case 780:
                        this._timeZone = TimeZoneEnum.Plus13;
                        break;
                    // An offset without a matching enum value, such as 90 minutes, throws instead
                    // of guessing a zone.
                    default:
                        throw new InvalidOperationException(StringTable.aal(37947));
                }
                #endregion

                if (previousTimeZone != this._timeZone)
                {
                    tzModified = true;
                }
            }

            return tzModified;
        }

        #endregion

        #region Datei hinzufügen und entfernen

        private AddFromFileResult AddPdfFile(string fileName, int id, string passwort, int reportNumber, ulong loggerID)
        {
            AddFromFileResult addFromFileResult = AddFromFileResult.Othererror;

            // The checks run in this order: an id already in use, the edition's file limit, then
            // reading the file. A file that fails to read ends as Othererror.
            if (!this._dataPDFDictionary.ContainsKey(id))
            {
                if (this._dataPDFDictionary.Count < this.CurrentMaxPDFCount())
                {
                    DataPDF dataPDFAdd = new DataPDF(this, fileName, id, passwort, reportNumber, loggerID);
                    // For a password-protected file whose integrity check passes, the dialog
                    // repeats until a password opens it or the user cancels. After a cancel the
                    // file still needs a password and is not added.
                    if (dataPDFAdd.RequirePassword)
                    {
                        if (dataPDFAdd.IsFileIntegrity())
                        {
                            Form dialog = new DialogEnterPDFPassword(this, fileName);
                            bool redo = true;
                            while (redo)
                            {
                                if (dialog.ShowDialog() == DialogResult.OK)
                                {
                                    DataPDF dataPDFRedo = new DataPDF(this, fileName, id, ((DialogEnterPDFPassword)dialog).Password, reportNumber, loggerID);
                                    if (((dataPDFRedo).RequirePassword != true))
                                    {
                                        redo = false;
                                        dataPDFAdd = dataPDFRedo;
                                    }
                                }
                                else
                                {
                                    redo = false;
                                }
                            }
                        }
                        else
                        {
                            ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorReadPDFFileNameParamFilename, dataPDFAdd.FileName));
                        }
                    }

                    // A file is added only when it is unlocked, was read without error and passes
                    // the integrity check. It is then selected and subscribed, so its changes
                    // reach listeners.
                    if (!dataPDFAdd.RequirePassword && !dataPDFAdd.ErrorWhileReadingPDFFile)
                    {
                        if (dataPDFAdd.IsFileIntegrity())
                        {
                            this._dataPDFDictionary.Add(dataPDFAdd.UniqueID, dataPDFAdd);
                            // Selection comes before the master check. If the current master is
                            // not selected, SetPdfSelected has already set _masterIndex to the
                            // first selected id, and the test below sees that value.
                            this.SetPdfSelected(dataPDFAdd.UniqueID, true);

                            dataPDFAdd.DataChanged += this.DataPDFOrManualEntry_DataChanged;
                            if (this._masterIndex != 0)
                            {
                                addFromFileResult = AddFromFileResult.Ok;
                            }
                            else
                            {
                                // With no master yet, the file becomes master through
                                // SetMasterIndex, which also takes its time zone in automatic
                                // mode.
                                this.SetMasterIndex(dataPDFAdd.UniqueID);
                                if (this._masterIndex == dataPDFAdd.UniqueID)
                                {
                                    addFromFileResult = AddFromFileResult.Okismaster;
                                }
                            }
                        }
                        else
                        {
                            ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorReadPDFFileNameParamFilename, dataPDFAdd.FileName));
                        }
                    }
                }
                else
                {
                    addFromFileResult = AddFromFileResult.Maxfilecounterror;
                }
            }
            else
            {
                addFromFileResult = AddFromFileResult.Idalreadyinuseerror;
            }

            return addFromFileResult;
        }

        private void SyncMultiGraphJoinOrderList()
        {
            // Loaded PDFs missing from the join order are appended in ascending id order.
            foreach (IDataPDF dataPDF in this._dataPDFDictionary.Values)
            {
                if (!this._multiGraphJoinOrderList.Contains(dataPDF.UniqueID))
                {
                    this._multiGraphJoinOrderList.AddLast(dataPDF.UniqueID);
                }
            }

            // Ids of PDFs that are no longer loaded are collected first and removed afterwards,
            // because removing from a LinkedList while a foreach runs over it would throw
            // InvalidOperationException.
            List<int> toRemoveIDs = new List<int>();
            foreach (int id in this._multiGraphJoinOrderList)
            {
                if (!this._dataPDFDictionary.ContainsKey(id))
                {
                    toRemoveIDs.Add(id);
                }
            }

            foreach (int removeID in toRemoveIDs)
            {
                this._multiGraphJoinOrderList.Remove(removeID);
            }

            // In JoinNow mode the list is then rebuilt by start time, which replaces the order
            // built above.
            this.SetMasterGraph();
        }
        #endregion

        #region private Security

        private int CurrentMaxPDFCount()
        {
            // Basic editions may hold one file; all others may hold
            // ApplicationGlobals.MaxFilesInMemory.
            switch (this._viewerEdition)
            {
                case ErrorKind.BasicDomain:
                case ErrorKind.Basic:
                    return 1;

                default:
                    return ApplicationGlobals.MaxFilesInMemory;
            }
        }

        private string StringViewerEdition(ErrorKind projectEdition)
        {
            string projectEditionString = string.Empty;

            // Every edition has its own localized text; an edition not listed throws.
            switch (projectEdition)
            {
                case ErrorKind.Basic:
                    projectEditionString = ResourceApplication.ViewerEditionBasic;
                    break;
                case ErrorKind.Professional:
                    projectEditionString = ResourceApplication.ViewerEditionProfessional;
                    break;
                case ErrorKind.FenretorGroup:
                    projectEditionString = ResourceApplication.ViewerEditionFenretorGroup;
                    break;
                case ErrorKind.BasicDomain:
                    projectEditionString = ResourceApplication.ViewerEditionBasicDomain;
                    break;
                case ErrorKind.ProfessionalDomain:
                    projectEditionString = ResourceApplication.ViewerEditionProfessionalDomain;
                    break;
                case ErrorKind.FenretorGroupDomain:
                    projectEditionString = ResourceApplication.ViewerEditionFenretorGroupDomain;
                    break;
                default:
                    throw new InvalidOperationException(StringTable.aal(37947));
            }

            return projectEditionString;
        }

        private string StringReportType(ReportType reportType)
        {
            string reportTypeString = String.Empty;

            switch (reportType)
            {
                case ReportType.Standard:
                    reportTypeString = ResourceApplication.ReportTypeStandard;
                    break;
                case ReportType.Assessment:
                    reportTypeString = ResourceApplication.ReportTypeAssessment;
                    break;
                case ReportType.Mapping:
                    reportTypeString = ResourceApplication.ReportTypeMapping;
                    break;
                default:
                    throw new InvalidOperationException(StringTable.aal(37947));
            }

            return reportTypeString;
        }

        private string StringCipher(string strCipher, string paraphrase)
        {
            // Encrypts the UTF-16 bytes of the text with Rijndael, using a 32-byte key and a
            // 16-byte IV taken one after the other from PasswordDeriveBytes, and returns the
            // result as Base64.
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            byte[] plainText = Encoding.Unicode.GetBytes(strCipher);
            // The salt is the ASCII digits of the passphrase length. For example, a 20-character
            // passphrase gives the two bytes of "20".
            byte[] salt = Encoding.ASCII.GetBytes(paraphrase.Length.ToString(CultureInfo.InvariantCulture));

            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(paraphrase, salt);
            // Key and IV must be taken in this order, because PasswordDeriveBytes continues its
            // output from where the last call stopped; StringDecipher repeats the same order to
            // get the same values.
            ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(plainText, 0, plainText.Length);
            // FlushFinalBlock writes the padded last block; without it the last bytes of the
            // ciphertext would be missing.
            cryptoStream.FlushFinalBlock();
            byte[] cipherBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();
            string cipherText = Convert.ToBase64String(cipherBytes);

            return cipherText;
        }

        private string StringDecipher(string str, string _keypassword)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            // Undoes StringCipher: Base64-decodes the text and derives the same key and IV from
            // the same passphrase and length-based salt.
            byte[] encryptedData = Convert.FromBase64String(str);
            byte[] salt = Encoding.ASCII.GetBytes(_keypassword.Length.ToString(CultureInfo.InvariantCulture));

            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(_keypassword, salt);
            ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));
            MemoryStream memoryStream = new MemoryStream(encryptedData);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            byte[] plainText = new byte[encryptedData.Length];
            // The buffer is as long as the ciphertext, which is never shorter than the padded
            // plaintext. Only the bytes the stream reports as read are turned back into UTF-16
            // text.
            int decryptedCount = cryptoStream.Read(plainText, 0, plainText.Length);
            memoryStream.Close();
            cryptoStream.Close();
            string decryptedData = Encoding.Unicode.GetString(plainText, 0, decryptedCount);

            return decryptedData;
        }

        public void RefreshLicense()
        {
            ErrorKind viewerEdition;
            // Shows the activation dialog. A valid or trial result switches to the new edition and
            // rebuilds the license strings; cancel or invalid keeps the current edition and
            // strings unchanged.
            switch (LicenseManager.ShowActivationDialog(out viewerEdition))
            {
                case LicenseManager.StartupResult.Valid:
                case LicenseManager.StartupResult.TrialValid:
                    this._viewerEdition = viewerEdition;
                    break;
                case LicenseManager.StartupResult.Cancelled:
                case LicenseManager.StartupResult.Invalid:
                    return;
                default:
                    throw new InvalidOperationException(StringTable.aal(37947));
            }

            // Called only after a valid result, so the license strings always describe the edition
            // just stored.
            this.SetLicenseInformation();
        }
        #endregion
    }
}
