// Completes the typed DataSet DataSetReportMapping: the DataSet body, the tables the report builders fill and the row classes.
namespace FENRETOR.Viewer.Common.Report {
    public partial class DataSetReportMapping : global::System.Data.DataSet {

        private ProjectDataTable tableProject;

        private TableOfContentDataTable tableTableOfContent;

        private GeneralDataTable tableGeneral;

        private GeneralUserKeyValuesDataTable tableGeneralUserKeyValues;

        private ThresholdsDataTable tableThresholds;

        private ConclAMMTempDataTable tableConclAMMTemp;

        private ConclLowTempDataTable tableConclLowTemp;

        private ConclHightTempDataTable tableConclHightTemp;

        private ConclAMMRelHumDataTable tableConclAMMRelHum;

        private ConclLowRelHumDataTable tableConclLowRelHum;

        private ConclHightRelHumDataTable tableConclHightRelHum;

        private OverallAvTempDataTable tableOverallAvTemp;

        private OverallAvHumDataTable tableOverallAvHum;

        private OverviewDataTable tableOverview;

        private PDFDataDataTable tablePDFData;

        private UsedPDFInReportDataTable tableUsedPDFInReport;

        private MarkerOverviewDataTable tableMarkerOverview;

        private MarkerDataTable tableMarker;

        private DeviceConfigurationDataTable tableDeviceConfiguration;

        private AttachmentDataTable tableAttachment;

        private global::System.Data.DataRelation relationProject_TableOfContent;

        private global::System.Data.DataRelation relationProject_General;

        private global::System.Data.DataRelation relationProject_GeneralUserKeyValues;

        private global::System.Data.DataRelation relationProject_Thresholds;

        private global::System.Data.DataRelation relationProject_ConclAMMTemp;

        private global::System.Data.DataRelation relationProject_ConclLowTemp;

        private global::System.Data.DataRelation relationProject_ConclHightTemp;

        private global::System.Data.DataRelation relationProject_ConclAMMRelHum;

        private global::System.Data.DataRelation relationProject_ConclLowRelHum;

        private global::System.Data.DataRelation relationProject_ConclHightRelHum;

        private global::System.Data.DataRelation relationProject_OverallAvTemp;

        private global::System.Data.DataRelation relationProject_OverallAvHum;

        private global::System.Data.DataRelation relationProject_Overview;

        private global::System.Data.DataRelation relationProject_PDFData;

        private global::System.Data.DataRelation relationProject_UsedPDFInReport;

        private global::System.Data.DataRelation relationProject_MarkerOverview;

        private global::System.Data.DataRelation relationProject_DeviceConfiguration;

