/*
 * Tests the WFS dialog against the service named by WFS_URL, or against a local default. ImDialog
 * creates and shows a main window, opens the dialog through its menu and answers it with the given
 * steps; callers dispose the returned window with using. The steps fill in fields and press
 * buttons by control name, then check the parameter text, the feature type list and the error
 * messages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static OKSTRAWerkzeug.Tests.Schritt;

namespace OKSTRAWerkzeug.Tests
{
    public class WFSAnbindungTests
    {
        /// <summary>
        /// The environment variable takes precedence over the built-in local address.
        /// </summary>
        public static readonly string Dienst = Environment.GetEnvironmentVariable("WFS_URL") ?? "http://127.0.0.1:8089/wfs";

        /// <summary>
        /// Startet das Werkzeug, öffnet über sein Menü den WFS-Dialog und führt darin die Schritte aus
        /// </summary>
        public static OKSTRAWerkzeug ImDialog(params Schritt[] schritte) {
            // Zugriffe auf Fenster aus einem anderen Thread sollen auffallen
            Control.CheckForIllegalCrossThreadCalls = true;
            OKSTRAWerkzeug werkzeug = new OKSTRAWerkzeug();
            werkzeug.Show();
            Beantworte(() => Menü(werkzeug, "Datei", "WFS-Anbindung..."), schritte);
            return werkzeug;
        }

        public static Schritt Dialog(Action<WFSAnbindung> tue) {
            return Bei<WFSAnbindung>(tue);
        }

        /// <summary>
        /// Im WFS-Dialog: URL des lokalen Dienstes eintragen und einen Knopf drücken
        /// </summary>
        public static Schritt MitDienst(string knopf) {
            return Dialog(d => {
                Feld<TextBox>(d, "textBoxURL").Text = Dienst;
                Klicke(d, knopf);
            });
        }

        [Fact]
        public void StartÖffnetWFSDialog() {
            using (ImDialog(Dialog(d => {
                // Default request for WFS 2.0.0, with TYPENAMES left empty until object types are
                // chosen.
                Assert.Equal("SERVICE=WFS&VERSION=2.0.0&REQUEST=GetFeature&TYPENAMES=", Feld<TextBox>(d, "textBoxParameter").Text);
                ComboBox versionen = Feld<ComboBox>(d, "comboBoxVersion");
                Assert.Equal(new[] { "OKSTRA-2.018", "OKSTRA-2.019", "OKSTRA-2.020", "OKSTRA-2.021" }, versionen.Items.Cast<string>());
                // Of the four library versions, the dialog is expected to preselect OKSTRA-2.020.
                Assert.Equal("OKSTRA-2.020", versionen.SelectedItem);
                Klicke(d, "buttonClose");
            }))) { }
        }

        [Fact]
        public void EigenschaftenListenDieFeatureTypes() {
            using (ImDialog(
                MitDienst("buttonCapabilities"),
                Objektarten("Abbrechen", liste =>
                    Assert.Equal(new[] { "ms:Netzknoten", "ms:Strassenelement" }, liste.Items.Cast<string>())),
                Dialog(d => Klicke(d, "buttonClose")))) { }
        }

        [Fact]
        public void ZeigenZeigtDieCapabilities() {
            // buttonShowCaps opens a plain Form whose first control holds the Capabilities text.
            // After it closes, buttonCapabilities still yields the two feature types.
            using (ImDialog(
                MitDienst("buttonShowCaps"),
                Bei<Form>(f => {
                    Assert.Contains("<Name>ms:Netzknoten</Name>", f.Controls[0].Text);
                    f.Close();
                }),
                Dialog(d => Klicke(d, "buttonCapabilities")),
                Objektarten("Abbrechen", liste => Assert.Equal(2, liste.Items.Count)),
                Dialog(d => Klicke(d, "buttonClose")))) { }
        }

        [Fact]
        public void DienstOhneAntwortMeldetFehler() {
            // Same host and path with port 9. The GET is expected to fail, giving two messages in
            // order and then an empty selection list.
            string ohneAntwort = new UriBuilder(Dienst) { Port = 9 }.ToString();
            using (ImDialog(
                Dialog(d => {
                    Feld<TextBox>(d, "textBoxURL").Text = ohneAntwort;
                    Klicke(d, "buttonCapabilities");
                }),
                Meldung(text => Assert.StartsWith("Beim Zugriff auf den Dienst per HTTP GET ist folgende Meldung aufgetreten:\n" + ohneAntwort + "?SERVICE=WFS", text)),
                Meldung(text => Assert.Equal("Die Capabilities konnten nicht ermittelt werden.", text)),
                Objektarten("Abbrechen", liste => Assert.Empty(liste.Items)),
                Dialog(d => Klicke(d, "buttonClose")))) { }
        }
    }
}
