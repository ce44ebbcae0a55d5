/*
 * Describes a saved profile: its kind, format version, creator, creation time and checksum. Both
 * constructors stamp the current local time and the machine and user name at construction, so
 * instances built in different seconds differ in CreateDate. The static GetFileVersion reads the
 * version number straight from the raw text of a stream, without an XML parser.
 */
using System;
using System.Linq;

namespace FENRETOR.Libero.Dataset
{
    [Serializable]
    public class ProfileDefinition
    {
        // variables
        public enum ProfileType
        {
            Unknown = 0,
            LiberoSmartStart = 1,
            LiberoCxConfiguration = 2,
            LiberoWxConfiguration = 3
        }

        public enum OpenResult
        {
            OK = 0,
            ChecksumError = 1,
            VersionError = 2,
            ReadError = 3,
            ProfileTypeError = 4
        }


        // class variables
        private ProfileType type;
        private double version;
        private string createDate;
        private string createBy;
        private UInt32 checksum;




        public ProfileDefinition()
        {
            type = ProfileType.Unknown;
            version = 0.0;
            // This is local time followed by its UTC offset. The offset part renders like
            // "(UTC+02:00)" on a machine two hours ahead of UTC.
            createDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss '(UTC'zzz')'") ;
            createBy = Environment.MachineName + "/" + Environment.UserName ;
            checksum = 0;
        }

        public ProfileDefinition(ProfileType SetType, double SetVersion)
        {
            type = SetType;
            version = SetVersion;
            createDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss '(UTC'zzz')'");
            createBy = Environment.MachineName + "/" + Environment.UserName;
            checksum = 0;
        }




        #region Class properties


        public ProfileType Type
        {
            get { return type; }
            set { type = value; }
        }

        public double Version
        {
            get { return version; }
            set { version = value; }
        }

        public string CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }

        public string CreateBy
        {
            get { return createBy; }
            set { createBy = value; }
        }

        public UInt32 Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }

        #endregion




        #region Class methods

        /// <summary>
        /// Checksum is left out of the comparison, so definitions differing only in checksum
        /// compare equal. DataToCompare must not be null.
        /// </summary>
        public bool Compare(ProfileDefinition DataToCompare)
        {
            // check if all variables in class are same
            if (Type != DataToCompare.Type) { return (false); }
            if (Version != DataToCompare.Version) { return (false); }
            if (CreateDate != DataToCompare.CreateDate) { return (false); }
            if (CreateBy != DataToCompare.CreateBy) { return (false); }

            return (true);
        }

        public static double GetFileVersion(System.IO.StreamReader StreamData)
        {
            string s;
			string Value;
            int IndexF;
            int IndexT;

            // This consumes the whole stream, so later reads from the same reader return nothing
            // until it is repositioned.
            s = StreamData.ReadToEnd();

            // detect index of tags
            IndexF = s.IndexOf("<Version>") + 9 ;      // definition will finish from end of <Version> tag
            // IndexF skips the 9 characters of "<Version>", and both tags must be present with the
            // opening one first. Otherwise Substring gets the wrong range and either throws
            // ArgumentOutOfRangeException or returns the wrong text. For "<Version>1.25</Version>"
            // the value is "1.25".
            IndexT = s.IndexOf("</Version>") ;          // defintion will finish on start of </Version> tag

            // get value of definition
            Value = s.Substring(IndexF, IndexT - IndexF);

            // because the Culture can be used only when float or double are converted, there is need to replace dot (.) character with CurrentCulture.NumberFormat.NumberDecimalSeparator
            System.Globalization.NumberFormatInfo NumberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            // With a comma culture, "1.25" becomes "1,25" before LiberoConvert.TextToDouble reads
            // it.
            Value = Value.Replace(".", NumberFormatInfo.NumberDecimalSeparator);

            // Rounding is to two decimals with midpoints away from zero, so a parsed 1.2345 comes
            // back as 1.23.
            return (Math.Round(LiberoConvert.TextToDouble(Value), 2, MidpointRounding.AwayFromZero));    // procedure have round to the two decimals
        }
        #endregion
    }
}
