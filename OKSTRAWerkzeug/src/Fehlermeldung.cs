/*
 * Shows a warning or an information text as an OK-only message box through the main window's
 * MessageBoxShow. The answer it returns is discarded.
 */
using System.Windows.Forms;

namespace OKSTRAWerkzeug
{
    /// <summary>
    /// Meldungen an den Benutzer
    /// </summary>
    public static class Fehlermeldung
    {
        public static void Warnung(string text) {
            OKSTRAWerkzeug.MessageBoxShow(text, "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning, DialogResult.OK);
        }

        public static void Information(string text) {
            OKSTRAWerkzeug.MessageBoxShow(text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, DialogResult.OK);
        }
    }
}
