namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Logger types (as reported in the information block) and firmware versions that the
    /// feature checks compare against.
    /// </summary>
    public static class LiberoDeviceInformation
    {
        public const int DeviceTypeLiberoL3Single = FENRETOR.LiberoCx.DataStruct.Global.LOGGER_TYPE_CS;           // 0xDF0D
        public const int DeviceTypeLiberoL3SinglePlainText = FENRETOR.LiberoCx.DataStruct.Global.LOGGER_TYPE_CB;  // 0xDF0E
        public const int DeviceTypeLiberoL3Indicator = FENRETOR.LiberoCx.DataStruct.Global.LOGGER_TYPE_CI;        // 0xDF0F
        public const int DeviceTypeLiberoL3SingleDisplay = FENRETOR.LiberoCx.DataStruct.Global.LOGGER_TYPE_CD;    // 0xDF10
        public const int DeviceTypeLiberoL3Threaded = FENRETOR.LiberoCx.DataStruct.Global.LOGGER_TYPE_CE;         // 0xDF11
        public const int DeviceTypeLiberoL3ThreadedStainless = FENRETOR.LiberoCx.DataStruct.Global.LOGGER_TYPE_CL; // 0xDF12
        public const int DeviceTypeLiberoL3Standard = FENRETOR.LiberoCx.DataStruct.Global.LOGGER_TYPE_CH;         // 0xDF13
        public const int DeviceTypeLiberoL3Wx = 0xDF71;

        public const double FirmwareVersion_431 = 4.31;
        public const double FirmwareVersion_500 = 5.00;
        public const double FirmwareVersion_514 = 5.14;
        public const double FirmwareVersion_600 = 6.00;
        public const double FirmwareVersion_611 = 6.11;
        public const double FirmwareVersion_700 = 7.00;
        public const double FirmwareVersion_813 = 8.13;
        public const double FirmwareVersion_1000 = 10.00;
    }

    public enum Constants
    {
        /// <summary>
        /// Bytes of an encoded (SHA-1) password
        /// </summary>
        PasswordLength = 20
    }

    /// <summary>
    /// Texts of the data set
    /// </summary>
    public static class ResourceDataset
    {
        public static string NewItem { get { return "Item"; } }
    }
}
