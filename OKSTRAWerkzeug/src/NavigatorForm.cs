using System;
using System.Windows.Forms;

namespace OKSTRAWerkzeug
{
    /// <summary>
    /// Basis der Dialoge des Werkzeugs: Tooltips, Abschluss oder Abbruch, Wartecursor
    /// </summary>
    public class NavigatorForm : Form
    {
        protected ToolTip navigatorFormTip = new ToolTip();

        /// <summary>
        /// <c>true</c>, wenn der Dialog abgebrochen wurde
        /// </summary>
        public bool Abgebrochen { get; set; }

        /// <summary>
        /// Beendet den Dialog als erledigt
        /// </summary>
        protected void Schließe(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Beendet den Dialog als abgebrochen
        /// </summary>
        protected void BrichAb(object sender, EventArgs e) {
            this.Abgebrochen = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected void ZeigeWarteCursor(Control control, bool an) {
            control.Cursor = an ? Cursors.WaitCursor : Cursors.Default;
        }
    }
}
