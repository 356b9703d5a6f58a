/*
 * Implements a dialog that sends requests to a Web Feature Service and hands the results to the
 * surrounding tool as files. The form fields (URL, credentials, protocol, WFS version, maximum
 * count) are turned into request strings. Those strings go into two lazily created HttpEingabe
 * objects, one for the capabilities and one for the features. Each handler that changes an input
 * discards the matching cached object, so the next property access builds a fresh request. The
 * capabilities file fills an Objektartliste from which the user picks feature types. The feature
 * download runs on a BackgroundWorker while the UI thread keeps pumping messages until the worker
 * is done.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

using Oklabi_NET;

namespace OKSTRAWerkzeug
{
    /// <summary>
    /// Dialog zum Aufruf einer WFS (Web Feature Service) am Beispiel des OKSTRA
    /// </summary>
    public class WFSAnbindung : NavigatorForm
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxURL;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxParameter;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button buttonCapabilities;
        private System.Windows.Forms.Button buttonLesen;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioButtonSOAP;
        private System.Windows.Forms.RadioButton radioButtonPOST;
        private System.Windows.Forms.RadioButton radioButtonGet;
        private System.Windows.Forms.Button buttonShowCaps;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox comboBoxVersion;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkBoxAuthent;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button buttonGetData;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonClose;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label labelVsn;
        private System.Windows.Forms.Label labelService;
        private System.Windows.Forms.ComboBox comboBoxVsn;
        private System.Windows.Forms.ComboBox comboBoxService;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox textBoxHint;
        /// <summary>
        /// Cached GetFeature request; built on first read of Datei and discarded through the Datei
        /// setter.
        /// </summary>
        private HttpEingabe eingabe = null;
        /// <summary>
        /// Cached GetCapabilities request; built on first read of Capabilities and discarded
        /// through the Capabilities setter.
        /// </summary>
        private HttpEingabe capabilities = null;
        private OKSTRAWerkzeug werkzeug = null;
        private Oklabi_NET.Version version = null;
        private Objektartliste oaliste = null;
        /// <summary>
        /// Type string that the cached feature request was built for; a different value from the
        /// list forces a new request.
        /// </summary>
        private string lastTypes = "";
        /// <summary>
        /// Text returned by the worker's request; a non-empty value is reported as a problem after
        /// the download.
        /// </summary>
        private string meldung = "";
        private bool cancelled = false;
        /// <summary>
        /// Index of the "OKSTRA-2.020" entry in comboBoxVersion, or -1; Reset restores this
        /// selection.
        /// </summary>
        private int selectedVersion = -1;
        /// <summary>
        /// Query parameter names for feature types and maximum count; comboBoxVsn switches them
        /// between the WFS 1.x and 2.0 spellings.
        /// </summary>
        private string typename = "TYPENAMES";
        private string featcount = "COUNT";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Setting comboBoxVsn to index 2 raises its SelectedIndexChanged handler, which already
        /// picks TYPENAMES/COUNT and fills the parameter text. The version list is read from the
        /// tool's Versionen, and "OKSTRA-2.020" is preferred when present; otherwise the last entry
        /// is selected.
        /// </summary>
        public WFSAnbindung(OKSTRAWerkzeug wrkzg) {
            InitializeComponent();

            this.werkzeug = wrkzg;
            this.textBoxURL.Text = "";
            this.comboBoxService.SelectedIndex = 0;
            this.comboBoxVsn.SelectedIndex = 2;
            this.textBoxParameter.Text = this.GetParameter("GetFeature", "");
            if (wrkzg != null) {
                this.version = wrkzg.GewählteVersion;
                this.comboBoxVersion.Items.Clear();
                // The Tag keeps the version collection so getCapabilities can map the selected key
                // back to a Version; it is cast there to SortedList.
                this.comboBoxVersion.Tag = wrkzg.Versionen;
                IDictionaryEnumerator en = wrkzg.Versionen.GetEnumerator();
                int selsn = -1;
                while (en.MoveNext()) {
                    this.comboBoxVersion.Items.Add(en.Key);
                    if ("OKSTRA-2.020".Equals(en.Key)) {
                        selsn = comboBoxVersion.Items.Count - 1;
                    }
                }
                this.selectedVersion = selsn;
                if (comboBoxVersion.Items.Count > 0) {
                    // Falls back to the last key in the enumeration order when "OKSTRA-2.020" is
                    // not among the versions.
                    comboBoxVersion.SelectedIndex =
                        selsn != -1 ? selsn : this.comboBoxVersion.Items.Count - 1;
                }
            }
            textBoxHint.Lines = (new string[] { 
                "Die WFS-Anbindung ist experimentell wird gegenwärtig überarbeitet.", 
                "Bitte melden Sie Pobleme gern an die Pflegestelle.",
                "Das Laden von Daten erfolgt direkt in das OKSTRA-Werkzeug.", 
                "Zurzeit wird ausschließlich das HTTP-GET-Protokoll unterstützt.", "",
                "Zurzeit unterstützte Operationen: GetCapabilities, GetFeature",
                "Weitere Operationen sind in Vorbereitung.", "",
                "Bitte wählen Sie bei GetFeature nur einen einzelnen Feature-Type aus."});
        }

        /// <summary>
        /// Builds the query string from the service and version combo boxes. Example: WFS, 2.0.0,
        /// request "GetFeature", count 10, type "" gives
        /// "SERVICE=WFS&amp;VERSION=2.0.0&amp;REQUEST=GetFeature&amp;COUNT=10&amp;TYPENAMES=". A
        /// count of 0 omits the count parameter, and a null type omits the type parameter.
        /// </summary>
        private string GetParameter(string request, string type) {
            string par = "SERVICE=" + this.comboBoxService.SelectedItem?.ToString() +
                "&VERSION=" + this.comboBoxVsn.SelectedItem?.ToString() +
                 (request == null || request.Trim().Length == 0 ? "" :
                 "&REQUEST=" + request);
            if (request.ToLower()== "getfeature" && this.numericUpDown1.Value > 0) {
                par += "&" + this.featcount + "=" + this.numericUpDown1.Value.ToString();
            }
            if (type != null) {
                par += "&" + this.typename + "=" + type;
            }
            return par;
        }

        /// <summary>
        /// Liste der Objektarten, 
        /// ermittelt aus den Capabilities oder beim Aufruf vorgegeben.
        /// </summary>
        public Objektartliste OaListe {
            // Reading the list may trigger a capabilities request, or a file dialog when
            // getCapabilities sees Shift+Ctrl held.
            get { 
               if(this.oaliste == null) {
                    getCapabilities();
               }
               return this.oaliste; 
            }
            set { this.oaliste = value; }
        }

        /// <summary>
        /// Feature-Dokument, 
        /// gelesen aus einer lokalen Datei (z.B. die Capabilities) oder HTTP-Eingabe (GetFeatures).
        /// </summary>
        public HttpEingabe Datei { 
            get {
                // Reading the types first can itself fetch the capabilities. A change of selected
                // types since the last build discards the cached request.
                string typs = this.OaListe.Typen;
                if (typs != this.lastTypes && this.eingabe != null) { 
                    this.eingabe.Vernichte();
                    this.eingabe = null;
                }
                if (this.eingabe == null) {
                    this.eingabe = HttpEingabe.Erzeuge();
                    // For POST and SOAP the object is only created with the URL. No request is set
                    // and no download is started here.
                    this.eingabe.SetzeURL(this.textBoxURL.Text);
                    string par = "";
                    if (this.radioButtonGet.Checked) { 
                        // Adds "?" unless the URL already ends with one, so the parameters form a
                        // query string.
                        if (!this.textBoxURL.Text.EndsWith("?")) {
                            par = "?";
                        }
                        // With the check box set, credentials travel as USER/PASSWORD query
                        // parameters and the object's own user and password are emptied. Otherwise
                        // they are handed to the object untouched (the tooltip calls this the HTTP
                        // header).
                        if (this.checkBoxAuthent.Checked) {
                            this.eingabe.SetzeUser("");
                            this.eingabe.SetzePassword("");
                            par += "USER=" + this.textBoxUser.Text + "&PASSWORD=" + this.textBoxPassword.Text + "&";
                        }
                        else {
                            this.eingabe.SetzeUser(this.textBoxUser.Text);
                            this.eingabe.SetzePassword(this.textBoxPassword.Text);
                        }
                        par += this.textBoxParameter.Text;
                        // Replaces the value of the type parameter with the types chosen in the
                        // list. Example: "?SERVICE=WFS&...&TYPENAMES=" has no "&" after the match,
                        // so it becomes "...&TYPENAMES=" + types. A match at position 0 is left
                        // unchanged.
                        int ind = par.ToLower().IndexOf(this.typename.ToLower() + "=");
                        if (ind > 0) {
                            int ind1 = par.Substring(ind).IndexOf("&");
                            if (ind1 > 0) {
                                par = par.Substring(0, ind) + this.typename + "=" + typs + "&" + par.Substring(ind + ind1 + 1);
                            } else {
                                par = par.Substring(0, ind) + this.typename + "=" + typs;
                            }
                        }
                        // The request string always ends with "&".
                        if (!par.EndsWith("&")) {
                            par += "&";
                        }
                        this.eingabe.SetzeRequest(par);
                        this.meldung = "";
                        // Starts the download on the worker and then loops on DoEvents until it
                        // finishes. The UI stays responsive, so the Close button can cancel, and
                        // the worker's Invoke call can run on this thread.
                        this.backgroundWorker1.RunWorkerAsync();
                        this.cancelled = false;
                        while (this.backgroundWorker1.IsBusy) {
                            Application.DoEvents();
                        }
                        if (meldung.Length > 0) {
                            // Probleme: z.B. 401 Unauthenticated
                            string msg = "Beim Zugriff auf den Dienst per HTTP GET ist folgende Meldung aufgetreten:\n" + this.meldung;
                            // The password is replaced by "****" before the message is logged and
                            // shown.
                            if (this.textBoxPassword.Text.Trim().Length > 0 && msg.Contains(this.textBoxPassword.Text)) {
                                msg = msg.Replace(this.textBoxPassword.Text, "****");
                            }
                            Umgebung.Melde(-1, msg, eMeldTyp.fehler);
                            Fehlermeldung.Warnung( msg );
                        }
                        // When cancelled is still set after the wait, the request object is
                        // dropped so the next access starts over.
                        if(cancelled) { 
                            this.eingabe.Vernichte();
                            this.eingabe = null;
                        }
                    } 
                }
                this.lastTypes = typs;
                return this.eingabe;
            }
            // Disposes the previous request before replacing it; the change handlers assign null
            // here to force a rebuild.
            set { if (this.eingabe != null) this.eingabe.Vernichte(); this.eingabe = value; }
        }

        /// <summary>
        /// Request-Dokument (Capabilities) per HTTP-GET, HTTP-POST oder SOAP
        /// </summary>
        public HttpEingabe Capabilities { 
            get { 
                if (this.capabilities == null) {
                    this.capabilities = HttpEingabe.Erzeuge();
                    this.capabilities.SetzeURL(this.textBoxURL.Text);
                    // POST and SOAP both send a request body; only GET sends a plain query.
                    this.capabilities.SetzePostRequest(!this.radioButtonGet.Checked);
                    if (this.radioButtonGet.Checked) {
                        string par = "";
                        if (!this.textBoxURL.Text.EndsWith("?")) {
                            par += "?";
                        }
                        // Unlike Datei, credentials here are trimmed, and the parameters are added
                        // only when the user name or password is non-empty.
                        if (this.checkBoxAuthent.Checked) {
                            this.capabilities.SetzeUser("");
                            this.capabilities.SetzePassword("");
                            string u = this.textBoxUser.Text.Trim();
                            string p = this.textBoxPassword.Text.Trim();
                            if (u.Length > 0 || p.Length > 0 ) {
                                par += "USER=" + u + "&PASSWORD=" + p + "&";
                            }
                        }
                        else {
                            this.capabilities.SetzeUser(this.textBoxUser.Text.Trim());
                            this.capabilities.SetzePassword(this.textBoxPassword.Text.Trim());
                        }
                        par += this.GetParameter("GetCapabilities",null);
                        this.capabilities.SetzeRequest(par);
                        // The action buttons are disabled while GibFehlermeldung runs on the UI
                        // thread. The finally block re-enables them even if the call throws.
                        this.buttonCapabilities.Enabled = false;
                        this.buttonGetData.Enabled = false;
                        this.buttonReset.Enabled = false;
                        this.buttonLesen.Enabled = false;
                        this.buttonShowCaps.Enabled = false;
                        this.buttonClose.Enabled = false;
                        try {
                            string meld = this.capabilities.GibFehlermeldung();
                            if (meld.Length > 0) {
                                // Masks the password in the message before it is shown.
                                if (this.textBoxPassword.Text.Trim().Length > 0 && meld.Contains(this.textBoxPassword.Text)) {
                                    meld = meld.Replace(this.textBoxPassword.Text, "****");
                                }
                                Fehlermeldung.Information("Beim Zugriff auf den Dienst per HTTP GET ist folgende Meldung aufgetreten:\n" + meld);
                            }
                        } finally {
                            this.buttonCapabilities.Enabled = true;
                            this.buttonGetData.Enabled = true;
                            this.buttonReset.Enabled = true;
                            this.buttonLesen.Enabled = true;
                            this.buttonShowCaps.Enabled = true;
                            this.buttonClose.Enabled = true;
                        }
                    } else if(this.radioButtonSOAP.Checked) {
                        // SOAP sends a GetCapabilities element wrapped in an envelope without a
                        // login header. The designer creates the SOAP and POST buttons disabled.
                        string str = "<m:GetCapabilities xmlns:m=\"http://www.opengis.net/wfs/\"/>";
                        this.capabilities.SetzePayload(createSoapWrapper(str, false, ""));
                        string meld = this.capabilities.GibFehlermeldung();
                        if (meld.Length > 0) {
                            if (this.textBoxPassword.Text.Trim().Length > 0 && meld.Contains(this.textBoxPassword.Text)) {
                                meld = meld.Replace(this.textBoxPassword.Text, "****");
                            }
                            Fehlermeldung.Information("Beim Zugriff auf den Dienst per SOAP ist folgende Meldung aufgetreten:\n" + meld);
                        }
                    } else if (this.radioButtonPOST.Checked) {
                        // POST sends the parameter text unchanged as the body.
                        this.capabilities.SetzePayload(this.textBoxParameter.Text);
                        string meld = this.capabilities.GibFehlermeldung();
                        if (meld.Length > 0) {
                            if (this.textBoxPassword.Text.Trim().Length > 0 && meld.Contains(this.textBoxPassword.Text)) {
                                meld = meld.Replace(this.textBoxPassword.Text, "****");
                            }
                            Fehlermeldung.Information("Beim Zugriff auf den Dienst per POST ist folgende Meldung aufgetreten:\n" + meld);
                        }
                    }
                }
                return this.capabilities; 
            }
            set { 
                // Disposes the old capabilities object before storing the new value, which may be
                // null.
                if (this.capabilities != null) 
                    this.capabilities.Vernichte(); 
                this.capabilities = value;
            }
        }

        /// <summary>
        /// Wraps request in a SOAP envelope body. When credentials is true, a login header in
        /// namespace xmlns is inserted before the body; the only call here passes false.
        /// </summary>
        private string createSoapWrapper(string request, bool credentials, string xmlns) {
            string soap = "<?xml version=\"1.0\" encoding=\"utf-8\"?> <SOAP-ENV:Envelope " +
                "xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                "xmlns:SOAPENC=\"http://schemas.xmlsoap.org/soap/encoding/\" " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchemainstance\" " +
                "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";
            if (credentials) {
                soap += "<SOAP-ENV:Header> <m:LoginHeader xmlns:m=\"" +
                    xmlns + "\"> <m:Login>" + this.textBoxUser.Text + "</m:Login><m:Password>" +
                    this.textBoxPassword?.ToString() + "</m:Password></m:LoginHeader></SOAP-ENV:Header>";
            }
            soap += "<SOAP-ENV:Body> " +
                    request + 
                "</SOAP-ENV:Body> </SOAP-ENV:Envelope>";
            return soap;
        }

        /// <summary>
        /// Fills oaliste from a capabilities file. The file is downloaded through Capabilities, or
        /// picked locally when Shift and Ctrl are both held. If no model version is selected, the
        /// list stays empty.
        /// </summary>
        private void getCapabilities() {
            try {
                // wenn die Objektarten nicht durch den Aufruf vorgegeben sind, lese sie aus den Capabilities
                if (this.oaliste == null) {
                    // An existing list is cleared with Fülle(null) only when the capabilities
                    // cache was discarded; otherwise it is refilled from the cached file.
                    this.oaliste = new Objektartliste(null);
                } else if(this.capabilities == null) {
                    this.oaliste.Fülle(null);
                }
                string pfadn;
                bool doFile = Control.ModifierKeys == (Keys.Shift | Keys.Control);
                if (doFile) {
                    pfadn = werkzeug.WähleDateiAus("(WFS-Capabilities)", "XML-Dateien (*.xml)|*.xml", ".xml", false);
                }
                else {
                    pfadn = this.Capabilities.GibPfadname();
                }
                // hole Daten vom Service
                if (System.IO.File.Exists(pfadn)) {
                    if (this.comboBoxVersion.SelectedIndex >= 0) {
                        // Maps the selected combo box key back to its Version through the
                        // SortedList kept in the Tag.
                        Oklabi_NET.Version newVersion = (Oklabi_NET.Version)
                            ((System.Collections.SortedList)this.comboBoxVersion.Tag)[this.comboBoxVersion.Items[this.comboBoxVersion.SelectedIndex]];
                        this.oaliste.Fülle(pfadn, newVersion);
                    }
                }
                else Fehlermeldung.Information("Die Capabilities konnten nicht ermittelt werden.");
            }
            finally {
            }
        }

        /// <summary>
        /// Fetches the capabilities only on the first click, or after Reset set the list to null,
        /// and then shows the type list.
        /// </summary>
        private void buttonCapabilities_Click(object sender, System.EventArgs e) {
            if (this.oaliste == null) {
                getCapabilities();
            }
            this.oaliste.ZeigeAn();
        }

        /// <summary>
        /// Abgebrochen and cancelled start out true, so every early exit leaves the dialog open as
        /// aborted. Both are cleared only when the chosen types produced an existing feature file,
        /// and only then is the dialog closed through Schließe.
        /// </summary>
        private void buttonLesen_Click(object sender, System.EventArgs e) {
            this.Abgebrochen = true;
            this.cancelled = true;
            // Every access goes through OaListe, which fetches the capabilities on the first
            // access only.
            if (this.OaListe != null && this.OaListe.AnzahlObjektarten > 0) {
                this.OaListe.Abgebrochen = false;
                this.OaListe.ZeigeAn();
                if (!this.OaListe.Abgebrochen) {
                    if (this.OaListe.Liste.Count > 0) {
                        // Reading Datei starts the download for the selected types.
                        string pfadn = this.Datei.GibPfadname();
                        if (!System.IO.File.Exists(pfadn))
                            Fehlermeldung.Information("Es wurden keine Daten zum Einlesen gefunden.");
                        else {
                            this.cancelled = false;
                            this.Abgebrochen = false;
                        }
                    }
                    else Fehlermeldung.Information("Es wurde keine Auswahl von Objektarten vorgenommen.");
                }
                else Fehlermeldung.Information("Abbruch, es wurden keine Daten gelesen.");
            }
            else Fehlermeldung.Information("Es wurde keine Auswahl von Objektarten vorgenommen.");
            if(!this.cancelled) this.Schließe(sender, e);
            // Clears the flag so the next Datei access does not discard its request.
            this.cancelled = false;
        }

        private void buttonShowCaps_Click(object sender, System.EventArgs e) {
            try {
                // Reading Capabilities may send the request first; the file is then shown in the
                // tool.
                string pfadn = this.Capabilities.GibPfadname();
                if (System.IO.File.Exists(pfadn))
                    this.werkzeug.ZeigeDateiAn(pfadn, "URL");
                else Fehlermeldung.Information("Die Capabilities konnten nicht ermittelt werden.");
            }
            finally { }
        }

        /// <summary>
        /// CheckedChanged fires for both the button being cleared and the one being checked, so
        /// both caches are dropped. Choosing GET also turns parameter-based credentials back on.
        /// </summary>
        private void radioButtonGet_CheckedChanged(object sender, System.EventArgs e) {
            this.Capabilities = null; this.Datei = null;
            if(this.radioButtonGet.Checked) this.checkBoxAuthent.Checked = true;
        }

        private void radioButtonPOST_CheckedChanged(object sender, System.EventArgs e) {
            this.Capabilities = null; this.Datei = null;
        }

        private void radioButtonSOAP_CheckedChanged(object sender, System.EventArgs e) {
            this.Capabilities = null; this.Datei = null;
        }

        /// <summary>
        /// Any URL edit drops both cached requests, so the next access uses the new address.
        /// </summary>
        private void textBoxURL_TextChanged(object sender, System.EventArgs e) {
            this.Capabilities = null; this.Datei = null;
        }

        /// <summary>
        /// Regenerates the parameter text from the new count, which overwrites manual edits in that
        /// box.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e) {
            this.Datei = null;
            this.textBoxParameter.Text = this.GetParameter("GetFeature", "");
        }

        /// <summary>
        /// A different model version only invalidates the feature request.
        /// </summary>
        private void comboBoxVersion_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.Datei = null;
        }

        /// <summary>
        /// Several of these assignments raise the change handlers, which already drop caches. The
        /// explicit null assignments at the end also clear the type list, so the next access
        /// refetches the capabilities.
        /// </summary>
        private void buttonReset_Click(object sender, System.EventArgs e) {
            this.textBoxURL.Text = "";
            this.textBoxParameter.Text = this.GetParameter("GetFeature", "");
            this.textBoxUser.Text = "";
            this.textBoxPassword.Text = "";
            this.numericUpDown1.Value = 0;
            this.radioButtonGet.Checked = true;
            this.checkBoxAuthent.Checked = false;
            if (this.comboBoxVersion.Items.Count > 0) {
                this.comboBoxVersion.SelectedIndex = 
                    this.selectedVersion != -1 ? this.selectedVersion : this.comboBoxVersion.Items.Count - 1;
            }
            this.Capabilities = null;
            this.OaListe = null;
            this.Datei = null;
        }

        /// <summary>
        /// Shows the type list, then downloads the features for the chosen types and opens the
        /// resulting XML file.
        /// </summary>
        private void buttonGetData_Click(object sender, System.EventArgs e) {
            try {
                this.OaListe.ZeigeAn();
                string pfadn = this.Datei.GibPfadname();
                if (System.IO.File.Exists(pfadn))
                    this.werkzeug.ZeigeDateiAn(pfadn, "URL");
                else Fehlermeldung.Information("Die Datei konnte nicht ermittelt werden.");
            }
            finally { }
        }

        /// <summary>
        /// While a download is running, the button acts as "Abbrechen" and requests cancellation;
        /// otherwise it closes the dialog through BrichAb.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e) {
            if (this.backgroundWorker1.IsBusy) {
                this.backgroundWorker1.CancelAsync();
            } else {
                BrichAb(sender, e);
            }
        }

        /// <summary>
        /// Runs on a worker thread, so control changes go through Invoke. Invoke blocks until the
        /// UI thread, which is looping in DoEvents inside Datei, executes the delegate. The request
        /// call afterwards runs off the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            this.Invoke((MethodInvoker)delegate {
            ZeigeWarteCursor(this, true); 
            this.buttonCapabilities.Enabled = false;
            this.buttonGetData.Enabled = false;
            this.buttonReset.Enabled = false;
            this.buttonLesen.Enabled = false;
            this.buttonShowCaps.Enabled = false;
            this.buttonClose.Text = "Abbrechen";
            this.navigatorFormTip.SetToolTip(this.buttonClose, "Download abbrechen");
            if (werkzeug != null) {
                werkzeug.Fortschritt.Minimum = 0;
                werkzeug.Fortschritt.Maximum = 100;
                werkzeug.Fortschritt.Value = 0;
            }
            });
            this.meldung = this.eingabe.GibFehlermeldung();
        }

        /// <summary>
        /// Runs after the worker ends. It prefixes the message for errors and cancellation, then
        /// resets the progress bar, buttons, close caption and cursor that DoWork changed.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            if (e.Error != null) { 
                this.meldung = "Fehler beim Laden der Daten. " + this.meldung;
            }
            if (e.Cancelled) {
                this.cancelled = false;
                this.meldung = "Abbruch der Aktion. " + this.meldung;
            }
            if (this.werkzeug != null) {
                this.werkzeug.Fortschritt.Value = 0;
            }
            this.buttonCapabilities.Enabled = true;
            this.buttonGetData.Enabled = true;
            this.buttonReset.Enabled = true;
            this.buttonLesen.Enabled = true;
            this.buttonShowCaps.Enabled = true;
            this.buttonClose.Text = "Schließen";
            this.navigatorFormTip.SetToolTip(this.buttonClose, "Dialog schließen, keine weiteren Aktionen");
            ZeigeWarteCursor(this, false); 
        }

        /// <summary>
        /// Increments the progress bar when its Value exceeds Maximum; otherwise Value is set to 1.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            if (werkzeug != null) {
                if( werkzeug.Fortschritt.Maximum < werkzeug.Fortschritt.Value ) werkzeug.Fortschritt.Increment(1);
                else werkzeug.Fortschritt.Value = 1;
            }
        }

        /// <summary>
        /// Lays out the group boxes relative to the window size. Example at the minimum size
        /// 460x595: inner width 425, user and password boxes 209 wide each, with the password box
        /// at x 221. The parameter box is 121 high, the actions box is at y 319 and the hints box
        /// at y 400.
        /// </summary>
        private void WFSAnbindung_Resize(object sender, System.EventArgs e) {
            this.groupBox1.Size = new System.Drawing.Size(this.Size.Width - 35,44);
            this.groupBox2.Size = new System.Drawing.Size(this.Size.Width - 35, this.Size.Height - 474);
            this.groupBox5.Location = new System.Drawing.Point(9 + (this.Size.Width-35) / 2, 55);
            this.groupBox5.Size = new System.Drawing.Size(-3 + (this.Size.Width - 35) / 2, 44);
            this.groupBox4.Size = new System.Drawing.Size(-3 + (this.Size.Width - 35) / 2, 44);
            this.groupBox9.Location = new System.Drawing.Point(9, this.Size.Height - 276);
            this.groupBox10.Location = new System.Drawing.Point(9, this.Size.Height - 195);
            this.groupBox10.Size = new System.Drawing.Size(this.Size.Width - 35, 150);
        }

        /// <summary>
        /// Indices 0 and 1 (1.0.0, 1.1.0) use TYPENAME and MAXFEATURES, while 2.0.0 uses TYPENAMES
        /// and COUNT. The parameter text is then rebuilt with the new names.
        /// </summary>
        private void comboBoxVsn_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.comboBoxVsn.SelectedIndex < 2) {
                this.typename = "TYPENAME";
                this.featcount = "MAXFEATURES";
            } else {
                this.typename = "TYPENAMES";
                this.featcount = "COUNT";
            }
            this.textBoxParameter.Text = this.GetParameter("GetFeature", "");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxURL = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxParameter = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.buttonCapabilities = new System.Windows.Forms.Button();
            this.buttonLesen = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButtonSOAP = new System.Windows.Forms.RadioButton();
            this.radioButtonPOST = new System.Windows.Forms.RadioButton();
            this.radioButtonGet = new System.Windows.Forms.RadioButton();
            this.buttonShowCaps = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.comboBoxVersion = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.labelVsn = new System.Windows.Forms.Label();
            this.labelService = new System.Windows.Forms.Label();
            this.comboBoxVsn = new System.Windows.Forms.ComboBox();
            this.comboBoxService = new System.Windows.Forms.ComboBox();
            this.checkBoxAuthent = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonGetData = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.textBoxHint = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxURL);
            this.groupBox1.Location = new System.Drawing.Point(9, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 44);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "URL des Dienstes (http://-Protokoll benutzen)";
            // 
            // textBoxURL
            // 
            this.textBoxURL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxURL.Location = new System.Drawing.Point(3, 17);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new System.Drawing.Size(422, 21);
            this.textBoxURL.TabIndex = 0;
            this.navigatorFormTip.SetToolTip(this.textBoxURL, "Adresse des Dienstes, zur Zeit wird das https://-Protokoll nicht unterstützt");
            this.textBoxURL.TextChanged += new System.EventHandler(this.textBoxURL_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxParameter);
            this.groupBox2.Location = new System.Drawing.Point(9, 197);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(428, 120);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parameter für die Anfrage";
            // 
            // textBoxParameter
            // 
            this.textBoxParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxParameter.Location = new System.Drawing.Point(3, 17);
            this.textBoxParameter.Multiline = true;
            this.textBoxParameter.Name = "textBoxParameter";
            this.textBoxParameter.Size = new System.Drawing.Size(422, 100);
            this.textBoxParameter.TabIndex = 0;
            this.navigatorFormTip.SetToolTip(this.textBoxParameter, "Parameter für Anfrage an den Dienst");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDown1);
            this.groupBox3.Location = new System.Drawing.Point(12, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(149, 44);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Max. Objektzahl";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDown1.Location = new System.Drawing.Point(3, 17);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(143, 21);
            this.numericUpDown1.TabIndex = 0;
            this.navigatorFormTip.SetToolTip(this.numericUpDown1, "Maximale Anzahl von Objekten, unbeschränkt wenn < 1");
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // buttonCapabilities
            // 
            this.buttonCapabilities.Location = new System.Drawing.Point(4, 19);
            this.buttonCapabilities.Name = "buttonCapabilities";
            this.buttonCapabilities.Size = new System.Drawing.Size(137, 21);
            this.buttonCapabilities.TabIndex = 3;
            this.buttonCapabilities.Text = "Eigenschaften...";
            this.navigatorFormTip.SetToolTip(this.buttonCapabilities, "Führt GetCapabilities-Request aus");
            this.buttonCapabilities.UseVisualStyleBackColor = true;
            this.buttonCapabilities.Click += new System.EventHandler(this.buttonCapabilities_Click);
            // 
            // buttonLesen
            // 
            this.buttonLesen.Location = new System.Drawing.Point(145, 19);
            this.buttonLesen.Name = "buttonLesen";
            this.buttonLesen.Size = new System.Drawing.Size(137, 21);
            this.buttonLesen.TabIndex = 4;
            this.buttonLesen.Text = "Daten lesen...";
            this.navigatorFormTip.SetToolTip(this.buttonLesen, "Sendet Anfrage ab, lädt Daten, beendet Dialog");
            this.buttonLesen.UseVisualStyleBackColor = true;
            this.buttonLesen.Click += new System.EventHandler(this.buttonLesen_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxUser);
            this.groupBox4.Location = new System.Drawing.Point(9, 55);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(201, 44);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Benutzername";
            // 
            // textBoxUser
            // 
            this.textBoxUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUser.Location = new System.Drawing.Point(3, 17);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(195, 21);
            this.textBoxUser.TabIndex = 0;
            this.navigatorFormTip.SetToolTip(this.textBoxUser, "Benutzername (abhängig vom Dienst)");
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBoxPassword);
            this.groupBox5.Location = new System.Drawing.Point(219, 55);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(216, 44);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Passwort";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPassword.Location = new System.Drawing.Point(3, 17);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(210, 21);
            this.textBoxPassword.TabIndex = 0;
            this.navigatorFormTip.SetToolTip(this.textBoxPassword, "Passwort (abhängig vom Dienst)");
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButtonSOAP);
            this.groupBox6.Controls.Add(this.radioButtonPOST);
            this.groupBox6.Controls.Add(this.radioButtonGet);
            this.groupBox6.Location = new System.Drawing.Point(171, 100);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(108, 91);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Protokoll";
            // 
            // radioButtonSOAP
            // 
            this.radioButtonSOAP.AutoSize = true;
            this.radioButtonSOAP.Enabled = false;
            this.radioButtonSOAP.Location = new System.Drawing.Point(6, 64);
            this.radioButtonSOAP.Name = "radioButtonSOAP";
            this.radioButtonSOAP.Size = new System.Drawing.Size(57, 17);
            this.radioButtonSOAP.TabIndex = 2;
            this.radioButtonSOAP.Text = "SOAP";
            this.navigatorFormTip.SetToolTip(this.radioButtonSOAP, "Anfrage per SOAP (Simple Open Access Protocol) senden");
            this.radioButtonSOAP.UseVisualStyleBackColor = true;
            this.radioButtonSOAP.CheckedChanged += new System.EventHandler(this.radioButtonSOAP_CheckedChanged);
            // 
            // radioButtonPOST
            // 
            this.radioButtonPOST.AutoSize = true;
            this.radioButtonPOST.Enabled = false;
            this.radioButtonPOST.Location = new System.Drawing.Point(6, 38);
            this.radioButtonPOST.Name = "radioButtonPOST";
            this.radioButtonPOST.Size = new System.Drawing.Size(56, 17);
            this.radioButtonPOST.TabIndex = 1;
            this.radioButtonPOST.Text = "POST";
            this.navigatorFormTip.SetToolTip(this.radioButtonPOST, "Anfrage per HTTP POST senden");
            this.radioButtonPOST.UseVisualStyleBackColor = true;
            this.radioButtonPOST.CheckedChanged += new System.EventHandler(this.radioButtonPOST_CheckedChanged);
            // 
            // radioButtonGet
            // 
            this.radioButtonGet.AutoSize = true;
            this.radioButtonGet.Checked = true;
            this.radioButtonGet.Location = new System.Drawing.Point(6, 15);
            this.radioButtonGet.Name = "radioButtonGet";
            this.radioButtonGet.Size = new System.Drawing.Size(48, 17);
            this.radioButtonGet.TabIndex = 0;
            this.radioButtonGet.TabStop = true;
            this.radioButtonGet.Text = "GET";
            this.navigatorFormTip.SetToolTip(this.radioButtonGet, "Anfrage per HTTP GET senden");
            this.radioButtonGet.UseVisualStyleBackColor = true;
            this.radioButtonGet.CheckedChanged += new System.EventHandler(this.radioButtonGet_CheckedChanged);
            // 
            // buttonShowCaps
            // 
            this.buttonShowCaps.Location = new System.Drawing.Point(4, 45);
            this.buttonShowCaps.Name = "buttonShowCaps";
            this.buttonShowCaps.Size = new System.Drawing.Size(137, 21);
            this.buttonShowCaps.TabIndex = 8;
            this.buttonShowCaps.Text = "Zeigen...";
            this.navigatorFormTip.SetToolTip(this.buttonShowCaps, "Eigenschaften anzeigen");
            this.buttonShowCaps.UseVisualStyleBackColor = true;
            this.buttonShowCaps.Click += new System.EventHandler(this.buttonShowCaps_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.comboBoxVersion);
            this.groupBox7.Location = new System.Drawing.Point(9, 147);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(149, 44);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Modell-Version";
            // 
            // comboBoxVersion
            // 
            this.comboBoxVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersion.FormattingEnabled = true;
            this.comboBoxVersion.Location = new System.Drawing.Point(3, 17);
            this.comboBoxVersion.Name = "comboBoxVersion";
            this.comboBoxVersion.Size = new System.Drawing.Size(143, 21);
            this.comboBoxVersion.TabIndex = 0;
            this.navigatorFormTip.SetToolTip(this.comboBoxVersion, "Fachdatenmodell-Version in der die Daten zu interpretieren sind");
            this.comboBoxVersion.SelectedIndexChanged += new System.EventHandler(this.comboBoxVersion_SelectedIndexChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.labelVsn);
            this.groupBox8.Controls.Add(this.labelService);
            this.groupBox8.Controls.Add(this.comboBoxVsn);
            this.groupBox8.Controls.Add(this.comboBoxService);
            this.groupBox8.Controls.Add(this.checkBoxAuthent);
            this.groupBox8.Location = new System.Drawing.Point(289, 100);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(145, 91);
            this.groupBox8.TabIndex = 10;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Parameter";
            // 
            // labelVsn
            // 
            this.labelVsn.AutoSize = true;
            this.labelVsn.Location = new System.Drawing.Point(91, 67);
            this.labelVsn.Name = "labelVsn";
            this.labelVsn.Size = new System.Drawing.Size(49, 13);
            this.labelVsn.TabIndex = 4;
            this.labelVsn.Text = "Version";
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(92, 41);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(50, 13);
            this.labelService.TabIndex = 3;
            this.labelService.Text = "Service";
            // 
            // comboBoxVsn
            // 
            this.comboBoxVsn.FormattingEnabled = true;
            this.comboBoxVsn.Items.AddRange(new object[] {
            "1.0.0",
            "1.1.0",
            "2.0.0"});
            this.comboBoxVsn.Location = new System.Drawing.Point(4, 64);
            this.comboBoxVsn.Name = "comboBoxVsn";
            this.comboBoxVsn.Size = new System.Drawing.Size(82, 21);
            this.comboBoxVsn.TabIndex = 2;
            this.comboBoxVsn.SelectedIndexChanged += new System.EventHandler(this.comboBoxVsn_SelectedIndexChanged);
            // 
            // comboBoxService
            // 
            this.comboBoxService.FormattingEnabled = true;
            this.comboBoxService.Items.AddRange(new object[] {
            "WFS"});
            this.comboBoxService.Location = new System.Drawing.Point(4, 36);
            this.comboBoxService.Name = "comboBoxService";
            this.comboBoxService.Size = new System.Drawing.Size(82, 21);
            this.comboBoxService.TabIndex = 1;
            // 
            // checkBoxAuthent
            // 
            this.checkBoxAuthent.AutoSize = true;
            this.checkBoxAuthent.Checked = true;
            this.checkBoxAuthent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAuthent.Location = new System.Drawing.Point(9, 16);
            this.checkBoxAuthent.Name = "checkBoxAuthent";
            this.checkBoxAuthent.Size = new System.Drawing.Size(77, 17);
            this.checkBoxAuthent.TabIndex = 0;
            this.checkBoxAuthent.Text = "Benutzer";
            this.navigatorFormTip.SetToolTip(this.checkBoxAuthent, "Kodiert Benutzernamen und Passwort als Parameter wenn markiert, sonst als Http-He" +
        "ader");
            this.checkBoxAuthent.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.buttonClose);
            this.groupBox9.Controls.Add(this.buttonReset);
            this.groupBox9.Controls.Add(this.buttonGetData);
            this.groupBox9.Controls.Add(this.buttonCapabilities);
            this.groupBox9.Controls.Add(this.buttonShowCaps);
            this.groupBox9.Controls.Add(this.buttonLesen);
            this.groupBox9.Location = new System.Drawing.Point(9, 318);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(428, 79);
            this.groupBox9.TabIndex = 11;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Aktionen";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(286, 45);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(137, 21);
            this.buttonClose.TabIndex = 11;
            this.buttonClose.Text = "Schließen";
            this.navigatorFormTip.SetToolTip(this.buttonClose, "Dialog schließen, keine weiteren Aktionen");
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(286, 19);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(137, 21);
            this.buttonReset.TabIndex = 10;
            this.buttonReset.Text = "Reset";
            this.navigatorFormTip.SetToolTip(this.buttonReset, "Dialogfelder zurücksetzen");
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonGetData
            // 
            this.buttonGetData.Location = new System.Drawing.Point(145, 45);
            this.buttonGetData.Name = "buttonGetData";
            this.buttonGetData.Size = new System.Drawing.Size(137, 21);
            this.buttonGetData.TabIndex = 9;
            this.buttonGetData.Text = "Daten zeigen...";
            this.navigatorFormTip.SetToolTip(this.buttonGetData, "Lädt und zeigt die Daten im XML-Format an");
            this.buttonGetData.UseVisualStyleBackColor = true;
            this.buttonGetData.Click += new System.EventHandler(this.buttonGetData_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.textBoxHint);
            this.groupBox10.Location = new System.Drawing.Point(9, 400);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(428, 150);
            this.groupBox10.TabIndex = 12;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Hinweise";
            // 
            // textBoxHint
            // 
            this.textBoxHint.BackColor = System.Drawing.Color.PeachPuff;
            this.textBoxHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHint.Location = new System.Drawing.Point(3, 17);
            this.textBoxHint.Multiline = true;
            this.textBoxHint.Name = "textBoxHint";
            this.textBoxHint.ReadOnly = true;
            this.textBoxHint.Size = new System.Drawing.Size(422, 130);
            this.textBoxHint.TabIndex = 0;
            // 
            // WFSAnbindung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 556);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximumSize = new System.Drawing.Size(3840, 2160);
            this.MinimumSize = new System.Drawing.Size(460, 595);
            this.Name = "WFSAnbindung";
            this.Text = "OKSTRA-WFS Anbindung";
            this.Resize += new System.EventHandler(this.WFSAnbindung_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);

        }
#endregion

    }
}
