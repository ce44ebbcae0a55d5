/*
 * Copies a settings profile into the pane's controls and back again. The constructor fills the
 * temperature and paper-size lists, and ApplyProfileToForm rebuilds the language list each time it
 * is called. Languages are found by scanning the startup folder for culture subfolders that hold
 * the resource assembly, plus the default culture, and are shown as sorted native names.
 * ApplyProfileFromForm reverses each mapping: native name back to culture code, display string to
 * temperature unit, list position to paper size.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace FENRETOR.Viewer.View
{
    using FENRETOR.Viewer.Common;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    /// <summary>
    /// Contains all general user settings
    /// </summary>
    public partial class DialogOptionsGeneralPane : UserControl, global::FENRETOR.Viewer.Common.IDialogOptionsPane
    {
        public DialogOptionsGeneralPane()
        {
            // Must run before InitPanel, which adds items to the combo boxes created here.
            this.InitializeComponent();

            this.InitPanel();

            this.helpHeader.Value = ResourceMenu.DialogOptionsHelpHeaderGeneral;
        }

        /// <summary>
        /// The order of items matters: A4 at index 0 and Letter at index 1 is the mapping that both
        /// ApplyProfileToForm and ApplyProfileFromForm rely on.
        /// </summary>
        private void InitPanel()
        {
            comboBoxTemperatureUnit.Items.AddRange(
                new object[] { ResourceApplication.UnitTemperatureCelsius, ResourceApplication.UnitTemperatureFahrenheit });

            comboBoxPaperSize.Items.AddRange(
                new object[] { ResourceApplication.ApplicationSettingsPaperSizeA4, ResourceApplication.ApplicationSettingsPaperSizeLetter });
        }

        public void ApplyProfileToForm(ApplicationSettingsProfile applicationSettingsProfile)
        {
            this.checkBoxViewTableShowZoneColors.Checked = applicationSettingsProfile.ViewTableShowZoneColors;
            this.checkBoxTableViewShowValueFlags.Checked = applicationSettingsProfile.ViewTableShowValueFlags;
            this.checkBoxTableViewShowUnit.Checked = applicationSettingsProfile.ViewTableShowUnit;

            // If no listed language matches the profile, the first entry in the sorted list is
            // selected.
            int languageIndex = 0;
            string[] languages = this.GetAvailableLanguages();
            // Clearing first stops repeated calls from adding the languages twice.
            this.comboBoxLanguage.Items.Clear();
            for (int i = 0; i < languages.Length; i++)
            {
                this.comboBoxLanguage.Items.Add(languages[i]);

                // Each displayed native name is mapped back to a culture code and compared with
                // the stored code; if several match, the last one wins.
                if (GetLanguageCode(languages[i]) == applicationSettingsProfile.Language)
                {
                    languageIndex = i;
                }
            }

            this.comboBoxLanguage.SelectedIndex = languageIndex;

            switch (applicationSettingsProfile.CurrentTemperatureUnit)
            {
                case TemperatureUnitEnum.Celsius:
                    // Selection works by string equality with the item added in InitPanel.
                    this.comboBoxTemperatureUnit.SelectedItem = ResourceApplication.UnitTemperatureCelsius;
                    break;
                case TemperatureUnitEnum.Fahrenheit:
                    this.comboBoxTemperatureUnit.SelectedItem = ResourceApplication.UnitTemperatureFahrenheit;
                    break;
                default:
                    // Any unit other than Celsius or Fahrenheit throws, so new enum values need a
                    // case here and in ApplyProfileFromForm.
                    throw new InvalidOperationException("Unspecified switch case");
            }

            switch (applicationSettingsProfile.PaperSize)
            {
                case PaperSize.A4:
                    this.comboBoxPaperSize.SelectedIndex = 0;
                    break;
                case PaperSize.Letter:
                    this.comboBoxPaperSize.SelectedIndex = 1;
                    break;
                default:
                    throw new InvalidOperationException("Unspecified switch case");
            }
        }

        /// <summary>
        /// Liefert die Sprachen aller vorhandenen .Net Ressourcen-Dateien.
        /// </summary>
        /// <returns>
        /// Ein Array von Sprachnamen. Die Namen der Sprache in der eigenen Sprache.
        /// </returns>
        string[] GetAvailableLanguages()
        {
            // Holds culture codes (folder names) until they are converted to native names at the
            // end.
            ArrayList names = new ArrayList();
            bool isDefaultCultureInList = false;

            try
            {
                DirectoryInfo mainDirectory = new DirectoryInfo(Application.StartupPath);
                foreach (DirectoryInfo directory in mainDirectory.GetDirectories())
                {
                    if (File.Exists(Application.StartupPath + "\\" + directory + "\\" + "FENRETOR.Viewer.Common.resources.dll"))
                    {
                        // Folders whose names are not culture names are skipped, because
                        // GetLanguageName returns null for them.
                        if (GetLanguageName(directory.Name.Trim()) != null)
                        {
                            names.Add(directory.Name);

                            // Only the folder name is lowercased, so this matches only if
                            // DefaultCulture itself is lowercase.
                            if (directory.Name.ToLowerInvariant().Trim() == ApplicationGlobals.DefaultCulture)
                            {
                                isDefaultCultureInList = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After the error message, the method continues with whatever names were gathered
                // before the failure.
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErroCouldNotEvaluateInstalledLanguages, ex);
            }

            // Ensures the default culture is always offered. For example, if no culture folders
            // exist, the list holds just that one entry.
            if (!isDefaultCultureInList)
            {
                names.Add(ApplicationGlobals.DefaultCulture);
            }

            var result = new string[names.Count];
            for (int i = 0; i < names.Count; i++)
            {
                result[i] = GetLanguageName(names[i].ToString());
            }

            // Sorting by display name means the list order does not follow folder order, so
            // ApplyProfileToForm finds the index by matching codes, not by position.
            Array.Sort(result);

            return result;
        }

        /// <summary>
        /// Gibt den nativen Namen der Sprache eines Sprachcodes zurück.
        /// </summary>
        /// <param name='languageCode'>
        /// Language code.
        /// </param>
        /// <returns>
        /// Nativer Sprachname
        /// </returns>
        public static string GetLanguageName(string languageCode)
        {
            // Linear scan over every culture, comparing names after trimming and ignoring case.
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                if (ci.Name.ToUpperInvariant().Trim() == languageCode.ToUpperInvariant().Trim())
                {
                    // Erstmal den Nativen Name der Sprache herausfinden und
                    // dann den ersten Buchstaben in Großbuchstaben casten.
                    string result = ci.NativeName;
                    // Capitalises the first letter only, so "français" becomes "Français".
                    result = result.Substring(0, 1).ToUpperInvariant()
                                 + result.Substring(1, result.Length - 1);

                    return result;
                }
            }

            // Callers treat null as an unknown code.
            return null;
        }

        public static string GetLanguageCode(string languageName)
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // The comparison ignores case, so the capitalised name from GetLanguageName still
                // matches the culture's original native name.
                if (ci.NativeName.ToUpperInvariant().Trim() == languageName.ToUpperInvariant().Trim())
                {
                    return ci.Name;
                }
            }

            return null;
        }

        public void ApplyProfileFromForm(ApplicationSettingsProfile applicationSettingsProfile)
        {
            applicationSettingsProfile.ViewTableShowZoneColors = this.checkBoxViewTableShowZoneColors.Checked;
            applicationSettingsProfile.ViewTableShowValueFlags = this.checkBoxTableViewShowValueFlags.Checked;
            applicationSettingsProfile.ViewTableShowUnit = this.checkBoxTableViewShowUnit.Checked;

            // Uses the displayed native name; if no culture matches it, the profile's language
            // becomes null.
            applicationSettingsProfile.Language = GetLanguageCode(this.comboBoxLanguage.Text);

            // Requires an item to be selected, which ApplyProfileToForm always arranges.
            if (this.comboBoxTemperatureUnit.SelectedItem.ToString() == ResourceApplication.UnitTemperatureCelsius)
            {
                applicationSettingsProfile.CurrentTemperatureUnit = TemperatureUnitEnum.Celsius;
            }
            else if (this.comboBoxTemperatureUnit.SelectedItem.ToString() == ResourceApplication.UnitTemperatureFahrenheit)
            {
                applicationSettingsProfile.CurrentTemperatureUnit = TemperatureUnitEnum.Fahrenheit;
            }
            else
            {
                throw new InvalidOperationException("Unspecified if case");
            }

            // The positions here must match the A4 and Letter order set in InitPanel.
            switch (this.comboBoxPaperSize.SelectedIndex)
            {
                case 0:
                    applicationSettingsProfile.PaperSize = PaperSize.A4;
                    break;
                case 1:
                    applicationSettingsProfile.PaperSize = PaperSize.Letter;
                    break;
                default:
                    throw new InvalidOperationException("Unspecified switch case");
            }
        }
    }
}
