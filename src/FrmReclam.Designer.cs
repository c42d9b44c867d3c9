namespace IPviaEmailClient
{
  partial class FrmReclam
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
      this.lblReclam = new System.Windows.Forms.Label();
      this.btnChiudi = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblReclam
      // 
      this.lblReclam.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblReclam.Location = new System.Drawing.Point(24, 20);
      this.lblReclam.Name = "lblReclam";
      this.lblReclam.Size = new System.Drawing.Size(420, 90);
      this.lblReclam.TabIndex = 0;
      // 
      // btnChiudi
      // 
      this.btnChiudi.Location = new System.Drawing.Point(363, 120);
      this.btnChiudi.Name = "btnChiudi";
      this.btnChiudi.Size = new System.Drawing.Size(81, 28);
      this.btnChiudi.TabIndex = 1;
      this.btnChiudi.UseVisualStyleBackColor = true;
      this.btnChiudi.Click += new System.EventHandler(this.btnChiudi_Click);
      // 
      // FrmReclam
      // 
      this.AcceptButton = this.btnChiudi;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(468, 165);
      this.Controls.Add(this.btnChiudi);
      this.Controls.Add(this.lblReclam);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmReclam";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FrmReclam";
      this.Load += new System.EventHandler(this.FrmReclam_Load);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label lblReclam;
    private System.Windows.Forms.Button btnChiudi;
  }
}
