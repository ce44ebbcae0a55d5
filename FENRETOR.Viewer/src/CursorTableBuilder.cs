/*
 * Builds the rows and columns of a legend grid that lists loaded data: one row for each sensor of
 * a PDF data file that is selected for the current zoom, and one row for each sensor of a
 * manual-entry set. The class overrides hooks of LegendTablePanel. AddColumnsToTable fixes the
 * DataTable column order, the two AddFileToTable overloads fill rows by position in that same
 * order, and the cursor setters later write or clear the left and right cursor cells of an
 * existing row by column name. The grid columns for the cursor date/time start hidden, and
 * SetCursorColumnVisibility shows or hides them, along with the value and transit columns,
 * according to the model's cursor setting. A small event-args class that carries a chart
 * interaction state sits alongside.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// Event data that holds one ChartWorkspace.InteractionState, passed to handlers when the legend
/// changes.
/// </summary>
class LegendChangedEventArgs : EventArgs
{
    /// <summary>
    /// Assigned only in the constructor, so the value a handler reads is the one the event was
    /// raised with.
    /// </summary>
    private ChartWorkspace.InteractionState m_selection;

    /// <summary>
    /// Stores the given state as it is, with no check, so a handler may receive whatever the raiser
    /// passed in.
    /// </summary>
    public LegendChangedEventArgs(ChartWorkspace.InteractionState selection)
    {
        m_selection = selection;
    }

    /// <summary>
    /// Read-only access to the state captured at construction; there is no setter, so handlers
    /// cannot change it.
    /// </summary>
    public ChartWorkspace.InteractionState Selection
    {
        get { return m_selection; }
    }
}
/// <summary>
/// The table which filled up with files...
/// </summary>
class CursorTableBuilder : LegendTablePanel
{
    /// <summary>
    /// Adds nothing of its own and hands model, controller and chart workspace straight to
    /// LegendTablePanel, which keeps them; Model is later read for sensor selection and the cursor
    /// setting.
    /// </summary>
    public CursorTableBuilder(IModel model,
                              IController controller,
                              ChartWorkspace chartWorkspace)
        : base(model, controller, chartWorkspace)
    {
    }

    /// <summary>
    /// Adds the grid column that shows the date and time at the left cursor, keyed by the same name
    /// as the DataTable column created in AddColumnsToTable, so the row setters, the visibility
    /// switch and the table all refer to one column.
    /// </summary>
    protected override void AddLeftCursorXValueColumns(ColumnsCollection fileTableColumns)
    {
        // Add takes the key first and the localized header caption second; the key is fixed, while
        // the caption follows the UI language.
        UltraGridColumn colleftcursorxvalue = fileTableColumns.Add(FileDescriptionColumns.LeftCursorDateTimeColumnName, 
            ResourceApplication.LiberoFileColumnLeftCursorDateTime);
        // Typed as DateTime so the grid formats and sorts the cell as a date rather than as text,
        // matching the DateTime DataColumn.
        colleftcursorxvalue.DataType = typeof(DateTime);
        colleftcursorxvalue.Format = ApplicationGlobals.DateAndTimeFormat;
        // The width comes from a helper that is given 140 as a base together with the header
        // caption and the grid font, so it depends on the caption text and the font in use.
        colleftcursorxvalue.Width = ViewGlobals.CalcWithFromGivenWithAndString(140, ResourceApplication.LiberoFileColumnLeftCursorDateTime, Grid.Font);
        // Cursor cells are computed by the chart, so the user cannot edit them in the grid.
        colleftcursorxvalue.CellActivation = Activation.NoEdit;
        // Starts hidden; SetCursorColumnVisibility unhides it only when the cursor setting is One
        // or Two.
        colleftcursorxvalue.Hidden = true;
    }

    /// <summary>
    /// Mirror of AddLeftCursorXValueColumns for the right cursor: same type, format, base width,
    /// read-only state and hidden start, but under the right-cursor key and caption.
    /// </summary>
    protected override void AddRightCursorXValueColumns(ColumnsCollection fileTableColumns)
    {
        UltraGridColumn colrightcursorxvalue = fileTableColumns.Add(FileDescriptionColumns.RightCursorDateTimeColumnName, 
            ResourceApplication.LiberoFileColumnRightCursorDateTime);
        colrightcursorxvalue.DataType = typeof(DateTime);
        colrightcursorxvalue.Format = ApplicationGlobals.DateAndTimeFormat;
        // Width is derived from the right-cursor caption, so it can differ from the left column
        // when the two captions differ in length.
        colrightcursorxvalue.Width = ViewGlobals.CalcWithFromGivenWithAndString(140, ResourceApplication.LiberoFileColumnRightCursorDateTime, Grid.Font);
        colrightcursorxvalue.CellActivation = Activation.NoEdit;
        // Stays hidden unless the setting is Two, because setting One shows only the left side.
        colrightcursorxvalue.Hidden = true;
    }

    /// <summary>
    /// Adds every column to the table in one fixed order: the passed columns plus two DateTime
    /// columns for the cursor positions that this override creates itself. Both AddFileToTable
    /// overloads pass their values as a positional object array, so the position of every column
    /// here must match the position of its value there; inserting, removing or moving a column
    /// means changing all three lists together.
    /// </summary>
    protected override void AddColumnsToTable(DataTable table,
                                              DataColumn columnColor,
                                              DataColumn columnYAxisLeftRight,
                                              DataColumn columnUniqueID,
                                              DataColumn columnSensorID,
                                              DataColumn columnFileName,
                                              DataColumn columnReportTitle,
                                              DataColumn columnUnit,
                                              DataColumn columnStartTime,
                                              DataColumn columnEndTime,
                                              DataColumn columnManVal,
                                              DataColumn columnManCom,
                                              DataColumn columnLeftCursorValue,
                                              DataColumn columnLeftTransit,
                                              DataColumn columnRightCursorValue,
                                              DataColumn columnRightTransit,
                                              DataColumn columnReportFileName,
                                              DataColumn columnReportNo,
                                              DataColumn columnLoggerID,
                                              DataColumn columnInfoLine1,
                                              DataColumn columnInfoLine2,
                                              DataColumn columnInfoLine3,
                                              DataColumn columnInfoLine4,
                                              DataColumn columnInfoLine5,
                                              DataColumn columnInfoLine6,
                                              DataColumn columnInfoLine7,
                                              DataColumn columnInfoLine8,
                                              DataColumn columnInfoField1,
                                              DataColumn columnInfoField2,
                                              DataColumn columnInfoField3,
                                              DataColumn columnInfoField4,
                                              DataColumn columnInfoField5,
                                              DataColumn columnInfoField6,
                                              DataColumn columnInfoField7,
                                              DataColumn columnInfoField8,
                                              DataColumn columnHiddenInfoLine1,
                                              DataColumn columnHiddenInfoLine2,
                                              DataColumn columnLmReportTitle,
                                              DataColumn columnLmReportFileName,
                                              DataColumn columnLmInfoLine1,
                                              DataColumn columnLmInfoLine2,
                                              DataColumn columnLmInfoLine3,
                                              DataColumn columnLmInfoLine4,
                                              DataColumn columnLmInfoLine5,
                                              DataColumn columnLmInfoLine6,
                                              DataColumn columnLmInfoLine7,
                                              DataColumn columnLmInfoLine8,
                                              DataColumn columnLmInfoField1,
                                              DataColumn columnLmInfoField2,
                                              DataColumn columnLmInfoField3,
                                              DataColumn columnLmInfoField4,
                                              DataColumn columnLmInfoField5,
                                              DataColumn columnLmInfoField6,
                                              DataColumn columnLmInfoField7,
                                              DataColumn columnLmInfoField8,
                                              DataColumn columnLmHiddenInfoLine1,
                                              DataColumn columnLmHiddenInfoLine2,
                                              DataColumn columnLmCustomLine1,
                                              DataColumn columnLmCustomLine2,
                                              DataColumn columnLmCustomLine3,
                                              DataColumn columnLmCustomLine4,
                                              DataColumn columnLmCustomLine5,
                                              DataColumn columnLmCustomLine6,
                                              DataColumn columnLmCustomLine7,
                                              DataColumn columnLmCustomLine8,
                                              DataColumn columnLmCustomLine9,
                                              DataColumn columnLmCustomLine10,
                                              DataColumn columnLmCustomLine11,
                                              DataColumn columnLmCustomLine12,
                                              DataColumn columnLmCustomLine13,
                                              DataColumn columnLmCustomLine14,
                                              DataColumn columnLmCustomLine15,
                                              DataColumn columnLmCustomLine16,
                                              DataColumn columnLmCustomLine17,
                                              DataColumn columnLmCustomLine18,
                                              DataColumn columnLmCustomLine19,
                                              DataColumn columnLmCustomLine20)
    {

        // The two cursor date columns are built here rather than passed in, and their names match
        // the grid keys used in AddLeftCursorXValueColumns and AddRightCursorXValueColumns.
        DataColumn columnLeftCursorXValue = new DataColumn(FileDescriptionColumns.LeftCursorDateTimeColumnName, typeof(DateTime));
        DataColumn columnRightCursorXValue = new DataColumn(FileDescriptionColumns.RightCursorDateTimeColumnName, typeof(DateTime));
        // Order: 11 identity and manual-value columns, then for each cursor its date, value and
        // transit, then report and logger ids, the eight info lines and fields, two hidden lines,
        // the Lm report title and file name, eight Lm info lines and fields, two Lm hidden lines
        // and twenty Lm custom lines, 78 columns in all.
        table.Columns.AddRange(new DataColumn[] {
                    columnColor,                     
                    columnYAxisLeftRight,                     
                    columnUniqueID,
                    columnSensorID,
                    columnFileName,
                    columnReportTitle,                     
                    columnUnit,
                    columnStartTime,
                    columnEndTime,
                    columnManVal,
                    columnManCom,
					columnLeftCursorXValue,
                    columnLeftCursorValue,
                    columnLeftTransit,
                    columnRightCursorXValue,
                    columnRightCursorValue,
                    columnRightTransit,
                    columnReportFileName,
                    columnReportNo,
                    columnLoggerID,
                    columnInfoLine1,
                    columnInfoLine2,
                    columnInfoLine3,
                    columnInfoLine4,
                    columnInfoLine5,
                    columnInfoLine6,
                    columnInfoLine7,
                    columnInfoLine8,
                    columnInfoField1,
                    columnInfoField2,
                    columnInfoField3,
                    columnInfoField4,
                    columnInfoField5,
                    columnInfoField6,
                    columnInfoField7,
                    columnInfoField8,
                    columnHiddenInfoLine1,
                    columnHiddenInfoLine2,
                    columnLmReportTitle,
                    columnLmReportFileName,
                    columnLmInfoLine1,
                    columnLmInfoLine2,
                    columnLmInfoLine3,
                    columnLmInfoLine4,
                    columnLmInfoLine5,
                    columnLmInfoLine6,
                    columnLmInfoLine7,
                    columnLmInfoLine8,
                    columnLmInfoField1,
                    columnLmInfoField2,
                    columnLmInfoField3,
                    columnLmInfoField4,
                    columnLmInfoField5,
                    columnLmInfoField6,
                    columnLmInfoField7,
                    columnLmInfoField8,
                    columnLmHiddenInfoLine1,
                    columnLmHiddenInfoLine2,
                    columnLmCustomLine1,
                    columnLmCustomLine2,
                    columnLmCustomLine3,
                    columnLmCustomLine4,
                    columnLmCustomLine5,
                    columnLmCustomLine6,
                    columnLmCustomLine7,
                    columnLmCustomLine8,
                    columnLmCustomLine9,
                    columnLmCustomLine10,
                    columnLmCustomLine11,
                    columnLmCustomLine12,
                    columnLmCustomLine13,
                    columnLmCustomLine14,
                    columnLmCustomLine15,
                    columnLmCustomLine16,
                    columnLmCustomLine17,
                    columnLmCustomLine18,
                    columnLmCustomLine19,
                    columnLmCustomLine20});
    }

    /// <summary>
    /// Adds one row per sensor of a PDF data file, but only for sensors the model marks as selected
    /// for the current zoom. A file with no selected sensors adds no row. The cursor columns are
    /// left null here and filled later by SetCursorDataToRow.
    /// </summary>
    protected override void AddFileToTable(IDataPDF dataPDF,
                                           DataSet dataSetFiles)
    {
        // Walks the file's configured sensors in list order, so the rows of one file appear in
        // that order.
        foreach (IConfigurationSensor sensor in dataPDF.Configuration.ConfigurationSensorList)
        {
            // Selection is looked up per file and sensor pair, so the same sensor ID can be shown
            // for one file and skipped for another.
            if (!Model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, sensor.ID))
                continue;

            // All of these strings start empty so that any description array which is missing or
            // has an unexpected length leaves its cells blank instead of holding stale values from
            // an earlier sensor.
            string m_currentYAxisState = string.Empty;
            string InfoLineString0 = string.Empty;
            string InfoLineString1 = string.Empty;
            string InfoLineString2 = string.Empty;
            string InfoLineString3 = string.Empty;
            string InfoLineString4 = string.Empty;
            string InfoLineString5 = string.Empty;
            string InfoLineString6 = string.Empty;
            string InfoLineString7 = string.Empty;
            string InfoFieldString0 = string.Empty;
            string InfoFieldString1 = string.Empty;
            string InfoFieldString2 = string.Empty;
            string InfoFieldString3 = string.Empty;
            string InfoFieldString4 = string.Empty;
            string InfoFieldString5 = string.Empty;
            string InfoFieldString6 = string.Empty;
            string InfoFieldString7 = string.Empty;

            string HiddenInfoLineString0 = string.Empty;
            string HiddenInfoLineString1 = string.Empty;

            string LmInfoLineString0 = string.Empty;
            string LmInfoLineString1 = string.Empty;
            string LmInfoLineString2 = string.Empty;
            string LmInfoLineString3 = string.Empty;
            string LmInfoLineString4 = string.Empty;
            string LmInfoLineString5 = string.Empty;
            string LmInfoLineString6 = string.Empty;
            string LmInfoLineString7 = string.Empty;
            string LmInfoFieldString0 = string.Empty;
            string LmInfoFieldString1 = string.Empty;
            string LmInfoFieldString2 = string.Empty;
            string LmInfoFieldString3 = string.Empty;
            string LmInfoFieldString4 = string.Empty;
            string LmInfoFieldString5 = string.Empty;
            string LmInfoFieldString6 = string.Empty;
            string LmInfoFieldString7 = string.Empty;
            string LmHiddenInfoLineString0 = string.Empty;
            string LmHiddenInfoLineString1 = string.Empty;

            string LmCustomLine0 = string.Empty;
            string LmCustomLine1 = string.Empty;
            string LmCustomLine2 = string.Empty;
            string LmCustomLine3 = string.Empty;
            string LmCustomLine4 = string.Empty;
            string LmCustomLine5 = string.Empty;
            string LmCustomLine6 = string.Empty;
            string LmCustomLine7 = string.Empty;
            string LmCustomLine8 = string.Empty;
            string LmCustomLine9 = string.Empty;
            string LmCustomLine10 = string.Empty;
            string LmCustomLine11 = string.Empty;
            string LmCustomLine12 = string.Empty;
            string LmCustomLine13 = string.Empty;
            string LmCustomLine14 = string.Empty;
            string LmCustomLine15 = string.Empty;
            string LmCustomLine16 = string.Empty;
            string LmCustomLine17 = string.Empty;
            string LmCustomLine18 = string.Empty;
            string LmCustomLine19 = string.Empty;

            // Any sensor property other than RelativeHumidity is listed on the left axis.
            if (sensor.Property == PropertyEnum.RelativeHumidity)
                m_currentYAxisState = ResourceApplication.ViewChartLegendYRight;
            else
                m_currentYAxisState = ResourceApplication.ViewChartLegendYLeft;

            // Info lines are copied only when there are exactly eight of them; with any other
            // count all eight cells stay empty, not just the missing ones.
            if (dataPDF.Description.InfoLines.Length == 8)
            {
                InfoLineString0 = dataPDF.Description.InfoLines[0];
                InfoLineString1 = dataPDF.Description.InfoLines[1];
                InfoLineString2 = dataPDF.Description.InfoLines[2];
                InfoLineString3 = dataPDF.Description.InfoLines[3];
                InfoLineString4 = dataPDF.Description.InfoLines[4];
                InfoLineString5 = dataPDF.Description.InfoLines[5];
                InfoLineString6 = dataPDF.Description.InfoLines[6];
                InfoLineString7 = dataPDF.Description.InfoLines[7];
            }
            // Same all-or-nothing rule for info fields: for example, an array of seven fields
            // leaves all eight InfoField cells empty.
            if (dataPDF.Description.InfoFields != null &&
                dataPDF.Description.InfoFields.Length == 8)
            {
                InfoFieldString0 = dataPDF.Description.InfoFields[0];
                InfoFieldString1 = dataPDF.Description.InfoFields[1];
                InfoFieldString2 = dataPDF.Description.InfoFields[2];
                InfoFieldString3 = dataPDF.Description.InfoFields[3];
                InfoFieldString4 = dataPDF.Description.InfoFields[4];
                InfoFieldString5 = dataPDF.Description.InfoFields[5];
                InfoFieldString6 = dataPDF.Description.InfoFields[6];
                InfoFieldString7 = dataPDF.Description.InfoFields[7];
            }
            // Hidden lines are taken only when exactly two are present; otherwise both stay empty.
            if (dataPDF.Description.HiddenLines != null &&
                dataPDF.Description.HiddenLines.Length == 2)
            {
                HiddenInfoLineString0 = dataPDF.Description.HiddenLines[0];
                HiddenInfoLineString1 = dataPDF.Description.HiddenLines[1];
            }
            // The Lm arrays come from the file's LiberoManagerData and follow the same
            // exact-length rule as the description arrays: eight info lines here.
            if (dataPDF.LiberoManagerData.LmInfoLines != null &&
                dataPDF.LiberoManagerData.LmInfoLines.Length == 8)
            {
                LmInfoLineString0 = dataPDF.LiberoManagerData.LmInfoLines[0];
                LmInfoLineString1 = dataPDF.LiberoManagerData.LmInfoLines[1];
                LmInfoLineString2 = dataPDF.LiberoManagerData.LmInfoLines[2];
                LmInfoLineString3 = dataPDF.LiberoManagerData.LmInfoLines[3];
                LmInfoLineString4 = dataPDF.LiberoManagerData.LmInfoLines[4];
                LmInfoLineString5 = dataPDF.LiberoManagerData.LmInfoLines[5];
                LmInfoLineString6 = dataPDF.LiberoManagerData.LmInfoLines[6];
                LmInfoLineString7 = dataPDF.LiberoManagerData.LmInfoLines[7];
            }
            // Eight Lm info fields, or none are copied.
            if (dataPDF.LiberoManagerData.LmInfoFields != null &&
                dataPDF.LiberoManagerData.LmInfoFields.Length == 8)
            {
                LmInfoFieldString0 = dataPDF.LiberoManagerData.LmInfoFields[0];
                LmInfoFieldString1 = dataPDF.LiberoManagerData.LmInfoFields[1];
                LmInfoFieldString2 = dataPDF.LiberoManagerData.LmInfoFields[2];
                LmInfoFieldString3 = dataPDF.LiberoManagerData.LmInfoFields[3];
                LmInfoFieldString4 = dataPDF.LiberoManagerData.LmInfoFields[4];
                LmInfoFieldString5 = dataPDF.LiberoManagerData.LmInfoFields[5];
                LmInfoFieldString6 = dataPDF.LiberoManagerData.LmInfoFields[6];
                LmInfoFieldString7 = dataPDF.LiberoManagerData.LmInfoFields[7];
            }
            // Exactly two Lm hidden entries, or both cells stay empty.
            if (dataPDF.LiberoManagerData.LmHiddenInfo != null &&
                dataPDF.LiberoManagerData.LmHiddenInfo.Length == 2)
            {
                LmHiddenInfoLineString0 = dataPDF.LiberoManagerData.LmHiddenInfo[0];
                LmHiddenInfoLineString1 = dataPDF.LiberoManagerData.LmHiddenInfo[1];
            }
            // The custom lines need exactly twenty entries; nineteen or twenty-one leave all
            // twenty cells empty.
            if (dataPDF.LiberoManagerData.LmLines != null &&
                dataPDF.LiberoManagerData.LmLines.Length == 20)
            {
                LmCustomLine0 = dataPDF.LiberoManagerData.LmLines[0];
                LmCustomLine1 = dataPDF.LiberoManagerData.LmLines[1];
                LmCustomLine2 = dataPDF.LiberoManagerData.LmLines[2];
                LmCustomLine3 = dataPDF.LiberoManagerData.LmLines[3];
                LmCustomLine4 = dataPDF.LiberoManagerData.LmLines[4];
                LmCustomLine5 = dataPDF.LiberoManagerData.LmLines[5];
                LmCustomLine6 = dataPDF.LiberoManagerData.LmLines[6];
                LmCustomLine7 = dataPDF.LiberoManagerData.LmLines[7];
                LmCustomLine8 = dataPDF.LiberoManagerData.LmLines[8];
                LmCustomLine9 = dataPDF.LiberoManagerData.LmLines[9];
                LmCustomLine10 = dataPDF.LiberoManagerData.LmLines[10];
                LmCustomLine11 = dataPDF.LiberoManagerData.LmLines[11];
                LmCustomLine12 = dataPDF.LiberoManagerData.LmLines[12];
                LmCustomLine13 = dataPDF.LiberoManagerData.LmLines[13];
                LmCustomLine14 = dataPDF.LiberoManagerData.LmLines[14];
                LmCustomLine15 = dataPDF.LiberoManagerData.LmLines[15];
                LmCustomLine16 = dataPDF.LiberoManagerData.LmLines[16];
                LmCustomLine17 = dataPDF.LiberoManagerData.LmLines[17];
                LmCustomLine18 = dataPDF.LiberoManagerData.LmLines[18];
                LmCustomLine19 = dataPDF.LiberoManagerData.LmLines[19];
            }
            // Values line up one to one with the column order from AddColumnsToTable. GetFileName
            // drops any directory part, so the FileName column holds only the name with its
            // extension. The first two nulls are the manual value and comment, which do not apply
            // to a file; the next six are the left and right cursor date, value and transit, which
            // stay null until a cursor lands on a point. ReportNumber and LoggerID are turned into
            // strings to fill text columns.
            dataSetFiles.Tables[FileDescriptionColumns.DatasetDataTableName].Rows.Add(new object[]
            {
                dataPDF.GetChartColor(sensor.ID),
				m_currentYAxisState,
				dataPDF.UniqueID,
				sensor.ID,
				System.IO.Path.GetFileName(dataPDF.FileName),
				dataPDF.Description.ReportTitle,
				dataPDF.GetUnitString(sensor),
				dataPDF.JoinStartTime,
				dataPDF.JoinEndTime,
                null,
                null,
				null,
                null,
                null,
                null,
                null,
                null,
                dataPDF.Description.FileName,
				dataPDF.Description.ReportNumber.ToString(),
				dataPDF.Device.LoggerID.ToString(),
				InfoLineString0,
				InfoLineString1,
				InfoLineString2,
				InfoLineString3,
				InfoLineString4,
				InfoLineString5,
				InfoLineString6,
				InfoLineString7,
				InfoFieldString0,
				InfoFieldString1,
				InfoFieldString2,
				InfoFieldString3,
				InfoFieldString4,
				InfoFieldString5,
				InfoFieldString6,
				InfoFieldString7,
				HiddenInfoLineString0,
				HiddenInfoLineString1,
				dataPDF.LiberoManagerData.LmReportTitle,
				dataPDF.LiberoManagerData.LmFileName,
				LmInfoLineString0,
				LmInfoLineString1,
				LmInfoLineString2,
				LmInfoLineString3,
				LmInfoLineString4,
				LmInfoLineString5,
				LmInfoLineString6,
				LmInfoLineString7,
				LmInfoFieldString0,
				LmInfoFieldString1,
				LmInfoFieldString2,
				LmInfoFieldString3,
				LmInfoFieldString4,
				LmInfoFieldString5,
				LmInfoFieldString6,
				LmInfoFieldString7,
				LmHiddenInfoLineString0,
				LmHiddenInfoLineString1,
				LmCustomLine0,
				LmCustomLine1,
				LmCustomLine2,
				LmCustomLine3,
				LmCustomLine4,
				LmCustomLine5,
				LmCustomLine6,
				LmCustomLine7,
				LmCustomLine8,
				LmCustomLine9,
				LmCustomLine10,
				LmCustomLine11,
				LmCustomLine12,
				LmCustomLine13,
				LmCustomLine14,
				LmCustomLine15,
				LmCustomLine16,
				LmCustomLine17,
				LmCustomLine18,
				LmCustomLine19
			});
        }
    }

    /// <summary>
    /// Adds one row per sensor of a manual-entry set. Unlike the PDF overload there is no
    /// zoom-selection filter, so every sensor in SensorData gets a row. File, report and logger
    /// cells are empty strings, and the manual value and comment columns are filled instead.
    /// </summary>
    protected override void AddFileToTable(IDataManualEntryJoin dataManualEntry,
                                           DataSet dataSetFiles)
    {
        foreach (IManualDataSensor manSen in dataManualEntry.SensorData)
        {
            string m_tempYAxisState = string.Empty;
            // Sensor ID 2 is placed on the right Y axis and every other ID on the left; this is
            // decided by the sensor ID, whereas the PDF overload decides by the sensor property.
            switch (manSen.SensorID)
            {
                case 2:
                    m_tempYAxisState = ResourceApplication.ViewChartLegendYRight;
                    break;

                default:
                    m_tempYAxisState = ResourceApplication.ViewChartLegendYLeft;
                    break;
            }
            // Manual entries have no description or LiberoManager data, so these strings stay
            // empty; they are declared only so the row array keeps the same shape as the PDF row.
            string InfoLineString0 = string.Empty;
            string InfoLineString1 = string.Empty;
            string InfoLineString2 = string.Empty;
            string InfoLineString3 = string.Empty;
            string InfoLineString4 = string.Empty;
            string InfoLineString5 = string.Empty;
            string InfoLineString6 = string.Empty;
            string InfoLineString7 = string.Empty;
            string InfoFieldString0 = string.Empty;
            string InfoFieldString1 = string.Empty;
            string InfoFieldString2 = string.Empty;
            string InfoFieldString3 = string.Empty;
            string InfoFieldString4 = string.Empty;
            string InfoFieldString5 = string.Empty;
            string InfoFieldString6 = string.Empty;
            string InfoFieldString7 = string.Empty;

            string HiddenInfoLineString0 = string.Empty;
            string HiddenInfoLineString1 = string.Empty;

            string LmInfoLineString0 = string.Empty;
            string LmInfoLineString1 = string.Empty;
            string LmInfoLineString2 = string.Empty;
            string LmInfoLineString3 = string.Empty;
            string LmInfoLineString4 = string.Empty;
            string LmInfoLineString5 = string.Empty;
            string LmInfoLineString6 = string.Empty;
            string LmInfoLineString7 = string.Empty;
            string LmInfoFieldString0 = string.Empty;
            string LmInfoFieldString1 = string.Empty;
            string LmInfoFieldString2 = string.Empty;
            string LmInfoFieldString3 = string.Empty;
            string LmInfoFieldString4 = string.Empty;
            string LmInfoFieldString5 = string.Empty;
            string LmInfoFieldString6 = string.Empty;
            string LmInfoFieldString7 = string.Empty;
            string LmHiddenInfoLineString0 = string.Empty;
            string LmHiddenInfoLineString1 = string.Empty;

            string LmCustomLine0 = string.Empty;
            string LmCustomLine1 = string.Empty;
            string LmCustomLine2 = string.Empty;
            string LmCustomLine3 = string.Empty;
            string LmCustomLine4 = string.Empty;
            string LmCustomLine5 = string.Empty;
            string LmCustomLine6 = string.Empty;
            string LmCustomLine7 = string.Empty;
            string LmCustomLine8 = string.Empty;
            string LmCustomLine9 = string.Empty;
            string LmCustomLine10 = string.Empty;
            string LmCustomLine11 = string.Empty;
            string LmCustomLine12 = string.Empty;
            string LmCustomLine13 = string.Empty;
            string LmCustomLine14 = string.Empty;
            string LmCustomLine15 = string.Empty;
            string LmCustomLine16 = string.Empty;
            string LmCustomLine17 = string.Empty;
            string LmCustomLine18 = string.Empty;
            string LmCustomLine19 = string.Empty;

            // The manual value column shows either the entry's state or its value, never both.
            string displayValue = string.Empty;
            // If the entry's state is anything but Ok, the state's name is shown so the user sees
            // why there is no reading; only an Ok entry shows its value as text.
            if (dataManualEntry.GetEntryState(manSen.SensorID) != HealtyEnum.Ok)
                displayValue = dataManualEntry.GetEntryState(manSen.SensorID).ToString();
            else
                displayValue = dataManualEntry.GetEntryValue(manSen.SensorID).ToString();
            // Same positional layout as the PDF row: displayValue and the entry comment fill the
            // manual value and comment columns, the six cursor columns stay null, and the report
            // file name, report number and logger ID are empty strings.
            dataSetFiles.Tables[FileDescriptionColumns.DatasetDataTableName].Rows.Add(new object[]
            {
                dataManualEntry.GetChartColor(manSen.SensorID),
				m_tempYAxisState,
				dataManualEntry.UniqueID,
				manSen.SensorID,
				string.Empty,
				string.Empty,
				dataManualEntry.GetUnitString(manSen.SensorID),
				dataManualEntry.JoinStartTime,
				dataManualEntry.JoinEndTime,
                displayValue,
                dataManualEntry.GetEntryComment(manSen.SensorID),
                null,
                null,
                null,
                null,
                null,
                null,
				string.Empty,
				string.Empty,
                string.Empty,
				InfoLineString0,
                InfoLineString1,
				InfoLineString2,
				InfoLineString3,
				InfoLineString4,
				InfoLineString5,
				InfoLineString6,
				InfoLineString7,
				InfoFieldString0,
				InfoFieldString1,
				InfoFieldString2,
				InfoFieldString3,
				InfoFieldString4,
				InfoFieldString5,
				InfoFieldString6,
				InfoFieldString7,
				HiddenInfoLineString0,
				HiddenInfoLineString1,
                string.Empty,
                string.Empty,
				LmInfoLineString0,
				LmInfoLineString1,
				LmInfoLineString2,
				LmInfoLineString3,
				LmInfoLineString4,
				LmInfoLineString5,
				LmInfoLineString6,
				LmInfoLineString7,
				LmInfoFieldString0,
				LmInfoFieldString1,
				LmInfoFieldString2,
				LmInfoFieldString3,
				LmInfoFieldString4,
				LmInfoFieldString5,
				LmInfoFieldString6,
				LmInfoFieldString7,
				LmHiddenInfoLineString0,
				LmHiddenInfoLineString1,
				LmCustomLine0,
				LmCustomLine1,
				LmCustomLine2,
				LmCustomLine3,
				LmCustomLine4,
				LmCustomLine5,
				LmCustomLine6,
				LmCustomLine7,
				LmCustomLine8,
				LmCustomLine9,
				LmCustomLine10,
				LmCustomLine11,
				LmCustomLine12,
				LmCustomLine13,
				LmCustomLine14,
				LmCustomLine15,
				LmCustomLine16,
				LmCustomLine17,
				LmCustomLine18,
				LmCustomLine19
			});
        }
    }

    /// <summary>
    /// Writes one cursor's data into an existing row: the date and time of the x position, the
    /// value text and the transit flag text. isLeft chooses the left or the right set of three
    /// columns, and the other side is left untouched. The x coordinate is an OLE Automation date,
    /// so for example 1.5 becomes 31 Dec 1899 at 12:00.
    /// </summary>
    protected override void SetCursorDataToRow(DataRow dr,
                                               bool isLeft,
                                               double dataCoordXPointBefore,
                                               MeasurementValue rawValuesDataPoint)
    {
        // MinValue is the fallback that is written when the conversion fails, so the date cell is
        // always set and never keeps an old value.
        DateTime date = DateTime.MinValue;
        try
        {
            // FromOADate throws ArgumentException for values outside the range it accepts; that is
            // caught below so that the value and transit columns are still updated.
            date = DateTime.FromOADate(dataCoordXPointBefore);
        }
        catch (ArgumentException e)
        {
            // The error is logged and not rethrown, so one bad x coordinate does not stop the
            // legend from updating.
            ErrorHandler.LogInternalError("ArgumentException in DataPointDateTimeUpdate.", e);
        }
        if (isLeft)
            dr[FileDescriptionColumns.LeftCursorDateTimeColumnName] = date;
        else
            dr[FileDescriptionColumns.RightCursorDateTimeColumnName] = date;

        // Starts empty; GetValueOrSensorState fills it through its out parameter with either the
        // measured value or the sensor state as text.
        string dataPointValue = string.Empty;
        StaticHelperMethods.GetValueOrSensorState(rawValuesDataPoint, out dataPointValue);

        if (isLeft)
        {
            dr[FileDescriptionColumns.LeftCursorValueColumnName] = dataPointValue;
            // Transit is a bool on the data point and is shown as one of two localized yes/no
            // strings, not as True/False.
            dr[FileDescriptionColumns.LeftCursorTransitColumnName] = rawValuesDataPoint.Transit ? ResourceApplication.LegendTransitStateYes : ResourceApplication.LegendTransitStateNo;
        }
        else
        {
            dr[FileDescriptionColumns.RightCursorValueColumnName] = dataPointValue;
            // Same mapping for the right cursor, so both sides show identical text for the same
            // transit state.
            dr[FileDescriptionColumns.RightCursorTransitColumnName] = rawValuesDataPoint.Transit ? ResourceApplication.LegendTransitStateYes : ResourceApplication.LegendTransitStateNo;
        }
    }

    /// <summary>
    /// Clears one cursor's three cells (date, value and transit) to DBNull, for example when that
    /// cursor has no data point for the row's sensor. It touches the same three columns that
    /// SetCursorDataToRow writes, and only on the side chosen by isLeft.
    /// </summary>
    protected override void SetCursorDataNullToRow(DataRow dr,
                                                   bool isLeft)
    {
        if (isLeft)
        {
            // DBNull rather than null or an empty string is what a DataRow stores as an empty
            // cell, including for the DateTime column, which could not hold a string.
            dr[FileDescriptionColumns.LeftCursorDateTimeColumnName] = DBNull.Value;
            dr[FileDescriptionColumns.LeftCursorValueColumnName] = DBNull.Value;
            dr[FileDescriptionColumns.LeftCursorTransitColumnName] = DBNull.Value;
        }
        else
        {
            // The right side is cleared on its own, so the left cursor's values survive when only
            // the right cursor loses its point.
            dr[FileDescriptionColumns.RightCursorDateTimeColumnName] = DBNull.Value;
            dr[FileDescriptionColumns.RightCursorValueColumnName] = DBNull.Value;
            dr[FileDescriptionColumns.RightCursorTransitColumnName] = DBNull.Value;
        }
    }
    #region cursor column
    /// <summary>
    /// Sets the cursor column visibility.
    /// </summary>
    /// <param name="fileTableColumns">The file table columns.</param>
    internal override void SetCursorColumnVisibility(ColumnsCollection fileTableColumns)
    {
        // One (one cursor) shows the left cursor's date, value and transit and hides the whole
        // right side. Two shows both sides, and None hides all six. Any other setting
        // changes nothing, so the columns keep their previous visibility, which is hidden when
        // they are first added.
        switch (Model.ShowCursorSetting)
        {
            // The date columns looked up here are the ones that AddLeftCursorXValueColumns and
            // AddRightCursorXValueColumns add, so this relies on those having run first; the value
            // and transit columns are looked up by their own fixed names.
            case ShowCursorSettingEnum.None:
                {
                    fileTableColumns[FileDescriptionColumns.LeftCursorDateTimeColumnName].Hidden = true;
                    fileTableColumns[FileDescriptionColumns.LeftCursorValueColumnName].Hidden = true;
                    fileTableColumns[FileDescriptionColumns.LeftCursorTransitColumnName].Hidden = true;
                    fileTableColumns[FileDescriptionColumns.RightCursorDateTimeColumnName].Hidden = true;
                    fileTableColumns[FileDescriptionColumns.RightCursorValueColumnName].Hidden = true;
                    fileTableColumns[FileDescriptionColumns.RightCursorTransitColumnName].Hidden = true;
                }
                break;
            // The three left columns are made visible while all three right columns are hidden
            // explicitly, so switching from Two to One hides the right side again.
            case ShowCursorSettingEnum.One:
                {
                    fileTableColumns[FileDescriptionColumns.LeftCursorDateTimeColumnName].Hidden = false;
                    fileTableColumns[FileDescriptionColumns.LeftCursorValueColumnName].Hidden = false;
                    fileTableColumns[FileDescriptionColumns.LeftCursorTransitColumnName].Hidden = false;
                    fileTableColumns[FileDescriptionColumns.RightCursorDateTimeColumnName].Hidden = true;
                    fileTableColumns[FileDescriptionColumns.RightCursorValueColumnName].Hidden = true;
                    fileTableColumns[FileDescriptionColumns.RightCursorTransitColumnName].Hidden = true;
                }
                break;
            // All six cursor columns become visible, including the date columns that started
            // hidden.
            case ShowCursorSettingEnum.Two:
                {
                    fileTableColumns[FileDescriptionColumns.LeftCursorDateTimeColumnName].Hidden = false;
                    fileTableColumns[FileDescriptionColumns.LeftCursorValueColumnName].Hidden = false;
                    fileTableColumns[FileDescriptionColumns.LeftCursorTransitColumnName].Hidden = false;
                    fileTableColumns[FileDescriptionColumns.RightCursorDateTimeColumnName].Hidden = false;
                    fileTableColumns[FileDescriptionColumns.RightCursorValueColumnName].Hidden = false;
                    fileTableColumns[FileDescriptionColumns.RightCursorTransitColumnName].Hidden = false;
                }
                break;
        }
    }
    #endregion
}
