namespace FENRETOR.Viewer.Common.Report {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetReportAssessment : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PDFDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnUniqueID = new global::System.Data.DataColumn("UniqueID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUniqueID);
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnSystemFileName = new global::System.Data.DataColumn("SystemFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystemFileName);
                this.columnLoggerID = new global::System.Data.DataColumn("LoggerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoggerID);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnTimeOfPdfCreation = new global::System.Data.DataColumn("TimeOfPdfCreation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeOfPdfCreation);
                this.columnReportNumber = new global::System.Data.DataColumn("ReportNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportNumber);
                this.columnReportTitle = new global::System.Data.DataColumn("ReportTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportTitle);
                this.columnInfoLine1 = new global::System.Data.DataColumn("InfoLine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLine1);
                this.columnInfoLine2 = new global::System.Data.DataColumn("InfoLine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLine2);
                this.columnInfoLine3 = new global::System.Data.DataColumn("InfoLine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLine3);
                this.columnInfoLine4 = new global::System.Data.DataColumn("InfoLine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLine4);
                this.columnInfoLine5 = new global::System.Data.DataColumn("InfoLine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLine5);
                this.columnInfoLine6 = new global::System.Data.DataColumn("InfoLine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLine6);
                this.columnInfoLine7 = new global::System.Data.DataColumn("InfoLine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLine7);
                this.columnInfoLine8 = new global::System.Data.DataColumn("InfoLine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLine8);
                this.columnShowInfoFieldsInLine1and2 = new global::System.Data.DataColumn("ShowInfoFieldsInLine1and2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowInfoFieldsInLine1and2);
                this.columnInfoField1 = new global::System.Data.DataColumn("InfoField1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoField1);
                this.columnInfoField2 = new global::System.Data.DataColumn("InfoField2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoField2);
                this.columnInfoField3 = new global::System.Data.DataColumn("InfoField3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoField3);
                this.columnInfoField4 = new global::System.Data.DataColumn("InfoField4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoField4);
                this.columnInfoField5 = new global::System.Data.DataColumn("InfoField5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoField5);
                this.columnInfoField6 = new global::System.Data.DataColumn("InfoField6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoField6);
                this.columnInfoField7 = new global::System.Data.DataColumn("InfoField7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoField7);
                this.columnInfoField8 = new global::System.Data.DataColumn("InfoField8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoField8);
                this.columnHiddenLine1 = new global::System.Data.DataColumn("HiddenLine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiddenLine1);
                this.columnHiddenLine2 = new global::System.Data.DataColumn("HiddenLine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHiddenLine2);
                this.columnImage = new global::System.Data.DataColumn("Image", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImage);
                this.columnLoggerType = new global::System.Data.DataColumn("LoggerType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoggerType);
                this.columnLoggerFirmwareVersion = new global::System.Data.DataColumn("LoggerFirmwareVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoggerFirmwareVersion);
                this.columnLastConfigurationBy = new global::System.Data.DataColumn("LastConfigurationBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastConfigurationBy);
                this.columnLogIntervalAndDuration = new global::System.Data.DataColumn("LogIntervalAndDuration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogIntervalAndDuration);
                this.columnUTCSetting = new global::System.Data.DataColumn("UTCSetting", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTCSetting);
                this.columnHostname = new global::System.Data.DataColumn("Hostname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHostname);
                this.columnLoginname = new global::System.Data.DataColumn("Loginname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoginname);
                this.columnPrintDateTime = new global::System.Data.DataColumn("PrintDateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintDateTime);
                this.columnAssessmentID = new global::System.Data.DataColumn("AssessmentID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssessmentID);
                this.columnOveralStatus = new global::System.Data.DataColumn("OveralStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOveralStatus);
                this.columnOveralStatusImage = new global::System.Data.DataColumn("OveralStatusImage", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOveralStatusImage);
                this.columnHighestTemperatureWithTimeStamp = new global::System.Data.DataColumn("HighestTemperatureWithTimeStamp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighestTemperatureWithTimeStamp);
                this.columnLowestTemperatureWithTimeStamp = new global::System.Data.DataColumn("LowestTemperatureWithTimeStamp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowestTemperatureWithTimeStamp);
                this.columnAverageTemperature = new global::System.Data.DataColumn("AverageTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverageTemperature);
                this.columnHighestHumidityWithTimeStamp = new global::System.Data.DataColumn("HighestHumidityWithTimeStamp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHighestHumidityWithTimeStamp);
                this.columnLowestHumidityWithTimeStamp = new global::System.Data.DataColumn("LowestHumidityWithTimeStamp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowestHumidityWithTimeStamp);
                this.columnAverageHumidity = new global::System.Data.DataColumn("AverageHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverageHumidity);
                this.columnMKT = new global::System.Data.DataColumn("MKT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKT);
                this.columnActivationEnergy = new global::System.Data.DataColumn("ActivationEnergy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationEnergy);
                this.columnRange = new global::System.Data.DataColumn("Range", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRange);
                this.columnAlarmMode = new global::System.Data.DataColumn("AlarmMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmMode);
                this.columnAlarmModeCodeForReport = new global::System.Data.DataColumn("AlarmModeCodeForReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmModeCodeForReport);
                this.columnUpperThresholdTemperature = new global::System.Data.DataColumn("UpperThresholdTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpperThresholdTemperature);
                this.columnLowerThresholdTemperature = new global::System.Data.DataColumn("LowerThresholdTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowerThresholdTemperature);
                this.columnAlarmDelay = new global::System.Data.DataColumn("AlarmDelay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmDelay);
                this.columnTimeAboveThresholdTemperature = new global::System.Data.DataColumn("TimeAboveThresholdTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeAboveThresholdTemperature);
                this.columnTimeBelowThresholdTemperature = new global::System.Data.DataColumn("TimeBelowThresholdTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeBelowThresholdTemperature);
                this.columnStatusUpperThresholdTemperature = new global::System.Data.DataColumn("StatusUpperThresholdTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusUpperThresholdTemperature);
                this.columnStatusLowerThresholdTemperature = new global::System.Data.DataColumn("StatusLowerThresholdTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusLowerThresholdTemperature);
                this.columnUpperThresholdHumidity = new global::System.Data.DataColumn("UpperThresholdHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpperThresholdHumidity);
                this.columnLowerThresholdHumidity = new global::System.Data.DataColumn("LowerThresholdHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowerThresholdHumidity);
                this.columnTimeAboveThresholdHumidity = new global::System.Data.DataColumn("TimeAboveThresholdHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeAboveThresholdHumidity);
                this.columnTimeBelowThresholdHumidity = new global::System.Data.DataColumn("TimeBelowThresholdHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeBelowThresholdHumidity);
                this.columnStatusUpperThresholdHumidity = new global::System.Data.DataColumn("StatusUpperThresholdHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusUpperThresholdHumidity);
                this.columnStatusLowerThresholdHumidity = new global::System.Data.DataColumn("StatusLowerThresholdHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusLowerThresholdHumidity);
                this.columnZone3and5Coupled = new global::System.Data.DataColumn("Zone3and5Coupled", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZone3and5Coupled);
                this.columnTemperatureZone0 = new global::System.Data.DataColumn("TemperatureZone0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureZone0);
                this.columnTemperatureZone1 = new global::System.Data.DataColumn("TemperatureZone1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureZone1);
                this.columnTemperatureZone2 = new global::System.Data.DataColumn("TemperatureZone2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureZone2);
                this.columnTemperatureZone3 = new global::System.Data.DataColumn("TemperatureZone3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureZone3);
                this.columnTemperatureZone4 = new global::System.Data.DataColumn("TemperatureZone4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureZone4);
                this.columnTemperatureZone5 = new global::System.Data.DataColumn("TemperatureZone5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureZone5);
                this.columnTemperatureZone6 = new global::System.Data.DataColumn("TemperatureZone6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureZone6);
                this.columnTemperatureZone7 = new global::System.Data.DataColumn("TemperatureZone7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureZone7);
                this.columnAllowedTimeAndModeZone0 = new global::System.Data.DataColumn("AllowedTimeAndModeZone0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeAndModeZone0);
                this.columnAllowedTimeAndModeZone1 = new global::System.Data.DataColumn("AllowedTimeAndModeZone1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeAndModeZone1);
                this.columnAllowedTimeAndModeZone2 = new global::System.Data.DataColumn("AllowedTimeAndModeZone2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeAndModeZone2);
                this.columnAllowedTimeAndModeZone3 = new global::System.Data.DataColumn("AllowedTimeAndModeZone3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeAndModeZone3);
                this.columnAllowedTimeAndModeZone5 = new global::System.Data.DataColumn("AllowedTimeAndModeZone5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeAndModeZone5);
                this.columnAllowedTimeAndModeZone6 = new global::System.Data.DataColumn("AllowedTimeAndModeZone6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeAndModeZone6);
                this.columnAllowedTimeAndModeZone7 = new global::System.Data.DataColumn("AllowedTimeAndModeZone7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeAndModeZone7);
                this.columnTimeZone0 = new global::System.Data.DataColumn("TimeZone0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone0);
                this.columnTimeZone1 = new global::System.Data.DataColumn("TimeZone1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone1);
                this.columnTimeZone2 = new global::System.Data.DataColumn("TimeZone2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone2);
                this.columnTimeZone3 = new global::System.Data.DataColumn("TimeZone3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone3);
                this.columnTimeZone4 = new global::System.Data.DataColumn("TimeZone4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone4);
                this.columnTimeZone5 = new global::System.Data.DataColumn("TimeZone5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone5);
                this.columnTimeZone6 = new global::System.Data.DataColumn("TimeZone6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone6);
                this.columnTimeZone7 = new global::System.Data.DataColumn("TimeZone7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone7);
                this.columnStatusZone0 = new global::System.Data.DataColumn("StatusZone0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusZone0);
                this.columnStatusZone1 = new global::System.Data.DataColumn("StatusZone1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusZone1);
                this.columnStatusZone2 = new global::System.Data.DataColumn("StatusZone2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusZone2);
                this.columnStatusZone3 = new global::System.Data.DataColumn("StatusZone3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusZone3);
                this.columnStatusZone5 = new global::System.Data.DataColumn("StatusZone5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusZone5);
                this.columnStatusZone6 = new global::System.Data.DataColumn("StatusZone6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusZone6);
                this.columnStatusZone7 = new global::System.Data.DataColumn("StatusZone7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusZone7);
                this.columnNumberAndAllowedViolatioins0 = new global::System.Data.DataColumn("NumberAndAllowedViolatioins0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberAndAllowedViolatioins0);
                this.columnNumberAndAllowedViolations1 = new global::System.Data.DataColumn("NumberAndAllowedViolations1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberAndAllowedViolations1);
                this.columnNumberAndAllowedViolations2 = new global::System.Data.DataColumn("NumberAndAllowedViolations2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberAndAllowedViolations2);
                this.columnNumberAndAllowedViolations3 = new global::System.Data.DataColumn("NumberAndAllowedViolations3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberAndAllowedViolations3);
                this.columnNumberAndAllowedViolations5 = new global::System.Data.DataColumn("NumberAndAllowedViolations5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberAndAllowedViolations5);
                this.columnNumberAndAllowedViolations6 = new global::System.Data.DataColumn("NumberAndAllowedViolations6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberAndAllowedViolations6);
                this.columnNumberAndAllowedViolations7 = new global::System.Data.DataColumn("NumberAndAllowedViolations7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberAndAllowedViolations7);
                this.columnLongestExcursionZ0 = new global::System.Data.DataColumn("LongestExcursionZ0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongestExcursionZ0);
                this.columnLongestExcursionZ1 = new global::System.Data.DataColumn("LongestExcursionZ1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongestExcursionZ1);
                this.columnLongestExcursionZ2 = new global::System.Data.DataColumn("LongestExcursionZ2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongestExcursionZ2);
                this.columnLongestExcursionZ3 = new global::System.Data.DataColumn("LongestExcursionZ3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongestExcursionZ3);
                this.columnLongestExcursionZ5 = new global::System.Data.DataColumn("LongestExcursionZ5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongestExcursionZ5);
                this.columnLongestExcursionZ6 = new global::System.Data.DataColumn("LongestExcursionZ6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongestExcursionZ6);
                this.columnLongestExcursionZ7 = new global::System.Data.DataColumn("LongestExcursionZ7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongestExcursionZ7);
                this.columnMKTThresholdActive = new global::System.Data.DataColumn("MKTThresholdActive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKTThresholdActive);
                this.columnMKTMax = new global::System.Data.DataColumn("MKTMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKTMax);
                this.columnMKTMin = new global::System.Data.DataColumn("MKTMin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKTMin);
                this.columnMKTMinStatus = new global::System.Data.DataColumn("MKTMinStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKTMinStatus);
                this.columnMKTMaxStatus = new global::System.Data.DataColumn("MKTMaxStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKTMaxStatus);
                this.columnMaximumDurationThresholdActive = new global::System.Data.DataColumn("MaximumDurationThresholdActive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaximumDurationThresholdActive);
                this.columnDurationMax = new global::System.Data.DataColumn("DurationMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDurationMax);
                this.columnDurationCurrent = new global::System.Data.DataColumn("DurationCurrent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDurationCurrent);
                this.columnDurationStatus = new global::System.Data.DataColumn("DurationStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDurationStatus);
                this.columnShowApproval = new global::System.Data.DataColumn("ShowApproval", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowApproval);
                this.columnShowAssessmentDecision = new global::System.Data.DataColumn("ShowAssessmentDecision", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowAssessmentDecision);
                this.columnAssessmentDecisionLine1 = new global::System.Data.DataColumn("AssessmentDecisionLine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssessmentDecisionLine1);
                this.columnAssessmentDecisionLine2 = new global::System.Data.DataColumn("AssessmentDecisionLine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssessmentDecisionLine2);
                this.columnAssessmentDecisionLine3 = new global::System.Data.DataColumn("AssessmentDecisionLine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssessmentDecisionLine3);
                this.columnAssessmentDecisionLine4 = new global::System.Data.DataColumn("AssessmentDecisionLine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssessmentDecisionLine4);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUniqueID}, true));
                this.columnUniqueID.AllowDBNull = false;
                this.columnUniqueID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public PDFDataRow NewPDFDataRow() {
                return ((PDFDataRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PDFDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PDFDataRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PDFDataRowChanged != null)) {
                    this.PDFDataRowChanged(this, new PDFDataRowChangeEvent(((PDFDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PDFDataRowChanging != null)) {
                    this.PDFDataRowChanging(this, new PDFDataRowChangeEvent(((PDFDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.pdfDataRowDeleted != null)) {
                    this.pdfDataRowDeleted(this, new PDFDataRowChangeEvent(((PDFDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.pdfDataRowDeleting != null)) {
                    this.pdfDataRowDeleting(this, new PDFDataRowChangeEvent(((PDFDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemovePDFDataRow(PDFDataRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
