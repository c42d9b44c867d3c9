using System;
using System.Windows.Forms;

namespace IPviaEmailClient
{
  public partial class FrmAbout : Form
  {
    public FrmAbout()
    {
      InitializeComponent();
    }

    private void FrmAbout_Load(object sender, EventArgs e)
    {
      lblNomeApplicazione.Text = General.NomeApplicazione + " " + General.VersioneApplicazione;
      lblCopyright.Text = General.Copyright;
      lblAzienda.Text = General.ProprietaryCompany;

      // Any language other than Italian gets the English texts.
      if (Global.LinguaLocale() == Global.enLingua.Italiano)
      {
        Text = "Informazioni su " + General.NomeApplicazione;
        lblVersionePrincipale.Text = "Versione dell'applicazione principale: " + General.VersioneApplicazionePrincipale;
        btnChiudi.Text = "Chiudi";
      }
      else
      {
        Text = "About " + General.NomeApplicazione;
        lblVersionePrincipale.Text = "Main application version: " + General.VersioneApplicazionePrincipale;
        btnChiudi.Text = "Close";
      }
    }

    private void btnChiudi_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
