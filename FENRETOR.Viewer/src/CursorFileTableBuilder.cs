/*
 * Builds the legend grid and its backing DataTable rows for loaded files and manual entries, and
 * adds two cursor time-span columns of type Double next to the cursor value and transit columns.
 * Each override is a hook of LegendTablePanel. The grid-column methods, AddColumnsToTable, the two
 * row setters and SetCursorColumnVisibility all refer to the same columns through shared
 * LookupString keys, so a key changed in one place must change in all of them. Rows are filled
 * with positional values, so their order must track the column order set in AddColumnsToTable.
 * Cursor cells start as DBNull and are then written or cleared per side, and the model's
 * ShowCursorSetting decides which side's columns are visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;
using FENRETOR.Libero.DataConverter;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// Keeps the LegendTablePanel layout and adds the cursor time-span columns to the grid, to the
/// table schema, to the row values and to the visibility switch.
/// </summary>
class CursorFileTableBuilder : LegendTablePanel
{
    /// <summary>
    /// Passes the model, controller and chart workspace straight to the base panel; this class
    /// keeps no state of its own and reads the model later through this.Model.
    /// </summary>
    public CursorFileTableBuilder(IModel model, IController controller, ChartWorkspace chartWorkspace)
        : base(model, controller, chartWorkspace)
    {
    }

    /// <summary>
    /// Adds the left time-span grid column. Its key, LookupString(31069), is the same key used for
    /// the DataColumn in AddColumnsToTable, for the cell writes in SetCursorDataToRow and
    /// SetCursorDataNullToRow, and for the lookup in SetCursorColumnVisibility.
    /// </summary>
    protected override void AddLeftCursorXValueColumns(ColumnsCollection fileTableColumns)
    {
        // column for TimeSpan corresponding to current left cursors value
        UltraGridColumn columnLeftCursorTimeSpan = fileTableColumns.Add(DynamicProxyLoader.LookupString(31069), ResourceApplication.LiberoFileColumnLeftCursorTimeSpan);
        // Double matches the type of the DataColumn created under the same key, so bound cell
        // values need no conversion.
        columnLeftCursorTimeSpan.DataType = typeof(Double);
        // Display format comes from a looked-up string; only how the number is shown changes, and
        // the stored Double stays as it is.
        columnLeftCursorTimeSpan.Format = DynamicProxyLoader.LookupString(30952);
        // The width is computed from a base of 60, the caption text and the grid font, so a longer
        // localized caption can get a wider column.
        columnLeftCursorTimeSpan.Width = ViewGlobals.CalcWithFromGivenWithAndString(60, ResourceApplication.LiberoFileColumnLeftCursorTimeSpan, this.Grid.Font);
        // Read-only, because the value is written by code from the cursor position and not typed
        // by the user.
        columnLeftCursorTimeSpan.CellActivation = Activation.NoEdit;
        // Starts hidden; SetCursorColumnVisibility shows it when ShowCursorSetting is One or Two.
        columnLeftCursorTimeSpan.Hidden = true;
    }

    /// <summary>
    /// Mirror of AddLeftCursorXValueColumns for the right cursor. It uses key LookupString(31230),
    /// which must match the right-side keys in AddColumnsToTable, SetCursorDataToRow,
    /// SetCursorDataNullToRow and SetCursorColumnVisibility.
    /// </summary>
    protected override void AddRightCursorXValueColumns(ColumnsCollection fileTableColumns)
    {
        // column for TimeSpan corresponding to current right cursors value
        UltraGridColumn columnRightCursorTimeSpan = fileTableColumns.Add(DynamicProxyLoader.LookupString(31230), ResourceApplication.LiberoFileColumnRightCursorTimeSpan);
        // Double, to match the right time-span DataColumn built in AddColumnsToTable.
        columnRightCursorTimeSpan.DataType = typeof(Double);
        // Uses the same format lookup as the left column, so both cursor time spans display alike.
        columnRightCursorTimeSpan.Format = DynamicProxyLoader.LookupString(30952);
        // The width is computed from a base of 60, the right caption and the grid font, the same
        // way as the left column.
        columnRightCursorTimeSpan.Width = ViewGlobals.CalcWithFromGivenWithAndString(60, ResourceApplication.LiberoFileColumnRightCursorTimeSpan, this.Grid.Font);
        // Read-only; only SetCursorDataToRow and SetCursorDataNullToRow change these cells.
        columnRightCursorTimeSpan.CellActivation = Activation.NoEdit;
        // Hidden by default; only ShowCursorSettingEnum.Two makes it visible.
        columnRightCursorTimeSpan.Hidden = true;
    }

    /// <summary>
    /// Sets the table schema. The base supplies every column except the two time-span columns,
    /// which are created here. The order given to AddRange fixes each column's position, and both
    /// AddFileToTable overloads rely on that position when they add rows with positional values.
    /// </summary>
    protected override void AddColumnsToTable(
                                    DataTable table,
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
                                    DataColumn columnLmCustomLine20
                                    )
    {
        // Created here, not passed in, and named with the same key as the left grid column, so
        // SetCursorDataToRow can write the cursor x value under that name.
        DataColumn columnLeftCursorTimeSpan = new DataColumn(DynamicProxyLoader.LookupString(31069), typeof(Double));
        // The right-cursor counterpart, keyed to match the right grid column and the right branch
        // of the row setters.
        DataColumn columnRightCursorTimeSpan = new DataColumn(DynamicProxyLoader.LookupString(31230), typeof(Double));

        // Gives 78 columns in this order (1-based): color, y-axis side, unique ID, sensor ID, file
        // name, report title and unit at 1 to 7; start and end at 8 and 9; manual value and
        // comment at 10 and 11; left time span, value and transit at 12 to 14; right time span,
        // value and transit at 15 to 17; report file name, report number and logger ID at 18 to
        // 20; then info lines, info fields, hidden lines and the Lm columns at 21 to 78. Inserting
        // a column here shifts every value after it in both row builders.
        table.Columns.AddRange(new DataColumn[]{columnColor, columnYAxisLeftRight, columnUniqueID, columnSensorID, columnFileName, columnReportTitle, columnUnit,
                                                columnStartTime, columnEndTime,
                                                columnManVal,columnManCom, columnLeftCursorTimeSpan, columnLeftCursorValue, columnLeftTransit, columnRightCursorTimeSpan, columnRightCursorValue, columnRightTransit,
                                                columnReportFileName, columnReportNo, columnLoggerID,
                                        columnInfoLine1, columnInfoLine2, columnInfoLine3, columnInfoLine4, columnInfoLine5, columnInfoLine6, columnInfoLine7, columnInfoLine8,
                                        columnInfoField1, columnInfoField2, columnInfoField3, columnInfoField4, columnInfoField5, columnInfoField6, columnInfoField7, columnInfoField8,
                                        columnHiddenInfoLine1, columnHiddenInfoLine2,
                                        columnLmReportTitle, columnLmReportFileName,
                                        columnLmInfoLine1, columnLmInfoLine2, columnLmInfoLine3, columnLmInfoLine4, columnLmInfoLine5, columnLmInfoLine6, columnLmInfoLine7, columnLmInfoLine8,
                                        columnLmInfoField1, columnLmInfoField2, columnLmInfoField3, columnLmInfoField4, columnLmInfoField5, columnLmInfoField6, columnLmInfoField7, columnLmInfoField8,
                                        columnLmHiddenInfoLine1, columnLmHiddenInfoLine2,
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
                                        columnLmCustomLine20 });
    }

    /// <summary>
    /// Adds one row for each sensor of a loaded file that the model reports as selected for the
    /// current zoom. A file whose sensors all fail that check adds no rows. Each row repeats the
    /// file-level data, such as name, report fields and info lines, next to the per-sensor color,
    /// axis side, ID and unit.
    /// </summary>
    protected override void AddFileToTable(IDataPDF dataPDF, DataSet dataSetFiles)
    {
        // Each configured sensor is handled on its own, so a file with three sensors can add up to
        // three rows, all with the same UniqueID.
        foreach (IConfigurationSensor configurationSensor in dataPDF.Configuration.ConfigurationSensorList)
        {
            // show file only if current zoom contains data of the currently observed file
            bool isShowFileForCurrentZoom = this.Model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, configurationSensor.ID);
            // Skipping here means no row exists for that sensor, so cursor updates on the table
            // find no row for it either.
            if (!isShowFileForCurrentZoom) continue;

            // The chosen string is what appears in the y-axis column, and it comes from the
            // application resources, not from the sensor.
            string yAxisLorRDesiredString = string.Empty;
            // Only PropertyEnum.RelativeHumidity puts the sensor on the right axis; every other Property
            // value falls to the left axis label.
            if (PropertyEnum.RelativeHumidity == configurationSensor.Property) yAxisLorRDesiredString = ResourceApplication.ViewChartLegendYRight; else yAxisLorRDesiredString = ResourceApplication.ViewChartLegendYLeft;

            // Every slot starts empty, so a source array that is null or of the wrong length
            // leaves its columns as empty strings and not DBNull.
            string InfoLine1 = string.Empty;
            string InfoLine2 = string.Empty;
            string InfoLine3 = string.Empty;
            string InfoLine4 = string.Empty;
            string InfoLine5 = string.Empty;
            string InfoLine6 = string.Empty;
            string InfoLine7 = string.Empty;
            string InfoLine8 = string.Empty;

            string InfoField1 = string.Empty;
            string InfoField2 = string.Empty;
            string InfoField3 = string.Empty;
            string InfoField4 = string.Empty;
            string InfoField5 = string.Empty;
            string InfoField6 = string.Empty;
            string InfoField7 = string.Empty;
            string InfoField8 = string.Empty;

            string HiddenInfoLine1 = string.Empty;
            string HiddenInfoLine2 = string.Empty;

            string LmInfoLine1 = string.Empty;
            string LmInfoLine2 = string.Empty;
            string LmInfoLine3 = string.Empty;
            string LmInfoLine4 = string.Empty;
            string LmInfoLine5 = string.Empty;
            string LmInfoLine6 = string.Empty;
            string LmInfoLine7 = string.Empty;
            string LmInfoLine8 = string.Empty;

            string LmInfoField1 = string.Empty;
            string LmInfoField2 = string.Empty;
            string LmInfoField3 = string.Empty;
            string LmInfoField4 = string.Empty;
            string LmInfoField5 = string.Empty;
            string LmInfoField6 = string.Empty;
            string LmInfoField7 = string.Empty;
            string LmInfoField8 = string.Empty;

            string LmHiddenInfoLine1 = string.Empty;
            string LmHiddenInfoLine2 = string.Empty;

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
            string LmCustomLine20 = string.Empty;

            // Copies only when there are exactly eight lines. An array of 7 or 9 entries copies
            // nothing and leaves all eight InfoLine values empty, so the row keeps its full column
            // count.
            if (dataPDF.Description.InfoLines != null && dataPDF.Description.InfoLines.Length == 8)
            {
                InfoLine1 = dataPDF.Description.InfoLines[0];
                InfoLine2 = dataPDF.Description.InfoLines[1];
                InfoLine3 = dataPDF.Description.InfoLines[2];
                InfoLine4 = dataPDF.Description.InfoLines[3];
                InfoLine5 = dataPDF.Description.InfoLines[4];
                InfoLine6 = dataPDF.Description.InfoLines[5];
                InfoLine7 = dataPDF.Description.InfoLines[6];
                InfoLine8 = dataPDF.Description.InfoLines[7];
            }

            // Same rule for the info fields: exactly eight entries, otherwise all eight stay
            // empty.
            if (dataPDF.Description.InfoFields != null && dataPDF.Description.InfoFields.Length == 8)
            {
                InfoField1 = dataPDF.Description.InfoFields[0];
                InfoField2 = dataPDF.Description.InfoFields[1];
                InfoField3 = dataPDF.Description.InfoFields[2];
                InfoField4 = dataPDF.Description.InfoFields[3];
                InfoField5 = dataPDF.Description.InfoFields[4];
                InfoField6 = dataPDF.Description.InfoFields[5];
                InfoField7 = dataPDF.Description.InfoFields[6];
                InfoField8 = dataPDF.Description.InfoFields[7];
            }

            // Hidden lines need exactly two entries; one or three entries leave both empty.
            if (dataPDF.Description.HiddenLines != null && dataPDF.Description.HiddenLines.Length == 2)
            {
                HiddenInfoLine1 = dataPDF.Description.HiddenLines[0];
                HiddenInfoLine2 = dataPDF.Description.HiddenLines[1];
            }

            // Reads the LiberoManagerData copies of the info lines, which are kept apart from the
            // Description arrays and have their own length check of eight.
            if (dataPDF.LiberoManagerData.LmInfoLines != null && dataPDF.LiberoManagerData.LmInfoLines.Length == 8)
            {
                LmInfoLine1 = dataPDF.LiberoManagerData.LmInfoLines[0];
                LmInfoLine2 = dataPDF.LiberoManagerData.LmInfoLines[1];
                LmInfoLine3 = dataPDF.LiberoManagerData.LmInfoLines[2];
                LmInfoLine4 = dataPDF.LiberoManagerData.LmInfoLines[3];
                LmInfoLine5 = dataPDF.LiberoManagerData.LmInfoLines[4];
                LmInfoLine6 = dataPDF.LiberoManagerData.LmInfoLines[5];
                LmInfoLine7 = dataPDF.LiberoManagerData.LmInfoLines[6];
                LmInfoLine8 = dataPDF.LiberoManagerData.LmInfoLines[7];
            }

            // The Lm info fields also need exactly eight entries, otherwise all eight stay empty.
            if (dataPDF.LiberoManagerData.LmInfoFields != null && dataPDF.LiberoManagerData.LmInfoFields.Length == 8)
            {
                LmInfoField1 = dataPDF.LiberoManagerData.LmInfoFields[0];
                LmInfoField2 = dataPDF.LiberoManagerData.LmInfoFields[1];
                LmInfoField3 = dataPDF.LiberoManagerData.LmInfoFields[2];
                LmInfoField4 = dataPDF.LiberoManagerData.LmInfoFields[3];
                LmInfoField5 = dataPDF.LiberoManagerData.LmInfoFields[4];
                LmInfoField6 = dataPDF.LiberoManagerData.LmInfoFields[5];
                LmInfoField7 = dataPDF.LiberoManagerData.LmInfoFields[6];
                LmInfoField8 = dataPDF.LiberoManagerData.LmInfoFields[7];
            }

            // The Lm hidden info needs exactly two entries to be copied.
            if (dataPDF.LiberoManagerData.LmHiddenInfo != null && dataPDF.LiberoManagerData.LmHiddenInfo.Length == 2)
            {
                LmHiddenInfoLine1 = dataPDF.LiberoManagerData.LmHiddenInfo[0];
                LmHiddenInfoLine2 = dataPDF.LiberoManagerData.LmHiddenInfo[1];
            }

            // The custom lines need exactly twenty entries. With nineteen, all twenty LmCustomLine
            // values stay empty instead of copying only part of them.
            if (dataPDF.LiberoManagerData.LmLines != null && dataPDF.LiberoManagerData.LmLines.Length == 20)
            {
                LmCustomLine1 = dataPDF.LiberoManagerData.LmLines[0];
                LmCustomLine2 = dataPDF.LiberoManagerData.LmLines[1];
                LmCustomLine3 = dataPDF.LiberoManagerData.LmLines[2];
                LmCustomLine4 = dataPDF.LiberoManagerData.LmLines[3];
                LmCustomLine5 = dataPDF.LiberoManagerData.LmLines[4];
                LmCustomLine6 = dataPDF.LiberoManagerData.LmLines[5];
                LmCustomLine7 = dataPDF.LiberoManagerData.LmLines[6];
                LmCustomLine8 = dataPDF.LiberoManagerData.LmLines[7];
                LmCustomLine9 = dataPDF.LiberoManagerData.LmLines[8];
                LmCustomLine10 = dataPDF.LiberoManagerData.LmLines[9];
                LmCustomLine11 = dataPDF.LiberoManagerData.LmLines[10];
                LmCustomLine12 = dataPDF.LiberoManagerData.LmLines[11];
                LmCustomLine13 = dataPDF.LiberoManagerData.LmLines[12];
                LmCustomLine14 = dataPDF.LiberoManagerData.LmLines[13];
                LmCustomLine15 = dataPDF.LiberoManagerData.LmLines[14];
                LmCustomLine16 = dataPDF.LiberoManagerData.LmLines[15];
                LmCustomLine17 = dataPDF.LiberoManagerData.LmLines[16];
                LmCustomLine18 = dataPDF.LiberoManagerData.LmLines[17];
                LmCustomLine19 = dataPDF.LiberoManagerData.LmLines[18];
                LmCustomLine20 = dataPDF.LiberoManagerData.LmLines[19];
            }

            // Looks up the target table by name in the data set. Its columns must be in the order
            // set in AddColumnsToTable, because the values below are matched to columns by
            // position only.
            DataRowCollection rowCollection = dataSetFiles.Tables[DynamicProxyLoader.LookupString(30964)].Rows;
            // 78 values in column order. The unlabeled DBNull run fills positions 8 to 17 (start,
            // end, manual value and comment, and both cursors' time span, value and transit). File
            // Name takes only the final part of dataPDF.FileName, so a path dir\run.pdf becomes
            // run.pdf. Report number and logger ID are turned into strings. Passing more values
            // than the table has columns throws from DataRowCollection.Add.
            rowCollection.Add(dataPDF.GetChartColor(configurationSensor.ID),                    // Chart Color
                                                    yAxisLorRDesiredString,                     // YAxisLeft/Right
                                                    dataPDF.UniqueID,                           // FileID
                                                    configurationSensor.ID,                     // Sensor ID
                                                    System.IO.Path.GetFileName(dataPDF.FileName),// File Name
                                                    dataPDF.Description.ReportTitle,            // ReportTitle
                                                    dataPDF.GetUnitString(configurationSensor), // Unit,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    dataPDF.Description.FileName,              // ReportFileName
                                                    dataPDF.Description.ReportNumber.ToString(),// ReportNumber
                                                    dataPDF.Device.LoggerID.ToString(),         // LoggerID
                                                    InfoLine1,
                                                    InfoLine2,
                                                    InfoLine3,
                                                    InfoLine4,
                                                    InfoLine5,
                                                    InfoLine6,
                                                    InfoLine7,
                                                    InfoLine8,
                                                    InfoField1,
                                                    InfoField2,
                                                    InfoField3,
                                                    InfoField4,
                                                    InfoField5,
                                                    InfoField6,
                                                    InfoField7,
                                                    InfoField8,
                                                    HiddenInfoLine1,
                                                    HiddenInfoLine2,
                                                    dataPDF.LiberoManagerData.LmReportTitle,
                                                    dataPDF.LiberoManagerData.LmFileName,
                                                    LmInfoLine1,
                                                    LmInfoLine2,
                                                    LmInfoLine3,
                                                    LmInfoLine4,
                                                    LmInfoLine5,
                                                    LmInfoLine6,
                                                    LmInfoLine7,
                                                    LmInfoLine8,
                                                    LmInfoField1,
                                                    LmInfoField2,
                                                    LmInfoField3,
                                                    LmInfoField4,
                                                    LmInfoField5,
                                                    LmInfoField6,
                                                    LmInfoField7,
                                                    LmInfoField8,
                                                    LmHiddenInfoLine1,
                                                    LmHiddenInfoLine2,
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
                                                    LmCustomLine19,
                                                    LmCustomLine20
                                                    );
        }
    }

    /// <summary>
    /// Adds one row for each sensor of a manual entry. Unlike the file overload, there is no zoom
    /// check, so every entry in SensorData produces a row. File and report columns get empty
    /// strings, the manual value and comment columns are filled, and all cursor cells start as
    /// DBNull.
    /// </summary>
    protected override void AddFileToTable(IDataManualEntryJoin dataManualEntry, DataSet dataSetFiles)
    {
        // Rows carry dataManualEntry.UniqueID with the sensor's own ID, so several rows of one
        // entry differ only by sensor.
        foreach (IManualDataSensor manualDataSensor in dataManualEntry.SensorData)
        {
            // The axis side here is picked from the numeric sensor ID and not from a property enum
            // as in the file overload.
            string yAxisLorRDesiredString = string.Empty;
            // Only SensorID 2 maps to the right-axis label. Any other ID, for example 1 or 3,
            // takes the left-axis label through the default branch.
            switch (manualDataSensor.SensorID)
            {
                case 2:
                    yAxisLorRDesiredString = ResourceApplication.ViewChartLegendYRight;
                    break;
                default:
                    yAxisLorRDesiredString = ResourceApplication.ViewChartLegendYLeft;
                    break;
            }

            // Nothing below assigns these variables, so every info, hidden, Lm and custom column
            // of a manual-entry row holds an empty string.
            string InfoLine1 = string.Empty;
            string InfoLine2 = string.Empty;
            string InfoLine3 = string.Empty;
            string InfoLine4 = string.Empty;
            string InfoLine5 = string.Empty;
            string InfoLine6 = string.Empty;
            string InfoLine7 = string.Empty;
            string InfoLine8 = string.Empty;

            string InfoField1 = string.Empty;
            string InfoField2 = string.Empty;
            string InfoField3 = string.Empty;
            string InfoField4 = string.Empty;
            string InfoField5 = string.Empty;
            string InfoField6 = string.Empty;
            string InfoField7 = string.Empty;
            string InfoField8 = string.Empty;

            string HiddenInfoLine1 = string.Empty;
            string HiddenInfoLine2 = string.Empty;

            string LmInfoLine1 = string.Empty;
            string LmInfoLine2 = string.Empty;
            string LmInfoLine3 = string.Empty;
            string LmInfoLine4 = string.Empty;
            string LmInfoLine5 = string.Empty;
            string LmInfoLine6 = string.Empty;
            string LmInfoLine7 = string.Empty;
            string LmInfoLine8 = string.Empty;

            string LmInfoField1 = string.Empty;
            string LmInfoField2 = string.Empty;
            string LmInfoField3 = string.Empty;
            string LmInfoField4 = string.Empty;
            string LmInfoField5 = string.Empty;
            string LmInfoField6 = string.Empty;
            string LmInfoField7 = string.Empty;
            string LmInfoField8 = string.Empty;

            string LmHiddenInfoLine1 = string.Empty;
            string LmHiddenInfoLine2 = string.Empty;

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
            string LmCustomLine20 = string.Empty;

            // Same table lookup as the file overload; the row values below must follow that
            // table's column order.
            DataRowCollection rowCollection = dataSetFiles.Tables[DynamicProxyLoader.LookupString(30964)].Rows;

            // Also 78 positional values. Manual rows fill positions 10 and 11 with GetEntryValue
            // and GetEntryComment, set the six cursor cells (12 to 17) to DBNull, and put empty
            // strings at 18 to 20, where file rows hold report file name, number and logger ID. Lm
            // report title and file name at 39 and 40 are empty too.
            rowCollection.Add(dataManualEntry.GetChartColor(manualDataSensor.SensorID),    // Chart Color
                                                    yAxisLorRDesiredString,                // YAxisLeft/Right
                                                    dataManualEntry.UniqueID,              // FileID
                                                    manualDataSensor.SensorID,             // Sensor ID
                                                    string.Empty,                          // File Name
                                                    string.Empty,                          // Report Title
                                                    dataManualEntry.GetUnitString(manualDataSensor.SensorID), // Unit,
                                                    DBNull.Value,                          // Start
                                                    DBNull.Value,                          // End
                                                    dataManualEntry.GetEntryValue(manualDataSensor.SensorID),               // MVal
                                                    dataManualEntry.GetEntryComment(manualDataSensor.SensorID),             // MCom
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    DBNull.Value,
                                                    string.Empty,
                                                    string.Empty,
                                                    string.Empty,
                                                    InfoLine1,
                                                    InfoLine2,
                                                    InfoLine3,
                                                    InfoLine4,
                                                    InfoLine5,
                                                    InfoLine6,
                                                    InfoLine7,
                                                    InfoLine8,
                                                    InfoField1,
                                                    InfoField2,
                                                    InfoField3,
                                                    InfoField4,
                                                    InfoField5,
                                                    InfoField6,
                                                    InfoField7,
                                                    InfoField8,
                                                    HiddenInfoLine1,
                                                    HiddenInfoLine2,
                                                    string.Empty,
                                                    string.Empty,
                                                    LmInfoLine1,
                                                    LmInfoLine2,
                                                    LmInfoLine3,
                                                    LmInfoLine4,
                                                    LmInfoLine5,
                                                    LmInfoLine6,
                                                    LmInfoLine7,
                                                    LmInfoLine8,
                                                    LmInfoField1,
                                                    LmInfoField2,
                                                    LmInfoField3,
                                                    LmInfoField4,
                                                    LmInfoField5,
                                                    LmInfoField6,
                                                    LmInfoField7,
                                                    LmInfoField8,
                                                    LmHiddenInfoLine1,
                                                    LmHiddenInfoLine2,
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
                                                    LmCustomLine19,
                                                    LmCustomLine20
                                                    );
        }
    }

    /// <summary>
    /// Writes one cursor's data into a row, choosing the left or right key set by isLeft. The x
    /// coordinate goes into the time-span column, the value text returned by the helper goes into
    /// the value column, and the transit flag is shown as a localized yes or no. The keys must
    /// match those cleared in SetCursorDataNullToRow and shown in SetCursorColumnVisibility.
    /// </summary>
    protected override void SetCursorDataToRow(DataRow dr, Boolean isLeft, Double dataCoordXPointBefore, MeasurementValue rawValuesDataPoint)
    {
        // The helper overwrites this through its out parameter, so the empty start value never
        // reaches the row.
        string valueAsString = string.Empty;
        // Both branches do the same three writes and differ only in their column keys; a new
        // per-cursor column must be added to both.
        if (isLeft)
        {
            // Stores the x coordinate as given, as a Double matching the column type; no
            // conversion is done here.
            dr[DynamicProxyLoader.LookupString(31069)] = dataCoordXPointBefore;
            // The text comes from the helper and is taken from rawValuesDataPoint; the returned
            // string is used as is.
            StaticHelperMethods.GetValueOrSensorState(rawValuesDataPoint, out valueAsString);
            // Writes the value text under the left value key, the key that SetCursorDataNullToRow
            // also clears for the left side.
            dr[DynamicProxyLoader.LookupString(31026)] = valueAsString;
            // rawValuesDataPoint must not be null, since Transit is read directly. The bool
            // becomes one of two resource strings, not a stored Boolean.
            dr[DynamicProxyLoader.LookupString(30989)] = rawValuesDataPoint.Transit ? ResourceApplication.LegendTransitStateYes : ResourceApplication.LegendTransitStateNo;
        }
        else
        {
            // Right-side counterpart of the left time-span write, keyed to the right grid and
            // table column.
            dr[DynamicProxyLoader.LookupString(31230)] = dataCoordXPointBefore;
            // Same helper as the left branch, so both cursors format values the same way.
            StaticHelperMethods.GetValueOrSensorState(rawValuesDataPoint, out valueAsString);
            // Writes the right value text under the right value key.
            dr[DynamicProxyLoader.LookupString(31196)] = valueAsString;
            // Right transit flag, shown as the same localized yes or no strings as the left side.
            dr[DynamicProxyLoader.LookupString(31144)] = rawValuesDataPoint.Transit ? ResourceApplication.LegendTransitStateYes : ResourceApplication.LegendTransitStateNo;
        }
    }

    /// <summary>
    /// Clears one cursor's three cells to DBNull, so that side shows blank cells and not a stale
    /// value. It uses exactly the keys SetCursorDataToRow writes; a key left out would keep an old
    /// value showing.
    /// </summary>
    protected override void SetCursorDataNullToRow(DataRow dr, Boolean isLeft)
    {
        // isLeft picks the key set in the same way as in SetCursorDataToRow.
        if (isLeft)
        {
            // DBNull is accepted by the Double time-span column, where an empty string would not
            // be.
            dr[DynamicProxyLoader.LookupString(31069)] = DBNull.Value;
            dr[DynamicProxyLoader.LookupString(31026)] = DBNull.Value;
            dr[DynamicProxyLoader.LookupString(30989)] = DBNull.Value;
        }
        else
        {
            // Right-side clear, mirroring the left branch key by key.
            dr[DynamicProxyLoader.LookupString(31230)] = DBNull.Value;
            dr[DynamicProxyLoader.LookupString(31196)] = DBNull.Value;
            dr[DynamicProxyLoader.LookupString(31144)] = DBNull.Value;
        }
    }

    /// <summary>
    /// Shows or hides the six cursor columns to match the model's ShowCursorSetting. Every column
    /// looked up here must already exist in the collection under these keys, for example the
    /// time-span columns added in AddLeftCursorXValueColumns and AddRightCursorXValueColumns.
    /// </summary>
    internal override void SetCursorColumnVisibility(ColumnsCollection fileTableColumns)
    {
        // The setting is read each time this runs, so a change in the model takes effect only when
        // this method is called again.
        switch (this.Model.ShowCursorSetting)
        {
            // With no cursors, all six cursor columns are hidden, even those a cursor may have
            // filled earlier.
            case ShowCursorSettingEnum.None:
                // The column is fetched into a local here; the other cases set Hidden directly
                // through the indexer, with the same result.
                UltraGridColumn columnLeftCursorTimeSpan = fileTableColumns[DynamicProxyLoader.LookupString(31069)];
                columnLeftCursorTimeSpan.Hidden = true;

                fileTableColumns[DynamicProxyLoader.LookupString(31026)].Hidden = true;

                fileTableColumns[DynamicProxyLoader.LookupString(30989)].Hidden = true;

                fileTableColumns[DynamicProxyLoader.LookupString(31230)].Hidden = true;

                fileTableColumns[DynamicProxyLoader.LookupString(31196)].Hidden = true;

                fileTableColumns[DynamicProxyLoader.LookupString(31144)].Hidden = true;

                break;

            // One cursor means only the left set is shown, and the right set is hidden explicitly
            // so it does not stay visible from a previous Two.
            case ShowCursorSettingEnum.One:
                // show cursor x values
                fileTableColumns[DynamicProxyLoader.LookupString(31069)].Hidden = false;
                // The left value and transit columns follow the left time span, so the left triple
                // is always shown or hidden together.
                fileTableColumns[DynamicProxyLoader.LookupString(31026)].Hidden = false;
                fileTableColumns[DynamicProxyLoader.LookupString(30989)].Hidden = false;
                fileTableColumns[DynamicProxyLoader.LookupString(31230)].Hidden = true;
                fileTableColumns[DynamicProxyLoader.LookupString(31196)].Hidden = true;
                fileTableColumns[DynamicProxyLoader.LookupString(31144)].Hidden = true;
                break;

            // Two cursors make all six columns visible, left triple then right triple.
            case ShowCursorSettingEnum.Two:
                fileTableColumns[DynamicProxyLoader.LookupString(31069)].Hidden = false;
                fileTableColumns[DynamicProxyLoader.LookupString(31026)].Hidden = false;
                fileTableColumns[DynamicProxyLoader.LookupString(30989)].Hidden = false;

                fileTableColumns[DynamicProxyLoader.LookupString(31230)].Hidden = false;
                fileTableColumns[DynamicProxyLoader.LookupString(31196)].Hidden = false;
                fileTableColumns[DynamicProxyLoader.LookupString(31144)].Hidden = false;
                break;

            // Any other setting value changes nothing, so the columns keep whatever visibility
            // they had before.
            default:
                break;
        }
    }
}
