/*
 * Holds four advanced options (an integer activation-energy value, a profile ID string and two
 * flags) as a serializable value object. The constructor sets the defaults a new object carries
 * until callers overwrite them through the properties. Compare reports whether two instances hold
 * identical values.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// [Serializable] lets the runtime formatters write every private field by its field name, so
    /// renaming a field changes the stored form of this object.
    /// </summary>
    [Serializable()]
    public class ConfigurationAdvanced
    {
        #region properties
        private int mktActivationEnergy;
        private string profileID;
        private bool showProfileIDOnLCD;
        private bool addAlarmPrefixToFilename;
        #endregion

        #region constructor
        public ConfigurationAdvanced()
        {
            // Defaults are 83, an empty profile ID and both flags off; the profile ID starts as an
            // empty string, not null.
            mktActivationEnergy = 83;
            profileID = string.Empty;
            showProfileIDOnLCD = false;
            addAlarmPrefixToFilename = false;

        }
        #endregion

        #region methods
        #region Public
        public int MKTActivationEnergy
        {
            get { return mktActivationEnergy; }
            set { mktActivationEnergy = value; }
        }

        public string ProfileID
        {
            get { return profileID; }
            set { profileID = value; }
        }

        public bool ShowProfileIDOnLCD
        {
            get { return showProfileIDOnLCD; }
            set { showProfileIDOnLCD = value; }
        }

        /// <summary>
        /// The property name differs from its backing field addAlarmPrefixToFilename; serialization
        /// uses the field name, and code uses this property name.
        /// </summary>
        public bool AddFilenamePrefixToFilename
        {
            get { return addAlarmPrefixToFilename; }
            set { addAlarmPrefixToFilename = value; }
        }

        #endregion

        #region Functions

        #region Compare
        /// <summary>
        /// Returns false at the first of the four properties that differs, and true only when all
        /// match. ProfileID uses string equality, which is ordinal and case-sensitive, so "A1" and
        /// "a1" differ, and so do null and empty. A null argument throws NullReferenceException at
        /// the first check.
        /// </summary>
        public bool Compare(ConfigurationAdvanced DataToCompare)
        {
            if (MKTActivationEnergy != DataToCompare.MKTActivationEnergy)
                return false;
            if (ProfileID != DataToCompare.ProfileID)
                return false;
            if (ShowProfileIDOnLCD != DataToCompare.ShowProfileIDOnLCD)
                return false;
            if (AddFilenamePrefixToFilename != DataToCompare.AddFilenamePrefixToFilename)
                return false;
            return true;
        }
        #endregion
        #endregion
        #endregion
    }
}
