namespace IPviaEmailClient
{
  partial class FrmAbout
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lblNomeApplicazione = new System.Windows.Forms.Label();
      this.lblCopyright = new System.Windows.Forms.Label();
      this.lblAzienda = new System.Windows.Forms.Label();
      this.lblVersionePrincipale = new System.Windows.Forms.Label();
      this.btnChiudi = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblNomeApplicazione
      // 
      this.lblNomeApplicazione.AutoSize = true;
      this.lblNomeApplicazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNomeApplicazione.Location = new System.Drawing.Point(24, 20);
      this.lblNomeApplicazione.Name = "lblNomeApplicazione";
      this.lblNomeApplicazione.TabIndex = 0;
      // 
      // lblCopyright
      // 
      this.lblCopyright.AutoSize = true;
      this.lblCopyright.Location = new System.Drawing.Point(26, 55);
      this.lblCopyright.Name = "lblCopyright";
      this.lblCopyright.TabIndex = 1;
      // 
      // lblAzienda
      // 
      this.lblAzienda.AutoSize = true;
      this.lblAzienda.Location = new System.Drawing.Point(26, 78);
      this.lblAzienda.Name = "lblAzienda";
      this.lblAzienda.TabIndex = 2;
      // 
      // lblVersionePrincipale
      // 
      this.lblVersionePrincipale.AutoSize = true;
      this.lblVersionePrincipale.Location = new System.Drawing.Point(26, 101);
      this.lblVersionePrincipale.Name = "lblVersionePrincipale";
      this.lblVersionePrincipale.TabIndex = 3;
      // 
      // btnChiudi
      // 
      this.btnChiudi.Location = new System.Drawing.Point(262, 136);
      this.btnChiudi.Name = "btnChiudi";
      this.btnChiudi.Size = new System.Drawing.Size(81, 28);
      this.btnChiudi.TabIndex = 4;
      this.btnChiudi.UseVisualStyleBackColor = true;
      this.btnChiudi.Click += new System.EventHandler(this.btnChiudi_Click);
      // 
      // FrmAbout
      // 
      this.AcceptButton = this.btnChiudi;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(368, 180);
      this.Controls.Add(this.btnChiudi);
      this.Controls.Add(this.lblVersionePrincipale);
      this.Controls.Add(this.lblAzienda);
      this.Controls.Add(this.lblCopyright);
      this.Controls.Add(this.lblNomeApplicazione);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmAbout";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FrmAbout";
      this.Load += new System.EventHandler(this.FrmAbout_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lblNomeApplicazione;
    private System.Windows.Forms.Label lblCopyright;
    private System.Windows.Forms.Label lblAzienda;
    private System.Windows.Forms.Label lblVersionePrincipale;
    private System.Windows.Forms.Button btnChiudi;
  }
}
