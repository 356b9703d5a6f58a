/*
 * Checks that the plugin from the Plugins folder appears under Plugins > Plugin-Test with its two
 * subgroups. It also checks that the plugin reports the Datenbestand before and after a WFS read,
 * and that Parameter and Anzeige shape its message when it is called directly.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Oklabi_NET;
using OKSTRAPlugin;
using Xunit;
using static OKSTRAWerkzeug.Tests.Schritt;
using static OKSTRAWerkzeug.Tests.WFSAnbindungTests;

namespace OKSTRAWerkzeug.Tests
{
    public class PluginTests
    {
        [Fact]
        public void WerkzeugLädtUndStartetDasPlugin() {
            using (OKSTRAWerkzeug werkzeug = new OKSTRAWerkzeug()) {
                werkzeug.Show();
                ToolStripMenuItem gruppe = (ToolStripMenuItem)werkzeug.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                    .First(m => m.Text == "Plugins").DropDownItems[0];
                Assert.Equal("Plugin-Test", gruppe.Text);
                Assert.Equal(new[] { "juhu", "auweia" }, gruppe.DropDownItems.Cast<ToolStripItem>().Select(m => m.Text));
                // No read has happened yet, so the plugin receives a null bestand. FühreAus sets
                // Anzeige, hence "ja".
                Beantworte(() => Menü(werkzeug, "Plugins", "Plugin-Test", "juhu"), Meldung(text => {
                    Assert.Contains("Daten: leerer Bestand\n  Argument: juhu\n", text);
                    Assert.EndsWith("Anzeige:  ja", text);
                }));
                // Reading every object type of the service replaces the null bestand with one of
                // five objects.
                Beantworte(() => Menü(werkzeug, "Datei", "WFS-Anbindung..."),
                    MitDienst("buttonLesen"),
                    WFSDatenTests.AlleObjektarten);
                Beantworte(() => Menü(werkzeug, "Plugins", "Plugin-Test", "auweia"), Meldung(text => Assert.Contains(
                    "Daten:Bestand mit 5 Objekten, Koordinatenreferenzsystem: ETRS89 / UTM Zone 32N (EPSG:25832), " +
                    "Höhensystem: nicht angegeben\n  Argument: auweia\n", text)));
            }
        }

        [Fact]
        public void ParameterUndAnzeigeBestimmenDieMeldung() {
            string pfad = Path.GetTempFileName();
            // One wfs:member with srsName EPSG:25832, so Erzeuge counts one object and finds UTM
            // zone 32.
            File.WriteAllText(pfad, "<wfs:FeatureCollection xmlns:wfs=\"http://www.opengis.net/wfs/2.0\"><wfs:member>" +
                "<Netzknoten srsName=\"EPSG:25832\"/></wfs:member></wfs:FeatureCollection>");
            HalloWelt plugin = new HalloWelt();
            plugin.Parameter = new object[] { 3, null };
            // Anzeige is not set and parms is null, so the message ends with "nein" and shows an
            // empty argument.
            Beantworte(() => plugin.FuehreAus(Datenbestand.Erzeuge(pfad), null, null, null), Meldung(text => {
                Assert.Contains("Daten:Bestand mit 1 Objekten\n  Argument: \n  Parameter: 3 null \n", text);
                Assert.EndsWith("Anzeige:  nein", text);
            }));
            File.Delete(pfad);
        }
    }
}
