namespace FENRETOR.Libero.SmartStart
{
    using FENRETOR.Libero.Dataset;

    /// <summary>
    /// Definierte Sets an Commandozeilenargumenten und auslösbare Aktion auf ein Erkanntes Set.
    /// </summary>
    public static class CommandLineApply
    {
        /// <summary>
        /// Übermittelt erkannte Commandozeilenargumente in das Konfigurationssatz.
        /// </summary>
        /// <param name="myCommandLine">Commandozeile.</param>
        /// <param name="myConfiguration">Konfigurationssatz.</param>
        public static void ToConfigurationProfile(CommandLineParser myCommandLine, ref LiberoConfigurationProfile myConfiguration)
        {
            // Shared by all eighteen blocks; each block assigns it before its switch reads it, so
            // neither this empty start value nor a mode left from an earlier block reaches a later
            // switch.
            string mode = string.Empty;

            // Übertrage die übergebenen PDF-Titelzeilendaten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFTITLETEXT")) 
            {
                // Greife auf den PDFTITLEMODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFTITLEMODE"))
                {
                    // A mode given on the command line wins over the default; a mode passed
                    // without its TEXT key is never read, because this block is entered only when
                    // PDFTITLETEXT exists.
                    mode = myCommandLine.Argument["PDFTITLEMODE"];
                }
                else
                {
                    // The fallback indexes DefaultValue directly without a ContainsKey check, so
                    // it relies on the parser's default table having an entry for PDFTITLEMODE.
                    mode = myCommandLine.DefaultValue["PDFTITLEMODE"];
                }

                // Upper-casing makes the comparison case-insensitive, so "add", "Add" and "ADD"
                // all reach the append branch.
                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Append joins old and new title with one space: "Sales" plus "Q3" gives
                        // "Sales Q3"; an empty current title gives " Q3" with a leading space.
                        myConfiguration.Description.ReportTitle.Text = myConfiguration.Description.ReportTitle.Text + " " + myCommandLine.Argument["PDFTITLETEXT"];
                        break;
                    // REPLACE shares the default label, so any unrecognised mode, for example
                    // "APPEND" or an empty string, behaves exactly like REPLACE.
                    case "REPLACE":
                    default:
                        // Overwrites the title with the argument text as passed, dropping whatever
                        // the profile held before.
                        myConfiguration.Description.ReportTitle.Text = myCommandLine.Argument["PDFTITLETEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Dateinamensdaten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFILENAMETEXT")) 
            {
                // Greife auf den PDFFILENAMEMODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFILENAMEMODE"))
                {
                    // Same precedence as the title block: an explicit PDFFILENAMEMODE first,
                    // otherwise the parser default.
                    mode = myCommandLine.Argument["PDFFILENAMEMODE"];
                }
                else
                {
                    // Indexed directly, so this relies on DefaultValue containing PDFFILENAMEMODE.
                    mode = myCommandLine.DefaultValue["PDFFILENAMEMODE"];
                }

                // Chooses between extending and replacing Description.Filename; the comparison
                // ignores letter case.
                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Adding to the filename also inserts a space: "Report" plus "final" gives
                        // "Report final", so the combined name contains a blank.
                        myConfiguration.Description.Filename.Text = myConfiguration.Description.Filename.Text + " " + myCommandLine.Argument["PDFFILENAMETEXT"];
                        break;
                    case "REPLACE":
                    // Every mode other than ADD ends here and replaces the filename completely.
                    default:
                        myConfiguration.Description.Filename.Text = myCommandLine.Argument["PDFFILENAMETEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Zeile3-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFLINE3TEXT"))
            {
                // Greife auf den PDFLINE3MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFLINE3MODE"))
                {
                    // From here on the blocks repeat one pattern and differ only in the key pair
                    // and the target property; adding a target means copying a whole block with
                    // every TEXT and MODE key renamed consistently.
                    mode = myCommandLine.Argument["PDFLINE3MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFLINE3MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Each call with ADD extends the stored text again: starting from "A",
                        // applying "x" twice across two calls gives "A x x".
                        myConfiguration.Description.AdditionalInformation3.Text = myConfiguration.Description.AdditionalInformation3.Text + " " + myCommandLine.Argument["PDFLINE3TEXT"];
                        break;
                    case "REPLACE":
                    // Unknown or REPLACE modes overwrite AdditionalInformation3 with the raw
                    // argument text.
                    default:
                        myConfiguration.Description.AdditionalInformation3.Text = myCommandLine.Argument["PDFLINE3TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Zeile4-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFLINE4TEXT"))
            {
                // Greife auf den PDFLINE4MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFLINE4MODE"))
                {
                    mode = myCommandLine.Argument["PDFLINE4MODE"];
                }
                else
                {
                    // Otherwise the parser default for PDFLINE4MODE is used.
                    mode = myCommandLine.DefaultValue["PDFLINE4MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Appends a space and the argument to AdditionalInformation4.
                        myConfiguration.Description.AdditionalInformation4.Text = myConfiguration.Description.AdditionalInformation4.Text + " " + myCommandLine.Argument["PDFLINE4TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.Description.AdditionalInformation4.Text = myCommandLine.Argument["PDFLINE4TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Zeile5-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFLINE5TEXT"))
            {
                // Greife auf den PDFLINE5MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFLINE5MODE"))
                {
                    mode = myCommandLine.Argument["PDFLINE5MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFLINE5MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        myConfiguration.Description.AdditionalInformation5.Text = myConfiguration.Description.AdditionalInformation5.Text + " " + myCommandLine.Argument["PDFLINE5TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.Description.AdditionalInformation5.Text = myCommandLine.Argument["PDFLINE5TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Zeile6-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFLINE6TEXT"))
            {
                // Greife auf den PDFLINE6MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFLINE6MODE"))
                {
                    mode = myCommandLine.Argument["PDFLINE6MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFLINE6MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        myConfiguration.Description.AdditionalInformation6.Text = myConfiguration.Description.AdditionalInformation6.Text + " " + myCommandLine.Argument["PDFLINE6TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.Description.AdditionalInformation6.Text = myCommandLine.Argument["PDFLINE6TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Zeile7-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFLINE7TEXT"))
            {
                // Greife auf den PDFLINE7MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFLINE7MODE"))
                {
                    mode = myCommandLine.Argument["PDFLINE7MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFLINE7MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        myConfiguration.Description.AdditionalInformation7.Text = myConfiguration.Description.AdditionalInformation7.Text + " " + myCommandLine.Argument["PDFLINE7TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.Description.AdditionalInformation7.Text = myCommandLine.Argument["PDFLINE7TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Zeile8-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFLINE8TEXT"))
            {
                // Greife auf den PDFLINE8MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFLINE8MODE"))
                {
                    mode = myCommandLine.Argument["PDFLINE8MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFLINE8MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        myConfiguration.Description.AdditionalInformation8.Text = myConfiguration.Description.AdditionalInformation8.Text + " " + myCommandLine.Argument["PDFLINE8TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        // Last of the Description targets; every later block writes into
                        // SettingsCx.
                        myConfiguration.Description.AdditionalInformation8.Text = myCommandLine.Argument["PDFLINE8TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Feld1-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFIELD1TEXT"))
            {
                // Greife auf den PDFFIELD1MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFIELD1MODE"))
                {
                    // Field blocks follow the same key and mode rules as the line blocks, but the
                    // values land in SettingsCx instead of Description.
                    mode = myCommandLine.Argument["PDFFIELD1MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFFIELD1MODE"];
                }

                // Case-insensitive choice for InformationField1 between append and replace.
                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Field 1 append: "Nr" plus "17" gives "Nr 17".
                        myConfiguration.SettingsCx.InformationField1.Text = myConfiguration.SettingsCx.InformationField1.Text + " " + myCommandLine.Argument["PDFFIELD1TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        // Replacement sets field 1 to exactly the argument text.
                        myConfiguration.SettingsCx.InformationField1.Text = myCommandLine.Argument["PDFFIELD1TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Feld2-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFIELD2TEXT"))
            {
                // Greife auf den PDFFIELD2MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFIELD2MODE"))
                {
                    // Explicit mode for field 2 overrides the default.
                    mode = myCommandLine.Argument["PDFFIELD2MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFFIELD2MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Field 2 gains a space and the argument text.
                        myConfiguration.SettingsCx.InformationField2.Text = myConfiguration.SettingsCx.InformationField2.Text + " " + myCommandLine.Argument["PDFFIELD2TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        // Replacement discards the previous content of field 2.
                        myConfiguration.SettingsCx.InformationField2.Text = myCommandLine.Argument["PDFFIELD2TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Feld3-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFIELD3TEXT"))
            {
                // Greife auf den PDFFIELD3MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFIELD3MODE"))
                {
                    // Explicit mode for field 3 overrides the default.
                    mode = myCommandLine.Argument["PDFFIELD3MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFFIELD3MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Field 3 gains a space and the argument text.
                        myConfiguration.SettingsCx.InformationField3.Text = myConfiguration.SettingsCx.InformationField3.Text + " " + myCommandLine.Argument["PDFFIELD3TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.SettingsCx.InformationField3.Text = myCommandLine.Argument["PDFFIELD3TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Feld4-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFIELD4TEXT"))
            {
                // Greife auf den PDFFIELD4MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFIELD4MODE"))
                {
                    // Explicit mode for field 4 overrides the default.
                    mode = myCommandLine.Argument["PDFFIELD4MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFFIELD4MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Field 4 gains a space and the argument text.
                        myConfiguration.SettingsCx.InformationField4.Text = myConfiguration.SettingsCx.InformationField4.Text + " " + myCommandLine.Argument["PDFFIELD4TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.SettingsCx.InformationField4.Text = myCommandLine.Argument["PDFFIELD4TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Feld5-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFIELD5TEXT"))
            {
                // Greife auf den PDFFIELD5MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFIELD5MODE"))
                {
                    // Explicit mode for field 5 overrides the default.
                    mode = myCommandLine.Argument["PDFFIELD5MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFFIELD5MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Field 5 gains a space and the argument text.
                        myConfiguration.SettingsCx.InformationField5.Text = myConfiguration.SettingsCx.InformationField5.Text + " " + myCommandLine.Argument["PDFFIELD5TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.SettingsCx.InformationField5.Text = myCommandLine.Argument["PDFFIELD5TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Feld6-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFIELD6TEXT"))
            {
                // Greife auf den PDFFIELD6MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFIELD6MODE"))
                {
                    // Explicit mode for field 6 overrides the default.
                    mode = myCommandLine.Argument["PDFFIELD6MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFFIELD6MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Field 6 gains a space and the argument text.
                        myConfiguration.SettingsCx.InformationField6.Text = myConfiguration.SettingsCx.InformationField6.Text + " " + myCommandLine.Argument["PDFFIELD6TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.SettingsCx.InformationField6.Text = myCommandLine.Argument["PDFFIELD6TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Feld7-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFIELD7TEXT"))
            {
                // Greife auf den PDFFIELD7MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFIELD7MODE"))
                {
                    // Explicit mode for field 7 overrides the default.
                    mode = myCommandLine.Argument["PDFFIELD7MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFFIELD7MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Field 7 gains a space and the argument text.
                        myConfiguration.SettingsCx.InformationField7.Text = myConfiguration.SettingsCx.InformationField7.Text + " " + myCommandLine.Argument["PDFFIELD7TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        myConfiguration.SettingsCx.InformationField7.Text = myCommandLine.Argument["PDFFIELD7TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Feld8-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFFIELD8TEXT"))
            {
                // Greife auf den PDFFIELD8MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFFIELD8MODE"))
                {
                    // Explicit mode for field 8 overrides the default.
                    mode = myCommandLine.Argument["PDFFIELD8MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFFIELD8MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // Field 8 gains a space and the argument text.
                        myConfiguration.SettingsCx.InformationField8.Text = myConfiguration.SettingsCx.InformationField8.Text + " " + myCommandLine.Argument["PDFFIELD8TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        // Replacement discards the previous content of field 8.
                        myConfiguration.SettingsCx.InformationField8.Text = myCommandLine.Argument["PDFFIELD8TEXT"];
                        break;
                }
            }

            // Übertrage die übergebenen PDF-Hidden1-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFHIDDEN1TEXT"))
            {
                // Greife auf den PDFHIDDEN1MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFHIDDEN1MODE"))
                {
                    // Hidden lines use the same mode rules; the explicit PDFHIDDEN1MODE wins over
                    // the default.
                    mode = myCommandLine.Argument["PDFHIDDEN1MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFHIDDEN1MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // HiddenLine1 gains a space and the argument text.
                        myConfiguration.SettingsCx.HiddenLine1.Text = myConfiguration.SettingsCx.HiddenLine1.Text + " " + myCommandLine.Argument["PDFHIDDEN1TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        // Replacement sets HiddenLine1 to exactly the argument text.
                        myConfiguration.SettingsCx.HiddenLine1.Text = myCommandLine.Argument["PDFHIDDEN1TEXT"];
                        break;
                }
            }
            
            // Übertrage die übergebenen PDF-Hidden2-Daten, falls übergeben.
            if (myCommandLine.Argument.ContainsKey("PDFHIDDEN2TEXT"))
            {
                // Greife auf den PDFHIDDEN2MODE-Schalter
                if (myCommandLine.Argument.ContainsKey("PDFHIDDEN2MODE"))
                {
                    // Explicit mode for the second hidden line overrides the default.
                    mode = myCommandLine.Argument["PDFHIDDEN2MODE"];
                }
                else
                {
                    mode = myCommandLine.DefaultValue["PDFHIDDEN2MODE"];
                }

                switch (mode.ToUpper())
                {
                    case "ADD":
                        // HiddenLine2 gains a space and the argument text.
                        myConfiguration.SettingsCx.HiddenLine2.Text = myConfiguration.SettingsCx.HiddenLine2.Text + " " + myCommandLine.Argument["PDFHIDDEN2TEXT"];
                        break;
                    case "REPLACE":
                    default:
                        // Final block; after it the profile holds every passed text, and targets
                        // without a TEXT key keep their earlier values.
                        myConfiguration.SettingsCx.HiddenLine2.Text = myCommandLine.Argument["PDFHIDDEN2TEXT"];
                        break;
                }
            }
        }
    }
}
