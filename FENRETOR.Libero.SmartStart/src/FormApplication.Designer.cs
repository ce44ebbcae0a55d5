using FENRETOR.Libero.Dataset;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace FENRETOR.Libero.SmartStart
{
	public class FormApplication : System.Windows.Forms.Form
	{
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVNODES_CHANGED = 0x0007;

        private int selectedItem;

        private bool configurationInProgress = false;
        private bool manufacturingVersion = false;
        private bool packAndGo = false;

        private int pluginExitCode;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelInstruction;
		private System.Windows.Forms.ContextMenuStrip contextMenuSmartStart;
		private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel labelManufacturingVersoin;

        private uint queryCancelAutoPlayID;  

        [DllImport("winmm.dll", CallingConvention = CallingConvention.Winapi)]
        private static extern int PlaySound(string lpszName, int hModule, int dwFlags);

        public FormApplication(CommandLineParser args)
        {
            commandLine = args;
            InitializeComponent();
            try { queryCancelAutoPlayID = FormApplication.NativeMethods.RegisterWindowMessage("QueryCancelAutoPlay"); }
            catch (EntryPointNotFoundException) { } // a host without user32 has no AutoPlay to cancel
        }

        public enum ContextMenuType
        {
            Full,
            Hide,
        }

        private void CreateContextMenu(FormApplication.ContextMenuType Mode)
        {
            contextMenuSmartStart.Items.Clear();

            if (Mode != FormApplication.ContextMenuType.Hide)
            {
                // --- Create profile selector-items
                ToolStripMenuItem[] itemArray = new ToolStripMenuItem[smartStartProfile.Items.Length];

                for (int i = 0; i < smartStartProfile.Items.Length; ++i)
                {
                    itemArray[i] = new ToolStripMenuItem();

                    itemArray[i].Name = i.ToString();
                    itemArray[i].Text = smartStartProfile.Items[i].Title;
                    itemArray[i].Image = GetItemIcon(smartStartProfile.Items[i]);
                    itemArray[i].Click += new System.EventHandler(this.contextMenuItemSelect_Click);
                }

                contextMenuSmartStart.Items.AddRange(itemArray);

                ToolStripSeparator sep = new ToolStripSeparator();
                sep.Name = "contextMenuSeparator";
                contextMenuSmartStart.Items.Add(sep);
            }

            // --- About
            ToolStripMenuItem itemAbout = new ToolStripMenuItem();
            itemAbout.Name = "contextMenuItemAbout";
            itemAbout.Text = ResourceApplication.ContextMenuAbout;
            itemAbout.Click += new System.EventHandler(this.contextMenuItemAbout_Click);
            contextMenuSmartStart.Items.Add(itemAbout);
        }

        private void contextMenuItemSelect_Click(object sender, System.EventArgs e)
        {
            selectedItem = System.Convert.ToInt32(((ToolStripItem)sender).Name);

            if (!LoadConfigurationProfile())
            {
                System.Windows.Forms.Application.Exit();
                System.Environment.Exit(System.Environment.ExitCode); // where Application.Exit does not raise FormClosed (Mono)
            }
            if (commandLine.IsUsed)
            {
                CommandLineApply.ToConfigurationProfile(commandLine, ref newConfiguration);
            }
        }

        private void contextMenuItemAbout_Click(object sender, System.EventArgs e)
        {
            string licNumber = string.Empty;
            Microsoft.Win32.RegistryKey SSInstallationKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + System.Windows.Forms.Application.CompanyName + @"\liberoCONFIG");
            try
            {
                licNumber = (string)SSInstallationKey.GetValue("Serial");
            }
            catch { };

            if (commandLine.IsUsed && commandLine.Argument.ContainsKey("LICNUMBER"))
            {
                licNumber = commandLine.Argument["LICNUMBER"];
            }

            FormAbout frmAbout = new FormAbout();
            frmAbout.LicenseNumber = licNumber;
            frmAbout.ShowDialog(); frmAbout.Dispose(); // a dialog left undisposed breaks Mono's finalizers at exit
        }

        private System.Drawing.Bitmap GetItemIcon(SmartStartItem ItemData)
        {
            System.Drawing.Bitmap Icon = new System.Drawing.Bitmap(16, 16);
            string[] StrColors;
            Int32 ColorR;
            Int32 ColorG;
            Int32 ColorB;

            StrColors = ItemData.Color.Split(new Char[] { ';' });
            ColorR = System.Convert.ToInt32(StrColors[0]);
            ColorG = System.Convert.ToInt32(StrColors[1]);
            ColorB = System.Convert.ToInt32(StrColors[2]);

            for (int ix = 0; ix <= 15; ix++)
            {
                for (int iy = 0; iy <= 15; iy++)
                {
                    Icon.SetPixel(ix, iy, Color.FromArgb(0, 0, 0));
                }
            }

            for (int ix = 1; ix <= 14; ix++)
            {
                for (int iy = 1; iy <= 14; iy++)
                {
                    Icon.SetPixel(ix, iy, Color.FromArgb(ColorR, ColorG, ColorB));
                }
            }

            return Icon;
        }

        private void CheckPackGoCredentials()
        {
            // --- Check Password
            if (smartStartProfile.Application.ExecutionPassword != string.Empty)
            {
                FormEnterPassword formPassword = new FormEnterPassword();
                formPassword.Password = PasswordHandler.EncodePassword(RijndaelCipher.DecryptString(smartStartProfile.Application.ExecutionPassword, "CIPHER_KEY_PLACEHOLDER"));
                formPassword.Header = this.Text;
                formPassword.PasswordInfo = ResourceApplication.ApplicationPasswordProtected;

                DialogResult resultPassword = formPassword.ShowDialog(); formPassword.Dispose(); // a dialog left undisposed breaks Mono's finalizers at exit
                if (resultPassword != DialogResult.OK)
                {
                    System.Environment.ExitCode = 50;
                    System.Windows.Forms.Application.Exit();
                    System.Environment.Exit(System.Environment.ExitCode); // where Application.Exit does not raise FormClosed (Mono)
                }
            }

            // --- Check expiry date
            if (DateTime.Now > smartStartProfile.Application.ExpiryDate)
            {
                MessageBox.Show(ResourceApplication.ApplicationExpired, ResourceApplication.LiberoSmartStart, MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.ExitCode = 51;
                System.Windows.Forms.Application.Exit();
                System.Environment.Exit(System.Environment.ExitCode); // where Application.Exit does not raise FormClosed (Mono)
            }
        }

        private FormApplication.LaunchResult LaunchPlugIn(LiberoDataset CurrentDevice, out int ExitCode)
        {
            ExitCode = 999999;

            try
            {
                if (smartStartProfile.ApplicationLauncher.IncludeApplication)
                {
                    smartStartProfile.ApplicationLauncher.Application = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, smartStartProfile.ApplicationLauncher.Application);
                }
                if (!File.Exists(smartStartProfile.ApplicationLauncher.Application))
                {
                    return FormApplication.LaunchResult.PlugInNotFound;
                }

                string ReportPath = GetPath();
                string ReportSubDir = ReplacePlaceholder(smartStartProfile.ConfigurationReport.Subdirectories, CurrentDevice);
                ReportSubDir = ReportSubDir.ReplaceInvalidDirectoryCharacters();
                ReportSubDir = ReportSubDir.TrimStart(new Char[] { '\\' });
                if ((ReportSubDir.Length > 0) && (!ReportSubDir.EndsWith("\\")))
                {
                    ReportSubDir = ReportSubDir + "\\";
                }
                string ReportName = ReplacePlaceholder(smartStartProfile.ConfigurationReport.Filename, CurrentDevice);
                ReportName = ReportName.ReplaceInvalidFilenameCharacters();

                string ReportFullPath = ReportPath + ReportSubDir + ReportName;

                string PlugInCommandLine = ReplacePlaceholder(smartStartProfile.ApplicationLauncher.CommandLine, CurrentDevice, ReportFullPath);

                System.Diagnostics.Process PlugIn = System.Diagnostics.Process.Start(smartStartProfile.ApplicationLauncher.Application, PlugInCommandLine);
                bool PlugInFinished = PlugIn.WaitForExit(smartStartProfile.Options.PluginTimeout * 1000);
                if (!PlugInFinished)
                {
                    PlugIn.Kill();
                    return FormApplication.LaunchResult.PlugInTimeOut;
                }
                ExitCode = PlugIn.ExitCode;
                if (PlugIn.ExitCode != 0)
                {
                    return FormApplication.LaunchResult.PlugInFailed;
                }
                else
                {
                    return FormApplication.LaunchResult.OK;
                }
            }
            catch
            {
                return FormApplication.LaunchResult.UnkonwError;
            }
        }

        private void StartWithCommandLine()
        {
            if (commandLine.Argument.ContainsKey("SMSFILE"))
            {
                applicationSettings.StartupItem = SmartStartApplicationSettings.StartupItemType.FirstInList;
                applicationSettings.SettingsFile = commandLine.Argument["SMSFILE"];
                if (!applicationSettings.SettingsFile.Contains(@"\"))
                {
                    applicationSettings.SettingsFile = System.Windows.Forms.Application.StartupPath + @"\" + applicationSettings.SettingsFile;
                }
                if (commandLine.Argument.ContainsKey("SMSINDEX"))
                {
                    applicationSettings.StartupItem = SmartStartApplicationSettings.StartupItemType.SpecificItem;
                    applicationSettings.UsedItem = System.Convert.ToInt32(commandLine.Argument["SMSINDEX"]) - 1;
                    selectedItem = applicationSettings.UsedItem;
                }

                if (!LoadSmartStartProfile())
                {
                    System.Windows.Forms.Application.Exit();
                    System.Environment.Exit(System.Environment.ExitCode); // where Application.Exit does not raise FormClosed (Mono)
                }
                if (!LoadConfigurationProfile())
                {
                    System.Windows.Forms.Application.Exit();
                    System.Environment.Exit(System.Environment.ExitCode); // where Application.Exit does not raise FormClosed (Mono)
                }
            }
            else
            {
                smartStartProfile = new LiberoSmartStartProfile();
                selectedItem = 0;
                smartStartProfile.AddItem();

                if (commandLine.Argument.ContainsKey("NAME"))
                {
                    smartStartProfile.Items[0].Title = commandLine.Argument["NAME"];
                }
                else
                {
                    smartStartProfile.Items[0].Title = commandLine.DefaultValue["NAME"];
                }

                string CmdParameter;

                if (commandLine.Argument.ContainsKey("COLOR"))
                {
                    CmdParameter = commandLine.Argument["COLOR"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["COLOR"];
                }

                smartStartProfile.Items[0].Color = int.Parse(CmdParameter.Substring(0, 2), System.Globalization.NumberStyles.HexNumber).ToString() + ";" + int.Parse(CmdParameter.Substring(2, 2), System.Globalization.NumberStyles.HexNumber).ToString() + ";" + int.Parse(CmdParameter.Substring(4, 2), System.Globalization.NumberStyles.HexNumber).ToString();

                if (commandLine.Argument.ContainsKey("STARTMODE"))
                {
                    CmdParameter = commandLine.Argument["STARTMODE"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["STARTMODE"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "APPLY":
                        smartStartProfile.Items[0].StartMode = SmartStartItem.StartModeEnum.ApplyProfile;
                        break;
                    default:
                        smartStartProfile.Items[0].StartMode = SmartStartItem.StartModeEnum.Restart;
                        break;
                }

                if (commandLine.Argument.ContainsKey("CONFPASSWORD"))
                {
                    smartStartProfile.Items[0].ConfigurationPassword = RijndaelCipher.EncryptString(commandLine.Argument["CONFPASSWORD"], "CIPHER_KEY_PLACEHOLDER");
                    smartStartProfile.Items[0].ApplyConfigurationPassword = true;
                }
                else
                {
                    smartStartProfile.Items[0].ConfigurationPassword = RijndaelCipher.EncryptString(commandLine.DefaultValue["CONFPASSWORD"], "CIPHER_KEY_PLACEHOLDER");
                    smartStartProfile.Items[0].ApplyConfigurationPassword = false;
                }

                if (commandLine.Argument.ContainsKey("DATAPASSWORD"))
                {
                    smartStartProfile.Items[0].DataPassword = RijndaelCipher.EncryptString(commandLine.Argument["DATAPASSWORD"], "CIPHER_KEY_PLACEHOLDER");
                    smartStartProfile.Items[0].ApplyDataPassword = true;
                }
                else
                {
                    smartStartProfile.Items[0].DataPassword = RijndaelCipher.EncryptString(commandLine.DefaultValue["DATAPASSWORD"], "CIPHER_KEY_PLACEHOLDER");
                    smartStartProfile.Items[0].ApplyDataPassword = false;
                }

                if (commandLine.Argument.ContainsKey("BLUETOOTHPASSWORD"))
                {
                    smartStartProfile.Items[0].BluetoothPassword = RijndaelCipher.EncryptString(commandLine.Argument["BLUETOOTHPASSWORD"], "CIPHER_KEY_PLACEHOLDER");
                    smartStartProfile.Items[0].ApplyBluetoothPassword = true;
                }
                else
                {
                    smartStartProfile.Items[0].BluetoothPassword = RijndaelCipher.EncryptString(commandLine.DefaultValue["BLUETOOTHPASSWORD"], "CIPHER_KEY_PLACEHOLDER");
                    smartStartProfile.Items[0].ApplyBluetoothPassword = false;
                }

                if (commandLine.Argument.ContainsKey("PROFILE"))
                {
                    smartStartProfile.Items[0].ConfigurationProfile = commandLine.Argument["PROFILE"];
                }
                else
                {
                    smartStartProfile.Items[0].ConfigurationProfile = commandLine.DefaultValue["PROFILE"];
                }

                if (!smartStartProfile.Items[0].ConfigurationProfile.Contains(@"\"))
                {
                    smartStartProfile.Items[0].ConfigurationProfile = System.Windows.Forms.Application.StartupPath + @"\" + smartStartProfile.Items[0].ConfigurationProfile;
                }

                if (!LoadConfigurationProfile())
                {
                    System.Windows.Forms.Application.Exit();
                    System.Environment.Exit(System.Environment.ExitCode); // where Application.Exit does not raise FormClosed (Mono)
                }

                if (commandLine.Argument.ContainsKey("PDFTITLEACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFTITLEACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFTITLEACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeReportTitle = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeReportTitle = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeReportTitle = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFILENAMEACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFILENAMEACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFILENAMEACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeFilename = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeFilename = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeFilename = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFLINE3ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFLINE3ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFLINE3ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoLine3 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoLine3 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoLine3 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFLINE4ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFLINE4ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFLINE4ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoLine4 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoLine4 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoLine4 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFLINE5ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFLINE5ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFLINE5ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoLine5 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoLine5 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoLine5 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFLINE6ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFLINE6ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFLINE6ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoLine6 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoLine6 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoLine6 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFLINE7ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFLINE7ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFLINE7ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoLine7 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoLine7 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoLine7 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFLINE8ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFLINE8ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFLINE8ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoLine8 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoLine8 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoLine8 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFIELD1ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFIELD1ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFIELD1ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoField1 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoField1 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoField1 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFIELD2ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFIELD2ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFIELD2ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoField2 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoField2 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoField2 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFIELD3ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFIELD3ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFIELD3ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoField3 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoField3 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoField3 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFIELD4ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFIELD4ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFIELD4ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoField4 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoField4 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoField4 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFIELD5ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFIELD5ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFIELD5ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoField5 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoField5 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoField5 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFIELD6ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFIELD6ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFIELD6ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoField6 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoField6 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoField6 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFIELD7ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFIELD7ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFIELD7ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoField7 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoField7 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoField7 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFFIELD8ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFFIELD8ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFFIELD8ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeInfoField8 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeInfoField8 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeInfoField8 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFHIDDEN1ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFHIDDEN1ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFHIDDEN1ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeHiddenLine1 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeHiddenLine1 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeHiddenLine1 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

                if (commandLine.Argument.ContainsKey("PDFHIDDEN2ACCESS"))
                {
                    CmdParameter = commandLine.Argument["PDFHIDDEN2ACCESS"];
                }
                else
                {
                    CmdParameter = commandLine.DefaultValue["PDFHIDDEN2ACCESS"];
                }

                switch (CmdParameter.ToUpper())
                {
                    case "EDIT":
                        smartStartProfile.Items[0].EditModeHiddenLine2 = SmartStartItem.EditModeType.Edit;
                        break;
                    case "ADDONLY":
                        smartStartProfile.Items[0].EditModeHiddenLine2 = SmartStartItem.EditModeType.AddOnly;
                        break;
                    default:
                        smartStartProfile.Items[0].EditModeHiddenLine2 = SmartStartItem.EditModeType.NoAccess;
                        break;
                }

            }

            if (commandLine.IsUsed)
            {
                CommandLineApply.ToConfigurationProfile(commandLine, ref newConfiguration);
            }

            string CmdParameter2;

            if (commandLine.Argument.ContainsKey("CONTEXTMENU"))
            {
                CmdParameter2 = commandLine.Argument["CONTEXTMENU"];
            }
            else
            {
                CmdParameter2 = commandLine.DefaultValue["CONTEXTMENU"];
            }

            switch (CmdParameter2.ToUpper())
            {
                case "FULL":
                    CreateContextMenu(ContextMenuType.Full);
                    break;
                default:
                    CreateContextMenu(ContextMenuType.Hide);
                    break;
            }

            if (commandLine.Argument.ContainsKey("WINDOWTITLE"))
            {
                this.Text = commandLine.Argument["WINDOWTITLE"];
            }
            else
            {
                this.Text = commandLine.DefaultValue["WINDOWTITLE"];
            }


            if (commandLine.Argument.ContainsKey("RUNMODE"))
            {
                CmdParameter2 = commandLine.Argument["RUNMODE"];
            }
            else
            {
                CmdParameter2 = commandLine.DefaultValue["RUNMODE"];
            }

            switch (CmdParameter2.ToUpper())
            {
                case "CONTINUOUS":
                    runContinuously = true;
                    break;
                default:
                    runContinuously = false;
                    break;
            }


            if (commandLine.Argument.ContainsKey("PACKANDGO"))
            {
                CmdParameter2 = commandLine.Argument["PACKANDGO"];
            }
            else
            {
                CmdParameter2 = commandLine.DefaultValue["PACKANDGO"];
            }

            switch (CmdParameter2.ToUpper())
            {
                case "TRUE":
                    packAndGo = true;
                    break;
                default:
                    packAndGo = false;
                    break;
            }
        }

        private ReportResult WriteConfigurationReport(LiberoDataset CurrentDevice)
        {
            try
            {
                string ReportPath = GetPath();
                string ReportSubDir = ReplacePlaceholder(smartStartProfile.ConfigurationReport.Subdirectories, CurrentDevice);
                ReportSubDir = ReportSubDir.ReplaceInvalidDirectoryCharacters();
                ReportSubDir = ReportSubDir.TrimStart(new Char[] { '\\' });
                if ((ReportSubDir.Length > 0) && (!ReportSubDir.EndsWith("\\")))
                {
                    ReportSubDir = ReportSubDir + "\\";
                }
                string ReportName = ReplacePlaceholder(smartStartProfile.ConfigurationReport.Filename, CurrentDevice);
                ReportName = ReportName.ReplaceInvalidFilenameCharacters();
                string ReportHeader = (ReplacePlaceholder(smartStartProfile.ConfigurationReport.Header, CurrentDevice));

                string ReportContent = smartStartProfile.ConfigurationReport.Content.Replace("\n", System.Environment.NewLine);
                ReportContent = ReplacePlaceholder(ReportContent, CurrentDevice);

                string ReportFullPath = ReportPath + ReportSubDir + ReportName;

                // --- Create Directory
                if (!Directory.Exists(ReportPath + ReportSubDir))
                {
                    Directory.CreateDirectory(ReportPath + ReportSubDir);
                }
                
                // --- Set Read-Write Mode
                if (File.Exists(ReportFullPath))
                {
                    File.SetAttributes(ReportFullPath, FileAttributes.Normal);
                }

                // --- Overwrite
                if (smartStartProfile.ConfigurationReport.FileOverwrite && File.Exists(ReportFullPath))
                {
                    File.Delete(ReportFullPath);
                }

                // --- Create Header
                if ((smartStartProfile.ConfigurationReport.Header != string.Empty) && (!File.Exists(ReportFullPath)))
                {
                    using (StreamWriter Writer = new StreamWriter(ReportFullPath, true, Encoding.Unicode))
                    {
                        Writer.WriteLine(ReportHeader.ToString());
                        Writer.Flush();
                        Writer.Close();
                    }
                }

                // --- Create Footer
                if (smartStartProfile.ConfigurationReport.Footer != string.Empty)
                {
                    string FileContent = string.Empty;
                    if (File.Exists(ReportFullPath))
                    using (StreamReader Reader = new StreamReader(ReportFullPath, Encoding.Unicode))
                    {
                        FileContent = Reader.ReadToEnd();
                    };

                    FileContent = FileContent.Replace(System.Environment.NewLine + smartStartProfile.ConfigurationReport.Footer, string.Empty);
                    FileContent = FileContent + ReportContent.ToString() + System.Environment.NewLine + smartStartProfile.ConfigurationReport.Footer;

                    File.Delete(ReportFullPath);
                    using (StreamWriter Writer = new StreamWriter(ReportFullPath, true, Encoding.Unicode))
                    {
                        Writer.WriteLine(FileContent);
                        Writer.Flush();
                        Writer.Close();
                    }
                }
                else
                {
                    using (StreamWriter Writer = new StreamWriter(ReportFullPath, true, Encoding.Unicode))
                    {
                        Writer.WriteLine(ReportContent.ToString());
                        Writer.Flush();
                        Writer.Close();
                    }
                }

                // --- Set Read-Only Mode
                if (smartStartProfile.ConfigurationReport.SetReadOnly)
                {
                    File.SetAttributes(ReportFullPath, FileAttributes.ReadOnly);
                }

                LastError = string.Empty;
                return ReportResult.OK;
            }
            catch (DirectoryNotFoundException e)
            {
                LastError = e.Message;
                return ReportResult.PathNotFound;
            }
            catch (UnauthorizedAccessException e)
            {
                LastError = e.Message;
                return ReportResult.NoPermission;
            }
            catch (IOException e)
            {
                LastError = e.Message;
                return ReportResult.FileInUse;
            }
            catch (Exception e)
            {
                LastError = e.Message;
                return ReportResult.UnkonwError;
            }
        }

        public string LastError = string.Empty;

        private string ReplacePlaceholder(string SourceText, LiberoDataset CurrentDevice, string SSCRpath)
        {
            return ReplacePlaceholder(SourceText, CurrentDevice).Replace("%SSCRpath%", SSCRpath);
        }

        private string ReplacePlaceholder(string SourceText, LiberoDataset CurrentDevice)
        {
            int siSummerTimeOffset = 0;
            if (CurrentDevice.Configuration.PDF.DaylightSaving)
            {
                siSummerTimeOffset = CurrentDevice.Configuration.SettingsCx.DstOffset;
            }

            TimeSpan CurrentUtcOffset = new TimeSpan(0, CurrentDevice.Configuration.PDF.TimeZoneOffset + siSummerTimeOffset, 0);

            DateTime dtProgrammedLt = DateTime.SpecifyKind(CurrentDevice.Status.ReprogramDate, DateTimeKind.Unspecified);
            dtProgrammedLt = dtProgrammedLt.Add(CurrentUtcOffset);
            DateTimeOffset CurrenDeviceTime = new DateTimeOffset(dtProgrammedLt, CurrentUtcOffset);

            SourceText = SourceText.Replace("%LoggerID%", CurrentDevice.Identification.LoggerID.ToString());
            SourceText = SourceText.Replace("%LoggerType%", CurrentDevice.Identification.LoggerTypeText);
            SourceText = SourceText.Replace("%FirmwareVersion%", CurrentDevice.Identification.FirmwareVersion.ToString());
            SourceText = SourceText.Replace("%RemainingBattery%", CurrentDevice.Status.BatteryInDays.ToString());

            SourceText = SourceText.Replace("%ConfigurationBy%", CurrentDevice.Status.ReprogramBy);
            SourceText = SourceText.Replace("%ConfigurationTime%", dtProgrammedLt.ToString());

            SourceText = SourceText.Replace("%ReportTitle%", CurrentDevice.Configuration.Description.ReportTitle.Text);
            SourceText = SourceText.Replace("%InfoField1%", CurrentDevice.Configuration.SettingsCx.InformationField1.Text);
            SourceText = SourceText.Replace("%InfoField2%", CurrentDevice.Configuration.SettingsCx.InformationField2.Text);
            SourceText = SourceText.Replace("%InfoField3%", CurrentDevice.Configuration.SettingsCx.InformationField3.Text);
            SourceText = SourceText.Replace("%InfoField4%", CurrentDevice.Configuration.SettingsCx.InformationField4.Text);
            SourceText = SourceText.Replace("%InfoField5%", CurrentDevice.Configuration.SettingsCx.InformationField5.Text);
            SourceText = SourceText.Replace("%InfoField6%", CurrentDevice.Configuration.SettingsCx.InformationField6.Text);
            SourceText = SourceText.Replace("%InfoField7%", CurrentDevice.Configuration.SettingsCx.InformationField7.Text);
            SourceText = SourceText.Replace("%InfoField8%", CurrentDevice.Configuration.SettingsCx.InformationField8.Text);
            SourceText = SourceText.Replace("%InfoLine3%", CurrentDevice.Configuration.Description.AdditionalInformation3.Text);
            SourceText = SourceText.Replace("%InfoLine4%", CurrentDevice.Configuration.Description.AdditionalInformation4.Text);
            SourceText = SourceText.Replace("%InfoLine5%", CurrentDevice.Configuration.Description.AdditionalInformation5.Text);
            SourceText = SourceText.Replace("%InfoLine6%", CurrentDevice.Configuration.Description.AdditionalInformation6.Text);
            SourceText = SourceText.Replace("%InfoLine7%", CurrentDevice.Configuration.Description.AdditionalInformation7.Text);
            SourceText = SourceText.Replace("%InfoLine8%", CurrentDevice.Configuration.Description.AdditionalInformation8.Text);
            SourceText = SourceText.Replace("%HiddenLine1%", CurrentDevice.Configuration.SettingsCx.HiddenLine1.Text);
            SourceText = SourceText.Replace("%HiddenLine2%", CurrentDevice.Configuration.SettingsCx.HiddenLine2.Text);
            SourceText = SourceText.Replace("%ConfiguredFileName%", CurrentDevice.Configuration.Description.Filename.Text);

            SourceText = SourceText.Replace("%ProfileID%", CurrentDevice.Configuration.Advanced.ProfileID);

            if (CurrentDevice.IsSupported(LiberoDataset.Functionality.ChecksumCalculation))
            {
                SourceText = SourceText.Replace("%ProfileChecksum%", CurrentDevice.Status.ProfileChecksum.ToString("#'.'000'.'000'.'000").Trim(new char[] { '.' }));
            }
            else
            {
                SourceText = SourceText.Replace("%ProfileChecksum%", CurrentDevice.Configuration.GetChecksum().ToString("#'.'000'.'000'.'000").Trim(new char[] { '.' }));
            }

            SourceText = SourceText.Replace("%SmartStartItemName%", smartStartProfile.Items[selectedItem].Title);

            SourceText = SourceText.Replace("%ApplicationName%", this.Text);

            // --- Check PPG %ConfigurationTime("...")%
            while (SourceText.Contains("%ConfigurationTime(\""))
            {
                int pos = SourceText.IndexOf(@"%ConfigurationTime(""");
                int end = SourceText.IndexOf(@""")%", pos);
                if (pos < 0 || end <= pos)
                {
                    break;
                }
                else
                {
                    string configTimeTag = SourceText.Substring(pos, end - pos + 3);
                    string configTimeFormat = SourceText.Substring(pos + 20, end - pos - 20);
                    string configTime = string.Empty;
                    try
                    {
                        configTime = CurrenDeviceTime.ToString(configTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        break;
                    }
                    SourceText = SourceText.Replace(configTimeTag, configTime);
                }
            }

            return SourceText;
        }

        private string GetPath()
        {
            string ReportPath = string.Empty;

            switch (smartStartProfile.ConfigurationReport.PathMode)
            {
                case SmartStartConfReport.PathModeType.MyDocuments:
                    ReportPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (!ReportPath.EndsWith("\\"))
                    {
                        ReportPath = ReportPath + "\\";
                    }
                    return ReportPath;
                case SmartStartConfReport.PathModeType.Desktop:
                    ReportPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (!ReportPath.EndsWith("\\"))
                    {
                        ReportPath = ReportPath + "\\";
                    }
                    return ReportPath;
                case SmartStartConfReport.PathModeType.SetPath:
                    ReportPath = smartStartProfile.ConfigurationReport.Path;
                    if (!ReportPath.EndsWith("\\"))
                    {
                        ReportPath = ReportPath + "\\";
                    }
                    return ReportPath;
                default:
                    ReportPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (!ReportPath.EndsWith("\\"))
                    {
                        ReportPath = ReportPath + "\\";
                    }
                    return ReportPath;
            }
        }

        private void UpdateUserInstruction(string Instruction, FormApplication.MessageType MsgType)
        {
            UpdateUserInstruction(labelTitle.Text, Instruction, MsgType, this.BackColor);
        }

        private void UpdateUserInstruction(string Title, string Instruction, FormApplication.MessageType MsgType)
        {
            UpdateUserInstruction(Title, Instruction, MsgType, SystemColors.Control);
        }

        private void UpdateUserInstruction(string Title, string Instruction, FormApplication.MessageType MsgType, Color BackColor)
        {
            switch (MsgType)
            {
                case FormApplication.MessageType.Default:
                    labelInstruction.BackColor = System.Drawing.Color.White;
                    labelInstruction.ForeColor = System.Drawing.Color.Black;
                    break;
                case FormApplication.MessageType.OK:
                    labelInstruction.BackColor = System.Drawing.Color.LightGreen;
                    labelInstruction.ForeColor = System.Drawing.Color.Black;
                    break;
                case FormApplication.MessageType.Error:
                    labelInstruction.BackColor = System.Drawing.Color.OrangeRed;
                    labelInstruction.ForeColor = System.Drawing.Color.White;
                    break;
            }

            this.BackColor = BackColor;
            labelTitle.Text = Title;
            labelInstruction.Text = Instruction;
            this.TopMost = true;
            this.TopMost = false;
            this.Refresh();

            Application.DoEvents();
        }

        private bool startupinProgress = true;
        private byte[] previousUsedPassword = new byte[20];

        private byte[] smartStartConfigPassword = new byte[20];
        private byte[] smartStartDataPassword = new byte[20];
        private byte[] smartStartBluetoothPassword = new byte[20];

        private String currentSettingsFile = string.Empty;

        private bool LoadSmartStartProfile()
        {
            currentSettingsFile = applicationSettings.SettingsFile;

            if (!File.Exists(currentSettingsFile))
            {
                System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.SettingsNotFound;
                return false;
            }
            switch (FENRETOR.Libero.Dataset.LiberoSmartStartProfile.LoadProfile(currentSettingsFile, out smartStartProfile))
            {
                case ProfileDefinition.OpenResult.VersionError:
                    System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.SettingsIncompatible;
                    return false;
                case ProfileDefinition.OpenResult.ChecksumError:
                    System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.SettingsDecryptError;
                    return false;
                case ProfileDefinition.OpenResult.ReadError:
                    System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.SettingsIncompatible;
                    return false;
                default:
                    return true;
            }
        }

        private RememberSettings lastSettings = new RememberSettings();

        private bool LoadConfigurationProfile()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // --- Prepare item
            if (selectedItem < 0)
            {
                selectedItem = 0;
            }
            if (selectedItem > (smartStartProfile.Items.Length - 1))
            {
                selectedItem = 0;
            }

            UpdateUserInstruction(ResourceApplication.PreparingData, ResourceApplication.PleaseWait, MessageType.Default);

            lastSettings = new RememberSettings();


            if (smartStartProfile.Items[selectedItem].StartMode == SmartStartItem.StartModeEnum.ApplyProfile)
            {
                if (!smartStartProfile.Items[selectedItem].ConfigurationProfile.Contains(@"\"))
                {
                    string SettingsDir = currentSettingsFile.Substring(0, currentSettingsFile.LastIndexOf(@"\"));
                    smartStartProfile.Items[selectedItem].ConfigurationProfile = SettingsDir + @"\" + smartStartProfile.Items[selectedItem].ConfigurationProfile;
                }
                if (!File.Exists(smartStartProfile.Items[selectedItem].ConfigurationProfile))
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.ConfigProfileNotFound;
                    return false;
                }

                switch (FENRETOR.Libero.Dataset.LiberoConfigurationProfile.LoadProfile(smartStartProfile.Items[selectedItem].ConfigurationProfile, out newConfiguration))
                {
                    case ProfileDefinition.OpenResult.ChecksumError:
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.ConfigProfileDecryptError;
                        return false;
                    case ProfileDefinition.OpenResult.VersionError:
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.ConfigProfileIncompatible;
                        return false;
                    case ProfileDefinition.OpenResult.ReadError:
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.ConfigProfileIncompatible;
                        return false;
                }
            }

            smartStartConfigPassword = PasswordHandler.EncodePassword(RijndaelCipher.DecryptString(smartStartProfile.Items[selectedItem].ConfigurationPassword, "CIPHER_KEY_PLACEHOLDER"));
            smartStartDataPassword = PasswordHandler.EncodePassword(RijndaelCipher.DecryptString(smartStartProfile.Items[selectedItem].DataPassword, "CIPHER_KEY_PLACEHOLDER"));
            smartStartBluetoothPassword = PasswordHandler.EncodePassword(RijndaelCipher.DecryptString(smartStartProfile.Items[selectedItem].BluetoothPassword, "CIPHER_KEY_PLACEHOLDER"));

            previousUsedPassword = new byte[20];

            String[] StrColors = smartStartProfile.Items[selectedItem].Color.Split(new Char[] { ';' });
            Int32 ColorR = System.Convert.ToInt32(StrColors[0]);
            Int32 ColorG = System.Convert.ToInt32(StrColors[1]);
            Int32 ColorB = System.Convert.ToInt32(StrColors[2]);

            UpdateUserInstruction(smartStartProfile.Items[selectedItem].Title, ResourceApplication.ConnectDevice, MessageType.Default, System.Drawing.Color.FromArgb(ColorR, ColorG, ColorB));
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return true;
        }

        public static string GetApplicationIdentification()
        {
            string[] VersionParts = System.Windows.Forms.Application.ProductVersion.Split(new Char[] { '.' });
            return "S" + VersionParts[0].Substring(2, 2) + VersionParts[1] + VersionParts[2];
        }

        private StringCollection driveLetters = new StringCollection();
        private LiberoConfigurationProfile newConfiguration = new LiberoConfigurationProfile();

        private void ExecuteSmartStart()
        {
            try
            {
                driveLetters = new StringCollection();
                LiberoDataset CurrentDevice = new LiberoDataset();

                LiberoCxWxDrives.GetDrives(ref driveLetters);
                if (driveLetters.Count <= 0)
                {
                    configurationInProgress = false;
                    return;
                }

                if (configurationInProgress)
                {
                    return;
                }
                configurationInProgress = true;

                if (driveLetters.Count > 1)
                {
                    showErrorMessage(ResourceApplication.MoreThanOneDevice);
                    System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.MoreThanOneDevice;
                    return;
                }

                UpdateUserInstruction(ResourceApplication.ConfigurationWait, MessageType.Default);

                CurrentDevice.DriveLetter = driveLetters[0];
                if (CurrentDevice.LiberoCxRead())
                {
                    CurrentDevice.deviceModel = LiberoDataset.DeviceModelType.Cx;
                    long OriginalID = CurrentDevice.Identification.LoggerID;

                    if (!CurrentDevice.IsSupported(LiberoDataset.Functionality.DeviceType))
                    {
                        showErrorMessage(ResourceApplication.DeviceUnsupportedDevice);
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.UnspportedDevice;
                        return;
                    }

                    if (!CurrentDevice.IsSupported(LiberoDataset.Functionality.FirmwareVersion))
                    {
                        showErrorMessage(ResourceApplication.DeviceUnsupportedFirmware);
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.UnsupportedFirmware;
                        return;
                    }

                    if (CurrentDevice.Status.Battery <= 0)
                    {
                        showErrorMessage(string.Format(ResourceApplication.BatteryEndNoConfiguration, CurrentDevice.Identification.LoggerID.ToString()));
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.BatteryEnd;
                        return;
                    }

                    if (smartStartProfile.Items[selectedItem].DeviceFamily != SmartStartItem.DeviceFamilyEnum.LiberoCx)
                    {
                        showErrorMessage(string.Format(ResourceApplication.UnsupportedProfileType, CurrentDevice.Identification.LoggerID.ToString()));
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.ConfigProfileIncompatible;
                        return;
                    }

                    if (PasswordHandler.IsPasswordSet(CurrentDevice.Identification.ConfigurationPassword) && !PasswordHandler.Compare(CurrentDevice.Identification.ConfigurationPassword, previousUsedPassword) && !PasswordHandler.Compare(CurrentDevice.Identification.ConfigurationPassword, smartStartConfigPassword))
                    {
                        FormEnterPassword formPassword = new FormEnterPassword();
                        formPassword.Password = CurrentDevice.Identification.ConfigurationPassword;
                        formPassword.Header = ResourceApplication.DeviceID.Trim() + " " + CurrentDevice.Identification.LoggerID.ToString();
                        formPassword.PasswordInfo = ResourceApplication.DevicePasswordProtected;

                        DialogResult resultPassword = formPassword.ShowDialog(); formPassword.Dispose(); // a dialog left undisposed breaks Mono's finalizers at exit
                        if (resultPassword == DialogResult.OK)
                        {
                            previousUsedPassword = CurrentDevice.Identification.ConfigurationPassword;
                        }
                        else
                        {
                            showErrorMessage(string.Format(ResourceApplication.PasswordIncorrect, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.PasswordIncorrect;
                            return;
                        }
                    }

                    TimeSpan ti = CurrentDevice.Identification.ExpiryDate - DateTime.Now;
                    if (ti.Days < 30)
                    {
                        MessageBox.Show(ResourceApplication.ConfigurationExpiryWarning, ResourceApplication.Configuration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    LiberoConfigurationProfile DeviceConfiguration = new LiberoConfigurationProfile();
                    if ((smartStartProfile.Items[selectedItem].StartMode == SmartStartItem.StartModeEnum.Restart))
                    {
                        DeviceConfiguration = CurrentDevice.Configuration.Clone();

                        if (commandLine.IsUsed)
                        {
                            CommandLineApply.ToConfigurationProfile(commandLine, ref DeviceConfiguration);
                        }
                    }
                    else
                    {
                        if (!CurrentDevice.IsSupported(newConfiguration.Profile.Type))
                        {
                            showErrorMessage(string.Format(ResourceApplication.UnsupportedProfileType, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.ConfigProfileIncompatible;
                            return;
                        }

                        DeviceConfiguration = newConfiguration.Clone();
                    }

                    if (smartStartProfile.Items[selectedItem].EditDuringConfig)
                    {
                        FormEnterConfigDataCxWx ConfigEntry = new FormEnterConfigDataCxWx();
                        ConfigEntry.ItemData = smartStartProfile.Items[selectedItem];
                        ConfigEntry.ConfigurationData = DeviceConfiguration.Clone();
                        ConfigEntry.LastSettings = lastSettings;

                        DialogResult resultConfig = ConfigEntry.ShowDialog(); ConfigEntry.Dispose(); // a dialog left undisposed breaks Mono's finalizers at exit
                        if (resultConfig != DialogResult.OK)
                        {
                            showErrorMessage(string.Format(ResourceApplication.ConfigurationCanceled, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.EditConfigDataCanceled;
                            return;
                        }

                        DeviceConfiguration = ConfigEntry.ConfigurationData.Clone();
                        lastSettings = ConfigEntry.LastSettings;
                    }

                    this.Refresh();
                    Application.DoEvents();

                    if (smartStartProfile.Items[selectedItem].EditDuringConfig)
                    {
                        if (!CurrentDevice.LiberoCxRead())
                        {
                            showErrorMessage(string.Format(ResourceApplication.DeviceUnavailable, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.DeviceNotFound;
                            return;
                        }
                        if (CurrentDevice.Identification.LoggerID != OriginalID)
                        {
                            showErrorMessage(string.Format(ResourceApplication.DeviceUnavailable, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.DeviceNotFound;
                            return;
                        }
                    }

                    CurrentDevice.Configuration = DeviceConfiguration.Clone();

                    CurrentDevice.Status.ReprogramBy = GetApplicationIdentification() + ", " + System.Environment.MachineName + "/" + System.Environment.UserName;
                    CurrentDevice.Status.ReprogramDate = System.DateTime.UtcNow;

                    if (CurrentDevice.IsSupported(LiberoDataset.Functionality.Bluetooth))
                    {
                        if (CurrentDevice.Identification.BluetoothFactoryDisabled && !manufacturingVersion)
                        {
                            CurrentDevice.Configuration.SettingsCxBT.BluetoothMode = ConfigurationSettingsCxBT.BluetoothModeType.Off;
                        }
                        if (!CurrentDevice.Identification.BluetoothFactoryDisabled && CurrentDevice.Configuration.SettingsCxBT.BluetoothMode == ConfigurationSettingsCxBT.BluetoothModeType.FactoryDisabled && !manufacturingVersion)
                        {
                            CurrentDevice.Configuration.SettingsCxBT.BluetoothMode = ConfigurationSettingsCxBT.BluetoothModeType.Off;
                        }
                    }
                    else
                    {
                        CurrentDevice.Configuration.SettingsCxBT.BluetoothMode = ConfigurationSettingsCxBT.BluetoothModeType.Off;
                    }

                    if (CurrentDevice.IsSupported(LiberoDataset.Functionality.LocalizationPL))
                    {
                        if (!manufacturingVersion)
                        {
                            CurrentDevice.Configuration.SettingsCxBT2.ExpiryInMonth = 0;
                        }
                    }

                    CurrentDevice.LimitValuesToDeviceSpecification(manufacturingVersion);

                    if (smartStartProfile.Items[selectedItem].SetLocalTimezone)
                    {
                        CurrentDevice.SetLocalTimezone();
                    }

                    if (smartStartProfile.Items[selectedItem].ApplyConfigurationPassword)
                    {
                        CurrentDevice.Identification.ConfigurationPassword = smartStartConfigPassword;
                    }

                    if (smartStartProfile.Items[selectedItem].ApplyDataPassword)
                    {
                        CurrentDevice.Identification.DataPassword = smartStartDataPassword;
                    }

                    if (smartStartProfile.Items[selectedItem].ApplyBluetoothPassword)
                    {
                        CurrentDevice.Identification.BluetoothPassword = smartStartBluetoothPassword;
                    }

                    if (!CurrentDevice.LiberoCxWrite())
                    {
                        showErrorMessage(ResourceApplication.WriteDataError);
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.DataWriteError;
                        return;
                    }
                }
                else
                {
                    if (!CurrentDevice.LiberoWxRead())
                    {
                        showErrorMessage(ResourceApplication.DeviceReadError);
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.DataReadError;
                        return;
                    }

                    CurrentDevice.deviceModel = LiberoDataset.DeviceModelType.Wx;
                    long OriginalID = CurrentDevice.Identification.LoggerID;

                    if (!CurrentDevice.IsSupported(LiberoDataset.Functionality.DeviceType))
                    {
                        showErrorMessage(ResourceApplication.DeviceUnsupportedDevice);
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.UnspportedDevice;
                        return;
                    }

                    if (!CurrentDevice.IsSupported(LiberoDataset.Functionality.FirmwareVersion))
                    {
                        showErrorMessage(ResourceApplication.DeviceUnsupportedFirmware);
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.UnsupportedFirmware;
                        return;
                    }

                    if (smartStartProfile.Items[selectedItem].DeviceFamily != SmartStartItem.DeviceFamilyEnum.LiberoCx)
                    {
                        showErrorMessage(string.Format(ResourceApplication.UnsupportedProfileType, CurrentDevice.Identification.LoggerID.ToString()));
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.ConfigProfileIncompatible;
                        return;
                    }

                    if (PasswordHandler.IsPasswordSet(CurrentDevice.Identification.ConfigurationPassword) && !PasswordHandler.Compare(CurrentDevice.Identification.ConfigurationPassword, previousUsedPassword) && !PasswordHandler.Compare(CurrentDevice.Identification.ConfigurationPassword, smartStartConfigPassword))
                    {
                        FormEnterPassword formPassword = new FormEnterPassword();
                        formPassword.Password = CurrentDevice.Identification.ConfigurationPassword;
                        formPassword.Header = ResourceApplication.DeviceID.Trim() + " " + CurrentDevice.Identification.LoggerID.ToString();
                        formPassword.PasswordInfo = ResourceApplication.DevicePasswordProtected;

                        DialogResult resultPassword = formPassword.ShowDialog(); formPassword.Dispose(); // a dialog left undisposed breaks Mono's finalizers at exit
                        if (resultPassword == DialogResult.OK)
                        {
                            previousUsedPassword = CurrentDevice.Identification.ConfigurationPassword;
                        }
                        else
                        {
                            showErrorMessage(string.Format(ResourceApplication.PasswordIncorrect, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.PasswordIncorrect;
                            return;
                        }
                    }

                    LiberoConfigurationProfile DeviceConfiguration = new LiberoConfigurationProfile();
                    if ((smartStartProfile.Items[selectedItem].StartMode == SmartStartItem.StartModeEnum.Restart))
                    {
                        DeviceConfiguration = CurrentDevice.Configuration.Clone();

                        if (commandLine.IsUsed)
                        {
                            CommandLineApply.ToConfigurationProfile(commandLine, ref DeviceConfiguration);
                        }
                    }
                    else
                    {

                        if (!CurrentDevice.IsSupported(newConfiguration.Profile.Type))
                        {
                            showErrorMessage(string.Format(ResourceApplication.UnsupportedProfileType, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.ConfigProfileIncompatible;
                            return;
                        }

                        DeviceConfiguration = newConfiguration.Clone();
                    }

                    if (smartStartProfile.Items[selectedItem].EditDuringConfig)
                    {
                        FormEnterConfigDataCxWx ConfigEntry = new FormEnterConfigDataCxWx();
                        ConfigEntry.ItemData = smartStartProfile.Items[selectedItem];
                        ConfigEntry.ConfigurationData = DeviceConfiguration.Clone();
                        ConfigEntry.LastSettings = lastSettings;

                        DialogResult resultConfig = ConfigEntry.ShowDialog(); ConfigEntry.Dispose(); // a dialog left undisposed breaks Mono's finalizers at exit
                        if (resultConfig != DialogResult.OK)
                        {
                            showErrorMessage(string.Format(ResourceApplication.ConfigurationCanceled, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.EditConfigDataCanceled;
                            return;
                        }

                        DeviceConfiguration = ConfigEntry.ConfigurationData.Clone();
                        lastSettings = ConfigEntry.LastSettings;
                    }

                    this.Refresh();
                    Application.DoEvents();

                    if (smartStartProfile.Items[selectedItem].EditDuringConfig)
                    {
                        if (!CurrentDevice.LiberoWxRead())
                        {
                            showErrorMessage(string.Format(ResourceApplication.DeviceUnavailable, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.DeviceNotFound;
                            return;
                        }
                        if (CurrentDevice.Identification.LoggerID != OriginalID)
                        {
                            showErrorMessage(string.Format(ResourceApplication.DeviceUnavailable, CurrentDevice.Identification.LoggerID.ToString()));
                            System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.DeviceNotFound;
                            return;
                        }
                    }

                    CurrentDevice.Configuration = DeviceConfiguration.Clone();

                    CurrentDevice.Status.ReprogramBy = GetApplicationIdentification() + ", " + System.Environment.MachineName + "/" + System.Environment.UserName;
                    CurrentDevice.Status.ReprogramDate = System.DateTime.UtcNow;

                    CurrentDevice.LimitValuesToDeviceSpecification(manufacturingVersion);

                    if (smartStartProfile.Items[selectedItem].SetLocalTimezone)
                    {
                        CurrentDevice.SetLocalTimezone();
                    }

                    if (smartStartProfile.Items[selectedItem].ApplyConfigurationPassword)
                    {
                        CurrentDevice.Identification.ConfigurationPassword = smartStartConfigPassword;
                    }

                    if (smartStartProfile.Items[selectedItem].ApplyDataPassword)
                    {
                        CurrentDevice.Identification.DataPassword = smartStartDataPassword;
                    }

                    if (!CurrentDevice.LiberoWxWrite())
                    {
                        showErrorMessage(ResourceApplication.WriteDataError);
                        System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.DataWriteError;
                        return;
                    }
                }

                if (runContinuously)
                {
                    UpdateUserInstruction(string.Format(ResourceApplication.ConfigurationSuccessful, CurrentDevice.Identification.LoggerID.ToString()), MessageType.OK);
                }
                else
                {
                    UpdateUserInstruction(string.Format(ResourceApplication.ConfigurationSuccessfulEnd, CurrentDevice.Identification.LoggerID.ToString()), MessageType.OK);
                }

                if (smartStartProfile.ConfigurationReport.Enabled)
                {
                    switch (WriteConfigurationReport(CurrentDevice))
                    {
                        case FormApplication.ReportResult.PathNotFound:
                            MessageBox.Show(ResourceApplication.ConfigurationReportPathNotFound + System.Environment.NewLine + System.Environment.NewLine + LastError, ResourceApplication.ConfigurationReport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case FormApplication.ReportResult.FileInUse:
                            MessageBox.Show(ResourceApplication.ConfigurationReportFileInUse + System.Environment.NewLine + System.Environment.NewLine + LastError, ResourceApplication.ConfigurationReport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case FormApplication.ReportResult.NoPermission:
                            MessageBox.Show(ResourceApplication.ConfigurationReportNoPermission + System.Environment.NewLine + System.Environment.NewLine + LastError, ResourceApplication.ConfigurationReport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case FormApplication.ReportResult.UnkonwError:
                            MessageBox.Show(ResourceApplication.ConfigurationReportUnknownError + System.Environment.NewLine + System.Environment.NewLine + LastError, ResourceApplication.ConfigurationReport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        default:
                            break;
                    }
                }

                if (smartStartProfile.ApplicationLauncher.Enabled && smartStartProfile.ApplicationLauncher.ExecuteMode == SmartStartLauncher.ExecuteModeType.Immediately)
                {
                    string ErrorMessageFailed = string.Empty;
                    if (smartStartProfile.Options.PluginFailedMessage != string.Empty)
                    {
                        ErrorMessageFailed = smartStartProfile.Options.PluginFailedMessage + System.Environment.NewLine + System.Environment.NewLine;
                    }
                    switch (LaunchPlugIn(CurrentDevice, out pluginExitCode))
                    {
                        case FormApplication.LaunchResult.PlugInFailed:
                            MessageBox.Show(ErrorMessageFailed + string.Format(ResourceApplication.PlugInFailed, pluginExitCode.ToString()), ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case FormApplication.LaunchResult.PlugInNotFound:
                            MessageBox.Show(ErrorMessageFailed + ResourceApplication.PlugInNotFound, ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case FormApplication.LaunchResult.PlugInTimeOut:
                            MessageBox.Show(ErrorMessageFailed + ResourceApplication.PlugInTimeOut, ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case FormApplication.LaunchResult.UnkonwError:
                            MessageBox.Show(ErrorMessageFailed + ResourceApplication.PlugInUnknownError, ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case FormApplication.LaunchResult.OK:
                            if (smartStartProfile.Options.PluginSuccessMessage != string.Empty)
                            {
                                MessageBox.Show(smartStartProfile.Options.PluginSuccessMessage, ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        default:
                            break;
                    }
                }

                int ExitCode = 0;
                if (CurrentDevice.Identification.LoggerID.ToString().StartsWith("7"))
                {
                    ExitCode = System.Convert.ToInt32("7" + CurrentDevice.Identification.LoggerID.ToString().Substring(3));
                }
                else
                {
                    ExitCode = System.Convert.ToInt32(CurrentDevice.Identification.LoggerID.ToString());
                }
                System.Environment.ExitCode = ExitCode;

                if (!runContinuously)
                {
                    Thread.Sleep(1500);
                    System.Windows.Forms.Application.Exit();
                    System.Environment.Exit(System.Environment.ExitCode); // where Application.Exit does not raise FormClosed (Mono)
                }
                do
                {
                    Thread.Sleep(100);
                    LiberoCxWxDrives.GetDrives(ref driveLetters);
                    Application.DoEvents();
                }
                while (driveLetters.Count > 0);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                showErrorMessage(ResourceApplication.UnknownError);
                System.Environment.ExitCode = (int)FENRETOR.Libero.SmartStart.ExitCodes.UnknownError;
                return;
            }

            configurationInProgress = false;
        }

        private void showErrorMessage(string ErrorText)
        {
            UpdateUserInstruction(ErrorText, MessageType.Error);
            playErrorSound();
            Thread.Sleep(2000);

            do
            {
                Thread.Sleep(100);
                LiberoCxWxDrives.GetDrives(ref driveLetters);
                Application.DoEvents();
            }
            while (driveLetters.Count > 0);

            configurationInProgress = false;
        }

        private void playErrorSound()
        {
            String strWave = System.Windows.Forms.Application.StartupPath + "\\Error.wav";
            if (!System.IO.File.Exists(strWave))
                return;
            try
            {
                PlaySound(strWave, 0, 0x20000);
            }
            catch
            {
                // -- Do not throw an exception if the sound is missing or busy
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApplication));
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelInstruction = new System.Windows.Forms.Label();
            this.contextMenuSmartStart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.labelManufacturingVersoin = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.White;
            this.labelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // labelInstruction
            // 
            this.labelInstruction.BackColor = System.Drawing.Color.White;
            this.labelInstruction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelInstruction, "labelInstruction");
            this.labelInstruction.Name = "labelInstruction";
            // 
            // contextMenuSmartStart
            // 
            this.contextMenuSmartStart.Name = "contextMenu";
            this.contextMenuSmartStart.ShowItemToolTips = false;
            resources.ApplyResources(this.contextMenuSmartStart, "contextMenuSmartStart");
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelManufacturingVersoin});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
            // 
            // labelManufacturingVersoin
            // 
            resources.ApplyResources(this.labelManufacturingVersoin, "labelManufacturingVersoin");
            this.labelManufacturingVersoin.ForeColor = System.Drawing.Color.Black;
            this.labelManufacturingVersoin.Name = "labelManufacturingVersoin";
            // 
            // FormApplication
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ContextMenuStrip = this.contextMenuSmartStart;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelInstruction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormApplication";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormApplication_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormApplication_FormClosed);
            this.Load += new System.EventHandler(this.FormApplication_Load);
            this.Shown += new System.EventHandler(this.FormApplication_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void FormApplication_Shown(object sender, System.EventArgs e)
		{
            startupinProgress = true;
            UpdateUserInstruction(ResourceApplication.PreparingData, ResourceApplication.PleaseWait, MessageType.Default);

            // --- Start software
            StartWithCommandLine();

            // --- Check PPG credentials
            CheckPackGoCredentials();

            System.Environment.ExitCode = ApplicationReturnCode.ApplicationClosedWithoutConfiguration;

            startupinProgress = false;
        }

        private void FormApplication_Load(object sender, System.EventArgs e)
        {
            #region Expiration Check for Pre-Release Versions
            if (ProductVersion.Substring(ProductVersion.Length - 1, 1) != "0") // Beta Version
            {
                DateTime BuildDate = GetBuildDate(System.Reflection.Assembly.GetExecutingAssembly(), TimeZoneInfo.Utc);
                DateTime ExpiryDate = BuildDate.AddMonths(1);

                if (DateTime.Now.ToUniversalTime() > ExpiryDate)
                {
                    MessageBox.Show(ProductName + " " + ProductVersion.ToString() + System.Environment.NewLine + "Beta Version Expired." + System.Environment.NewLine + "Application will be closed.", ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                    System.Environment.Exit(System.Environment.ExitCode); // where Application.Exit does not raise FormClosed (Mono)
                }
            }
            #endregion

            if (ApplicationEnvironment.GetApplicationMode() == ApplicationEnvironment.ApplicationMode.ManufacturingVersion)
            {
                manufacturingVersion = true;
                labelManufacturingVersoin.Visible = true;
            }
            else
            {
                manufacturingVersion = false;
                labelManufacturingVersoin.Visible = false;
            }
        }

        private void FormApplication_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (smartStartProfile.ApplicationLauncher.Enabled && smartStartProfile.ApplicationLauncher.ExecuteMode == SmartStartLauncher.ExecuteModeType.AtShutdown)
            {
                string ErrorMessageFailed = string.Empty;
                if (smartStartProfile.Options.PluginFailedMessage != string.Empty)
                {
                    ErrorMessageFailed = smartStartProfile.Options.PluginFailedMessage + System.Environment.NewLine + System.Environment.NewLine;
                }
                switch (LaunchPlugIn(new LiberoDataset(), out pluginExitCode))
                {
                    case FormApplication.LaunchResult.PlugInFailed:
                        MessageBox.Show(ErrorMessageFailed + string.Format(ResourceApplication.PlugInFailed, pluginExitCode.ToString()), ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case FormApplication.LaunchResult.PlugInNotFound:
                        MessageBox.Show(ErrorMessageFailed + ResourceApplication.PlugInNotFound, ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case FormApplication.LaunchResult.PlugInTimeOut:
                        MessageBox.Show(ErrorMessageFailed + ResourceApplication.PlugInTimeOut, ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case FormApplication.LaunchResult.UnkonwError:
                        MessageBox.Show(ErrorMessageFailed + ResourceApplication.PlugInUnknownError, ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case FormApplication.LaunchResult.OK:
                        if (smartStartProfile.Options.PluginSuccessMessage != string.Empty)
                        {
                            MessageBox.Show(smartStartProfile.Options.PluginSuccessMessage, ResourceApplication.PlugIn, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    default:
                        break;
                }
            }

            // Pack&Go ends with 0, except for its own refusals (wrong password 50, expired 51).
            if (packAndGo && System.Environment.ExitCode != ApplicationReturnCode.SmartStartPackGoIncorrectPassword && System.Environment.ExitCode != ApplicationReturnCode.SmartStartPackGoExpired)
            {
                System.Environment.ExitCode = 0;
            }
        }

        private void FormApplication_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Environment.Exit(System.Environment.ExitCode);
        }

        private DateTime GetBuildDate(System.Reflection.Assembly assembly, TimeZoneInfo target)
        {
            // ... For Detecting expired Beta Versions
            var filePath = assembly.Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;
            var buffer = new byte[2048];

            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                stream.Read(buffer, 0, 2048);

            var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
            var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            var linkTimeUtc = epoch.AddSeconds(secondsSince1970);

            var tz = target ?? TimeZoneInfo.Local;
            var localTime = TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);

            return localTime;
        }
        #region Message Handler AutoPlay

        class NativeMethods
        {
            [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
            internal static extern uint RegisterWindowMessage(string lpString);
        }

        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            if (message.Msg == WM_DEVICECHANGE && (int)message.WParam == DBT_DEVNODES_CHANGED)
            {
                if (!startupinProgress)
                {
                    ExecuteSmartStart();
                }
            }

            base.WndProc(ref message);

            if (message.Msg == queryCancelAutoPlayID)
            {
                message.Result = (System.IntPtr)1;
            }
        }
        #endregion

        private enum LaunchResult
        {
            OK,
            PlugInNotFound,
            PlugInFailed,
            PlugInTimeOut,
            UnkonwError
        }

        private enum ReportResult
        {
            OK,
            PathNotFound,
            NoPermission,
            FileInUse,
            UnkonwError
        }

        private SmartStartApplicationSettings applicationSettings = new SmartStartApplicationSettings();
        private LiberoSmartStartProfile smartStartProfile = new LiberoSmartStartProfile();
        private CommandLineParser commandLine = new CommandLineParser();

        private Boolean runContinuously = true;

        private enum MessageType
        {
            Default,
            OK,
            Error,
        }
    }
}
