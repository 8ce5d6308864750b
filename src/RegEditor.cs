using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Crysis_2_Advanced_Graphics_Options_2
{
    /// <summary>
    /// Finds the game's install folder, stores it on the main form, and records it in the registry.
    /// All of this happens in the constructor.
    /// </summary>
    public class RegEditor
    {
        /// <summary>
        /// The MainForm object
        /// </summary>
        private MainForm MainForm;

        private string OSVersion;

        public RegEditor(MainForm InputMainForm)
        {
            MainForm = InputMainForm;
            // The OS string has to be known before the lookup, because the choice of registry
            // branch depends on it.
            OSVersion = this.getOSInfo();
            FindAndSaveCrysis2Root();
        }

        /// <summary>
        /// Traverses the registry until the Install Dir value is found
        /// </summary>
        public void FindAndSaveCrysis2Root()
        {
            string Crysis2Root = "";

            // These comparisons only match exact strings, which getOSInfo returns without the
            // service pack.
            if (OSVersion == "Windows XP 32-bit")
            {
                // The value name read here is the one SaveRootToReg writes.
                Crysis2Root = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Crysis2AdvacedGraphicsOptions",
                                                                                 "Crysis 2 Root Directory", "DoesNotExist");
            }
            else if (OSVersion == "Windows 7 32-bit")
            {
                Crysis2Root = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Crysis2AdvacedGraphicsOptions",
                                                                                "Crysis 2 Root Directory", "DoesNotExist");
            }
            else if (OSVersion == "Windows 7 64-bit")
            {
                // On 64-bit Windows, a 32-bit view of HKLM\SOFTWARE is found under Wow6432Node.
                Crysis2Root = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Crysis2AdvacedGraphicsOptions",
                                                                                "Crysis 2 Root Directory", "DoesNotExist");
            }

            // Registry.GetValue returns null when the key itself is missing, as on the first start.
            if (Crysis2Root == null || Crysis2Root == "" || Crysis2Root == "DoesNotExist")
            {
                if (OSVersion == "Windows XP 32-bit")
                {
                    Crysis2Root = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Crytek\\Crysis2", "Install Dir", "DoesNotExist");
                }
                else if (OSVersion == "Windows 7 32-bit")
                {
                    Crysis2Root = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Crytek\\Crysis2", "Install Dir", "DoesNotExist");
                }
                else if (OSVersion == "Windows 7 64-bit")
                {
                    Crysis2Root = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Crytek\\Crysis 2", "Install Dir", "DoesNotExist");
                }
                else
                {
                    Crysis2Root = "DoesNotExist";
                }
            }
            //If the registry value wasn't found report an error box to the user.
            if (Crysis2Root == null || Crysis2Root == "DoesNotExist")
            {
                string MessageBoxText = "Could not find Crysis 2 root directory. Please select correct root directory.";
                string caption = "Crysis 2 Root Directory Error";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Exclamation;

                MessageBox.Show(MessageBoxText, caption, buttons, icon);

                FolderBrowserDialog RootFolderBrowser = new FolderBrowserDialog();
                RootFolderBrowser.ShowDialog();

                // If the folder dialog is cancelled, SelectedPath is empty, and the block below
                // then leaves the form unchanged.
                Crysis2Root = RootFolderBrowser.SelectedPath;
            }

            //If a root directory is known.
            if (Crysis2Root != "")
            {
                MainForm.crysis2RootDirectoryLabel.Text = Crysis2Root;
                MainForm.crysis2RootDirectoryLabel.Visible = true;

                // FileWriter and ReadConfig build their file paths from this value.
                MainForm.CurrentUsersGraphicsOptions.Crysis2Root = Crysis2Root;

                //Write the current Crysis 2 root directory to the registry
                SaveRootToReg(Crysis2Root);

                //Bring the program to the front of other open windows
                MainForm.BringToFront();
            }
        }

        /// <summary>
        /// This function is used to write the crysis 2 root directory so this program
        /// will not have to ask for the root pathway in the future.
        /// </summary>
        /// <param name="Crysis2Root">A string containing the root directory</param>
        public void SaveRootToReg(string Crysis2Root)
        {
            //This function creates a registry nubmer and adds the Crysis 2 root
            //directory to it.
            try
            {
                Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Crysis2AdvacedGraphicsOptions",
                    "Crysis 2 Root Directory", Crysis2Root);
            }
            catch (UnauthorizedAccessException)
            {
                // Without administrator rights the folder is used but not remembered, and is
                // looked up again on the next start.
            }
            catch (System.Security.SecurityException)
            {
                // Mono reports the same refusal this way.
            }
        }


        /// <summary>
        /// Returns an int to indicate whether the Operating system is 32 or 64 bit.
        /// </summary>
        /// <returns></returns>
        private int getOSArchitecture()
        {

            string pa = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            // The check is for x86 or an empty value: the first three characters are compared
            // without regard to case, and anything else counts as 64-bit. A 32-bit process on
            // 64-bit Windows sees "x86" here and reports 32.
            return ((String.IsNullOrEmpty(pa) || String.Compare(pa, 0, "x86", 0, 3, true) == 0) ? 32 : 64);
        }

        /// <summary>
        /// Using .NET class OSVersion, returns a string with the windows version information.
        /// </summary>
        private string getOSInfo()
        {
            //Get Operating system information.
            OperatingSystem os = Environment.OSVersion;
            //Get version information about the os.
            Version vs = os.Version;

            //Variable to hold our return value
            string OperatingSystem = "";

            if (os.Platform == PlatformID.Win32Windows)
            {
                //This is a pre-NT version of Windows

                switch (vs.Minor)
                {
                    case 0:
                        OperatingSystem = "95";
                        break;
                    case 10:
                        // Version.Revision is an int, so its text can never equal "2222A", and
                        // this branch always yields "98".
                        if (vs.Revision.ToString() == "2222A")
                            OperatingSystem = "98SE";
                        else
                            OperatingSystem = "98";
                        break;
                    case 90:
                        OperatingSystem = "Me";
                        break;
                    default:
                        break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                switch (vs.Major)
                {
                    case 3:
                        OperatingSystem = "NT 3.51";
                        break;
                    case 4:
                        OperatingSystem = "NT 4.0";
                        break;
                    case 5:
                        if (vs.Minor == 0)
                            OperatingSystem = "2000";
                        else
                            OperatingSystem = "XP";
                        break;
                    case 6:
                        // Any 6.x version other than 6.0 is reported as "7", so Windows 8 (6.2)
                        // also shows up as "7".
                        if (vs.Minor == 0)
                            OperatingSystem = "Vista";
                        else
                            OperatingSystem = "7";
                        break;
                    default:
                        break;
                }
            }
            //Make sure we actually got something in our OS check
            //We don't want to just return " 32-bit"
            //That information is useless without the OS version.
            if (OperatingSystem != "")
            {
                //Got something.  Let's prepend "Windows" and get more info.
                //The service pack is left out, so that FindAndSaveCrysis2Root's comparisons match.
                OperatingSystem = "Windows " + OperatingSystem;
                //Append the OS architecture.  i.e. "Windows XP 32-bit"
                OperatingSystem += " " + getOSArchitecture().ToString() + "-bit";
            }
            //Return the information we've gathered.
            return OperatingSystem;
        }
    }
}
