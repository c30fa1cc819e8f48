/*
 * Shows a settings dialog that loads Config.bin into a ClientConfig, puts its fields on
 * checkboxes, trackbars and a resolution combo box, and writes a new record on save. The
 * constructor builds the resolution table, loads the file and calls SetConfigsOnForm, and
 * BtnSave_Click maps the controls back. The stored resolution code is one more than the table id,
 * so loading subtracts one and saving adds one. Paired checkboxes keep each other opposite through
 * their CheckedChanged handlers.
 */
namespace ConfigManager {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Windows.Forms;
  public class Form1 : Form {
    private readonly ClientConfig _configs;
    private string selectedRes = "800x600";
    /// <summary>
    /// Maps each resolution string to a 1-based id in the order of the constructor's list, and both
    /// loading and saving search it from the start.
    /// </summary>
    private List<ConfigResolution> _resConfig;
    public Form1() {
      this.InitializeComponent();
      this._resConfig = new List<ConfigResolution>();
      var id = 1;
      // Ids follow this order: 640x480 is 1, 800x600 is 2, 1366x768 is 3, and so on up to 1024x768
      // as 7. The trailing semicolon gives an empty piece, which the check below skips.
      const string resolutions = "640x480;800x600;1366x768;1600x900;1920x1080;2560x1440;1024x768;";
      // Removes the three items that InitializeComponent added, so the combo box lists exactly the
      // table entries.
      this.comboBoxResolution.Items.Clear();
      foreach (var resolution in resolutions.Split(';')) {
        if (resolution != string.Empty) {
          this.comboBoxResolution.Items.Add(resolution);
          var item = new ConfigResolution { Resolution = resolution, id = id };
          ++id;
          this._resConfig.Add(item);
        }
      }
      // When the file is missing, _configs stays unset and the other controls keep their designer
      // values.
      if (!File.Exists("Config.bin")) {
        MessageBox.Show("Config not found!");
      } else {
        var cliConfig = CliConfig.Load("Config.bin");
        // Load returns -1 only for a missing file, and the file exists here, so this branch runs
        // when the stored Version is itself -1. It rewrites the record with 7000 and reads it
        // back.
        if (cliConfig.Version == -1) {
          cliConfig.Version = 7000;
          CliConfig.Save(cliConfig);
          cliConfig = CliConfig.Load("Config.bin");
        }
        this.btnRepair.Visible = false;
        this.btnRepair.Enabled = false;
        this.btnRepair.Update();
        // Turns the stored code into a table id. Stored 3 becomes 2, which is 800x600, while
        // stored 0 or 1 ends at 0, which matches no id.
        cliConfig.Resolution--;
        if (cliConfig.Resolution < 0) {
          cliConfig.Resolution = 0;
        }
        this._configs = cliConfig;
        this.SetConfigsOnForm();
      }
    }
    private void SetConfigsOnForm() {
      this.checkBoxCompressed.Checked = this._configs.DxT == 1;
      this.checkBoxUncompressed.Checked = !this.checkBoxCompressed.Checked;
      this.checkBoxFull.Checked = this._configs.Window == 0;
      this.checkBoxWindowed.Checked = !this.checkBoxFull.Checked;
      this.checkBoxEffectMin.Checked = this._configs.Demo == 0;
      this.checkBoxEffectMax.Checked = !this.checkBoxEffectMin.Checked;
      // All three trackbars run from 0 to 100, so a stored value outside that range throws
      // ArgumentOutOfRangeException inside the constructor.
      this.trackBarBright.Value = this._configs.Bright;
      this.trackBarMusicVolume.Value = this._configs.Music;
      this.trackBarEffectsVolume.Value = this._configs.Sound;
      foreach (var configResolution in this._resConfig) {
        if (this._configs.Resolution != configResolution.id) {
          continue;
        }
        this.comboBoxResolution.Text = configResolution.Resolution;
        break;
      }
      // Covers codes whose id matches no entry, such as 0 after the clamp in the constructor.
      if (this.comboBoxResolution.Text == string.Empty) {
        this.comboBoxResolution.Text = "640x480";
      }
    }
    private void BtnSave_Click(object sender, EventArgs e) {
      if (File.Exists("Config.bin")) {
        File.Delete("Config.bin");
      }
      // The record starts zeroed, so Version and every field the form does not edit, such as
      // Server or KeyType, are written as 0.
      ClientConfig clientConfig = default(ClientConfig);
      if (this.checkBoxCompressed.Checked) {
        clientConfig.DxT = 1;
      } else {
        clientConfig.DxT = 0;
      }
      if (this.checkBoxFull.Checked) {
        clientConfig.Window = 0;
      } else {
        clientConfig.Window = 1;
      }
      if (this.checkBoxEffectMin.Checked) {
        clientConfig.Demo = 0;
      } else {
        clientConfig.Demo = 1;
      }
      clientConfig.Bright = (short)this.trackBarBright.Value;
      clientConfig.Music = (short)this.trackBarMusicVolume.Value;
      clientConfig.Sound = (short)this.trackBarEffectsVolume.Value;
      foreach (var configResolution in this._resConfig) {
        if (!this.comboBoxResolution.Text.Equals(configResolution.Resolution)) {
          continue;
        }
        clientConfig.Resolution = (short)configResolution.id;
        break;
      }
      // Empty text forces id 3, which is written as 4. Text that matches no entry leaves 0, which
      // is raised to 1, written as 2 and loads back as 640x480.
      if (this.comboBoxResolution.Text.Equals("")) {
        clientConfig.Resolution = 3;
      }
      if (clientConfig.Resolution < 1) {
        clientConfig.Resolution = 1;
      }
      // Stores the id plus one, the reverse of the decrement in the constructor.
      clientConfig.Resolution++;
      CliConfig.Save(clientConfig);
      this.Hide();
      MessageBox.Show("Configurações salvas!");
      this.Close();
    }
    /// <summary>
    /// This handler only unchecks the other box, so both texture boxes can end up unchecked, and
    /// that saves as DxT 0.
    /// </summary>
    private void CheckBoxCompressed_CheckedChanged(object sender, EventArgs e) {
      if (this.checkBoxCompressed.Checked) {
        this.checkBoxUncompressed.Checked = false;
      }
    }
    private void CheckBoxUncompressed_CheckedChanged(object sender, EventArgs e) {
      if (this.checkBoxUncompressed.Checked) {
        this.checkBoxCompressed.Checked = false;
      }
    }
    private void BtnDefault_Click(object sender, EventArgs e) {
      this.comboBoxResolution.Text = "640x480";
      this.checkBoxWindowed.Checked = true;
      this.checkBoxFull.Checked = false;
      this.trackBarBright.Value = 41;
      this.checkBoxCompressed.Checked = true;
      this.checkBoxUncompressed.Checked = false;
      this.checkBoxEffectMax.Checked = false;
      this.checkBoxEffectMin.Checked = true;
      this.trackBarMusicVolume.Value = 50;
      this.trackBarEffectsVolume.Value = 50;
    }
    /// <summary>
    /// Each window-mode box sets the other to its opposite. The echoed event from the other box
    /// assigns a value that is already set, so the exchange stops after one round.
    /// </summary>
    private void CheckBoxWindowed_CheckedChanged(object sender, EventArgs e) {
      this.checkBoxFull.Checked = !this.checkBoxWindowed.Checked;
    }
    private void CheckBoxFull_CheckedChanged(object sender, EventArgs e) {
      this.checkBoxWindowed.Checked = !this.checkBoxFull.Checked;
    }
    private void CheckBoxEffectMin_CheckedChanged(object sender, EventArgs e) {
      this.checkBoxEffectMax.Checked = !this.checkBoxEffectMin.Checked;
    }
    private void CheckBoxEffectMax_CheckedChanged(object sender, EventArgs e) {
      this.checkBoxEffectMin.Checked = !this.checkBoxEffectMax.Checked;
    }
    private void BtnClose_Click(object sender, EventArgs e) {
      this.Hide();
      this.Close();
    }
    private void BtnRepair_Click(object sender, EventArgs e) {
      MessageBox.Show("Disponivel em breve...");
    }
    private void comboBoxResolution_SelectedIndexChanged(object sender, EventArgs e) {
      this.selectedRes = this.comboBoxResolution.Text;
    }
    protected override void Dispose(bool disposing) {
      if (disposing && this.components != null) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Lays out the graphics and sound tabs, sets all three trackbars to a range of 0 to 100, and
    /// wires each CheckedChanged and Click handler.
    /// </summary>
    private void InitializeComponent() {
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
      this.btnSave.Location = new System.Drawing.Point(276, 256);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(89, 26);
      this.btnSave.TabIndex = 1;
      this.btnSave.Text = "Salvar";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += this.BtnSave_Click;
      this.btnDefault.Location = new System.Drawing.Point(5, 256);
      this.btnDefault.Name = "btnDefault";
      this.btnDefault.Size = new System.Drawing.Size(82, 26);
      this.btnDefault.TabIndex = 2;
      this.btnDefault.Text = "Padrao";
      this.btnDefault.UseVisualStyleBackColor = true;
      this.btnDefault.Click += this.BtnDefault_Click;
      this.tabPageSound.Controls.Add(this.groupBoxEffectVolume);
      this.tabPageSound.Controls.Add(this.groupBoxMusicVolume);
      this.tabPageSound.Location = new System.Drawing.Point(4, 22);
      this.tabPageSound.Name = "tabPageSound";
      this.tabPageSound.Padding = new Padding(3);
      this.tabPageSound.Size = new System.Drawing.Size(363, 227);
      this.tabPageSound.TabIndex = 1;
      this.tabPageSound.Text = "Sons";
      this.tabPageSound.UseVisualStyleBackColor = true;
      this.groupBoxEffectVolume.Controls.Add(this.trackBarEffectsVolume);
      this.groupBoxEffectVolume.Location = new System.Drawing.Point(7, 87);
      this.groupBoxEffectVolume.Name = "groupBoxEffectVolume";
      this.groupBoxEffectVolume.Size = new System.Drawing.Size(200, 75);
      this.groupBoxEffectVolume.TabIndex = 1;
      this.groupBoxEffectVolume.TabStop = false;
      this.groupBoxEffectVolume.Text = "Volume Efeitos";
      this.trackBarEffectsVolume.Location = new System.Drawing.Point(6, 19);
      this.trackBarEffectsVolume.Maximum = 100;
      this.trackBarEffectsVolume.Name = "trackBarEffectsVolume";
      this.trackBarEffectsVolume.Size = new System.Drawing.Size(187, 45);
      this.trackBarEffectsVolume.TabIndex = 0;
      this.groupBoxMusicVolume.Controls.Add(this.trackBarMusicVolume);
      this.groupBoxMusicVolume.Location = new System.Drawing.Point(7, 6);
      this.groupBoxMusicVolume.Name = "groupBoxMusicVolume";
      this.groupBoxMusicVolume.Size = new System.Drawing.Size(200, 75);
      this.groupBoxMusicVolume.TabIndex = 0;
      this.groupBoxMusicVolume.TabStop = false;
      this.groupBoxMusicVolume.Text = "Volume Música";
      this.trackBarMusicVolume.Location = new System.Drawing.Point(6, 19);
      this.trackBarMusicVolume.Maximum = 100;
      this.trackBarMusicVolume.Name = "trackBarMusicVolume";
      this.trackBarMusicVolume.Size = new System.Drawing.Size(187, 45);
      this.trackBarMusicVolume.TabIndex = 0;
      this.tabPageGraphics.Controls.Add(this.groupBoxWindowMode);
      this.tabPageGraphics.Controls.Add(this.groupBoxBright);
      this.tabPageGraphics.Controls.Add(this.groupBoxEffect);
      this.tabPageGraphics.Controls.Add(this.groupBoxTexture);
      this.tabPageGraphics.Controls.Add(this.groupBoxResolution);
      this.tabPageGraphics.Location = new System.Drawing.Point(4, 22);
      this.tabPageGraphics.Name = "tabPageGraphics";
      this.tabPageGraphics.Padding = new Padding(3);
      this.tabPageGraphics.Size = new System.Drawing.Size(363, 227);
      this.tabPageGraphics.TabIndex = 0;
      this.tabPageGraphics.Text = "Gráficos";
      this.tabPageGraphics.UseVisualStyleBackColor = true;
      this.groupBoxWindowMode.Controls.Add(this.checkBoxWindowed);
      this.groupBoxWindowMode.Controls.Add(this.checkBoxFull);
      this.groupBoxWindowMode.Location = new System.Drawing.Point(184, 6);
      this.groupBoxWindowMode.Name = "groupBoxWindowMode";
      this.groupBoxWindowMode.Size = new System.Drawing.Size(165, 67);
      this.groupBoxWindowMode.TabIndex = 5;
      this.groupBoxWindowMode.TabStop = false;
      this.groupBoxWindowMode.Text = "Modo da Janela";
      this.checkBoxWindowed.AutoSize = true;
      this.checkBoxWindowed.Location = new System.Drawing.Point(7, 42);
      this.checkBoxWindowed.Name = "checkBoxWindowed";
      this.checkBoxWindowed.Size = new System.Drawing.Size(57, 17);
      this.checkBoxWindowed.TabIndex = 1;
      this.checkBoxWindowed.Text = "Janela";
      this.checkBoxWindowed.UseVisualStyleBackColor = true;
      this.checkBoxWindowed.CheckedChanged += this.CheckBoxWindowed_CheckedChanged;
      this.checkBoxFull.AutoSize = true;
      this.checkBoxFull.Location = new System.Drawing.Point(7, 19);
      this.checkBoxFull.Name = "checkBoxFull";
      this.checkBoxFull.Size = new System.Drawing.Size(53, 17);
      this.checkBoxFull.TabIndex = 0;
      this.checkBoxFull.Text = "Cheia";
      this.checkBoxFull.UseVisualStyleBackColor = true;
      this.checkBoxFull.CheckedChanged += this.CheckBoxFull_CheckedChanged;
      this.groupBoxBright.Controls.Add(this.trackBarBright);
      this.groupBoxBright.Location = new System.Drawing.Point(7, 152);
      this.groupBoxBright.Name = "groupBoxBright";
      this.groupBoxBright.Size = new System.Drawing.Size(165, 67);
      this.groupBoxBright.TabIndex = 5;
      this.groupBoxBright.TabStop = false;
      this.groupBoxBright.Text = "Brilho";
      this.trackBarBright.Location = new System.Drawing.Point(6, 16);
      this.trackBarBright.Maximum = 100;
      this.trackBarBright.Name = "trackBarBright";
      this.trackBarBright.Size = new System.Drawing.Size(152, 45);
      this.trackBarBright.TabIndex = 0;
      this.groupBoxEffect.Controls.Add(this.checkBoxEffectMax);
      this.groupBoxEffect.Controls.Add(this.checkBoxEffectMin);
      this.groupBoxEffect.Location = new System.Drawing.Point(184, 152);
      this.groupBoxEffect.Name = "groupBoxEffect";
      this.groupBoxEffect.Size = new System.Drawing.Size(165, 67);
      this.groupBoxEffect.TabIndex = 5;
      this.groupBoxEffect.TabStop = false;
      this.groupBoxEffect.Text = "Efeito";
      this.checkBoxEffectMax.AutoSize = true;
      this.checkBoxEffectMax.Location = new System.Drawing.Point(7, 42);
      this.checkBoxEffectMax.Name = "checkBoxEffectMax";
      this.checkBoxEffectMax.Size = new System.Drawing.Size(62, 17);
      this.checkBoxEffectMax.TabIndex = 1;
      this.checkBoxEffectMax.Text = "Máximo";
      this.checkBoxEffectMax.UseVisualStyleBackColor = true;
      this.checkBoxEffectMax.CheckedChanged += this.CheckBoxEffectMax_CheckedChanged;
      this.checkBoxEffectMin.AutoSize = true;
      this.checkBoxEffectMin.Location = new System.Drawing.Point(7, 19);
      this.checkBoxEffectMin.Name = "checkBoxEffectMin";
      this.checkBoxEffectMin.Size = new System.Drawing.Size(61, 17);
      this.checkBoxEffectMin.TabIndex = 0;
      this.checkBoxEffectMin.Text = "Minímo";
      this.checkBoxEffectMin.UseVisualStyleBackColor = true;
      this.checkBoxEffectMin.CheckedChanged += this.CheckBoxEffectMin_CheckedChanged;
      this.groupBoxTexture.Controls.Add(this.checkBoxUncompressed);
      this.groupBoxTexture.Controls.Add(this.checkBoxCompressed);
      this.groupBoxTexture.Location = new System.Drawing.Point(184, 79);
      this.groupBoxTexture.Name = "groupBoxTexture";
      this.groupBoxTexture.Size = new System.Drawing.Size(165, 67);
      this.groupBoxTexture.TabIndex = 3;
      this.groupBoxTexture.TabStop = false;
      this.groupBoxTexture.Text = "Textura";
      this.checkBoxUncompressed.AutoSize = true;
      this.checkBoxUncompressed.Location = new System.Drawing.Point(7, 42);
      this.checkBoxUncompressed.Name = "checkBoxUncompressed";
      this.checkBoxUncompressed.Size = new System.Drawing.Size(44, 17);
      this.checkBoxUncompressed.TabIndex = 1;
      this.checkBoxUncompressed.Text = "Alto";
      this.checkBoxUncompressed.UseVisualStyleBackColor = true;
      this.checkBoxUncompressed.CheckedChanged += this.CheckBoxUncompressed_CheckedChanged;
      this.checkBoxCompressed.AutoSize = true;
      this.checkBoxCompressed.Location = new System.Drawing.Point(7, 19);
      this.checkBoxCompressed.Name = "checkBoxCompressed";
      this.checkBoxCompressed.Size = new System.Drawing.Size(52, 17);
      this.checkBoxCompressed.TabIndex = 0;
      this.checkBoxCompressed.Text = "Baixo";
      this.checkBoxCompressed.UseVisualStyleBackColor = true;
      this.checkBoxCompressed.CheckedChanged += this.CheckBoxCompressed_CheckedChanged;
      this.groupBoxResolution.Controls.Add(this.comboBoxResolution);
      this.groupBoxResolution.Location = new System.Drawing.Point(7, 6);
      this.groupBoxResolution.Name = "groupBoxResolution";
      this.groupBoxResolution.Size = new System.Drawing.Size(164, 140);
      this.groupBoxResolution.TabIndex = 2;
      this.groupBoxResolution.TabStop = false;
      this.groupBoxResolution.Text = "Resolução";
      this.comboBoxResolution.FormattingEnabled = true;
      this.comboBoxResolution.Items.AddRange(new object[] {
        "800x600",
        "1024x768",
        "1366x768"
      });
      this.comboBoxResolution.Location = new System.Drawing.Point(6, 19);
      this.comboBoxResolution.Name = "comboBoxResolution";
      this.comboBoxResolution.Size = new System.Drawing.Size(146, 21);
      this.comboBoxResolution.TabIndex = 1;
      this.comboBoxResolution.SelectedIndexChanged += this.comboBoxResolution_SelectedIndexChanged;
      this.tabControlConfig.Controls.Add(this.tabPageGraphics);
      this.tabControlConfig.Controls.Add(this.tabPageSound);
      this.tabControlConfig.Location = new System.Drawing.Point(1, 1);
      this.tabControlConfig.Name = "tabControlConfig";
      this.tabControlConfig.SelectedIndex = 0;
      this.tabControlConfig.Size = new System.Drawing.Size(371, 253);
      this.tabControlConfig.TabIndex = 0;
      this.btnClose.Location = new System.Drawing.Point(182, 256);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(88, 26);
      this.btnClose.TabIndex = 3;
      this.btnClose.Text = "Fechar";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += this.BtnClose_Click;
      this.btnRepair.Location = new System.Drawing.Point(93, 256);
      this.btnRepair.Name = "btnRepair";
      this.btnRepair.Size = new System.Drawing.Size(83, 26);
      this.btnRepair.TabIndex = 4;
      this.btnRepair.Text = "Reparar";
      this.btnRepair.UseVisualStyleBackColor = true;
      this.btnRepair.Click += this.BtnRepair_Click;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoValidate = AutoValidate.Disable;
      this.ClientSize = new System.Drawing.Size(374, 288);
      this.Controls.Add(this.btnRepair);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnDefault);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.tabControlConfig);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.ImeMode = ImeMode.Off;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Form1";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Settings";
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
    private IContainer components;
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
    private Button btnClose;
    private Button btnRepair;
  }
}
