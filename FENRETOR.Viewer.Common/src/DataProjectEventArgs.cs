using System;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Extended class of EventArgs. Adds IDataProject change type.
    /// </summary>
    public class DataProjectEventArgs : EventArgs
    {
        /// <summary>
        /// Enumerator for change types of IDataProject.
        /// </summary>
        public enum DataProjectChangeType
        {
            ///<summary>
            ///A non specified change.
            ///</summary>
            Unspecified = 0,

            ///<summary>
            ///Indicates that the chart color for variables has changed.
            ///</summary>
            ChartColor = 1,

            ///<summary>
            ///Indicates that the Multigraph setting enabled has changed.
            ///</summary>
            MultiGraphSettingEnabled = 2,

            ///<summary>
            ///Indicates that the Multigraph setting has changed.
            ///</summary>
            MultiGraphSetting = 3,

            ///<summary>
            ///Indicates that the Multigraph join order has changed.
            ///</summary>
            MultiGraphJoinOrderList = 4,

            ///<summary>
            ///Indicates that a file has been added to the project.
            ///</summary>
            AddFile = 5,

            ///<summary>
            ///Indicates that a file has been removed from the project.
            ///</summary>
            RemoveFile = 6,

            ///<summary>
            ///Indicates that a file has been (de)selected.
            ///</summary>
            SetSelected = 7,

            ///<summary>
            ///Indicates that the master file has been changed.
            ///</summary>
            SetMaster = 8,

            ///<summary>
            ///Indicates that the alarm and threshold setting has been changed.
            ///</summary>
            AlarmAndThresholdSetting = 9,

            ///<summary>
            ///Indicates that an alarm zone setting (Zone1, Zone2, 4 or 6) has been set to enabled or disabled. Needed to update the alarm views.
            ///</summary>
            AlarmZoneSettingEnabled = 10,

            ///<summary>
            ///Indicates that the cursor setting has been changed.
            ///</summary>
            CursorSetting = 11,

            ///<summary>
            ///Indicates that the data range type has been changed. Normally the main range.
            ///</summary>
            DataRangeType = 12,

            ///<summary>
            ///Indicates that the view data range has been changed.
            ///</summary>
            CurrentViewDataRange = 13,

            ///<summary>
            ///Indicates that the cursor data range has been changed.
            ///</summary>
            CursorDataRange = 14,

            ///<summary>
            ///A zoom has been opened.
            ///</summary>
            ZoomOpen = 15,

            ///<summary>
            ///A zoom has been saved.
            ///</summary>
            ZoomSaved = 16,

            ///<summary>
            ///A zoom has been removed.
            ///</summary>
            ZoomRemoved = 17,

            ///<summary>
            ///A zoom has been renamed.
            ///</summary>
            ZoomRenamed = 18,

            ///<summary>
            ///The current zoom has changed its name.
            /// </summary>
            ZoomCurrentNameChanged = 19,

            ///<summary>
            ///The project report settings have changed.
            /// </summary>
            Report = 20,

            ///<summary>
            ///A new project has been opened.
            ///</summary>
            ProjectNew = 21,

            ///<summary>
            ///The project has been closed.
            ///</summary>
            ProjectClosed = 22,

            ///<summary>
            ///The name or path of the project has changed. Most probably this was due to a Save as operation.
            /// </summary>
            ProjectName = 23,

            /// <summary>
            /// Application wide settings changes (except Culture setting and IsHighRule)
            /// </summary>
            AppSettingTemperatureUnit = 24,
            /// <summary>
            /// This and the following AppSetting members belong to the application wide group
            /// described above AppSettingTemperatureUnit. Culture and IsHighRule changes have no
            /// member here.
            /// </summary>
            AppSettingRecentProjectList = 25,
            AppSettingChartBackColorView = 26,
            AppSettingChartXAxisGridMode = 27,
            AppSettingChartXAxisTimeUnit = 28,
            AppSettingTransitLineThick = 29,
            AppSettingCursorColor = 30,
            AppSettingShowLastTransitArrived = 31,
            AppSettingShowAlarmZones = 32,
            AppSettingShowMemoType = 33,
            AppSettingViewTableShowZoneColors = 34,
            AppSettingViewTableShowValueFlags = 35,
            AppSettingViewTableShowUnit = 36,
            TimeZone = 37,

            /// <summary>
            /// ReportSettings and Report (20) are distinct values, so a handler that tests one does
            /// not react to the other.
            /// </summary>
            ReportSettings = 38,
            OverlayOffset = 39,
            ManualValueChanged = 40,
            ViewMemoChanged = 41,

            /// <summary>
            /// Values run without gaps from 0 to 44. Give a new member the next free number so the
            /// existing numeric values keep their meaning.
            /// </summary>
            MarkerChanged = 42,

            ///<summary>
            ///A batch update process (usually reading the project information) has started.
            ///</summary>
            StartUpdateData = 43,
            ///<summary>
            ///A batch update process (usually reading the project information) has ended.
            ///</summary>
            EndUpdateData = 44,

            // The views name these changes in their own words; each name below stands for the
            // change above that the view refreshes on.
            // ChartWorkspace
            SensorColor = ChartColor,
            MultiGraph = MultiGraphSetting,
            RelatedProperty = OverlayOffset,
            DataSelectionUpdate = MultiGraphJoinOrderList,
            FileOpened = AddFile,
            FileClosed = RemoveFile,
            FileVisibleChanged = SetSelected,
            GoodSensorChanged = SetMaster,
            ThresholdMode = AlarmAndThresholdSetting,
            AlarmHandling = AlarmZoneSettingEnabled,
            ShowCursor = CursorSetting,
            Comment = DataRangeType,
            ZoomSelectionUpdate = CurrentViewDataRange,
            ChartArea = CursorDataRange,
            ZoomList = ZoomOpen,
            ZoomAdd = ZoomSaved,
            ZoomChanged = ZoomCurrentNameChanged,
            ProjectSettings = Report,
            Refresh = ProjectNew,
            BoxCodeColorSchame = ProjectClosed,
            ProjectSaved = ProjectName,
            Unit = AppSettingTemperatureUnit,
            StatusBar = AppSettingRecentProjectList,
            ChartBackgroundColor = AppSettingChartBackColorView,
            BoxCodeYAxisRange = AppSettingChartXAxisGridMode,
            TimeUnit = AppSettingChartXAxisTimeUnit,
            DependencyPropertyDataLinesLineThickness = AppSettingTransitLineThick,
            ColorScheme = AppSettingCursorColor,
            DependencyPropertyCursorAreaLineThickness = AppSettingShowLastTransitArrived,
            ThresholdColor = AppSettingShowAlarmZones,
            Language = AppSettingShowMemoType,
            BoxCodeThreshold = AppSettingViewTableShowZoneColors,
            BoxCodeY2Threshold = AppSettingViewTableShowValueFlags,
            UnitPreference = AppSettingViewTableShowUnit,
            ThresholdModeSwitch = TimeZone,
            NewMarker = ManualValueChanged,
            DateFormat = ViewMemoChanged,
            BoxCodeAlarmWarning = StartUpdateData,
            JoinOrder = EndUpdateData,
            RemovedMarker = MultiGraphSettingEnabled,
            // FormApplication
            LoadStart = ProjectNew,
            Error = ProjectClosed,
            DataGapFilterCleared = ProjectName,
            LoadSuccessfulLbx = AddFile,
            LoadSuccessfulRawLMatrix = RemoveFile,
            LoadSuccessfulCvlf = ZoomSaved,
            LoadSuccessfulLBD = ZoomRenamed,
            LoadSuccessfulCvld = ZoomRemoved,
            // FormApplication ribbon
            CurrentReportType = Report,
            ShowCursorSettings = CursorSetting,
            ReportTypeSetting = ReportSettings,
            AlarmZonesSettings = AppSettingShowAlarmZones,
            RecentFiles = AppSettingRecentProjectList,
            AlarmZonesSetting = AlarmZoneSettingEnabled,
            // ViewMemo
            DataProjectOpened = ProjectNew,
            DataProjectClosed = ProjectClosed,
            AllViewMemoEntriesChanged = ViewMemoChanged,
            ZoomDictionaryChanged = AppSettingShowMemoType,
            CurrentZoomNameChanged = ZoomCurrentNameChanged,
            // ViewReportMain
            Data = Report,
            // ChartControlBase
            GraphBackgroundColor = AppSettingChartBackColorView,
            GraphUpdateXAxisSelection = AppSettingChartXAxisGridMode,
            GraphLineThickness = AppSettingTransitLineThick,
            MultiGraphOverlayOffset = OverlayOffset,
            // ViewFiles
            ListAdd = AddFile,
            ListRemove = RemoveFile,
            DirectoryAdd = SetSelected,
            DirectoryRemove = ProjectNew,
            OpenSaveZoom = SetMaster,
            Unknown = ChartColor,
            // DataTableView
            MultiGraphJoinOrder = MultiGraphJoinOrderList,
            ProjectOpened = ProjectNew,
            RangeOfDataVisible = DataRangeType,
            SelectedSensorForAllLog = SetSelected,
            SelectedSensorForCurrentZoom = AddFile,
            SelectedSensorWhenConverting = RemoveFile,
            SelectedForAllLog = AppSettingTemperatureUnit,
            SelectedForCurrentZoom = ZoomCurrentNameChanged,
            SelectedDevicesWhenConverting = TimeZone,
            Zoom = ZoomOpen,
            ZoomByUser = ProjectClosed,
            CursorPosition = CursorDataRange,
            VisibleChartRange = CurrentViewDataRange,
            ExportSettings = AppSettingViewTableShowUnit,
            MultiGraphOverlayWithElapsedTime = AppSettingViewTableShowValueFlags,
            MultiGraphOffset = AppSettingViewTableShowZoneColors,
            MultiGraphOffsetAdjusted = ManualValueChanged,
            // MarkerView
            PdfAdded = AddFile,
            PdfRemoved = RemoveFile,
            Dataset = ProjectNew,
            PdfList = TimeZone,
            MarkerRemoved = MarkerChanged,
            // ViewReportMappingGeneral
            VisibleDataRangeChanged = DataRangeType,
            ViewLoaded = ReportSettings,
            // ViewReportThreshold
            AlarmHandlingSetThresholdMode = AlarmAndThresholdSetting,
            AlarmHandlingSetThresholdSettingsTemperature = ReportSettings,
            AlarmHandlingSetThresholdSettingsHumidity = ProjectNew,
            AlarmHandlingSetMaster = SetMaster,
            // ViewReportMappingAttachment
            ReportHeaderSetting = ReportSettings,
            // ViewReportStandardGeneral
            CREATE_PROJECT_FILE = ProjectNew,
            LOAD_PROJECT_FILE = ProjectName,
            CurrentReportDataRange_CHANGED = DataRangeType,
            CurrentZoomNameList_CHANGED = ZoomSaved,
            CurrentViewCommon_CHANGED = ZoomRemoved,
            ReportSettingsStandard_CHANGED = ReportSettings,
            ZoomDictionary_CHANGED = ZoomRenamed
        }

        /// <summary>
        /// The change type.
        /// </summary>
        private DataProjectChangeType changeType;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="changeType">The change type.</param>
        public DataProjectEventArgs(DataProjectChangeType changeType)
        {
            // The value is stored once and there is no setter, so every handler receiving this
            // instance reads the same change type.
            this.changeType = changeType;
        }

        /// <summary>
        /// Gets the change type.
        /// </summary>
        public DataProjectChangeType ChangeType
        {
            // The constructor does not check the value, so any DataProjectChangeType, including
            // Unspecified (0), may be returned.
            get { return changeType; }
        }
    }
}
