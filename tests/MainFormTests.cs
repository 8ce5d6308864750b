/*
 * Each test builds a throwaway game folder, writes cfg files into it, starts MainForm on it and
 * checks the options it reads, writes, saves or opens. Modal prompts are answered by
 * DialogAnswerer: StartProgram covers the folder prompt raised while the form loads, and
 * ClickButton covers the dialog a button opens. The form's reader and writer are created during
 * Load, so a test must call StartProgram before ClickButton. Both helpers dispose their answerer
 * afterwards, so no timer outlives its step.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Crysis_2_Advanced_Graphics_Options_2.Tests
{
    /// <summary>
    /// Runs the program's jobs through its main window, on a game folder of the test's own.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The folder that stands for the game's install folder
        /// </summary>
        private readonly string GameFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        /// <summary>
        /// xUnit makes a new instance per test, so every test gets its own empty folder.
        /// </summary>
        public MainFormTests()
        {
            Directory.CreateDirectory(GameFolder);
        }

        public void Dispose()
        {
            // Recursive, so the cfg files and any saved preset go with the folder.
            Directory.Delete(GameFolder, true);
        }

        /// <summary>
        /// Shows the main window, giving Folder to the folder prompt (null cancels it).
        /// </summary>
        private static MainForm StartProgram(string Folder)
        {
            MainForm Form = new MainForm();

            // Show raises Load, which can block in the folder prompt; the answerer's timer keeps
            // ticking inside that prompt's message loop.
            using (new DialogAnswerer(Folder))
            {
                Form.Show();
            }

            return Form;
        }

        /// <summary>
        /// Clicks one of the main window's buttons, giving DialogPath to its dialog (null cancels it).
        /// </summary>
        private static void ClickButton(MainForm Form, string ButtonName, string DialogPath)
        {
            // The lookup uses the Name set in the designer; a wrong name gives null and the cast
            // or click fails.
            using (new DialogAnswerer(DialogPath))
            {
                ((Button)Form.Controls[ButtonName]).PerformClick();
            }
        }

        private void WriteGameFile(string FileName, string Text)
        {
            File.WriteAllText(Path.Combine(GameFolder, FileName), Text);
        }

        [Fact]
        public void StartReadsAutoexecThenSystemCfg()
        {
            // A line with no value and one whose value is no number are skipped, and the rest is read
            WriteGameFile("autoexec.cfg", "CL_FOV = 60\nsys_maxfps=90\n\nr_vsync 1\nflag\nsys_spec_shadows = 3 // high\n");
            // CL_FOV = 60 from autoexec.cfg must give way to cl_fov=75 here. The ';' and '-' lines
            // must not take effect, or CL_Fov would end as 1 or 2.
            WriteGameFile("system.cfg", "cl_fov=75\n;cl_fov = 1\n-cl_fov = 2\nunknown_name = 5\n");

            using (MainForm Form = StartProgram(GameFolder))
            {
                Assert.Equal(GameFolder, Form.crysis2RootDirectoryLabel.Text);
                Assert.True(Form.crysis2RootDirectoryLabel.Visible);
                Assert.True(Form.AutoEXECfgExists && Form.SystemCfgExists);
                Assert.Equal(75, Form.CurrentUsersGraphicsOptions.CL_Fov);
                Assert.Equal(90, Form.CurrentUsersGraphicsOptions.Sys_MaxFPS);
                Assert.Equal(1, Form.CurrentUsersGraphicsOptions.R_VSync);
            }
        }

        [Fact]
        public void WriteConfigReplacesTheGameFilesAndReadsBackTheSame()
        {
            WriteGameFile("autoexec.cfg", "g_useHitSoundFeedback = 1\ncl_fov = 60\ni_mouse_accel = 0.5\n");
            WriteGameFile("system.cfg", "sys_maxfps = 30\n");
            // The game's files use '.' whatever the user's culture
            CultureInfo Culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");

            using (MainForm Form = StartProgram(GameFolder))
            {
                // Null cancels any file dialog, and message boxes are closed regardless.
                ClickButton(Form, "writeConfigButton", null);

                Assert.False(File.Exists(Path.Combine(GameFolder, "system.cfg")));
                Assert.True(File.Exists(Path.Combine(GameFolder, "autoexec.cfg")));
                // After writing, system.cfg is gone, so only autoexec.cfg holds the settings.
                Assert.False(Form.AutoEXECfgExists || Form.SystemCfgExists);

                // A second form reads the rewritten folder, so every property must survive the
                // write and read round trip.
                using (MainForm ReadBack = StartProgram(GameFolder))
                {
                    foreach (var Property in typeof(GraphicsOptions).GetProperties())
                    {
                        Assert.Equal(Property.GetValue(Form.CurrentUsersGraphicsOptions), Property.GetValue(ReadBack.CurrentUsersGraphicsOptions));
                    }

                    GraphicsOptions Options = ReadBack.CurrentUsersGraphicsOptions;
                    // cl_fov 60 and sys_maxfps 30 came from different files, and both are now read
                    // back from autoexec.cfg.
                    Assert.Equal(new[] { 1, 60, 30 }, new[] { Options.G_UseHitSoundFeedback, Options.CL_Fov, Options.Sys_MaxFPS });
                    // Under de-DE a culture-bound write would give "0,5", which would not read
                    // back as 0.5.
                    Assert.Equal(0.5, Options.I_Mouse_Accel);
                    // Not in the game files, so written from the defaults
                    Assert.Equal(new[] { 1, 1, 1 }, new[] { Options.Sys_Spec_Texture, Options.Sys_Spec_VolumetricEffects, Options.Sys_Spec_Water });
                }
            }

            CultureInfo.CurrentCulture = Culture;
        }

        [Fact]
        public void PresetIsSavedAndOpened()
        {
            string PresetPath = Path.Combine(GameFolder, "preset.ago");

            using (MainForm Form = StartProgram(GameFolder))
            {
                Form.CurrentUsersGraphicsOptions.CL_Fov = 80;
                // The preset holds 80; changing to 55 then opening it must bring 80 back.
                ClickButton(Form, "savePresetButton", PresetPath);
                Form.CurrentUsersGraphicsOptions.CL_Fov = 55;
                ClickButton(Form, "openPresetButton", PresetPath);

                Assert.Equal(80, Form.CurrentUsersGraphicsOptions.CL_Fov);
            }
        }

        [Fact]
        public void CancelledDialogsChangeNothing()
        {
            // Null cancels the folder prompt, so no root is set and the label stays hidden.
            using (MainForm Form = StartProgram(null))
            {
                Assert.False(Form.crysis2RootDirectoryLabel.Visible);
                Assert.Null(Form.CurrentUsersGraphicsOptions.Crysis2Root);

                Form.CurrentUsersGraphicsOptions.CL_Fov = 80;
                // Cancelled save and open dialogs must leave the edited 80 untouched.
                ClickButton(Form, "savePresetButton", null);
                ClickButton(Form, "openPresetButton", null);

                Assert.Equal(80, Form.CurrentUsersGraphicsOptions.CL_Fov);
            }
        }
    }
}
