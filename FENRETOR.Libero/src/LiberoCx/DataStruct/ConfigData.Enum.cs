using System;

namespace FENRETOR.LiberoCx.DataStruct
{
    public static partial class ConfigData
    {

        public enum eCFG_AUTORUN_MODE_t
        {
            eAUTORUN_MODE_DISABLED = 0,// No autorun file is added (in order to avoid wrong blocking of partnumber set up in next connect).
            eAUTORUN_MODE_ENABLED = 1,// Enables autorun with content specified in CFG_AUTORUN_INF.
        }
        public enum eCFG_BLE_MODE_t
        {
            eBLE_MODE_OFF = 0,
            eBLE_MODE_ON = 1,
            eBLE_MODE_KEY = 2,
            eBLE_MODE_DISABLED = 3,
        }
        public enum eCFG_CALIBRATION_MODE_t
        {
            eCALIBRATION_MODE_DISABLED = 0,// Calibration mode is not available.
            eCALIBRATION_MODE_ENABLED = 1,// User has access to calibration mode.
        }
        public enum eCFG_DATE_FORMAT_t
        {
            eDATE_FORMAT_POINT = 0,// Format: DD.MM.YYYY
            eDATE_FORMAT_SLASH_DAY_FIRST = 1,// Format: DD/MM/YYYY
            eDATE_FORMAT_HYPHEN = 2,// Format: YYYY-MM-DD
            eDATE_FORMAT_SLASH_MONTH_FIRST = 3,// Format: MM/DD/YYYY
            eDATE_FORMAT_SLASH_MMMDDYYYY = 4,// Format: MMM/DD/YYYY
            eDATE_FORMAT_POINT_DDMMMYYYY = 5,// Format: DD.MMM.YYYY
        }
        public enum eCFG_DECIMAL_SEPARATOR_t
        {
            eDECIMAL_SEPARATOR_POINT = 0,// '.' used as separator for decimal numbers.
            eDECIMAL_SEPARATOR_COMA = 1,// ',' used as separator for decimal numbers.
        }
        public enum eCFG_DISPLAY_PROFILE_MODE_t
        {
            eDISPLAY_PROFILE_MODE_DISABLED = 0,// 'PROG' button has no function on display.
            eDISPLAY_PROFILE_MODE_ENABLED = 1,// Temporary accept a start delay by simple pressing button 'PROG' at display.
        }
        public enum eCFG_DISPLAY_START_MODE_t
        {
            eDISPLAY_START_MODE_START = 0,// Display shows 'Start time'.
            eDISPLAY_START_MODE_PROFILE = 1,// Display shows profile.
            eDISPLAY_START_MODE_CONFIG = 2,// Display shows configuration data. 
        }
        public enum eCFG_DST_ACTIVE_t
        {
            eDST_ACTIVE_NO = 0,// Daylight saving time is not supported.
            eDST_ACTIVE_YES = 1,// Libero C is started summer time during daylight saving time.
        }
        /// <summary>
        /// Below configuration version 4, these values are read from the stop-mode word.
        /// </summary>
        public enum eCFG_KEY_MODE_t
        {
            eKEY_MODE_FULL = 0,// Activation (long press) and deactivation (long press) by user.
            eKEY_MODE_NONE = 1,// No stop by sensor button possible.
        }
        /// <summary>
        /// Stored only from configuration version 4. Older blocks leave this word unread, so the
        /// value stays 0.
        /// </summary>
        public enum eCFG_LOG_MODE_t
        {
            eLOG_MODE_START_STOP = 0,// Normal start and stop mode (logging stops when memory is full)
            eLOG_MODE_LOOP = 1,// Loop mode (logging loops when memory is full, without stopping)
        }
        public enum eCFG_START_MODE_t
        {
            eSTART_MODE_KEY = 0,// Activation (press key) by user.
            eSTART_MODE_AUTO = 1,// Activation (press key) by user and start after start delay.
            eSTART_MODE_KEY_PRELOGGING = 2,// Activation (press key) by user and start after start delay. Start Mode = KEY_GO_A, PreLogging possible. Measurement starts after 5min
            eSTART_MODE_AUTO_PRELOGGING = 3,// Activation (press key) by user and start after start delay. Start Mode = KEY_GO_AD, PreLogging possible, measurement starts after <start delay> - 5 minutes
            eSTART_MODE_KEY_KEY = 4,// Activation (press key) by user and start after start delay. Start Mode = KEY_GO_AND_KEY_GO, delay can be released by pressing key again.
            eSTART_MODE_AUTO_KEY = 5,// Activation (press key) by user and start after start delay. Start Mode =KEY_GO_AD_KEY_GO, delay can be released by pressing key again, PreLogging possible.
            eSTART_MODE_KEY_PRELOGGING_KEY = 6,// Activation (press key) by user and start after start delay. Start Mode = KEY_GO_A_KEY_GO, PreLogging possible, delay can be reseased by pressing key again.
            eSTART_MODE_AUTO_PRELOGGING_KEY = 7,// Activation (press key) by user and start after start delay. Start Mode = KEY_GO_AD_KEY_GO, delay can be released by pressing key again, PreLogging possible.
            eSTART_MODE_KEY_H1_BELOW = 8,// Activation (press key) by user and start, if H1 is reached.
            eSTART_MODE_AUTO_H1_BELOW = 9,// Activation (press key) by user and start after start delay, but not before H1-zone is reached.
            eSTART_MODE_KEY_PRELOGGING_H1_BELOW = 10,// Activation (press key) by user and start (if H1 is reached for the first time). Start Mode = KEY_GO_A, PreLogging possible (Doesn't H1 differenciation at first H1 crossing)
            eSTART_MODE_AUTO_PRELOGGING_H1_BELOW = 11,// Activation (press key) by user and start after start delay, but not before H1-zone is reached. Start Mode = KEY_GO_AD, PreLogging possible,(Doesn't differenciation at first H1 crossing. Correct start is done at next START_DELAY X H2 crossing)
        }
        /// <summary>
        /// From configuration version 4 this has its own meaning. Below it, the same word is
        /// interpreted as eCFG_KEY_MODE_t.
        /// </summary>
        public enum eCFG_STOP_MODE_t
        {
            eSTOP_MODE_KEY = 0,// Stop only with key at Libero C and LBR 30 PDF-Report
            eSTOP_MODE_USB = 1,// Stop via USB only and LBR 30 PDF-Report
            eSTOP_MODE_KEY_OR_USB = 2,// Stop via Key or USB and LBR 30 PDF-Report
            eSTOP_MODE_2KEYS_AND_USB = 3,// Stop only with 2 Key inside 2 seconds and USB. No LBR 30 PDF-Report creation
            eSTOP_MODE_NONE = 4,// Stop mode not available (Logger can not be stopped by user)
        }
        public enum eCFG_STORAGE_MODE_t
        {
            eSTORAGE_MODE_CDROM = 0,// Liberoc registers as CDROM at PC.
            eSTORAGE_MODE_MSD = 1,// Liberoc registers as mass storage volume at PC.
        }
        public enum eCFG_TEMPERATURE_UINT_t
        {
            eTEMPERATURE_UNIT_DEGREE_CELSIUS = 0,// Unit for temperature values is [Deg C].
            eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT = 1,// Unit for temperature values is [DegF].
        }
        public enum eCFG_TIME_FORMAT_t
        {
            eTIME_FORMAT_24_H = 0,// 24 hour format is used.
            eTIME_FORMAT_12_H = 1,// 12 hour format is used.
        }
        public enum eCFG_ZONE_COUPLED_t
        {
            eZONE_COUPLED_NO = 0,// Zones are not coupled (zones independ from each other).
            eZONE_COUPLED_YES = 1,// Zones are coupled (EXtended range from H1 to L1 or from L1 to H1).
        }
        public enum eCFG_ZONE_MODE_t
        {
            eZONE_MODE_SINGLE = 0,// Single zone violation.
            eZONE_MODE_CUMULATIV = 1,// Zone violations are counted till all allowed time is reached. Than LBR activated.
        }
        /// <summary>
        /// Status applies per zone, in both the temperature and the humidity zone arrays.
        /// </summary>
        public enum eCFG_ZONE_STATUS_t
        {
            eZONE_STATUS_DISABLED = 0,// Zone is off (no measuring).
            eZONE_STATUS_ENABLED = 1,// Zone is on (measuring).
        }
        public enum eCFG_ZOOM_MODE_t
        {
            eZOOM_MODE_AUTOMATIC = 0,// Automatic zoom out for e.g. profile where min and max value only needed (after each H1 zone crossing).
            eZOOM_MODE_PRESELECTED = 1,// Preselected range was defined by customer (at first H1 zone crossing).
        }
    }
}
