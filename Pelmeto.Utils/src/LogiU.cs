using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Log files of the batch actions: a header, line prefixes and the file itself.
    /// </summary>
    public class LogiU
    {
        /// <summary>
        /// Prefix of a main entry (a file).
        /// </summary>
        public const string cPoczMain = "### ";
        /// <summary>
        /// Prefix of an entry (a sheet, a row, a document).
        /// </summary>
        public const string cPocz = "  # ";
        /// <summary>
        /// Prefix of a detail line under an entry.
        /// </summary>
        public const string cLista = "      - ";

        public static StringBuilder Naglowek(string tytul)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(tytul);
            sb.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine(new string('=', 60));
            sb.AppendLine();
            return sb;
        }

        /// <summary>
        /// Writes the log to a new text file in the temp folder's Pelmeto folder and opens it,
        /// unless nieOtwieraj is set; returns the file's path.
        /// </summary>
        public static string UtworzPlik(string nazwa, StringBuilder tekst, bool nieOtwieraj)
        {
            string katalog = Path.Combine(Path.GetTempPath(), "Pelmeto");
            Directory.CreateDirectory(katalog);
            string plik = Path.Combine(katalog, nazwa + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
            File.WriteAllText(plik, tekst.ToString(), Encoding.UTF8);
            if (!nieOtwieraj)
            {
                Process.Start(plik);
            }
            return plik;
        }
    }
}
