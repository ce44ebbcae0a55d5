#pragma warning disable 1591

namespace FENRETOR.Viewer.Common.Report {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetReportMapping : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DeviceConfigurationDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Rebinds every column field to the column of the same name already in base.Columns
            /// and creates nothing, so it fits a table whose columns exist but whose fields are not
            /// yet set. Lookup goes through the DataColumnCollection string indexer. That indexer
            /// returns null rather than throwing when no column has the name, and it falls back to
            /// a case-insensitive match when no exact-case match exists. A missing or renamed
            /// column therefore shows up later as a null field, not as an error here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                // The names in this method must stay exactly equal to those passed to the
                // DataColumn constructors in InitClass. If one side is renamed and the other is
                // not, the matching line here quietly leaves its field null, and any later use of
                // that field meets the null.
                this.columnProjectName = base.Columns["ProjectName"];
                this.columnProfileChecksum = base.Columns["ProfileChecksum"];
                this.columnProfileID = base.Columns["ProfileID"];
                this.columnType = base.Columns["Type"];
                this.columnLoggerID = base.Columns["LoggerID"];
                this.columnConfiguredBy = base.Columns["ConfiguredBy"];
                this.columnCurrentState = base.Columns["CurrentState"];
                this.columnRemainingBattery = base.Columns["RemainingBattery"];
                this.columnDeviceInitialization = base.Columns["DeviceInitialization"];
                this.columnReportTitle = base.Columns["ReportTitle"];
                // This is the first of the two bool columns. Like every other line here, it is
                // fetched by name only, so its type is whatever InitClass or the loaded schema
                // gave it; nothing here checks the type.
                this.columnShowInfoFieldsInLine1and2 = base.Columns["ShowInfoFieldsInLine1and2"];
                this.columnAddInfoLine1 = base.Columns["AddInfoLine1"];
                this.columnAddInfoLine2 = base.Columns["AddInfoLine2"];
                this.columnAddInfoLine3 = base.Columns["AddInfoLine3"];
                this.columnAddInfoLine4 = base.Columns["AddInfoLine4"];
                this.columnAddInfoLine5 = base.Columns["AddInfoLine5"];
                this.columnAddInfoLine6 = base.Columns["AddInfoLine6"];
                this.columnAddInfoLine7 = base.Columns["AddInfoLine7"];
                this.columnAddInfoLine8 = base.Columns["AddInfoLine8"];
                this.columnAddInfoField1 = base.Columns["AddInfoField1"];
                this.columnAddInfoField2 = base.Columns["AddInfoField2"];
                this.columnAddInfoField3 = base.Columns["AddInfoField3"];
                this.columnAddInfoField4 = base.Columns["AddInfoField4"];
                this.columnAddInfoField5 = base.Columns["AddInfoField5"];
                this.columnAddInfoField6 = base.Columns["AddInfoField6"];
                this.columnAddInfoField7 = base.Columns["AddInfoField7"];
                this.columnAddInfoField8 = base.Columns["AddInfoField8"];
                this.columnAddHiddenLine1 = base.Columns["AddHiddenLine1"];
                this.columnAddHiddenLine2 = base.Columns["AddHiddenLine2"];
                this.columnFileName = base.Columns["FileName"];
                this.columnLogIntervalDuration = base.Columns["LogIntervalDuration"];
                this.columnLogMode = base.Columns["LogMode"];
                this.columnMKTActivationEnergy = base.Columns["MKTActivationEnergy"];
                this.columnStartMode = base.Columns["StartMode"];
                this.columnTransitInitialState = base.Columns["TransitInitialState"];
                this.columnAlarmMode = base.Columns["AlarmMode"];
                this.columnAlarmModeCodeForReport = base.Columns["AlarmModeCodeForReport"];
                this.columnZone3and5Coupled = base.Columns["Zone3and5Coupled"];
                // The four zone families are bound here in the same sets that InitClass creates.
                // Adding or removing a zone column means changing both methods, or the field and
                // the collection drift apart.
                this.columnTempZ0 = base.Columns["TempZ0"];
                this.columnTempZ1 = base.Columns["TempZ1"];
                this.columnTempZ2 = base.Columns["TempZ2"];
                this.columnTempZ3 = base.Columns["TempZ3"];
                this.columnTempZ4 = base.Columns["TempZ4"];
                this.columnTempZ5 = base.Columns["TempZ5"];
                this.columnTempZ6 = base.Columns["TempZ6"];
                this.columnTempZ7 = base.Columns["TempZ7"];
                this.columnAllowedTimeZ0 = base.Columns["AllowedTimeZ0"];
                this.columnAllowedTimeZ1 = base.Columns["AllowedTimeZ1"];
                this.columnAllowedTimeZ2 = base.Columns["AllowedTimeZ2"];
                this.columnAllowedTimeZ3 = base.Columns["AllowedTimeZ3"];
                this.columnAllowedTimeZ4 = base.Columns["AllowedTimeZ4"];
                this.columnAllowedTimeZ5 = base.Columns["AllowedTimeZ5"];
                this.columnAllowedTimeZ6 = base.Columns["AllowedTimeZ6"];
                this.columnAllowedTimeZ7 = base.Columns["AllowedTimeZ7"];
                this.columnEventModeZ0 = base.Columns["EventModeZ0"];
                this.columnEventModeZ1 = base.Columns["EventModeZ1"];
                this.columnEventModeZ2 = base.Columns["EventModeZ2"];
                this.columnEventModeZ3 = base.Columns["EventModeZ3"];
                this.columnEventModeZ5 = base.Columns["EventModeZ5"];
                this.columnEventModeZ6 = base.Columns["EventModeZ6"];
                this.columnEventModeZ7 = base.Columns["EventModeZ7"];
                this.columnAllowedViolationsZ0 = base.Columns["AllowedViolationsZ0"];
                this.columnAllowedViolationsZ1 = base.Columns["AllowedViolationsZ1"];
                this.columnAllowedViolationsZ2 = base.Columns["AllowedViolationsZ2"];
                this.columnAllowedViolationsZ3 = base.Columns["AllowedViolationsZ3"];
                this.columnAllowedViolationsZ5 = base.Columns["AllowedViolationsZ5"];
                this.columnAllowedViolationsZ6 = base.Columns["AllowedViolationsZ6"];
                this.columnAllowedViolationsZ7 = base.Columns["AllowedViolationsZ7"];
                this.columnUpperThresholdTemperatureCaption = base.Columns["UpperThresholdTemperatureCaption"];
                this.columnLowerThresholdTemperatureCaption = base.Columns["LowerThresholdTemperatureCaption"];
                this.columnUpperThresholdTemperature = base.Columns["UpperThresholdTemperature"];
                this.columnLowerThresholdTemperature = base.Columns["LowerThresholdTemperature"];
                this.columnAlarmDelay = base.Columns["AlarmDelay"];
                this.columnUpperThresholdRelHumidityCaption = base.Columns["UpperThresholdRelHumidityCaption"];
                this.columnLowerThresholdRelHumidityCaption = base.Columns["LowerThresholdRelHumidityCaption"];
                this.columnUpperThresholdRelHumidity = base.Columns["UpperThresholdRelHumidity"];
                this.columnLowerThresholdRelHumidity = base.Columns["LowerThresholdRelHumidity"];
                this.columnInspectionRange = base.Columns["InspectionRange"];
                this.columnPDFCustomizing = base.Columns["PDFCustomizing"];
                this.columnPDFLanguage = base.Columns["PDFLanguage"];
                this.columnYAxisScalingOfChart1 = base.Columns["YAxisScalingOfChart1"];
                this.columnYAxisScalingOfChart2 = base.Columns["YAxisScalingOfChart2"];
                this.columnYAxisScalingOfChart3 = base.Columns["YAxisScalingOfChart3"];
                this.columnTimeZone = base.Columns["TimeZone"];
                this.columnAdd1Hour = base.Columns["Add1Hour"];
                this.columnDateFormat = base.Columns["DateFormat"];
                this.columnTimeFormat = base.Columns["TimeFormat"];
                this.columnTemperatureUnit = base.Columns["TemperatureUnit"];
                this.columnDecimalSeparator = base.Columns["DecimalSeparator"];
                this.columnButtonMode = base.Columns["ButtonMode"];
                this.columnDisplayMode = base.Columns["DisplayMode"];
                this.columnShowProfileIDonLCD = base.Columns["ShowProfileIDonLCD"];
                this.columnStartDelay = base.Columns["StartDelay"];
                this.columnTransitDelay = base.Columns["TransitDelay"];
                this.columnDelayTime = base.Columns["DelayTime"];
                // This is the last of the 96 assignments. It pairs with the last Add in InitClass,
                // which gives OneDelayIsSet ordinal 95 when the collection started empty.
                this.columnOneDelayIsSet = base.Columns["OneDelayIsSet"];
            }
            
            /// <summary>
            /// Builds the schema. For each of the 96 columns it constructs a DataColumn, adds it to
            /// base.Columns and keeps the reference in the matching field, so afterwards the fields
            /// and the collection point at the same objects. It must run once on a table that lacks
            /// these columns. A second run would add names that already exist, and
            /// DataColumnCollection.Add throws DuplicateNameException for that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                // Each constructor call passes the name and the stored type. The null expression
                // makes the column hold its own values instead of computing them.
                // MappingType.Element makes WriteXml write the value as a child element of the row
                // rather than as an attribute.
                this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element);
                // Ordinals follow the order of the Add calls. Starting from an empty collection,
                // ProjectName gets ordinal 0, ProfileChecksum 1, ProfileID 2, and so on. Moving
                // one of these pairs changes the ordinal of every column after it and the column
                // order in XML output.
                base.Columns.Add(this.columnProjectName);
                this.columnProfileChecksum = new global::System.Data.DataColumn("ProfileChecksum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileChecksum);
                this.columnProfileID = new global::System.Data.DataColumn("ProfileID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileID);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnLoggerID = new global::System.Data.DataColumn("LoggerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoggerID);
                this.columnConfiguredBy = new global::System.Data.DataColumn("ConfiguredBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfiguredBy);
                this.columnCurrentState = new global::System.Data.DataColumn("CurrentState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentState);
                this.columnRemainingBattery = new global::System.Data.DataColumn("RemainingBattery", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemainingBattery);
                this.columnDeviceInitialization = new global::System.Data.DataColumn("DeviceInitialization", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeviceInitialization);
                this.columnReportTitle = new global::System.Data.DataColumn("ReportTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportTitle);
                // This is one of only three columns not typed as string: it and OneDelayIsSet hold
                // bool, and AlarmModeCodeForReport holds int. A value set through the untyped
                // indexer is converted to the column type, so text such as "true" is accepted
                // here. Text that cannot be converted raises an ArgumentException.
                this.columnShowInfoFieldsInLine1and2 = new global::System.Data.DataColumn("ShowInfoFieldsInLine1and2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowInfoFieldsInLine1and2);
                this.columnAddInfoLine1 = new global::System.Data.DataColumn("AddInfoLine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoLine1);
                this.columnAddInfoLine2 = new global::System.Data.DataColumn("AddInfoLine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoLine2);
                this.columnAddInfoLine3 = new global::System.Data.DataColumn("AddInfoLine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoLine3);
                this.columnAddInfoLine4 = new global::System.Data.DataColumn("AddInfoLine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoLine4);
                this.columnAddInfoLine5 = new global::System.Data.DataColumn("AddInfoLine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoLine5);
                this.columnAddInfoLine6 = new global::System.Data.DataColumn("AddInfoLine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoLine6);
                this.columnAddInfoLine7 = new global::System.Data.DataColumn("AddInfoLine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoLine7);
                this.columnAddInfoLine8 = new global::System.Data.DataColumn("AddInfoLine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoLine8);
                this.columnAddInfoField1 = new global::System.Data.DataColumn("AddInfoField1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoField1);
                this.columnAddInfoField2 = new global::System.Data.DataColumn("AddInfoField2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoField2);
                this.columnAddInfoField3 = new global::System.Data.DataColumn("AddInfoField3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoField3);
                this.columnAddInfoField4 = new global::System.Data.DataColumn("AddInfoField4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoField4);
                this.columnAddInfoField5 = new global::System.Data.DataColumn("AddInfoField5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoField5);
                this.columnAddInfoField6 = new global::System.Data.DataColumn("AddInfoField6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoField6);
                this.columnAddInfoField7 = new global::System.Data.DataColumn("AddInfoField7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoField7);
                this.columnAddInfoField8 = new global::System.Data.DataColumn("AddInfoField8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddInfoField8);
                this.columnAddHiddenLine1 = new global::System.Data.DataColumn("AddHiddenLine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddHiddenLine1);
                this.columnAddHiddenLine2 = new global::System.Data.DataColumn("AddHiddenLine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddHiddenLine2);
                this.columnFileName = new global::System.Data.DataColumn("FileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFileName);
                // LogIntervalDuration is stored as string, like the threshold, delay, time-zone
                // and format columns further down. The table keeps whatever text a caller puts in
                // and does no numeric or time parsing of its own.
                this.columnLogIntervalDuration = new global::System.Data.DataColumn("LogIntervalDuration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogIntervalDuration);
                this.columnLogMode = new global::System.Data.DataColumn("LogMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogMode);
                this.columnMKTActivationEnergy = new global::System.Data.DataColumn("MKTActivationEnergy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMKTActivationEnergy);
                this.columnStartMode = new global::System.Data.DataColumn("StartMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartMode);
                this.columnTransitInitialState = new global::System.Data.DataColumn("TransitInitialState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransitInitialState);
                this.columnAlarmMode = new global::System.Data.DataColumn("AlarmMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmMode);
                // AlarmModeCodeForReport is an int column next to the string AlarmMode column. The
                // two are separate columns with no expression linking them, so nothing in this
                // table keeps their values consistent with each other.
                this.columnAlarmModeCodeForReport = new global::System.Data.DataColumn("AlarmModeCodeForReport", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmModeCodeForReport);
                this.columnZone3and5Coupled = new global::System.Data.DataColumn("Zone3and5Coupled", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZone3and5Coupled);
                // TempZ0 through TempZ7 form a run of eight, and AllowedTimeZ below has the same
                // eight. The zone number is part of the name string, so a name built from a number
                // outside 0 to 7 matches no column in this table.
                this.columnTempZ0 = new global::System.Data.DataColumn("TempZ0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempZ0);
                this.columnTempZ1 = new global::System.Data.DataColumn("TempZ1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempZ1);
                this.columnTempZ2 = new global::System.Data.DataColumn("TempZ2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempZ2);
                this.columnTempZ3 = new global::System.Data.DataColumn("TempZ3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempZ3);
                this.columnTempZ4 = new global::System.Data.DataColumn("TempZ4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempZ4);
                this.columnTempZ5 = new global::System.Data.DataColumn("TempZ5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempZ5);
                this.columnTempZ6 = new global::System.Data.DataColumn("TempZ6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempZ6);
                this.columnTempZ7 = new global::System.Data.DataColumn("TempZ7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTempZ7);
                this.columnAllowedTimeZ0 = new global::System.Data.DataColumn("AllowedTimeZ0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeZ0);
                this.columnAllowedTimeZ1 = new global::System.Data.DataColumn("AllowedTimeZ1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeZ1);
                this.columnAllowedTimeZ2 = new global::System.Data.DataColumn("AllowedTimeZ2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeZ2);
                this.columnAllowedTimeZ3 = new global::System.Data.DataColumn("AllowedTimeZ3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeZ3);
                this.columnAllowedTimeZ4 = new global::System.Data.DataColumn("AllowedTimeZ4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeZ4);
                this.columnAllowedTimeZ5 = new global::System.Data.DataColumn("AllowedTimeZ5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeZ5);
                this.columnAllowedTimeZ6 = new global::System.Data.DataColumn("AllowedTimeZ6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeZ6);
                this.columnAllowedTimeZ7 = new global::System.Data.DataColumn("AllowedTimeZ7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedTimeZ7);
                // The EventModeZ run goes Z0, Z1, Z2, Z3 and then Z5, Z6, Z7, seven columns with
                // no EventModeZ4. The AllowedViolationsZ run below has the same shape. A by-name
                // lookup of the Z4 form of either returns null from base.Columns.
                this.columnEventModeZ0 = new global::System.Data.DataColumn("EventModeZ0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventModeZ0);
                this.columnEventModeZ1 = new global::System.Data.DataColumn("EventModeZ1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventModeZ1);
                this.columnEventModeZ2 = new global::System.Data.DataColumn("EventModeZ2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventModeZ2);
                this.columnEventModeZ3 = new global::System.Data.DataColumn("EventModeZ3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventModeZ3);
                this.columnEventModeZ5 = new global::System.Data.DataColumn("EventModeZ5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventModeZ5);
                this.columnEventModeZ6 = new global::System.Data.DataColumn("EventModeZ6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventModeZ6);
                this.columnEventModeZ7 = new global::System.Data.DataColumn("EventModeZ7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventModeZ7);
                this.columnAllowedViolationsZ0 = new global::System.Data.DataColumn("AllowedViolationsZ0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedViolationsZ0);
                this.columnAllowedViolationsZ1 = new global::System.Data.DataColumn("AllowedViolationsZ1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedViolationsZ1);
                this.columnAllowedViolationsZ2 = new global::System.Data.DataColumn("AllowedViolationsZ2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedViolationsZ2);
                this.columnAllowedViolationsZ3 = new global::System.Data.DataColumn("AllowedViolationsZ3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedViolationsZ3);
                this.columnAllowedViolationsZ5 = new global::System.Data.DataColumn("AllowedViolationsZ5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedViolationsZ5);
                this.columnAllowedViolationsZ6 = new global::System.Data.DataColumn("AllowedViolationsZ6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedViolationsZ6);
                this.columnAllowedViolationsZ7 = new global::System.Data.DataColumn("AllowedViolationsZ7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowedViolationsZ7);
                // The threshold block pairs a Caption column with a value column for the upper and
                // lower temperature limits and the upper and lower relative-humidity limits, all
                // strings. Caption and value are independent columns, so filling one leaves the
                // other at DBNull.
                this.columnUpperThresholdTemperatureCaption = new global::System.Data.DataColumn("UpperThresholdTemperatureCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpperThresholdTemperatureCaption);
                this.columnLowerThresholdTemperatureCaption = new global::System.Data.DataColumn("LowerThresholdTemperatureCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowerThresholdTemperatureCaption);
                this.columnUpperThresholdTemperature = new global::System.Data.DataColumn("UpperThresholdTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpperThresholdTemperature);
                this.columnLowerThresholdTemperature = new global::System.Data.DataColumn("LowerThresholdTemperature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowerThresholdTemperature);
                this.columnAlarmDelay = new global::System.Data.DataColumn("AlarmDelay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlarmDelay);
                this.columnUpperThresholdRelHumidityCaption = new global::System.Data.DataColumn("UpperThresholdRelHumidityCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpperThresholdRelHumidityCaption);
                this.columnLowerThresholdRelHumidityCaption = new global::System.Data.DataColumn("LowerThresholdRelHumidityCaption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowerThresholdRelHumidityCaption);
                this.columnUpperThresholdRelHumidity = new global::System.Data.DataColumn("UpperThresholdRelHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpperThresholdRelHumidity);
                this.columnLowerThresholdRelHumidity = new global::System.Data.DataColumn("LowerThresholdRelHumidity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLowerThresholdRelHumidity);
                this.columnInspectionRange = new global::System.Data.DataColumn("InspectionRange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInspectionRange);
                this.columnPDFCustomizing = new global::System.Data.DataColumn("PDFCustomizing", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDFCustomizing);
                this.columnPDFLanguage = new global::System.Data.DataColumn("PDFLanguage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDFLanguage);
                this.columnYAxisScalingOfChart1 = new global::System.Data.DataColumn("YAxisScalingOfChart1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYAxisScalingOfChart1);
                this.columnYAxisScalingOfChart2 = new global::System.Data.DataColumn("YAxisScalingOfChart2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYAxisScalingOfChart2);
                this.columnYAxisScalingOfChart3 = new global::System.Data.DataColumn("YAxisScalingOfChart3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYAxisScalingOfChart3);
                this.columnTimeZone = new global::System.Data.DataColumn("TimeZone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeZone);
                this.columnAdd1Hour = new global::System.Data.DataColumn("Add1Hour", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdd1Hour);
                this.columnDateFormat = new global::System.Data.DataColumn("DateFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateFormat);
                this.columnTimeFormat = new global::System.Data.DataColumn("TimeFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeFormat);
                this.columnTemperatureUnit = new global::System.Data.DataColumn("TemperatureUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemperatureUnit);
                this.columnDecimalSeparator = new global::System.Data.DataColumn("DecimalSeparator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDecimalSeparator);
                this.columnButtonMode = new global::System.Data.DataColumn("ButtonMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnButtonMode);
                this.columnDisplayMode = new global::System.Data.DataColumn("DisplayMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDisplayMode);
                this.columnShowProfileIDonLCD = new global::System.Data.DataColumn("ShowProfileIDonLCD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowProfileIDonLCD);
                this.columnStartDelay = new global::System.Data.DataColumn("StartDelay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDelay);
                this.columnTransitDelay = new global::System.Data.DataColumn("TransitDelay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransitDelay);
                this.columnDelayTime = new global::System.Data.DataColumn("DelayTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDelayTime);
                // OneDelayIsSet is a bool column with no expression. It stores whatever is
                // assigned and is not derived from StartDelay, TransitDelay or DelayTime above it.
                this.columnOneDelayIsSet = new global::System.Data.DataColumn("OneDelayIsSet", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOneDelayIsSet);
            }
            
            /// <summary>
            /// Returns a fresh detached row with this table's schema; it is not in Rows until a
            /// caller adds it. The cast holds because DataTable.NewRow builds the row through
            /// NewRowFromBuilder, which this class overrides to return a DeviceConfigurationRow.
            /// Every column of the new row starts as DBNull, because InitClass sets no default
            /// values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public DeviceConfigurationRow NewDeviceConfigurationRow() {
                return ((DeviceConfigurationRow)(this.NewRow()));
            }
            #region Rows
            
            /// <summary>
            /// The base DataTable calls this whenever it needs a row object, including for NewRow
            /// and when rows are loaded. Returning the typed row here is what makes rows created
            /// through this table DeviceConfigurationRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // The builder comes from the base class and is passed on unchanged. No column
                // values are set here, which is why a new row's columns hold DBNull.
                return new DeviceConfigurationRow(builder);
            }
            
            /// <summary>
            /// Reports the row class to the base DataTable, which uses it when it creates arrays of
            /// rows, such as the result of Select. Those arrays then have the element type
            /// DeviceConfigurationRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(DeviceConfigurationRow);
            }
            
            /// <summary>
            /// Runs after a row change has been applied. Calling base.OnRowChanged first raises the
            /// table's ordinary RowChanged event, so untyped handlers see the change before typed
            /// ones. The typed event carries the same row, cast to DeviceConfigurationRow, and the
            /// same DataRowAction, for example Add after a row is added or Change after a value
            /// edit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The null test covers the case where the typed event has no subscribers; without
                // it, invoking the empty event field would throw a NullReferenceException on every
                // change.
                if ((this.DeviceConfigurationRowChanged != null)) {
                    this.DeviceConfigurationRowChanged(this, new DeviceConfigurationRowChangeEvent(((DeviceConfigurationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Follows the same pattern before a change is applied. Because the base handler runs
            /// first, a base-level RowChanging handler that throws keeps the typed
            /// DeviceConfigurationRowChanging event from firing at all, and the exception stops the
            /// change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DeviceConfigurationRowChanging != null)) {
                    this.DeviceConfigurationRowChanging(this, new DeviceConfigurationRowChangeEvent(((DeviceConfigurationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a row is marked deleted, so e.Action is Delete here. The cast to
            /// DeviceConfigurationRow relies on this table's rows coming from NewRowFromBuilder
            /// above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DeviceConfigurationRowDeleting != null)) {
                    this.DeviceConfigurationRowDeleting(this, new DeviceConfigurationRowChangeEvent(((DeviceConfigurationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after deletion, when the row handed to subscribers is Deleted, or Detached if
            /// it had only been added. Handlers that read a deleted row's current values through
            /// the indexer get a DeletedRowInaccessibleException and need the Original version
            /// instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DeviceConfigurationRowDeleted != null)) {
                    this.DeviceConfigurationRowDeleted(this, new DeviceConfigurationRowChangeEvent(((DeviceConfigurationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Takes the row out of Rows completely instead of marking it Deleted, as row.Delete
            /// would. Because of that, no pending deletion remains for AcceptChanges or
            /// RejectChanges to act on. The row passed in must be one of this table's rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveDeviceConfigurationRow(DeviceConfigurationRow row) {
                this.Rows.Remove(row);
            }
            #endregion
        }
    }
}

#pragma warning restore 1591
