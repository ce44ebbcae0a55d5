/*
 * Groups the handling options (button mode, display mode, delay mode and a delay time) under
 * nested enums. The constructor defaults them to full functionality, no delay and a time of 0.
 * Compare checks all four in turn and stops at the first mismatch.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable()]
    public class ConfigurationHandling
    {
        /// <summary>
        /// The enum values are implicit and start at 0, so FullFunctionality is 0 and StartOnly is
        /// 1; reordering the members changes their numeric values.
        /// </summary>
        public enum ButtonModeType { FullFunctionality, StartOnly }
        /// <summary>
        /// None is 0 and ByTemperature is 3. DelayTime is stored separately and kept even when
        /// DelayMode is None, so Compare still treats two None configurations with different times
        /// as different.
        /// </summary>
        public enum DelayModeType { None, StartDelay, AdditionalPress, ByTemperature }
        public enum DisplayModeType { FullFunctionality, DontShowValue }
        #region properties
        private ButtonModeType buttonMode;
        private DisplayModeType displayMode;
        private DelayModeType delayMode;
        private int delayTime;
        #endregion

        #region constructor
        public ConfigurationHandling()
        {
            buttonMode = ButtonModeType.FullFunctionality;
            displayMode = DisplayModeType.FullFunctionality;
            delayMode = DelayModeType.None;
            delayTime = 0;
        }
        #endregion

        #region methods
        #region Public
        public ButtonModeType ButtonMode
        {
            get { return buttonMode; }
            set { buttonMode = value; }
        }
        public DisplayModeType DisplayMode
        {
            get { return displayMode; }
            set { displayMode = value; }
        }
        public DelayModeType DelayMode
        {
            get { return delayMode; }
            set { delayMode = value; }
        }
        public int DelayTime
        {
            get { return delayTime; }
            set { delayTime = value; }
        }

        /// <summary>
        /// A null argument throws NullReferenceException at the ButtonMode check.
        /// </summary>
        public bool Compare(ConfigurationHandling DataToCompare)
        {
            if (ButtonMode != DataToCompare.ButtonMode)
                return false;
            if (DisplayMode != DataToCompare.DisplayMode)
                return false;
            if (DelayMode != DataToCompare.DelayMode)
                return false;
            if (DelayTime != DataToCompare.DelayTime)
                return false;
            return true;
        }



        #endregion
        #endregion
    }
}
