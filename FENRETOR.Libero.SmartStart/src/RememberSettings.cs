namespace FENRETOR.Libero.SmartStart
{
    /// <summary>
    /// Stellt Flag und Daten zum merken von (Kommandozeilen-) Einstellungen zur Verfügung.
    /// </summary>
    /// <example>
    /// <code>
    /// var settings = new RememberSettings();
    /// 
    /// settings.Remember = true;
    /// 
    /// settings.ReportTitle = "Titel";
    /// settings.Filename = "Filename";
    /// settings.InfoLine3 = "Infoline3";
    /// settings.InfoLine4 = "Infoline4";
    /// settings.InfoLine5 = "Infoline5";
    /// settings.InfoLine6 = "Infoline6";
    /// settings.InfoLine7 = "Infoline7";
    /// settings.InfoLine8 = "Infoline8";
    /// settings.InfoField1 = "Field1";
    /// settings.InfoField2 = "Field2";
    /// settings.InfoField3 = "Field3";
    /// settings.InfoField4 = "Field4";
    /// settings.InfoField5 = "Field5";
    /// settings.InfoField6 = "Field6"; 
    /// settings.InfoField7 = "Field7"; 
    /// settings.InfoField8 = "Field8";
    /// settings.HiddenLine1 = "Hidden1";
    /// settings.HiddenLine2 = "Hidden2";
    /// </code>
    /// </example>
    public class RememberSettings
    {
        /// <summary>
        /// Private Variablen für das Setzen der Eigenschaften
        /// </summary>
        private bool remember = false;
        
        /// <summary>
        /// Backing fields for filename, title and info lines; they start empty, so the getters
        /// return empty strings, not null, until a setter stores something else.
        /// </summary>
        private string filename = string.Empty;
        private string reportTitle = string.Empty;
        private string infoLine3 = string.Empty;
        private string infoLine4 = string.Empty;
        private string infoLine5 = string.Empty;
        private string infoLine6 = string.Empty;
        private string infoLine7 = string.Empty;
        private string infoLine8 = string.Empty;

        /// <summary>
        /// Backing fields for the eight info fields, with the same empty start.
        /// </summary>
        private string infoField1 = string.Empty;
        private string infoField2 = string.Empty;
        private string infoField3 = string.Empty;
        private string infoField4 = string.Empty;
        private string infoField5 = string.Empty;
        private string infoField6 = string.Empty;
        private string infoField7 = string.Empty;
        private string infoField8 = string.Empty;

        /// <summary>
        /// Backing fields for the two hidden lines, also starting empty.
        /// </summary>
        private string hiddenLine1 = string.Empty;
        private string hiddenLine2 = string.Empty;   

        /// <summary>
        /// Konstruktor für die Einstellungsklasse.
        /// </summary>
        public RememberSettings()
        {
            // Sets the flag to false and all eighteen strings to empty, matching the field
            // initialisers, so every new instance starts in the same blank state.
            this.remember = false;

            this.reportTitle = string.Empty;
            this.filename = string.Empty;
            this.infoLine3 = string.Empty;
            this.infoLine4 = string.Empty;
            this.infoLine5 = string.Empty;
            this.infoLine6 = string.Empty;
            this.infoLine7 = string.Empty;
            this.infoLine8 = string.Empty;

            this.infoField1 = string.Empty;
            this.infoField2 = string.Empty;
            this.infoField3 = string.Empty;
            this.infoField4 = string.Empty;
            this.infoField5 = string.Empty;
            this.infoField6 = string.Empty;
            this.infoField7 = string.Empty;
            this.infoField8 = string.Empty;

            this.hiddenLine1 = string.Empty;
            this.hiddenLine2 = string.Empty;     
        }

        /// <summary>
        /// Merken aktivieren/deaktivieren.
        /// </summary>
        public bool Remember
        {
            // Returns the stored flag; nothing in this class reads it, so its effect depends
            // entirely on the caller.
            get
            {
                return this.remember;
            }

            // Any bool is accepted, and changing it leaves all text values untouched.
            set
            {
                this.remember = value;
            }
        }

        /// <summary>
        /// Dateiname.
        /// </summary>
        public string Filename
        {
            get
            {
                return this.filename;
            }

            // Stores the value as given, null included, so after a null assignment the getter
            // returns null instead of the empty default.
            set
            {
                this.filename = value;
            }
        }

        /// <summary>
        /// Report Title.
        /// </summary>
        public string ReportTitle
        {
            get
            {
                return this.reportTitle;
            }

            // Same unchecked store as Filename; no trimming or length limit is applied.
            set
            {
                this.reportTitle = value;
            }
        }

        /// <summary>
        /// Infoline 3.
        /// </summary>
        public string InfoLine3
        {
            get
            {
                return this.infoLine3;
            }

            // Assigning an empty string restores the constructor state for this line.
            set
            {
                this.infoLine3 = value;
            }
        }

        /// <summary>
        /// Infoline 4.
        /// </summary>
        public string InfoLine4
        {
            get
            {
                return this.infoLine4;
            }

            // Overwrites the previous value; there is no append behaviour here, unlike ADD mode in
            // CommandLineApply.
            set
            {
                this.infoLine4 = value;
            }
        }

        /// <summary>
        /// Infoline 5.
        /// </summary>
        public string InfoLine5
        {
            get
            {
                return this.infoLine5;
            }

            // Stored unchanged, with whitespace kept as passed.
            set
            {
                this.infoLine5 = value;
            }
        }

        /// <summary>
        /// Infoline 6.
        /// </summary>
        public string InfoLine6
        {
            get
            {
                return this.infoLine6;
            }

            // Each info line is independent; setting one never touches another.
            set
            {
                this.infoLine6 = value;
            }
        }

        /// <summary>
        /// Infoline 7.
        /// </summary>
        public string InfoLine7
        {
            get
            {
                return this.infoLine7;
            }

            // Unchecked store, null included.
            set
            {
                this.infoLine7 = value;
            }
        }

        /// <summary>
        /// Infoline 8.
        /// </summary>
        public string InfoLine8
        {
            get
            {
                return this.infoLine8;
            }

            // Unchecked store; the value is returned unchanged by the getter.
            set
            {
                this.infoLine8 = value;
            }
        }

        /// <summary>
        /// Infofeld 1.
        /// </summary>
        public string InfoField1
        {
            get
            {
                return this.infoField1;
            }

            // Info fields follow the same rule as the lines: the value is stored exactly as
            // passed.
            set
            {
                this.infoField1 = value;
            }
        }

        /// <summary>
        /// Infofeld 2.
        /// </summary>
        public string InfoField2
        {
            get
            {
                return this.infoField2;
            }

            set
            {
                this.infoField2 = value;
            }
        }

        /// <summary>
        /// Infofeld 3.
        /// </summary>
        public string InfoField3
        {
            get
            {
                return this.infoField3;
            }

            // Replaces the previous field value completely.
            set
            {
                this.infoField3 = value;
            }
        }

        /// <summary>
        /// Infofeld 4.
        /// </summary>
        public string InfoField4
        {
            get
            {
                return this.infoField4;
            }

            set
            {
                this.infoField4 = value;
            }
        }

        /// <summary>
        /// Infofeld 5.
        /// </summary>
        public string InfoField5
        {
            get
            {
                return this.infoField5;
            }

            // Null is accepted here as for every other text property.
            set
            {
                this.infoField5 = value;
            }
        }

        /// <summary>
        /// Infofeld 6.
        /// </summary>
        public string InfoField6
        {
            get
            {
                return this.infoField6;
            }

            set
            {
                this.infoField6 = value;
            }
        }

        /// <summary>
        /// Infofeld 7.
        /// </summary>
        public string InfoField7
        {
            get
            {
                return this.infoField7;
            }

            // Unchecked store, independent of Remember.
            set
            {
                this.infoField7 = value;
            }
        }

        /// <summary>
        /// Infofeld 8.
        /// </summary>
        public string InfoField8
        {
            get
            {
                return this.infoField8;
            }

            set
            {
                // Last info field; stored as passed.
                this.infoField8 = value;
            }
        }

        /// <summary>
        /// Hidden 1.
        /// </summary>
        public string HiddenLine1
        {
            get
            {
                return this.hiddenLine1;
            }

            // Hidden lines are stored like every other text, with no masking or encoding.
            set
            {
                this.hiddenLine1 = value;
            }
        }

        /// <summary>
        /// Hidden 2.
        /// </summary>
        public string HiddenLine2
        {
            get
            {
                return this.hiddenLine2;
            }

            set
            {
                // Unchecked store; an empty string resets this line to its initial state.
                this.hiddenLine2 = value;
            }
        }
    }
}
