// Completes the typed DataSet DataSetReportStandard: the DataSet body, the tables the report builders fill and the row classes.
namespace FENRETOR.Viewer.Common.Report {
    public partial class DataSetReportStandard : global::System.Data.DataSet {

        private ProjectDataTable tableProject;

        private ChartMarkerDataTable tableChartMarker;

        private ZoomDataTable tableZoom;

        private UsedPdfInReportDataTable tableUsedPdfInReport;

        private UsedManEntriesInReportDataTable tableUsedManEntriesInReport;

        private MemoDataTable tableMemo;

        private StatisticsDataTable tableStatistics;

        private ThresholdsMinMaxTempAndHumDataTable tableThresholdsMinMaxTempAndHum;

        private ThresholdsMinMaxTempDataTable tableThresholdsMinMaxTemp;

        private StatisticsJoinDataTable tableStatisticsJoin;

        private StatisticsPerSensorDataTable tableStatisticsPerSensor;

        private ValueTableCaptionDataTable tableValueTableCaption;

        private ValueTableDataTable tableValueTable;

        private DeviceConfigurationDataTable tableDeviceConfiguration;

        private ThresholdsZonesDataTable tableThresholdsZones;

        private AttachmentDataTable tableAttachment;

        private global::System.Data.DataRelation relationProject_Zoom;

        private global::System.Data.DataRelation relationProject_UsedPdfInReport;

        private global::System.Data.DataRelation relationProject_UsedManEntriesInReport;

        private global::System.Data.DataRelation relationProject_StatisticsJoin;

        private global::System.Data.DataRelation relationProject_ValueTableCaption;

        private global::System.Data.DataRelation relationProject_DeviceConfiguration;

