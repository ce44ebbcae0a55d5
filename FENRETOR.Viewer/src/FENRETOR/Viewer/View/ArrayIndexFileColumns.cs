namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Column keys of the files grid in ViewFiles.
    /// </summary>
    internal static class ArrayIndexFileColumns
    {
        public const string AlarmState = "AlarmState";
        public const string ComputerName = "ComputerName";
        public const string DSTHeader = "DSTHeader";
        public const string DSTStart = "DSTStart";
        public const string DSTStop = "DSTStop";
        public const string FENRETORViewerAlarmState = "FENRETORViewerAlarmState";
        public const string FENRETORViewerCreatedBy = "FENRETORViewerCreatedBy";
        public const string FENRETORViewerCreatedOn = "FENRETORViewerCreatedOn";
        public const string FENRETORViewerDST = "FENRETORViewerDST";
        public const string FENRETORViewerDSTAlarm = "FENRETORViewerDSTAlarm";
        public const string FENRETORViewerHeader = "FENRETORViewerHeader";
        public const string FENRETORViewerInfo1 = "FENRETORViewerInfo1";
        public const string FENRETORViewerInfo2 = "FENRETORViewerInfo2";
        public const string FENRETORViewerInfo3 = "FENRETORViewerInfo3";
        public const string FENRETORViewerInfo4 = "FENRETORViewerInfo4";
        public const string FENRETORViewerInfo5 = "FENRETORViewerInfo5";
        public const string FENRETORViewerInfo6 = "FENRETORViewerInfo6";
        public const string FENRETORViewerInfo7 = "FENRETORViewerInfo7";
        public const string FENRETORViewerInfo8 = "FENRETORViewerInfo8";
        public const string FENRETORViewerPDFFilename = "FENRETORViewerPDFFilename";
        public const string FENRETORViewerPDFFilepath = "FENRETORViewerPDFFilepath";
        public const string FENRETORViewerReportLayoutTitle = "FENRETORViewerReportLayoutTitle";
        public const string FENRETORViewerReportNumber = "FENRETORViewerReportNumber";
        public const string FENRETORViewerReportTitle = "FENRETORViewerReportTitle";
        public const string FENRETORViewerScheduledOn = "FENRETORViewerScheduledOn";
        public const string FENRETORViewerTZ = "FENRETORViewerTZ";
        public const string FENRETORViewerUTCAlarm = "FENRETORViewerUTCAlarm";
        public const string FENRETORViewerUTCOffset = "FENRETORViewerUTCOffset";
        public const string FENRETORViewerWithAuthority = "FENRETORViewerWithAuthority";
        public const string FENRETORViewerWithSignature = "FENRETORViewerWithSignature";
        public const string FileID = "FileID";
        public const string Info1 = "Info1";
        public const string Info2 = "Info2";
        public const string Info3 = "Info3";
        public const string Info4 = "Info4";
        public const string Info5 = "Info5";
        public const string Info6 = "Info6";
        public const string Info7 = "Info7";
        public const string Info8 = "Info8";
        public const string IsSelected = "IsSelected";
        public const string IsSelectedSensor = "IsSelectedSensor";
        public const string LMAlarmState = "LMAlarmState";
        public const string LMCHLParam = "LMCHLParam";
        public const string LMFileName = "LMFileName";
        public const string LMInterval1 = "LMInterval1";
        public const string LMInterval2 = "LMInterval2";
        public const string LMLoggerID = "LMLoggerID";
        public const string LMRecords = "LMRecords";
        public const string LMReportTitle = "LMReportTitle";
        public const string LMReps1 = "LMReps1";
        public const string LMReps2 = "LMReps2";
        public const string LMStart1 = "LMStart1";
        public const string LMStart2 = "LMStart2";
        public const string LiberoManagerHeader = "LiberoManagerHeader";
        public const string PDFFileName = "PDFFileName";
        public const string PDFFileOriginalLoggerID = "PDFFileOriginalLoggerID";
        public const string PDFFileOriginalReportNumber = "PDFFileOriginalReportNumber";
        public const string PDFFileOriginalReportTitle = "PDFFileOriginalReportTitle";
        public const string PDFFilePath = "PDFFilePath";
        public const string Remove = "Remove";
        public const string SensorID = "SensorID";
        public const string SensorUnit = "SensorUnit";
        public const string StartHeader = "StartHeader";
        public const string StopHeader = "StopHeader";
        public const string TZHeader = "TZHeader";
        public const string TZStart = "TZStart";
        public const string TZStop = "TZStop";
        public const string UTCAlarmHeader = "UTCAlarmHeader";
        public const string UTCOffsetHeader = "UTCOffsetHeader";
        public const string UTCStart = "UTCStart";
        public const string UTCStop = "UTCStop";
    }
}
