// Completes the typed DataSet DataSetReportAssessment: the DataSet body, the tables the report builders fill and the row classes.
namespace FENRETOR.Viewer.Common.Report {
    public partial class DataSetReportAssessment : global::System.Data.DataSet {

        private ProjectDataTable tableProject;

        private PDFDataDataTable tablePDFData;

        private global::System.Data.DataRelation relationProject_PDFData;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSetReportAssessment() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProjectDataTable Project {
            get { return this.tableProject; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PDFDataDataTable PDFData {
            get { return this.tablePDFData; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DataSetReportAssessment cln = ((DataSetReportAssessment)(base.Clone()));
            cln.InitVars();
            return cln;
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableProject = ((ProjectDataTable)(base.Tables["Project"]));
            if ((this.tableProject != null)) {
                this.tableProject.InitVars();
            }
            this.tablePDFData = ((PDFDataDataTable)(base.Tables["PDFData"]));
            if ((this.tablePDFData != null)) {
                this.tablePDFData.InitVars();
            }
            this.relationProject_PDFData = this.Relations["Project_PDFData"];
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSetReportAssessment";
            this.Namespace = "http://tempuri.org/DataSetReportAssessment.xsd";
            this.EnforceConstraints = true;
            this.tableProject = new ProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tablePDFData = new PDFDataDataTable();
            base.Tables.Add(this.tablePDFData);
            this.relationProject_PDFData = new global::System.Data.DataRelation("Project_PDFData", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tablePDFData.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_PDFData);
        }

        public delegate void PDFDataRowChangeEventHandler(object sender, PDFDataRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProjectDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectDataTable() {
                this.TableName = "Project";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get { return this.columnName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectRow AddProjectRow(string Name) {
                ProjectRow rowProjectRow = ((ProjectRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Name};
                rowProjectRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProjectRow);
                return rowProjectRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectRow FindByName(string Name) {
                return ((ProjectRow)(this.Rows.Find(new object[] {
                            Name})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProjectDataTable cln = ((ProjectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProjectDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnName}, true));
                this.columnName.AllowDBNull = false;
                this.columnName.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProjectRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProjectRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PDFDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnUniqueID;

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnSystemFileName;

            private global::System.Data.DataColumn columnLoggerID;

            private global::System.Data.DataColumn columnFileName;

            private global::System.Data.DataColumn columnTimeOfPdfCreation;

            private global::System.Data.DataColumn columnReportNumber;

            private global::System.Data.DataColumn columnReportTitle;

            private global::System.Data.DataColumn columnInfoLine1;

            private global::System.Data.DataColumn columnInfoLine2;

            private global::System.Data.DataColumn columnInfoLine3;

            private global::System.Data.DataColumn columnInfoLine4;

            private global::System.Data.DataColumn columnInfoLine5;

            private global::System.Data.DataColumn columnInfoLine6;

            private global::System.Data.DataColumn columnInfoLine7;

            private global::System.Data.DataColumn columnInfoLine8;

            private global::System.Data.DataColumn columnShowInfoFieldsInLine1and2;

            private global::System.Data.DataColumn columnInfoField1;

            private global::System.Data.DataColumn columnInfoField2;

            private global::System.Data.DataColumn columnInfoField3;

            private global::System.Data.DataColumn columnInfoField4;

            private global::System.Data.DataColumn columnInfoField5;

            private global::System.Data.DataColumn columnInfoField6;

            private global::System.Data.DataColumn columnInfoField7;

            private global::System.Data.DataColumn columnInfoField8;

            private global::System.Data.DataColumn columnHiddenLine1;

            private global::System.Data.DataColumn columnHiddenLine2;

            private global::System.Data.DataColumn columnImage;

            private global::System.Data.DataColumn columnLoggerType;

            private global::System.Data.DataColumn columnLoggerFirmwareVersion;

            private global::System.Data.DataColumn columnLastConfigurationBy;

            private global::System.Data.DataColumn columnLogIntervalAndDuration;

            private global::System.Data.DataColumn columnUTCSetting;

            private global::System.Data.DataColumn columnHostname;

            private global::System.Data.DataColumn columnLoginname;

            private global::System.Data.DataColumn columnPrintDateTime;

            private global::System.Data.DataColumn columnAssessmentID;

            private global::System.Data.DataColumn columnOveralStatus;

            private global::System.Data.DataColumn columnOveralStatusImage;

            private global::System.Data.DataColumn columnHighestTemperatureWithTimeStamp;

            private global::System.Data.DataColumn columnLowestTemperatureWithTimeStamp;

            private global::System.Data.DataColumn columnAverageTemperature;

            private global::System.Data.DataColumn columnHighestHumidityWithTimeStamp;

            private global::System.Data.DataColumn columnLowestHumidityWithTimeStamp;

            private global::System.Data.DataColumn columnAverageHumidity;

            private global::System.Data.DataColumn columnMKT;

            private global::System.Data.DataColumn columnActivationEnergy;

            private global::System.Data.DataColumn columnRange;

            private global::System.Data.DataColumn columnAlarmMode;

            private global::System.Data.DataColumn columnAlarmModeCodeForReport;

            private global::System.Data.DataColumn columnUpperThresholdTemperature;

            private global::System.Data.DataColumn columnLowerThresholdTemperature;

            private global::System.Data.DataColumn columnAlarmDelay;

            private global::System.Data.DataColumn columnTimeAboveThresholdTemperature;

            private global::System.Data.DataColumn columnTimeBelowThresholdTemperature;

            private global::System.Data.DataColumn columnStatusUpperThresholdTemperature;

            private global::System.Data.DataColumn columnStatusLowerThresholdTemperature;

            private global::System.Data.DataColumn columnUpperThresholdHumidity;

            private global::System.Data.DataColumn columnLowerThresholdHumidity;

            private global::System.Data.DataColumn columnTimeAboveThresholdHumidity;

            private global::System.Data.DataColumn columnTimeBelowThresholdHumidity;

            private global::System.Data.DataColumn columnStatusUpperThresholdHumidity;

            private global::System.Data.DataColumn columnStatusLowerThresholdHumidity;

            private global::System.Data.DataColumn columnZone3and5Coupled;

            private global::System.Data.DataColumn columnTemperatureZone0;

            private global::System.Data.DataColumn columnTemperatureZone1;

            private global::System.Data.DataColumn columnTemperatureZone2;

            private global::System.Data.DataColumn columnTemperatureZone3;

            private global::System.Data.DataColumn columnTemperatureZone4;

            private global::System.Data.DataColumn columnTemperatureZone5;

            private global::System.Data.DataColumn columnTemperatureZone6;

            private global::System.Data.DataColumn columnTemperatureZone7;

            private global::System.Data.DataColumn columnAllowedTimeAndModeZone0;

            private global::System.Data.DataColumn columnAllowedTimeAndModeZone1;

            private global::System.Data.DataColumn columnAllowedTimeAndModeZone2;

            private global::System.Data.DataColumn columnAllowedTimeAndModeZone3;

            private global::System.Data.DataColumn columnAllowedTimeAndModeZone5;

            private global::System.Data.DataColumn columnAllowedTimeAndModeZone6;

            private global::System.Data.DataColumn columnAllowedTimeAndModeZone7;

            private global::System.Data.DataColumn columnTimeZone0;

            private global::System.Data.DataColumn columnTimeZone1;

            private global::System.Data.DataColumn columnTimeZone2;

            private global::System.Data.DataColumn columnTimeZone3;

            private global::System.Data.DataColumn columnTimeZone4;

            private global::System.Data.DataColumn columnTimeZone5;

            private global::System.Data.DataColumn columnTimeZone6;

            private global::System.Data.DataColumn columnTimeZone7;

            private global::System.Data.DataColumn columnStatusZone0;

            private global::System.Data.DataColumn columnStatusZone1;

            private global::System.Data.DataColumn columnStatusZone2;

            private global::System.Data.DataColumn columnStatusZone3;

            private global::System.Data.DataColumn columnStatusZone5;

            private global::System.Data.DataColumn columnStatusZone6;

            private global::System.Data.DataColumn columnStatusZone7;

            private global::System.Data.DataColumn columnNumberAndAllowedViolatioins0;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations1;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations2;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations3;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations5;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations6;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations7;

            private global::System.Data.DataColumn columnLongestExcursionZ0;

            private global::System.Data.DataColumn columnLongestExcursionZ1;

            private global::System.Data.DataColumn columnLongestExcursionZ2;

            private global::System.Data.DataColumn columnLongestExcursionZ3;

            private global::System.Data.DataColumn columnLongestExcursionZ5;

            private global::System.Data.DataColumn columnLongestExcursionZ6;

            private global::System.Data.DataColumn columnLongestExcursionZ7;

            private global::System.Data.DataColumn columnMKTThresholdActive;

            private global::System.Data.DataColumn columnMKTMax;

            private global::System.Data.DataColumn columnMKTMin;

            private global::System.Data.DataColumn columnMKTMinStatus;

            private global::System.Data.DataColumn columnMKTMaxStatus;

            private global::System.Data.DataColumn columnMaximumDurationThresholdActive;

            private global::System.Data.DataColumn columnDurationMax;

            private global::System.Data.DataColumn columnDurationCurrent;

            private global::System.Data.DataColumn columnDurationStatus;

            private global::System.Data.DataColumn columnShowApproval;

            private global::System.Data.DataColumn columnShowAssessmentDecision;

            private global::System.Data.DataColumn columnAssessmentDecisionLine1;

            private global::System.Data.DataColumn columnAssessmentDecisionLine2;

            private global::System.Data.DataColumn columnAssessmentDecisionLine3;

            private global::System.Data.DataColumn columnAssessmentDecisionLine4;

            private PDFDataRowChangeEventHandler pdfDataRowDeleting;

            private PDFDataRowChangeEventHandler pdfDataRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PDFDataDataTable() {
                this.TableName = "PDFData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            public event PDFDataRowChangeEventHandler PDFDataRowChanging;

            public event PDFDataRowChangeEventHandler PDFDataRowChanged;
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProjectRow : global::System.Data.DataRow {

            private ProjectDataTable tableProject;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProjectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProject = ((ProjectDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableProject.NameColumn]));
                }
                set {
                    this[this.tableProject.NameColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PDFDataRow : global::System.Data.DataRow {

            private PDFDataDataTable tablePDFData;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PDFDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePDFData = ((PDFDataDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PDFDataRowChangeEvent : global::System.EventArgs {

            private PDFDataRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PDFDataRowChangeEvent(PDFDataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PDFDataRow Row {
                get { return this.eventRow; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get { return this.eventAction; }
            }
        }
    }
}
