namespace FENRETOR.Viewer.Common {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResourceMenu {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceMenu() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FENRETOR.Viewer.Common.ResourceMenu", typeof(ResourceMenu).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ändern der Lizenz ähnelt.
        /// </summary>
        public static string AboutFormButtonChangeLicense {
            get {
                return ResourceManager.GetString("AboutFormButtonChangeLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string AboutFormButtonOK {
            get {
                return ResourceManager.GetString("AboutFormButtonOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Libero Viewer - Prefix of the title of the about form ähnelt.
        /// </summary>
        public static string AboutFormCaptionPrefix {
            get {
                return ResourceManager.GetString("AboutFormCaptionPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für den Firmennamen.
        /// </summary>
        public static string AboutFormCopyrightCompany {
            get {
                return ResourceManager.GetString("AboutFormCopyrightCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Edition ähnelt.
        /// </summary>
        public static string AboutFormLicenseEditionCaption {
            get {
                return ResourceManager.GetString("AboutFormLicenseEditionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Partial Key ähnelt.
        /// </summary>
        public static string AboutFormLicensePartialKeyCaption {
            get {
                return ResourceManager.GetString("AboutFormLicensePartialKeyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server-GUID ähnelt.
        /// </summary>
        public static string AboutFormLicenseServerGUIDCaption {
            get {
                return ResourceManager.GetString("AboutFormLicenseServerGUIDCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für den Link zur Homepage.
        /// </summary>
        public static string AboutFormLinkLabelFenretorHP {
            get {
                return ResourceManager.GetString("AboutFormLinkLabelFenretorHP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenmanager ähnelt.
        /// </summary>
        public static string AboutFormProductVersionPrefix {
            get {
                return ResourceManager.GetString("AboutFormProductVersionPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Libero Viewer DM-Datei ähnelt.
        /// </summary>
        public static string AddLiberoManagerPackageFileFilterName {
            get {
                return ResourceManager.GetString("AddLiberoManagerPackageFileFilterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktueller Berichtstyp ähnelt.
        /// </summary>
        public static string BottomTabViewReportLabelCurrentReportType {
            get {
                return ResourceManager.GetString("BottomTabViewReportLabelCurrentReportType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Info... ähnelt.
        /// </summary>
        public static string ButtonToolAbout {
            get {
                return ResourceManager.GetString("ButtonToolAbout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenmanager hinzufügen... ähnelt.
        /// </summary>
        public static string ButtonToolAddLiberoManagerPackage {
            get {
                return ResourceManager.GetString("ButtonToolAddLiberoManagerPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitmarke hinzufügen ähnelt.
        /// </summary>
        public static string ButtonToolAddMarkerTimeBased {
            get {
                return ResourceManager.GetString("ButtonToolAddMarkerTimeBased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz hinzufügen ähnelt.
        /// </summary>
        public static string ButtonToolAddMemo {
            get {
                return ResourceManager.GetString("ButtonToolAddMemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Datei hinzufügen... ähnelt.
        /// </summary>
        public static string ButtonToolAddPDFFile {
            get {
                return ResourceManager.GetString("ButtonToolAddPDFFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PDF-Ordner hinzufügen... ähnelt.
        /// </summary>
        public static string ButtonToolAddPdfFolder {
            get {
                return ResourceManager.GetString("ButtonToolAddPdfFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beenden ähnelt.
        /// </summary>
        public static string ButtonToolApplicationExit {
            get {
                return ResourceManager.GetString("ButtonToolApplicationExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alarmgrenzen ... ähnelt.
        /// </summary>
        public static string ButtonToolEditThreshold {
            get {
                return ResourceManager.GetString("ButtonToolEditThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optionen ähnelt.
        /// </summary>
        public static string ButtonToolOptionsOpen {
            get {
                return ResourceManager.GetString("ButtonToolOptionsOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projekt schließen ähnelt.
        /// </summary>
        public static string ButtonToolProjectClose {
            get {
                return ResourceManager.GetString("ButtonToolProjectClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
        /// </summary>
        public static string ButtonToolProjectNew {
            get {
                return ResourceManager.GetString("ButtonToolProjectNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffnen... ähnelt.
        /// </summary>
        public static string ButtonToolProjectOpen {
            get {
                return ResourceManager.GetString("ButtonToolProjectOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string ButtonToolProjectSave {
            get {
                return ResourceManager.GetString("ButtonToolProjectSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern unter... ähnelt.
        /// </summary>
        public static string ButtonToolProjectSaveAs {
            get {
                return ResourceManager.GetString("ButtonToolProjectSaveAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage laden... ähnelt.
        /// </summary>
        public static string ButtonToolReportLoadTemplate {
            get {
                return ResourceManager.GetString("ButtonToolReportLoadTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage speichern unter... ähnelt.
        /// </summary>
        public static string ButtonToolReportSaveTemplate {
            get {
                return ResourceManager.GetString("ButtonToolReportSaveTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitzone einstellen ähnelt.
        /// </summary>
        public static string ButtonToolSetTimeZone {
            get {
                return ResourceManager.GetString("ButtonToolSetTimeZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bericht anzeigen ähnelt.
        /// </summary>
        public static string ButtonToolViewReport {
            get {
                return ResourceManager.GetString("ButtonToolViewReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Andere ähnelt.
        /// </summary>
        public static string ButtonToolZoom {
            get {
                return ResourceManager.GetString("ButtonToolZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamte Daten ähnelt.
        /// </summary>
        public static string ButtonToolZoomAllData {
            get {
                return ResourceManager.GetString("ButtonToolZoomAllData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markierung löschen... ähnelt.
        /// </summary>
        public static string ButtonToolZoomDelete {
            get {
                return ResourceManager.GetString("ButtonToolZoomDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschieben ähnelt.
        /// </summary>
        public static string ButtonToolZoomPan {
            get {
                return ResourceManager.GetString("ButtonToolZoomPan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorherigen Zoom anzeigen ähnelt.
        /// </summary>
        public static string ButtonToolZoomPrevious {
            get {
                return ResourceManager.GetString("ButtonToolZoomPrevious", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markierung umbenennen... ähnelt.
        /// </summary>
        public static string ButtonToolZoomRename {
            get {
                return ResourceManager.GetString("ButtonToolZoomRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markierung speichern unter... ähnelt.
        /// </summary>
        public static string ButtonToolZoomSave {
            get {
                return ResourceManager.GetString("ButtonToolZoomSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Horizontalen Zoom setzen ähnelt.
        /// </summary>
        public static string ButtonToolZoomSetHorizontal {
            get {
                return ResourceManager.GetString("ButtonToolZoomSetHorizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vertikalen Zoom setzen... ähnelt.
        /// </summary>
        public static string ButtonToolZoomSetVertical {
            get {
                return ResourceManager.GetString("ButtonToolZoomSetVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um eine festgelegte Zeitspanne im Chart zurückspringen ähnelt.
        /// </summary>
        public static string ButtonToolZoomSkipBackward {
            get {
                return ResourceManager.GetString("ButtonToolZoomSkipBackward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um eine festgelegte Zeitspanne im Chart vorspringen ähnelt.
        /// </summary>
        public static string ButtonToolZoomSkipForward {
            get {
                return ResourceManager.GetString("ButtonToolZoomSkipForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei der linken Y-Achse hervorheben ähnelt.
        /// </summary>
        public static string ButtonViewChartLegendHighlightAllYAxisLeft {
            get {
                return ResourceManager.GetString("ButtonViewChartLegendHighlightAllYAxisLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei der rechten Y-Achse hervorheben ähnelt.
        /// </summary>
        public static string ButtonViewChartLegendHighlightAllYAxisRight {
            get {
                return ResourceManager.GetString("ButtonViewChartLegendHighlightAllYAxisRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Hervorhebungen aufheben ähnelt.
        /// </summary>
        public static string ButtonViewChartLegendUnhighlightAll {
            get {
                return ResourceManager.GetString("ButtonViewChartLegendUnhighlightAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beide Y-Achsen ähnelt.
        /// </summary>
        public static string CheckBoxZoomYAxisBoth {
            get {
                return ResourceManager.GetString("CheckBoxZoomYAxisBoth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linke Y-Achse ähnelt.
        /// </summary>
        public static string CheckBoxZoomYAxisLeft {
            get {
                return ResourceManager.GetString("CheckBoxZoomYAxisLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechte Y-Achse ähnelt.
        /// </summary>
        public static string CheckBoxZoomYAxisRight {
            get {
                return ResourceManager.GetString("CheckBoxZoomYAxisRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 12 Stunden ähnelt.
        /// </summary>
        public static string ComboBoxToolChartGrid12Hour {
            get {
                return ResourceManager.GetString("ComboBoxToolChartGrid12Hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 6 Stunden ähnelt.
        /// </summary>
        public static string ComboBoxToolChartGrid6Hour {
            get {
                return ResourceManager.GetString("ComboBoxToolChartGrid6Hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch ähnelt.
        /// </summary>
        public static string ComboBoxToolChartGridAutomatically {
            get {
                return ResourceManager.GetString("ComboBoxToolChartGridAutomatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Raster ähnelt.
        /// </summary>
        public static string ComboBoxToolChartGridCaption {
            get {
                return ResourceManager.GetString("ComboBoxToolChartGridCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HalfHour ähnelt.
        /// </summary>
        public static string ComboBoxToolChartGridHalfHour {
            get {
                return ResourceManager.GetString("ComboBoxToolChartGridHalfHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 Tag ähnelt.
        /// </summary>
        public static string ComboBoxToolChartGridOneDay {
            get {
                return ResourceManager.GetString("ComboBoxToolChartGridOneDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 Stunde ähnelt.
        /// </summary>
        public static string ComboBoxToolChartGridOneHour {
            get {
                return ResourceManager.GetString("ComboBoxToolChartGridOneHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3 Stunden ähnelt.
        /// </summary>
        public static string ComboBoxToolChartGridThreeHour {
            get {
                return ResourceManager.GetString("ComboBoxToolChartGridThreeHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuelles Diagramm ähnelt.
        /// </summary>
        public static string ComboBoxToolDataRangeCurrentChart {
            get {
                return ResourceManager.GetString("ComboBoxToolDataRangeCurrentChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cursor ähnelt.
        /// </summary>
        public static string ComboBoxToolDataRangeCursors {
            get {
                return ResourceManager.GetString("ComboBoxToolDataRangeCursors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beurteilung ähnelt.
        /// </summary>
        public static string ComboBoxToolReportTypeAssessment {
            get {
                return ResourceManager.GetString("ComboBoxToolReportTypeAssessment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mapping ähnelt.
        /// </summary>
        public static string ComboBoxToolReportTypeMapping {
            get {
                return ResourceManager.GetString("ComboBoxToolReportTypeMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        public static string ComboBoxToolReportTypeStandard {
            get {
                return ResourceManager.GetString("ComboBoxToolReportTypeStandard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Raster ähnelt.
        /// </summary>
        public static string ComboBoxToolXAxisTimeUnitCaption {
            get {
                return ResourceManager.GetString("ComboBoxToolXAxisTimeUnitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tage ähnelt.
        /// </summary>
        public static string ComboBoxToolXAxisTimeUnitDay {
            get {
                return ResourceManager.GetString("ComboBoxToolXAxisTimeUnitDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunden ähnelt.
        /// </summary>
        public static string ComboBoxToolXAxisTimeUnitHour {
            get {
                return ResourceManager.GetString("ComboBoxToolXAxisTimeUnitHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten ähnelt.
        /// </summary>
        public static string ComboBoxToolXAxisTimeUnitMinute {
            get {
                return ResourceManager.GetString("ComboBoxToolXAxisTimeUnitMinute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sekunden ähnelt.
        /// </summary>
        public static string ComboBoxToolXAxisTimeUnitSecond {
            get {
                return ResourceManager.GetString("ComboBoxToolXAxisTimeUnitSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bildschirmfoto in Zwischenablage kopieren ähnelt.
        /// </summary>
        public static string CopyPictureClipboard {
            get {
                return ResourceManager.GetString("CopyPictureClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge für den Copyright-Hinweis mit der Jahreszahl als Platzhalter {0}.
        /// </summary>
        public static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren der angezeigten Tabellenzeilen in die Zwischenablage ähnelt.
        /// </summary>
        public static string CopySelectedTableRows {
            get {
                return ResourceManager.GetString("CopySelectedTableRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für jedes Feld eine Spalte hinzufügen ähnelt.
        ///
        ///Vorhandene Feldnamen:
        ///- {0}: Feldname
        ///- {1}: Kurzbeschreibung
        ///- {2}: Einheit
        ///
        ///Verfügbare Funktionen:
        ///- {1}(first_column = {2})
        ///  -&gt; Beispiel: {1}(first_column = *, ...) gibt die Kurzbeschreibung des Feldes in der ersten durch Komma getrennten Spalte zurück. Das Wildcardsymbol * setzt die aktuelle Spalte als erste.
        ///  -&gt; Die Kurzbeschreibung wird nur im Zusammenhang mit de [Rest of string was truncated]&quot;;.
        /// </summary>
        public static string DialogOptionsHelpHeaderAdditional {
            get {
                return ResourceManager.GetString("DialogOptionsHelpHeaderAdditional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Format: RRGGBB ähnelt.
        /// </summary>
        public static string DialogOptionsHelpHeaderColors {
            get {
                return ResourceManager.GetString("DialogOptionsHelpHeaderColors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um Feldnamen innerhalb der Berichtstabelle zu ändern, zum Beispiel: &quot;Airtemp|Lufttemperatur;RH|Feuchte;DewPoint|Taupunkt&quot; ähnelt.
        /// </summary>
        public static string DialogOptionsHelpHeaderFieldNames {
            get {
                return ResourceManager.GetString("DialogOptionsHelpHeaderFieldNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Generelle Einstellungen von Libero Viewer: ähnelt.
        /// </summary>
        public static string DialogOptionsHelpHeaderGeneral {
            get {
                return ResourceManager.GetString("DialogOptionsHelpHeaderGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jeder Registrator kann nur auf Daten zugreifen, wenn sein Passwort in der Passwortliste enthalten ist. (Leer lassen, um ohne Passwörter zu öffnen) ähnelt.
        /// </summary>
        public static string DialogOptionsHelpHeaderPasswordList {
            get {
                return ResourceManager.GetString("DialogOptionsHelpHeaderPasswordList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um den Berichtskopf individuell anzupassen: (Leer lassen, um ohne Kopf um ein Feld zu erweitern) ähnelt.
        /// </summary>
        public static string DialogOptionsHelpHeaderReport {
            get {
                return ResourceManager.GetString("DialogOptionsHelpHeaderReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Markierungsbezeichnung darf max. 171 Zeichen besitzen. ähnelt.
        /// </summary>
        public static string DialogSaveRenameMaxChar {
            get {
                return ResourceManager.GetString("DialogSaveRenameMaxChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateinamensindex ähnelt.
        /// </summary>
        public static string DialogSetTimeZonePdfFileIndex {
            get {
                return ResourceManager.GetString("DialogSetTimeZonePdfFileIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_AddMarker_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_AddMarker_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_AddMarker_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_AddMarker_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_AddMarkerTimeBased_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_AddMarkerTimeBased_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_AddMarkerTimeBased_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_AddMarkerTimeBased_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_AddMemo_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_AddMemo_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_AddMemo_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_AddMemo_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_CreateView_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_CreateView_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_CreateView_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_CreateView_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_DeleteView_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_DeleteView_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_DeleteView_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_DeleteView_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_Move_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_Move_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_Move_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_Move_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_RenameView_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_RenameView_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_RenameView_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_RenameView_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_SkipBack_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_SkipBack_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_SkipBack_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_SkipBack_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_SkipBack_32x32_sharp {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_SkipBack_32x32_sharp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_SkipForward_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_SkipForward_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_SkipForward_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_SkipForward_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_Zoom_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_Zoom_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_Zoom_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_Zoom_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomAll_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomAll_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomAll_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomAll_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomBoth_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomBoth_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomHorizontal_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomHorizontal_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomHorizontal_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomHorizontal_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomLeftOnly_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomLeftOnly_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomPrevious_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomPrevious_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomPrevious_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomPrevious_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomRightOnly_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomRightOnly_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomVertical_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomVertical_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Chart_ZoomVertical_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Chart_ZoomVertical_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_AddFolder_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_AddFolder_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_AddFolder_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_AddFolder_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_AddLiberoManager_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_AddLiberoManager_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_AddLiberoManager_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_AddLiberoManager_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_AddPDF_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_AddPDF_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_AddPDF_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_AddPDF_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_EditThresholds_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_EditThresholds_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_EditThresholds_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_EditThresholds_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_ReportType_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_ReportType_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_ReportType_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_ReportType_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_SetTimeZone_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_SetTimeZone_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_SetTimeZone_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_SetTimeZone_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_ViewPrintReport_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_ViewPrintReport_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Data_ViewPrintReport_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Data_ViewPrintReport_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Help_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Help_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Help_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Help_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_GridScale_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_GridScale_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_HideArrived_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_HideArrived_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_HideArrived_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_HideArrived_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_HideCursor_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_HideCursor_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_HideCursor_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_HideCursor_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_HideLimits_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_HideLimits_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_HideLimits_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_HideLimits_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_LimitAreas_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_LimitAreas_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_LimitAreas_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_LimitAreas_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_LimitLines_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_LimitLines_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_LimitLines_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_LimitLines_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_Multigraph_Join_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_Multigraph_Join_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_Multigraph_Join_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_Multigraph_Join_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_Multigraph_Overlay_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_Multigraph_Overlay_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_Multigraph_Overlay_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_Multigraph_Overlay_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_Multigraph_RealTime_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_Multigraph_RealTime_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_Multigraph_RealTime_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_Multigraph_RealTime_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_OneCursor_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_OneCursor_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_OneCursor_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_OneCursor_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_TransitStrong_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_TransitStrong_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_TransitStrong_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_TransitStrong_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_TwoCursors_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_TwoCursors_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Layout_TwoCursors_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Layout_TwoCursors_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_About_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_About_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_About_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_About_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Close_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Close_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Close_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Close_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Exit_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Exit_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Exit_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Exit_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_New_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_New_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_New_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_New_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Open_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Open_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Open_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Open_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Options_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Options_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Options_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Options_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Save_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Save_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_Save_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_Save_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_SaveAs_16x16 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_SaveAs_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Project_SaveAs_32x32 {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Project_SaveAs_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Tabs_Chart {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Tabs_Chart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Tabs_File {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Tabs_File", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Tabs_Marker {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Tabs_Marker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Tabs_Memo {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Tabs_Memo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Tabs_Report {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Tabs_Report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fenretorVIEWER_Tabs_Table {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Tabs_Table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für den Transit-Tag können Grenzwerte überschritten werden (Transit hat maximale Priorität) ähnelt.
        /// </summary>
        public static string EventTypeCumulative {
            get {
                return ResourceManager.GetString("EventTypeCumulative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Während einer Transit dürfen Grenzwerte nicht überschritten werden ähnelt.
        /// </summary>
        public static string EventTypeSingle {
            get {
                return ResourceManager.GetString("EventTypeSingle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei ähnelt.
        /// </summary>
        public static string FileMenuButtonCaption {
            get {
                return ResourceManager.GetString("FileMenuButtonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm, Ansicht: {0}, Feld: {1} ähnelt.
        /// </summary>
        public static string FormAppTabChart {
            get {
                return ResourceManager.GetString("FormAppTabChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiinformationen ähnelt.
        /// </summary>
        public static string FormAppTabFile {
            get {
                return ResourceManager.GetString("FormAppTabFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz ähnelt.
        /// </summary>
        public static string FormAppTabMemo {
            get {
                return ResourceManager.GetString("FormAppTabMemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bericht ähnelt.
        /// </summary>
        public static string FormAppTabReport {
            get {
                return ResourceManager.GetString("FormAppTabReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten ähnelt.
        /// </summary>
        public static string FormAppTabTable {
            get {
                return ResourceManager.GetString("FormAppTabTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markierung ähnelt.
        /// </summary>
        public static string FormAppTapMarker {
            get {
                return ResourceManager.GetString("FormAppTapMarker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gitternetz: ähnelt.
        /// </summary>
        public static string LabelToolGrid {
            get {
                return ResourceManager.GetString("LabelToolGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt verwendet ähnelt.
        /// </summary>
        public static string LabelToolRecentProject {
            get {
                return ResourceManager.GetString("LabelToolRecentProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bericht ähnelt.
        /// </summary>
        public static string LabelToolReportCaption {
            get {
                return ResourceManager.GetString("LabelToolReportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamten Text ähnelt.
        /// </summary>
        public static string RadioButtonBottomTabMemoAllView {
            get {
                return ResourceManager.GetString("RadioButtonBottomTabMemoAllView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text der aktuell angezeigten Transit ähnelt.
        /// </summary>
        public static string RadioButtonBottomTabMemoCurrentView {
            get {
                return ResourceManager.GetString("RadioButtonBottomTabMemoCurrentView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtdatensatz ähnelt.
        /// </summary>
        public static string RadioButtonBottomTabTableRangeAllData {
            get {
                return ResourceManager.GetString("RadioButtonBottomTabTableRangeAllData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuelle Ansicht ähnelt.
        /// </summary>
        public static string RadioButtonBottomTabTableRangeCurrentView {
            get {
                return ResourceManager.GetString("RadioButtonBottomTabTableRangeCurrentView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cursordatensatz ähnelt.
        /// </summary>
        public static string RadioButtonBottomTabTableRangeCursors {
            get {
                return ResourceManager.GetString("RadioButtonBottomTabTableRangeCursors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Zeitzone ähnelt.
        /// </summary>
        public static string RibbonGoupTimeZone {
            get {
                return ResourceManager.GetString("RibbonGoupTimeZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Alarm ähnelt.
        /// </summary>
        public static string RibbonGroupAlarmLimits {
            get {
                return ResourceManager.GetString("RibbonGroupAlarmLimits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Cursor ähnelt.
        /// </summary>
        public static string RibbonGroupCursors {
            get {
                return ResourceManager.GetString("RibbonGroupCursors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Raster ähnelt.
        /// </summary>
        public static string RibbonGroupGrid {
            get {
                return ResourceManager.GetString("RibbonGroupGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Markierung ähnelt.
        /// </summary>
        public static string RibbonGroupMarker {
            get {
                return ResourceManager.GetString("RibbonGroupMarker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Multigraph ähnelt.
        /// </summary>
        public static string RibbonGroupMultiGraph {
            get {
                return ResourceManager.GetString("RibbonGroupMultiGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe PDF-Dateien ähnelt.
        /// </summary>
        public static string RibbonGroupPDFFiles {
            get {
                return ResourceManager.GetString("RibbonGroupPDFFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Permanentes Ereignis ähnelt.
        /// </summary>
        public static string RibbonGroupPermanent {
            get {
                return ResourceManager.GetString("RibbonGroupPermanent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Schiene ähnelt.
        /// </summary>
        public static string RibbonGroupRange {
            get {
                return ResourceManager.GetString("RibbonGroupRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Transit ähnelt.
        /// </summary>
        public static string RibbonGroupTransitArrived {
            get {
                return ResourceManager.GetString("RibbonGroupTransitArrived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Diagramm ähnelt.
        /// </summary>
        public static string RibbonGroupViews {
            get {
                return ResourceManager.GetString("RibbonGroupViews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Markierung ähnelt.
        /// </summary>
        public static string RibbonGroupZoom {
            get {
                return ResourceManager.GetString("RibbonGroupZoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Sprünge ähnelt.
        /// </summary>
        public static string RibbonGroupZoomManually {
            get {
                return ResourceManager.GetString("RibbonGroupZoomManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe Zeitsprung ähnelt.
        /// </summary>
        public static string RibbonGroupZoomSkipping {
            get {
                return ResourceManager.GetString("RibbonGroupZoomSkipping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm ähnelt.
        /// </summary>
        public static string RibbonTabChart {
            get {
                return ResourceManager.GetString("RibbonTabChart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten ähnelt.
        /// </summary>
        public static string RibbonTabData {
            get {
                return ResourceManager.GetString("RibbonTabData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Layout ähnelt.
        /// </summary>
        public static string RibbonTabLayout {
            get {
                return ResourceManager.GetString("RibbonTabLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spalten einrichten ähnelt.
        /// </summary>
        public static string SetupColumns {
            get {
                return ResourceManager.GetString("SetupColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzten Transit anzeigen ähnelt.
        /// </summary>
        public static string StateButtonShowLastTransitArrived {
            get {
                return ResourceManager.GetString("StateButtonShowLastTransitArrived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitmarke hinzufügen ähnelt.
        /// </summary>
        public static string StateButtonToolAddMarker {
            get {
                return ResourceManager.GetString("StateButtonToolAddMarker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschreitungsbereich ähnelt.
        /// </summary>
        public static string StateButtonToolAlarmLimitArea {
            get {
                return ResourceManager.GetString("StateButtonToolAlarmLimitArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschreitungslinie ähnelt.
        /// </summary>
        public static string StateButtonToolAlarmLimitLine {
            get {
                return ResourceManager.GetString("StateButtonToolAlarmLimitLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alarmgrenzen ausblenden ähnelt.
        /// </summary>
        public static string StateButtonToolAlarmLimitsHide {
            get {
                return ResourceManager.GetString("StateButtonToolAlarmLimitsHide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cursor ausblenden ähnelt.
        /// </summary>
        public static string StateButtonToolCursorsHide {
            get {
                return ResourceManager.GetString("StateButtonToolCursorsHide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelcursor ähnelt.
        /// </summary>
        public static string StateButtonToolCursorsOne {
            get {
                return ResourceManager.GetString("StateButtonToolCursorsOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Doppelcursor ähnelt.
        /// </summary>
        public static string StateButtonToolCursorsTwo {
            get {
                return ResourceManager.GetString("StateButtonToolCursorsTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbinden ähnelt.
        /// </summary>
        public static string StateButtonToolMultiGraphJoin {
            get {
                return ResourceManager.GetString("StateButtonToolMultiGraphJoin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überlagern ähnelt.
        /// </summary>
        public static string StateButtonToolMultiGraphOverlay {
            get {
                return ResourceManager.GetString("StateButtonToolMultiGraphOverlay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die das echtzeitabhängig ähnelt.
        /// </summary>
        public static string StateButtonToolMultiGraphRealtime {
            get {
                return ResourceManager.GetString("StateButtonToolMultiGraphRealtime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Starke Linien anzeigen ähnelt.
        /// </summary>
        public static string StateButtonToolTransitArrivedStrongLine {
            get {
                return ResourceManager.GetString("StateButtonToolTransitArrivedStrongLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alles ähnelt.
        /// </summary>
        public static string TabViewAllData {
            get {
                return ResourceManager.GetString("TabViewAllData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notizen anzeigen: ähnelt.
        /// </summary>
        public static string TabViewMemoShowMemoTypeLabel {
            get {
                return ResourceManager.GetString("TabViewMemoShowMemoTypeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Ansicht ähnelt.
        /// </summary>
        public static string TabViewNewView {
            get {
                return ResourceManager.GetString("TabViewNewView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datensätze anzeigen aus: ähnelt.
        /// </summary>
        public static string TabViewTableShowTableRangeTypeLabel {
            get {
                return ResourceManager.GetString("TabViewTableShowTableRangeTypeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weltzeit UTC ähnelt.
        /// </summary>
        public static string TimeZoneUTC {
            get {
                return ResourceManager.GetString("TimeZoneUTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-1 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus1 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-10 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus10 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-11 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus11 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-12 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus12 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-2 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus2 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-3 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus3 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-3:30 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus3_30 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus3_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-4 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus4 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-5 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus5 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-6 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus6 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-7 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus7 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-8 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus8 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC-9 ähnelt.
        /// </summary>
        public static string TimeZoneUTCMinus9 {
            get {
                return ResourceManager.GetString("TimeZoneUTCMinus9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+1 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus1 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+10 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus10 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+11 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus11 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+12 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus12 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+13 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus13 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+2 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus2 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+3 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus3 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+3:30 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus3_30 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus3_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+4 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus4 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+4:30 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus4_30 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus4_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+5 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus5 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+5:30 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus5_30 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus5_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+5:45 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus5_45 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus5_45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+6 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus6 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+6:30 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus6_30 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus6_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+7 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus7 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+8 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus8 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+9 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus9 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UTC+9:30 ähnelt.
        /// </summary>
        public static string TimeZoneUTCPlus9_30 {
            get {
                return ResourceManager.GetString("TimeZoneUTCPlus9_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag(e) ähnelt.
        /// </summary>
        public static string UnitTimeDays {
            get {
                return ResourceManager.GetString("UnitTimeDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunde(n) ähnelt.
        /// </summary>
        public static string UnitTimeHours {
            get {
                return ResourceManager.GetString("UnitTimeHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minute(n) ähnelt.
        /// </summary>
        public static string UnitTimeMinutes {
            get {
                return ResourceManager.GetString("UnitTimeMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbegrenzt... ähnelt.
        /// </summary>
        public static string ViolationsUnlimited {
            get {
                return ResourceManager.GetString("ViolationsUnlimited", resourceCulture);
            }
        }
        
        public static string ButtonToolZoomString {
            get {
                return ResourceManager.GetString("ButtonToolZoomString", resourceCulture);
            }
        }
        
        public static string CheckBoxZoomYAxisBothString {
            get {
                return ResourceManager.GetString("CheckBoxZoomYAxisBothString", resourceCulture);
            }
        }
        
        public static string CheckBoxZoomYAxisLeftString {
            get {
                return ResourceManager.GetString("CheckBoxZoomYAxisLeftString", resourceCulture);
            }
        }
        
        public static string CheckBoxZoomYAxisRightString {
            get {
                return ResourceManager.GetString("CheckBoxZoomYAxisRightString", resourceCulture);
            }
        }
        
        public static string ReportTypeNameAssessment {
            get {
                return ResourceManager.GetString("ReportTypeNameAssessment", resourceCulture);
            }
        }
        
        public static string ReportTypeNameMapping {
            get {
                return ResourceManager.GetString("ReportTypeNameMapping", resourceCulture);
            }
        }
        
        public static string ReportTypeNameStandard {
            get {
                return ResourceManager.GetString("ReportTypeNameStandard", resourceCulture);
            }
        }
        
        public static string UnitTimeMinute {
            get {
                return ResourceManager.GetString("UnitTimeMinute", resourceCulture);
            }
        }
    }
}
