namespace Crysis_2_Advanced_Graphics_Options_2
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.crysis2RootDirectoryLabel = new System.Windows.Forms.Label();
            this.optionsPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.writeConfigButton = new System.Windows.Forms.Button();
            this.savePresetButton = new System.Windows.Forms.Button();
            this.openPresetButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // crysis2RootDirectoryLabel
            // 
            this.crysis2RootDirectoryLabel.AutoSize = true;
            this.crysis2RootDirectoryLabel.Location = new System.Drawing.Point(12, 9);
            this.crysis2RootDirectoryLabel.Name = "crysis2RootDirectoryLabel";
            this.crysis2RootDirectoryLabel.Size = new System.Drawing.Size(0, 13);
            this.crysis2RootDirectoryLabel.TabIndex = 0;
            this.crysis2RootDirectoryLabel.Visible = false;
            // 
            // optionsPropertyGrid
            // 
            this.optionsPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsPropertyGrid.Location = new System.Drawing.Point(12, 30);
            this.optionsPropertyGrid.Name = "optionsPropertyGrid";
            this.optionsPropertyGrid.Size = new System.Drawing.Size(460, 480);
            this.optionsPropertyGrid.TabIndex = 1;
            // 
            // writeConfigButton
            // 
            this.writeConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.writeConfigButton.Location = new System.Drawing.Point(12, 522);
            this.writeConfigButton.Name = "writeConfigButton";
            this.writeConfigButton.Size = new System.Drawing.Size(120, 27);
            this.writeConfigButton.TabIndex = 2;
            this.writeConfigButton.Text = "Write Config";
            this.writeConfigButton.UseVisualStyleBackColor = true;
            this.writeConfigButton.Click += new System.EventHandler(this.writeConfigButton_Click);
            // 
            // savePresetButton
            // 
            this.savePresetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.savePresetButton.Location = new System.Drawing.Point(138, 522);
            this.savePresetButton.Name = "savePresetButton";
            this.savePresetButton.Size = new System.Drawing.Size(120, 27);
            this.savePresetButton.TabIndex = 3;
            this.savePresetButton.Text = "Save Preset";
            this.savePresetButton.UseVisualStyleBackColor = true;
            this.savePresetButton.Click += new System.EventHandler(this.savePresetButton_Click);
            // 
            // openPresetButton
            // 
            this.openPresetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.openPresetButton.Location = new System.Drawing.Point(264, 522);
            this.openPresetButton.Name = "openPresetButton";
            this.openPresetButton.Size = new System.Drawing.Size(120, 27);
            this.openPresetButton.TabIndex = 4;
            this.openPresetButton.Text = "Open Preset";
            this.openPresetButton.UseVisualStyleBackColor = true;
            this.openPresetButton.Click += new System.EventHandler(this.openPresetButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 561);
            this.Controls.Add(this.openPresetButton);
            this.Controls.Add(this.savePresetButton);
            this.Controls.Add(this.writeConfigButton);
            this.Controls.Add(this.optionsPropertyGrid);
            this.Controls.Add(this.crysis2RootDirectoryLabel);
            this.Name = "MainForm";
            this.Text = "Advanced Graphics Options";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label crysis2RootDirectoryLabel;
        private System.Windows.Forms.PropertyGrid optionsPropertyGrid;
        private System.Windows.Forms.Button writeConfigButton;
        private System.Windows.Forms.Button savePresetButton;
        private System.Windows.Forms.Button openPresetButton;
    }
}
