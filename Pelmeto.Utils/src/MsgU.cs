using System;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Error messages shown to the user.
    /// </summary>
    public static class MsgU
    {
        public static void ErrorStandart(string tekst)
        {
            MessageBox.Show(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The message of an error from the host's API with those of its inner errors, one a line;
        /// shown too when pokaz is set.
        /// </summary>
        public static string ErrorSfera(Exception ex, bool pokaz)
        {
            string tekst = ex.Message;
            for (Exception wew = ex.InnerException; wew != null; wew = wew.InnerException)
            {
                tekst += Environment.NewLine + wew.Message;
            }
            if (pokaz)
            {
                ErrorStandart(tekst);
            }
            return tekst;
        }
    }
}
