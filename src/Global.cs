/*
 * Holds the selected interface language and small helpers that produce CRLF line breaks.
 */
using System.Windows.Forms;

namespace IPviaEmailClient
{
    static class Global
    {
        public enum enLingua
        {
            Italiano = 0,
            Inglese = 1
        }
        private static enLingua _Lingua;
        public static enLingua Lingua { get { return _Lingua; } set { _Lingua = value; } }

        /// <summary>
        /// Returns Italian only when the input layout name is exactly "Italiano", and English for
        /// any other layout. It does not store the result in Lingua.
        /// </summary>
        public static enLingua LinguaLocale()
        {
            if (Application.CurrentInputLanguage.LayoutName == "Italiano")
            {
                return Global.enLingua.Italiano;
            }
            else
            {
                return Global.enLingua.Inglese;
            }
        }

        public static string NewLines(int i)
        {
            string ret = "";

            // Appends i CRLF pairs, so 2 gives two line breaks. Zero or a negative count returns
            // an empty string.
            for (int j = 0; j < i; j++)
            {
                ret += "\r\n";
            }
            return ret;
        }

        public static string NewRow
        {
          get { return  "\r\n"; }
        }
    }
}
