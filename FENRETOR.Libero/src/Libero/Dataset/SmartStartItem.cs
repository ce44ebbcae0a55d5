/*
 * Holds the settings for one SmartStart item as a serializable set of plain properties. These
 * cover its appearance, the device family and start mode, which passwords, profile and timezone to
 * apply, and per-slot rules for twenty text slots: report title, filename, eight info lines, eight
 * info fields and two hidden lines. The constructor gives every setting a known default, so a new
 * item has no slot editable, no dropdown text, nothing mandatory and no password applied. Each
 * slot is described by four properties that share its suffix: an edit mode, a dropdown string, a
 * dropdown allow-edit flag and a mandatory flag. EditDuringConfig is the only derived value, and
 * it is recomputed from the twenty edit modes on every read.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Formatters that honour this attribute store the instance's fields, which here means the
    /// hidden backing fields of the auto-properties as well as the private field below.
    /// </summary>
    [Serializable] 
    public class SmartStartItem
    {
        private bool editDuringConfig;


        /// <summary>
        /// Members take the numbers 0, 1 and 2 in declared order, so LiberoCx is also what an unset
        /// field of this type holds. Appending a member keeps stored numbers stable, while
        /// inserting or reordering shifts them.
        /// </summary>
        public enum DeviceFamilyEnum
        {
            LiberoCx,
            LiberoTx,
            unsupported
        }

        /// <summary>
        /// NoAccess is member 0, so it is both the constructor's choice for every slot and the
        /// value of an unset field. EditDuringConfig treats any other member as making the item
        /// editable.
        /// </summary>
        public enum EditModeType
        {
            NoAccess,
            AddOnly,
            Edit,
            AddDropdown,
            InsertDropdown
        }

        /// <summary>
        /// Restart is member 0, matching both the constructor default and the value of an unset
        /// field.
        /// </summary>
        public enum StartModeEnum
        {
            Restart,
            ApplyProfile
        }

        /// <summary>
        /// Every property is set explicitly rather than left at its type default. This matters most
        /// for the strings, which would otherwise be null rather than empty, and for Title and
        /// Color, which would have no value at all.
        /// </summary>
        public SmartStartItem()
        {
            Order = 0;
            Title = ResourceDataset.NewItem;
            
            // Builds the colour as "R;G;B" from the system Control colour, reading it once per
            // component. For example, a Control colour of 240, 240, 240 gives the string
            // "240;240;240".
            Color = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control ).R+";"+
                    System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control ).G  +";"+
                    System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control ).B;

            StartMode = StartModeEnum.Restart;

            ConfirmConfiguration = false;
            ConfigurationProfile = string.Empty;
            ApplyConfigurationPassword = false;
            ApplyDataPassword = false;
            ApplyBluetoothPassword = false;
            ConfigurationPassword = string.Empty;
            DataPassword = string.Empty;
            BluetoothPassword = string.Empty;

            // LiberoCx is member 0 of DeviceFamilyEnum, so this matches the value an unset field
            // would have.
            DeviceFamily = DeviceFamilyEnum.LiberoCx;

            SetLocalTimezone = false;

            // All twenty edit modes start at NoAccess, which is why EditDuringConfig reads false
            // on a freshly built item.
            EditModeReportTitle = EditModeType.NoAccess;
            EditModeFilename    = EditModeType.NoAccess;
            EditModeInfoLine1   = EditModeType.NoAccess;
            EditModeInfoLine2   = EditModeType.NoAccess;
            EditModeInfoLine3   = EditModeType.NoAccess;
            EditModeInfoLine4   = EditModeType.NoAccess;
            EditModeInfoLine5   = EditModeType.NoAccess;
            EditModeInfoLine6   = EditModeType.NoAccess;
            EditModeInfoLine7   = EditModeType.NoAccess;
            EditModeInfoLine8   = EditModeType.NoAccess;
            EditModeInfoField1  = EditModeType.NoAccess;
            EditModeInfoField2  = EditModeType.NoAccess;
            EditModeInfoField3  = EditModeType.NoAccess;
            EditModeInfoField4  = EditModeType.NoAccess;
            EditModeInfoField5  = EditModeType.NoAccess;
            EditModeInfoField6  = EditModeType.NoAccess;
            EditModeInfoField7  = EditModeType.NoAccess;
            EditModeInfoField8  = EditModeType.NoAccess;
            EditModeHiddenLine1 = EditModeType.NoAccess;
            EditModeHiddenLine2 = EditModeType.NoAccess;

            EditDuringConfig = false;
            
            // Empty strings rather than null, so string operations on a new item's dropdown text
            // do not meet null.
            DropdownReportTitle = string.Empty;
            DropdownFilename    = string.Empty;
            DropdownInfoLine1   = string.Empty;
            DropdownInfoLine2   = string.Empty;
            DropdownInfoLine3   = string.Empty;
            DropdownInfoLine4   = string.Empty;
            DropdownInfoLine5   = string.Empty;
            DropdownInfoLine6   = string.Empty;
            DropdownInfoLine7   = string.Empty;
            DropdownInfoLine8   = string.Empty;
            DropdownInfoField1  = string.Empty;
            DropdownInfoField2  = string.Empty;
            DropdownInfoField3  = string.Empty;
            DropdownInfoField4  = string.Empty;
            DropdownInfoField5  = string.Empty;
            DropdownInfoField6  = string.Empty;
            DropdownInfoField7  = string.Empty;
            DropdownInfoField8  = string.Empty;
            DropdownHiddenLine1 = string.Empty;
            DropdownHiddenLine2 = string.Empty;

            // Each slot's dropdown allow-edit flag starts false, alongside its empty dropdown
            // string above.
            DropdownReportTitleAllowEdit = false;
            DropdownFilenameAllowEdit    = false;
            DropdownInfoLine1AllowEdit   = false;
            DropdownInfoLine2AllowEdit   = false;
            DropdownInfoLine3AllowEdit   = false;
            DropdownInfoLine4AllowEdit   = false;
            DropdownInfoLine5AllowEdit   = false;
            DropdownInfoLine6AllowEdit   = false;
            DropdownInfoLine7AllowEdit   = false;
            DropdownInfoLine8AllowEdit   = false;
            DropdownInfoField1AllowEdit  = false;
            DropdownInfoField2AllowEdit  = false;
            DropdownInfoField3AllowEdit  = false;
            DropdownInfoField4AllowEdit  = false;
            DropdownInfoField5AllowEdit  = false;
            DropdownInfoField6AllowEdit  = false;
            DropdownInfoField7AllowEdit  = false;
            DropdownInfoField8AllowEdit  = false;
            DropdownHiddenLine1AllowEdit = false;
            DropdownHiddenLine2AllowEdit = false;

            // No slot starts out mandatory; the twenty flags cover the same slots as the edit
            // modes.
            MandatoryReportTitle = false;
            MandatoryFilename    = false;
            MandatoryInfoLine1   = false;
            MandatoryInfoLine2   = false;
            MandatoryInfoLine3   = false;
            MandatoryInfoLine4   = false;
            MandatoryInfoLine5   = false;
            MandatoryInfoLine6   = false;
            MandatoryInfoLine7   = false;
            MandatoryInfoLine8   = false;
            MandatoryInfoField1  = false;
            MandatoryInfoField2  = false;
            MandatoryInfoField3  = false;
            MandatoryInfoField4  = false;
            MandatoryInfoField5  = false;
            MandatoryInfoField6  = false;
            MandatoryInfoField7  = false;
            MandatoryInfoField8  = false;
            MandatoryHiddenLine1 = false;
            MandatoryHiddenLine2 = false;


        }


        //** Appearance ************************************************************************************************

        public int Order { get; set; }         // do not change internal name
        /// <summary>
        /// The hidden backing field of each auto-property is named after the property. Renaming
        /// Order, Title or Color therefore changes the stored field name, and data saved under the
        /// old name no longer lines up with it.
        /// </summary>
        public string Title { get; set; }      // do not change internal name
        public string Color { get; set; }      // do not change internal name




        //** SmartStart mode *******************************************************************************************
        
        public DeviceFamilyEnum DeviceFamily { get; set; }
        /// <summary>
        /// Both values default in the constructor to member 0 of their enums: LiberoCx and Restart.
        /// </summary>
        public StartModeEnum StartMode { get; set; }
        /// <summary>
        /// ConfirmConfiguration starts false and ConfigurationProfile starts empty rather than
        /// null.
        /// </summary>
        public bool ConfirmConfiguration { get; set; }
        public string ConfigurationProfile { get; set; }

        //**************************************************************************************************************

        public bool ApplyConfigurationPassword { get; set; }
        /// <summary>
        /// Each Apply flag pairs with the password string of the same name. The constructor leaves
        /// all three flags false and all three strings empty.
        /// </summary>
        public bool ApplyDataPassword { get; set; }
        public bool ApplyBluetoothPassword { get; set; }
        public string ConfigurationPassword { get; set; }
        public string DataPassword { get; set; }
        public string BluetoothPassword { get; set; }
        /// <summary>
        /// Starts false in the constructor.
        /// </summary>
        public bool SetLocalTimezone { get; set; }

        //**************************************************************************************************************


        public EditModeType EditModeReportTitle { get; set; }
        /// <summary>
        /// Together with EditModeReportTitle above, these are exactly the twenty values the
        /// EditDuringConfig getter checks. A slot added here must also be added to that check and
        /// to the constructor, or the derived flag will ignore it.
        /// </summary>
        public EditModeType EditModeFilename    { get; set; }
        public EditModeType EditModeInfoLine1   { get; set; }
        public EditModeType EditModeInfoLine2   { get; set; }
        public EditModeType EditModeInfoLine3   { get; set; }
        public EditModeType EditModeInfoLine4   { get; set; }
        public EditModeType EditModeInfoLine5   { get; set; }
        public EditModeType EditModeInfoLine6   { get; set; }
        public EditModeType EditModeInfoLine7   { get; set; }
        public EditModeType EditModeInfoLine8   { get; set; }
        public EditModeType EditModeInfoField1  { get; set; }
        public EditModeType EditModeInfoField2  { get; set; }
        public EditModeType EditModeInfoField3  { get; set; }
        public EditModeType EditModeInfoField4  { get; set; }
        public EditModeType EditModeInfoField5  { get; set; }
        public EditModeType EditModeInfoField6  { get; set; }
        public EditModeType EditModeInfoField7  { get; set; }
        public EditModeType EditModeInfoField8  { get; set; }
        public EditModeType EditModeHiddenLine1 { get; set; }
        public EditModeType EditModeHiddenLine2 { get; set; }
        



        /// <summary>
        /// One dropdown string per slot, over the same twenty slots as the edit modes. Here
        /// Filename is declared before ReportTitle, unlike the other groups.
        /// </summary>
        public string DropdownFilename    { get; set; }
        public string DropdownReportTitle { get; set; }
        public string DropdownInfoLine1   { get; set; }
        public string DropdownInfoLine2   { get; set; }
        public string DropdownInfoLine3   { get; set; }
        public string DropdownInfoLine4   { get; set; }
        public string DropdownInfoLine5   { get; set; }
        public string DropdownInfoLine6   { get; set; }
        public string DropdownInfoLine7   { get; set; }
        public string DropdownInfoLine8   { get; set; }
        public string DropdownInfoField1  { get; set; }
        public string DropdownInfoField2  { get; set; }
        public string DropdownInfoField3  { get; set; }
        public string DropdownInfoField4  { get; set; }
        public string DropdownInfoField5  { get; set; }
        public string DropdownInfoField6  { get; set; }
        public string DropdownInfoField7  { get; set; }
        public string DropdownInfoField8  { get; set; }
        public string DropdownHiddenLine1 { get; set; }
        public string DropdownHiddenLine2 { get; set; }


        /// <summary>
        /// One allow-edit flag per slot's dropdown. Like the other per-slot groups, it must be
        /// extended in step with the edit modes and the constructor.
        /// </summary>
        public bool  DropdownReportTitleAllowEdit { get; set; }
        public bool  DropdownFilenameAllowEdit    { get; set; }
        public bool  DropdownInfoLine1AllowEdit   { get; set; }
        public bool  DropdownInfoLine2AllowEdit   { get; set; }
        public bool  DropdownInfoLine3AllowEdit   { get; set; }
        public bool  DropdownInfoLine4AllowEdit   { get; set; }
        public bool  DropdownInfoLine5AllowEdit   { get; set; }
        public bool  DropdownInfoLine6AllowEdit   { get; set; }
        public bool  DropdownInfoLine7AllowEdit   { get; set; }
        public bool  DropdownInfoLine8AllowEdit   { get; set; }
        public bool  DropdownInfoField1AllowEdit  { get; set; }
        public bool  DropdownInfoField2AllowEdit  { get; set; }
        public bool  DropdownInfoField3AllowEdit  { get; set; }
        public bool  DropdownInfoField4AllowEdit  { get; set; }
        public bool  DropdownInfoField5AllowEdit  { get; set; }
        public bool  DropdownInfoField6AllowEdit  { get; set; }
        public bool  DropdownInfoField7AllowEdit  { get; set; }
        public bool  DropdownInfoField8AllowEdit  { get; set; }
        public bool  DropdownHiddenLine1AllowEdit { get; set; }
        public bool  DropdownHiddenLine2AllowEdit { get; set; }



        /// <summary>
        /// Per-slot mandatory flags, twenty in all, matching the edit-mode slots one for one.
        /// </summary>
        public bool MandatoryReportTitle { get; set; }
        public bool MandatoryFilename    { get; set; }
        public bool MandatoryInfoLine1   { get; set; }
        public bool MandatoryInfoLine2   { get; set; }
        public bool MandatoryInfoLine3   { get; set; }
        public bool MandatoryInfoLine4   { get; set; }
        public bool MandatoryInfoLine5   { get; set; }
        public bool MandatoryInfoLine6   { get; set; }
        public bool MandatoryInfoLine7   { get; set; }
        public bool MandatoryInfoLine8   { get; set; }
        public bool MandatoryInfoField1  { get; set; }
        public bool MandatoryInfoField2  { get; set; }
        public bool MandatoryInfoField3  { get; set; }
        public bool MandatoryInfoField4  { get; set; }
        public bool MandatoryInfoField5  { get; set; }
        public bool MandatoryInfoField6  { get; set; }
        public bool MandatoryInfoField7  { get; set; }
        public bool MandatoryInfoField8  { get; set; }
        public bool MandatoryHiddenLine1 { get; set; }
        public bool MandatoryHiddenLine2 { get; set; }

        // EditDuringConfig is true if at least one of the edit modes is not NoAccess
        public bool EditDuringConfig
        {
            // Recomputes the result on every read by testing the twenty edit modes in turn, and
            // stops at the first one that is not NoAccess. For example, if every slot is NoAccess
            // except EditModeInfoField3 set to AddOnly, the test reaches that slot and returns
            // true.
            get
            {
                if (
                    EditModeReportTitle != EditModeType.NoAccess ||
                    EditModeFilename    != EditModeType.NoAccess ||
                    EditModeInfoLine1   != EditModeType.NoAccess ||
                    EditModeInfoLine2   != EditModeType.NoAccess ||
                    EditModeInfoLine3   != EditModeType.NoAccess ||
                    EditModeInfoLine4   != EditModeType.NoAccess ||
                    EditModeInfoLine5   != EditModeType.NoAccess ||
                    EditModeInfoLine6   != EditModeType.NoAccess ||
                    EditModeInfoLine7   != EditModeType.NoAccess ||
                    EditModeInfoLine8   != EditModeType.NoAccess ||
                    EditModeInfoField1  != EditModeType.NoAccess ||
                    EditModeInfoField2  != EditModeType.NoAccess ||
                    EditModeInfoField3  != EditModeType.NoAccess ||
                    EditModeInfoField4  != EditModeType.NoAccess ||
                    EditModeInfoField5  != EditModeType.NoAccess ||
                    EditModeInfoField6  != EditModeType.NoAccess ||
                    EditModeInfoField7  != EditModeType.NoAccess ||
                    EditModeInfoField8  != EditModeType.NoAccess ||
                    EditModeHiddenLine1 != EditModeType.NoAccess ||
                    EditModeHiddenLine2 != EditModeType.NoAccess
                )
                    return true;

                // Reached only when all twenty edit modes are NoAccess, as they are after the
                // constructor runs.
                return false;
            }
            set => editDuringConfig = value;
        }



    }
}