        private global::System.Data.DataRelation relationProject_Attachment;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSetReportMapping() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProjectDataTable Project {
            get { return this.tableProject; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TableOfContentDataTable TableOfContent {
            get { return this.tableTableOfContent; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GeneralDataTable General {
            get { return this.tableGeneral; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GeneralUserKeyValuesDataTable GeneralUserKeyValues {
            get { return this.tableGeneralUserKeyValues; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ThresholdsDataTable Thresholds {
            get { return this.tableThresholds; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConclAMMTempDataTable ConclAMMTemp {
            get { return this.tableConclAMMTemp; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConclLowTempDataTable ConclLowTemp {
            get { return this.tableConclLowTemp; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConclHightTempDataTable ConclHightTemp {
            get { return this.tableConclHightTemp; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConclAMMRelHumDataTable ConclAMMRelHum {
            get { return this.tableConclAMMRelHum; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConclLowRelHumDataTable ConclLowRelHum {
            get { return this.tableConclLowRelHum; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ConclHightRelHumDataTable ConclHightRelHum {
            get { return this.tableConclHightRelHum; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public OverallAvTempDataTable OverallAvTemp {
            get { return this.tableOverallAvTemp; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public OverallAvHumDataTable OverallAvHum {
            get { return this.tableOverallAvHum; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public OverviewDataTable Overview {
            get { return this.tableOverview; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PDFDataDataTable PDFData {
            get { return this.tablePDFData; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UsedPDFInReportDataTable UsedPDFInReport {
            get { return this.tableUsedPDFInReport; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MarkerOverviewDataTable MarkerOverview {
            get { return this.tableMarkerOverview; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MarkerDataTable Marker {
            get { return this.tableMarker; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DeviceConfigurationDataTable DeviceConfiguration {
            get { return this.tableDeviceConfiguration; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AttachmentDataTable Attachment {
            get { return this.tableAttachment; }
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DataSetReportMapping cln = ((DataSetReportMapping)(base.Clone()));
            cln.InitVars();
            return cln;
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableProject = ((ProjectDataTable)(base.Tables["Project"]));
            if ((this.tableProject != null)) {
                this.tableProject.InitVars();
            }
            this.tableTableOfContent = ((TableOfContentDataTable)(base.Tables["TableOfContent"]));
            if ((this.tableTableOfContent != null)) {
                this.tableTableOfContent.InitVars();
            }
            this.tableGeneral = ((GeneralDataTable)(base.Tables["General"]));
            if ((this.tableGeneral != null)) {
                this.tableGeneral.InitVars();
            }
            this.tableGeneralUserKeyValues = ((GeneralUserKeyValuesDataTable)(base.Tables["GeneralUserKeyValues"]));
            if ((this.tableGeneralUserKeyValues != null)) {
                this.tableGeneralUserKeyValues.InitVars();
            }
            this.tableThresholds = ((ThresholdsDataTable)(base.Tables["Thresholds"]));
            if ((this.tableThresholds != null)) {
                this.tableThresholds.InitVars();
            }
            this.tableConclAMMTemp = ((ConclAMMTempDataTable)(base.Tables["ConclAMMTemp"]));
            if ((this.tableConclAMMTemp != null)) {
                this.tableConclAMMTemp.InitVars();
            }
            this.tableConclLowTemp = ((ConclLowTempDataTable)(base.Tables["ConclLowTemp"]));
            if ((this.tableConclLowTemp != null)) {
                this.tableConclLowTemp.InitVars();
            }
            this.tableConclHightTemp = ((ConclHightTempDataTable)(base.Tables["ConclHightTemp"]));
            if ((this.tableConclHightTemp != null)) {
                this.tableConclHightTemp.InitVars();
            }
            this.tableConclAMMRelHum = ((ConclAMMRelHumDataTable)(base.Tables["ConclAMMRelHum"]));
            if ((this.tableConclAMMRelHum != null)) {
                this.tableConclAMMRelHum.InitVars();
            }
            this.tableConclLowRelHum = ((ConclLowRelHumDataTable)(base.Tables["ConclLowRelHum"]));
            if ((this.tableConclLowRelHum != null)) {
                this.tableConclLowRelHum.InitVars();
            }
            this.tableConclHightRelHum = ((ConclHightRelHumDataTable)(base.Tables["ConclHightRelHum"]));
            if ((this.tableConclHightRelHum != null)) {
                this.tableConclHightRelHum.InitVars();
            }
            this.tableOverallAvTemp = ((OverallAvTempDataTable)(base.Tables["OverallAvTemp"]));
            if ((this.tableOverallAvTemp != null)) {
                this.tableOverallAvTemp.InitVars();
            }
            this.tableOverallAvHum = ((OverallAvHumDataTable)(base.Tables["OverallAvHum"]));
            if ((this.tableOverallAvHum != null)) {
                this.tableOverallAvHum.InitVars();
            }
            this.tableOverview = ((OverviewDataTable)(base.Tables["Overview"]));
            if ((this.tableOverview != null)) {
                this.tableOverview.InitVars();
            }
            this.tablePDFData = ((PDFDataDataTable)(base.Tables["PDFData"]));
            if ((this.tablePDFData != null)) {
                this.tablePDFData.InitVars();
            }
            this.tableUsedPDFInReport = ((UsedPDFInReportDataTable)(base.Tables["UsedPDFInReport"]));
            if ((this.tableUsedPDFInReport != null)) {
                this.tableUsedPDFInReport.InitVars();
            }
            this.tableMarkerOverview = ((MarkerOverviewDataTable)(base.Tables["MarkerOverview"]));
            if ((this.tableMarkerOverview != null)) {
                this.tableMarkerOverview.InitVars();
            }
            this.tableMarker = ((MarkerDataTable)(base.Tables["Marker"]));
            if ((this.tableMarker != null)) {
                this.tableMarker.InitVars();
            }
            this.tableDeviceConfiguration = ((DeviceConfigurationDataTable)(base.Tables["DeviceConfiguration"]));
            if ((this.tableDeviceConfiguration != null)) {
                this.tableDeviceConfiguration.InitVars();
            }
            this.tableAttachment = ((AttachmentDataTable)(base.Tables["Attachment"]));
            if ((this.tableAttachment != null)) {
                this.tableAttachment.InitVars();
            }
            this.relationProject_TableOfContent = this.Relations["Project_TableOfContent"];
            this.relationProject_General = this.Relations["Project_General"];
            this.relationProject_GeneralUserKeyValues = this.Relations["Project_GeneralUserKeyValues"];
            this.relationProject_Thresholds = this.Relations["Project_Thresholds"];
            this.relationProject_ConclAMMTemp = this.Relations["Project_ConclAMMTemp"];
            this.relationProject_ConclLowTemp = this.Relations["Project_ConclLowTemp"];
            this.relationProject_ConclHightTemp = this.Relations["Project_ConclHightTemp"];
            this.relationProject_ConclAMMRelHum = this.Relations["Project_ConclAMMRelHum"];
            this.relationProject_ConclLowRelHum = this.Relations["Project_ConclLowRelHum"];
            this.relationProject_ConclHightRelHum = this.Relations["Project_ConclHightRelHum"];
            this.relationProject_OverallAvTemp = this.Relations["Project_OverallAvTemp"];
            this.relationProject_OverallAvHum = this.Relations["Project_OverallAvHum"];
            this.relationProject_Overview = this.Relations["Project_Overview"];
            this.relationProject_PDFData = this.Relations["Project_PDFData"];
            this.relationProject_UsedPDFInReport = this.Relations["Project_UsedPDFInReport"];
            this.relationProject_MarkerOverview = this.Relations["Project_MarkerOverview"];
            this.relationProject_DeviceConfiguration = this.Relations["Project_DeviceConfiguration"];
            this.relationProject_Attachment = this.Relations["Project_Attachment"];
        }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSetReportMapping";
            this.Namespace = "http://tempuri.org/DataSetReportMapping.xsd";
            this.EnforceConstraints = true;
            this.tableProject = new ProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tableTableOfContent = new TableOfContentDataTable();
            base.Tables.Add(this.tableTableOfContent);
            this.tableGeneral = new GeneralDataTable();
            base.Tables.Add(this.tableGeneral);
            this.tableGeneralUserKeyValues = new GeneralUserKeyValuesDataTable();
            base.Tables.Add(this.tableGeneralUserKeyValues);
            this.tableThresholds = new ThresholdsDataTable();
            base.Tables.Add(this.tableThresholds);
            this.tableConclAMMTemp = new ConclAMMTempDataTable();
            base.Tables.Add(this.tableConclAMMTemp);
            this.tableConclLowTemp = new ConclLowTempDataTable();
            base.Tables.Add(this.tableConclLowTemp);
            this.tableConclHightTemp = new ConclHightTempDataTable();
            base.Tables.Add(this.tableConclHightTemp);
            this.tableConclAMMRelHum = new ConclAMMRelHumDataTable();
            base.Tables.Add(this.tableConclAMMRelHum);
            this.tableConclLowRelHum = new ConclLowRelHumDataTable();
            base.Tables.Add(this.tableConclLowRelHum);
            this.tableConclHightRelHum = new ConclHightRelHumDataTable();
            base.Tables.Add(this.tableConclHightRelHum);
            this.tableOverallAvTemp = new OverallAvTempDataTable();
            base.Tables.Add(this.tableOverallAvTemp);
            this.tableOverallAvHum = new OverallAvHumDataTable();
            base.Tables.Add(this.tableOverallAvHum);
            this.tableOverview = new OverviewDataTable();
            base.Tables.Add(this.tableOverview);
            this.tablePDFData = new PDFDataDataTable();
            base.Tables.Add(this.tablePDFData);
            this.tableUsedPDFInReport = new UsedPDFInReportDataTable();
            base.Tables.Add(this.tableUsedPDFInReport);
            this.tableMarkerOverview = new MarkerOverviewDataTable();
            base.Tables.Add(this.tableMarkerOverview);
            this.tableMarker = new MarkerDataTable();
            base.Tables.Add(this.tableMarker);
            this.tableDeviceConfiguration = new DeviceConfigurationDataTable();
            base.Tables.Add(this.tableDeviceConfiguration);
            this.tableAttachment = new AttachmentDataTable();
            base.Tables.Add(this.tableAttachment);
            this.relationProject_TableOfContent = new global::System.Data.DataRelation("Project_TableOfContent", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableTableOfContent.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_TableOfContent);
            this.relationProject_General = new global::System.Data.DataRelation("Project_General", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableGeneral.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_General);
            this.relationProject_GeneralUserKeyValues = new global::System.Data.DataRelation("Project_GeneralUserKeyValues", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableGeneralUserKeyValues.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_GeneralUserKeyValues);
            this.relationProject_Thresholds = new global::System.Data.DataRelation("Project_Thresholds", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableThresholds.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_Thresholds);
            this.relationProject_ConclAMMTemp = new global::System.Data.DataRelation("Project_ConclAMMTemp", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableConclAMMTemp.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_ConclAMMTemp);
            this.relationProject_ConclLowTemp = new global::System.Data.DataRelation("Project_ConclLowTemp", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableConclLowTemp.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_ConclLowTemp);
            this.relationProject_ConclHightTemp = new global::System.Data.DataRelation("Project_ConclHightTemp", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableConclHightTemp.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_ConclHightTemp);
            this.relationProject_ConclAMMRelHum = new global::System.Data.DataRelation("Project_ConclAMMRelHum", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableConclAMMRelHum.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_ConclAMMRelHum);
            this.relationProject_ConclLowRelHum = new global::System.Data.DataRelation("Project_ConclLowRelHum", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableConclLowRelHum.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_ConclLowRelHum);
            this.relationProject_ConclHightRelHum = new global::System.Data.DataRelation("Project_ConclHightRelHum", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableConclHightRelHum.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_ConclHightRelHum);
            this.relationProject_OverallAvTemp = new global::System.Data.DataRelation("Project_OverallAvTemp", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableOverallAvTemp.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_OverallAvTemp);
            this.relationProject_OverallAvHum = new global::System.Data.DataRelation("Project_OverallAvHum", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableOverallAvHum.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_OverallAvHum);
            this.relationProject_Overview = new global::System.Data.DataRelation("Project_Overview", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableOverview.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_Overview);
            this.relationProject_PDFData = new global::System.Data.DataRelation("Project_PDFData", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tablePDFData.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_PDFData);
            this.relationProject_UsedPDFInReport = new global::System.Data.DataRelation("Project_UsedPDFInReport", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableUsedPDFInReport.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_UsedPDFInReport);
            this.relationProject_MarkerOverview = new global::System.Data.DataRelation("Project_MarkerOverview", new global::System.Data.DataColumn[] {
                        this.tableProject.NameColumn}, new global::System.Data.DataColumn[] {
                        this.tableMarkerOverview.ProjectNameColumn}, false);
            this.Relations.Add(this.relationProject_MarkerOverview);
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
        public partial class TableOfContentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnTocLinkPrinted;

            private global::System.Data.DataColumn columnTocLinkWriter;

            private global::System.Data.DataColumn columnChapterNumber;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableOfContentDataTable() {
                this.TableName = "TableOfContent";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TableOfContentRow AddTableOfContentRow(ProjectRow parentProjectRowByProject_TableOfContent, string TocLinkPrinted, string TocLinkWriter, int ChapterNumber) {
                TableOfContentRow rowTableOfContentRow = ((TableOfContentRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        TocLinkPrinted,
                        TocLinkWriter,
                        ChapterNumber};
                if ((parentProjectRowByProject_TableOfContent != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_TableOfContent[0];
                }
                rowTableOfContentRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTableOfContentRow);
                return rowTableOfContentRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TableOfContentDataTable cln = ((TableOfContentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TableOfContentDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnTocLinkPrinted = base.Columns["TocLinkPrinted"];
                this.columnTocLinkWriter = base.Columns["TocLinkWriter"];
                this.columnChapterNumber = base.Columns["ChapterNumber"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnTocLinkPrinted = new global::System.Data.DataColumn("TocLinkPrinted", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTocLinkPrinted);
                this.columnTocLinkWriter = new global::System.Data.DataColumn("TocLinkWriter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTocLinkWriter);
                this.columnChapterNumber = new global::System.Data.DataColumn("ChapterNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChapterNumber);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TableOfContentRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TableOfContentRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class GeneralDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnCoverTextName;

            private global::System.Data.DataColumn columnCreationDate;

            private global::System.Data.DataColumn columnApplicationVersion;

            private global::System.Data.DataColumn columnRunIdentifier;

            private global::System.Data.DataColumn columnUTCSetting;

            private global::System.Data.DataColumn columnMappingId;

            private global::System.Data.DataColumn columnAuthorCaption;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GeneralDataTable() {
                this.TableName = "General";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GeneralRow AddGeneralRow(ProjectRow parentProjectRowByProject_General, string CoverTextName, string CreationDate, string ApplicationVersion, string RunIdentifier, string UTCSetting, string MappingId, string AuthorCaption) {
                GeneralRow rowGeneralRow = ((GeneralRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        CoverTextName,
                        CreationDate,
                        ApplicationVersion,
                        RunIdentifier,
                        UTCSetting,
                        MappingId,
                        AuthorCaption};
                if ((parentProjectRowByProject_General != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_General[0];
                }
                rowGeneralRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGeneralRow);
                return rowGeneralRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                GeneralDataTable cln = ((GeneralDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GeneralDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnCoverTextName = base.Columns["CoverTextName"];
                this.columnCreationDate = base.Columns["CreationDate"];
                this.columnApplicationVersion = base.Columns["ApplicationVersion"];
                this.columnRunIdentifier = base.Columns["RunIdentifier"];
                this.columnUTCSetting = base.Columns["UTCSetting"];
                this.columnMappingId = base.Columns["MappingId"];
                this.columnAuthorCaption = base.Columns["AuthorCaption"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnCoverTextName = new global::System.Data.DataColumn("CoverTextName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverTextName);
                this.columnCreationDate = new global::System.Data.DataColumn("CreationDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreationDate);
                this.columnApplicationVersion = new global::System.Data.DataColumn("ApplicationVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplicationVersion);
                this.columnRunIdentifier = new global::System.Data.DataColumn("RunIdentifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRunIdentifier);
                this.columnUTCSetting = new global::System.Data.DataColumn("UTCSetting", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUTCSetting);
                this.columnMappingId = new global::System.Data.DataColumn("MappingId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMappingId);
                this.columnAuthorCaption = new global::System.Data.DataColumn("AuthorCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthorCaption);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GeneralRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(GeneralRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class GeneralUserKeyValuesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnKey;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GeneralUserKeyValuesDataTable() {
                this.TableName = "GeneralUserKeyValues";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GeneralUserKeyValuesRow AddGeneralUserKeyValuesRow(ProjectRow parentProjectRowByProject_GeneralUserKeyValues, string Key, string Value) {
                GeneralUserKeyValuesRow rowGeneralUserKeyValuesRow = ((GeneralUserKeyValuesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Key,
                        Value};
                if ((parentProjectRowByProject_GeneralUserKeyValues != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_GeneralUserKeyValues[0];
                }
                rowGeneralUserKeyValuesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGeneralUserKeyValuesRow);
                return rowGeneralUserKeyValuesRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                GeneralUserKeyValuesDataTable cln = ((GeneralUserKeyValuesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GeneralUserKeyValuesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnKey = base.Columns["Key"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnKey = new global::System.Data.DataColumn("Key", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKey);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GeneralUserKeyValuesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(GeneralUserKeyValuesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ThresholdsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnCaption;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThresholdsDataTable() {
                this.TableName = "Thresholds";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThresholdsRow AddThresholdsRow(ProjectRow parentProjectRowByProject_Thresholds, string Caption, string Value) {
                ThresholdsRow rowThresholdsRow = ((ThresholdsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Caption,
                        Value};
                if ((parentProjectRowByProject_Thresholds != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_Thresholds[0];
                }
                rowThresholdsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowThresholdsRow);
                return rowThresholdsRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ThresholdsDataTable cln = ((ThresholdsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ThresholdsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnCaption = base.Columns["Caption"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnCaption = new global::System.Data.DataColumn("Caption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaption);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ThresholdsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ThresholdsRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ConclAMMTempDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnInfoLines;

            private global::System.Data.DataColumn columnAverage;

            private global::System.Data.DataColumn columnMin;

            private global::System.Data.DataColumn columnMax;

            private global::System.Data.DataColumn columnOverallMinimumIsLowest;

            private global::System.Data.DataColumn columnOverallMaximumIsHighest;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclAMMTempDataTable() {
                this.TableName = "ConclAMMTemp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclAMMTempRow AddConclAMMTempRow(ProjectRow parentProjectRowByProject_ConclAMMTemp, string InfoLines, string Average, string Min, string Max, bool OverallMinimumIsLowest, bool OverallMaximumIsHighest) {
                ConclAMMTempRow rowConclAMMTempRow = ((ConclAMMTempRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        InfoLines,
                        Average,
                        Min,
                        Max,
                        OverallMinimumIsLowest,
                        OverallMaximumIsHighest};
                if ((parentProjectRowByProject_ConclAMMTemp != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_ConclAMMTemp[0];
                }
                rowConclAMMTempRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowConclAMMTempRow);
                return rowConclAMMTempRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConclAMMTempDataTable cln = ((ConclAMMTempDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConclAMMTempDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnInfoLines = base.Columns["InfoLines"];
                this.columnAverage = base.Columns["Average"];
                this.columnMin = base.Columns["Min"];
                this.columnMax = base.Columns["Max"];
                this.columnOverallMinimumIsLowest = base.Columns["OverallMinimumIsLowest"];
                this.columnOverallMaximumIsHighest = base.Columns["OverallMaximumIsHighest"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnInfoLines = new global::System.Data.DataColumn("InfoLines", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLines);
                this.columnAverage = new global::System.Data.DataColumn("Average", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverage);
                this.columnMin = new global::System.Data.DataColumn("Min", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMin);
                this.columnMax = new global::System.Data.DataColumn("Max", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMax);
                this.columnOverallMinimumIsLowest = new global::System.Data.DataColumn("OverallMinimumIsLowest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverallMinimumIsLowest);
                this.columnOverallMaximumIsHighest = new global::System.Data.DataColumn("OverallMaximumIsHighest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverallMaximumIsHighest);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConclAMMTempRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConclAMMTempRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ConclLowTempDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnInfoLines;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnDateTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclLowTempDataTable() {
                this.TableName = "ConclLowTemp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclLowTempRow AddConclLowTempRow(ProjectRow parentProjectRowByProject_ConclLowTemp, string InfoLines, string Value, string DateTime) {
                ConclLowTempRow rowConclLowTempRow = ((ConclLowTempRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        InfoLines,
                        Value,
                        DateTime};
                if ((parentProjectRowByProject_ConclLowTemp != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_ConclLowTemp[0];
                }
                rowConclLowTempRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowConclLowTempRow);
                return rowConclLowTempRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConclLowTempDataTable cln = ((ConclLowTempDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConclLowTempDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnInfoLines = base.Columns["InfoLines"];
                this.columnValue = base.Columns["Value"];
                this.columnDateTime = base.Columns["DateTime"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnInfoLines = new global::System.Data.DataColumn("InfoLines", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLines);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConclLowTempRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConclLowTempRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ConclHightTempDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnInfoLines;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnDateTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclHightTempDataTable() {
                this.TableName = "ConclHightTemp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclHightTempRow AddConclHightTempRow(ProjectRow parentProjectRowByProject_ConclHightTemp, string InfoLines, string Value, string DateTime) {
                ConclHightTempRow rowConclHightTempRow = ((ConclHightTempRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        InfoLines,
                        Value,
                        DateTime};
                if ((parentProjectRowByProject_ConclHightTemp != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_ConclHightTemp[0];
                }
                rowConclHightTempRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowConclHightTempRow);
                return rowConclHightTempRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConclHightTempDataTable cln = ((ConclHightTempDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConclHightTempDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnInfoLines = base.Columns["InfoLines"];
                this.columnValue = base.Columns["Value"];
                this.columnDateTime = base.Columns["DateTime"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnInfoLines = new global::System.Data.DataColumn("InfoLines", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLines);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConclHightTempRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConclHightTempRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ConclAMMRelHumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnInfoLines;

            private global::System.Data.DataColumn columnAverage;

            private global::System.Data.DataColumn columnMin;

            private global::System.Data.DataColumn columnMax;

            private global::System.Data.DataColumn columnOverallMinimumIsLowest;

            private global::System.Data.DataColumn columnOverallMaximumIsHighest;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclAMMRelHumDataTable() {
                this.TableName = "ConclAMMRelHum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclAMMRelHumRow AddConclAMMRelHumRow(ProjectRow parentProjectRowByProject_ConclAMMRelHum, string InfoLines, string Average, string Min, string Max, bool OverallMinimumIsLowest, bool OverallMaximumIsHighest) {
                ConclAMMRelHumRow rowConclAMMRelHumRow = ((ConclAMMRelHumRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        InfoLines,
                        Average,
                        Min,
                        Max,
                        OverallMinimumIsLowest,
                        OverallMaximumIsHighest};
                if ((parentProjectRowByProject_ConclAMMRelHum != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_ConclAMMRelHum[0];
                }
                rowConclAMMRelHumRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowConclAMMRelHumRow);
                return rowConclAMMRelHumRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConclAMMRelHumDataTable cln = ((ConclAMMRelHumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConclAMMRelHumDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnInfoLines = base.Columns["InfoLines"];
                this.columnAverage = base.Columns["Average"];
                this.columnMin = base.Columns["Min"];
                this.columnMax = base.Columns["Max"];
                this.columnOverallMinimumIsLowest = base.Columns["OverallMinimumIsLowest"];
                this.columnOverallMaximumIsHighest = base.Columns["OverallMaximumIsHighest"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnInfoLines = new global::System.Data.DataColumn("InfoLines", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLines);
                this.columnAverage = new global::System.Data.DataColumn("Average", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverage);
                this.columnMin = new global::System.Data.DataColumn("Min", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMin);
                this.columnMax = new global::System.Data.DataColumn("Max", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMax);
                this.columnOverallMinimumIsLowest = new global::System.Data.DataColumn("OverallMinimumIsLowest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverallMinimumIsLowest);
                this.columnOverallMaximumIsHighest = new global::System.Data.DataColumn("OverallMaximumIsHighest", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverallMaximumIsHighest);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConclAMMRelHumRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConclAMMRelHumRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ConclLowRelHumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnInfoLines;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnDateTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclLowRelHumDataTable() {
                this.TableName = "ConclLowRelHum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclLowRelHumRow AddConclLowRelHumRow(ProjectRow parentProjectRowByProject_ConclLowRelHum, string InfoLines, string Value, string DateTime) {
                ConclLowRelHumRow rowConclLowRelHumRow = ((ConclLowRelHumRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        InfoLines,
                        Value,
                        DateTime};
                if ((parentProjectRowByProject_ConclLowRelHum != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_ConclLowRelHum[0];
                }
                rowConclLowRelHumRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowConclLowRelHumRow);
                return rowConclLowRelHumRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConclLowRelHumDataTable cln = ((ConclLowRelHumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConclLowRelHumDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnInfoLines = base.Columns["InfoLines"];
                this.columnValue = base.Columns["Value"];
                this.columnDateTime = base.Columns["DateTime"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnInfoLines = new global::System.Data.DataColumn("InfoLines", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLines);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConclLowRelHumRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConclLowRelHumRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ConclHightRelHumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnInfoLines;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnDateTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclHightRelHumDataTable() {
                this.TableName = "ConclHightRelHum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConclHightRelHumRow AddConclHightRelHumRow(ProjectRow parentProjectRowByProject_ConclHightRelHum, string InfoLines, string Value, string DateTime) {
                ConclHightRelHumRow rowConclHightRelHumRow = ((ConclHightRelHumRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        InfoLines,
                        Value,
                        DateTime};
                if ((parentProjectRowByProject_ConclHightRelHum != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_ConclHightRelHum[0];
                }
                rowConclHightRelHumRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowConclHightRelHumRow);
                return rowConclHightRelHumRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConclHightRelHumDataTable cln = ((ConclHightRelHumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConclHightRelHumDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnInfoLines = base.Columns["InfoLines"];
                this.columnValue = base.Columns["Value"];
                this.columnDateTime = base.Columns["DateTime"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnInfoLines = new global::System.Data.DataColumn("InfoLines", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfoLines);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConclHightRelHumRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConclHightRelHumRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OverallAvTempDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OverallAvTempDataTable() {
                this.TableName = "OverallAvTemp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OverallAvTempRow AddOverallAvTempRow(ProjectRow parentProjectRowByProject_OverallAvTemp, string Value) {
                OverallAvTempRow rowOverallAvTempRow = ((OverallAvTempRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Value};
                if ((parentProjectRowByProject_OverallAvTemp != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_OverallAvTemp[0];
                }
                rowOverallAvTempRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOverallAvTempRow);
                return rowOverallAvTempRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OverallAvTempDataTable cln = ((OverallAvTempDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OverallAvTempDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OverallAvTempRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OverallAvTempRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OverallAvHumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OverallAvHumDataTable() {
                this.TableName = "OverallAvHum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OverallAvHumRow AddOverallAvHumRow(ProjectRow parentProjectRowByProject_OverallAvHum, string Value) {
                OverallAvHumRow rowOverallAvHumRow = ((OverallAvHumRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Value};
                if ((parentProjectRowByProject_OverallAvHum != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_OverallAvHum[0];
                }
                rowOverallAvHumRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOverallAvHumRow);
                return rowOverallAvHumRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OverallAvHumDataTable cln = ((OverallAvHumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OverallAvHumDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OverallAvHumRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OverallAvHumRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OverviewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnImage;

            private global::System.Data.DataColumn columnStatisticsCaption;

            private global::System.Data.DataColumn columnRangeCaption;

            private global::System.Data.DataColumn columnRange;

            private global::System.Data.DataColumn columnNumFileCaption;

            private global::System.Data.DataColumn columnNumFile;

            private global::System.Data.DataColumn columnNumTempSensorCaption;

            private global::System.Data.DataColumn columnNumTempSensor;

            private global::System.Data.DataColumn columnNumHumiSensorCaption;

            private global::System.Data.DataColumn columnNumHumiSensor;

            private global::System.Data.DataColumn columnOverallAVCaption;

            private global::System.Data.DataColumn columnAvTemp;

            private global::System.Data.DataColumn columnAvHumiCaption;

            private global::System.Data.DataColumn columnAvHumi;

            private global::System.Data.DataColumn columnMinMaxThreshCaption;

            private global::System.Data.DataColumn columnThresTemp;

            private global::System.Data.DataColumn columnMinMaxValueCaption;

            private global::System.Data.DataColumn columnValueTemp;

            private global::System.Data.DataColumn columnThresHumiCaption;

            private global::System.Data.DataColumn columnThresHumi;

            private global::System.Data.DataColumn columnValueHumiCaption;

            private global::System.Data.DataColumn columnValueHumi;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OverviewDataTable() {
                this.TableName = "Overview";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OverviewRow AddOverviewRow(ProjectRow parentProjectRowByProject_Overview, byte[] Image, string StatisticsCaption, string RangeCaption, string Range, string NumFileCaption, string NumFile, string NumTempSensorCaption, string NumTempSensor, string NumHumiSensorCaption, string NumHumiSensor, string OverallAVCaption, string AvTemp, string AvHumiCaption, string AvHumi, string MinMaxThreshCaption, string ThresTemp, string MinMaxValueCaption, string ValueTemp, string ThresHumiCaption, string ThresHumi, string ValueHumiCaption, string ValueHumi) {
                OverviewRow rowOverviewRow = ((OverviewRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Image,
                        StatisticsCaption,
                        RangeCaption,
                        Range,
                        NumFileCaption,
                        NumFile,
                        NumTempSensorCaption,
                        NumTempSensor,
                        NumHumiSensorCaption,
                        NumHumiSensor,
                        OverallAVCaption,
                        AvTemp,
                        AvHumiCaption,
                        AvHumi,
                        MinMaxThreshCaption,
                        ThresTemp,
                        MinMaxValueCaption,
                        ValueTemp,
                        ThresHumiCaption,
                        ThresHumi,
                        ValueHumiCaption,
                        ValueHumi};
                if ((parentProjectRowByProject_Overview != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_Overview[0];
                }
                rowOverviewRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOverviewRow);
                return rowOverviewRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OverviewDataTable cln = ((OverviewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OverviewDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnImage = base.Columns["Image"];
                this.columnStatisticsCaption = base.Columns["StatisticsCaption"];
                this.columnRangeCaption = base.Columns["RangeCaption"];
                this.columnRange = base.Columns["Range"];
                this.columnNumFileCaption = base.Columns["NumFileCaption"];
                this.columnNumFile = base.Columns["NumFile"];
                this.columnNumTempSensorCaption = base.Columns["NumTempSensorCaption"];
                this.columnNumTempSensor = base.Columns["NumTempSensor"];
                this.columnNumHumiSensorCaption = base.Columns["NumHumiSensorCaption"];
                this.columnNumHumiSensor = base.Columns["NumHumiSensor"];
                this.columnOverallAVCaption = base.Columns["OverallAVCaption"];
                this.columnAvTemp = base.Columns["AvTemp"];
                this.columnAvHumiCaption = base.Columns["AvHumiCaption"];
                this.columnAvHumi = base.Columns["AvHumi"];
                this.columnMinMaxThreshCaption = base.Columns["MinMaxThreshCaption"];
                this.columnThresTemp = base.Columns["ThresTemp"];
                this.columnMinMaxValueCaption = base.Columns["MinMaxValueCaption"];
                this.columnValueTemp = base.Columns["ValueTemp"];
                this.columnThresHumiCaption = base.Columns["ThresHumiCaption"];
                this.columnThresHumi = base.Columns["ThresHumi"];
                this.columnValueHumiCaption = base.Columns["ValueHumiCaption"];
                this.columnValueHumi = base.Columns["ValueHumi"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnImage = new global::System.Data.DataColumn("Image", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImage);
                this.columnStatisticsCaption = new global::System.Data.DataColumn("StatisticsCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatisticsCaption);
                this.columnRangeCaption = new global::System.Data.DataColumn("RangeCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRangeCaption);
                this.columnRange = new global::System.Data.DataColumn("Range", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRange);
                this.columnNumFileCaption = new global::System.Data.DataColumn("NumFileCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumFileCaption);
                this.columnNumFile = new global::System.Data.DataColumn("NumFile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumFile);
                this.columnNumTempSensorCaption = new global::System.Data.DataColumn("NumTempSensorCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumTempSensorCaption);
                this.columnNumTempSensor = new global::System.Data.DataColumn("NumTempSensor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumTempSensor);
                this.columnNumHumiSensorCaption = new global::System.Data.DataColumn("NumHumiSensorCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumHumiSensorCaption);
                this.columnNumHumiSensor = new global::System.Data.DataColumn("NumHumiSensor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumHumiSensor);
                this.columnOverallAVCaption = new global::System.Data.DataColumn("OverallAVCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverallAVCaption);
                this.columnAvTemp = new global::System.Data.DataColumn("AvTemp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAvTemp);
                this.columnAvHumiCaption = new global::System.Data.DataColumn("AvHumiCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAvHumiCaption);
                this.columnAvHumi = new global::System.Data.DataColumn("AvHumi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAvHumi);
                this.columnMinMaxThreshCaption = new global::System.Data.DataColumn("MinMaxThreshCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinMaxThreshCaption);
                this.columnThresTemp = new global::System.Data.DataColumn("ThresTemp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThresTemp);
                this.columnMinMaxValueCaption = new global::System.Data.DataColumn("MinMaxValueCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinMaxValueCaption);
                this.columnValueTemp = new global::System.Data.DataColumn("ValueTemp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueTemp);
                this.columnThresHumiCaption = new global::System.Data.DataColumn("ThresHumiCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThresHumiCaption);
                this.columnThresHumi = new global::System.Data.DataColumn("ThresHumi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThresHumi);
                this.columnValueHumiCaption = new global::System.Data.DataColumn("ValueHumiCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueHumiCaption);
                this.columnValueHumi = new global::System.Data.DataColumn("ValueHumi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValueHumi);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OverviewRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OverviewRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PDFDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnSensorId;

            private global::System.Data.DataColumn columnMatchReportTocWriterSearchable;

            private global::System.Data.DataColumn columnChapterNumber;

            private global::System.Data.DataColumn columnMeasurementPoints;

            private global::System.Data.DataColumn columnTimeFrame;

            private global::System.Data.DataColumn columnAverage;

            private global::System.Data.DataColumn columnVariance;

            private global::System.Data.DataColumn columnStandardDeviation;

            private global::System.Data.DataColumn columnMinMax;

            private global::System.Data.DataColumn columnThreshold;

            private global::System.Data.DataColumn columnZ3Time;

            private global::System.Data.DataColumn columnZ5Time;

            private global::System.Data.DataColumn columnOutOfRangeTime;

            private global::System.Data.DataColumn columnInRangeTime;

            private global::System.Data.DataColumn columnMKT;

            private global::System.Data.DataColumn columnActivationEnergy;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnFileName;

            private global::System.Data.DataColumn columnLoggerID;

            private global::System.Data.DataColumn columnReportNumber;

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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PDFDataRow AddPDFDataRow(ProjectRow parentProjectRowByProject_PDFData, string ID, string SensorId, string MatchReportTocWriterSearchable, int ChapterNumber, byte[] MeasurementPoints, string TimeFrame, string Average, string Variance, string StandardDeviation, string MinMax, string Threshold, string Z3Time, string Z5Time, string OutOfRangeTime, string InRangeTime, string MKT, string ActivationEnergy, string Description, string FileName, string LoggerID, string ReportNumber) {
                PDFDataRow rowPDFDataRow = ((PDFDataRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        ID,
                        SensorId,
                        MatchReportTocWriterSearchable,
                        ChapterNumber,
                        MeasurementPoints,
                        TimeFrame,
                        Average,
                        Variance,
                        StandardDeviation,
                        MinMax,
                        Threshold,
                        Z3Time,
                        Z5Time,
                        OutOfRangeTime,
                        InRangeTime,
                        MKT,
                        ActivationEnergy,
                        Description,
                        FileName,
                        LoggerID,
                        ReportNumber};
                if ((parentProjectRowByProject_PDFData != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_PDFData[0];
                }
                rowPDFDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPDFDataRow);
                return rowPDFDataRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PDFDataDataTable cln = ((PDFDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PDFDataDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnID = base.Columns["ID"];
                this.columnSensorId = base.Columns["SensorId"];
                this.columnMatchReportTocWriterSearchable = base.Columns["MatchReportTocWriterSearchable"];
                this.columnChapterNumber = base.Columns["ChapterNumber"];
                this.columnMeasurementPoints = base.Columns["MeasurementPoints"];
                this.columnTimeFrame = base.Columns["TimeFrame"];
                this.columnAverage = base.Columns["Average"];
                this.columnVariance = base.Columns["Variance"];
                this.columnStandardDeviation = base.Columns["StandardDeviation"];
                this.columnMinMax = base.Columns["MinMax"];
                this.columnThreshold = base.Columns["Threshold"];
                this.columnZ3Time = base.Columns["Z3Time"];
                this.columnZ5Time = base.Columns["Z5Time"];
                this.columnOutOfRangeTime = base.Columns["OutOfRangeTime"];
                this.columnInRangeTime = base.Columns["InRangeTime"];
                this.columnMKT = base.Columns["MKT"];
                this.columnActivationEnergy = base.Columns["ActivationEnergy"];
                this.columnDescription = base.Columns["Description"];
                this.columnFileName = base.Columns["FileName"];
                this.columnLoggerID = base.Columns["LoggerID"];
                this.columnReportNumber = base.Columns["ReportNumber"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnSensorId = new global::System.Data.DataColumn("SensorId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorId);
                this.columnMatchReportTocWriterSearchable = new global::System.Data.DataColumn("MatchReportTocWriterSearchable", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMatchReportTocWriterSearchable);
                this.columnChapterNumber = new global::System.Data.DataColumn("ChapterNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChapterNumber);
                this.columnMeasurementPoints = new global::System.Data.DataColumn("MeasurementPoints", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMeasurementPoints);
                this.columnTimeFrame = new global::System.Data.DataColumn("TimeFrame", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeFrame);
                this.columnAverage = new global::System.Data.DataColumn("Average", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverage);
                this.columnVariance = new global::System.Data.DataColumn("Variance", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariance);
                this.columnStandardDeviation = new global::System.Data.DataColumn("StandardDeviation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStandardDeviation);
                this.columnMinMax = new global::System.Data.DataColumn("MinMax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinMax);
                this.columnThreshold = new global::System.Data.DataColumn("Threshold", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThreshold);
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
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnLoggerID = new global::System.Data.DataColumn("LoggerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoggerID);
                this.columnReportNumber = new global::System.Data.DataColumn("ReportNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportNumber);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PDFDataRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PDFDataRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UsedPDFInReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnTocLink;

            private global::System.Data.DataColumn columnFileName;

            private global::System.Data.DataColumn columnLoggerID;

            private global::System.Data.DataColumn columnReportNumber;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsedPDFInReportDataTable() {
                this.TableName = "UsedPDFInReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public UsedPDFInReportRow AddUsedPDFInReportRow(ProjectRow parentProjectRowByProject_UsedPDFInReport, string TocLink, string FileName, string LoggerID, string ReportNumber) {
                UsedPDFInReportRow rowUsedPDFInReportRow = ((UsedPDFInReportRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        TocLink,
                        FileName,
                        LoggerID,
                        ReportNumber};
                if ((parentProjectRowByProject_UsedPDFInReport != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_UsedPDFInReport[0];
                }
                rowUsedPDFInReportRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUsedPDFInReportRow);
                return rowUsedPDFInReportRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                UsedPDFInReportDataTable cln = ((UsedPDFInReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new UsedPDFInReportDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnTocLink = base.Columns["TocLink"];
                this.columnFileName = base.Columns["FileName"];
                this.columnLoggerID = base.Columns["LoggerID"];
                this.columnReportNumber = base.Columns["ReportNumber"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnTocLink = new global::System.Data.DataColumn("TocLink", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTocLink);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnLoggerID = new global::System.Data.DataColumn("LoggerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoggerID);
                this.columnReportNumber = new global::System.Data.DataColumn("ReportNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportNumber);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UsedPDFInReportRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(UsedPDFInReportRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MarkerOverviewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnLabel;

            private global::System.Data.DataColumn columnDateTime;

            private global::System.Data.DataColumn columnComment;

            private global::System.Data.DataColumn columnPdfDescription;

            private global::System.Data.DataColumn columnPdfName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MarkerOverviewDataTable() {
                this.TableName = "MarkerOverview";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MarkerOverviewRow AddMarkerOverviewRow(ProjectRow parentProjectRowByProject_MarkerOverview, char Label, global::System.DateTime DateTime, string Comment, string PdfDescription, string PdfName) {
                MarkerOverviewRow rowMarkerOverviewRow = ((MarkerOverviewRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Label,
                        DateTime,
                        Comment,
                        PdfDescription,
                        PdfName};
                if ((parentProjectRowByProject_MarkerOverview != null)) {
                    columnValuesArray[0] = parentProjectRowByProject_MarkerOverview[0];
                }
                rowMarkerOverviewRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMarkerOverviewRow);
                return rowMarkerOverviewRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MarkerOverviewDataTable cln = ((MarkerOverviewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MarkerOverviewDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnLabel = base.Columns["Label"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnComment = base.Columns["Comment"];
                this.columnPdfDescription = base.Columns["PdfDescription"];
                this.columnPdfName = base.Columns["PdfName"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnLabel = new global::System.Data.DataColumn("Label", typeof(char), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabel);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComment);
                this.columnPdfDescription = new global::System.Data.DataColumn("PdfDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPdfDescription);
                this.columnPdfName = new global::System.Data.DataColumn("PdfName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPdfName);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MarkerOverviewRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MarkerOverviewRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MarkerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnLabel;

            private global::System.Data.DataColumn columnDateTime;

            private global::System.Data.DataColumn columnPdfID;

            private global::System.Data.DataColumn columnSensorID;

            private global::System.Data.DataColumn columnComment;

            private global::System.Data.DataColumn columnValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MarkerDataTable() {
                this.TableName = "Marker";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectNameColumn {
                get { return this.columnProjectName; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MarkerRow AddMarkerRow(string ProjectName, char Label, global::System.DateTime DateTime, string PdfID, string SensorID, string Comment, string Value) {
                MarkerRow rowMarkerRow = ((MarkerRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ProjectName,
                        Label,
                        DateTime,
                        PdfID,
                        SensorID,
                        Comment,
                        Value};
                rowMarkerRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMarkerRow);
                return rowMarkerRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MarkerDataTable cln = ((MarkerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MarkerDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnLabel = base.Columns["Label"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnPdfID = base.Columns["PdfID"];
                this.columnSensorID = base.Columns["SensorID"];
                this.columnComment = base.Columns["Comment"];
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnLabel = new global::System.Data.DataColumn("Label", typeof(char), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabel);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnPdfID = new global::System.Data.DataColumn("PdfID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPdfID);
                this.columnSensorID = new global::System.Data.DataColumn("SensorID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorID);
                this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComment);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MarkerRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MarkerRow);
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
        public partial class AttachmentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProjectName;

            private global::System.Data.DataColumn columnValue;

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
            public AttachmentRow AddAttachmentRow(ProjectRow parentProjectRowByProject_Attachment, string Value) {
                AttachmentRow rowAttachmentRow = ((AttachmentRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Value};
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
                this.columnValue = base.Columns["Value"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectName);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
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
        public partial class TableOfContentRow : global::System.Data.DataRow {

            private TableOfContentDataTable tableTableOfContent;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TableOfContentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTableOfContent = ((TableOfContentDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class GeneralRow : global::System.Data.DataRow {

            private GeneralDataTable tableGeneral;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GeneralRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGeneral = ((GeneralDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class GeneralUserKeyValuesRow : global::System.Data.DataRow {

            private GeneralUserKeyValuesDataTable tableGeneralUserKeyValues;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GeneralUserKeyValuesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGeneralUserKeyValues = ((GeneralUserKeyValuesDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ThresholdsRow : global::System.Data.DataRow {

            private ThresholdsDataTable tableThresholds;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ThresholdsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableThresholds = ((ThresholdsDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConclAMMTempRow : global::System.Data.DataRow {

            private ConclAMMTempDataTable tableConclAMMTemp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConclAMMTempRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConclAMMTemp = ((ConclAMMTempDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConclLowTempRow : global::System.Data.DataRow {

            private ConclLowTempDataTable tableConclLowTemp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConclLowTempRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConclLowTemp = ((ConclLowTempDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConclHightTempRow : global::System.Data.DataRow {

            private ConclHightTempDataTable tableConclHightTemp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConclHightTempRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConclHightTemp = ((ConclHightTempDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConclAMMRelHumRow : global::System.Data.DataRow {

            private ConclAMMRelHumDataTable tableConclAMMRelHum;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConclAMMRelHumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConclAMMRelHum = ((ConclAMMRelHumDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConclLowRelHumRow : global::System.Data.DataRow {

            private ConclLowRelHumDataTable tableConclLowRelHum;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConclLowRelHumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConclLowRelHum = ((ConclLowRelHumDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConclHightRelHumRow : global::System.Data.DataRow {

            private ConclHightRelHumDataTable tableConclHightRelHum;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConclHightRelHumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConclHightRelHum = ((ConclHightRelHumDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OverallAvTempRow : global::System.Data.DataRow {

            private OverallAvTempDataTable tableOverallAvTemp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OverallAvTempRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOverallAvTemp = ((OverallAvTempDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OverallAvHumRow : global::System.Data.DataRow {

            private OverallAvHumDataTable tableOverallAvHum;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OverallAvHumRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOverallAvHum = ((OverallAvHumDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OverviewRow : global::System.Data.DataRow {

            private OverviewDataTable tableOverview;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OverviewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOverview = ((OverviewDataTable)(this.Table));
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
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UsedPDFInReportRow : global::System.Data.DataRow {

            private UsedPDFInReportDataTable tableUsedPDFInReport;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UsedPDFInReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUsedPDFInReport = ((UsedPDFInReportDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MarkerOverviewRow : global::System.Data.DataRow {

            private MarkerOverviewDataTable tableMarkerOverview;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MarkerOverviewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMarkerOverview = ((MarkerOverviewDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MarkerRow : global::System.Data.DataRow {

            private MarkerDataTable tableMarker;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MarkerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMarker = ((MarkerDataTable)(this.Table));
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
