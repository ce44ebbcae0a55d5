/*
 * Decides at startup whether the application runs as a user build or a manufacturing build, and
 * validates the command-line options that drive it. ApplicationEnvironment reads an unlock key
 * from the current user's registry. It compares that key, ignoring hyphens and surrounding spaces,
 * with a key derived from a per-machine ID built from the first IP-enabled adapter's MAC address,
 * the machine name, the user name and the product version. CommandLineParser receives the raw
 * argument array through RawData; Parse then splits it into /KEY=value pairs, checks each pair
 * against a fixed set of keys and value rules, and stores accepted pairs in Argument.
 * ApplicationReturnCode holds fixed integer result codes.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Globalization;
using FENRETOR.Libero.Dataset;
using System.Windows.Forms;
using System.Management;

namespace FENRETOR.Libero.SmartStart
{
	/// <summary>
	/// All members are static. GetApplicationMode is the only public entry; it calls
	/// checkUnlockKey, which runs getSystemID and then generateUnlockKey to get the expected key.
	/// </summary>
	public class ApplicationEnvironment
	{

		/// <summary>
		/// InvalidKey is kept apart from UserVersion, so a key that is present but does not match
		/// can be told apart from having no key at all.
		/// </summary>
		public enum ApplicationMode
		{
			UserVersion = 0,
			ManufacturingVersion = 1,
			InvalidKey = 2
		}

		public static ApplicationMode GetApplicationMode()
		{
			string UnlockKey = String.Empty;
			// The path includes ProductVersion, so each version reads its own Factory subkey under
			// HKEY_CURRENT_USER.
			string RegKey = @"Software\" + Application.CompanyName + @"\liberoCONFIG\" + Application.ProductVersion + @"\Factory";
			Microsoft.Win32.RegistryKey MyKey = Microsoft.Win32.Registry.CurrentUser;
			// OpenSubKey returns null when the subkey does not exist; the GetValue call below then
			// throws, and the catch turns that into UserVersion.
			Microsoft.Win32.RegistryKey SubKeyA = MyKey.OpenSubKey(RegKey);
			try
			{
				// If the value is stored with a non-string type, the cast throws, and that also
				// ends in UserVersion.
				UnlockKey = (string) SubKeyA.GetValue("UnlockKey");
			}
			catch
			{
				return ApplicationMode.UserVersion;
				//no unlock key defined at all, therefore it is a user version
			}
			// GetValue returns null when the subkey exists but has no UnlockKey value.
			if ((UnlockKey == String.Empty) || (UnlockKey == null))
			{
				return ApplicationMode.UserVersion;
				//no unlock key defined, therefore it is a user version
			}
			else
			{
				if (checkUnlockKey(UnlockKey))
				{
					return ApplicationMode.ManufacturingVersion;
					//unlock key exists and is valid, therefore it is a factory version
				}
				else
				{
					return ApplicationMode.InvalidKey;
					//unlock key exists, but it is not valid

				}
			}
		}

		/// <summary>
		/// Builds the request code for this machine and user. It joins the lowercased MAC, machine
		/// name and user name with a fixed literal and ProductVersion, hashes the result with
		/// encodeKey, Base64-encodes it, reduces it to a number with LiberoConvert.HashString,
		/// makes that number non-negative, adds an offset and formats it as a hyphen-grouped key. A
		/// change of user, machine, first adapter or product version changes the result, so a
		/// stored key stops matching and GetApplicationMode reports InvalidKey.
		/// </summary>
		private static string getSystemID()
		{
			string Key = getMac() + Environment.MachineName.ToLower() + Environment.UserName.ToLower() + "liberoCONFIG" + Application.ProductVersion;
			byte[] _tmp1 = encodeKey(Key);
			string _tmp2 = Convert.ToBase64String(_tmp1);
			//deterministic hash function implemented in C#.
			Int64 _tmp3 = Math.Abs((Int64)LiberoConvert.HashString(_tmp2));
			// User name and Computer name are needed to avoid extremly high collision rates (1% of the key space)
			// Only double check this formula if you REALLY know what you are doing
			// this formular is needed for backward compatability reasons
			// to check an old unlock key!
			_tmp3 += +2461018337;

			// The offset is added only here and not in generateUnlockKey. Changing the addend
			// therefore changes every request code, and with it every valid unlock key.
			return formatAsKey(_tmp3);
		}

        
        /// <summary>
        /// Returns the MacAddress of the first adapter configuration whose IPEnabled is true, in
        /// the order GetInstances yields them, lowercased. If no adapter qualifies, it returns an
        /// empty string, and the system ID then rests only on the other parts.
        /// </summary>
        private static string getMac()
		{
            // iterate over NICs and LAN interfaces 
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            string MACAddress = string.Empty;
            foreach (ManagementObject mo in moc)
            {
                // The loop keeps going after a match so that every ManagementObject gets disposed.
                if (MACAddress == String.Empty)  // only return MAC Address from first card  
                {
                    if ((bool)mo["IPEnabled"] == true) MACAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            return MACAddress.ToLower();
		}
	            
		/// <summary>
		/// Recomputes the expected key from this machine's request code on every call; nothing is
		/// cached. Only hyphens and leading or trailing spaces are ignored, so '1-234-567-890'
		/// matches '1234567890', but a space inside the key does not.
		/// </summary>
		private static bool checkUnlockKey(string UnlockKey)
		{
			string RequestCode = getSystemID();
			string CorrectUnlockKey = generateUnlockKey(RequestCode);
			if (removeKeyFormat(CorrectUnlockKey).Trim() == removeKeyFormat(UnlockKey).Trim())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Converts the string to bytes with LiberoConvert.StringToByteArray and hashes them with
		/// SHA1Hash.ComputeHash. Both getSystemID and generateUnlockKey go through this method, so
		/// changing it invalidates every existing key.
		/// </summary>
		private static byte[] encodeKey(string Key)
		{
			return SHA1Hash.ComputeHash(LiberoConvert.StringToByteArray(Key));
		}

		/// <summary>
		/// Uses the same hash chain as getSystemID, applied to the request code, but adds no
		/// offset. Hyphens are removed first, so '1-234-567-890' and '1234567890' yield the same
		/// unlock key.
		/// </summary>
		private static string generateUnlockKey(string RequestCode)
		{
			byte[] _tmp1 = encodeKey(removeKeyFormat(RequestCode));
			string _tmp2 = Convert.ToBase64String(_tmp1);
			//deterministic hash function implemented in C#.
			Int64 _tmp3 = Math.Abs((Int64)LiberoConvert.HashString(_tmp2));


			return formatAsKey(_tmp3);
		}

		/// <summary>
		/// Groups the number in threes from the right: 1234567890 becomes '1-234-567-890'. With
		/// fewer than ten digits the '#' slot stays empty and leaves a leading hyphen, which Trim
		/// removes. For example, 42 formats as '-000-000-042' and is returned as '000-000-042'.
		/// </summary>
		private static string formatAsKey(long plainCode)
		{
			string formattedCode = plainCode.ToString("#'-'000'-'000'-'000");
			char[] charsToTrim = { '-' };
			return formattedCode.Trim(charsToTrim);
		}

		/// <summary>
		/// Removes every hyphen, not only the group separators, then trims spaces.
		/// </summary>
		private static string removeKeyFormat(string codeString)
		{
			return codeString.Replace("-", String.Empty).Trim();
		}
	}

	/// <summary>
	/// The CommandLineParser class analyzes commands given by to command prompt.
	/// The commands will be stored in a string dictionary for use by the main program.
	/// </summary>

	public class CommandLineParser
	{
		/// <summary>
		/// Only Parse fills this, with accepted pairs. StringDictionary stores keys in lower case,
		/// so lookups and the duplicate check are case-insensitive. Values are stored after
		/// trimming and, for the PDF text keys, after invalid XML characters are removed.
		/// </summary>
		public StringDictionary Argument;
		/// <summary>
		/// Holds a value for each key Parse accepts. Parse neither reads nor changes it, so a
		/// caller wanting a value for an option that was not given must read it from here.
		/// </summary>
		public StringDictionary DefaultValue;
		/// <summary>
		/// Only the RawData setter sets this field, and Parse splits it, so RawData must be
		/// assigned before Parse is called.
		/// </summary>
		private string commandLine;
		private string[] rawData;
		public enum ParseResult
		{
			OK = 0,
			UnknownParameter = 1,
			MissingParameter = 2,
			ParameterMismatch = 3,
			NoArguments = 4,
			TextTooLong = 5
		}

		/// <summary>
		/// StringDictionary.Add throws on a duplicate key, so each name may appear only once in the
		/// list below.
		/// </summary>
		public CommandLineParser()
		{
			Argument = new StringDictionary();
			DefaultValue = new StringDictionary();
			DefaultValue.Add("NAME", "Libero");
			DefaultValue.Add("COLOR", "ECE9D8");
			DefaultValue.Add("STARTMODE", "START");
			DefaultValue.Add("PROFILE", "");
			DefaultValue.Add("CONFPASSWORD", "");
			DefaultValue.Add("DATAPASSWORD", "");
			DefaultValue.Add("BLUETOOTHPASSWORD", "");

			DefaultValue.Add("PDFTITLEACCESS", "NOACCESS");
			DefaultValue.Add("PDFFILENAMEACCESS", "NOACCESS");
			DefaultValue.Add("PDFLINE3ACCESS", "NOACCESS");
			DefaultValue.Add("PDFLINE4ACCESS", "NOACCESS");
			DefaultValue.Add("PDFLINE5ACCESS", "NOACCESS");
			DefaultValue.Add("PDFLINE6ACCESS", "NOACCESS");
			DefaultValue.Add("PDFLINE7ACCESS", "NOACCESS");
			DefaultValue.Add("PDFLINE8ACCESS", "NOACCESS");
			DefaultValue.Add("PDFFIELD1ACCESS", "NOACCESS");
			DefaultValue.Add("PDFFIELD2ACCESS", "NOACCESS");
			DefaultValue.Add("PDFFIELD3ACCESS", "NOACCESS");
			DefaultValue.Add("PDFFIELD4ACCESS", "NOACCESS");
			DefaultValue.Add("PDFFIELD5ACCESS", "NOACCESS");
			DefaultValue.Add("PDFFIELD6ACCESS", "NOACCESS");
			DefaultValue.Add("PDFFIELD7ACCESS", "NOACCESS");
			DefaultValue.Add("PDFFIELD8ACCESS", "NOACCESS");
			DefaultValue.Add("PDFHIDDEN1ACCESS", "NOACCESS");
			DefaultValue.Add("PDFHIDDEN2ACCESS", "NOACCESS");

			DefaultValue.Add("PDFTITLEMODE", "REPLACE");
			DefaultValue.Add("PDFFILENAMEMODE", "REPLACE");
			DefaultValue.Add("PDFLINE3MODE", "REPLACE");
			DefaultValue.Add("PDFLINE4MODE", "REPLACE");
			DefaultValue.Add("PDFLINE5MODE", "REPLACE");
			DefaultValue.Add("PDFLINE6MODE", "REPLACE");
			DefaultValue.Add("PDFLINE7MODE", "REPLACE");
			DefaultValue.Add("PDFLINE8MODE", "REPLACE");
			DefaultValue.Add("PDFFIELD1MODE", "REPLACE");
			DefaultValue.Add("PDFFIELD2MODE", "REPLACE");
			DefaultValue.Add("PDFFIELD3MODE", "REPLACE");
			DefaultValue.Add("PDFFIELD4MODE", "REPLACE");
			DefaultValue.Add("PDFFIELD5MODE", "REPLACE");
			DefaultValue.Add("PDFFIELD6MODE", "REPLACE");
			DefaultValue.Add("PDFFIELD7MODE", "REPLACE");
			DefaultValue.Add("PDFFIELD8MODE", "REPLACE");
			DefaultValue.Add("PDFHIDDEN1MODE", "REPLACE");
			DefaultValue.Add("PDFHIDDEN2MODE", "REPLACE");

			DefaultValue.Add("PDFTITLETEXT", "");
			DefaultValue.Add("PDFFILENAMETEXT", "");
			DefaultValue.Add("PDFLINE3TEXT", "");
			DefaultValue.Add("PDFLINE4TEXT", "");
			DefaultValue.Add("PDFLINE5TEXT", "");
			DefaultValue.Add("PDFLINE6TEXT", "");
			DefaultValue.Add("PDFLINE7TEXT", "");
			DefaultValue.Add("PDFLINE8TEXT", "");
			DefaultValue.Add("PDFFIELD1TEXT", "");
			DefaultValue.Add("PDFFIELD2TEXT", "");
			DefaultValue.Add("PDFFIELD3TEXT", "");
			DefaultValue.Add("PDFFIELD4TEXT", "");
			DefaultValue.Add("PDFFIELD5TEXT", "");
			DefaultValue.Add("PDFFIELD6TEXT", "");
			DefaultValue.Add("PDFFIELD7TEXT", "");
			DefaultValue.Add("PDFFIELD8TEXT", "");
			DefaultValue.Add("PDFHIDDEN1TEXT", "");
			DefaultValue.Add("PDFHIDDEN2TEXT", "");

			DefaultValue.Add("LANGUAGE", "en");
			DefaultValue.Add("SMSFILE", "");
			DefaultValue.Add("SMSINDEX", "1");
			DefaultValue.Add("CONTEXTMENU", "FULL");
			DefaultValue.Add("WINDOWTITLE", "LIBERO SmartStart");
			DefaultValue.Add("RUNMODE", "ONCE");
			DefaultValue.Add("LICNUMBER", "unlicensed");
			DefaultValue.Add("PACKANDGO", "false");
			DefaultValue.Add("FAMILY", "C");
		}

		/// <summary>
		/// Rejoins the array with single spaces; for example, {"/NAME=Test", "/COLOR=FF0000"}
		/// becomes "/NAME=Test /COLOR=FF0000". Argument boundaries are lost here, and Parse finds
		/// parameters only by the " /" separator.
		/// </summary>
		public string[] RawData
		{
			set
			{
				rawData = value;
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < rawData.Length; i++)
				{
					stringBuilder.Append(rawData[i]);
					stringBuilder.Append(" ");
				}
				commandLine = stringBuilder.ToString().Trim();
			}
		}

		/// <summary>
		/// Becomes true as soon as Parse adds a pair. Parse can add earlier pairs and then return
		/// an error on a later one, so IsUsed can be true even when Parse did not return OK.
		/// </summary>
		public bool IsUsed
		{
			get { return Argument.Count > 0; }
		}

		/// <summary>
		/// The Parse() method analyzes the command line entered
		/// by the user and stores it to a list. If unknown, illegal, duplicated or missing
		/// parameters are found, a corresponding ParseResult is returned.
		/// </summary>

		public ParseResult Parse()
		{
            // NAME, COLOR, STARTMODE, PROFILE, the three passwords and FAMILY set this flag;
            // SMSFILE and SMSINDEX set the other one. The conflict between the two groups is
            // checked only after the loop.
            bool isLockSplashScreenUsed = false;
            bool isSmsOptionUsed = false;
			int parsedNumber;
			

			// This catches an empty array or an array of empty strings, since RawData has already
			// trimmed the joined text.
			if (commandLine.Trim() == string.Empty)
			{
				return ParseResult.NoArguments;
			}

			// Splitting on " /" rather than on "/" lets a value contain a slash, such as a path.
			// The first element keeps its leading '/', which the Trim below removes. A value
			// containing " /" is cut in two, and the remainder fails the '=' check.
			string[] parameterList = commandLine.Split(new string[] { " /" }, StringSplitOptions.None);

			for (int i = 0; i < parameterList.Length; i++)
			{
				if (!parameterList[i].Contains("="))
				{
					return ParseResult.ParameterMismatch;
				}
				// Exactly one '=' is required, so a value cannot contain '='; for example,
				// NAME=a=b returns ParameterMismatch.
				if (parameterList[i].IndexOf("=") != parameterList[i].LastIndexOf("="))
				{
					return ParseResult.ParameterMismatch;
				}

				string[] parts = parameterList[i].Split('=');
				// Spaces, double quotes and slashes are trimmed from both ends, so /NAME="Test"
				// stores Test; quotes or slashes inside a value are kept.
				string keyname = parts[0].Trim(new Char[] { ' ', '\"', '/' });
				string keyvalue = parts[1].Trim(new Char[] { ' ', '\"', '/' });


				// Key names match case-insensitively. Each case validates the value and returns at
				// the first failure, and pairs accepted before that point remain in Argument.
				switch (keyname.ToUpper())
				{
                    case "COLOR":
                        // This flag and isSmsOptionUsed below sort the options into two groups
                        // that cannot be used together.
                        isLockSplashScreenUsed = true;
                        // A hex string such as FFFFFFFF parses as -1, and 1000000 parses as
                        // 16777216; the range check below rejects both, so only values from 0 to
                        // FFFFFF pass.
                        if (!int.TryParse(keyvalue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsedNumber))
						{
							return ParseResult.ParameterMismatch;
						}
						else
						{
							if ((parsedNumber < 0) || (parsedNumber > 0xFFFFFF))
							{
								return ParseResult.ParameterMismatch;
							}
						}
						break;

					case "STARTMODE":
                        isLockSplashScreenUsed = true;
                        // Only APPLY and START pass. APPLY also needs PROFILE, which is checked
                        // after the loop.
                        switch (keyvalue.ToUpper())
						{
							case "APPLY":
                                isLockSplashScreenUsed = true;
                                break;
							case "START":
                                isLockSplashScreenUsed = true;
                                break;
							default:
								return ParseResult.ParameterMismatch;
						}
						break;


                    case "NAME":
                    case "CONFPASSWORD":
                    case "DATAPASSWORD":
                    case "BLUETOOTHPASSWORD":
                    case "PROFILE":
                        isLockSplashScreenUsed = true;
                        // Only these keys and SMSFILE reject an empty value; the text keys further
                        // down accept one.
                        if (keyvalue.Length < 1)
						{
							return ParseResult.MissingParameter;
						}
						break;
					
					case "SMSFILE":
                        isSmsOptionUsed = true;
                        if (keyvalue.Length < 1)
						{
							return ParseResult.MissingParameter;
						}
						break;

					case "PDFTITLEACCESS":
					case "PDFFILENAMEACCESS":
					case "PDFLINE3ACCESS":
					case "PDFLINE4ACCESS":
					case "PDFLINE5ACCESS":
					case "PDFLINE6ACCESS":
					case "PDFLINE7ACCESS":
					case "PDFLINE8ACCESS":
					case "PDFFIELD1ACCESS":
					case "PDFFIELD2ACCESS":
					case "PDFFIELD3ACCESS":
					case "PDFFIELD4ACCESS":
					case "PDFFIELD5ACCESS":
					case "PDFFIELD6ACCESS":
					case "PDFFIELD7ACCESS":
					case "PDFFIELD8ACCESS":
					case "PDFHIDDEN1ACCESS":
					case "PDFHIDDEN2ACCESS":
						switch (keyvalue.ToUpper())
						{
							case "NOACCESS":
								break;
							case "ADDONLY":
								break;
							case "EDIT":
								break;
							default:
								return ParseResult.ParameterMismatch;
						}
						break;

					case "PDFTITLEMODE":
					case "PDFFILENAMEMODE":
					case "PDFLINE3MODE":
					case "PDFLINE4MODE":
					case "PDFLINE5MODE":
					case "PDFLINE6MODE":
					case "PDFLINE7MODE":
					case "PDFLINE8MODE":
					case "PDFFIELD1MODE":
					case "PDFFIELD2MODE":
					case "PDFFIELD3MODE":
					case "PDFFIELD4MODE":
					case "PDFFIELD5MODE":
					case "PDFFIELD6MODE":
					case "PDFFIELD7MODE":
					case "PDFFIELD8MODE":
					case "PDFHIDDEN1MODE":
					case "PDFHIDDEN2MODE":
						switch (keyvalue.ToUpper())
						{
							case "ADD":
								break;
							case "REPLACE":
								break;
							default:
								return ParseResult.ParameterMismatch;
						}
						break;


					case "SMSINDEX":
                        isSmsOptionUsed = true;
                        // Parsed with the current culture; any int passes, including zero and
                        // negative numbers.
                        if (!int.TryParse(keyvalue, out parsedNumber))
						{
							return ParseResult.ParameterMismatch;
						}
						break;

					case "CONTEXTMENU":
						switch (keyvalue.ToUpper())
						{
							case "FULL":
								break;
							case "NOSETTINGS":
								break;
							case "HIDE":
								break;
							default:
								return ParseResult.ParameterMismatch;
						}
						break;

					case "PDFTITLETEXT":
						// The length limit applies to the value before invalid XML characters are
						// removed, and the cleaned value is what gets stored.
						if (keyvalue.Length > 60)
						{
							return ParseResult.TextTooLong;
						}
						else
						{
							keyvalue = LiberoConvert.RemoveInvalidXmlCharacters(keyvalue);
						}
						break;

					case "PDFFILENAMETEXT":
						if (keyvalue.Length > 40)
						{
							return ParseResult.TextTooLong;
						}
						else
						{
							keyvalue = LiberoConvert.RemoveInvalidXmlCharacters(keyvalue);
						}
						break;

					case "PDFLINE3TEXT":
					case "PDFLINE4TEXT":
					case "PDFLINE5TEXT":
					case "PDFLINE6TEXT":
					case "PDFLINE7TEXT":
					case "PDFLINE8TEXT":
					case "PDFHIDDEN1TEXT":
					case "PDFHIDDEN2TEXT":
						if (keyvalue.Length > 80)
						{
							return ParseResult.TextTooLong;
						}
						else
						{
							keyvalue = LiberoConvert.RemoveInvalidXmlCharacters(keyvalue);
						}
						break;

					// Fields 1 to 4 allow 15 characters and fields 5 to 8 allow 25. A 20-character
					// value therefore returns TextTooLong as PDFFIELD2TEXT but passes as
					// PDFFIELD6TEXT.
					case "PDFFIELD1TEXT":
					case "PDFFIELD2TEXT":
					case "PDFFIELD3TEXT":
					case "PDFFIELD4TEXT":
						if (keyvalue.Length > 15)
						{
							return ParseResult.TextTooLong;
						}
						else
						{
							keyvalue = LiberoConvert.RemoveInvalidXmlCharacters(keyvalue);
						}
						break;

					case "PDFFIELD5TEXT":
					case "PDFFIELD6TEXT":
					case "PDFFIELD7TEXT":
					case "PDFFIELD8TEXT":
						if (keyvalue.Length > 25)
						{
							return ParseResult.TextTooLong;
						}
						else
						{
							keyvalue = LiberoConvert.RemoveInvalidXmlCharacters(keyvalue);
						}
						break;

					case "LANGUAGE":
						// Any two characters pass, for example 'de' or '12'; the value is not
						// checked against a list of languages.
						if (keyvalue.Length != 2)
						{
							return ParseResult.ParameterMismatch;
						}
						break;

					case "RUNMODE":
						switch (keyvalue.ToUpper())
						{
							case "ONCE":
								break;
							case "CONTINUOUS":
								break;
							default:
								return ParseResult.ParameterMismatch;
						}
						break;

					case "PACKANDGO":
						switch (keyvalue.ToUpper())
						{
							case "TRUE":
								break;

							case "FALSE":
								break;

							default:
								return ParseResult.ParameterMismatch;
						}
						break;

                    case "FAMILY":
                        // family will always be C
                        isLockSplashScreenUsed = true;
                        switch (keyvalue.ToUpper())
                        {
                            case "C":
                                break;
                            default:
                                return ParseResult.ParameterMismatch;
                        }
                        break;

					// These accept any value, including an empty one.
					case "WINDOWTITLE":
					case "LICNUMBER":
						break;

					// Any key not listed here returns UnknownParameter, including a misspelled key
					// or the empty name produced by '/=x'.
					default:
						return ParseResult.UnknownParameter;
				}

				// Keys are case-insensitive here, so /name=a /NAME=b counts as a duplicate.
				if (Argument.ContainsKey(keyname))
				{
					// duplicated command line parameter
					return ParseResult.ParameterMismatch;
				}
				else
				{
					Argument.Add(keyname, keyvalue);
				}
			}

            // Abhaengigkeiten der Parameter pruefen
            if (Argument.ContainsKey("STARTMODE") && !Argument.ContainsKey("PROFILE") && Argument["STARTMODE"].ToUpper() == "APPLY")
            {
                // STARTMODE=APPLY without PROFILE fails here, while STARTMODE=START needs no
                // PROFILE.
                return ParseResult.MissingParameter;
            }
            // PROFILE is never accepted on its own; it always needs a STARTMODE, whichever value
            // that has.
            if (Argument.ContainsKey("PROFILE") && !Argument.ContainsKey("STARTMODE"))
            {
                return ParseResult.MissingParameter;
            }
            // For example, /NAME=x /SMSFILE=y returns ParameterMismatch. The PDF, LANGUAGE,
            // RUNMODE, CONTEXTMENU, PACKANDGO, WINDOWTITLE and LICNUMBER options belong to neither
            // group and combine with both.
            if (isLockSplashScreenUsed && isSmsOptionUsed)
            {
                return ParseResult.ParameterMismatch;
            }

			if (Argument.Count < 1)
			{
				return ParseResult.NoArguments;
			}

			return ParseResult.OK;
		}
	}

    // Standarddefinitionen laut http://msdn.microsoft.com/en-us/library/0eex498h%28v=vs.110%29.aspx
    // 0   - Success 
    // 1   - Incorrect function.
    // 2   - The system cannot find the file specified.
    internal class ApplicationReturnCode
    {
        /// <summary>
        /// Plain integer constants with no enum or validation, so code comparing a result must use
        /// these exact values. Codes 0 to 2 carry the standard meanings listed above, and the
        /// others are specific to this application.
        /// </summary>
        public const int OK = 0;
        public const int UnknownError = 1;
        public const int ApplicationAlreadyRunning = 2;
        public const int UnknownCommandLineParameter = 3; // obsolete
        public const int MissingCommandLineParameter = 4;
        public const int CommandLineParameterMismatch = 5;

        public const int ConfigurationProfileNotFound = 6;
        public const int ConfigurationProfileIncompatible = 7;
        public const int ConfigurationProfileCorrupt = 8;

        public const int PdfLanguageStringsNotFound = 9;      // obsolete
        public const int PdfLanguageStringsIncompatible = 10; // obsolete
        public const int PdfLanguageStringsCorrupt = 11;      // obsolete

        public const int SmartstartSettingsFileNotFound = 12;
        public const int SmartstartSettingsFileIncompatible = 13;
        public const int SmartstartSettingsFileCorrupt = 14;

        public const int ApplicationClosedWithoutConfiguration = 15;

        /// <summary>
        /// The configuration failure codes run from 16 to 24, and 21 has no constant.
        /// </summary>
        public const int ConfigurationFailed_ReadError = 16;
        public const int ConfigurationFailed_WriteError = 17;
        public const int ConfigurationFailed_MoreThanOneDeviceConnected = 18;
        public const int ConfigurationFailed_DeviceNotLongerPresent = 19;
        public const int ConfigurationFailed_BatteryEnded = 20;
        public const int ConfigurationFailed_PasswordIncorrect = 22;
        public const int ConfigurationFailed_UnsupportedFirmware = 23;
        public const int ConfigurationFailed_UnsupportedDevice = 24;

        public const int CommandLineParameterTextTooLong = 31;

        // 50 - SmartStart Pack and Go! - incorrect password
        // 51 - SmartStart Pack and Go! - expired
        public const int SmartStartPackGoIncorrectPassword = 50;
        public const int SmartStartPackGoExpired = 51;
    }
}
