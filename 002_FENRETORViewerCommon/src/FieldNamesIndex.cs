namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Indexes into the report and manager field name columns; the order is positional, so
    /// inserting or reordering members shifts every later index.
    /// </summary>
    public enum FieldNamesIndex
    {
        LiberoFileColumnReportTitle,
        LiberoFileColumnConfiguredFileName,
        LiberoFileColumnInfoField1,
        LiberoFileColumnInfoField2,
        LiberoFileColumnInfoField3,
        LiberoFileColumnInfoField4,
        LiberoFileColumnInfoField5,
        LiberoFileColumnInfoField6,
        LiberoFileColumnInfoField7,
        LiberoFileColumnInfoField8,
        LiberoFileColumnInfoLine1,
        LiberoFileColumnInfoLine2,
        LiberoFileColumnInfoLine3,
        LiberoFileColumnInfoLine4,
        LiberoFileColumnInfoLine5,
        LiberoFileColumnInfoLine6,
        LiberoFileColumnInfoLine7,
        LiberoFileColumnInfoLine8,
        LiberoFileColumnHiddenInfoLine1,
        LiberoFileColumnHiddenInfoLine2,
        /// <summary>
        /// The Lm members repeat the plain fields above for a second source and add twenty custom
        /// lines that have no plain counterpart.
        /// </summary>
        LiberoFileColumnLmReportTitle,
        LiberoFileColumnLmConfiguredFileName,
        LiberoFileColumnLmInfoField1,
        LiberoFileColumnLmInfoField2,
        LiberoFileColumnLmInfoField3,
        LiberoFileColumnLmInfoField4,
        LiberoFileColumnLmInfoField5,
        LiberoFileColumnLmInfoField6,
        LiberoFileColumnLmInfoField7,
        LiberoFileColumnLmInfoField8,
        LiberoFileColumnLmInfoLine1,
        LiberoFileColumnLmInfoLine2,
        LiberoFileColumnLmInfoLine3,
        LiberoFileColumnLmInfoLine4,
        LiberoFileColumnLmInfoLine5,
        LiberoFileColumnLmInfoLine6,
        LiberoFileColumnLmInfoLine7,
        LiberoFileColumnLmInfoLine8,
        LiberoFileColumnLmHiddenInfoLine1,
        LiberoFileColumnLmHiddenInfoLine2,
        /// <summary>
        /// Custom lines run from 1 to 20 with no gaps, so code that walks them by offset from this
        /// member relies on that contiguous range.
        /// </summary>
        LiberoFileColumnLmCustomLine1,
        LiberoFileColumnLmCustomLine2,
        LiberoFileColumnLmCustomLine3,
        LiberoFileColumnLmCustomLine4,
        LiberoFileColumnLmCustomLine5,
        LiberoFileColumnLmCustomLine6,
        LiberoFileColumnLmCustomLine7,
        LiberoFileColumnLmCustomLine8,
        LiberoFileColumnLmCustomLine9,
        LiberoFileColumnLmCustomLine10,
        LiberoFileColumnLmCustomLine11,
        LiberoFileColumnLmCustomLine12,
        LiberoFileColumnLmCustomLine13,
        LiberoFileColumnLmCustomLine14,
        LiberoFileColumnLmCustomLine15,
        LiberoFileColumnLmCustomLine16,
        LiberoFileColumnLmCustomLine17,
        LiberoFileColumnLmCustomLine18,
        LiberoFileColumnLmCustomLine19,
        LiberoFileColumnLmCustomLine20
    }
}
