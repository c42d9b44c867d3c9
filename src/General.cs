/*
 * Loads a user's account record from a remote server and keeps it in program-wide static fields.
 * The user-loading method first calls CulturaDelSistemaRemoto, so every date in the reply is
 * parsed with the server's culture. It then downloads the record and fills the date fields, the
 * usage flags and its out parameters. Both web methods build their URLs from encoded strings
 * through DecriptaStringa. IsOnline is a separate reachability check by ping. The static fields
 * are written here and read elsewhere, with no locking.
 */
using System.Net;
using System.Text;
using System;
using System.Windows.Forms;
using System.Globalization;
using IPviaEmailClient.Properties;
using System.Net.NetworkInformation;

namespace IPviaEmailClient
{
    static class General
    {
        public static string Copyright = "Copyright © 2023";
        public static string NomeApplicazione = "IP via Email Client";
        public static string VersioneApplicazione = "v. 2.5.4";        
        public static string ProprietaryCompany = "Weldetro";
        public static string VersioneApplicazionePrincipale = "v. 3.22.4";
        public static string sId_Computer = "";

        // Date di scadenza

        public static DateTime DataRegistrazione;
        public static DateTime DataInRemoto;
        public static DateTime DataIscrizione;
        public static DateTime DataScadenzaSottoscrizione;
        public static DateTime DataInizioProvaServizi;

        /// <summary>
        /// Reset to MinValue at the start of each user load and not assigned anywhere else in this
        /// class.
        /// </summary>
        public static DateTime DataOffsetApp;
        public static DateTime DataOraIP; // Data e ora del sistema remoto nel quale viene determinato IP

        /// <summary>
        /// Starts true. The user load clears it when the usage period has passed or the request
        /// fails, and nothing in this class sets it back to true.
        /// </summary>
        public static bool FlagUsoCompleto = true; // false = limitato, true = completo
        /// <summary>
        /// Set true when the reply carries a subscription date instead of the not-subscribed
        /// marker. It is never reset in this class, so it stays true across later loads.
        /// </summary>
        public static bool SwitchIscrizione = false;

        private static CultureInfo _culturaSistemaRemoto;
        public static CultureInfo CulturaSistemaRemoto { get => _culturaSistemaRemoto; set => _culturaSistemaRemoto = value; }

        public static string sWebBrowserURL;

        /// <summary>
        /// Decritta una stringa secondo una chiave semplice.
        /// </summary>
        /// <param name="sStringaCriptata">Stringa criptata da decrittare.</param>
        /// <returns>Torna la stringa decrittata.</returns>
        public static string DecriptaStringa(string sStringaCriptata)
        {
            string a = sStringaCriptata;
            string ret = "";
            int chiave = 108;

            // Reads the input in blocks of chiave + 1000 = 1108 characters. Integer division drops
            // a trailing partial block, so an input shorter than 1108 characters returns an empty
            // string.
            for (int j = 0; j < sStringaCriptata.Length / (chiave + 1000); j++)
            {
                // The character code at position 108 is an offset shared by all blocks. If it were
                // 5, block 0 would read position 115 and block 1 would read position 1223.
                int index = (chiave + 2) + a[chiave] + (chiave + 1000) * j;
                // Each output character is the selected character's code minus the key.
                int dec = a[index] - chiave;
                ret += ((char)(dec)).ToString();
            }

            return ret;
        }

        /// <summary>
        /// Legge in remoto la cultura del sistema remoto (it-IT se non disponibile).
        /// </summary>
        /// <returns>Torna true se la cultura è stata letta dal server.</returns>
        public static bool CulturaDelSistemaRemoto()
        {
            WebClient client = new WebClient();
            UTF8Encoding utf8Dec = new UTF8Encoding();

            try
            {
                // Cattura sul sito  il cliente
                string query = utf8Dec.GetString(client.DownloadData(DecriptaStringa(Resources.ipviaemailclient)));

                // Costruisce la richiesta sul server
                query = DecriptaStringa(query).Replace("DynamicIPforClient.aspx?userid=", "SystemCulture.aspx");

                // Esegue la richiesta e ne cattura I valori passati da server

                string[] ret = (utf8Dec.GetString(client.DownloadData(query)).Split('\r'));

                string sCultureS1 = "";
                // Only the first line of the reply is used. Splitting on '\r' can leave a '\n' at
                // the start of a line, which Trim removes.
                if (ret[0].Trim() != "")
                {
                    sCultureS1 = ret[0].Trim();
                }

                CulturaSistemaRemoto = System.Globalization.CultureInfo.CreateSpecificCulture(sCultureS1);

                return true;
            }
            catch (Exception)
            {
                // Any failure (download, decoding or an unknown culture name) falls back to
                // Italian and returns false, so CulturaSistemaRemoto is always set after this
                // call.
                CulturaSistemaRemoto = System.Globalization.CultureInfo.CreateSpecificCulture("it-IT");
                return false;
            }
            finally
            {
                // Disposes the WebClient whether the method returned normally or through the
                // catch.
                if (client != null)
                {
                    client.Dispose();
                    client = null;
                }
            }
        }

