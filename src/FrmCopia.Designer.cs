using System;
using System.IO;
using System.Windows.Forms;

namespace IPviaEmailClient
{
  partial class FrmCopia : Form
  {

    #region Gestori eventi form

    #region metodi di utilità varia
    protected void ClearAllFields()
    {
      lstFolders.Items.Clear();
      lstFiles.Items.Clear();
    }

    protected void DisplayFolderList(String folderFullName)
    {
      try
      {
        if (folderFullName == null)
          return;

        System.IO.DirectoryInfo folderInfo = new System.IO.DirectoryInfo(folderFullName);
        if (false == folderInfo.Exists)
          throw new System.IO.DirectoryNotFoundException("Folder not found: " + folderFullName);

        ClearAllFields();
        sMemDestination = folderInfo.FullName;
        textBoxFolder.Text = folderInfo.FullName;

        currentFolderPath = folderInfo.FullName;

        System.IO.DirectoryInfo[] folderInfoArray = folderInfo.GetDirectories();
        foreach (System.IO.DirectoryInfo i in folderInfoArray)
          lstFolders.Items.Add(i.Name);

        System.IO.FileInfo[] fileInfoArray = folderInfo.GetFiles();
        foreach (System.IO.FileInfo i in fileInfoArray)
          lstFiles.Items.Add(i.Name);
      }
      catch (NullReferenceException nullRefEx)
      {
        MessageBox.Show(nullRefEx.Message);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    #endregion metodi di utilità varia

    private void cmbDrivers_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        lblDriveNonAbilitato.Visible = false;

        String folderPath = cmbDrivers.Text;
        System.IO.DirectoryInfo folderInfo = new System.IO.DirectoryInfo(folderPath);

        if (true == folderInfo.Exists)
        {
          DisplayFolderList(folderInfo.FullName);
          lstFolders.Focus();
        }
        else
        {
          lblDriveNonAbilitato.Text = "Unità non abilitata.";
          lblDriveNonAbilitato.Visible = true;

          System.IO.FileInfo fileInfo = new System.IO.FileInfo(folderPath);
          if (true == fileInfo.Exists)
          {
            DisplayFolderList(fileInfo.Directory.FullName);
            Int32 index = lstFiles.Items.IndexOf(fileInfo.Name);
            lstFiles.SetSelected(index, true);
            lstFolders.Focus();
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }

    }

    private void FrmCopia_Load(object sender, EventArgs e)
    {
      foreach (DriveInfo i in DriveInfo.GetDrives())
        cmbDrivers.Items.Add(i.Name);

      cmbDrivers.SelectedIndex = 0;

      if (Global.LinguaLocale() == Global.enLingua.Italiano)
      {
        Text = "Copia di IP via Email Client - Portatile";
        lblTitolo.Text = "Selezionare la cartella dell'unità di memoria per il trasferimento del programma.";
        lblDrive.Text = "Unità:";
        lblFolders.Text = "Cartelle:";
        btnUpFolder.Text = "Cartella Su";
        btnCopia.Text = "COPIA";
        lblDestinazione.Text = "Destinazione:";

        toolTipCopia.SetToolTip(btnUpFolder, "Passa alla cartella superiore.");
        toolTipCopia.SetToolTip(btnCopia, "Copia IP via Email Client nell'unità e cartella di destinazione specificate."
          + Global.NewRow + "Se è negato l'accesso nella cartella di destinazione è necessario "
          + Global.NewRow + "eseguire IP via Email Client con diritti di amministratore.");
        toolTipCopia.SetToolTip(textBoxFolder, "Cartella di destinazione selezionata in cui verrà copiato IP via Email Client.");
      }
      else
      {
        Text = "Copying IP via Email Client - Portable";
        lblTitolo.Text = "Select the memory drive folder for program transfer.";
        lblDrive.Text = "Drive:";
        lblFolders.Text = "Folders:";
        btnUpFolder.Text = "Folder Up";
        btnCopia.Text = "COPY";
        lblDestinazione.Text = "Destination:";

        toolTipCopia.SetToolTip(btnUpFolder, "Browse to the folder above.");
        toolTipCopia.SetToolTip(btnCopia, "Copy IP via Email Client into the drive and destination folder you specified.");
        toolTipCopia.SetToolTip(textBoxFolder, "Destination folder you selected in which will be copied IP via Email Client.");
      }
      btnUpFolder.Focus();
    }

    private void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if ( null == lstFolders.SelectedItem)
          return;

        String folderName = lstFolders.SelectedItem.ToString();
        String folderFullName = System.IO.Path.Combine(currentFolderPath, folderName);

        DisplayFolderList(folderFullName);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    
    }

    private void btnUpFolder_Click(object sender, EventArgs e)
    {
      if (null == currentFolderPath)
        return;

      System.IO.FileInfo folderInfo = new System.IO.FileInfo(currentFolderPath);
      String folderFullName = folderInfo.DirectoryName;
      DisplayFolderList(folderFullName);
    }

    private void btnCopia_Click(object sender, EventArgs e)
    {
      String strCurPath = Application.StartupPath;
      lblRisultato.Visible = false;

      if (null == currentFolderPath)
        return;

      try
      {
        String strFileApplicazione = strCurPath + "\\IPviaEmailClient.exe";
        System.IO.File.Copy(strFileApplicazione, currentFolderPath + "\\IPviaEmailClient.exe", true);

        String strFileDato = strCurPath + "\\ipviaemailclient.dat";
        if ( System.IO.File.Exists(strFileDato))
          System.IO.File.Copy(strFileDato, currentFolderPath + "\\ipviaemailclient.dat", true);

        String strFileUserId = strCurPath + "\\ipviaemailclient.pas";
        if (System.IO.File.Exists(strFileUserId))
          System.IO.File.Copy(strFileUserId, currentFolderPath + "\\ipviaemailclient.pas", true);

        lblRisultato.Text = "IP via Email Client salvato con esito positivo.";
        lblRisultato.Visible = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }

    }

    private void FrmCopia_Activated(object sender, EventArgs e)
    {
      lstFolders.Focus();
    }

    /// <summary>
    /// Variabili mantegono il valore della cartella/file passato
    /// </summary>
    private String currentFolderPath = null;
    private String sMemDestination = null;

  #endregion Gestori eventi form

    #region Vari


    private void textBoxFolder_TextChanged(object sender, EventArgs e)
    {
      textBoxFolder.Text = sMemDestination;
    }

    private void textBoxFolder_KeyPress(object sender, KeyPressEventArgs e)
    {
      textBoxFolder.Text = sMemDestination;
    }

    private void textBoxFolder_KeyDown(object sender, KeyEventArgs e)
    {
      textBoxFolder.Text = sMemDestination;
    }

    #endregion Vari

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopia));
      this.btnCopia = new System.Windows.Forms.Button();
      this.lblRisultato = new System.Windows.Forms.Label();
      this.toolTipCopia = new System.Windows.Forms.ToolTip(this.components);
      this.cmbDrivers = new System.Windows.Forms.ComboBox();
      this.lblDrive = new System.Windows.Forms.Label();
      this.lstFolders = new System.Windows.Forms.ListBox();
      this.lstFiles = new System.Windows.Forms.ListBox();
      this.textBoxFolder = new System.Windows.Forms.TextBox();
      this.btnUpFolder = new System.Windows.Forms.Button();
      this.lblFolders = new System.Windows.Forms.Label();
      this.lblFiles = new System.Windows.Forms.Label();
      this.lblDestinazione = new System.Windows.Forms.Label();
      this.lblDriveNonAbilitato = new System.Windows.Forms.Label();
      this.lblTitolo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // btnCopia
      // 
      this.btnCopia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCopia.Location = new System.Drawing.Point(29, 410);
      this.btnCopia.Name = "btnCopia";
      this.btnCopia.Size = new System.Drawing.Size(81, 38);
      this.btnCopia.TabIndex = 3;
      this.btnCopia.Text = "COPY";
      this.btnCopia.UseVisualStyleBackColor = true;
      this.btnCopia.Click += new System.EventHandler(this.btnCopia_Click);
      // 
      // lblRisultato
      // 
      this.lblRisultato.AutoSize = true;
      this.lblRisultato.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblRisultato.ForeColor = System.Drawing.Color.DarkBlue;
      this.lblRisultato.Location = new System.Drawing.Point(132, 413);
      this.lblRisultato.Name = "lblRisultato";
      this.lblRisultato.Size = new System.Drawing.Size(51, 20);
      this.lblRisultato.TabIndex = 9;
      this.lblRisultato.Text = "label1";
      this.lblRisultato.Visible = false;
      // 
      // toolTipCopia
      // 
      this.toolTipCopia.AutoPopDelay = 8000;
      this.toolTipCopia.InitialDelay = 500;
      this.toolTipCopia.IsBalloon = true;
      this.toolTipCopia.ReshowDelay = 100;
      // 
      // cmbDrivers
      // 
      this.cmbDrivers.FormattingEnabled = true;
      this.cmbDrivers.Location = new System.Drawing.Point(67, 60);
      this.cmbDrivers.Name = "cmbDrivers";
      this.cmbDrivers.Size = new System.Drawing.Size(75, 21);
      this.cmbDrivers.TabIndex = 0;
      this.cmbDrivers.SelectedIndexChanged += new System.EventHandler(this.cmbDrivers_SelectedIndexChanged);
      // 
      // lblDrive
      // 
      this.lblDrive.AutoSize = true;
      this.lblDrive.Location = new System.Drawing.Point(26, 63);
      this.lblDrive.Name = "lblDrive";
      this.lblDrive.Size = new System.Drawing.Size(35, 13);
      this.lblDrive.TabIndex = 1;
      this.lblDrive.Text = "Drive:";
      // 
      // lstFolders
      // 
      this.lstFolders.FormattingEnabled = true;
      this.lstFolders.Location = new System.Drawing.Point(29, 123);
      this.lstFolders.Name = "lstFolders";
      this.lstFolders.Size = new System.Drawing.Size(294, 199);
      this.lstFolders.TabIndex = 2;
      this.lstFolders.SelectedIndexChanged += new System.EventHandler(this.lstFolders_SelectedIndexChanged);
      // 
      // lstFiles
      // 
      this.lstFiles.ForeColor = System.Drawing.Color.DarkGray;
      this.lstFiles.FormattingEnabled = true;
      this.lstFiles.Location = new System.Drawing.Point(347, 123);
      this.lstFiles.Name = "lstFiles";
      this.lstFiles.SelectionMode = System.Windows.Forms.SelectionMode.None;
      this.lstFiles.Size = new System.Drawing.Size(274, 199);
      this.lstFiles.TabIndex = 4;
      // 
      // textBoxFolder
      // 
      this.textBoxFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxFolder.Location = new System.Drawing.Point(29, 370);
      this.textBoxFolder.Name = "textBoxFolder";
      this.textBoxFolder.Size = new System.Drawing.Size(497, 20);
      this.textBoxFolder.TabIndex = 5;
      this.textBoxFolder.TextChanged += new System.EventHandler(this.textBoxFolder_TextChanged);
      this.textBoxFolder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFolder_KeyDown);
      this.textBoxFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFolder_KeyPress);
      // 
      // btnUpFolder
      // 
      this.btnUpFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnUpFolder.Location = new System.Drawing.Point(532, 369);
      this.btnUpFolder.Name = "btnUpFolder";
      this.btnUpFolder.Size = new System.Drawing.Size(89, 23);
      this.btnUpFolder.TabIndex = 6;
      this.btnUpFolder.Text = "Folder Up";
      this.btnUpFolder.UseVisualStyleBackColor = true;
      this.btnUpFolder.Click += new System.EventHandler(this.btnUpFolder_Click);
      // 
      // lblFolders
      // 
      this.lblFolders.AutoSize = true;
      this.lblFolders.Location = new System.Drawing.Point(26, 97);
      this.lblFolders.Name = "lblFolders";
      this.lblFolders.Size = new System.Drawing.Size(44, 13);
      this.lblFolders.TabIndex = 7;
      this.lblFolders.Text = "Folders:";
      // 
      // lblFiles
      // 
      this.lblFiles.AutoSize = true;
      this.lblFiles.Enabled = false;
      this.lblFiles.Location = new System.Drawing.Point(344, 97);
      this.lblFiles.Name = "lblFiles";
      this.lblFiles.Size = new System.Drawing.Size(31, 13);
      this.lblFiles.TabIndex = 8;
      this.lblFiles.Text = "Files:";
      // 
      // lblDestinazione
      // 
      this.lblDestinazione.AutoSize = true;
      this.lblDestinazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDestinazione.Location = new System.Drawing.Point(26, 344);
      this.lblDestinazione.Name = "lblDestinazione";
      this.lblDestinazione.Size = new System.Drawing.Size(84, 13);
      this.lblDestinazione.TabIndex = 10;
      this.lblDestinazione.Text = "Destinazione:";
      // 
      // lblDriveNonAbilitato
      // 
      this.lblDriveNonAbilitato.AutoSize = true;
      this.lblDriveNonAbilitato.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDriveNonAbilitato.ForeColor = System.Drawing.Color.DarkBlue;
      this.lblDriveNonAbilitato.Location = new System.Drawing.Point(183, 61);
      this.lblDriveNonAbilitato.Name = "lblDriveNonAbilitato";
      this.lblDriveNonAbilitato.Size = new System.Drawing.Size(51, 20);
      this.lblDriveNonAbilitato.TabIndex = 11;
      this.lblDriveNonAbilitato.Text = "label1";
      this.lblDriveNonAbilitato.Visible = false;
      // 
      // lblTitolo
      // 
      this.lblTitolo.AutoSize = true;
      this.lblTitolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitolo.Location = new System.Drawing.Point(26, 21);
      this.lblTitolo.Name = "lblTitolo";
      this.lblTitolo.Size = new System.Drawing.Size(525, 15);
      this.lblTitolo.TabIndex = 12;
      this.lblTitolo.Text = "Selezionare la cartella dell'unità di memoria per il trasferimento del programma.";
      // 
      // FrmCopia
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(658, 473);
      this.Controls.Add(this.lblTitolo);
      this.Controls.Add(this.lblDriveNonAbilitato);
      this.Controls.Add(this.lblDestinazione);
      this.Controls.Add(this.lblRisultato);
      this.Controls.Add(this.lblFiles);
      this.Controls.Add(this.lblFolders);
      this.Controls.Add(this.btnUpFolder);
      this.Controls.Add(this.textBoxFolder);
      this.Controls.Add(this.lstFiles);
      this.Controls.Add(this.btnCopia);
      this.Controls.Add(this.lstFolders);
      this.Controls.Add(this.lblDrive);
      this.Controls.Add(this.cmbDrivers);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "FrmCopia";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FrmCopia";
      this.Activated += new System.EventHandler(this.FrmCopia_Activated);
      this.Load += new System.EventHandler(this.FrmCopia_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button btnCopia;
    private System.Windows.Forms.Label lblRisultato;
    private System.Windows.Forms.ToolTip toolTipCopia;
    private System.Windows.Forms.ComboBox cmbDrivers;
    private System.Windows.Forms.Label lblDrive;
    private System.Windows.Forms.ListBox lstFolders;
    private System.Windows.Forms.ListBox lstFiles;
    private System.Windows.Forms.TextBox textBoxFolder;
    private System.Windows.Forms.Button btnUpFolder;
    private System.Windows.Forms.Label lblFolders;
    private System.Windows.Forms.Label lblFiles;
    private System.Windows.Forms.Label lblDestinazione;
    private System.Windows.Forms.Label lblDriveNonAbilitato;
    private System.Windows.Forms.Label lblTitolo;

    #endregion
  }
}
