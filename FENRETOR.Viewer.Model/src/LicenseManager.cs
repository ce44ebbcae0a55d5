/*
 * Decides at startup whether the viewer may run, and under which of six license kinds: the three
 * plain kinds and their domain-bound variants. EnsureLicensed is the entry point. It first
 * verifies installed license files in a fixed priority order. If none verifies, it tries an
 * installation code saved in the activation file. If that fails too, it asks the user for a key
 * through a dialog. CheckLicense turns an online activation, or the manual assistant form, into
 * Activated, Trial or Denied. Trial length comes from a per-product date file that holds a file
 * time. License files, state files and date files all live under one folder shared by all users of
 * the machine.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Desaware.MachineLicense20;
using FENRETOR.Viewer.Common;

internal static class LicenseManager
{
    /// <summary>
    /// Fresh ClientLicense instances built for verification or installation put this into slot 0 of
    /// LicenseServers; the cached static instances do not.
    /// </summary>
    private const String LicenseServerAddress = @"https://licenseserver.example/";

    /// <summary>
    /// The folder is CommonApplicationData, then CompanyName, then ProductName, and it ends with a
    /// separator so file names can be appended directly. It must stay declared above the license
    /// fields, because their initializers call _instanciateClientLicense, which reads it, and
    /// static fields initialize in textual order.
    /// </summary>
    private static readonly string s_LicenseBasePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + Application.CompanyName + Path.DirectorySeparatorChar + Application.ProductName + Path.DirectorySeparatorChar;

    /// <summary>
    /// Holds a pending installation code as plain text. ClearActivationFile empties this file but
    /// does not delete it, and EnsureLicensed treats an empty file as no code.
    /// </summary>
    internal static readonly string ActivationFilePath = s_LicenseBasePath + @"NotActivated.dat";

    /// <summary>
    /// State files receive the first 23 characters of an installation code in EnsureLicensed. The
    /// domain variants share these paths with their plain kinds (see GetStatePath).
    /// </summary>
    private static readonly string s_mainLicenseFilePath = s_LicenseBasePath + @"Main\eng.Ve.dat";
    private static readonly string s_grayLicenseFilePath = s_LicenseBasePath + @"Gray\eng.Ve.dat";
    private static readonly string s_displayOnlyLicenseFilePath = s_LicenseBasePath + @"DisplayOnly\disp.Ve.dat";

    /// <summary>
    /// One cached instance per kind, returned by GetLicense and used by DeleteLicenseFiles and
    /// TryVerifyInstallationCode. Their file paths match those of the fresh instances in
    /// TryVerifyLicenses, because both are built by _instanciateClientLicense.
    /// </summary>
    private static readonly ClientLicense s_clientLicenseMain = _instanciateClientLicense(ErrorKind.Engineering);
    private static readonly ClientLicense s_clientLicenseGray = _instanciateClientLicense(ErrorKind.Operational);
    private static readonly ClientLicense s_clientLicenseDisplayOnlyGray = _instanciateClientLicense(ErrorKind.DisplayOnly);
    private static readonly ClientLicense s_clientLicenseDomainEngineering = _instanciateClientLicense(ErrorKind.DomainEngineering);
    private static readonly ClientLicense s_clientLicenseDomainOperational = _instanciateClientLicense(ErrorKind.DomainOperational);
    private static readonly ClientLicense s_clientLicenseDomainDisplayOnly = _instanciateClientLicense(ErrorKind.DomainDisplayOnly);

    /// <summary>
    /// Runs after all field initializers. It registers a DomainSystemMatch under each of the three
    /// application names that _instanciateClientLicense gives the domain kinds.
    /// </summary>
    static LicenseManager()
    {
        SystemMatch.RegisterMatchProcess(@"DomainSystemMatchEngineeringKey", new DomainMatch.DomainSystemMatch());
        SystemMatch.RegisterMatchProcess(@"DomainSystemMatchOperationalKey", new DomainMatch.DomainSystemMatch());
        SystemMatch.RegisterMatchProcess(@"DomainSystemMatchGray", new DomainMatch.DomainSystemMatch());
    }

    /// <summary>
    /// Gets the count of remaining days of test mode.
    /// </summary>
    /// <param name="principalProduct">The product to get the count for.</param>
    /// <returns>The count of remaining days.</returns>
    internal static Int32 GetRemainingDays(ErrorKind principalProduct)
    {
        // Display-only kinds have no trial date file, and GetLicenseFilePath would throw for them,
        // so they never get trial days.
        if (principalProduct == ErrorKind.DisplayOnly || principalProduct == ErrorKind.DomainDisplayOnly)
            return 0;

        // Reads the date file, not the license file: base folder plus NotActivated.datMain or
        // NotActivated.datGray.
        String _date = GetLicenseFilePath(principalProduct);

        if (System.IO.File.Exists(_date))
        {
            try
            {
                Int64 _dateValue = 0;

                // If the file is missing, its content is not a number (for example the marker text
                // "Gray"), or reading fails, the result is 0 days.
                if (long.TryParse(System.IO.File.ReadAllText(_date), out _dateValue))
                {
                    DateTime dateTime = DateTime.FromFileTimeUtc(_dateValue);

                    // Example: a file time from 10 days ago gives span.Days = 10 and returns 20.
                    // Exactly 30 days returns 0, the same as any count above 30.
                    TimeSpan span = new TimeSpan(DateTime.Now.Ticks - dateTime.Ticks);

                    if (span.Days < 0) // Something is very wrong here
                        return 0;
                    else if (span.Days > 30)   // The 30 test days are over
                        return 0;
                    else
                        return 30 - span.Days;  // Return the days left for test mode
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns Activated, Trial or Denied for the given code. It first starts the trial clock if
    /// the date file still holds the marker, then runs online activation or the assistant form,
    /// then maps the outcome. The Denied initial value is returned if the assistant is cancelled
    /// with no days left.
    /// </summary>
    internal static LicenseCheckResult CheckLicense(String installationCode, Boolean onlineActivation, ErrorKind principalProduct)
    {
        if (principalProduct != ErrorKind.DisplayOnly && principalProduct != ErrorKind.DomainDisplayOnly)
        {
            // The trial clock starts when the date file contains exactly "Gray": the marker is
            // replaced by the current UTC file time, which GetRemainingDays later parses. A write
            // failure is only logged, and the check goes on.
            if (System.IO.File.Exists(GetLicenseFilePath(principalProduct)))
            {
                if (System.IO.File.ReadAllText(GetLicenseFilePath(principalProduct)) == "Gray")
                    try
                    {
                        System.IO.File.WriteAllText(GetLicenseFilePath(principalProduct), DateTime.Now.ToFileTimeUtc().ToString(CultureInfo.InvariantCulture));
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.LogInternalError("problem in LMan", ex);
                    }
            }
        }

        LicenseCheckResult result = LicenseCheckResult.Denied;
        Boolean activationAttempted = false;
        ActivationOutcome activationOutcome = ActivationOutcome.Failed;
        Boolean showAssistant = false;

        // With online activation, only ServerUnreachable falls back to the assistant form.
        // Succeeded or Failed go straight to the mapping below. Offline always shows the form.
        if (onlineActivation)
        {
            activationOutcome = ActivateLicense(installationCode, principalProduct);
            activationAttempted = true;
            if (activationOutcome == ActivationOutcome.ServerUnreachable)
                showAssistant = true;
        }
        else
            showAssistant = true;

        // The form is modal. On OK its ActivationState replaces the online outcome. On any other
        // result the trial decision is made here, and it can be overwritten below if an online
        // attempt already ran.
        if (showAssistant)
        {
            ActivationForm LicenseAssistant = new ActivationForm(installationCode, principalProduct);
            DialogResult AssitantDialogResult = LicenseAssistant.ShowDialog();

            if (AssitantDialogResult == DialogResult.OK)
            {
                activationOutcome = LicenseAssistant.ActivationState;
                activationAttempted = true;
            }
            else if (GetRemainingDays(principalProduct) < 1) // if there are no days left, shut the app down, otherwise show the test mode.
                result = LicenseCheckResult.Denied;
            else
                result = LicenseCheckResult.Trial;
        }

        // Example: online activation gets ServerUnreachable, the form is cancelled, and 12 days
        // are left. The form branch sets Trial, and this switch sets Trial again, because
        // activationAttempted is still true from the online call.
        if (activationAttempted)
        {
            switch (activationOutcome)
            {
                case ActivationOutcome.Succeeded:
                    result = LicenseCheckResult.Activated;
                    break;
                case ActivationOutcome.ServerUnreachable:
                    if (GetRemainingDays(principalProduct) < 1) // if there are no days left, shut the app down, otherwise show the test mode.
                        result = LicenseCheckResult.Denied;
                    else
                        result = LicenseCheckResult.Trial;
                    break;
                case ActivationOutcome.Failed:
                    result = LicenseCheckResult.Denied;
                    break;
                default:
                    // Any ActivationOutcome value not listed above throws instead of returning a
                    // result.
                    throw new InvalidOperationException(); // until we handle a new license state
            }
        }

        return result;
    }

    #region System Identifyers

    /// <summary>
    /// Maps a kind to its trial date file. Each domain variant shares the file of its plain kind.
    /// The display-only kinds throw, so callers check for them first, as GetRemainingDays and
    /// CheckLicense do.
    /// </summary>
    internal static String GetLicenseFilePath(ErrorKind productIdentifier)
    {
        String LicenseFilePath = String.Empty;
        switch (productIdentifier)
        {
            case ErrorKind.Engineering:
            case ErrorKind.DomainEngineering:
                LicenseFilePath = @"NotActivated.datMain";
                break;
            case ErrorKind.Operational:
            case ErrorKind.DomainOperational:
                LicenseFilePath = @"NotActivated.datGray";
                break;
            default:
                throw new InvalidOperationException();
        }
        return s_LicenseBasePath + LicenseFilePath;
    }

    /// <summary>
    /// Gets the license for the specified product.
    /// </summary>
    /// <param name="principalProduct">The product for which we need the license.</param>
    /// <returns>The license for the product.</returns>
    internal static ClientLicense GetLicense(ErrorKind principalProduct)
    {
        ClientLicense licenseToReturn;
        // Returns the cached static instance, so every caller for a given kind works on the same
        // object.
        switch (principalProduct)
        {
            case ErrorKind.Engineering:
                licenseToReturn = s_clientLicenseMain;
                break;
            case ErrorKind.Operational:
                licenseToReturn = s_clientLicenseGray;
                break;
            case ErrorKind.DisplayOnly:
                licenseToReturn = s_clientLicenseDisplayOnlyGray;
                break;
            case ErrorKind.DomainEngineering:
                licenseToReturn = s_clientLicenseDomainEngineering;
                break;
            case ErrorKind.DomainOperational:
                licenseToReturn = s_clientLicenseDomainOperational;
                break;
            case ErrorKind.DomainDisplayOnly:
                licenseToReturn = s_clientLicenseDomainDisplayOnly;
                break;
            default:
                throw new InvalidOperationException();
        }
        return licenseToReturn;
    }

    /// <summary>
    /// Builds a ClientLicense for a kind. Its license file sits in the base folder, named after the
    /// application name with a .dat extension. Any value outside the six kinds throws.
    /// </summary>
    private static ClientLicense _instanciateClientLicense(ErrorKind productIdentifier)
    {
        bool excludeDefaultSystemIdentifiers = false;
        ClientLicense license;
        switch (productIdentifier)
        {
            case ErrorKind.Engineering:
                license = new ClientLicense(@"Fenretor Libero Operational Viewer");
                break;
            case ErrorKind.Operational:
                license = new ClientLicense(@"Fenretor Libero Operational Viewer (Gray)");
                break;
            case ErrorKind.DisplayOnly:
                license = new ClientLicense(@"XH2MDX");
                break;
            case ErrorKind.DomainEngineering:
                excludeDefaultSystemIdentifiers = true;
                license = new ClientLicense(@"DomainSystemMatchEngineeringKey");
                break;
            case ErrorKind.DomainOperational:
                excludeDefaultSystemIdentifiers = true;
                license = new ClientLicense(@"DomainSystemMatchOperationalKey");
                break;
            case ErrorKind.DomainDisplayOnly:
                excludeDefaultSystemIdentifiers = true;
                license = new ClientLicense(@"DomainSystemMatchGray");
                break;
            default:
                {
                    throw new InvalidOperationException();
                }
        }
        license.LicenseFilePath = s_LicenseBasePath + license.ApplicationName + @".dat";

        // Only the domain kinds replace the default machine identifiers with a single
        // DomainIdentifier. The other kinds keep the library's defaults.
        if (excludeDefaultSystemIdentifiers)
        {
            license.ExcludeDefaultSystemIdentifiers = excludeDefaultSystemIdentifiers;
            license.AdditionalSystemIdentifiers = new ISystemIdentifier2[] { new DomainIdentifier() };
        }

        return license;
    }

    #endregion

    #region Deinstallation

    /// <summary>
    /// Deletes the license file of each of the six cached instances. A failed delete is logged and
    /// the remaining files are still tried.
    /// </summary>
    internal static void DeleteLicenseFiles()
    {
        // Main
        if (!String.IsNullOrEmpty(s_clientLicenseMain.LicenseFilePath) && System.IO.File.Exists(s_clientLicenseMain.LicenseFilePath))
        {
            try
            {
                System.IO.File.Delete(s_clientLicenseMain.LicenseFilePath);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError(ex.Message);
            }
        }
        // Gray
        if (!String.IsNullOrEmpty(s_clientLicenseGray.LicenseFilePath) && System.IO.File.Exists(s_clientLicenseGray.LicenseFilePath))
        {
            try
            {
                System.IO.File.Delete(s_clientLicenseGray.LicenseFilePath);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError(ex.Message);
            }
        }
        // DisplayOnly
        if (!String.IsNullOrEmpty(s_clientLicenseDisplayOnlyGray.LicenseFilePath) && System.IO.File.Exists(s_clientLicenseDisplayOnlyGray.LicenseFilePath))
        {
            try
            {
                System.IO.File.Delete(s_clientLicenseDisplayOnlyGray.LicenseFilePath);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError(ex.Message);
            }
        }
        // DomainEngineering
        if (!String.IsNullOrEmpty(s_clientLicenseDomainEngineering.LicenseFilePath) && System.IO.File.Exists(s_clientLicenseDomainEngineering.LicenseFilePath))
        {
            try
            {
                System.IO.File.Delete(s_clientLicenseDomainEngineering.LicenseFilePath);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError(ex.Message);
            }
        }
        // DomainOperational
        if (!String.IsNullOrEmpty(s_clientLicenseDomainOperational.LicenseFilePath) && System.IO.File.Exists(s_clientLicenseDomainOperational.LicenseFilePath))
        {
            try
            {
                System.IO.File.Delete(s_clientLicenseDomainOperational.LicenseFilePath);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError(ex.Message);
            }
        }
        // DomainDisplayOnly
        if (!String.IsNullOrEmpty(s_clientLicenseDomainDisplayOnly.LicenseFilePath) && System.IO.File.Exists(s_clientLicenseDomainDisplayOnly.LicenseFilePath))
        {
            try
            {
                System.IO.File.Delete(s_clientLicenseDomainDisplayOnly.LicenseFilePath);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError(ex.Message);
            }
        }
    }

    /// <summary>
    /// Deletes the license file of the specified product.
    /// </summary>
    /// <param name="principalProduct">The product whose license file is deleted.</param>
    private static void DeleteLicenseFile(ErrorKind principalProduct)
    {
        ClientLicense license = GetLicense(principalProduct);
        if (!String.IsNullOrEmpty(license.LicenseFilePath) && System.IO.File.Exists(license.LicenseFilePath))
        {
            try
            {
                System.IO.File.Delete(license.LicenseFilePath);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError(ex.Message);
            }
        }
    }

    /// <summary>
    /// Deletes the license files of all products but the specified one.
    /// </summary>
    /// <param name="keptProduct">The product whose license file is kept.</param>
    private static void DeleteOtherLicenseFiles(ErrorKind keptProduct)
    {
        // All six kinds are listed here, so each license file except the kept product's is
        // removed.
        ErrorKind[] products = new ErrorKind[]
        {
            ErrorKind.Engineering,
            ErrorKind.Operational,
            ErrorKind.DisplayOnly,
            ErrorKind.DomainEngineering,
            ErrorKind.DomainOperational,
            ErrorKind.DomainDisplayOnly
        };

        foreach (ErrorKind product in products)
        {
            if (product != keptProduct)
                DeleteLicenseFile(product);
        }
    }

    #endregion

    /// <summary>
    /// Empties the file rather than deleting it. If the file does not exist, nothing is created,
    /// and a write failure is only logged.
    /// </summary>
    internal static void ClearActivationFile()
    {
        if (File.Exists(ActivationFilePath))
        {
            try
            {
                File.WriteAllText(ActivationFilePath, String.Empty);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogInternalError(ResourceApplication.InternalErrorCouldNotEraseTestDate, ex);
            }
        }
    }

    /// <summary>
    /// Activates the license online.
    /// </summary>
    /// <param name="installationCode">The installation code.</param>
    /// <param name="principalProduct">The product to activate.</param>
    /// <returns>The outcome of the activation.</returns>
    internal static ActivationOutcome ActivateLicense(String installationCode, ErrorKind principalProduct)
    {
        // Starts as Failed, so the invalid-or-blocked cases below, which set no value, also return
        // Failed.
        ActivationOutcome result = ActivationOutcome.Failed;
        ActivationProgressDialog progressDialog = new ActivationProgressDialog(installationCode, principalProduct);
        // The modal progress dialog performs the installation and exposes the library's result
        // code as InstallResult.
        progressDialog.ShowDialog();

        switch (progressDialog.InstallResult)
        {
            // A result code of 0 clears the pending code and reports success.
            case (InstallErrorResults)0:
                ClearActivationFile();
                MessageBox.Show(ResourceApplication.ActivationSuccesful, ResourceApplication.ActivationAssistantDialogCaption);
                result = ActivationOutcome.Succeeded;
                break;
            // A result code of 4 is the one value CheckLicense treats as a reason to fall back to
            // the assistant or trial. The activation file is left intact here.
            case (InstallErrorResults)4:
                result = ActivationOutcome.ServerUnreachable;
                MessageBox.Show(ResourceApplication.ActivationCouldNotReachServer, ResourceApplication.ActivationAssistantDialogCaption);
                break;
            // These result codes all show the invalid-or-blocked message and clear the pending
            // code.
            case (InstallErrorResults)1:
            case (InstallErrorResults)6:
            case (InstallErrorResults)100:
            case (InstallErrorResults)101:
            case (InstallErrorResults)102:
            case (InstallErrorResults)106:
            case (InstallErrorResults)109:
                MessageBox.Show(ResourceApplication.ActivationKeyInvalidOrBlocked, ResourceApplication.ActivationAssistantDialogCaption);
                ClearActivationFile();
                break;
            // Any other result code shows a generic error message and also clears the pending
            // code.
            default:
                MessageBox.Show(ResourceApplication.ActivationError, ResourceApplication.ActivationAssistantDialogCaption);
                ClearActivationFile();
                result = ActivationOutcome.Failed;
                break;
        }

        return result;
    }

    /// <summary>
    /// Maps a kind to its state file, with each domain variant sharing the file of its plain kind.
    /// Unlike GetLicenseFilePath, it also handles the display-only kinds.
    /// </summary>
    internal static String GetStatePath(ErrorKind productIdentifier)
    {
        String filePath = String.Empty;
        switch (productIdentifier)
        {
            case ErrorKind.Engineering:
            case ErrorKind.DomainEngineering:
                filePath = s_mainLicenseFilePath;
                break;
            case ErrorKind.Operational:
            case ErrorKind.DomainOperational:
                filePath = s_grayLicenseFilePath;
                break;
            case ErrorKind.DisplayOnly:
            case ErrorKind.DomainDisplayOnly:
                filePath = s_displayOnlyLicenseFilePath;
                break;
            default:
                throw new InvalidOperationException();
        }
        return filePath;
    }

    /// <summary>
    /// Verifies the installed licenses and keeps only the first valid one.
    /// </summary>
    /// <param name="principalProduct">The product of the valid license.</param>
    /// <returns>True if a valid license was found, else false.</returns>
    internal static Boolean TryVerifyLicenses(out ErrorKind principalProduct)
    {
        // Fresh instances are verified here, each with the license server set, while the cached
        // instances are left as they are.
        ClientLicense mainLicense = _instanciateClientLicense(ErrorKind.Engineering);
        mainLicense.LicenseServers[0] = LicenseServerAddress;
        ClientLicense grayLicense = _instanciateClientLicense(ErrorKind.Operational);
        grayLicense.LicenseServers[0] = LicenseServerAddress;
        ClientLicense displayOnlyLicense = _instanciateClientLicense(ErrorKind.DisplayOnly);
        displayOnlyLicense.LicenseServers[0] = LicenseServerAddress;
        ClientLicense domainEngineeringLicense = _instanciateClientLicense(ErrorKind.DomainEngineering);
        domainEngineeringLicense.LicenseServers[0] = LicenseServerAddress;
        ClientLicense domainOperationalLicense = _instanciateClientLicense(ErrorKind.DomainOperational);
        domainOperationalLicense.LicenseServers[0] = LicenseServerAddress;
        ClientLicense domainDisplayOnlyLicense = _instanciateClientLicense(ErrorKind.DomainDisplayOnly);
        domainDisplayOnlyLicense.LicenseServers[0] = LicenseServerAddress;

        // This default is what the out value holds when the method returns false.
        principalProduct = ErrorKind.Engineering;

        // Priority order: DisplayOnly, DomainDisplayOnly, Operational, DomainOperational,
        // Engineering, DomainEngineering. Each kind that fails before the first success has its
        // license file deleted by VerifyLicense, so only one license file can remain.
        if (VerifyLicense(displayOnlyLicense, ErrorKind.DisplayOnly))
        {
            principalProduct = ErrorKind.DisplayOnly;
            return true;
        }
        if (VerifyLicense(domainDisplayOnlyLicense, ErrorKind.DomainDisplayOnly))
        {
            principalProduct = ErrorKind.DomainDisplayOnly;
            return true;
        }
        if (VerifyLicense(grayLicense, ErrorKind.Operational))
        {
            principalProduct = ErrorKind.Operational;
            return true;
        }
        if (VerifyLicense(domainOperationalLicense, ErrorKind.DomainOperational))
        {
            principalProduct = ErrorKind.DomainOperational;
            return true;
        }
        if (VerifyLicense(mainLicense, ErrorKind.Engineering))
        {
            principalProduct = ErrorKind.Engineering;
            return true;
        }
        if (VerifyLicense(domainEngineeringLicense, ErrorKind.DomainEngineering))
        {
            principalProduct = ErrorKind.DomainEngineering;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Verifies a license; keeps its file and removes the others when valid, removes its file otherwise.
    /// </summary>
    /// <param name="license">The license to verify.</param>
    /// <param name="principalProduct">The product of the license.</param>
    /// <returns>True if the license is valid, else false.</returns>
    private static Boolean VerifyLicense(ClientLicense license, ErrorKind principalProduct)
    {
        // A status of 0 counts as valid. The cached instance for the same kind is also verified,
        // then every other kind's license file is deleted and the pending code is cleared.
        if (license.VerifyLicense(false) == (ValidationStatus)0)
        {
            GetLicense(principalProduct).VerifyLicense(false);
            DeleteOtherLicenseFiles(principalProduct);
            ClearActivationFile();
            return true;
        }
        // A license that does not verify loses its file, whatever the reason for the failure.
        DeleteLicenseFile(principalProduct);
        return false;
    }

    /// <summary>
    /// Determines the product an installation code belongs to.
    /// </summary>
    /// <param name="installationCode">The installation code.</param>
    /// <param name="principalProduct">The product of the installation code.</param>
    /// <returns>True if the installation code is usable, else false.</returns>
    internal static Boolean TryVerifyInstallationCode(String installationCode, out ErrorKind principalProduct)
    {
        // Stays Engineering whenever false is returned.
        principalProduct = ErrorKind.Engineering;

        // The plain kinds are checked first, in the order DisplayOnly, Operational, Engineering.
        // The domain kinds follow.
        if (s_clientLicenseDisplayOnlyGray.VerifyInstallationCode(installationCode))
        {
            principalProduct = ErrorKind.DisplayOnly;
            return true;
        }
        if (s_clientLicenseGray.VerifyInstallationCode(installationCode))
        {
            principalProduct = ErrorKind.Operational;
            return true;
        }
        if (s_clientLicenseMain.VerifyInstallationCode(installationCode))
        {
            principalProduct = ErrorKind.Engineering;
            return true;
        }
        // A code that matches a domain kind is usable only if the machine reports a non-empty
        // domain name. Otherwise an error is shown and false is returned at once, without trying
        // the remaining kinds.
        if (s_clientLicenseDomainDisplayOnly.VerifyInstallationCode(installationCode))
        {
            if (!String.IsNullOrEmpty(IPGlobalProperties.GetIPGlobalProperties().DomainName))
            {
                principalProduct = ErrorKind.DomainDisplayOnly;
                return true;
            }
            ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCantUseDomainKeyNotInDomain);
            return false;
        }
        if (s_clientLicenseDomainOperational.VerifyInstallationCode(installationCode))
        {
            if (!String.IsNullOrEmpty(IPGlobalProperties.GetIPGlobalProperties().DomainName))
            {
                principalProduct = ErrorKind.DomainOperational;
                return true;
            }
            ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCantUseDomainKeyNotInDomain);
            return false;
        }
        if (s_clientLicenseDomainEngineering.VerifyInstallationCode(installationCode))
        {
            if (!String.IsNullOrEmpty(IPGlobalProperties.GetIPGlobalProperties().DomainName))
            {
                principalProduct = ErrorKind.DomainEngineering;
                return true;
            }
            ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorCantUseDomainKeyNotInDomain);
            return false;
        }
        return false;
    }

    /// <summary>
    /// Removes every existing license file first, then copies the given file into the base folder
    /// under its own file name, overwriting any file with that name.
    /// </summary>
    internal static void ImportLicenseFile(String appDataPath)
    {
        DeleteLicenseFiles();
        String fullPathOfActivatedLicense = s_LicenseBasePath + Path.GetFileName(appDataPath);
        System.IO.File.Copy(appDataPath, fullPathOfActivatedLicense, true);
    }

    /// <summary>
    /// Uses a fresh instance with the license server set and points it at the caller's file path
    /// instead of the default one, before installing with the given code.
    /// </summary>
    internal static void InstallLicenseFile(String licenseFilePath, String installationCode, ErrorKind _principalProduct)
    {
        ClientLicense clientLicense = _instanciateClientLicense(_principalProduct);
        clientLicense.LicenseServers[0] = LicenseServerAddress;
        clientLicense.LicenseFilePath = licenseFilePath;
        clientLicense.InstallLicense(installationCode, (InstallationModes)1);
    }

    /// <summary>
    /// Shows the dialog to enter an installation key and checks the entered license.
    /// </summary>
    /// <param name="principalProduct">The product of the installed license.</param>
    /// <returns>The result for the startup.</returns>
    internal static StartupResult ShowActivationDialog(out ErrorKind principalProduct)
    {
        // Stays Engineering unless CheckLicense returns Activated or Trial.
        principalProduct = ErrorKind.Engineering;
        StartupResult result = StartupResult.Cancelled;
        InstallKeyDialog installDialog = new InstallKeyDialog();

        // Closing the key dialog without OK gives Invalid. An OK with no installation or an empty
        // code gives Cancelled.
        if (installDialog.ShowDialog() != DialogResult.OK)
            return StartupResult.Invalid;

        if (!installDialog.Installed || String.IsNullOrEmpty(installDialog.InstallCode))
            return StartupResult.Cancelled;

        // Existing license files are removed before the new code is checked, even if that check
        // ends in Denied.
        DeleteLicenseFiles();

        switch (CheckLicense(installDialog.InstallCode, installDialog.OnlineActivation, installDialog.InstallInfo))
        {
            case LicenseCheckResult.Activated:
                result = StartupResult.Valid;
                principalProduct = installDialog.InstallInfo;
                break;
            case LicenseCheckResult.Trial:
                result = StartupResult.TrialValid;
                principalProduct = installDialog.InstallInfo;
                break;
            case LicenseCheckResult.Denied:
                result = StartupResult.Cancelled;
                break;
            default:
                throw new InvalidOperationException();
        }
        return result;
    }

    #region Installationcode File

    /// <summary>
    /// Returns true once any of these steps yields a product: a verified installed license, then
    /// the saved installation code, then the key dialog. The out value stays Engineering when false
    /// is returned.
    /// </summary>
    internal static Boolean EnsureLicensed(out ErrorKind _productIdentifier)
    {
        _productIdentifier = ErrorKind.Engineering;
        ErrorKind verifiedProduct;
        if (TryVerifyLicenses(out verifiedProduct))
        {
            _productIdentifier = verifiedProduct;
            return true;
        }

        // This step runs only when no installed license verified.
        if (File.Exists(ActivationFilePath))
        {
            String installationCode = System.IO.File.ReadAllText(ActivationFilePath);
            if (!String.IsNullOrEmpty(installationCode))
            {
                ErrorKind installableProduct;
                if (TryVerifyInstallationCode(installationCode, out installableProduct))
                {
                    // The first 23 characters of the code go into the state file, whose folder is
                    // created if needed.
                    String targetLicensePath = GetStatePath(installableProduct);
                    Directory.CreateDirectory(Path.GetDirectoryName(targetLicensePath));
                    File.WriteAllText(targetLicensePath, installationCode.Remove(23));
                    // Offline mode is passed, so CheckLicense always shows the assistant form
                    // here. Denied returns false at once, without falling through to the key
                    // dialog.
                    switch (CheckLicense(installationCode, false, installableProduct))
                    {
                        case LicenseCheckResult.Activated:
                        case LicenseCheckResult.Trial:
                            _productIdentifier = installableProduct;
                            return true;
                        case LicenseCheckResult.Denied:
                            return false;
                        default:
                            throw new InvalidOperationException(ResourceApplication.InternalErrorLicenseInstallResultRangeExceeded);
                    }
                }
                // A saved code that matches no kind, or a domain code on a machine outside a
                // domain, is discarded, and startup continues with the key dialog.
                ClearActivationFile();
            }
        }

        // The key dialog is the last resort, and only Valid or TrialValid count as licensed.
        StartupResult result = ShowActivationDialog(out _productIdentifier);
        return result == StartupResult.Valid || result == StartupResult.TrialValid;
    }

    /// <summary>
    /// Returns the stored code, or an empty string if the state file is missing or cannot be read;
    /// a read error is also logged.
    /// </summary>
    internal static String ReadStateFile(ErrorKind productIdentifier)
    {
        String installationCodeAsString = String.Empty;

        try
        {
            if (File.Exists(GetStatePath(productIdentifier)))
                installationCodeAsString = File.ReadAllText(GetStatePath(productIdentifier));
        }
        catch (Exception ex)
        {
            ErrorHandler.LogInternalError(ResourceApplication.InternalErrorCouldNotLoadInstallationCode, ex);
        }
        return installationCodeAsString;
    }

    #endregion

    #region Activation

    /// <summary>
    /// Result of CheckLicense. EnsureLicensed and ShowActivationDialog treat Activated and Trial
    /// alike as permission to start.
    /// </summary>
    internal enum LicenseCheckResult
    {
        Activated,
        Trial,
        Denied
    }

    /// <summary>
    /// ActivateLicense produces only these three values. ServerUnreachable is the one that leads to
    /// the assistant form or trial mode.
    /// </summary>
    internal enum ActivationOutcome
    {
        Succeeded,
        ServerUnreachable,
        Failed
    }

    /// <summary>
    /// Result of ShowActivationDialog. Invalid is returned only when the key dialog is closed
    /// without OK.
    /// </summary>
    internal enum StartupResult
    {
        Valid,
        TrialValid,
        Cancelled,
        Invalid
    }

    #endregion
}
