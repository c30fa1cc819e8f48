/*
 * Shows a settings dialog for the client that reads Config.bin into a ClientConfig, shows its
 * fields on graphics and sound controls, and writes a new ClientConfig back when the user saves.
 * The constructor builds the resolution table and, only when the file exists, loads it and calls
 * SetConfigsOnForm. BtnSave_Click reads the controls back into a fresh value. Both directions
 * share _resConfig, so a resolution's list id is what links the combo text to the stored number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ConfigManager;

namespace Real.Mu
{
    public class Opcoes : Form
    {
        /// <summary>
        /// Maps each combo resolution text to a 1-based id, in the order of the list built by the
        /// constructor.
        /// </summary>
        private List<ConfigResolution> _resConfig;
        private Button btnSave;
        private Button btnDefault;
        private TabPage tabPageSound;
        private GroupBox groupBoxEffectVolume;
        private TrackBar trackBarEffectsVolume;
        private GroupBox groupBoxMusicVolume;
        private TrackBar trackBarMusicVolume;
        private TabPage tabPageGraphics;
        private GroupBox groupBoxWindowMode;
        private CheckBox checkBoxWindowed;
        private CheckBox checkBoxFull;
        private GroupBox groupBoxBright;
        private TrackBar trackBarBright;
        private GroupBox groupBoxEffect;
        private CheckBox checkBoxEffectMax;
        private CheckBox checkBoxEffectMin;
        private GroupBox groupBoxTexture;
        private CheckBox checkBoxUncompressed;
        private CheckBox checkBoxCompressed;
        private GroupBox groupBoxResolution;
        private ComboBox comboBoxResolution;
        private TabControl tabControlConfig;
        private readonly ClientConfig _configs = new ClientConfig();
        private string selectedRes = "640x480";
        private Button btnClose;
        private Button btnRepair;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, since the rest of this constructor writes to the
        /// controls it creates.
        /// </summary>
        public Opcoes()
        {
            this.InitializeComponent();
            this._resConfig = new List<ConfigResolution>();
            int id = 1;
            // The trailing semicolon makes Split yield a final empty entry, which the check below
            // skips, so the ids run from 1 to 6 with no gaps.
            string resolutions = "640x480;800x600;1366x768;1600x900;1920x1080;2560x1440;";
            // This drops the items added by InitializeComponent, so only this list is offered and
            // matched.
            this.comboBoxResolution.Items.Clear();
            foreach (string resolution in resolutions.Split(';'))
            {
                if (resolution != string.Empty)
                {
                    this.comboBoxResolution.Items.Add(resolution);
                    ConfigResolution configResolution = default(ConfigResolution);
                    configResolution.Resolution = resolution;
                    configResolution.id = id;
                    ++id;
                    this._resConfig.Add(configResolution);
                }
            } 
            // Without the file this returns here, so the other controls keep their designer values
            // and btnRepair stays visible.
            if (!File.Exists("Config.bin"))
                return;
            ClientConfig configs = CliConfig.Load("Config.bin");
            // A version of -1 is replaced with 7000, saved and reloaded, so the form works from
            // what was actually written.
            if (configs.Version == -1)
            {
                configs.Version = 7000;
                CliConfig.Save<ClientConfig>(configs);
                configs = CliConfig.Load("Config.bin");
            }

            // This is reached only when the file exists.
            btnRepair.Visible = false;
            btnRepair.Enabled = false;
            btnRepair.Update();

            this._configs = configs;
            this.SetConfigsOnForm();
        }

        private void SetConfigsOnForm()
        {
            // Each pair of check boxes is driven by one field: 1 for DxT or 0 for Window and Demo
            // selects the first box, and any other value selects the second.
            this.checkBoxCompressed.Checked = _configs.DxT == 1;
            this.checkBoxUncompressed.Checked = !this.checkBoxCompressed.Checked;
            this.checkBoxFull.Checked = _configs.Window == 0;
            this.checkBoxWindowed.Checked = !this.checkBoxFull.Checked;
            this.checkBoxEffectMin.Checked = _configs.Demo == 0;
            this.checkBoxEffectMax.Checked = !this.checkBoxEffectMin.Checked;
            // TrackBar throws if a value falls outside its range, and the designer sets these to 0
            // through 100.
            this.trackBarBright.Value = _configs.Bright;
            this.trackBarMusicVolume.Value = _configs.Music;
            this.trackBarEffectsVolume.Value = _configs.Sound;

            // The file stores the list id plus one, as BtnSave_Click writes it.
            foreach (ConfigResolution resConfig in this._resConfig)
            {
                // For example, a stored value of 3 matches id 2, which shows "800x600".
                if (_configs.Resolution - 1 == resConfig.id)
                {
                    this.comboBoxResolution.Text = resConfig.Resolution;
                    break;
                }
            }

            // This covers a stored value that matches no id and leaves the combo empty.
            if (this.comboBoxResolution.Text == string.Empty)
                comboBoxResolution.Text = "800x600";
        } 

        /// <summary>
        /// The old file is deleted before saving, so the new one holds only the values set below.
        /// Any field left unset keeps its default.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (File.Exists("Config.bin"))
                File.Delete("Config.bin");

            ClientConfig config = default(ClientConfig);
            config.DxT = (short)(this.checkBoxCompressed.Checked ? 1 : 0);
            config.Window = (short)(!this.checkBoxFull.Checked ? 1 : 0);
            config.Demo = (short)(!this.checkBoxEffectMin.Checked ? 1 : 0);
            config.Bright = (short)this.trackBarBright.Value;
            config.Music = (short)this.trackBarMusicVolume.Value;
            config.Sound = (short)this.trackBarEffectsVolume.Value;
            
            foreach (ConfigResolution resConfig in this._resConfig)
            {
                // If the text matches no entry, Resolution stays at its default of 0, and the
                // check below raises it to 1.
                if (comboBoxResolution.Text.Equals(resConfig.Resolution))
                {
                    config.Resolution = (short)resConfig.id;
                    break;
                }
            }

            if (comboBoxResolution.Text.Equals(""))
                config.Resolution = 3;

            if (config.Resolution < 1)
                config.Resolution = 1;

            // The id is stored plus one, for example "1366x768" with id 3 is saved as 4. Text that
            // matches nothing ends up as 2, which loads back as "640x480".
            config.Resolution = (short)(config.Resolution + 1);
            CliConfig.Save<ClientConfig>(config);

            // The message box opens after the form is closed, so it does not block the dialog.
            this.Hide();
            this.Close();
            MessageBox.Show("Configurações salvas!");
        }

        /// <summary>
        /// Checking one texture box clears the other. Unchecking one does not check the other, so
        /// both can be left clear, and then DxT saves as 0.
        /// </summary>
        private void CheckBoxCompressed_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxCompressed.Checked)
                this.checkBoxUncompressed.Checked = false;
        }

        private void CheckBoxUncompressed_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxUncompressed.Checked)
                this.checkBoxCompressed.Checked = false;
        }

        /// <summary>
        /// The default brightness of 41 and volumes of 50 must stay within the 0 through 100 track
        /// bar range.
        /// </summary>
        private void BtnDefault_Click(object sender, EventArgs e)
        {
            comboBoxResolution.Text = "800x600";
            checkBoxWindowed.Checked = true;
            checkBoxFull.Checked = false;
            trackBarBright.Value = 41;
            checkBoxCompressed.Checked = true;
            checkBoxUncompressed.Checked = false;
            checkBoxEffectMax.Checked = false;
            checkBoxEffectMin.Checked = true;
            trackBarMusicVolume.Value = 50;
            trackBarEffectsVolume.Value = 50;
        }

        /// <summary>
        /// Each box of a pair sets its partner to the opposite. The partner's handler then assigns
        /// the value the first box already has, so no further CheckedChanged fires and the two
        /// boxes never end up in the same state.
        /// </summary>
        private void CheckBoxWindowed_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBoxFull.Checked = !this.checkBoxWindowed.Checked;
        }

        private void CheckBoxFull_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBoxWindowed.Checked = !this.checkBoxFull.Checked;
        }

        private void CheckBoxEffectMin_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBoxEffectMax.Checked = !this.checkBoxEffectMin.Checked;
        }

        private void CheckBoxEffectMax_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBoxEffectMin.Checked = !this.checkBoxEffectMax.Checked;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Close();
        }

        private void BtnRepair_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Disponivel em breve...");
        }

        private void comboBoxResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedRes = comboBoxResolution.Text;
        }

        /// <summary>
        /// Frees the designer's component container when the form is disposed, then lets Form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all the controls and wires their event handlers. The resolution
        /// items set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Opcoes));
            this.btnSave = new Button();
            this.btnDefault = new Button();
            this.tabPageSound = new TabPage();
            this.groupBoxEffectVolume = new GroupBox();
            this.trackBarEffectsVolume = new TrackBar();
            this.groupBoxMusicVolume = new GroupBox();
            this.trackBarMusicVolume = new TrackBar();
            this.tabPageGraphics = new TabPage();
            this.groupBoxWindowMode = new GroupBox();
            this.checkBoxWindowed = new CheckBox();
            this.checkBoxFull = new CheckBox();
            this.groupBoxBright = new GroupBox();
            this.trackBarBright = new TrackBar();
            this.groupBoxEffect = new GroupBox();
            this.checkBoxEffectMax = new CheckBox();
            this.checkBoxEffectMin = new CheckBox();
            this.groupBoxTexture = new GroupBox();
            this.checkBoxUncompressed = new CheckBox();
            this.checkBoxCompressed = new CheckBox();
            this.groupBoxResolution = new GroupBox();
            this.comboBoxResolution = new ComboBox();
            this.tabControlConfig = new TabControl();
            this.btnClose = new Button();
            this.btnRepair = new Button();
            this.tabPageSound.SuspendLayout();
            this.groupBoxEffectVolume.SuspendLayout();
            this.trackBarEffectsVolume.BeginInit();
            this.groupBoxMusicVolume.SuspendLayout();
            this.trackBarMusicVolume.BeginInit();
            this.tabPageGraphics.SuspendLayout();
            this.groupBoxWindowMode.SuspendLayout();
            this.groupBoxBright.SuspendLayout();
            this.trackBarBright.BeginInit();
            this.groupBoxEffect.SuspendLayout();
            this.groupBoxTexture.SuspendLayout();
            this.groupBoxResolution.SuspendLayout();
            this.tabControlConfig.SuspendLayout();
            this.SuspendLayout();
            this.btnSave.Location = new Point(671, 325);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(101, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Salvar";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.BtnSave_Click);
            this.btnDefault.Location = new Point(4, 325);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(101, 26);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "Padrao";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new EventHandler(this.BtnDefault_Click);
            this.tabPageSound.Controls.Add(this.groupBoxEffectVolume);
            this.tabPageSound.Controls.Add(this.groupBoxMusicVolume);
            this.tabPageSound.Location = new Point(4, 22);
            this.tabPageSound.Name = "tabPageSound";
            this.tabPageSound.Padding = new Padding(3, 3, 3, 3);
            this.tabPageSound.Size = new Size(767, 292);
            this.tabPageSound.TabIndex = 1;
            this.tabPageSound.Text = "Sons";
            this.tabPageSound.UseVisualStyleBackColor = true;
            this.groupBoxEffectVolume.Controls.Add(this.trackBarEffectsVolume);
            this.groupBoxEffectVolume.Location = new Point(7, 87);
            this.groupBoxEffectVolume.Name = "groupBoxEffectVolume";
            this.groupBoxEffectVolume.Size = new Size(200, 75);
            this.groupBoxEffectVolume.TabIndex = 1;
            this.groupBoxEffectVolume.TabStop = false;
            this.groupBoxEffectVolume.Text = "Volume Efeitos";
            this.trackBarEffectsVolume.Location = new Point(6, 19);
            this.trackBarEffectsVolume.Maximum = 100;
            this.trackBarEffectsVolume.Name = "trackBarEffectsVolume";
            this.trackBarEffectsVolume.Size = new Size(187, 45);
            this.trackBarEffectsVolume.TabIndex = 0;
            this.groupBoxMusicVolume.Controls.Add(this.trackBarMusicVolume);
            this.groupBoxMusicVolume.Location = new Point(7, 6);
            this.groupBoxMusicVolume.Name = "groupBoxMusicVolume";
            this.groupBoxMusicVolume.Size = new Size(200, 75);
            this.groupBoxMusicVolume.TabIndex = 0;
            this.groupBoxMusicVolume.TabStop = false;
            this.groupBoxMusicVolume.Text = "Volume Música";
            this.trackBarMusicVolume.Location = new Point(6, 19);
            this.trackBarMusicVolume.Maximum = 100;
            this.trackBarMusicVolume.Name = "trackBarMusicVolume";
            this.trackBarMusicVolume.Size = new Size(187, 45);
            this.trackBarMusicVolume.TabIndex = 0;
            this.tabPageGraphics.Controls.Add(this.groupBoxWindowMode);
            this.tabPageGraphics.Controls.Add(this.groupBoxBright);
            this.tabPageGraphics.Controls.Add(this.groupBoxEffect);
            this.tabPageGraphics.Controls.Add(this.groupBoxTexture);
            this.tabPageGraphics.Controls.Add(this.groupBoxResolution);
            this.tabPageGraphics.Location = new Point(4, 22);
            this.tabPageGraphics.Name = "tabPageGraphics";
            this.tabPageGraphics.Padding = new Padding(3, 3, 3, 3);
            this.tabPageGraphics.Size = new Size(767, 292);
            this.tabPageGraphics.TabIndex = 0;
            this.tabPageGraphics.Text = "Gráficos";
            this.tabPageGraphics.UseVisualStyleBackColor = true;
            this.groupBoxWindowMode.Controls.Add(this.checkBoxWindowed);
            this.groupBoxWindowMode.Controls.Add(this.checkBoxFull);
            this.groupBoxWindowMode.Location = new Point(184, 6);
            this.groupBoxWindowMode.Name = "groupBoxWindowMode";
            this.groupBoxWindowMode.Size = new Size(165, 67);
            this.groupBoxWindowMode.TabIndex = 5;
            this.groupBoxWindowMode.TabStop = false;
            this.groupBoxWindowMode.Text = "Modo da Janela";
            this.checkBoxWindowed.AutoSize = true;
            this.checkBoxWindowed.Location = new Point(7, 42);
            this.checkBoxWindowed.Name = "checkBoxWindowed";
            this.checkBoxWindowed.Size = new Size(57, 17);
            this.checkBoxWindowed.TabIndex = 1;
            this.checkBoxWindowed.Text = "Janela";
            this.checkBoxWindowed.UseVisualStyleBackColor = true;
            this.checkBoxWindowed.CheckedChanged += new EventHandler(this.CheckBoxWindowed_CheckedChanged);
            this.checkBoxFull.AutoSize = true;
            this.checkBoxFull.Location = new Point(7, 19);
            this.checkBoxFull.Name = "checkBoxFull";
            this.checkBoxFull.Size = new Size(53, 17);
            this.checkBoxFull.TabIndex = 0;
            this.checkBoxFull.Text = "Cheia";
            this.checkBoxFull.UseVisualStyleBackColor = true;
            this.checkBoxFull.CheckedChanged += new EventHandler(this.CheckBoxFull_CheckedChanged);
            this.groupBoxBright.Controls.Add(this.trackBarBright);
            this.groupBoxBright.Location = new Point(184, 79);
            this.groupBoxBright.Name = "groupBoxBright";
            this.groupBoxBright.Size = new Size(165, 67);
            this.groupBoxBright.TabIndex = 5;
            this.groupBoxBright.TabStop = false;
            this.groupBoxBright.Text = "Brilho";
            this.trackBarBright.Location = new Point(6, 16);
            this.trackBarBright.Maximum = 100;
            this.trackBarBright.Name = "trackBarBright";
            this.trackBarBright.Size = new Size(152, 45);
            this.trackBarBright.TabIndex = 0;
            this.groupBoxEffect.Controls.Add(this.checkBoxEffectMax);
            this.groupBoxEffect.Controls.Add(this.checkBoxEffectMin);
            this.groupBoxEffect.Location = new Point(526, 6);
            this.groupBoxEffect.Name = "groupBoxEffect";
            this.groupBoxEffect.Size = new Size(165, 67);
            this.groupBoxEffect.TabIndex = 5;
            this.groupBoxEffect.TabStop = false;
            this.groupBoxEffect.Text = "Efeito";
            this.checkBoxEffectMax.AutoSize = true;
            this.checkBoxEffectMax.Location = new Point(7, 42);
            this.checkBoxEffectMax.Name = "checkBoxEffectMax";
            this.checkBoxEffectMax.Size = new Size(62, 17);
            this.checkBoxEffectMax.TabIndex = 1;
            this.checkBoxEffectMax.Text = "Máximo";
            this.checkBoxEffectMax.UseVisualStyleBackColor = true;
            this.checkBoxEffectMax.CheckedChanged += new EventHandler(this.CheckBoxEffectMax_CheckedChanged);
            this.checkBoxEffectMin.AutoSize = true;
            this.checkBoxEffectMin.Location = new Point(7, 19);
            this.checkBoxEffectMin.Name = "checkBoxEffectMin";
            this.checkBoxEffectMin.Size = new Size(61, 17);
            this.checkBoxEffectMin.TabIndex = 0;
            this.checkBoxEffectMin.Text = "Minímo";
            this.checkBoxEffectMin.UseVisualStyleBackColor = true;
            this.checkBoxEffectMin.CheckedChanged += new EventHandler(this.CheckBoxEffectMin_CheckedChanged);
            this.groupBoxTexture.Controls.Add(this.checkBoxUncompressed);
            this.groupBoxTexture.Controls.Add(this.checkBoxCompressed);
            this.groupBoxTexture.Location = new Point(355, 6);
            this.groupBoxTexture.Name = "groupBoxTexture";
            this.groupBoxTexture.Size = new Size(165, 67);
            this.groupBoxTexture.TabIndex = 3;
            this.groupBoxTexture.TabStop = false;
            this.groupBoxTexture.Text = "Textura";
            this.checkBoxUncompressed.AutoSize = true;
            this.checkBoxUncompressed.Location = new Point(7, 42);
            this.checkBoxUncompressed.Name = "checkBoxUncompressed";
            this.checkBoxUncompressed.Size = new Size(44, 17);
            this.checkBoxUncompressed.TabIndex = 1;
            this.checkBoxUncompressed.Text = "Alto";
            this.checkBoxUncompressed.UseVisualStyleBackColor = true;
            this.checkBoxUncompressed.CheckedChanged += new EventHandler(this.CheckBoxUncompressed_CheckedChanged);
            this.checkBoxCompressed.AutoSize = true;
            this.checkBoxCompressed.Location = new Point(7, 19);
            this.checkBoxCompressed.Name = "checkBoxCompressed";
            this.checkBoxCompressed.Size = new Size(52, 17);
            this.checkBoxCompressed.TabIndex = 0;
            this.checkBoxCompressed.Text = "Baixo";
            this.checkBoxCompressed.UseVisualStyleBackColor = true;
            this.checkBoxCompressed.CheckedChanged += new EventHandler(this.CheckBoxCompressed_CheckedChanged);
            this.groupBoxResolution.Controls.Add(this.comboBoxResolution);
            this.groupBoxResolution.Location = new Point(7, 6);
            this.groupBoxResolution.Name = "groupBoxResolution";
            this.groupBoxResolution.Size = new Size(164, 140);
            this.groupBoxResolution.TabIndex = 2;
            this.groupBoxResolution.TabStop = false;
            this.groupBoxResolution.Text = "Resolução";
            this.comboBoxResolution.FormattingEnabled = true;
            this.comboBoxResolution.Items.AddRange(new object[]
            {
                "800x600",
                "1024x768",
                "1366x768"
            });
            this.comboBoxResolution.Location = new Point(6, 19);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new Size(146, 21);
            this.comboBoxResolution.TabIndex = 1;
            this.comboBoxResolution.SelectedIndexChanged += new EventHandler(this.comboBoxResolution_SelectedIndexChanged);
            this.tabControlConfig.Controls.Add(this.tabPageGraphics);
            this.tabControlConfig.Controls.Add(this.tabPageSound);
            this.tabControlConfig.Location = new Point(1, 1);
            this.tabControlConfig.Name = "tabControlConfig";
            this.tabControlConfig.SelectedIndex = 0;
            this.tabControlConfig.Size = new Size(775, 318);
            this.tabControlConfig.TabIndex = 0;
            this.btnClose.Location = new Point(564, 325);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(101, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Fechar";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            this.btnRepair.Location = new Point(110, 325);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new Size(101, 26);
            this.btnRepair.TabIndex = 4;
            this.btnRepair.Text = "Reparar";
            this.btnRepair.UseVisualStyleBackColor = true;
            this.btnRepair.Click += new EventHandler(this.BtnRepair_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.Disable;
            this.ClientSize = new Size(787, 365);
            this.Controls.Add(this.btnRepair);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControlConfig);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.ImeMode = ImeMode.Off;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Opcoes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Config";
            this.tabPageSound.ResumeLayout(false);
            this.groupBoxEffectVolume.ResumeLayout(false);
            this.groupBoxEffectVolume.PerformLayout();
            this.trackBarEffectsVolume.EndInit();
            this.groupBoxMusicVolume.ResumeLayout(false);
            this.groupBoxMusicVolume.PerformLayout();
            this.trackBarMusicVolume.EndInit();
            this.tabPageGraphics.ResumeLayout(false);
            this.groupBoxWindowMode.ResumeLayout(false);
            this.groupBoxWindowMode.PerformLayout();
            this.groupBoxBright.ResumeLayout(false);
            this.groupBoxBright.PerformLayout();
            this.trackBarBright.EndInit();
            this.groupBoxEffect.ResumeLayout(false);
            this.groupBoxEffect.PerformLayout();
            this.groupBoxTexture.ResumeLayout(false);
            this.groupBoxTexture.PerformLayout();
            this.groupBoxResolution.ResumeLayout(false);
            this.tabControlConfig.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
