using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.IO;

namespace Crysis_2_Advanced_Graphics_Options_2
{
    /// <summary>
    /// Loads settings from the game's config files, or from a preset file, into a shared
    /// GraphicsOptions object. The constructor reads the game files right away.
    /// </summary>
    public class ReadConfig
    {
        /// <summary>
        /// The MainForm object
        /// </summary>
        private MainForm MainForm;

        /// <summary>
        /// This will store the entire config file content where each line 
        /// is an element in the array. 
        /// </summary>
        private List<String> ConfigStringList;

        /// <summary>
        /// The Graphics Options object that contains user specific graphics options
        /// </summary>
        private GraphicsOptions GraphicsOptions;

        /// <summary>
        /// Constructor for ReadConfig class
        /// </summary>
        /// <param name="InputMainForm"></param>
        public ReadConfig(MainForm InputMainForm, GraphicsOptions InputGraphicsOptions)
        {
            MainForm = InputMainForm;
            GraphicsOptions = InputGraphicsOptions;

            ConfigStringList = new List<String>();

            // Reading has to finish before parsing, because FillDataStructure walks the list that
            // FillStringList fills.
            FillStringList();

            FillDataStructure();
        }

        /// <summary>
        /// Fills a string list with each config entry
        /// </summary>
        public void FillStringList()
        {
            string CurrentLine;

            // autoexec.cfg is read before system.cfg. Parsing applies lines in order, so a value
            // in system.cfg overrides the same name in autoexec.cfg.
            if (MainForm.AutoEXECfgExists)
            {
                // Read errors are swallowed, and whatever lines were read before the failure stay
                // in the list.
                try
                {
                    //Asign a streamreader to the config file.
                    StreamReader Reader = new StreamReader(MainForm.CurrentUsersGraphicsOptions.Crysis2Root + "\\" + "autoexec.cfg");

                    while ((CurrentLine = Reader.ReadLine()) != null)
                    {
                        // Empty lines are dropped here because FillDataStructure takes the first
                        // character of every line and would throw on an empty string.
                        if (CurrentLine != "")
                        {
                            ConfigStringList.Add(CurrentLine);
                        }
                    }

                    Reader.Close();
                }
                catch (System.Exception)
                {

                }
            }

            if (MainForm.SystemCfgExists)
            {
                try
                {
                    //Asign a streamreader to the config file.
                    StreamReader Reader = new StreamReader(MainForm.CurrentUsersGraphicsOptions.Crysis2Root + "\\" + "system.cfg");

                    while ((CurrentLine = Reader.ReadLine()) != null)
                    {
                        if (CurrentLine != "")
                        {
                            ConfigStringList.Add(CurrentLine);
                        }
                    }

                    Reader.Close();
                }
                catch (System.Exception)
                {

                }
            }
        }

