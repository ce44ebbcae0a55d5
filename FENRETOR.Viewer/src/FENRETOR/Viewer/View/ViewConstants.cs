namespace FENRETOR.Viewer.View
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;

    /// <summary>
    /// Table and column names of the legend table's DataSet.
    /// </summary>
    internal static class FileDescriptionColumns
    {
        public const string DatasetDataTableName = ProjectGobals.DataPDFTableName;
        public const string LeftCursorDateTimeColumnName = "colLeftCursorDateTime";
        public const string RightCursorDateTimeColumnName = "colRightCursorDateTime";
        public const string LeftCursorValueColumnName = ViewGlobals.TBVColumnNameLeftCursorValue;
        public const string LeftCursorTransitColumnName = ViewGlobals.TBVColumnNameLeftCursorTransit;
        public const string RightCursorValueColumnName = ViewGlobals.TBVColumnNameRightCursorValue;
        public const string RightCursorTransitColumnName = ViewGlobals.TBVColumnNameRightCursorTransit;
    }

    internal static class ProjectGobals
    {
        public const string DataPDFTableName = "DataPDF";
    }

    /// <summary>
    /// Table and column names of the memo grid in ViewMemo.
    /// </summary>
    internal static class DisplayLayouts
    {
        public const string TableMemos = "Memos";
        public const string ColumnMemoPrimaryKeyId = "colMemoId";
        public const string ColumnMemoDate = "colMemoDate";
        public const string ColumnMemoUser = "colMemoUser";
        public const string ColumnMemoViewName = "colMemoViewName";
        public const string ColumnMemoText = "colMemoText";
        public const string ColumnDelete = "colDelete";
    }

    internal static class ErrorSnippetInternalClass
    {
        public const string UltraGridClick = "Error on a click in the files grid.";
        public const string ViewFilesCreateGridData = "Error while filling the files grid.";
    }

    /// <summary>
    /// Merges neighbouring cells of a files-grid column only where both rows belong to the same
    /// file and show the same value.
    /// </summary>
    internal class CustomMergedCellEvaluator : IMergedCellEvaluator
    {
        public bool ShouldCellsBeMerged(UltraGridRow row1, UltraGridRow row2, UltraGridColumn column)
        {
            return object.Equals(row1.Cells[ArrayIndexFileColumns.FileID].Value, row2.Cells[ArrayIndexFileColumns.FileID].Value)
                && object.Equals(row1.Cells[column.Key].Value, row2.Cells[column.Key].Value);
        }
    }
}

namespace ResourceViewer
{
    internal static class Strings
    {
        public const string SelectedZoomMustNotHaveZeroValues = "The selected view must not have a range of zero.";
        public const string MultiGraph_BeginEndWrong = "The begin of the join must lie before its end.";
        public const string SwitchExpressionValueIsInvalid = "The switch expression value is invalid.";
    }
}
