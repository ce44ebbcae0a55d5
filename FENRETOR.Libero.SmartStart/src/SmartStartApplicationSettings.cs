namespace FENRETOR.Libero.SmartStart
{
    using System;

    /// <summary>
    /// Kapselt die Einstellungen für die SmartStart Applikation in eine Klasse
    /// </summary>
    [Serializable]
    public class SmartStartApplicationSettings
    {
        /// <summary>
        /// Enumeration zur Eingrenzung der Auswahl für Startup-Item
        /// </summary>
        public enum StartupItemType
        {
            /// <summary>
            /// Konfigurationsprofil, das sich an 1. Stelle der Liste befindet, ist aktiv.
            /// </summary>
            FirstInList = 0,

            /// <summary>
            /// Konfigurationsprofil, das im Feld "UsedItem" definiert ist, ist aktiv.
            /// </summary>
            SpecificItem = 1,
        }

        /// <summary>
        /// Private Variablen für das setzen der Eigenschaften
        /// </summary>
        private string language;
        /// <summary>
        /// Starts empty; nothing in this class checks whether the file exists.
        /// </summary>
        private string settingsFile;
        /// <summary>
        /// This index is used only when StartupItem is SpecificItem; with FirstInList, profile 0 is
        /// active.
        /// </summary>
        private int usedItem;
        private StartupItemType startupItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartStartApplicationSettings"/> class.
        /// </summary>
        public SmartStartApplicationSettings()
        {
            // Language defaults to "en", and startup falls back to the first profile in the list.
            this.language = "en";
            this.usedItem = 0;
            this.settingsFile = string.Empty;
            this.startupItem = StartupItemType.FirstInList;
        }

        /// <summary>
        /// Gets or sets Language.
        /// </summary>
        public string Language
        {
            get
            {
                return this.language;
            }

            set
            {
                this.language = value;
            }
        }

        /// <summary>
        /// Gets or sets SettingsFile.
        /// </summary>
        public string SettingsFile
        {
            get
            {
                return this.settingsFile;
            }

            set
            {
                this.settingsFile = value;
            }
        }

        /// <summary>
        /// Gets or sets UsedItem.
        /// </summary>
        public int UsedItem
        {
            get
            {
                return this.usedItem;
            }

            set
            {
                // No range check is done here, so callers must keep the index within the profile
                // list.
                this.usedItem = value;
            }
        }

        /// <summary>
        /// Gets or sets StartupItem.
        /// </summary>
        public StartupItemType StartupItem
        {
            get
            {
                return this.startupItem;
            }

            set
            {
                // This value is stored as an enum, and FirstInList has the value 0, so a zero or
                // default value selects the first profile.
                this.startupItem = value;
            }
        }
    }
}
