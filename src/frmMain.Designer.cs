namespace IPviaEmailClient {
    partial class FrmMain {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblTitolo = new System.Windows.Forms.Label();
            this.txtRisultati = new System.Windows.Forms.TextBox();
            this.backgroundWorkerLeggiIPSulServer = new System.ComponentModel.BackgroundWorker();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblPortatile = new System.Windows.Forms.Label();
            this.pctProgress = new System.Windows.Forms.PictureBox();
            this.pctLogo = new System.Windows.Forms.PictureBox();
            this.btnEnter = new System.Windows.Forms.Button();
            this.chckBxCredenziali = new System.Windows.Forms.CheckBox();
            this.pictureBxCopy = new System.Windows.Forms.PictureBox();
            this.pictureBxAbout = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(41, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "User Id:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(41, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Password:";
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserId.Location = new System.Drawing.Point(129, 142);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(268, 26);
            this.txtUserId.TabIndex = 2;
            this.txtUserId.TextChanged += new System.EventHandler(this.txtUserId_TextChanged);
            this.txtUserId.Validated += new System.EventHandler(this.txtUserId_Validated);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(129, 176);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(268, 26);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            this.txtPassword.Validated += new System.EventHandler(this.txtPassword_Validated);
            // 
            // lblTitolo
            // 
            this.lblTitolo.AutoSize = true;
            this.lblTitolo.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lblTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitolo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblTitolo.Location = new System.Drawing.Point(104, 63);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(240, 30);
            this.lblTitolo.TabIndex = 8;
            this.lblTitolo.Text = "IP via Email Client";
            // 
            // txtRisultati
            // 
            this.txtRisultati.BackColor = System.Drawing.Color.Gray;
            this.txtRisultati.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRisultati.ForeColor = System.Drawing.Color.Yellow;
            this.txtRisultati.Location = new System.Drawing.Point(45, 260);
            this.txtRisultati.Multiline = true;
            this.txtRisultati.Name = "txtRisultati";
            this.txtRisultati.Size = new System.Drawing.Size(640, 206);
            this.txtRisultati.TabIndex = 15;
            // 
            // backgroundWorkerLeggiIPSulServer
            // 
            this.backgroundWorkerLeggiIPSulServer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLeggiIPSulServer_DoWork);
            this.backgroundWorkerLeggiIPSulServer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLeggiIPSulServer_RunWorkerCompleted);
            // 
            // errorProviderMain
            // 
            this.errorProviderMain.ContainerControl = this;
            // 
            // lblPortatile
            // 
            this.lblPortatile.AutoSize = true;
            this.lblPortatile.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lblPortatile.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortatile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblPortatile.Location = new System.Drawing.Point(338, 67);
            this.lblPortatile.Name = "lblPortatile";
            this.lblPortatile.Size = new System.Drawing.Size(92, 26);
            this.lblPortatile.TabIndex = 20;
            this.lblPortatile.Text = "Portatile";
            // 
            // pctProgress
            // 
            this.pctProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pctProgress.Image = global::IPviaEmailClient.Properties.Resources.page_progress;
            this.pctProgress.Location = new System.Drawing.Point(437, 151);
            this.pctProgress.Name = "pctProgress";
            this.pctProgress.Size = new System.Drawing.Size(55, 51);
            this.pctProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctProgress.TabIndex = 18;
            this.pctProgress.TabStop = false;
            this.pctProgress.Visible = false;
            // 
            // pctLogo
            // 
            this.pctLogo.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.pctLogo.Image = global::IPviaEmailClient.Properties.Resources.Cavalluccio_Client_transp256;
            this.pctLogo.Location = new System.Drawing.Point(28, 25);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(68, 66);
            this.pctLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctLogo.TabIndex = 7;
            this.pctLogo.TabStop = false;
            this.pctLogo.Visible = false;
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.Orange;
            this.btnEnter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.FlatAppearance.BorderSize = 0;
            this.btnEnter.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnEnter.Location = new System.Drawing.Point(415, 136);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(136, 74);
            this.btnEnter.TabIndex = 10;
            this.btnEnter.Text = "ENTER";
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // chckBxCredenziali
            // 
            this.chckBxCredenziali.AutoSize = true;
            this.chckBxCredenziali.Checked = true;
            this.chckBxCredenziali.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckBxCredenziali.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chckBxCredenziali.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.chckBxCredenziali.Location = new System.Drawing.Point(129, 218);
            this.chckBxCredenziali.Name = "chckBxCredenziali";
            this.chckBxCredenziali.Size = new System.Drawing.Size(171, 22);
            this.chckBxCredenziali.TabIndex = 21;
            this.chckBxCredenziali.Text = "Mantieni le credenziali";
            this.chckBxCredenziali.UseVisualStyleBackColor = true;
            this.chckBxCredenziali.CheckedChanged += new System.EventHandler(this.chckBxCredenziali_CheckedChanged);
            // 
            // pictureBxCopy
            // 
            this.pictureBxCopy.BackColor = System.Drawing.Color.LemonChiffon;
            this.pictureBxCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBxCopy.Image = global::IPviaEmailClient.Properties.Resources.CopyClient;
            this.pictureBxCopy.Location = new System.Drawing.Point(717, 428);
            this.pictureBxCopy.Name = "pictureBxCopy";
            this.pictureBxCopy.Size = new System.Drawing.Size(46, 49);
            this.pictureBxCopy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBxCopy.TabIndex = 22;
            this.pictureBxCopy.TabStop = false;
            this.pictureBxCopy.Click += new System.EventHandler(this.pictureBxCopy_Click);
            // 
            // pictureBxAbout
            // 
            this.pictureBxAbout.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.pictureBxAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBxAbout.Image = global::IPviaEmailClient.Properties.Resources.PinClipart_com_info;
            this.pictureBxAbout.Location = new System.Drawing.Point(730, 67);
            this.pictureBxAbout.Name = "pictureBxAbout";
            this.pictureBxAbout.Size = new System.Drawing.Size(33, 30);
            this.pictureBxAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBxAbout.TabIndex = 23;
            this.pictureBxAbout.TabStop = false;
            this.pictureBxAbout.Click += new System.EventHandler(this.pictureBxAbout_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(775, 489);
            this.Controls.Add(this.pictureBxAbout);
            this.Controls.Add(this.pictureBxCopy);
            this.Controls.Add(this.chckBxCredenziali);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblPortatile);
            this.Controls.Add(this.pctProgress);
            this.Controls.Add(this.txtRisultati);
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.pctLogo);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMain_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxAbout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.PictureBox pctLogo;
        private System.Windows.Forms.Label lblTitolo;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.TextBox txtRisultati;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLeggiIPSulServer;
        private System.Windows.Forms.PictureBox pctProgress;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.ErrorProvider errorProviderMain;
        private System.Windows.Forms.Label lblPortatile;
        private System.Windows.Forms.CheckBox chckBxCredenziali;
        private System.Windows.Forms.PictureBox pictureBxCopy;
        private System.Windows.Forms.PictureBox pictureBxAbout;
    }
}
