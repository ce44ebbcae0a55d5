using FENRETOR.Viewer.Common;
using FENRETOR.ViewerHelper.VLMPDataChecker;
using System.Windows.Forms;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Class to hold all data for the <see cref="ILiberoManagerData"/>
    /// </summary>
    public class LiberoManagerData : ILiberoManagerData
    {
        /// <summary>
        /// Libero Manager Report Title
        /// </summary>
        private string LmReportTitleVar;

        /// <summary>
        /// Name of the report file
        /// </summary>
        private string LmFileNameVar;

        /// <summary>
        /// Libero Manager Info Fields
        /// </summary>
        private string[] LmInfoFieldsVar;

        /// <summary>
        /// Libero Manager Info Lines
        /// </summary>
        private string[] LmInfoLinesVar;

        /// <summary>
        /// Libero Manager Hidden Info lines (Data Sheet View)
        /// </summary>
        private string[] LmHiddenInfoVar;

        /// <summary>
        /// Libero Manager Lines
        /// </summary>
        private string[] LmLinesVar;

        /// <summary>
        /// Determines if this instance contains Libero Manager Data
        /// </summary>
        private bool LmDataAvailableVar;

        /// <summary>
        /// Expected number of fields in a Libero Manager line
        /// </summary>
        private static uint INFOTURNON;

        /// <summary>
        /// Offset for the Libero Manager report title
        /// </summary>
        private static uint LMREPORTTITLE;

        /// <summary>
        /// Offset for the Libero Manager report filename
        /// </summary>
        private static uint LMREPORTFILENAME;

        /// <summary>
        /// Offset for the Libero Manager 1st info line
        /// </summary>
        private static uint LMINFOFIELDSOFFSET;

        /// <summary>
        /// Offset for the Libero Manager info lines
        /// </summary>
        private static uint LMINFOLINESOFFSET;

        /// <summary>
        /// Offset for the Libero Manager hidden info lines
        /// </summary>
        private static uint LMHIDDENINFOOFFSET;

        /// <summary>
        /// Offset for the Libero Manager lines
        /// </summary>
        private static uint LMLINESOFFSET;

        /// <summary>
        /// Initializes a new instance of the <see cref="LiberoManagerData"/> class.
        /// </summary>
        public LiberoManagerData()
        {
            // Until LoadRecord succeeds, the text properties return empty strings and the array
            // properties return null.
            this.LmReportTitleVar = string.Empty;
            this.LmFileNameVar = string.Empty;
            this.LmInfoLinesVar = null;
            this.LmInfoFieldsVar = null;
            this.LmHiddenInfoVar = null;
            this.LmLinesVar = null;
            this.LmDataAvailableVar = false;
        }

        /// <summary>
        /// Gets the Report Title for the Libero Manager
        /// </summary>
        /// <value>The lm report title.</value>
        /// <remarks>Implmentation of <see cref="ILiberoManagerData.LmReportTitle"/></remarks>
        public string LmReportTitle
        {
            get
            {
                return this.LmReportTitleVar;
            }
        }

        /// <summary>
        /// Gets the name of the file for the Libero Manager
        /// </summary>
        /// <value>The name of the lm file.</value>
        /// <remarks>Implmentation of <see cref="ILiberoManagerData.LmFileName"/></remarks>
        public string LmFileName
        {
            get
            {
                return this.LmFileNameVar;
            }
        }

        /// <summary>
        /// Gets the Info fields for the LM Info Grid
        /// </summary>
        /// <value>The info fields.</value>
        /// <remarks>Implmentation of <see cref="ILiberoManagerData.LmInfoFields"/></remarks>
        public string[] LmInfoFields
        {
            get
            {
                return this.LmInfoFieldsVar;
            }
        }

        /// <summary>
        /// Gets the Info lines for the LM Info Grid
        /// </summary>
        /// <value>The info lines.</value>
        /// <remarks>Implmentation of <see cref="ILiberoManagerData.LmInfoLines"/></remarks>
        public string[] LmInfoLines
        {
            get
            {
                return this.LmInfoLinesVar;
            }
        }

        /// <summary>
        /// Gets the info lines for the LM Data sheet display
        /// </summary>
        /// <value>The hidden info.</value>
        /// <remarks>Implmentation of <see cref="ILiberoManagerData.LmHiddenInfo"/></remarks>
        public string[] LmHiddenInfo
        {
            get
            {
                return this.LmHiddenInfoVar;
            }
        }

        /// <summary>
        /// Gets the Lines for the LM Grid
        /// </summary>
        /// <value>The lines.</value>
        /// <remarks>Implmentation of <see cref="ILiberoManagerData.LmLines"/></remarks>
        public string[] LmLines
        {
            get
            {
                return this.LmLinesVar;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance contains Libero Manager Data
        /// </summary>
        /// <value><c>true</c> if [has Libero Manager data]; otherwise, <c>false</c>.</value>
        /// <remarks>Implmentation of <see cref="ILiberoManagerData.HasLmData"/></remarks>
        public bool HasLmData
        {
            get
            {
                return this.LmDataAvailableVar;
            }
        }


        /// <summary>
        /// Parses the specified LM file by name and checks for correct serial number
        /// </summary>
        /// <param name="FileName">Name of the file.</param>
        /// <param name="SerialNo">The serial no.</param>
        internal void LoadRecord(string FileName, ulong SerialNo)
        {
            // The quote character lets fields that contain the delimiter be read as one value.
            CSVHelper Reader = new CSVHelper(FileName, Properties.Resources.CSVDelimiter, '\"');
            int LineCount = Reader.Count;
            // Only a file with exactly one CSV line is accepted; an empty file or one with several
            // lines is treated as no data.
            if (LineCount == 1)
            {
                string[] Item = Reader[0];
                // Checking the exact field count first ensures every fixed index below, up to
                // LMLINESOFFSET + 19 = 40, is within the array.
                if (Item.Length == INFOTURNON)
                {
                    ulong LMSerialNo = 0;
                    // Field 0 must parse as an unsigned number; a non-numeric or negative serial
                    // falls through, so the defaults stay and the error is logged.
                    if (ulong.TryParse(Item[0], out LMSerialNo))
                    {
                        // The record is only taken over when it belongs to the requested device;
                        // any other serial keeps the defaults.
                        if (LMSerialNo == SerialNo)
                        {
                            this.LmReportTitleVar = Item[LMREPORTTITLE];
                            this.LmFileNameVar = Item[LMREPORTFILENAME];
                            this.LmInfoFieldsVar = new string[8];
                            this.LmInfoFieldsVar[0] = Item[LMINFOFIELDSOFFSET];
                            this.LmInfoFieldsVar[1] = Item[LMINFOFIELDSOFFSET + 1];
                            this.LmInfoFieldsVar[2] = Item[LMINFOFIELDSOFFSET + 2];
                            this.LmInfoFieldsVar[3] = Item[LMINFOFIELDSOFFSET + 3];
                            this.LmInfoFieldsVar[4] = Item[LMINFOFIELDSOFFSET + 4];
                            this.LmInfoFieldsVar[5] = Item[LMINFOFIELDSOFFSET + 5];
                            this.LmInfoFieldsVar[6] = Item[LMINFOFIELDSOFFSET + 6];
                            this.LmInfoFieldsVar[7] = Item[LMINFOFIELDSOFFSET + 7];
                            this.LmHiddenInfoVar = new string[2];
                            this.LmInfoLinesVar = new string[8];
                            this.LmInfoLinesVar[0] = Item[LMINFOLINESOFFSET];
                            this.LmInfoLinesVar[1] = Item[LMINFOLINESOFFSET + 1];
                            this.LmInfoLinesVar[2] = Item[LMINFOLINESOFFSET + 2];
                            this.LmInfoLinesVar[3] = Item[LMINFOLINESOFFSET + 3];
                            this.LmInfoLinesVar[4] = Item[LMINFOLINESOFFSET + 4];
                            this.LmInfoLinesVar[5] = Item[LMINFOLINESOFFSET + 5];
                            this.LmInfoLinesVar[6] = Item[LMINFOLINESOFFSET + 6];
                            this.LmInfoLinesVar[7] = Item[LMINFOLINESOFFSET + 7];
                            this.LmHiddenInfoVar[0] = Item[LMHIDDENINFOOFFSET];
                            this.LmHiddenInfoVar[1] = Item[LMHIDDENINFOOFFSET + 1];
                            this.LmLinesVar = new string[20];
                            this.LmLinesVar[0] = Item[LMLINESOFFSET];
                            this.LmLinesVar[1] = Item[LMLINESOFFSET + 1];
                            this.LmLinesVar[2] = Item[LMLINESOFFSET + 2];
                            this.LmLinesVar[3] = Item[LMLINESOFFSET + 3];
                            this.LmLinesVar[4] = Item[LMLINESOFFSET + 4];
                            this.LmLinesVar[5] = Item[LMLINESOFFSET + 5];
                            this.LmLinesVar[6] = Item[LMLINESOFFSET + 6];
                            this.LmLinesVar[7] = Item[LMLINESOFFSET + 7];
                            this.LmLinesVar[8] = Item[LMLINESOFFSET + 8];
                            this.LmLinesVar[9] = Item[LMLINESOFFSET + 9];
                            this.LmLinesVar[10] = Item[LMLINESOFFSET + 10];
                            this.LmLinesVar[11] = Item[LMLINESOFFSET + 11];
                            this.LmLinesVar[12] = Item[LMLINESOFFSET + 12];
                            this.LmLinesVar[13] = Item[LMLINESOFFSET + 13];
                            this.LmLinesVar[14] = Item[LMLINESOFFSET + 14];
                            this.LmLinesVar[15] = Item[LMLINESOFFSET + 15];
                            this.LmLinesVar[16] = Item[LMLINESOFFSET + 16];
                            this.LmLinesVar[17] = Item[LMLINESOFFSET + 17];
                            this.LmLinesVar[18] = Item[LMLINESOFFSET + 18];
                            this.LmLinesVar[19] = Item[LMLINESOFFSET + 19];
                            // Set last, after every field has been copied, so HasLmData is only
                            // true once all arrays are filled.
                            this.LmDataAvailableVar = true;
                        }
                    }
                }
            }

            // Reached for every rejected case: wrong line count, wrong field count, unparsable
            // serial or serial mismatch.
            if (!this.LmDataAvailableVar)
            {
                string LogError = string.Format("No information found for Serial {0}", SerialNo);
                ErrorHandler.LogInternalError(LogError);
            }
        }

        /// <summary>
        /// Initializes the <see cref="LiberoManagerData"/> class.
        /// </summary>
        static LiberoManagerData()
        {
            // A record has 41 fields: serial (0), title (1), file name (2), 8 info fields (3-10),
            // 8 info lines (11-18), 2 hidden info (19-20) and 20 lines (21-40); 21 + 20 = 41, so
            // this count must match the last offset plus 20.
            LiberoManagerData.INFOTURNON = 41;
            LiberoManagerData.LMREPORTTITLE = 0 + 1;
            LiberoManagerData.LMREPORTFILENAME = 0 + 2;
            LiberoManagerData.LMINFOFIELDSOFFSET = 0 + 3;
            // Each offset is the previous one plus the size of the block before it, so resizing a
            // block means shifting every later offset and INFOTURNON too.
            LiberoManagerData.LMINFOLINESOFFSET = 0 + 3 + 8;
            LiberoManagerData.LMHIDDENINFOOFFSET = 0 + 3 + 8 + 8;
            LiberoManagerData.LMLINESOFFSET = 0 + 3 + 8 + 8 + 2;
        }
    }
}
