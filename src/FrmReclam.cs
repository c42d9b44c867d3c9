/*
 * Shows a fixed reminder dialog. On load the local language picks Italian or English for the title
 * and button, and picks Resources.Reclam or Resources.Reclam_Eng for the message; the button
 * closes the dialog.
 */
using System;
using System.Windows.Forms;
using IPviaEmailClient.Properties;

namespace IPviaEmailClient
{
  public partial class FrmReclam : Form
  {
    public FrmReclam()
    {
      InitializeComponent();
    }

    private void FrmReclam_Load(object sender, EventArgs e)
    {
      if (Global.LinguaLocale() == Global.enLingua.Italiano)
      {
        Text = "Servizi supplementari";
        lblReclam.Text = Resources.Reclam;
        btnChiudi.Text = "Chiudi";
      }
      else
      {
        Text = "Additional services";
        lblReclam.Text = Resources.Reclam_Eng;
        btnChiudi.Text = "Close";
      }
    }

    private void btnChiudi_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
