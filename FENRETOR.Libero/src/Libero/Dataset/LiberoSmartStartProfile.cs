using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Summary description for LiberoSmartStartProfile.
    /// </summary>
    [Serializable]
    public class LiberoSmartStartProfile
    {
        private const double profileVersion = 1.6;

        /// <summary>
        /// The profile file-header, defines the version of the file and a checksum, for integrity-check.
        /// </summary>
        private ProfileDefinition profile; // h-file

        /// <summary>
        /// A dynamic array, containing SmartStartItem (the different Libero SmartStart thaht are executed)
        /// If the dynamic array stores the data per item (title, comment, ...)
        /// </summary>
        private ArrayList items;  // h-file

        /// <summary>
        /// Information about the application (only used for executable-files)
        /// </summary>
        private SmartStartAppDetails application; // h-file

        /// <summary>
        /// Generated after the full successful execution of the DV profile
        /// </summary>
        private SmartStartConfReport configurationReport; // h-file

        /// <summary>
        /// Allows to start an application (EDE, DA) after a successful execution of the DV profile
        /// </summary>
        private SmartStartLauncher applicationLauncher; // h-file

        /// <summary>
        /// Allows to set options while running the DV profile
        /// </summary>
        private SmartStartOptions options; // h-file

        /// <summary>
        /// A new profile carries the current profileVersion and non-null sub-objects, so Compare
        /// and GetChecksum can use them without null checks.
        /// </summary>
        public LiberoSmartStartProfile()
        {
            profile = new ProfileDefinition(ProfileDefinition.ProfileType.LiberoSmartStart, profileVersion);
            items = new ArrayList();

            // set default value
            application = new SmartStartAppDetails();

            // set default value
            configurationReport = new SmartStartConfReport();

            // set default value
            applicationLauncher = new SmartStartLauncher();

            // set default value
            options = new SmartStartOptions();
        }

        public ProfileDefinition Profile
        {
            get
            {
                return profile;
            }

            set
            {
                profile = value;
            }
        }

        public SmartStartItem[] Items
        {
            get
            {
                // Returns a new array on each call. Replacing an element of the returned array
                // leaves the stored list unchanged.
                SmartStartItem[] SSitems = new SmartStartItem[items.Count];
                items.CopyTo(SSitems);
                return SSitems;
            }

            set
            {
                // A null assignment is ignored and the current items are kept, which protects the
                // list when the XML has no Items element.
                if (value == null)
                {
                    return;
                }

                SmartStartItem[] _items = value;
                // Items are taken in the order given and their Order values are kept as stored,
                // not renumbered. Call SortItems if the index must match Order.
                items.Clear();
                foreach (SmartStartItem _item in _items)
                {
                    items.Add(_item);
                }
            }
        }

        /// <summary>
        /// Information about the application (only used for executable-files)
        /// </summary>
        public SmartStartAppDetails Application
        {
            get
            {
                return application;
            }

            set
            {
                application = value;
            }
        }

        /// <summary>
        /// Generated after the full successful execution of the DV profile
        /// </summary>
        public SmartStartConfReport ConfigurationReport
        {
            get
            {
                return configurationReport;
            }

            set
            {
                configurationReport = value;
            }
        }

        /// <summary>
        /// Allows to start an application (EDE, DA) after a successful execution of the DV profile
        /// </summary>
        public SmartStartLauncher ApplicationLauncher
        {
            get
            {
                return applicationLauncher;
            }

            set
            {
                applicationLauncher = value;
            }
        }

        /// <summary>
        /// Allows to set options while running the DV profile
        /// </summary>
        public SmartStartOptions Options
        {
            get
            {
                return options;
            }

            set
            {
                options = value;
            }
        }

        /// <summary>
        /// Allows to add a new item in the dynamic array. The new item is inserted at
        /// the end of the dynamic array.
        /// </summary>
        /// <returns>address (position in the dynamic array) of the new item added</returns>
        public Int32 AddItem()
        {
            SmartStartItem item = new SmartStartItem();
            // Order is the count before the add, so a new item lands at the end with a matching
            // index. For example, with 2 existing items the new one gets Order 2 and " 3" is
            // appended to its title.
            item.Order = items.Count;
            item.Title += " " + Convert.ToString(item.Order + 1);
            // ArrayList.Add returns the new index, which equals Order while the Order values run
            // 0..n-1.
            return items.Add(item);
        }

        /// <summary>
        /// ModifiyItem: When the smartStartItem, at the Position ItemNumber, is modified,
        /// then the modified ItemData replaces the existing one
        /// </summary>
        /// <param name="ItemNumber"></param>
        /// <param name="ItemData"></param>
        public void ModifyItem(int ItemNumber, SmartStartItem ItemData)
        {
            // Positions past the end are ignored without error. Each field is copied separately,
            // so the target item object stays in place and keeps its Order.
            if (ItemNumber > (Items.Length - 1))
            {
                return;
            }

            Items[ItemNumber].ApplyConfigurationPassword = ItemData.ApplyConfigurationPassword;
            Items[ItemNumber].ApplyDataPassword = ItemData.ApplyDataPassword;
            Items[ItemNumber].ApplyBluetoothPassword = ItemData.ApplyBluetoothPassword;
            Items[ItemNumber].Color = ItemData.Color;
            Items[ItemNumber].ConfigurationPassword = ItemData.ConfigurationPassword;
            Items[ItemNumber].ConfigurationProfile = ItemData.ConfigurationProfile;
            Items[ItemNumber].ConfirmConfiguration = ItemData.ConfirmConfiguration;
            Items[ItemNumber].DataPassword = ItemData.DataPassword;
            Items[ItemNumber].BluetoothPassword = ItemData.BluetoothPassword;
            Items[ItemNumber].StartMode = ItemData.StartMode;
            Items[ItemNumber].Title = ItemData.Title;
            Items[ItemNumber].EditDuringConfig = ItemData.EditDuringConfig;
            Items[ItemNumber].DeviceFamily = ItemData.DeviceFamily;
            Items[ItemNumber].SetLocalTimezone = ItemData.SetLocalTimezone;

            Items[ItemNumber].EditModeReportTitle = ItemData.EditModeReportTitle;
            Items[ItemNumber].EditModeFilename = ItemData.EditModeFilename;
            Items[ItemNumber].EditModeInfoLine3 = ItemData.EditModeInfoLine3;
            Items[ItemNumber].EditModeInfoLine4 = ItemData.EditModeInfoLine4;
            Items[ItemNumber].EditModeInfoLine5 = ItemData.EditModeInfoLine5;
            Items[ItemNumber].EditModeInfoLine6 = ItemData.EditModeInfoLine6;
            Items[ItemNumber].EditModeInfoLine7 = ItemData.EditModeInfoLine7;
            Items[ItemNumber].EditModeInfoLine8 = ItemData.EditModeInfoLine8;
            Items[ItemNumber].EditModeInfoField1 = ItemData.EditModeInfoField1;
            Items[ItemNumber].EditModeInfoField2 = ItemData.EditModeInfoField2;
            Items[ItemNumber].EditModeInfoField3 = ItemData.EditModeInfoField3;
            Items[ItemNumber].EditModeInfoField4 = ItemData.EditModeInfoField4;
            Items[ItemNumber].EditModeInfoField5 = ItemData.EditModeInfoField5;
            Items[ItemNumber].EditModeInfoField6 = ItemData.EditModeInfoField6;
            Items[ItemNumber].EditModeInfoField7 = ItemData.EditModeInfoField7;
            Items[ItemNumber].EditModeInfoField8 = ItemData.EditModeInfoField8;
            Items[ItemNumber].EditModeHiddenLine1 = ItemData.EditModeHiddenLine1;
            Items[ItemNumber].EditModeHiddenLine2 = ItemData.EditModeHiddenLine2;

            Items[ItemNumber].DropdownReportTitle = ItemData.DropdownReportTitle;
            Items[ItemNumber].DropdownFilename = ItemData.DropdownFilename;
            Items[ItemNumber].DropdownInfoLine3 = ItemData.DropdownInfoLine3;
            Items[ItemNumber].DropdownInfoLine4 = ItemData.DropdownInfoLine4;
            Items[ItemNumber].DropdownInfoLine5 = ItemData.DropdownInfoLine5;
            Items[ItemNumber].DropdownInfoLine6 = ItemData.DropdownInfoLine6;
            Items[ItemNumber].DropdownInfoLine7 = ItemData.DropdownInfoLine7;
            Items[ItemNumber].DropdownInfoLine8 = ItemData.DropdownInfoLine8;
            Items[ItemNumber].DropdownInfoField1 = ItemData.DropdownInfoField1;
            Items[ItemNumber].DropdownInfoField2 = ItemData.DropdownInfoField2;
            Items[ItemNumber].DropdownInfoField3 = ItemData.DropdownInfoField3;
            Items[ItemNumber].DropdownInfoField4 = ItemData.DropdownInfoField4;
            Items[ItemNumber].DropdownInfoField5 = ItemData.DropdownInfoField5;
            Items[ItemNumber].DropdownInfoField6 = ItemData.DropdownInfoField6;
            Items[ItemNumber].DropdownInfoField7 = ItemData.DropdownInfoField7;
            Items[ItemNumber].DropdownInfoField8 = ItemData.DropdownInfoField8;
            Items[ItemNumber].DropdownHiddenLine1 = ItemData.DropdownHiddenLine1;
            Items[ItemNumber].DropdownHiddenLine2 = ItemData.DropdownHiddenLine2;

            Items[ItemNumber].DropdownReportTitleAllowEdit = ItemData.DropdownReportTitleAllowEdit;
            Items[ItemNumber].DropdownFilenameAllowEdit = ItemData.DropdownFilenameAllowEdit;
            Items[ItemNumber].DropdownInfoLine3AllowEdit = ItemData.DropdownInfoLine3AllowEdit;
            Items[ItemNumber].DropdownInfoLine4AllowEdit = ItemData.DropdownInfoLine4AllowEdit;
            Items[ItemNumber].DropdownInfoLine5AllowEdit = ItemData.DropdownInfoLine5AllowEdit;
            Items[ItemNumber].DropdownInfoLine6AllowEdit = ItemData.DropdownInfoLine6AllowEdit;
            Items[ItemNumber].DropdownInfoLine7AllowEdit = ItemData.DropdownInfoLine7AllowEdit;
            Items[ItemNumber].DropdownInfoLine8AllowEdit = ItemData.DropdownInfoLine8AllowEdit;
            Items[ItemNumber].DropdownInfoField1AllowEdit = ItemData.DropdownInfoField1AllowEdit;
            Items[ItemNumber].DropdownInfoField2AllowEdit = ItemData.DropdownInfoField2AllowEdit;
            Items[ItemNumber].DropdownInfoField3AllowEdit = ItemData.DropdownInfoField3AllowEdit;
            Items[ItemNumber].DropdownInfoField4AllowEdit = ItemData.DropdownInfoField4AllowEdit;
            Items[ItemNumber].DropdownInfoField5AllowEdit = ItemData.DropdownInfoField5AllowEdit;
            Items[ItemNumber].DropdownInfoField6AllowEdit = ItemData.DropdownInfoField6AllowEdit;
            Items[ItemNumber].DropdownInfoField7AllowEdit = ItemData.DropdownInfoField7AllowEdit;
            Items[ItemNumber].DropdownInfoField8AllowEdit = ItemData.DropdownInfoField8AllowEdit;
            Items[ItemNumber].DropdownHiddenLine1AllowEdit = ItemData.DropdownHiddenLine1AllowEdit;
            Items[ItemNumber].DropdownHiddenLine2AllowEdit = ItemData.DropdownHiddenLine2AllowEdit;
            
            Items[ItemNumber].MandatoryReportTitle = ItemData.MandatoryReportTitle;
            Items[ItemNumber].MandatoryFilename = ItemData.MandatoryFilename;
            Items[ItemNumber].MandatoryInfoLine3 = ItemData.MandatoryInfoLine3;
            Items[ItemNumber].MandatoryInfoLine4 = ItemData.MandatoryInfoLine4;
            Items[ItemNumber].MandatoryInfoLine5 = ItemData.MandatoryInfoLine5;
            Items[ItemNumber].MandatoryInfoLine6 = ItemData.MandatoryInfoLine6;
            Items[ItemNumber].MandatoryInfoLine7 = ItemData.MandatoryInfoLine7;
            Items[ItemNumber].MandatoryInfoLine8 = ItemData.MandatoryInfoLine8;
            Items[ItemNumber].MandatoryInfoField1 = ItemData.MandatoryInfoField1;
            Items[ItemNumber].MandatoryInfoField2 = ItemData.MandatoryInfoField2;
            Items[ItemNumber].MandatoryInfoField3 = ItemData.MandatoryInfoField3;
            Items[ItemNumber].MandatoryInfoField4 = ItemData.MandatoryInfoField4;
            Items[ItemNumber].MandatoryInfoField5 = ItemData.MandatoryInfoField5;
            Items[ItemNumber].MandatoryInfoField6 = ItemData.MandatoryInfoField6;
            Items[ItemNumber].MandatoryInfoField7 = ItemData.MandatoryInfoField7;
            Items[ItemNumber].MandatoryInfoField8 = ItemData.MandatoryInfoField8;
            Items[ItemNumber].MandatoryHiddenLine1 = ItemData.MandatoryHiddenLine1;
            Items[ItemNumber].MandatoryHiddenLine2 = ItemData.MandatoryHiddenLine2;
        }

        /// <summary>
        /// Remove the item at the Position = OrderNumber
        /// </summary>
        /// <param name="OrderNumber">the item to be removed</param>
        public void RemoveItem(int OrderNumber)
        {
            // The break must follow Remove: continuing the foreach after the ArrayList has changed
            // throws InvalidOperationException. Only the first item with that Order is removed,
            // and if none matches nothing is removed.
            foreach (SmartStartItem _tmpList in items)
            {
                if (_tmpList.Order == OrderNumber)
                {
                    items.Remove(_tmpList);
                    break;
                }
            }

            // Renumbering closes the gap left by the removed item. For example, removing Order 1
            // from 0,1,2 leaves 0,1.
            SortItems();
        }

        /// <summary>
        /// Sorting the profilefile, based on the Order-value in the SmartStartItem
        /// </summary>
        public void SortItems()
        {
            // After the sort, Order is rewritten to equal the list index. MoveItemUp and
            // MoveItemDown index the list by OrderNumber and depend on this.
            items.Sort(new ItemComparer());

            for (int i = 0; i < items.Count; i++)
            {
                ((SmartStartItem)items[i]).Order = i;
            }
        }

        /// <summary>
        /// Move the item at Position OrderNumber, one position to the top
        /// </summary>
        /// <param name="OrderNumber">the item to be moved</param>
        public void MoveItemUp(int OrderNumber)
        {
            // Swaps the Order values with the item above, then re-sorts. For example, items at 1
            // and 2 become 2 and 1 and change places. OrderNumber 0 does nothing. An OrderNumber
            // at or past the end throws ArgumentOutOfRangeException.
            if (OrderNumber > 0)
            {
                ((SmartStartItem)items[OrderNumber]).Order -= 1;
                ((SmartStartItem)items[OrderNumber - 1]).Order += 1;
                SortItems();
            }
        }

        /// <summary>
        /// Move the item at Position OrderNumber, one position down
        /// </summary>
        /// <param name="OrderNumber">the item to be down</param>
        public void MoveItemDown(int OrderNumber)
        {
            // This is the mirror of MoveItemUp: the last item does nothing. A negative OrderNumber
            // throws ArgumentOutOfRangeException.
            if (OrderNumber < (items.Count - 1))
            {
                ((SmartStartItem)items[OrderNumber]).Order += 1;
                ((SmartStartItem)items[OrderNumber + 1]).Order -= 1;
                SortItems();
            }
        }

        /// <summary>
        /// Saving the SmartStart-profile to Filename
        /// </summary>
        /// <param name="Filename">The saved profile file</param>
        /// <returns>true if the profile is saved, false if not</returns>
        public bool SaveProfile(string Filename)
        {
            // Update all profile fields, never trust the Profile object
            Profile.Version = profileVersion;

            // The checksum will check if the content has been modified
            Profile.Checksum = GetChecksum();

            // add data about the file creation
            // add a readable date-time, in the local time zone
            Profile.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss '(UTC'zzz')'");
            // The header fields are set before serializing so the file carries them. Only Items
            // and the sub-objects go into the checksum, so CreateDate and CreateBy never affect
            // it.
            Profile.CreateBy = Environment.MachineName + "/" + Environment.UserName;

            // The checksum is computed with the current version, which matches what LoadProfile
            // verifies for files at this version.
            XmlSerializer S = new XmlSerializer(GetType());

            try
            {
                // Any failure while creating or writing the file is reported on the console and
                // gives false, never an exception.
                System.IO.StreamWriter stream = System.IO.File.CreateText(Filename);
                S.Serialize(stream, this);
                stream.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads Filename into LS and reports OK, VersionError, ChecksumError or ReadError.
        /// </summary>
        public static ProfileDefinition.OpenResult LoadProfile(string Filename, out LiberoSmartStartProfile LS)
        {
            XmlSerializer S = new XmlSerializer(typeof(LiberoSmartStartProfile));

            // we initialize LS !
            LS = new LiberoSmartStartProfile();

            // LS is assigned before the try, so the out parameter holds a default profile on every
            // error path.
            try
            {
                System.IO.StreamReader LSfile = System.IO.File.OpenText(Filename);
                
                // Read the Version number in the Xml-file
                if (ProfileDefinition.GetFileVersion(LSfile) > LiberoSmartStartProfile.profileVersion)
                {
                    LSfile.Close();
                    return ProfileDefinition.OpenResult.VersionError;
                }

                // GetFileVersion has already read part of the stream, so the position is reset to
                // the start before the full deserialize.
                LSfile.BaseStream.Seek(0, SeekOrigin.Begin);
                LS = ((LiberoSmartStartProfile)S.Deserialize(LSfile));
                LSfile.Close();
                
                // The checksum is only verified when the file's version equals profileVersion.
                // Older files load as OK without a check, and newer ones were already rejected
                // above.
                if (LS.Profile.Version == profileVersion && LS.Profile.Checksum != LS.GetChecksum())
                {
                    return ProfileDefinition.OpenResult.ChecksumError;
                }

                return ProfileDefinition.OpenResult.OK;
            }
            catch (Exception e)
            {
                // Any I/O or XML error, including a missing file, is returned as ReadError and not
                // thrown.
                Console.WriteLine(e.Message);
                return ProfileDefinition.OpenResult.ReadError;
            }
        }

        /// <summary>
        /// Function used to compare the data from an object with the corresponding values
        /// from the current item
        /// </summary>
        /// <param name="DataToCompare">The SmartStartItem data, to compare against</param>
        /// <returns>true if the values are the same, false if different</returns>
        public bool Compare(LiberoSmartStartProfile DataToCompare)
        {
            ////
            // Some test to see if the two data come from the same profile's structure
            ////
            if (!Profile.Compare(DataToCompare.Profile))
            {
                // Each sub-object must match through its own Compare, and the first difference
                // returns false.
                return false;
            }

            ////
            // Check the application info (only used on executable-files)
            ////
            if (!Application.Compare(DataToCompare.Application))
            {
                return false;
            }

            if (!ConfigurationReport.Compare(DataToCompare.ConfigurationReport))
            {
                return false;
            }

            if (!ApplicationLauncher.Compare(DataToCompare.ApplicationLauncher))
            {
                return false;
            }

            if (!Options.Compare(DataToCompare.Options))
            {
                return false;
            }

            ////
            // Check the items (count, order and content)
            ////
            XmlSerializer ItemSerializer = new XmlSerializer(typeof(SmartStartItem[]));
            StringWriter ThisItems = new StringWriter();
            StringWriter OtherItems = new StringWriter();
            ItemSerializer.Serialize(ThisItems, Items);
            ItemSerializer.Serialize(OtherItems, DataToCompare.Items);
            if (ThisItems.ToString() != OtherItems.ToString())
            {
                return false;
            }

            ////
            // End of tests
            ////
            return true;
        }

        /// <summary>
        /// CheckSum, generated when Save
        /// </summary>
        /// <returns></returns>
        public uint GetChecksum()
        {
            // Concat all values that must be verified for consistency, used to generate the checksum
            String _tmpItems = string.Empty;

            XmlSerializer S;
            StringWriter Textwriter;

            // The sections included depend on the stored Profile.Version, so an older file is
            // hashed over only the sections it held. This keeps its checksum reproducible after
            // loading.
            S = new XmlSerializer(Items.GetType());
            Textwriter = new StringWriter();
            S.Serialize(Textwriter, Items);
            _tmpItems += Textwriter.ToString();

            if (Profile.Version > 1)
            {
                S = new XmlSerializer(Application.GetType());
                Textwriter = new StringWriter();
                S.Serialize(Textwriter, Application);
                _tmpItems += Textwriter.ToString();
            }

            // ConfigurationReport and ApplicationLauncher are hashed only for versions above 1.1,
            // and Options only for versions above 1.4.
            if (Profile.Version > 1.1)
            {
                S = new XmlSerializer(ConfigurationReport.GetType());
                Textwriter = new StringWriter();
                S.Serialize(Textwriter, ConfigurationReport);
                _tmpItems += Textwriter.ToString();

                S = new XmlSerializer(ApplicationLauncher.GetType());
                Textwriter = new StringWriter();
                S.Serialize(Textwriter, ApplicationLauncher);
                _tmpItems += Textwriter.ToString();
            }

            if (Profile.Version > 1.4)
            {
                S = new XmlSerializer(Options.GetType());
                Textwriter = new StringWriter();
                S.Serialize(Textwriter, Options);
                _tmpItems += Textwriter.ToString();
            }

            // The two namespace declarations are put in one fixed order, so the checksum does not
            // depend on the order in which the serializer writes them.
            _tmpItems = _tmpItems.Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"");

            // Calc the crc32 for the merged string
            return CryptoCRC32.GetCRC32(LiberoConvert.StringToByteArray(_tmpItems));
        }

        /// <summary>
        /// Clones a profile object (used in the profile editor to easily detect changes)
        /// </summary>
        /// <returns>the clone of the object</returns>
        public LiberoSmartStartProfile Clone()
        {
            // A binary round trip gives a deep copy that shares no objects with the source, so
            // later edits to the original show up in Compare. Every type reachable from this
            // profile must be [Serializable], or Serialize throws.
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(memStream, this);
            memStream.Flush();
            memStream.Seek(0, SeekOrigin.Begin);


            LiberoSmartStartProfile newObject = (LiberoSmartStartProfile)formatter.Deserialize(memStream);

            return newObject;
        }

    } // LiberoSmartStartProfile
}
