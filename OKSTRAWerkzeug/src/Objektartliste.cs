using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace OKSTRAWerkzeug
{
    /// <summary>
    /// Objektarten (Feature-Types) eines Dienstes und Dialog, in dem der Benutzer welche auswählt
    /// </summary>
    public class Objektartliste : NavigatorForm
    {
        private CheckedListBox checkedListBox = new CheckedListBox();

        public Objektartliste(ArrayList vorgabe) {
            this.Text = "Objektarten";
            this.checkedListBox.Dock = DockStyle.Fill;
            this.checkedListBox.CheckOnClick = true;
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += this.Schließe;
            Button buttonAbbrechen = new Button();
            buttonAbbrechen.Text = "Abbrechen";
            buttonAbbrechen.Dock = DockStyle.Bottom;
            buttonAbbrechen.Click += this.BrichAb;
            this.Controls.Add(this.checkedListBox);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonAbbrechen);
            this.Fülle(vorgabe);
        }

        /// <summary>
        /// Setzt die Objektarten auf die Vorgabe (keine bei <c>null</c>)
        /// </summary>
        public void Fülle(ArrayList vorgabe) {
            this.checkedListBox.Items.Clear();
            if (vorgabe != null) {
                this.checkedListBox.Items.AddRange(vorgabe.ToArray());
            }
        }

        /// <summary>
        /// Setzt die Objektarten auf die Feature-Types eines Capabilities-Dokuments
        /// </summary>
        public void Fülle(string pfadname, Oklabi_NET.Version version) {
            XmlDocument caps = new XmlDocument();
            caps.Load(pfadname);
            ArrayList namen = new ArrayList();
            foreach (XmlNode name in caps.SelectNodes("//*[local-name()='FeatureType']/*[local-name()='Name']")) {
                namen.Add(name.InnerText.Trim());
            }
            this.Fülle(namen);
        }

        /// <summary>
        /// Zeigt den Auswahldialog
        /// </summary>
        public void ZeigeAn() {
            this.Abgebrochen = this.ShowDialog() != DialogResult.OK;
        }

        public int AnzahlObjektarten {
            get { return this.checkedListBox.Items.Count; }
        }

        /// <summary>
        /// Die ausgewählten Objektarten
        /// </summary>
        public ArrayList Liste {
            get { return new ArrayList(this.checkedListBox.CheckedItems); }
        }

        /// <summary>
        /// Die ausgewählten Objektarten, durch Kommas getrennt (wie TYPENAMES sie nimmt)
        /// </summary>
        public string Typen {
            get { return string.Join(",", this.Liste.ToArray()); }
        }
    }
}
