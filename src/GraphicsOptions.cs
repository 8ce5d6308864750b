/*
 * Holds one value per game console setting, plus the game's root folder. The constructor fills in
 * defaults through SetAllDefaults. ReadConfig then overwrites only the settings whose lowercased
 * names it recognizes in config lines, so any setting that is missing or fails to parse keeps its
 * default. RegEditor stores the root folder it finds in Crysis2Root, and ReadConfig builds the
 * autoexec.cfg and system.cfg paths from it.
 */
namespace Crysis_2_Advanced_Graphics_Options_2
{
    /// <summary>
    /// This class contains all of the user specific graphics options
    /// </summary>
    public class GraphicsOptions
    {
        public int R_DiplayInfo { get; set; }
        /// <summary>
        /// Con_Restricted and Sys_Spec are plain fields rather than properties, and SetAllDefaults
        /// never assigns them, so they keep the int default of 0.
        /// </summary>
        public int Con_Restricted;
        public int Sys_Spec;
        public int Sys_Spec_Full { get; set; }
        public int Sys_Spec_GameEffects { get; set; }
        public int Sys_Spec_ObjectDetail { get; set; }
        public int Sys_Spec_Particles { get; set; }
        public int Sys_Spec_Physics { get; set; }
        public int Sys_Spec_Quality { get; set; }
        public int Sys_Spec_PostProcessing { get; set; }
        public int Sys_Spec_Shading { get; set; }
        public int Sys_Spec_Shadows { get; set; }
        public int Sys_Spec_Sound { get; set; }
        public int Sys_Spec_Texture { get; set; }
        public int Sys_Spec_VolumetricEffects { get; set; }
        public int Sys_Spec_Water { get; set; }
        public int Cl_CrouchToggle { get; set; }
        public int Cl_ZoomToggle { get; set; }
        /// <summary>
        /// ReadConfig parses both mouse values with the invariant culture, so "0.5" reads as one
        /// half even where the system uses a comma as the decimal mark.
        /// </summary>
        public double I_Mouse_Smooth { get; set; }
        public double I_Mouse_Accel { get; set; }
        public int CL_Fov { get; set; }
        /// <summary>
        /// In config files this setting is named pl_movement.power_sprint_targetfov, with a dot
        /// after movement.
        /// </summary>
        public int PL_Movement_Power_Sprint_TargetFoV { get; set; }
        public int R_DrawNearFoV { get; set; }
        /// <summary>
        /// ReadConfig has no case for the FSAA, anisotropy, R_Beams, R_Height, R_Width,
        /// R_FullScreen, R_Driver or R_UsePOM names, so loading a file leaves these at their
        /// defaults.
        /// </summary>
        public int R_FSAA { get; set; }
        public int R_FSAA_Quality { get; set; }
        public int R_FSAA_Samples { get; set; }
        public int R_PostMSAA { get; set; }
        public int R_PostMSAAMode { get; set; }
        public int R_UseEdgeAA { get; set; }
        public int R_AnisoMax { get; set; }
        public int R_AnisoMin { get; set; }
        public int R_MotionBlur { get; set; }
        public double R_MotionBlurShutterspeed { get; set; }
        public int R_SSAO { get; set; }
        public int R_SSAOQuality { get; set; }
        public int R_ColorGrading { get; set; }
        public double R_HDRBrightLevel { get; set; }
        public double R_HDRBrightThreshold { get; set; }
        public int E_Shadows { get; set; }
        public int G_RadialBlur { get; set; }
        public int R_MultiGPU { get; set; }
        public int R_Beams { get; set; }
        public int Sys_MaxFPS { get; set; }
        public int R_Height { get; set; }
        public int R_Width { get; set; }
        public int R_FullScreen { get; set; }
        public int R_VSync { get; set; }
        public int G_SkipIntro { get; set; }
        public string R_Driver { get; set; }
        public int R_UsePOM { get; set; }
        public int G_UseHitSoundFeedback { get; set; }
        /// <summary>
        /// SetAllDefaults does not assign this, so it stays null until RegEditor sets it.
        /// </summary>
        public string Crysis2Root { get; set; }
        public int UserPreset { get; set; }

        /// <summary>
        /// Constructor for GraphicsOptions class
        /// This calls a function that sets all the default values for the graphics options.
        /// </summary>
        public GraphicsOptions()
        {
            // Defaults are set here so that settings absent from every config file still hold a
            // value.
            SetAllDefaults();
        }

        /// <summary>
        /// Sets all the default values for graphics options. 
        /// </summary>
        public void SetAllDefaults()
        {
            // Can also be called later to reset the settings, and it leaves Crysis2Root,
            // Con_Restricted and Sys_Spec as they are.
            R_DiplayInfo = 0;
            Sys_Spec_Full = 1;
            Sys_Spec_GameEffects = 1;
            Sys_Spec_ObjectDetail = 1;
            Sys_Spec_Texture = 1;
            Sys_Spec_VolumetricEffects = 1;
            Sys_Spec_Water = 1;
            Sys_Spec_Particles = 1;
            Sys_Spec_Physics = 1;
            Sys_Spec_Quality = 1;
            Sys_Spec_PostProcessing = 1;
            Sys_Spec_Shading = 1;
            Sys_Spec_Shadows = 1;
            Sys_Spec_Sound = 1;
            Cl_CrouchToggle = 0;
            Cl_ZoomToggle = 0;
            I_Mouse_Smooth = 0;
            I_Mouse_Accel = 0;
            // Both field-of-view values start at 55, and ReadConfig reads cl_fov and the sprint
            // target separately, so a file may change only one of them.
            CL_Fov = 55;
            PL_Movement_Power_Sprint_TargetFoV = 55;
            R_FSAA = 0;
            R_FSAA_Quality = 0;
            R_FSAA_Samples = 4;
            R_PostMSAA = 0;
            R_PostMSAAMode = 0;
            R_UseEdgeAA = 0;
            R_AnisoMax = 0;
            R_AnisoMin = 0;
            R_MotionBlur = 0;
            R_MotionBlurShutterspeed = 0.0055;
            R_SSAO = 0;
            R_SSAOQuality = 0;
            R_ColorGrading = 0;
            // This value is a double, written and read with a '.' decimal mark in any culture.
            R_HDRBrightLevel = 0.6;
            R_HDRBrightThreshold = 3.0;
            E_Shadows = 0;
            G_RadialBlur = 0;
            R_MultiGPU = 0;
            R_Beams = 0;
            // ReadConfig accepts only whole numbers for this value, so a line such as "sys_maxfps
            // 60.0" fails Convert.ToInt32 and leaves 120.
            Sys_MaxFPS = 120;
            R_Height = 0;
            R_Width = 0;
            R_FullScreen = 1;
            R_VSync = 0;
            G_SkipIntro = 1;
            // R_Driver is the only setting given a text default rather than a number.
            R_Driver = "DX9";
            R_UsePOM = 0;
            G_UseHitSoundFeedback = 0;
            UserPreset = 0;
        }
    }
}
