/*
 * Runs the main window. At construction it fills a name-sorted list of model versions from the
 * library, builds the Datei menu and adds a menu entry for each subgroup of every plugin found in
 * the Plugins folder. The WFS dialog gets this window as its argument. When that dialog is closed
 * with OK, the file it holds is loaded into a Datenbestand, which is kept in a field and passed to
 * every later plugin call.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Oklabi_NET;

namespace OKSTRAWerkzeug
{
    /// <summary>
    /// Hauptfenster des OKSTRA-Werkzeugs
    /// </summary>
    public class OKSTRAWerkzeug : Form
    {
        /// <summary>
        /// Keyed by version name. SortedList.Add throws on a second version with the same name, so
        /// the library must deliver distinct names.
        /// </summary>
        private SortedList versionen = new SortedList();
        private MenuStrip menuStrip = new MenuStrip();
        private ProgressBar progressBar = new ProgressBar();
        private Label labelBestand = new Label();
        /// <summary>
        /// Stays null until a WFS read succeeds, so plugins started before then receive null.
        /// </summary>
        private Datenbestand bestand = null;

        [STAThread]
        public static void Main() {
            Application.EnableVisualStyles();
            Application.Run(new OKSTRAWerkzeug());
        }

        public OKSTRAWerkzeug() {
            this.Text = "OKSTRA-Werkzeug";
            this.Size = new System.Drawing.Size(640, 400);
            foreach (Oklabi_NET.Version v in Oklabi_NET.Version.GibVersionen()) {
                this.versionen.Add(v.GibName(), v);
            }
            ToolStripMenuItem datei = new ToolStripMenuItem("Datei");
            datei.DropDownItems.Add("WFS-Anbindung...", null, this.WFSAnbindung_Click);
            this.menuStrip.Items.Add(datei);
            this.progressBar.Dock = DockStyle.Bottom;
            // The Fill label is added first so that it is docked last. It then takes only the
            // space left after the menu strip at the top and the progress bar at the bottom.
            this.labelBestand.Dock = DockStyle.Fill;
            this.Controls.Add(this.labelBestand);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.LadePlugins();
        }

        /// <summary>
        /// Lädt die Plugins aus dem Ordner Plugins und bietet jede Untergruppe im Menü unter Kategorie und Gruppe an
        /// </summary>
        private void LadePlugins() {
            string ordner = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
            if (!Directory.Exists(ordner)) {
                return;
            }
            foreach (string dll in Directory.GetFiles(ordner, "*.dll")) {
                foreach (Type typ in Assembly.LoadFrom(dll).GetTypes()) {
                    // IsAbstract excludes IPlugin itself and abstract classes. CreateInstance then
                    // needs a public parameterless constructor.
                    if (typeof(IPlugin).IsAssignableFrom(typ) && !typ.IsAbstract) {
                        IPlugin plugin = (IPlugin)Activator.CreateInstance(typ);
                        // Categories and groups with equal text share one menu item. With
                        // Kategorie "Plugins" and Gruppe "Plugin-Test" the entries land under
                        // Plugins > Plugin-Test, and a Kategorie "Datei" would join the existing
                        // Datei menu.
                        ToolStripMenuItem gruppe = Untermenü(Untermenü(this.menuStrip.Items, plugin.Kategorie).DropDownItems, plugin.Gruppe);
                        foreach (string untergruppe in plugin.Untergruppen) {
                            // Each loop pass has its own untergruppe variable, so every menu entry
                            // starts the plugin with its own subgroup text.
                            gruppe.DropDownItems.Add(untergruppe, null, (sender, e) => this.FühreAus(plugin, untergruppe));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first entry whose text equals text exactly (case-sensitive), otherwise
        /// appends a new one. The cast assumes that entry is a menu item.
        /// </summary>
        private static ToolStripMenuItem Untermenü(ToolStripItemCollection einträge, string text) {
            foreach (ToolStripItem eintrag in einträge) {
                if (eintrag.Text == text) {
                    return (ToolStripMenuItem)eintrag;
                }
            }
            ToolStripMenuItem neu = new ToolStripMenuItem(text);
            einträge.Add(neu);
            return neu;
        }

        private void FühreAus(IPlugin plugin, string untergruppe) {
            plugin.Anzeige = true;
            // Anzeige is set before every run. The subgroup goes in as parms[0], progress and
            // cancel are null, and the returned list is not used.
            plugin.FuehreAus(this.bestand, new string[] { untergruppe }, null, null);
        }

        /// <summary>
        /// Zeigt eine Meldung an.
        /// </summary>
        /// <param name="vorgabe">vorgegebene Antwort; das Werkzeug zeigt die Meldung stets an</param>
        public static DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons,
                                                  MessageBoxIcon icon, DialogResult vorgabe) {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Die Modell-Versionen (Name -> Oklabi_NET.Version)
        /// </summary>
        public SortedList Versionen {
            get { return this.versionen; }
        }

        /// <summary>
        /// Die neueste der Modell-Versionen
        /// </summary>
        public Oklabi_NET.Version GewählteVersion {
            // Takes the value at the last index, that is the greatest name in the list's sort
            // order. With no versions the index is -1 and GetByIndex throws.
            get { return (Oklabi_NET.Version)this.versionen.GetByIndex(this.versionen.Count - 1); }
        }

        public ProgressBar Fortschritt {
            get { return this.progressBar; }
        }

        /// <summary>
        /// Lässt den Benutzer eine Datei wählen
        /// </summary>
        /// <returns>Pfad der Datei, "" wenn keine gewählt wurde</returns>
        public string WähleDateiAus(string titel, string filter, string endung, bool neu) {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Title = titel;
                dialog.Filter = filter;
                dialog.DefaultExt = endung;
                // With neu set, names of files that don't exist yet are accepted.
                dialog.CheckFileExists = !neu;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        /// <summary>
        /// Zeigt den Text einer Datei in einem Fenster
        /// </summary>
        public void ZeigeDateiAn(string pfadname, string titel) {
            using (Form fenster = new Form()) {
                TextBox textBox = new TextBox();
                textBox.Multiline = true;
                textBox.ReadOnly = true;
                textBox.ScrollBars = ScrollBars.Both;
                textBox.Dock = DockStyle.Fill;
                // Reads the whole file at once, so a missing path throws before the window is
                // shown.
                textBox.Lines = File.ReadAllLines(pfadname);
                fenster.Text = titel;
                fenster.Size = new System.Drawing.Size(700, 500);
                fenster.Controls.Add(textBox);
                fenster.ShowDialog();
            }
        }

        private void WFSAnbindung_Click(object sender, EventArgs e) {
            using (WFSAnbindung wfs = new WFSAnbindung(this)) {
                // Requires both OK and not Abgebrochen; otherwise the previous bestand and label
                // stay unchanged.
                if (wfs.ShowDialog(this) == DialogResult.OK && !wfs.Abgebrochen) {
                    this.bestand = Datenbestand.Erzeuge(wfs.Datei.GibPfadname());
                    this.labelBestand.Text = "Bestand mit " + this.bestand.GibAnzahl() + " Objekten";
                    wfs.Datei = null;
                }
            }
        }
    }
}
