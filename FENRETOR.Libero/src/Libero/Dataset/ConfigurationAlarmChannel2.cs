/*
 * Stores an upper and a lower threshold for channel 2 as doubles, both 0.0 by default, and Compare
 * reports whether two instances hold the same pair.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable()]
    public class ConfigurationAlarmChannel2
    {
        #region properties
        /// <summary>
        /// Nothing here keeps the lower threshold below the upper one; either field accepts any
        /// double.
        /// </summary>
        private double upperThresholdChannel2;
        private double lowerThresholdChannel2;
        #endregion
        #region constructor
        public ConfigurationAlarmChannel2()
        {
            upperThresholdChannel2 = 0.0;
            lowerThresholdChannel2 = 0.0;
        }
        #endregion

        #region methods
        #region public
        #region UpperThresholdChannel2
        public double UpperThresholdChannel2
        {
            get { return upperThresholdChannel2; }
            set { upperThresholdChannel2 = value; }
        }
        #endregion
        #region LowerThresholdChannel2
        public double LowerThresholdChannel2
        {
            get { return lowerThresholdChannel2; }
            set { lowerThresholdChannel2 = value; }
        }
        #endregion

        #region Functions
        #region Compare
        /// <summary>
        /// Checks lower first, then upper, using exact double equality, so 20.0 and 20.000000001
        /// differ. A NaN threshold gives false even against an identical copy, because NaN != NaN
        /// is true. A null argument throws.
        /// </summary>
        public bool Compare(ConfigurationAlarmChannel2 DataToCompare)
        {
            if (LowerThresholdChannel2 != DataToCompare.LowerThresholdChannel2)
                return false;
            if (UpperThresholdChannel2 != DataToCompare.UpperThresholdChannel2)
                return false;
            return true;
        }
        #endregion
        #endregion

        #endregion
        #endregion
    }
}
