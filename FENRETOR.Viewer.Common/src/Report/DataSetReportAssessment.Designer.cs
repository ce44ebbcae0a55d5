namespace FENRETOR.Viewer.Common.Report {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetReportAssessment : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PDFDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event PDFDataRowChangeEventHandler PDFDataRowDeleting {
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                add {
                    this.pdfDataRowDeleting = ((global::FENRETOR.Viewer.Common.Report.DataSetReportAssessment.PDFDataRowChangeEventHandler)(global::System.Delegate.Combine(this.pdfDataRowDeleting, value)));
                }
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                remove {
                    this.pdfDataRowDeleting = ((global::FENRETOR.Viewer.Common.Report.DataSetReportAssessment.PDFDataRowChangeEventHandler)(global::System.Delegate.Remove(this.pdfDataRowDeleting, value)));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event PDFDataRowChangeEventHandler PDFDataRowDeleted {
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                add {
                    this.pdfDataRowDeleted = ((global::FENRETOR.Viewer.Common.Report.DataSetReportAssessment.PDFDataRowChangeEventHandler)(global::System.Delegate.Combine(this.pdfDataRowDeleted, value)));
                }
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
                remove {
                    this.pdfDataRowDeleted = ((global::FENRETOR.Viewer.Common.Report.DataSetReportAssessment.PDFDataRowChangeEventHandler)(global::System.Delegate.Remove(this.pdfDataRowDeleted, value)));
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPDFDataRow(PDFDataRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PDFDataRow AddPDFDataRow(string UniqueID, DataSetReportAssessment.ProjectRow parentProjectRowByProject_PDFData, string SystemFileName, string LoggerID, string FileName, string TimeOfPdfCreation, int ReportNumber, string ReportTitle, string InfoLine1, string InfoLine2, string InfoLine3, string InfoLine4, string InfoLine5, string InfoLine6, string InfoLine7, string InfoLine8, bool ShowInfoFieldsInLine1and2, string InfoField1, string InfoField2, string InfoField3, string InfoField4, string InfoField5, string InfoField6, string InfoField7, string InfoField8, string HiddenLine1, string HiddenLine2, byte[] Image, string LoggerType, string LoggerFirmwareVersion, string LastConfigurationBy, string LogIntervalAndDuration, string UTCSetting, string Hostname, string Loginname, string PrintDateTime, string AssessmentID, string OveralStatus, byte[] OveralStatusImage, string HighestTemperatureWithTimeStamp, string LowestTemperatureWithTimeStamp, string AverageTemperature, string HighestHumidityWithTimeStamp, string LowestHumidityWithTimeStamp, string AverageHumidity, string MKT, string ActivationEnergy, string Range, string AlarmMode, int AlarmModeCodeForReport, string UpperThresholdTemperature, string LowerThresholdTemperature, string AlarmDelay, string TimeAboveThresholdTemperature, string TimeBelowThresholdTemperature, string StatusUpperThresholdTemperature, string StatusLowerThresholdTemperature, string UpperThresholdHumidity, string LowerThresholdHumidity, string TimeAboveThresholdHumidity, string TimeBelowThresholdHumidity, string StatusUpperThresholdHumidity, string StatusLowerThresholdHumidity, string Zone3and5Coupled, string TemperatureZone0, string TemperatureZone1, string TemperatureZone2, string TemperatureZone3, string TemperatureZone4, string TemperatureZone5, string TemperatureZone6, string TemperatureZone7, string AllowedTimeAndModeZone0, string AllowedTimeAndModeZone1, string AllowedTimeAndModeZone2, string AllowedTimeAndModeZone3, string AllowedTimeAndModeZone5, string AllowedTimeAndModeZone6, string AllowedTimeAndModeZone7, string TimeZone0, string TimeZone1, string TimeZone2, string TimeZone3, string TimeZone4, string TimeZone5, string TimeZone6, string TimeZone7, string StatusZone0, string StatusZone1, string StatusZone2, string StatusZone3, string StatusZone5, string StatusZone6, string StatusZone7, string NumberAndAllowedViolatioins0, string NumberAndAllowedViolations1, string NumberAndAllowedViolations2, string NumberAndAllowedViolations3, string NumberAndAllowedViolations5, string NumberAndAllowedViolations6, string NumberAndAllowedViolations7, string LongestExcursionZ0, string LongestExcursionZ1, string LongestExcursionZ2, string LongestExcursionZ3, string LongestExcursionZ5, string LongestExcursionZ6, string LongestExcursionZ7, bool MKTThresholdActive, string MKTMax, string MKTMin, string MKTMinStatus, string MKTMaxStatus, bool MaximumDurationThresholdActive, string DurationMax, string DurationCurrent, string DurationStatus, bool ShowApproval, bool ShowAssessmentDecision, string AssessmentDecisionLine1, string AssessmentDecisionLine2, string AssessmentDecisionLine3, string AssessmentDecisionLine4) {
                PDFDataRow rowPDFDataRow = ((PDFDataRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        UniqueID,
                        null,
                        SystemFileName,
                        LoggerID,
                        FileName,
                        TimeOfPdfCreation,
                        ReportNumber,
                        ReportTitle,
                        InfoLine1,
                        InfoLine2,
                        InfoLine3,
                        InfoLine4,
                        InfoLine5,
                        InfoLine6,
                        InfoLine7,
                        InfoLine8,
                        ShowInfoFieldsInLine1and2,
                        InfoField1,
                        InfoField2,
                        InfoField3,
                        InfoField4,
                        InfoField5,
                        InfoField6,
                        InfoField7,
                        InfoField8,
                        HiddenLine1,
                        HiddenLine2,
                        Image,
                        LoggerType,
                        LoggerFirmwareVersion,
                        LastConfigurationBy,
                        LogIntervalAndDuration,
                        UTCSetting,
                        Hostname,
                        Loginname,
                        PrintDateTime,
                        AssessmentID,
                        OveralStatus,
                        OveralStatusImage,
                        HighestTemperatureWithTimeStamp,
                        LowestTemperatureWithTimeStamp,
                        AverageTemperature,
                        HighestHumidityWithTimeStamp,
                        LowestHumidityWithTimeStamp,
                        AverageHumidity,
                        MKT,
                        ActivationEnergy,
                        Range,
                        AlarmMode,
                        AlarmModeCodeForReport,
                        UpperThresholdTemperature,
                        LowerThresholdTemperature,
                        AlarmDelay,
                        TimeAboveThresholdTemperature,
                        TimeBelowThresholdTemperature,
                        StatusUpperThresholdTemperature,
                        StatusLowerThresholdTemperature,
                        UpperThresholdHumidity,
                        LowerThresholdHumidity,
                        TimeAboveThresholdHumidity,
                        TimeBelowThresholdHumidity,
                        StatusUpperThresholdHumidity,
                        StatusLowerThresholdHumidity,
                        Zone3and5Coupled,
                        TemperatureZone0,
                        TemperatureZone1,
                        TemperatureZone2,
                        TemperatureZone3,
                        TemperatureZone4,
                        TemperatureZone5,
                        TemperatureZone6,
                        TemperatureZone7,
                        AllowedTimeAndModeZone0,
                        AllowedTimeAndModeZone1,
                        AllowedTimeAndModeZone2,
                        AllowedTimeAndModeZone3,
                        AllowedTimeAndModeZone5,
                        AllowedTimeAndModeZone6,
                        AllowedTimeAndModeZone7,
                        TimeZone0,
                        TimeZone1,
                        TimeZone2,
                        TimeZone3,
                        TimeZone4,
                        TimeZone5,
                        TimeZone6,
                        TimeZone7,
                        StatusZone0,
                        StatusZone1,
                        StatusZone2,
                        StatusZone3,
                        StatusZone5,
                        StatusZone6,
                        StatusZone7,
                        NumberAndAllowedViolatioins0,
                        NumberAndAllowedViolations1,
                        NumberAndAllowedViolations2,
                        NumberAndAllowedViolations3,
                        NumberAndAllowedViolations5,
                        NumberAndAllowedViolations6,
                        NumberAndAllowedViolations7,
                        LongestExcursionZ0,
                        LongestExcursionZ1,
                        LongestExcursionZ2,
                        LongestExcursionZ3,
                        LongestExcursionZ5,
                        LongestExcursionZ6,
                        LongestExcursionZ7,
                        MKTThresholdActive,
                        MKTMax,
                        MKTMin,
                        MKTMinStatus,
                        MKTMaxStatus,
                        MaximumDurationThresholdActive,
                        DurationMax,
                        DurationCurrent,
                        DurationStatus,
                        ShowApproval,
                        ShowAssessmentDecision,
                        AssessmentDecisionLine1,
                        AssessmentDecisionLine2,
                        AssessmentDecisionLine3,
                        AssessmentDecisionLine4};
                if ((parentProjectRowByProject_PDFData != null)) {
                    columnValuesArray[1] = parentProjectRowByProject_PDFData[0];
                }
                rowPDFDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPDFDataRow);
                return rowPDFDataRow;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PDFDataRow FindByUniqueID(string UniqueID) {
                return ((PDFDataRow)(this.Rows.Find(new object[] {
                            UniqueID})));
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PDFDataDataTable cln = ((PDFDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PDFDataDataTable();
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnUniqueID = base.Columns["UniqueID"];
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnSystemFileName = base.Columns["SystemFileName"];
                this.columnLoggerID = base.Columns["LoggerID"];
                this.columnFileName = base.Columns["FileName"];
                this.columnTimeOfPdfCreation = base.Columns["TimeOfPdfCreation"];
                this.columnReportNumber = base.Columns["ReportNumber"];
                this.columnReportTitle = base.Columns["ReportTitle"];
                this.columnInfoLine1 = base.Columns["InfoLine1"];
                this.columnInfoLine2 = base.Columns["InfoLine2"];
                this.columnInfoLine3 = base.Columns["InfoLine3"];
                this.columnInfoLine4 = base.Columns["InfoLine4"];
                this.columnInfoLine5 = base.Columns["InfoLine5"];
                this.columnInfoLine6 = base.Columns["InfoLine6"];
                this.columnInfoLine7 = base.Columns["InfoLine7"];
                this.columnInfoLine8 = base.Columns["InfoLine8"];
                this.columnShowInfoFieldsInLine1and2 = base.Columns["ShowInfoFieldsInLine1and2"];
                this.columnInfoField1 = base.Columns["InfoField1"];
                this.columnInfoField2 = base.Columns["InfoField2"];
                this.columnInfoField3 = base.Columns["InfoField3"];
                this.columnInfoField4 = base.Columns["InfoField4"];
                this.columnInfoField5 = base.Columns["InfoField5"];
                this.columnInfoField6 = base.Columns["InfoField6"];
                this.columnInfoField7 = base.Columns["InfoField7"];
                this.columnInfoField8 = base.Columns["InfoField8"];
                this.columnHiddenLine1 = base.Columns["HiddenLine1"];
                this.columnHiddenLine2 = base.Columns["HiddenLine2"];
                this.columnImage = base.Columns["Image"];
                this.columnLoggerType = base.Columns["LoggerType"];
                this.columnLoggerFirmwareVersion = base.Columns["LoggerFirmwareVersion"];
                this.columnLastConfigurationBy = base.Columns["LastConfigurationBy"];
                this.columnLogIntervalAndDuration = base.Columns["LogIntervalAndDuration"];
                this.columnUTCSetting = base.Columns["UTCSetting"];
                this.columnHostname = base.Columns["Hostname"];
                this.columnLoginname = base.Columns["Loginname"];
                this.columnPrintDateTime = base.Columns["PrintDateTime"];
                this.columnAssessmentID = base.Columns["AssessmentID"];
                this.columnOveralStatus = base.Columns["OveralStatus"];
                this.columnOveralStatusImage = base.Columns["OveralStatusImage"];
                this.columnHighestTemperatureWithTimeStamp = base.Columns["HighestTemperatureWithTimeStamp"];
                this.columnLowestTemperatureWithTimeStamp = base.Columns["LowestTemperatureWithTimeStamp"];
                this.columnAverageTemperature = base.Columns["AverageTemperature"];
                this.columnHighestHumidityWithTimeStamp = base.Columns["HighestHumidityWithTimeStamp"];
                this.columnLowestHumidityWithTimeStamp = base.Columns["LowestHumidityWithTimeStamp"];
                this.columnAverageHumidity = base.Columns["AverageHumidity"];
                this.columnMKT = base.Columns["MKT"];
                this.columnActivationEnergy = base.Columns["ActivationEnergy"];
                this.columnRange = base.Columns["Range"];
                this.columnAlarmMode = base.Columns["AlarmMode"];
                this.columnAlarmModeCodeForReport = base.Columns["AlarmModeCodeForReport"];
                this.columnUpperThresholdTemperature = base.Columns["UpperThresholdTemperature"];
                this.columnLowerThresholdTemperature = base.Columns["LowerThresholdTemperature"];
                this.columnAlarmDelay = base.Columns["AlarmDelay"];
                this.columnTimeAboveThresholdTemperature = base.Columns["TimeAboveThresholdTemperature"];
                this.columnTimeBelowThresholdTemperature = base.Columns["TimeBelowThresholdTemperature"];
                this.columnStatusUpperThresholdTemperature = base.Columns["StatusUpperThresholdTemperature"];
                this.columnStatusLowerThresholdTemperature = base.Columns["StatusLowerThresholdTemperature"];
                this.columnUpperThresholdHumidity = base.Columns["UpperThresholdHumidity"];
                this.columnLowerThresholdHumidity = base.Columns["LowerThresholdHumidity"];
                this.columnTimeAboveThresholdHumidity = base.Columns["TimeAboveThresholdHumidity"];
                this.columnTimeBelowThresholdHumidity = base.Columns["TimeBelowThresholdHumidity"];
                this.columnStatusUpperThresholdHumidity = base.Columns["StatusUpperThresholdHumidity"];
                this.columnStatusLowerThresholdHumidity = base.Columns["StatusLowerThresholdHumidity"];
                this.columnZone3and5Coupled = base.Columns["Zone3and5Coupled"];
                this.columnTemperatureZone0 = base.Columns["TemperatureZone0"];
                this.columnTemperatureZone1 = base.Columns["TemperatureZone1"];
                this.columnTemperatureZone2 = base.Columns["TemperatureZone2"];
                this.columnTemperatureZone3 = base.Columns["TemperatureZone3"];
                this.columnTemperatureZone4 = base.Columns["TemperatureZone4"];
                this.columnTemperatureZone5 = base.Columns["TemperatureZone5"];
                this.columnTemperatureZone6 = base.Columns["TemperatureZone6"];
                this.columnTemperatureZone7 = base.Columns["TemperatureZone7"];
                this.columnAllowedTimeAndModeZone0 = base.Columns["AllowedTimeAndModeZone0"];
                this.columnAllowedTimeAndModeZone1 = base.Columns["AllowedTimeAndModeZone1"];
                this.columnAllowedTimeAndModeZone2 = base.Columns["AllowedTimeAndModeZone2"];
                this.columnAllowedTimeAndModeZone3 = base.Columns["AllowedTimeAndModeZone3"];
                this.columnAllowedTimeAndModeZone5 = base.Columns["AllowedTimeAndModeZone5"];
                this.columnAllowedTimeAndModeZone6 = base.Columns["AllowedTimeAndModeZone6"];
                this.columnAllowedTimeAndModeZone7 = base.Columns["AllowedTimeAndModeZone7"];
                this.columnTimeZone0 = base.Columns["TimeZone0"];
                this.columnTimeZone1 = base.Columns["TimeZone1"];
                this.columnTimeZone2 = base.Columns["TimeZone2"];
                this.columnTimeZone3 = base.Columns["TimeZone3"];
                this.columnTimeZone4 = base.Columns["TimeZone4"];
                this.columnTimeZone5 = base.Columns["TimeZone5"];
                this.columnTimeZone6 = base.Columns["TimeZone6"];
                this.columnTimeZone7 = base.Columns["TimeZone7"];
                this.columnStatusZone0 = base.Columns["StatusZone0"];
                this.columnStatusZone1 = base.Columns["StatusZone1"];
                this.columnStatusZone2 = base.Columns["StatusZone2"];
                this.columnStatusZone3 = base.Columns["StatusZone3"];
                this.columnStatusZone5 = base.Columns["StatusZone5"];
                this.columnStatusZone6 = base.Columns["StatusZone6"];
                this.columnStatusZone7 = base.Columns["StatusZone7"];
                this.columnNumberAndAllowedViolatioins0 = base.Columns["NumberAndAllowedViolatioins0"];
                this.columnNumberAndAllowedViolations1 = base.Columns["NumberAndAllowedViolations1"];
                this.columnNumberAndAllowedViolations2 = base.Columns["NumberAndAllowedViolations2"];
                this.columnNumberAndAllowedViolations3 = base.Columns["NumberAndAllowedViolations3"];
                this.columnNumberAndAllowedViolations5 = base.Columns["NumberAndAllowedViolations5"];
                this.columnNumberAndAllowedViolations6 = base.Columns["NumberAndAllowedViolations6"];
                this.columnNumberAndAllowedViolations7 = base.Columns["NumberAndAllowedViolations7"];
                this.columnLongestExcursionZ0 = base.Columns["LongestExcursionZ0"];
                this.columnLongestExcursionZ1 = base.Columns["LongestExcursionZ1"];
                this.columnLongestExcursionZ2 = base.Columns["LongestExcursionZ2"];
                this.columnLongestExcursionZ3 = base.Columns["LongestExcursionZ3"];
                this.columnLongestExcursionZ5 = base.Columns["LongestExcursionZ5"];
                this.columnLongestExcursionZ6 = base.Columns["LongestExcursionZ6"];
                this.columnLongestExcursionZ7 = base.Columns["LongestExcursionZ7"];
                this.columnMKTThresholdActive = base.Columns["MKTThresholdActive"];
                this.columnMKTMax = base.Columns["MKTMax"];
                this.columnMKTMin = base.Columns["MKTMin"];
                this.columnMKTMinStatus = base.Columns["MKTMinStatus"];
                this.columnMKTMaxStatus = base.Columns["MKTMaxStatus"];
                this.columnMaximumDurationThresholdActive = base.Columns["MaximumDurationThresholdActive"];
                this.columnDurationMax = base.Columns["DurationMax"];
                this.columnDurationCurrent = base.Columns["DurationCurrent"];
                this.columnDurationStatus = base.Columns["DurationStatus"];
                this.columnShowApproval = base.Columns["ShowApproval"];
                this.columnShowAssessmentDecision = base.Columns["ShowAssessmentDecision"];
                this.columnAssessmentDecisionLine1 = base.Columns["AssessmentDecisionLine1"];
                this.columnAssessmentDecisionLine2 = base.Columns["AssessmentDecisionLine2"];
                this.columnAssessmentDecisionLine3 = base.Columns["AssessmentDecisionLine3"];
                this.columnAssessmentDecisionLine4 = base.Columns["AssessmentDecisionLine4"];
            }
        }
    }
}
