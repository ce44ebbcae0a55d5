/*
 * Holds the logger options: an integer interval plus run, start and start-log modes, each chosen
 * from a nested enum. The constructor sets the defaults, and Compare checks the four values in
 * order, returning false at the first one that differs.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable()]
    public class ConfigurationLogger
    {
        /// <summary>
        /// Transit is 0 and Arrived is 1; Immediately is 0, WithKey is 1 and AtTime is 2; Loop is 0
        /// and StartStop is 1.
        /// </summary>
        public enum StartLogModeType { Transit, Arrived }
        public enum StartModeType { Immediately, WithKey, AtTime }
        public enum RunModeType { Loop, StartStop }
        #region constructor
        /// <summary>
        /// The body assigns fields declared further down, which C# allows because fields already
        /// hold their type defaults before the body runs. StartStop is value 1, so a field never
        /// set by this constructor would read as Loop, not StartStop.
        /// </summary>
        public ConfigurationLogger()
        {
            interval = 600;
            runMode = RunModeType.StartStop;
            startMode = StartModeType.Immediately;
            startLogMode = StartLogModeType.Transit;
        }
        #endregion
        #region properties
        private int interval;
        private RunModeType runMode;
        private StartModeType startMode;
        private StartLogModeType startLogMode;


        #region Methods
        #region public
        #region Interval
        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        #endregion

        #region RunMode
        public RunModeType RunMode
        {
            get { return runMode; }
            set { runMode = value; }
        }
        #endregion

        #region StartMode
        public StartModeType StartMode
        {
            get { return startMode; }
            set { startMode = value; }
        }
        #endregion

        #region StartLogMode
        public StartLogModeType StartLogMode
        {
            get { return startLogMode; }
            set { startLogMode = value; }
        }
        #endregion

        #region Compare
        /// <summary>
        /// Interval is compared as an exact integer, so 600 against 601 returns false. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public bool Compare(ConfigurationLogger DataToCompare)
        {
            if (Interval != DataToCompare.Interval)
                return false;
            if (RunMode != DataToCompare.RunMode)
                return false;
            if (StartMode != DataToCompare.StartMode)
                return false;
            if (StartLogMode != DataToCompare.StartLogMode)
                return false;
            return true;
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
