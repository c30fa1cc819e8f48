/*
 * Main launcher window with a status line, a progress bar and a label for the current file and for
 * the whole update, and buttons to start the game or open the options dialog. Showing the window
 * starts the update chain. The start button is refused until Globals.GameUpdated is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Real.Mu.Source_files;

namespace Real.Mu
{
    public class pForm : Form
    {
        // Set by Common while the update runs.
        internal Label labelStatus;
        internal ProgressBar progressBarComplete;
        internal Label labelComplete;
        internal ProgressBar progressBarCurrent;
        internal Label labelCurrent;
        private Button btnStart;
        private Button btnOptions;
        private IContainer components = null;

        public pForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Starts the update: the network check leads on to the list, the file check and the
        /// downloads.
        /// </summary>
        private async void pForm_Shown(object sender, EventArgs e)
        {
            await Networking.CheckNetworkAsync();
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            // Clicking before the update ends only shows the CANNOTSTART text; nothing is kept to
            // start later.
            if (Globals.GameUpdated)
                Starter.Start();
            else
                MessageBox.Show(Texts.GetText("CANNOTSTART"));
        }

        private void BtnOptions_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally with this window as its owner, and the using disposes it
            // once ShowDialog returns.
            using (Opcoes opcoes = new Opcoes())
                opcoes.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelStatus = new Label();
            this.progressBarComplete = new ProgressBar();
            this.labelComplete = new Label();
            this.progressBarCurrent = new ProgressBar();
            this.labelCurrent = new Label();
            this.btnStart = new Button();
            this.btnOptions = new Button();
            this.SuspendLayout();
            this.labelStatus.Location = new Point(12, 12);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(460, 20);
            this.labelStatus.TabIndex = 0;
            this.labelCurrent.Location = new Point(12, 40);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new Size(460, 20);
            this.labelCurrent.TabIndex = 1;
            this.progressBarCurrent.Location = new Point(12, 62);
            this.progressBarCurrent.Name = "progressBarCurrent";
            this.progressBarCurrent.Size = new Size(460, 20);
            this.progressBarCurrent.TabIndex = 2;
            this.labelComplete.Location = new Point(12, 90);
            this.labelComplete.Name = "labelComplete";
            this.labelComplete.Size = new Size(460, 20);
            this.labelComplete.TabIndex = 3;
            this.progressBarComplete.Location = new Point(12, 112);
            this.progressBarComplete.Name = "progressBarComplete";
            this.progressBarComplete.Size = new Size(460, 20);
            this.progressBarComplete.TabIndex = 4;
            this.btnOptions.Location = new Point(12, 145);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new Size(101, 26);
            this.btnOptions.TabIndex = 5;
            this.btnOptions.Text = "Opcoes";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new EventHandler(this.BtnOptions_Click);
            this.btnStart.Location = new Point(371, 145);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(101, 26);
            this.btnStart.TabIndex = 6;
            this.btnStart.Text = "Iniciar";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.BtnStart_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 183);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.progressBarCurrent);
            this.Controls.Add(this.labelComplete);
            this.Controls.Add(this.progressBarComplete);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "pForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Launcher";
            this.Shown += new EventHandler(this.pForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