        private global::System.Data.DataRelation relationProject_Attachment;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSetReportStandard() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProjectDataTable Project {
            get { return this.tableProject; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ChartMarkerDataTable ChartMarker {
            get { return this.tableChartMarker; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ZoomDataTable Zoom {
            get { return this.tableZoom; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UsedPdfInReportDataTable UsedPdfInReport {
            get { return this.tableUsedPdfInReport; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UsedManEntriesInReportDataTable UsedManEntriesInReport {
            get { return this.tableUsedManEntriesInReport; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MemoDataTable Memo {
            get { return this.tableMemo; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StatisticsDataTable Statistics {
            get { return this.tableStatistics; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ThresholdsMinMaxTempAndHumDataTable ThresholdsMinMaxTempAndHum {
            get { return this.tableThresholdsMinMaxTempAndHum; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ThresholdsMinMaxTempDataTable ThresholdsMinMaxTemp {
            get { return this.tableThresholdsMinMaxTemp; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StatisticsJoinDataTable StatisticsJoin {
            get { return this.tableStatisticsJoin; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StatisticsPerSensorDataTable StatisticsPerSensor {
            get { return this.tableStatisticsPerSensor; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ValueTableCaptionDataTable ValueTableCaption {
            get { return this.tableValueTableCaption; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ValueTableDataTable ValueTable {
            get { return this.tableValueTable; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DeviceConfigurationDataTable DeviceConfiguration {
            get { return this.tableDeviceConfiguration; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ThresholdsZonesDataTable ThresholdsZones {
            get { return this.tableThresholdsZones; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AttachmentDataTable Attachment {
            get { return this.tableAttachment; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DataSetReportStandard cln = ((DataSetReportStandard)(base.Clone()));
            cln.InitVars();
            return cln;
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableProject = ((ProjectDataTable)(base.Tables["Project"]));
            if ((this.tableProject != null)) {
                this.tableProject.InitVars();
            }
            this.tableChartMarker = ((ChartMarkerDataTable)(base.Tables["ChartMarker"]));
            if ((this.tableChartMarker != null)) {
                this.tableChartMarker.InitVars();
            }
            this.tableZoom = ((ZoomDataTable)(base.Tables["Zoom"]));
            if ((this.tableZoom != null)) {
                this.tableZoom.InitVars();
            }
            this.tableUsedPdfInReport = ((UsedPdfInReportDataTable)(base.Tables["UsedPdfInReport"]));
            if ((this.tableUsedPdfInReport != null)) {
                this.tableUsedPdfInReport.InitVars();
            }
            this.tableUsedManEntriesInReport = ((UsedManEntriesInReportDataTable)(base.Tables["UsedManEntriesInReport"]));
            if ((this.tableUsedManEntriesInReport != null)) {
                this.tableUsedManEntriesInReport.InitVars();
            }
            this.tableMemo = ((MemoDataTable)(base.Tables["Memo"]));
            if ((this.tableMemo != null)) {
                this.tableMemo.InitVars();
            }
            this.tableStatistics = ((StatisticsDataTable)(base.Tables["Statistics"]));
            if ((this.tableStatistics != null)) {
                this.tableStatistics.InitVars();
            }
            this.tableThresholdsMinMaxTempAndHum = ((ThresholdsMinMaxTempAndHumDataTable)(base.Tables["ThresholdsMinMaxTempAndHum"]));
            if ((this.tableThresholdsMinMaxTempAndHum != null)) {
                this.tableThresholdsMinMaxTempAndHum.InitVars();
            }
            this.tableThresholdsMinMaxTemp = ((ThresholdsMinMaxTempDataTable)(base.Tables["ThresholdsMinMaxTemp"]));
            if ((this.tableThresholdsMinMaxTemp != null)) {
                this.tableThresholdsMinMaxTemp.InitVars();
            }
            this.tableStatisticsJoin = ((StatisticsJoinDataTable)(base.Tables["StatisticsJoin"]));
            if ((this.tableStatisticsJoin != null)) {
                this.tableStatisticsJoin.InitVars();
            }
            this.tableStatisticsPerSensor = ((StatisticsPerSensorDataTable)(base.Tables["StatisticsPerSensor"]));
            if ((this.tableStatisticsPerSensor != null)) {
                this.tableStatisticsPerSensor.InitVars();
            }
            this.tableValueTableCaption = ((ValueTableCaptionDataTable)(base.Tables["ValueTableCaption"]));
            if ((this.tableValueTableCaption != null)) {
                this.tableValueTableCaption.InitVars();
            }
            this.tableValueTable = ((ValueTableDataTable)(base.Tables["ValueTable"]));
            if ((this.tableValueTable != null)) {
                this.tableValueTable.InitVars();
            }
            this.tableDeviceConfiguration = ((DeviceConfigurationDataTable)(base.Tables["DeviceConfiguration"]));
            if ((this.tableDeviceConfiguration != null)) {
                this.tableDeviceConfiguration.InitVars();
            }
            this.tableThresholdsZones = ((ThresholdsZonesDataTable)(base.Tables["ThresholdsZones"]));
            if ((this.tableThresholdsZones != null)) {
                this.tableThresholdsZones.InitVars();
            }
            this.tableAttachment = ((AttachmentDataTable)(base.Tables["Attachment"]));
            if ((this.tableAttachment != null)) {
                this.tableAttachment.InitVars();
            }
            this.relationProject_Zoom = this.Relations["Project_Zoom"];
            this.relationProject_UsedPdfInReport = this.Relations["Project_UsedPdfInReport"];
            this.relationProject_UsedManEntriesInReport = this.Relations["Project_UsedManEntriesInReport"];
            this.relationProject_StatisticsJoin = this.Relations["Project_StatisticsJoin"];
            this.relationProject_ValueTableCaption = this.Relations["Project_ValueTableCaption"];
            this.relationProject_DeviceConfiguration = this.Relations["Project_DeviceConfiguration"];
            this.relationProject_Attachment = this.Relations["Project_Attachment"];
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSetReportStandard";
            this.Namespace = "http://tempuri.org/DataSetReportStandard.xsd";
            this.EnforceConstraints = true;
            this.tableProject = new ProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tableChartMarker = new ChartMarkerDataTable();
            base.Tables.Add(this.tableChartMarker);
            this.tableZoom = new ZoomDataTable();
            base.Tables.Add(this.tableZoom);
            this.tableUsedPdfInReport = new UsedPdfInReportDataTable();
            base.Tables.Add(this.tableUsedPdfInReport);
            this.tableUsedManEntriesInReport = new UsedManEntriesInReportDataTable();
            base.Tables.Add(this.tableUsedManEntriesInReport);
            this.tableMemo = new MemoDataTable();
            base.Tables.Add(this.tableMemo);
            this.tableStatistics = new StatisticsDataTable();
            base.Tables.Add(this.tableStatistics);
            this.tableThresholdsMinMaxTempAndHum = new ThresholdsMinMaxTempAndHumDataTable();
            base.Tables.Add(this.tableThresholdsMinMaxTempAndHum);
            this.tableThresholdsMinMaxTemp = new ThresholdsMinMaxTempDataTable();
            base.Tables.Add(this.tableThresholdsMinMaxTemp);
            this.tableStatisticsJoin = new StatisticsJoinDataTable();
            base.Tables.Add(this.tableStatisticsJoin);
            this.tableStatisticsPerSensor = new StatisticsPerSensorDataTable();
            base.Tables.Add(this.tableStatisticsPerSensor);
            this.tableValueTableCaption = new ValueTableCaptionDataTable();
            base.Tables.Add(this.tableValueTableCaption);
            this.tableValueTable = new ValueTableDataTable();
            base.Tables.Add(this.tableValueTable);
            this.tableDeviceConfiguration = new DeviceConfigurationDataTable();
            base.Tables.Add(this.tableDeviceConfiguration);
            this.tableThresholdsZones = new ThresholdsZonesDataTable();
            base.Tables.Add(this.tableThresholdsZones);
            this.tableAttachment = new AttachmentDataTable();
            base.Tables.Add(this.tableAttachment);
            this.relationProject_Zoom = new global::System.Data.DataRelation("Project_Zoom", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableZoom.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_Zoom);
            this.relationProject_UsedPdfInReport = new global::System.Data.DataRelation("Project_UsedPdfInReport", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUsedPdfInReport.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_UsedPdfInReport);
            this.relationProject_UsedManEntriesInReport = new global::System.Data.DataRelation("Project_UsedManEntriesInReport", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUsedManEntriesInReport.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_UsedManEntriesInReport);
            this.relationProject_StatisticsJoin = new global::System.Data.DataRelation("Project_StatisticsJoin", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableStatisticsJoin.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_StatisticsJoin);
            this.relationProject_ValueTableCaption = new global::System.Data.DataRelation("Project_ValueTableCaption", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableValueTableCaption.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_ValueTableCaption);
            this.relationProject_DeviceConfiguration = new global::System.Data.DataRelation("Project_DeviceConfiguration", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableDeviceConfiguration.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_DeviceConfiguration);
            this.relationProject_Attachment = new global::System.Data.DataRelation("Project_Attachment", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableAttachment.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_Attachment);
        }

        public delegate void DeviceConfigurationRowChangeEventHandler(object sender, DeviceConfigurationRowChangeEvent e);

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
        public partial class ChartMarkerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnLabel;

            private global::System.Data.DataColumn columnPdfID;

            private global::System.Data.DataColumn columnSensorID;

            private global::System.Data.DataColumn columnDateTime;

            private global::System.Data.DataColumn columnComment;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChartMarkerDataTable() {
                this.TableName = "ChartMarker";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ChartMarkerRow AddChartMarkerRow(string ProjectName, string ViewName, char Label, string PdfID, string SensorID, string DateTime, string Comment, string Value) {
                ChartMarkerRow rowChartMarkerRow = ((ChartMarkerRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        ViewName,
                        Label,
                        PdfID,
                        SensorID,
                        DateTime,
                        Comment,
                        Value};
                rowChartMarkerRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowChartMarkerRow);
                return rowChartMarkerRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ChartMarkerDataTable cln = ((ChartMarkerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ChartMarkerDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnLabel = base.Columns["Label"];
                this.columnPdfID = base.Columns["PdfID"];
                this.columnSensorID = base.Columns["SensorID"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnComment = base.Columns["Comment"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnLabel = new global::System.Data.DataColumn("Label", typeof(char), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabel);
                this.columnPdfID = new global::System.Data.DataColumn("PdfID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPdfID);
                this.columnSensorID = new global::System.Data.DataColumn("SensorID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorID);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComment);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChartMarkerRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ChartMarkerRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ZoomDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnImage;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoomDataTable() {
                this.TableName = "Zoom";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoomRow AddZoomRow(ProjectRow parentProjectRowByProject_Zoom, string ViewName, byte[] Image) {
                ZoomRow rowZoomRow = ((ZoomRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        ViewName,
                        Image};
                if ((parentProjectRowByProject_Zoom != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_Zoom[0];
                }
                rowZoomRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowZoomRow);
                return rowZoomRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ZoomDataTable cln = ((ZoomDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ZoomDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnImage = base.Columns["Image"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnImage = new global::System.Data.DataColumn("Image", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImage);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ZoomRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ZoomRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UsedPdfInReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnUniqueID;

            private global::System.Data.DataColumn columnFileName;

            private global::System.Data.DataColumn columnLoggerID;

            private global::System.Data.DataColumn columnReportNumber;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsedPdfInReportDataTable() {
                this.TableName = "UsedPdfInReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsedPdfInReportRow AddUsedPdfInReportRow(ProjectRow parentProjectRowByProject_UsedPdfInReport, string UniqueID, string FileName, string LoggerID, string ReportNumber) {
                UsedPdfInReportRow rowUsedPdfInReportRow = ((UsedPdfInReportRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        UniqueID,
                        FileName,
                        LoggerID,
                        ReportNumber};
                if ((parentProjectRowByProject_UsedPdfInReport != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_UsedPdfInReport[0];
                }
                rowUsedPdfInReportRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUsedPdfInReportRow);
                return rowUsedPdfInReportRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UsedPdfInReportDataTable cln = ((UsedPdfInReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UsedPdfInReportDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnUniqueID = base.Columns["UniqueID"];
                this.columnFileName = base.Columns["FileName"];
                this.columnLoggerID = base.Columns["LoggerID"];
                this.columnReportNumber = base.Columns["ReportNumber"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnUniqueID = new global::System.Data.DataColumn("UniqueID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUniqueID);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnLoggerID = new global::System.Data.DataColumn("LoggerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoggerID);
                this.columnReportNumber = new global::System.Data.DataColumn("ReportNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportNumber);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnProjectName, this.columnUniqueID}, true));
                this.columnProjectName.AllowDBNull = false;
                this.columnUniqueID.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsedPdfInReportRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UsedPdfInReportRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UsedManEntriesInReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnUniqueID;

            private global::System.Data.DataColumn columnSensorID;

            private global::System.Data.DataColumn columnStatement;

            private global::System.Data.DataColumn columnEnteredBy;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsedManEntriesInReportDataTable() {
                this.TableName = "UsedManEntriesInReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsedManEntriesInReportRow AddUsedManEntriesInReportRow(ProjectRow parentProjectRowByProject_UsedManEntriesInReport, string UniqueID, string SensorID, string Statement, string EnteredBy, string Value) {
                UsedManEntriesInReportRow rowUsedManEntriesInReportRow = ((UsedManEntriesInReportRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        UniqueID,
                        SensorID,
                        Statement,
                        EnteredBy,
                        Value};
                if ((parentProjectRowByProject_UsedManEntriesInReport != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_UsedManEntriesInReport[0];
                }
                rowUsedManEntriesInReportRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUsedManEntriesInReportRow);
                return rowUsedManEntriesInReportRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UsedManEntriesInReportDataTable cln = ((UsedManEntriesInReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UsedManEntriesInReportDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnUniqueID = base.Columns["UniqueID"];
                this.columnSensorID = base.Columns["SensorID"];
                this.columnStatement = base.Columns["Statement"];
                this.columnEnteredBy = base.Columns["EnteredBy"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnUniqueID = new global::System.Data.DataColumn("UniqueID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUniqueID);
                this.columnSensorID = new global::System.Data.DataColumn("SensorID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorID);
                this.columnStatement = new global::System.Data.DataColumn("Statement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatement);
                this.columnEnteredBy = new global::System.Data.DataColumn("EnteredBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnteredBy);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsedManEntriesInReportRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UsedManEntriesInReportRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MemoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnTimeStamp;

            private global::System.Data.DataColumn columnUser;

            private global::System.Data.DataColumn columnText;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MemoDataTable() {
                this.TableName = "Memo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MemoRow AddMemoRow(string ProjectName, string ViewName, uint ID, string TimeStamp, string User, string Text) {
                MemoRow rowMemoRow = ((MemoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        ViewName,
                        ID,
                        TimeStamp,
                        User,
                        Text};
                rowMemoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMemoRow);
                return rowMemoRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MemoDataTable cln = ((MemoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MemoDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnID = base.Columns["ID"];
                this.columnTimeStamp = base.Columns["TimeStamp"];
                this.columnUser = base.Columns["User"];
                this.columnText = base.Columns["Text"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTimeStamp = new global::System.Data.DataColumn("TimeStamp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeStamp);
                this.columnUser = new global::System.Data.DataColumn("User", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUser);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MemoRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MemoRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StatisticsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnRange;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatisticsDataTable() {
                this.TableName = "Statistics";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatisticsRow AddStatisticsRow(string ProjectName, string ViewName, string Range) {
                StatisticsRow rowStatisticsRow = ((StatisticsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        ViewName,
                        Range};
                rowStatisticsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowStatisticsRow);
                return rowStatisticsRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                StatisticsDataTable cln = ((StatisticsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new StatisticsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnRange = base.Columns["Range"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnRange = new global::System.Data.DataColumn("Range", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRange);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StatisticsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StatisticsRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ThresholdsMinMaxTempAndHumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnTemperatureLowerThreshold;

            private global::System.Data.DataColumn columnTemperatureUpperThreshold;

            private global::System.Data.DataColumn columnHumidityLowerThreshold;

            private global::System.Data.DataColumn columnHumidityUpperThreshold;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThresholdsMinMaxTempAndHumDataTable() {
                this.TableName = "ThresholdsMinMaxTempAndHum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThresholdsMinMaxTempAndHumRow AddThresholdsMinMaxTempAndHumRow(string ProjectName, string ViewName, string TemperatureLowerThreshold, string TemperatureUpperThreshold, string HumidityLowerThreshold, string HumidityUpperThreshold) {
                ThresholdsMinMaxTempAndHumRow rowThresholdsMinMaxTempAndHumRow = ((ThresholdsMinMaxTempAndHumRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        ViewName,
                        TemperatureLowerThreshold,
                        TemperatureUpperThreshold,
                        HumidityLowerThreshold,
                        HumidityUpperThreshold};
                rowThresholdsMinMaxTempAndHumRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowThresholdsMinMaxTempAndHumRow);
                return rowThresholdsMinMaxTempAndHumRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ThresholdsMinMaxTempAndHumDataTable cln = ((ThresholdsMinMaxTempAndHumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ThresholdsMinMaxTempAndHumDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnTemperatureLowerThreshold = base.Columns["TemperatureLowerThreshold"];
                this.columnTemperatureUpperThreshold = base.Columns["TemperatureUpperThreshold"];
                this.columnHumidityLowerThreshold = base.Columns["HumidityLowerThreshold"];
                this.columnHumidityUpperThreshold = base.Columns["HumidityUpperThreshold"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnTemperatureLowerThreshold = new global::System.Data.DataColumn("TemperatureLowerThreshold", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureLowerThreshold);
                this.columnTemperatureUpperThreshold = new global::System.Data.DataColumn("TemperatureUpperThreshold", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureUpperThreshold);
                this.columnHumidityLowerThreshold = new global::System.Data.DataColumn("HumidityLowerThreshold", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHumidityLowerThreshold);
                this.columnHumidityUpperThreshold = new global::System.Data.DataColumn("HumidityUpperThreshold", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHumidityUpperThreshold);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ThresholdsMinMaxTempAndHumRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ThresholdsMinMaxTempAndHumRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ThresholdsMinMaxTempDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnTemperatureLowerThreshold;

            private global::System.Data.DataColumn columnTemperatureUpperThreshold;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThresholdsMinMaxTempDataTable() {
                this.TableName = "ThresholdsMinMaxTemp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThresholdsMinMaxTempRow AddThresholdsMinMaxTempRow(string ProjectName, string ViewName, string TemperatureLowerThreshold, string TemperatureUpperThreshold) {
                ThresholdsMinMaxTempRow rowThresholdsMinMaxTempRow = ((ThresholdsMinMaxTempRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        ViewName,
                        TemperatureLowerThreshold,
                        TemperatureUpperThreshold};
                rowThresholdsMinMaxTempRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowThresholdsMinMaxTempRow);
                return rowThresholdsMinMaxTempRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ThresholdsMinMaxTempDataTable cln = ((ThresholdsMinMaxTempDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ThresholdsMinMaxTempDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnTemperatureLowerThreshold = base.Columns["TemperatureLowerThreshold"];
                this.columnTemperatureUpperThreshold = base.Columns["TemperatureUpperThreshold"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnTemperatureLowerThreshold = new global::System.Data.DataColumn("TemperatureLowerThreshold", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureLowerThreshold);
                this.columnTemperatureUpperThreshold = new global::System.Data.DataColumn("TemperatureUpperThreshold", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureUpperThreshold);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ThresholdsMinMaxTempRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ThresholdsMinMaxTempRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StatisticsJoinDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnUnit;

            private global::System.Data.DataColumn columnAverage;

            private global::System.Data.DataColumn columnVariance;

            private global::System.Data.DataColumn columnStdDeviation;

            private global::System.Data.DataColumn columnMin;

            private global::System.Data.DataColumn columnMax;

            private global::System.Data.DataColumn columnTimeGreaterMax;

            private global::System.Data.DataColumn columnTimeGreaterMaxStatus;

            private global::System.Data.DataColumn columnTimeSmallerMin;

            private global::System.Data.DataColumn columnTimeSmallerMinStatus;

            private global::System.Data.DataColumn columnTimeOutMinMax;

            private global::System.Data.DataColumn columnTimeInMinMax;

            private global::System.Data.DataColumn columnMKT;

            private global::System.Data.DataColumn columnActivationEnergy;

            private global::System.Data.DataColumn columnTimeGreaterMaxRelHumidity;

            private global::System.Data.DataColumn columnTimeSmallerMinRelHumidity;

            private global::System.Data.DataColumn columnTimeGreaterMaxRelHumidityStatus;

            private global::System.Data.DataColumn columnTimeSmallerMinRelHumidityStatus;

            private global::System.Data.DataColumn columnMinHumidity;

            private global::System.Data.DataColumn columnMaxHumidity;

            private global::System.Data.DataColumn columnAverageHumidity;

            private global::System.Data.DataColumn columnZ0Time;

            private global::System.Data.DataColumn columnZ1Time;

            private global::System.Data.DataColumn columnZ2Time;

            private global::System.Data.DataColumn columnZ3Time;

            private global::System.Data.DataColumn columnZ4Time;

            private global::System.Data.DataColumn columnZ5Time;

            private global::System.Data.DataColumn columnZ6Time;

            private global::System.Data.DataColumn columnZ7Time;

            private global::System.Data.DataColumn columnZ0Status;

            private global::System.Data.DataColumn columnZ1Status;

            private global::System.Data.DataColumn columnZ2Status;

            private global::System.Data.DataColumn columnZ3Status;

            private global::System.Data.DataColumn columnZ5Status;

            private global::System.Data.DataColumn columnZ6Status;

            private global::System.Data.DataColumn columnZ7Status;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations0;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations1;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations2;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations3;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations5;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations6;

            private global::System.Data.DataColumn columnNumberAndAllowedViolations7;

            private global::System.Data.DataColumn columnZ0TimeLongestExcursion;

            private global::System.Data.DataColumn columnZ1TimeLongestExcursion;

            private global::System.Data.DataColumn columnZ2TimeLongestExcursion;

            private global::System.Data.DataColumn columnZ3TimeLongestExcursion;

            private global::System.Data.DataColumn columnZ5TimeLongestExcursion;

            private global::System.Data.DataColumn columnZ6TimeLongestExcursion;

            private global::System.Data.DataColumn columnZ7TimeLongestExcursion;

            private global::System.Data.DataColumn columnMktMinStatus;

            private global::System.Data.DataColumn columnMktMaxStatus;

            private global::System.Data.DataColumn columnDurationCurrent;

            private global::System.Data.DataColumn columnDurationStatus;

            private global::System.Data.DataColumn columnOverallStatus;

            private global::System.Data.DataColumn columnStatusImage;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatisticsJoinDataTable() {
                this.TableName = "StatisticsJoin";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatisticsJoinRow AddStatisticsJoinRow(ProjectRow parentProjectRowByProject_StatisticsJoin, string ViewName, string Unit, string Average, string Variance, string StdDeviation, string Min, string Max, string TimeGreaterMax, string TimeGreaterMaxStatus, string TimeSmallerMin, string TimeSmallerMinStatus, string TimeOutMinMax, string TimeInMinMax, string MKT, string ActivationEnergy, string TimeGreaterMaxRelHumidity, string TimeSmallerMinRelHumidity, string TimeGreaterMaxRelHumidityStatus, string TimeSmallerMinRelHumidityStatus, string MinHumidity, string MaxHumidity, string AverageHumidity, string Z0Time, string Z1Time, string Z2Time, string Z3Time, string Z4Time, string Z5Time, string Z6Time, string Z7Time, string Z0Status, string Z1Status, string Z2Status, string Z3Status, string Z5Status, string Z6Status, string Z7Status, string NumberAndAllowedViolations0, string NumberAndAllowedViolations1, string NumberAndAllowedViolations2, string NumberAndAllowedViolations3, string NumberAndAllowedViolations5, string NumberAndAllowedViolations6, string NumberAndAllowedViolations7, string Z0TimeLongestExcursion, string Z1TimeLongestExcursion, string Z2TimeLongestExcursion, string Z3TimeLongestExcursion, string Z5TimeLongestExcursion, string Z6TimeLongestExcursion, string Z7TimeLongestExcursion, string MktMinStatus, string MktMaxStatus, string DurationCurrent, string DurationStatus, string OverallStatus, byte[] StatusImage) {
                StatisticsJoinRow rowStatisticsJoinRow = ((StatisticsJoinRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        ViewName,
                        Unit,
                        Average,
                        Variance,
                        StdDeviation,
                        Min,
                        Max,
                        TimeGreaterMax,
                        TimeGreaterMaxStatus,
                        TimeSmallerMin,
                        TimeSmallerMinStatus,
                        TimeOutMinMax,
                        TimeInMinMax,
                        MKT,
                        ActivationEnergy,
                        TimeGreaterMaxRelHumidity,
                        TimeSmallerMinRelHumidity,
                        TimeGreaterMaxRelHumidityStatus,
                        TimeSmallerMinRelHumidityStatus,
                        MinHumidity,
                        MaxHumidity,
                        AverageHumidity,
                        Z0Time,
                        Z1Time,
                        Z2Time,
                        Z3Time,
                        Z4Time,
                        Z5Time,
                        Z6Time,
                        Z7Time,
                        Z0Status,
                        Z1Status,
                        Z2Status,
                        Z3Status,
                        Z5Status,
                        Z6Status,
                        Z7Status,
                        NumberAndAllowedViolations0,
                        NumberAndAllowedViolations1,
                        NumberAndAllowedViolations2,
                        NumberAndAllowedViolations3,
                        NumberAndAllowedViolations5,
                        NumberAndAllowedViolations6,
                        NumberAndAllowedViolations7,
                        Z0TimeLongestExcursion,
                        Z1TimeLongestExcursion,
                        Z2TimeLongestExcursion,
                        Z3TimeLongestExcursion,
                        Z5TimeLongestExcursion,
                        Z6TimeLongestExcursion,
                        Z7TimeLongestExcursion,
                        MktMinStatus,
                        MktMaxStatus,
                        DurationCurrent,
                        DurationStatus,
                        OverallStatus,
                        StatusImage};
                if ((parentProjectRowByProject_StatisticsJoin != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_StatisticsJoin[0];
                }
                rowStatisticsJoinRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowStatisticsJoinRow);
                return rowStatisticsJoinRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                StatisticsJoinDataTable cln = ((StatisticsJoinDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new StatisticsJoinDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnUnit = base.Columns["Unit"];
                this.columnAverage = base.Columns["Average"];
                this.columnVariance = base.Columns["Variance"];
                this.columnStdDeviation = base.Columns["StdDeviation"];
                this.columnMin = base.Columns["Min"];
                this.columnMax = base.Columns["Max"];
                this.columnTimeGreaterMax = base.Columns["TimeGreaterMax"];
                this.columnTimeGreaterMaxStatus = base.Columns["TimeGreaterMaxStatus"];
                this.columnTimeSmallerMin = base.Columns["TimeSmallerMin"];
                this.columnTimeSmallerMinStatus = base.Columns["TimeSmallerMinStatus"];
                this.columnTimeOutMinMax = base.Columns["TimeOutMinMax"];
                this.columnTimeInMinMax = base.Columns["TimeInMinMax"];
                this.columnMKT = base.Columns["MKT"];
                this.columnActivationEnergy = base.Columns["ActivationEnergy"];
                this.columnTimeGreaterMaxRelHumidity = base.Columns["TimeGreaterMaxRelHumidity"];
                this.columnTimeSmallerMinRelHumidity = base.Columns["TimeSmallerMinRelHumidity"];
                this.columnTimeGreaterMaxRelHumidityStatus = base.Columns["TimeGreaterMaxRelHumidityStatus"];
                this.columnTimeSmallerMinRelHumidityStatus = base.Columns["TimeSmallerMinRelHumidityStatus"];
                this.columnMinHumidity = base.Columns["MinHumidity"];
                this.columnMaxHumidity = base.Columns["MaxHumidity"];
                this.columnAverageHumidity = base.Columns["AverageHumidity"];
                this.columnZ0Time = base.Columns["Z0Time"];
                this.columnZ1Time = base.Columns["Z1Time"];
                this.columnZ2Time = base.Columns["Z2Time"];
                this.columnZ3Time = base.Columns["Z3Time"];
                this.columnZ4Time = base.Columns["Z4Time"];
                this.columnZ5Time = base.Columns["Z5Time"];
                this.columnZ6Time = base.Columns["Z6Time"];
                this.columnZ7Time = base.Columns["Z7Time"];
                this.columnZ0Status = base.Columns["Z0Status"];
                this.columnZ1Status = base.Columns["Z1Status"];
                this.columnZ2Status = base.Columns["Z2Status"];
                this.columnZ3Status = base.Columns["Z3Status"];
                this.columnZ5Status = base.Columns["Z5Status"];
                this.columnZ6Status = base.Columns["Z6Status"];
                this.columnZ7Status = base.Columns["Z7Status"];
                this.columnNumberAndAllowedViolations0 = base.Columns["NumberAndAllowedViolations0"];
                this.columnNumberAndAllowedViolations1 = base.Columns["NumberAndAllowedViolations1"];
                this.columnNumberAndAllowedViolations2 = base.Columns["NumberAndAllowedViolations2"];
                this.columnNumberAndAllowedViolations3 = base.Columns["NumberAndAllowedViolations3"];
                this.columnNumberAndAllowedViolations5 = base.Columns["NumberAndAllowedViolations5"];
                this.columnNumberAndAllowedViolations6 = base.Columns["NumberAndAllowedViolations6"];
                this.columnNumberAndAllowedViolations7 = base.Columns["NumberAndAllowedViolations7"];
                this.columnZ0TimeLongestExcursion = base.Columns["Z0TimeLongestExcursion"];
                this.columnZ1TimeLongestExcursion = base.Columns["Z1TimeLongestExcursion"];
                this.columnZ2TimeLongestExcursion = base.Columns["Z2TimeLongestExcursion"];
                this.columnZ3TimeLongestExcursion = base.Columns["Z3TimeLongestExcursion"];
                this.columnZ5TimeLongestExcursion = base.Columns["Z5TimeLongestExcursion"];
                this.columnZ6TimeLongestExcursion = base.Columns["Z6TimeLongestExcursion"];
                this.columnZ7TimeLongestExcursion = base.Columns["Z7TimeLongestExcursion"];
                this.columnMktMinStatus = base.Columns["MktMinStatus"];
                this.columnMktMaxStatus = base.Columns["MktMaxStatus"];
                this.columnDurationCurrent = base.Columns["DurationCurrent"];
                this.columnDurationStatus = base.Columns["DurationStatus"];
                this.columnOverallStatus = base.Columns["OverallStatus"];
                this.columnStatusImage = base.Columns["StatusImage"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnUnit = new global::System.Data.DataColumn("Unit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnit);
                this.columnAverage = new global::System.Data.DataColumn("Average", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverage);
                this.columnVariance = new global::System.Data.DataColumn("Variance", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariance);
                this.columnStdDeviation = new global::System.Data.DataColumn("StdDeviation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStdDeviation);
                this.columnMin = new global::System.Data.DataColumn("Min", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMin);
                this.columnMax = new global::System.Data.DataColumn("Max", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMax);
                this.columnTimeGreaterMax = new global::System.Data.DataColumn("TimeGreaterMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeGreaterMax);
                this.columnTimeGreaterMaxStatus = new global::System.Data.DataColumn("TimeGreaterMaxStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeGreaterMaxStatus);
                this.columnTimeSmallerMin = new global::System.Data.DataColumn("TimeSmallerMin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSmallerMin);
                this.columnTimeSmallerMinStatus = new global::System.Data.DataColumn("TimeSmallerMinStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSmallerMinStatus);
                this.columnTimeOutMinMax = new global::System.Data.DataColumn("TimeOutMinMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeOutMinMax);
                this.columnTimeInMinMax = new global::System.Data.DataColumn("TimeInMinMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeInMinMax);
                this.columnMKT = new global::System.Data.DataColumn("MKT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKT);
                this.columnActivationEnergy = new global::System.Data.DataColumn("ActivationEnergy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationEnergy);
                this.columnTimeGreaterMaxRelHumidity = new global::System.Data.DataColumn("TimeGreaterMaxRelHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeGreaterMaxRelHumidity);
                this.columnTimeSmallerMinRelHumidity = new global::System.Data.DataColumn("TimeSmallerMinRelHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSmallerMinRelHumidity);
                this.columnTimeGreaterMaxRelHumidityStatus = new global::System.Data.DataColumn("TimeGreaterMaxRelHumidityStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeGreaterMaxRelHumidityStatus);
                this.columnTimeSmallerMinRelHumidityStatus = new global::System.Data.DataColumn("TimeSmallerMinRelHumidityStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeSmallerMinRelHumidityStatus);
                this.columnMinHumidity = new global::System.Data.DataColumn("MinHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinHumidity);
                this.columnMaxHumidity = new global::System.Data.DataColumn("MaxHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxHumidity);
                this.columnAverageHumidity = new global::System.Data.DataColumn("AverageHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverageHumidity);
                this.columnZ0Time = new global::System.Data.DataColumn("Z0Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ0Time);
                this.columnZ1Time = new global::System.Data.DataColumn("Z1Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ1Time);
                this.columnZ2Time = new global::System.Data.DataColumn("Z2Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ2Time);
                this.columnZ3Time = new global::System.Data.DataColumn("Z3Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ3Time);
                this.columnZ4Time = new global::System.Data.DataColumn("Z4Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ4Time);
                this.columnZ5Time = new global::System.Data.DataColumn("Z5Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ5Time);
                this.columnZ6Time = new global::System.Data.DataColumn("Z6Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ6Time);
                this.columnZ7Time = new global::System.Data.DataColumn("Z7Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ7Time);
                this.columnZ0Status = new global::System.Data.DataColumn("Z0Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ0Status);
                this.columnZ1Status = new global::System.Data.DataColumn("Z1Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ1Status);
                this.columnZ2Status = new global::System.Data.DataColumn("Z2Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ2Status);
                this.columnZ3Status = new global::System.Data.DataColumn("Z3Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ3Status);
                this.columnZ5Status = new global::System.Data.DataColumn("Z5Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ5Status);
                this.columnZ6Status = new global::System.Data.DataColumn("Z6Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ6Status);
                this.columnZ7Status = new global::System.Data.DataColumn("Z7Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ7Status);
                this.columnNumberAndAllowedViolations0 = new global::System.Data.DataColumn("NumberAndAllowedViolations0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberAndAllowedViolations0);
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
                this.columnZ0TimeLongestExcursion = new global::System.Data.DataColumn("Z0TimeLongestExcursion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ0TimeLongestExcursion);
                this.columnZ1TimeLongestExcursion = new global::System.Data.DataColumn("Z1TimeLongestExcursion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ1TimeLongestExcursion);
                this.columnZ2TimeLongestExcursion = new global::System.Data.DataColumn("Z2TimeLongestExcursion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ2TimeLongestExcursion);
                this.columnZ3TimeLongestExcursion = new global::System.Data.DataColumn("Z3TimeLongestExcursion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ3TimeLongestExcursion);
                this.columnZ5TimeLongestExcursion = new global::System.Data.DataColumn("Z5TimeLongestExcursion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ5TimeLongestExcursion);
                this.columnZ6TimeLongestExcursion = new global::System.Data.DataColumn("Z6TimeLongestExcursion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ6TimeLongestExcursion);
                this.columnZ7TimeLongestExcursion = new global::System.Data.DataColumn("Z7TimeLongestExcursion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ7TimeLongestExcursion);
                this.columnMktMinStatus = new global::System.Data.DataColumn("MktMinStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMktMinStatus);
                this.columnMktMaxStatus = new global::System.Data.DataColumn("MktMaxStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMktMaxStatus);
                this.columnDurationCurrent = new global::System.Data.DataColumn("DurationCurrent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDurationCurrent);
                this.columnDurationStatus = new global::System.Data.DataColumn("DurationStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDurationStatus);
                this.columnOverallStatus = new global::System.Data.DataColumn("OverallStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverallStatus);
                this.columnStatusImage = new global::System.Data.DataColumn("StatusImage", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusImage);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StatisticsJoinRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StatisticsJoinRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StatisticsPerSensorDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnPdfID;

            private global::System.Data.DataColumn columnSensorID;

            private global::System.Data.DataColumn columnColorImage;

            private global::System.Data.DataColumn columnUnit;

            private global::System.Data.DataColumn columnAverage;

            private global::System.Data.DataColumn columnVariance;

            private global::System.Data.DataColumn columnStandardDeviation;

            private global::System.Data.DataColumn columnMin;

            private global::System.Data.DataColumn columnMax;

            private global::System.Data.DataColumn columnZ3Time;

            private global::System.Data.DataColumn columnZ5Time;

            private global::System.Data.DataColumn columnOutOfRangeTime;

            private global::System.Data.DataColumn columnInRangeTime;

            private global::System.Data.DataColumn columnMKT;

            private global::System.Data.DataColumn columnActivationEnergy;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatisticsPerSensorDataTable() {
                this.TableName = "StatisticsPerSensor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatisticsPerSensorRow AddStatisticsPerSensorRow(string ProjectName, string ViewName, string PdfID, string SensorID, byte[] ColorImage, string Unit, string Average, string Variance, string StandardDeviation, string Min, string Max, string Z3Time, string Z5Time, string OutOfRangeTime, string InRangeTime, string MKT, string ActivationEnergy) {
                StatisticsPerSensorRow rowStatisticsPerSensorRow = ((StatisticsPerSensorRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        ViewName,
                        PdfID,
                        SensorID,
                        ColorImage,
                        Unit,
                        Average,
                        Variance,
                        StandardDeviation,
                        Min,
                        Max,
                        Z3Time,
                        Z5Time,
                        OutOfRangeTime,
                        InRangeTime,
                        MKT,
                        ActivationEnergy};
                rowStatisticsPerSensorRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowStatisticsPerSensorRow);
                return rowStatisticsPerSensorRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                StatisticsPerSensorDataTable cln = ((StatisticsPerSensorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new StatisticsPerSensorDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnPdfID = base.Columns["PdfID"];
                this.columnSensorID = base.Columns["SensorID"];
                this.columnColorImage = base.Columns["ColorImage"];
                this.columnUnit = base.Columns["Unit"];
                this.columnAverage = base.Columns["Average"];
                this.columnVariance = base.Columns["Variance"];
                this.columnStandardDeviation = base.Columns["StandardDeviation"];
                this.columnMin = base.Columns["Min"];
                this.columnMax = base.Columns["Max"];
                this.columnZ3Time = base.Columns["Z3Time"];
                this.columnZ5Time = base.Columns["Z5Time"];
                this.columnOutOfRangeTime = base.Columns["OutOfRangeTime"];
                this.columnInRangeTime = base.Columns["InRangeTime"];
                this.columnMKT = base.Columns["MKT"];
                this.columnActivationEnergy = base.Columns["ActivationEnergy"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnPdfID = new global::System.Data.DataColumn("PdfID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPdfID);
                this.columnSensorID = new global::System.Data.DataColumn("SensorID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorID);
                this.columnColorImage = new global::System.Data.DataColumn("ColorImage", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColorImage);
                this.columnUnit = new global::System.Data.DataColumn("Unit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnit);
                this.columnAverage = new global::System.Data.DataColumn("Average", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverage);
                this.columnVariance = new global::System.Data.DataColumn("Variance", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariance);
                this.columnStandardDeviation = new global::System.Data.DataColumn("StandardDeviation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStandardDeviation);
                this.columnMin = new global::System.Data.DataColumn("Min", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMin);
                this.columnMax = new global::System.Data.DataColumn("Max", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMax);
                this.columnZ3Time = new global::System.Data.DataColumn("Z3Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ3Time);
                this.columnZ5Time = new global::System.Data.DataColumn("Z5Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZ5Time);
                this.columnOutOfRangeTime = new global::System.Data.DataColumn("OutOfRangeTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutOfRangeTime);
                this.columnInRangeTime = new global::System.Data.DataColumn("InRangeTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInRangeTime);
                this.columnMKT = new global::System.Data.DataColumn("MKT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKT);
                this.columnActivationEnergy = new global::System.Data.DataColumn("ActivationEnergy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationEnergy);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StatisticsPerSensorRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StatisticsPerSensorRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ValueTableCaptionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnPdfID;

            private global::System.Data.DataColumn columnSensorID;

            private global::System.Data.DataColumn columnCaption;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTableCaptionDataTable() {
                this.TableName = "ValueTableCaption";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTableCaptionRow AddValueTableCaptionRow(ProjectRow parentProjectRowByProject_ValueTableCaption, int PdfID, uint SensorID, string Caption) {
                ValueTableCaptionRow rowValueTableCaptionRow = ((ValueTableCaptionRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        PdfID,
                        SensorID,
                        Caption};
                if ((parentProjectRowByProject_ValueTableCaption != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_ValueTableCaption[0];
                }
                rowValueTableCaptionRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowValueTableCaptionRow);
                return rowValueTableCaptionRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ValueTableCaptionDataTable cln = ((ValueTableCaptionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ValueTableCaptionDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnPdfID = base.Columns["PdfID"];
                this.columnSensorID = base.Columns["SensorID"];
                this.columnCaption = base.Columns["Caption"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnPdfID = new global::System.Data.DataColumn("PdfID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPdfID);
                this.columnSensorID = new global::System.Data.DataColumn("SensorID", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorID);
                this.columnCaption = new global::System.Data.DataColumn("Caption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ValueTableCaptionRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ValueTableCaptionRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ValueTableDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnPdfID;

            private global::System.Data.DataColumn columnSensorID;

            private global::System.Data.DataColumn columnRowNumber;

            private global::System.Data.DataColumn columnTime;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTableDataTable() {
                this.TableName = "ValueTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ValueTableRow AddValueTableRow(string ProjectName, int PdfID, uint SensorID, int RowNumber, string Time, string Value) {
                ValueTableRow rowValueTableRow = ((ValueTableRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        PdfID,
                        SensorID,
                        RowNumber,
                        Time,
                        Value};
                rowValueTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowValueTableRow);
                return rowValueTableRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ValueTableDataTable cln = ((ValueTableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ValueTableDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnPdfID = base.Columns["PdfID"];
                this.columnSensorID = base.Columns["SensorID"];
                this.columnRowNumber = base.Columns["RowNumber"];
                this.columnTime = base.Columns["Time"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnPdfID = new global::System.Data.DataColumn("PdfID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPdfID);
                this.columnSensorID = new global::System.Data.DataColumn("SensorID", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorID);
                this.columnRowNumber = new global::System.Data.DataColumn("RowNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowNumber);
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ValueTableRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ValueTableRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DeviceConfigurationDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnProfileChecksum;

            private global::System.Data.DataColumn columnProfileID;

            private global::System.Data.DataColumn columnType;

            private global::System.Data.DataColumn columnLoggerID;

            private global::System.Data.DataColumn columnConfiguredBy;

            private global::System.Data.DataColumn columnCurrentState;

            private global::System.Data.DataColumn columnRemainingBattery;

            private global::System.Data.DataColumn columnDeviceInitialization;

            private global::System.Data.DataColumn columnReportTitle;

            private global::System.Data.DataColumn columnShowInfoFieldsInLine1and2;

            private global::System.Data.DataColumn columnAddInfoLine1;

            private global::System.Data.DataColumn columnAddInfoLine2;

            private global::System.Data.DataColumn columnAddInfoLine3;

            private global::System.Data.DataColumn columnAddInfoLine4;

            private global::System.Data.DataColumn columnAddInfoLine5;

            private global::System.Data.DataColumn columnAddInfoLine6;

            private global::System.Data.DataColumn columnAddInfoLine7;

            private global::System.Data.DataColumn columnAddInfoLine8;

            private global::System.Data.DataColumn columnAddInfoField1;

            private global::System.Data.DataColumn columnAddInfoField2;

            private global::System.Data.DataColumn columnAddInfoField3;

            private global::System.Data.DataColumn columnAddInfoField4;

            private global::System.Data.DataColumn columnAddInfoField5;

            private global::System.Data.DataColumn columnAddInfoField6;

            private global::System.Data.DataColumn columnAddInfoField7;

            private global::System.Data.DataColumn columnAddInfoField8;

            private global::System.Data.DataColumn columnAddHiddenLine1;

            private global::System.Data.DataColumn columnAddHiddenLine2;

            private global::System.Data.DataColumn columnFileName;

            private global::System.Data.DataColumn columnLogIntervalDuration;

            private global::System.Data.DataColumn columnLogMode;

            private global::System.Data.DataColumn columnMKTActivationEnergy;

            private global::System.Data.DataColumn columnStartMode;

            private global::System.Data.DataColumn columnTransitInitialState;

            private global::System.Data.DataColumn columnAlarmMode;

            private global::System.Data.DataColumn columnAlarmModeCodeForReport;

            private global::System.Data.DataColumn columnZone3and5Coupled;

            private global::System.Data.DataColumn columnTempZ0;

            private global::System.Data.DataColumn columnTempZ1;

            private global::System.Data.DataColumn columnTempZ2;

            private global::System.Data.DataColumn columnTempZ3;

            private global::System.Data.DataColumn columnTempZ4;

            private global::System.Data.DataColumn columnTempZ5;

            private global::System.Data.DataColumn columnTempZ6;

            private global::System.Data.DataColumn columnTempZ7;

            private global::System.Data.DataColumn columnAllowedTimeZ0;

            private global::System.Data.DataColumn columnAllowedTimeZ1;

            private global::System.Data.DataColumn columnAllowedTimeZ2;

            private global::System.Data.DataColumn columnAllowedTimeZ3;

            private global::System.Data.DataColumn columnAllowedTimeZ4;

            private global::System.Data.DataColumn columnAllowedTimeZ5;

            private global::System.Data.DataColumn columnAllowedTimeZ6;

            private global::System.Data.DataColumn columnAllowedTimeZ7;

            private global::System.Data.DataColumn columnEventModeZ0;

            private global::System.Data.DataColumn columnEventModeZ1;

            private global::System.Data.DataColumn columnEventModeZ2;

            private global::System.Data.DataColumn columnEventModeZ3;

            private global::System.Data.DataColumn columnEventModeZ5;

            private global::System.Data.DataColumn columnEventModeZ6;

            private global::System.Data.DataColumn columnEventModeZ7;

            private global::System.Data.DataColumn columnAllowedViolationsZ0;

            private global::System.Data.DataColumn columnAllowedViolationsZ1;

            private global::System.Data.DataColumn columnAllowedViolationsZ2;

            private global::System.Data.DataColumn columnAllowedViolationsZ3;

            private global::System.Data.DataColumn columnAllowedViolationsZ5;

            private global::System.Data.DataColumn columnAllowedViolationsZ6;

            private global::System.Data.DataColumn columnAllowedViolationsZ7;

            private global::System.Data.DataColumn columnUpperThresholdTemperatureCaption;

            private global::System.Data.DataColumn columnLowerThresholdTemperatureCaption;

            private global::System.Data.DataColumn columnUpperThresholdTemperature;

            private global::System.Data.DataColumn columnLowerThresholdTemperature;

            private global::System.Data.DataColumn columnAlarmDelay;

            private global::System.Data.DataColumn columnUpperThresholdRelHumidityCaption;

            private global::System.Data.DataColumn columnLowerThresholdRelHumidityCaption;

            private global::System.Data.DataColumn columnUpperThresholdRelHumidity;

            private global::System.Data.DataColumn columnLowerThresholdRelHumidity;

            private global::System.Data.DataColumn columnInspectionRange;

            private global::System.Data.DataColumn columnPDFCustomizing;

            private global::System.Data.DataColumn columnPDFLanguage;

            private global::System.Data.DataColumn columnYAxisScalingOfChart1;

            private global::System.Data.DataColumn columnYAxisScalingOfChart2;

            private global::System.Data.DataColumn columnYAxisScalingOfChart3;

            private global::System.Data.DataColumn columnTimeZone;

            private global::System.Data.DataColumn columnAdd1Hour;

            private global::System.Data.DataColumn columnDateFormat;

            private global::System.Data.DataColumn columnTimeFormat;

            private global::System.Data.DataColumn columnTemperatureUnit;

            private global::System.Data.DataColumn columnDecimalSeparator;

            private global::System.Data.DataColumn columnButtonMode;

            private global::System.Data.DataColumn columnDisplayMode;

            private global::System.Data.DataColumn columnShowProfileIDonLCD;

            private global::System.Data.DataColumn columnStartDelay;

            private global::System.Data.DataColumn columnTransitDelay;

            private global::System.Data.DataColumn columnDelayTime;

            private global::System.Data.DataColumn columnOneDelayIsSet;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceConfigurationDataTable() {
                this.TableName = "DeviceConfiguration";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            public event DeviceConfigurationRowChangeEventHandler DeviceConfigurationRowChanging;

            public event DeviceConfigurationRowChangeEventHandler DeviceConfigurationRowChanged;

            public event DeviceConfigurationRowChangeEventHandler DeviceConfigurationRowDeleting;

            public event DeviceConfigurationRowChangeEventHandler DeviceConfigurationRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceConfigurationRow AddDeviceConfigurationRow(ProjectRow parentProjectRowByProject_DeviceConfiguration, string ProfileChecksum, string ProfileID, string Type, string LoggerID, string ConfiguredBy, string CurrentState, string RemainingBattery, string DeviceInitialization, string ReportTitle, bool ShowInfoFieldsInLine1and2, string AddInfoLine1, string AddInfoLine2, string AddInfoLine3, string AddInfoLine4, string AddInfoLine5, string AddInfoLine6, string AddInfoLine7, string AddInfoLine8, string AddInfoField1, string AddInfoField2, string AddInfoField3, string AddInfoField4, string AddInfoField5, string AddInfoField6, string AddInfoField7, string AddInfoField8, string AddHiddenLine1, string AddHiddenLine2, string FileName, string LogIntervalDuration, string LogMode, string MKTActivationEnergy, string StartMode, string TransitInitialState, string AlarmMode, int AlarmModeCodeForReport, string Zone3and5Coupled, string TempZ0, string TempZ1, string TempZ2, string TempZ3, string TempZ4, string TempZ5, string TempZ6, string TempZ7, string AllowedTimeZ0, string AllowedTimeZ1, string AllowedTimeZ2, string AllowedTimeZ3, string AllowedTimeZ4, string AllowedTimeZ5, string AllowedTimeZ6, string AllowedTimeZ7, string EventModeZ0, string EventModeZ1, string EventModeZ2, string EventModeZ3, string EventModeZ5, string EventModeZ6, string EventModeZ7, string AllowedViolationsZ0, string AllowedViolationsZ1, string AllowedViolationsZ2, string AllowedViolationsZ3, string AllowedViolationsZ5, string AllowedViolationsZ6, string AllowedViolationsZ7, string UpperThresholdTemperatureCaption, string LowerThresholdTemperatureCaption, string UpperThresholdTemperature, string LowerThresholdTemperature, string AlarmDelay, string UpperThresholdRelHumidityCaption, string LowerThresholdRelHumidityCaption, string UpperThresholdRelHumidity, string LowerThresholdRelHumidity, string InspectionRange, string PDFCustomizing, string PDFLanguage, string YAxisScalingOfChart1, string YAxisScalingOfChart2, string YAxisScalingOfChart3, string TimeZone, string Add1Hour, string DateFormat, string TimeFormat, string TemperatureUnit, string DecimalSeparator, string ButtonMode, string DisplayMode, string ShowProfileIDonLCD, string StartDelay, string TransitDelay, string DelayTime, bool OneDelayIsSet) {
                DeviceConfigurationRow rowDeviceConfigurationRow = ((DeviceConfigurationRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        ProfileChecksum,
                        ProfileID,
                        Type,
                        LoggerID,
                        ConfiguredBy,
                        CurrentState,
                        RemainingBattery,
                        DeviceInitialization,
                        ReportTitle,
                        ShowInfoFieldsInLine1and2,
                        AddInfoLine1,
                        AddInfoLine2,
                        AddInfoLine3,
                        AddInfoLine4,
                        AddInfoLine5,
                        AddInfoLine6,
                        AddInfoLine7,
                        AddInfoLine8,
                        AddInfoField1,
                        AddInfoField2,
                        AddInfoField3,
                        AddInfoField4,
                        AddInfoField5,
                        AddInfoField6,
                        AddInfoField7,
                        AddInfoField8,
                        AddHiddenLine1,
                        AddHiddenLine2,
                        FileName,
                        LogIntervalDuration,
                        LogMode,
                        MKTActivationEnergy,
                        StartMode,
                        TransitInitialState,
                        AlarmMode,
                        AlarmModeCodeForReport,
                        Zone3and5Coupled,
                        TempZ0,
                        TempZ1,
                        TempZ2,
                        TempZ3,
                        TempZ4,
                        TempZ5,
                        TempZ6,
                        TempZ7,
                        AllowedTimeZ0,
                        AllowedTimeZ1,
                        AllowedTimeZ2,
                        AllowedTimeZ3,
                        AllowedTimeZ4,
                        AllowedTimeZ5,
                        AllowedTimeZ6,
                        AllowedTimeZ7,
                        EventModeZ0,
                        EventModeZ1,
                        EventModeZ2,
                        EventModeZ3,
                        EventModeZ5,
                        EventModeZ6,
                        EventModeZ7,
                        AllowedViolationsZ0,
                        AllowedViolationsZ1,
                        AllowedViolationsZ2,
                        AllowedViolationsZ3,
                        AllowedViolationsZ5,
                        AllowedViolationsZ6,
                        AllowedViolationsZ7,
                        UpperThresholdTemperatureCaption,
                        LowerThresholdTemperatureCaption,
                        UpperThresholdTemperature,
                        LowerThresholdTemperature,
                        AlarmDelay,
                        UpperThresholdRelHumidityCaption,
                        LowerThresholdRelHumidityCaption,
                        UpperThresholdRelHumidity,
                        LowerThresholdRelHumidity,
                        InspectionRange,
                        PDFCustomizing,
                        PDFLanguage,
                        YAxisScalingOfChart1,
                        YAxisScalingOfChart2,
                        YAxisScalingOfChart3,
                        TimeZone,
                        Add1Hour,
                        DateFormat,
                        TimeFormat,
                        TemperatureUnit,
                        DecimalSeparator,
                        ButtonMode,
                        DisplayMode,
                        ShowProfileIDonLCD,
                        StartDelay,
                        TransitDelay,
                        DelayTime,
                        OneDelayIsSet};
                if ((parentProjectRowByProject_DeviceConfiguration != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_DeviceConfiguration[0];
                }
                rowDeviceConfigurationRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDeviceConfigurationRow);
                return rowDeviceConfigurationRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DeviceConfigurationDataTable cln = ((DeviceConfigurationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DeviceConfigurationDataTable();
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ThresholdsZonesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnViewName;

            private global::System.Data.DataColumn columnCaption;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThresholdsZonesDataTable() {
                this.TableName = "ThresholdsZones";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThresholdsZonesRow AddThresholdsZonesRow(string ProjectName, string ViewName, string Caption, string Value) {
                ThresholdsZonesRow rowThresholdsZonesRow = ((ThresholdsZonesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        ViewName,
                        Caption,
                        Value};
                rowThresholdsZonesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowThresholdsZonesRow);
                return rowThresholdsZonesRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ThresholdsZonesDataTable cln = ((ThresholdsZonesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ThresholdsZonesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnViewName = base.Columns["ViewName"];
                this.columnCaption = base.Columns["Caption"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnViewName = new global::System.Data.DataColumn("ViewName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewName);
                this.columnCaption = new global::System.Data.DataColumn("Caption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ThresholdsZonesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ThresholdsZonesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class AttachmentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnPath;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AttachmentDataTable() {
                this.TableName = "Attachment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AttachmentRow AddAttachmentRow(ProjectRow parentProjectRowByProject_Attachment, string Path) {
                AttachmentRow rowAttachmentRow = ((AttachmentRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Path};
                if ((parentProjectRowByProject_Attachment != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_Attachment[0];
                }
                rowAttachmentRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAttachmentRow);
                return rowAttachmentRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                AttachmentDataTable cln = ((AttachmentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AttachmentDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnPath = base.Columns["Path"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnPath = new global::System.Data.DataColumn("Path", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPath);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AttachmentRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AttachmentRow);
            }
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
        public partial class ChartMarkerRow : global::System.Data.DataRow {

            private ChartMarkerDataTable tableChartMarker;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ChartMarkerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableChartMarker = ((ChartMarkerDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ZoomRow : global::System.Data.DataRow {

            private ZoomDataTable tableZoom;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ZoomRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableZoom = ((ZoomDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UsedPdfInReportRow : global::System.Data.DataRow {

            private UsedPdfInReportDataTable tableUsedPdfInReport;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsedPdfInReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsedPdfInReport = ((UsedPdfInReportDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UsedManEntriesInReportRow : global::System.Data.DataRow {

            private UsedManEntriesInReportDataTable tableUsedManEntriesInReport;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsedManEntriesInReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsedManEntriesInReport = ((UsedManEntriesInReportDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MemoRow : global::System.Data.DataRow {

            private MemoDataTable tableMemo;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MemoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMemo = ((MemoDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StatisticsRow : global::System.Data.DataRow {

            private StatisticsDataTable tableStatistics;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StatisticsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStatistics = ((StatisticsDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ThresholdsMinMaxTempAndHumRow : global::System.Data.DataRow {

            private ThresholdsMinMaxTempAndHumDataTable tableThresholdsMinMaxTempAndHum;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ThresholdsMinMaxTempAndHumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableThresholdsMinMaxTempAndHum = ((ThresholdsMinMaxTempAndHumDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ThresholdsMinMaxTempRow : global::System.Data.DataRow {

            private ThresholdsMinMaxTempDataTable tableThresholdsMinMaxTemp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ThresholdsMinMaxTempRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableThresholdsMinMaxTemp = ((ThresholdsMinMaxTempDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StatisticsJoinRow : global::System.Data.DataRow {

            private StatisticsJoinDataTable tableStatisticsJoin;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StatisticsJoinRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStatisticsJoin = ((StatisticsJoinDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class StatisticsPerSensorRow : global::System.Data.DataRow {

            private StatisticsPerSensorDataTable tableStatisticsPerSensor;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StatisticsPerSensorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStatisticsPerSensor = ((StatisticsPerSensorDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ValueTableCaptionRow : global::System.Data.DataRow {

            private ValueTableCaptionDataTable tableValueTableCaption;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ValueTableCaptionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableValueTableCaption = ((ValueTableCaptionDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ValueTableRow : global::System.Data.DataRow {

            private ValueTableDataTable tableValueTable;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ValueTableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableValueTable = ((ValueTableDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DeviceConfigurationRow : global::System.Data.DataRow {

            private DeviceConfigurationDataTable tableDeviceConfiguration;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeviceConfigurationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDeviceConfiguration = ((DeviceConfigurationDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ThresholdsZonesRow : global::System.Data.DataRow {

            private ThresholdsZonesDataTable tableThresholdsZones;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ThresholdsZonesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableThresholdsZones = ((ThresholdsZonesDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AttachmentRow : global::System.Data.DataRow {

            private AttachmentDataTable tableAttachment;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AttachmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAttachment = ((AttachmentDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DeviceConfigurationRowChangeEvent : global::System.EventArgs {

            private DeviceConfigurationRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceConfigurationRowChangeEvent(DeviceConfigurationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceConfigurationRow Row {
                get { return this.eventRow; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get { return this.eventAction; }
            }
        }

    }
}
