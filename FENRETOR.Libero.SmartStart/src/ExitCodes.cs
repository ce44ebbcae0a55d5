namespace FENRETOR.Libero.SmartStart
{
    /// <summary>
    /// Exit codes that FormApplication sets; the numbers are those of ApplicationReturnCode.
    /// </summary>
    public enum ExitCodes
    {
        UnknownError = ApplicationReturnCode.UnknownError,
        ConfigProfileNotFound = ApplicationReturnCode.ConfigurationProfileNotFound,
        ConfigProfileIncompatible = ApplicationReturnCode.ConfigurationProfileIncompatible,
        ConfigProfileDecryptError = ApplicationReturnCode.ConfigurationProfileCorrupt,
        SettingsNotFound = ApplicationReturnCode.SmartstartSettingsFileNotFound,
        SettingsIncompatible = ApplicationReturnCode.SmartstartSettingsFileIncompatible,
        SettingsDecryptError = ApplicationReturnCode.SmartstartSettingsFileCorrupt,
        EditConfigDataCanceled = ApplicationReturnCode.ApplicationClosedWithoutConfiguration,
        DataReadError = ApplicationReturnCode.ConfigurationFailed_ReadError,
        DataWriteError = ApplicationReturnCode.ConfigurationFailed_WriteError,
        MoreThanOneDevice = ApplicationReturnCode.ConfigurationFailed_MoreThanOneDeviceConnected,
        DeviceNotFound = ApplicationReturnCode.ConfigurationFailed_DeviceNotLongerPresent,
        BatteryEnd = ApplicationReturnCode.ConfigurationFailed_BatteryEnded,
        PasswordIncorrect = ApplicationReturnCode.ConfigurationFailed_PasswordIncorrect,
        UnsupportedFirmware = ApplicationReturnCode.ConfigurationFailed_UnsupportedFirmware,
        UnspportedDevice = ApplicationReturnCode.ConfigurationFailed_UnsupportedDevice
    }
}
