/*
 * Main window of a client that fetches a remote machine's IP address and port for a user id and
 * password. On load it localizes every text for Italian or another language and restores
 * credentials saved in two files next to the executable. Enter checks the password, optionally
 * saves both credentials encoded, and runs the lookup on a BackgroundWorker. The worker fills
 * shared fields that the completion handler reads on the UI thread, after checking subscription
 * and trial dates, to write the result text. Each credential character is stored as a
 * 1108-character block built from a fixed-seed random sequence, so encoding and decoding must keep
 * the same layout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;

namespace IPviaEmailClient {
    /// <summary>
    /// Classe principale dell'applicazione
    /// </summary>
    public partial class FrmMain : Form {
        #region Dichiarazione parametri

        #region Variabili globali

        /// <summary>
        /// Copies of the text box contents taken on the UI thread in btnEnter_Click, so the worker
        /// thread reads these fields and never touches the controls.
        /// </summary>
        private String _UserId = "";
        private String _Password = "";

        /// <summary>
        /// Filled through out parameters by the worker thread and read by PopolaCampi after
        /// RunWorkerCompleted; _sIP may hold a sentinel text instead of an address.
        /// </summary>
        private String _sIP = "";
        private String _sPort = "";
        private String _sDateTimeRemotePC = "";

        /// <summary>
        /// _blnPasswordIsInvalid is recomputed on every password edit and blocks btnEnter_Click
        /// while true.
        /// </summary>
        private bool _blnFound;
        private bool _blnPasswordIsInvalid;

        /// <summary>
        /// Localized messages assigned in FrmMain_Load; the error texts for SaveData and LoadData
        /// must exist before any file is read or written.
        /// </summary>
        private String _sErrorePassword;
        private String _sErroreDimensionePassword;
        private String _sErroreUserId;
        private String _sFlagClient;

        private String _MessaggioErroreInSalvaDati;
        private String _sCaptionMsgBoxErroreInSalvaDati;

        private String _MessaggioErroreInCaricaDati;
        private String _sCaptionMsgBoxErroreInCaricaDati;

        /// <summary>
        /// Cursor saved before the lookup starts and restored when the worker completes.
        /// </summary>
        private Cursor _crs;

        #endregion

        #endregion

        #region Costruttori

        /// <summary>
        /// Costruttore
        /// </summary>
        public FrmMain() {
            InitializeComponent();
        }

        #endregion

        #region Eventi
        /// <summary>
        /// Evento Load dell'applicazione
        /// </summary>
        /// <param name="sender">Oggetto chiamante</param>
        /// <param name="e">Parametri dell'evento</param>
        private void FrmMain_Load(object sender, EventArgs e) {
            #region Gestione lingua
            // The whole language block runs before the credential files are loaded, because
            // LoadData's error box uses the messages set here.
            if (Global.LinguaLocale().Equals(Global.enLingua.Italiano)) {                
                String clave = "4lf4b3t4-220";
                CriptaPassword(clave);

                toolTipMain.SetToolTip(chckBxCredenziali, "Ricorda la User Id e la Password al prossimo riavvio del programma " +
                            "(salva la User Id e la Password criptate).");

                toolTipMain.SetToolTip(pictureBxCopy, "Copia IP via Email Client Portatile su una unità portatile o cartella.");
                toolTipMain.SetToolTip(pictureBxAbout, "Informazioni su...");
                lblPortatile.Text = "Portatile";
                chckBxCredenziali.Text = "Mantieni le credenziali";

                txtRisultati.Text = " IP: nnn.nnn.nnn.nnn" + Global.NewRow + " Porta: nnnnn";

                _sErrorePassword = "I caratteri ammessi per la password sono: " +
                                Global.NewRow + "A B C D E F G H I J K L M N O P Q R S T V W X Y Z" +
                                Global.NewRow + "a b c d e f g h i j k l m n o p q r s t v w x y z" +
                                Global.NewRow + "0 1 2 3 4 5 6 7 8 9" +
                                Global.NewRow + "+ , - . / : ;< = > ? @ [ \\ ] ^ _ `" +
                                "";
                _sErroreDimensionePassword = "La password deve avere almeno 8 caratteri.";
                _sErroreUserId = "La User Id deve essere almeno di tre caratteri.";

                _sCaptionMsgBoxErroreInSalvaDati = "SaveData()";
                _MessaggioErroreInSalvaDati = "Si è verificato un errore durante il salvataggio dei dati." + Global.NewRow;

                _MessaggioErroreInCaricaDati = "Si è verificato un errore durante la lettura dei dati." + Global.NewRow;
                _sCaptionMsgBoxErroreInCaricaDati = "LoadData()"; 
			
				btnEnter.Text = "INVIO";
            }else{
                toolTipMain.SetToolTip(chckBxCredenziali, "Remember the User Id and Password to the next restart of " +
                            "the program (save User Id and Password crypted).");

                toolTipMain.SetToolTip(pictureBxCopy, "Copy IP via Email Client Portable on pen drive or folder.");
                toolTipMain.SetToolTip(pictureBxAbout, "About");
                lblPortatile.Text = "Portable";
                chckBxCredenziali.Text = "Save credentials";

                txtRisultati.Text = " IP: nnn.nnn.nnn.nnn" + Global.NewRow + " Port: nnnnn";

                _sErrorePassword = "The following characters are allowed for the password: " +
                                Global.NewRow + "A B C D E F G H I J K L M N O P Q R S T V W X Y Z" +
                                Global.NewRow + "a b c d e f g h i j k l m n o p q r s t v w x y z" +
                                Global.NewRow + "0 1 2 3 4 5 6 7 8 9" +
                                Global.NewRow + "+ , - . / : ;< = > ? @ [ \\ ] ^ _ `";

                _sErroreDimensionePassword = "Password need at least 8 characters.";
                _sErroreUserId = "The User ID must be at least three characters.";

                _sCaptionMsgBoxErroreInSalvaDati = "SaveData()";
                _MessaggioErroreInSalvaDati = "An error occurred while saving your data." + Global.NewRow;

                _sCaptionMsgBoxErroreInCaricaDati = "LoadData()";
                _MessaggioErroreInCaricaDati = "An error occurred while reading data." + Global.NewRow;

                btnEnter.Text = "ENTER";
            }
            #endregion

            // Window caption is the title label text followed by the application version.
            this.Text = lblTitolo.Text + " " + General.VersioneApplicazione;
            
			this.Icon = IPviaEmailClient.Properties.Resources.CavalluccioStellaBlu32;
            pctLogo.Visible = true;

            // The .dat file holds the password and the .pas file the user id, matching what
            // SalvaCredenziali writes. Setting txtPassword.Text fires TextChanged, so the
            // invalid-character flag is computed for a restored password too.
            var sFile = Application.StartupPath + "\\ipviaemailclient.dat";
            if (File.Exists(sFile)) {
                txtPassword.Text  = LoadData(sFile);
            }

            sFile = Application.StartupPath + "\\ipviaemailclient.pas";
            if (File.Exists(sFile)) {
                txtUserId.Text = LoadData(sFile);
            }
        }

        /// <summary>
        /// Evento Paint del form
        /// </summary>
        /// <param name="sender">Oggetto chiamante</param>
        /// <param name="e">Parametri dell'evento</param>
        private void FrmMain_Paint(object sender, PaintEventArgs e) {
            // per titolo
            using (Pen penTitolo = new Pen(Color.PaleGoldenrod, 80)) {
                // A pen 80 wide is centred on the outline, so each edge paints 40 px to either
                // side. For a form Height of 490 the rectangle is 70 tall; the top stroke covers
                // 0–40 and the bottom stroke 30–110, merging into one band behind the title.
                e.Graphics.DrawRectangle(penTitolo, new Rectangle(0, 0, this.Width - 1, this.Height / 7));
            }
            // per bordo esterno
            using (Pen penBordo = new Pen(Color.Gold)) {
                // One-pixel gold frame; Width - 1 and Height - 1 keep the right and bottom edges
                // inside the drawable area.
                e.Graphics.DrawRectangle(penBordo, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e) {
            // Return in the password box starts the same lookup as the button, with the same
            // guards.
            if (e.KeyCode == Keys.Return) {
                btnEnter_Click(null, null);
            }
        }

        /// <summary>
        /// Writes the lookup result into txtRisultati. The two sentinel values of _sIP are checked
        /// first and end the method, so the flag and date fields are read only after a real answer.
        /// </summary>
        private void PopolaCampi() {
            if (_sIP == "Connessione assente") {
                if (Global.LinguaLocale().Equals(Global.enLingua.Italiano)) {
                    txtRisultati.Text = " Connessione assente o" + Global.NewRow + " server non raggiungibile.";
                }else{
                    txtRisultati.Text = " No connection or" + Global.NewRow + " server not reachable.";
                }
                return;
            }
            if (_sIP == "missing") {
                if (Global.LinguaLocale().Equals(Global.enLingua.Italiano)) {
                    txtRisultati.Text = " User Id non trovata" + Global.NewRow + " o password errata.";
                }else{
                    txtRisultati.Text = " User Id not found" + Global.NewRow + " or password wrong.";
                }
                return;
            }            

            if (Global.LinguaLocale().Equals(Global.enLingua.Italiano)) {
                #region Italiano
                // A flag of "false", ignoring case and surrounding spaces, means the remote side
                // has not started the service; no address is shown then.
                if (_sFlagClient.Trim().ToLower() == "false") {
                    txtRisultati.Text = "Servizio non avviato in IP via Email dall'utente.";
                    return;
                }

                txtRisultati.Text = "** Rilevamento **" + Global.NewLines(2) + _sIP +
                                    "       - Porta: " + _sPort + " -";

                // The remote date line appears only when the text is not blank. DateTime.Parse
                // uses the current culture and throws FormatException on text it cannot read.
                if (_sDateTimeRemotePC.Trim() != "") {
                    txtRisultati.Text += Global.NewLines(2) + "Data (anno-mese-giorno) e ora computer remoto: " +
                                            DateTime.Parse(_sDateTimeRemotePC).ToString("yyyy-MM-dd HH:mm:ss");
                }

                txtRisultati.Text += Global.NewLines(2) + "Data ora del Server Weldetro: " +
                    Global.NewRow + "  " + General.DataOraIP.ToString() + Global.NewRow + "  (UTC + 1.00 h) Amsterdam, Berlino, Berna, Roma, Stoccolma, Vienna";
                #endregion
            }else{
                #region English
                if (_sFlagClient.Trim().ToLower() == "false") {
                    txtRisultati.Text = "Service not started into IP via Email by user.";
                    return;
                }

                txtRisultati.Text = "** Detection **" + Global.NewLines(2) + _sIP +
                                    "        - Port: " + _sPort + " -";

                if (_sDateTimeRemotePC.Trim() != "") {
                    txtRisultati.Text += Global.NewLines(2) + "Remote computer date (year-month-day) time: " +
                                            DateTime.Parse(_sDateTimeRemotePC).ToString("yyyy-MM-dd HH:mm:ss");
                }

                txtRisultati.Text += Global.NewLines(2) + "Date (day/month/year) time of Weldetro Server: " +
                    Global.NewRow + "  " + General.DataOraIP.ToString() + Global.NewRow + "  (UTC + 1.00 h) Amsterdam, Berlin, Bern, Rome, Stockholm, Vienna";
                #endregion
            }
        }

        private void txtIP_KeyDown(object sender, KeyEventArgs e) {
            // Suppresses every key pressed with none of Ctrl, Alt or Shift held, so plain typing
            // does nothing while modified combinations still pass through.
            if(!e.Control && !e.Alt && !e.Shift) {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Encodes and writes the password, then the user id, to the two files beside the
        /// executable. SaveData already catches its own errors, and anything else thrown here is
        /// swallowed.
        /// </summary>
        private void SalvaCredenziali() {
            try {
                // Salvataggio Password criptata e User Id
                String sPasswordCriptata = "";
                sPasswordCriptata = CriptaPassword(this.txtPassword.Text);
                String SoloPath_filename = Application.StartupPath + "\\ipviaemailclient.dat";
                SaveData(sPasswordCriptata, SoloPath_filename);

                // Salvataggio User Id criptata
                sPasswordCriptata = CriptaPassword(this.txtUserId.Text);
                SoloPath_filename = Application.StartupPath + "\\ipviaemailclient.pas";
                SaveData(sPasswordCriptata, SoloPath_filename);
            } catch(Exception) {}
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnEnter_Click(object sender, EventArgs e) {
            // Nothing starts if the password holds a disallowed character, is shorter than 8
            // characters, or a lookup is still running, which also stops RunWorkerAsync from being
            // called on a busy worker.
            if (_blnPasswordIsInvalid || IsPasswordTooShort() || backgroundWorkerLeggiIPSulServer.IsBusy) { return; }
            
            _crs = Cursor.Current;
            this.Cursor = Cursors.WaitCursor;

            // The button is hidden and the progress image shown until RunWorkerCompleted swaps
            // them back.
            btnEnter.Visible = false;
            pctProgress.Visible = true;

            if (Global.LinguaLocale().Equals(Global.enLingua.Italiano)) {
                txtRisultati.Text = " Ricerca in corso...";
            }else{
                txtRisultati.Text = "Searching in progress...";
            }

            // Esegui ricerca dati su server
            _UserId = txtUserId.Text;
            _Password = txtPassword.Text;

            // When the box is checked, saving happens before the lookup, and SaveData replaces the
            // "searching" text with its success message.
            if (chckBxCredenziali.Checked) {
                SalvaCredenziali();
            }

            backgroundWorkerLeggiIPSulServer.RunWorkerAsync();
        }

        /// <summary>
        /// Evento DoWork del backgroundWorkerLeggiIPSulServer che legge i dati su server
        /// in background
        /// </summary>
        /// <param name="sender">Oggetto chiamante</param>
        /// <param name="e">Parametri dell'evento</param>
        private void backgroundWorkerLeggiIPSulServer_DoWork(object sender, DoWorkEventArgs e) {
            // Runs on a worker thread. The fields written through out parameters are read only
            // after completion, which the BackgroundWorker raises on the UI thread.
            _blnFound = General.CaricaDatiUtenteDalSitoWeldetro(_UserId, _Password,
                        out _sIP, out _sPort, out _sFlagClient, out _sDateTimeRemotePC);
        }

        private void backgroundWorkerLeggiIPSulServer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // When the remote date is past the subscription end, the expired text is shown first.
            // If the remote date is also more than two calendar months past the trial start, the
            // trial message and a modal reminder form follow. Otherwise PopolaCampi overwrites the
            // expired text with the result.
            if(DateTime.Compare(General.DataInRemoto, General.DataScadenzaSottoscrizione) > 0) {
                if (Global.LinguaLocale().Equals(Global.enLingua.Italiano)) {
                    txtRisultati.Text = "Sottoscrizione ai servizi supplementari scaduta.";
                } else {
                    txtRisultati.Text = "Subscription to supplemental services has expired.";
                }

                // Controllo scadenza periodo di prova servizi
                if (DateTime.Compare(General.DataInRemoto, General.DataInizioProvaServizi.AddMonths(2)) > 0) {
                    if (Global.LinguaLocale().Equals(Global.enLingua.Italiano)) {
                        txtRisultati.Text = "Periodo di prova dei servizi scaduto.";
                    } else {
                        txtRisultati.Text = "Trial period of additional services expired.";
                    }

                    FrmReclam frmSollecito = new FrmReclam();
                    frmSollecito.ShowDialog();
                } else {
                    PopolaCampi();
                }
            } else {
                PopolaCampi();
            }
            
            // Restores the button, focus and cursor on every path, including after the reminder
            // dialog closes.
            pctProgress.Visible = false;
            btnEnter.Visible = true;
            btnEnter.Focus();

            this.Cursor = _crs;
        }

        private void txtPassword_TextChanged(object sender, EventArgs e) {
            errorProviderMain.Clear();
            // Allowed characters are the code range '+' (43) to 'z' (122). A space (32) or '{'
            // (123) makes the password invalid; "Abc.1234" passes.
            _blnPasswordIsInvalid = txtPassword.Text.Any(c => c > 'z' || c < '+');
        }

        private void txtPassword_Validated(object sender, EventArgs e) {
            // If both checks fail, the second SetError replaces the length message with the
            // character-set message.
            if (IsPasswordTooShort()) {
                errorProviderMain.SetError(txtPassword, _sErroreDimensionePassword);
            }

            if (_blnPasswordIsInvalid) {
                errorProviderMain.SetError(txtPassword, _sErrorePassword);
            }
        }

        private bool IsPasswordTooShort() {
            return txtPassword.Text.Length < 8;
        }

        private void txtUserId_TextChanged(object sender, EventArgs e) {
            errorProviderMain.Clear();
        }

        private void txtUserId_Validated(object sender, EventArgs e) {
            if (IsUserIdInvalid()) {
                errorProviderMain.SetError(txtUserId, _sErroreUserId);                
            }
        }

        private bool IsUserIdInvalid() {
            return (txtUserId.Text.Length < 3);
        }

        #endregion 

        #region Criptaggio password
        /// <summary>
        /// Produces one 1108-character block per password character. Random seeded with 0 gives the
        /// same filler on every call, so sData[108] is a fixed code k from 128 to 253. The encoded
        /// character sits at offset 110 + k of each block. Empty input returns an empty string.
        /// </summary>
        private String CriptaPassword(String sPassword) {
            String sCriptata;
            int i, j;
            int[] RandomArray = new int[1108];

            String sData = "";

            System.Random MyRandom = new System.Random(0);
            for (j = 0; j <= sPassword.Length - 1; j++) {
                for (i = 0; i <= 1108 - 1; i++) {
                    // Next(128, 254) excludes the upper bound, so each filler character is from
                    // 128 to 253.
                    RandomArray[i] = MyRandom.Next(128, 254);
                    char c1;
                    c1 = System.Convert.ToChar(RandomArray[i]);
                    sData += c1.ToString();
                }
            }

            int pr = 108;  //peso della password
            String n1;
            String n2;
            String sCarattereCriptato;
            sCriptata = "";
            for (j = 0; j <= sPassword.Length - 1; j++) {
                // n1 has 110 + k characters and n2 has 1108 - (k + 1 + 110) = 997 - k. With the
                // one encoded character each block is exactly 1108 long; for k = 200 that is 310 +
                // 1 + 797.
                n1 = sData.Substring(1108 * j, 110 + sData[pr]);
                n2 = sData.Substring(1108 * j + sData[pr] + 1, 1108 * (j + 1) - (1108 * j + sData[pr] + 1 + 110));
                // Shifting by 108 moves allowed characters 43–122 to 151–230.
                char c2 = (char)(sPassword[j] + pr);
                sCarattereCriptato = c2.ToString();
                sCriptata += n1 + sCarattereCriptato + n2;
            }
            return sCriptata;
        }

        //Restituisce la password decriptate
        private String DecriptaPassword(String sPasswordCriptata) {
            // Reverses CriptaPassword. s1[108] lies inside the first block's n1, which is at least
            // 238 long, so it reads back the same k. The character at 110 + k + 1108 * i is then
            // shifted down by 108.
            String s1, sDecriptata;
            int pr = 108;  //peso della password
            s1 = sPasswordCriptata;
            sDecriptata = "";
            // The trailing newline added by WriteLine is shorter than 1108, so integer division
            // still gives the character count. Input shorter than one block returns an empty
            // string.
            for (int i = 0; i <= sPasswordCriptata.Length / 1108 - 1; i++) {
                int j = 110 + s1[pr] + 1108 * i;
                char c3 = (char)(s1[j] - pr);
                sDecriptata += c3.ToString();
            }
            return sDecriptata;
        }

        /// <summary>
        /// Salva contenuto su file
        /// </summary>
        /// <param name="sContent">Contenuto da salvare</param>
        /// <param name="sFileName">Path e nome file in cui salvare il contenuto</param>
        public void SaveData(String sContent, String sFileName) {
            // StreamWriter replaces any existing file. On success the result box shows a
            // confirmation; on failure a warning box shows the exception text.
            try {
                using(StreamWriter writer = new StreamWriter(sFileName)) {
                    writer.WriteLine(sContent);
                }
                                
                if (Global.LinguaLocale().Equals(Global.enLingua.Italiano)) {
                    txtRisultati.Text = "Password e User Id salvati con esito positivo.";
                }else{
                    txtRisultati.Text = "Username and password saved successfully.";
                }
            } catch(Exception ex) {
                MessageBox.Show(_MessaggioErroreInSalvaDati + "\r\n" + ex.Message,
                                _sCaptionMsgBoxErroreInSalvaDati,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        ///  Carica e restituisce il contenuto di un file
        /// </summary>
        /// <param name="sFileName">Path e nome file da cui leggere il contenuto</param>
        /// <returns>Contenuto decriptato del file</returns>
        public String LoadData(String sFileName) {
            // Reads the whole file and decodes it. Any read or decode exception shows a warning
            // and returns an empty string, so the text box is left empty.
            String s = "";

            try {
                using(StreamReader reader = new StreamReader(sFileName)) {
                    s = reader.ReadToEnd();
                }

                s = DecriptaPassword(s);
                return s;
            } catch(Exception ex) {
                MessageBox.Show(_MessaggioErroreInCaricaDati + "\r\n" + ex.Message,
                                _sCaptionMsgBoxErroreInCaricaDati,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning);
                return "";
            }
        }
        #endregion

        private void chckBxCredenziali_CheckedChanged(object sender, EventArgs e) {
            // Unchecking deletes both credential files at once; errors are ignored. Checking the
            // box again writes nothing until the next Enter.
            if (!chckBxCredenziali.Checked) {
                var sFile = Application.StartupPath + "\\ipviaemailclient.dat";
                try {
                    File.Delete(sFile);
                } catch(Exception) { }

                sFile = Application.StartupPath + "\\ipviaemailclient.pas";
                try {
                    File.Delete(sFile);
                } catch(Exception) { }
            }
        }

        private void pictureBxCopy_Click(object sender, EventArgs e) {
            // Both picture boxes open their forms modally, so the main window waits until they
            // close.
            FrmCopia fCopy = new FrmCopia();
            fCopy.ShowDialog();
        }

        private void pictureBxAbout_Click(object sender, EventArgs e) {
            FrmAbout fInfo = new FrmAbout();
            fInfo.ShowDialog();
        }
    }
}
