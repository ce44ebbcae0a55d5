// Stand-in for the vendor's machine licence client: written from this project's callers; it always refuses.
using System;
using System.Collections.Generic;

namespace Desaware.MachineLicense20
{
    /// <summary>Result of a licence verification; only Valid (0) means licensed.</summary>
    public enum ValidationStatus
    {
        Valid = 0,
        NoLicenseFile = 1,
        InvalidLicense = 2
    }

    /// <summary>Result of a licence installation; only Success (0) installs.</summary>
    public enum InstallErrorResults
    {
        Success = 0,
        InvalidInstallationCode = 1
    }

    public enum InstallationModes
    {
        Online = 0,
        RequestFile = 1
    }

    /// <summary>An extra value a licence can be bound to.</summary>
    public interface ISystemIdentifier2
    {
    }

    /// <summary>A process that decides whether a licence's bound system matches this one.</summary>
    public interface ISystemMatch
    {
    }

    public static class SystemMatch
    {
        private static readonly Dictionary<string, ISystemMatch> s_processes = new Dictionary<string, ISystemMatch>();

        public static void RegisterMatchProcess(string name, ISystemMatch matchProcess)
        {
            lock (s_processes)
                s_processes[name] = matchProcess;
        }
    }

    /// <summary>
    /// Licence of one application on this machine. This stand-in knows no signing key, so no licence
    /// file and no installation code ever verifies; it never contacts a licence server and writes no file.
    /// </summary>
    public class ClientLicense
    {
        private readonly string _applicationName;
        private readonly string[] _licenseServers = new string[1];

        public ClientLicense(string applicationName)
        {
            this._applicationName = applicationName;
        }

        public string ApplicationName
        {
            get { return this._applicationName; }
        }

        public string LicenseFilePath { get; set; }

        public bool ExcludeDefaultSystemIdentifiers { get; set; }

        public ISystemIdentifier2[] AdditionalSystemIdentifiers { get; set; }

        public string[] LicenseServers
        {
            get { return this._licenseServers; }
        }

        /// <summary>Serial of the installed licence; empty while none is installed.</summary>
        public string InstallationSerial
        {
            get { return String.Empty; }
        }

        public ValidationStatus VerifyLicense(bool checkServer)
        {
            if (String.IsNullOrEmpty(this.LicenseFilePath) || !System.IO.File.Exists(this.LicenseFilePath))
                return ValidationStatus.NoLicenseFile;
            return ValidationStatus.InvalidLicense;
        }

        public bool VerifyInstallationCode(string installationCode)
        {
            return false;
        }

        public InstallErrorResults InstallLicense(string installationCode, InstallationModes mode)
        {
            return InstallErrorResults.InvalidInstallationCode;
        }
    }
}
