/*
 * Tests reading data through the WFS dialog. GetFeature results are either shown in a text window
 * or loaded into the main window's Datenbestand, whose object count appears in its label. The
 * tests cover choosing object types, an empty choice and cancelling, login by HTTP Basic or by URL
 * parameters with a masked password, and the parameter text by WFS version, object limit and
 * reset.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static OKSTRAWerkzeug.Tests.Schritt;
using static OKSTRAWerkzeug.Tests.WFSAnbindungTests;

namespace OKSTRAWerkzeug.Tests
{
    public class WFSDatenTests
    {
        /// <summary>
        /// Checks every listed object type and confirms with OK.
        /// </summary>
        public static readonly Schritt AlleObjektarten = Objektarten("OK", liste => {
            for (int i = 0; i < liste.Items.Count; i++) liste.SetItemChecked(i, true);
        });

        public static string Bestand(OKSTRAWerkzeug werkzeug) {
            // The main window's only Label is the one holding the Bestand text.
            return werkzeug.Controls.OfType<Label>().First().Text;
        }

        [Fact]
        public void DatenZeigenZeigtDieAntwort() {
            using (ImDialog(
                MitDienst("buttonShowCaps"),
                Bei<Form>(f => f.Close()),
                Dialog(d => Klicke(d, "buttonGetData")),
                Objektarten("OK", liste => liste.SetItemChecked(0, true)),
                Bei<Form>(f => {
                    // With only the first type checked, the answer holds Netzknoten objects but no
                    // Strassenelement, so the request names only checked types.
                    Assert.Contains("<ms:Netzknoten gml:id=\"Netzknoten.1\">", f.Controls[0].Text);
                    Assert.DoesNotContain("Strassenelement", f.Controls[0].Text);
                    f.Close();
                }),
                Dialog(d => Klicke(d, "buttonClose")))) { }
        }

        [Fact]
        public void DatenLesenFülltDenBestand() {
            using (OKSTRAWerkzeug werkzeug = ImDialog(
                MitDienst("buttonLesen"),
                AlleObjektarten)) {
                // All types of the service together give five objects.
                Assert.Equal("Bestand mit 5 Objekten", Bestand(werkzeug));
            }
        }

        [Fact]
        public void OhneAuswahlAbbruchOderSchließenBleibtDerBestand() {
            using (OKSTRAWerkzeug werkzeug = ImDialog(
                MitDienst("buttonLesen"),
                Objektarten("OK", liste => { }),
                Meldung(text => Assert.Equal("Es wurde keine Auswahl von Objektarten vorgenommen.", text)),
                Dialog(d => Klicke(d, "buttonLesen")),
                Objektarten("Abbrechen", liste => liste.SetItemChecked(0, true)),
                Meldung(text => Assert.Equal("Abbruch, es wurden keine Daten gelesen.", text)),
                Dialog(d => Klicke(d, "buttonClose")))) {
                // Neither path set a Datenbestand, so the label keeps its initial empty text.
                Assert.Equal("", Bestand(werkzeug));
            }
        }

        [Fact]
        public void AnmeldungPerHttpBasicOderAlsParameter() {
            TextWriter stderr = Console.Error;
            StringWriter gemeldet = new StringWriter();
            // Everything written to the standard error output during the dialog is captured for
            // the final check.
            Console.SetError(gemeldet);
            try {
                using (ImDialog(
                    Dialog(d => {
                        // The protected path of the same service.
                        Feld<TextBox>(d, "textBoxURL").Text = Dienst.Replace("/wfs", "/geschuetzt/wfs");
                        Feld<CheckBox>(d, "checkBoxAuthent").Checked = false;
                        Feld<TextBox>(d, "textBoxUser").Text = "wfs";
                        Feld<TextBox>(d, "textBoxPassword").Text = "geheim";
                        // With checkBoxAuthent cleared, the protected service is expected to
                        // answer with data.
                        Klicke(d, "buttonGetData");
                    }),
                    Objektarten("OK", liste => liste.SetItemChecked(0, true)),
                    Bei<Form>(f => {
                        Assert.Contains("Netzknoten.1", f.Controls[0].Text);
                        f.Close();
                    }),
                    Dialog(d => {
                        Feld<CheckBox>(d, "checkBoxAuthent").Checked = true;
                        Feld<NumericUpDown>(d, "numericUpDown1").Value = 1;
                        // With the box checked, the credentials are sent as USER and PASSWORD
                        // query parameters, which the service rejects with 401. The message shows
                        // the password only as ****.
                        Klicke(d, "buttonGetData");
                    }),
                    Objektarten("OK", liste => { }),
                    Meldung(text => {
                        Assert.StartsWith("Beim Zugriff auf den Dienst per HTTP GET ist folgende Meldung aufgetreten:\n", text);
                        Assert.Contains("?USER=wfs&PASSWORD=****&SERVICE=WFS", text);
                        Assert.Contains("401", text);
                        Assert.DoesNotContain("geheim", text);
                    }),
                    Meldung(text => Assert.Equal("Die Datei konnte nicht ermittelt werden.", text)),
                    Dialog(d => Klicke(d, "buttonClose")))) { }
            } finally {
                // Restored in finally so a failing step doesn't leave later tests writing into the
                // StringWriter.
                Console.SetError(stderr);
            }
            // The masked form must also reach the standard error output.
            Assert.Contains("PASSWORD=****", gemeldet.ToString());
        }

        [Fact]
        public void ParameterNachWFSVersionUndObjektzahlUndReset() {
            using (OKSTRAWerkzeug werkzeug = ImDialog(
                Dialog(d => {
                    Feld<TextBox>(d, "textBoxURL").Text = Dienst;
                    Feld<ComboBox>(d, "comboBoxVsn").SelectedIndex = 1;
                    Feld<NumericUpDown>(d, "numericUpDown1").Value = 2;
                    // Index 1 selects WFS 1.1.0, which uses MAXFEATURES and TYPENAME, where 2.0.0
                    // uses COUNT and TYPENAMES.
                    Assert.Equal("SERVICE=WFS&VERSION=1.1.0&REQUEST=GetFeature&MAXFEATURES=2&TYPENAME=", Feld<TextBox>(d, "textBoxParameter").Text);
                    Klicke(d, "buttonLesen");
                }),
                AlleObjektarten)) {
                // MAXFEATURES=2 limits the read to two of the five objects.
                Assert.Equal("Bestand mit 2 Objekten", Bestand(werkzeug));
            }
            using (ImDialog(Dialog(d => {
                Feld<TextBox>(d, "textBoxURL").Text = Dienst;
                Feld<TextBox>(d, "textBoxUser").Text = "wfs";
                Feld<NumericUpDown>(d, "numericUpDown1").Value = 3;
                Feld<ComboBox>(d, "comboBoxVersion").SelectedIndex = 0;
                Assert.Equal("SERVICE=WFS&VERSION=2.0.0&REQUEST=GetFeature&COUNT=3&TYPENAMES=", Feld<TextBox>(d, "textBoxParameter").Text);
                // Reset is expected to clear URL, user and object limit, dropping COUNT from the
                // parameter text, and to select OKSTRA-2.020 again.
                Klicke(d, "buttonReset");
                Assert.Equal("", Feld<TextBox>(d, "textBoxURL").Text);
                Assert.Equal("", Feld<TextBox>(d, "textBoxUser").Text);
                Assert.Equal(0, Feld<NumericUpDown>(d, "numericUpDown1").Value);
                Assert.Equal("SERVICE=WFS&VERSION=2.0.0&REQUEST=GetFeature&TYPENAMES=", Feld<TextBox>(d, "textBoxParameter").Text);
                Assert.Equal("OKSTRA-2.020", Feld<ComboBox>(d, "comboBoxVersion").SelectedItem);
                Klicke(d, "buttonClose");
            }))) { }
        }
    }
}
