using System;
using System.Windows.Forms;
using Pelmeto;
using Pelmeto.Utils;

internal static class Program
{
    /// <summary>
    /// Loads the options, takes the user from them and opens the main window; ends when the
    /// options can't be loaded (LoadFromFile has shown why).
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // An error that escapes a window's event handler is shown, and the program goes on.
        Application.ThreadException += (s, e) => MsgU.ErrorStandart(e.Exception.Message);
        Opcje opcje = Opcje.LoadFromFile();
        if (opcje == null)
        {
            return;
        }
        LicenseReport.defaultValue = opcje.IdUzytkownika;
        Application.Run(new MainForm());
    }
}
