using System;
using System.IO;
using System.Windows.Forms;

namespace Crysis_2_Advanced_Graphics_Options_2
{
    /// <summary>
    /// The program's main window: shows the game folder and the options, and writes the game's
    /// config or saves and opens presets.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The options shown in the grid. ReadConfig fills them and FileWriter writes them.
        /// </summary>
        public GraphicsOptions CurrentUsersGraphicsOptions { get; } = new GraphicsOptions();

        /// <summary>
        /// Whether autoexec.cfg is in the game folder
        /// </summary>
        public bool AutoEXECfgExists { get; set; }

        /// <summary>
        /// Whether system.cfg is in the game folder
        /// </summary>
        public bool SystemCfgExists { get; set; }

        /// <summary>
        /// Reads the game's files and presets into CurrentUsersGraphicsOptions
        /// </summary>
        private ReadConfig ConfigReader;

        /// <summary>
        /// Writes CurrentUsersGraphicsOptions to the game's config or to a preset
        /// </summary>
        private FileWriter ConfigWriter;

        /// <summary>
        /// Constructor for MainForm class
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Finds the game folder, reads its config files and shows the options.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // RegEditor sets CurrentUsersGraphicsOptions.Crysis2Root, asking for it when it must.
            new RegEditor(this);

            AutoEXECfgExists = File.Exists(CurrentUsersGraphicsOptions.Crysis2Root + "\\" + "autoexec.cfg");
            SystemCfgExists = File.Exists(CurrentUsersGraphicsOptions.Crysis2Root + "\\" + "system.cfg");

            ConfigReader = new ReadConfig(this, CurrentUsersGraphicsOptions);
            ConfigWriter = new FileWriter(this, CurrentUsersGraphicsOptions);

            optionsPropertyGrid.SelectedObject = CurrentUsersGraphicsOptions;
        }

        /// <summary>
        /// Writes the options to the game's autoexec.cfg
        /// </summary>
        private void writeConfigButton_Click(object sender, EventArgs e)
        {
            ConfigWriter.WriteConfigFile();
        }

        /// <summary>
        /// Saves the options to a preset file
        /// </summary>
        private void savePresetButton_Click(object sender, EventArgs e)
        {
            ConfigWriter.SaveFile();
        }

        /// <summary>
        /// Opens a preset file and shows its values
        /// </summary>
        private void openPresetButton_Click(object sender, EventArgs e)
        {
            ConfigReader.OpenFile();
            optionsPropertyGrid.Refresh();
        }
    }
}