        /// <summary>
        /// Fills the graphics options with the values that were just read
        /// from the config file
        /// </summary>
        public void FillDataStructure()
        {
            // The parser accepts two forms. "name = value" (or "name value") splits at the first
            // space and drops the spaces and '=' around the value. "name=value" has no space and
            // splits at '='.
            string Command;
            string Value;
            string FirstCharacter;
            bool ValueSeparatedBySpace = true;

            for (int i = 0; i < ConfigStringList.Count; i++)
            {
                // Lines starting with ';', "//" or '-' are comments.
                FirstCharacter = ConfigStringList[i].Substring(0, 1);

                if (FirstCharacter != ";" && !ConfigStringList[i].StartsWith("//") && FirstCharacter != "-")
                {
                    ValueSeparatedBySpace = true;

                    int Index = ConfigStringList[i].IndexOf(' ');

                    if (Index == -1)
                    {
                        Index = ConfigStringList[i].IndexOf('=');
                        ValueSeparatedBySpace = false;
                    }

                    // A line that contains no space and no '=' holds no value and is skipped.
                    if (Index == -1)
                    {
                        continue;
                    }

                    Command = ConfigStringList[i].Substring(0, Index).ToLower();

                    if (ValueSeparatedBySpace)
                    {
                        // Worked example: for "cl_fov = 60", Index is 6, and the rest after it,
                        // " = 60", less its spaces and '=', is "60". "cl_fov 60" gives the same.
                        Value = ConfigStringList[i].Substring(Index + 1).Trim(' ', '=').ToLower();
                    }
                    else //No space, so a single = separates the value.
                    {
                        // Worked example: for "cl_fov=60", Index is 6, so the value starts at
                        // index 7 and is "60".
                        Value = ConfigStringList[i].Substring(Index + 1, ConfigStringList[i].Length - (Index + 1)).ToLower();
                    }

                    // Names are lowercased before they are compared, so "g_skipIntro" in the file
                    // matches "g_skipintro". Unknown names are ignored, and a value that is not a
                    // number in the expected form skips only its own line.
                    try
                    {
                        if (Command.Equals("sys_spec_gameeffects"))
                        {
                            // Convert.ToInt32 throws on text such as "1.5" or trailing comments, and
                            // the catch below leaves the setting as it was.
                            GraphicsOptions.Sys_Spec_GameEffects = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_objectdetail"))
                        {
                            GraphicsOptions.Sys_Spec_ObjectDetail = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_particles"))
                        {
                            GraphicsOptions.Sys_Spec_Particles = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_postprocessing"))
                        {
                            GraphicsOptions.Sys_Spec_PostProcessing = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_shadows"))
                        {
                            GraphicsOptions.Sys_Spec_Shadows = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_quality"))
                        {
                            GraphicsOptions.Sys_Spec_Quality = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_shading"))
                        {
                            GraphicsOptions.Sys_Spec_Shading = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_sound"))
                        {
                            GraphicsOptions.Sys_Spec_Sound = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_texture"))
                        {
                            GraphicsOptions.Sys_Spec_Texture = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_volumetriceffects"))
                        {
                            GraphicsOptions.Sys_Spec_VolumetricEffects = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_water"))
                        {
                            GraphicsOptions.Sys_Spec_Water = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_spec_physics"))
                        {
                            GraphicsOptions.Sys_Spec_Physics = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("cl_crouchtoggle"))
                        {
                            GraphicsOptions.Cl_CrouchToggle = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("cl_zoomtoggle"))
                        {
                            GraphicsOptions.Cl_ZoomToggle = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("i_mouse_smooth"))
                        {
                            GraphicsOptions.I_Mouse_Smooth = Convert.ToDouble(Value, CultureInfo.InvariantCulture);
                        }
                        else if (Command.Equals("i_mouse_accel"))
                        {
                            GraphicsOptions.I_Mouse_Accel = Convert.ToDouble(Value, CultureInfo.InvariantCulture);
                        }
                        else if (Command.Equals("cl_fov"))
                        {
                            GraphicsOptions.CL_Fov = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("pl_movement.power_sprint_targetfov"))
                        {
                            GraphicsOptions.PL_Movement_Power_Sprint_TargetFoV = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_postmsaa"))
                        {
                            GraphicsOptions.R_PostMSAA = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_useedgeaa"))
                        {
                            GraphicsOptions.R_UseEdgeAA = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_motionblur"))
                        {
                            GraphicsOptions.R_MotionBlur = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_ssao"))
                        {
                            GraphicsOptions.R_SSAO = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_ssaoquality"))
                        {
                            GraphicsOptions.R_SSAOQuality = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_colorgrading"))
                        {
                            GraphicsOptions.R_ColorGrading = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_hdrbrightlevel"))
                        {
                            GraphicsOptions.R_HDRBrightLevel = Convert.ToDouble(Value, CultureInfo.InvariantCulture);
                        }
                        else if (Command.Equals("e_shadows"))
                        {
                            GraphicsOptions.E_Shadows = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("g_radialblur"))
                        {
                            GraphicsOptions.G_RadialBlur = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_multigpu"))
                        {
                            GraphicsOptions.R_MultiGPU = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("sys_maxfps"))
                        {
                            GraphicsOptions.Sys_MaxFPS = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("r_vsync"))
                        {
                            GraphicsOptions.R_VSync = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("g_skipintro"))
                        {
                            GraphicsOptions.G_SkipIntro = Convert.ToInt32(Value);
                        }
                        else if (Command.Equals("g_usehitsoundfeedback"))
                        {
                            GraphicsOptions.G_UseHitSoundFeedback = Convert.ToInt32(Value);
                        }
                    }
                    catch (FormatException)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Determines which file to open and loads the entire file into the string array.
        /// </summary>
        public void OpenFile()
        {
            //Declare new string list to store the config file.
            ConfigStringList = new List<String>();
            // The list is replaced here, so a preset is parsed on its own, without the lines read
            // from the game files.
            string CurrentLine;

            //Declare an open file dialog box. 
            OpenFileDialog OpenDialog = new OpenFileDialog();

            //Configure the dialog box to look for only certain files.
            OpenDialog.Filter = "Crysis 2 Advanced Graphics Options files (.ago)|*.ago";
            OpenDialog.FilterIndex = 1;
            OpenDialog.Multiselect = false;

            //Open the open dialog
            OpenDialog.ShowDialog();

            //Get the file name from the user
            string FileName = OpenDialog.FileName;

            //If the user didn't cancel the File Open.
            if (FileName != "")
            {
                try
                {
                    //Asign a streamreader to the file selected by the user.
                    StreamReader Reader = new StreamReader(FileName);

                    while ((CurrentLine = Reader.ReadLine()) != null)
                    {
                        if (CurrentLine != "")
                        {
                            ConfigStringList.Add(CurrentLine);
                        }
                    }

                    Reader.Close();
                }
                catch (System.Exception)
                {

                }
            }

            //Now that the config file is loaded, fill the graphics options
            //with the values for those commands
            FillDataStructure();
        }
    }
}