        public static bool CaricaDatiUtenteDalSitoWeldetro(string UserId, string Password, out string IP, out string Port, out string FlagClient, out string sDateTimeRemotePC)
        {
            sDateTimeRemotePC = "";

            FlagClient = "false";

            IP = "";
            Port = "";

            DataInRemoto = DateTime.MinValue;
            DataIscrizione = DateTime.MinValue;
            DataOffsetApp = DateTime.MinValue;
            DataScadenzaSottoscrizione = DateTime.MinValue;
            DataInizioProvaServizi = DateTime.MinValue;

            WebClient client = new WebClient();
            UTF8Encoding utf8Dec = new UTF8Encoding();

            // Must run before the parsing below, because every DateTime.Parse uses
            // CulturaSistemaRemoto. Its return value is ignored because it always sets a culture,
            // falling back to it-IT.
            CulturaDelSistemaRemoto();

            try
            {
                // Esegue la richiesta e ne cattura I valori passati da server
                string query = utf8Dec.GetString(client.DownloadData(DecriptaStringa(Resources.ipviaemailclient) + Uri.EscapeDataString(UserId)
                                                                 + "&password=" + Uri.EscapeDataString(Password)));

                // User id and password are escaped with Uri.EscapeDataString before being appended
                // to the decoded URL. Each reply line is trimmed later to drop the leftover '\n'.
                string[] ret = query.Split('\r');

                if (ret[0].Trim() != "") // inizio spaglio e controllo dati
                {
                    // Expected reply lines: 0 status, 1 registration date, 2 server date, 3
                    // subscription date or "Non iscritto", 4 IP timestamp, 5 IP, 6 port, 7 client
                    // flag, 8 computer id, 9 to 11 optional dates. A missing line among 1 to 8 or
                    // a bad date throws and ends in the generic catch.
                    if (ret[0].Trim() == "OK") // inserimento dati presenti
                    {
                        // This local copy becomes the end of the allowed usage period, while
                        // DataRegistrazione keeps the unmodified value.
                        DateTime DataRegistrazioneIPviaEmail = DateTime.MinValue;
                        DataRegistrazioneIPviaEmail = DateTime.Parse(ret[1].Trim(), CulturaSistemaRemoto);

                        DataRegistrazione = DateTime.Parse(ret[1].Trim(), CulturaSistemaRemoto);
                        DataInRemoto = DateTime.Parse(ret[2].Trim(), CulturaSistemaRemoto);

                        // If not subscribed, the period ends three months after registration. If
                        // subscribed, it ends two years after the subscription date, e.g.
                        // subscribed in month 1 of year N gives an end in month 1 of year N+2.
                        if (ret[3].Trim() == "Non iscritto")
                        {
                            // nonn iscritto 
                            DataRegistrazioneIPviaEmail = DataRegistrazioneIPviaEmail.AddMonths(3);
                        }
                        else
                        {
                            SwitchIscrizione = true;
                            // Iscritto
                            DataIscrizione = DateTime.Parse(ret[3].Trim(), CulturaSistemaRemoto);
                            DataRegistrazioneIPviaEmail = DataIscrizione.AddYears(2);
                        }

                        // A result above zero means the server date is past the period end. An
                        // equal date still counts as within the period.
                        if (DateTime.Compare(DataInRemoto, DataRegistrazioneIPviaEmail) > 0) { FlagUsoCompleto = false; }

                        DataOraIP = DateTime.Parse(ret[4].Trim(), CulturaSistemaRemoto);

                        IP = ret[5].Trim();
                        Port = ret[6].Trim();

                        // An empty port is reported as "n.d." instead of blank.
                        if (Port == "") { Port = "n.d."; }

                        FlagClient = ret[7].Trim();

                        sId_Computer = ret[8].Trim();

                        try
                        {
                            DataScadenzaSottoscrizione = DateTime.Parse(ret[9].Trim(), CulturaSistemaRemoto);
                        }
                        catch { }
                        try
                        {
                            DataInizioProvaServizi = DateTime.Parse(ret[10].Trim(), CulturaSistemaRemoto);
                        }
                        catch { }
                        try
                        {
                            // ToString() formats with the local thread culture, not the server's.
                            sDateTimeRemotePC = DateTime.Parse(ret[11].Trim(), CulturaSistemaRemoto).ToString();
                        }
                        catch { }

                        return true;
                    }
                    else // errore in connessione
                    {
                        // A first line other than OK is the server's message. It is passed back
                        // through IP for the caller to show.
                        IP = ret[0].Trim();

                        return false;
                    }
                }
                else
                {
                    // A blank first line returns false with every output still at its reset value.
                    return false;
                }
            }
            catch (WebException)
            {
                // A network failure puts a fixed no-connection text in IP and limits use. Any
                // other exception, such as a parse error, only limits use.
                IP = "Connessione assente";

                FlagUsoCompleto = false;

                return false;
            }
            catch (Exception)
            {
                FlagUsoCompleto = false;

                return false;
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                    client = null;
                }
            }
        }
        /// <summary>
        /// Controlla se il sistema è connesso a internet.
        /// </summary>        
        /// <returns>Torna true se online.</returns>
        public static bool IsOnline()
        {
            // Only a Success reply counts as online. Other statuses, socket exceptions and ping
            // exceptions all return false, and other exceptions are not caught.
            Ping ping = new Ping();
            try
            {
                PingReply pingReply = ping.Send("oursite.com");
                if (pingReply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Net.Sockets.SocketException)
            {
                // ignore exception
                return false;
            }
            catch (PingException)
            {
                return false;
            }
            finally
            {
                // Disposes the Ping on every path, including the early returns.
                ping.Dispose();
            }
        }
    }
}
