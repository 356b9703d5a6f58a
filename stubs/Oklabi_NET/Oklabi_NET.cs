/*
 * Stand-in für die Bibliothek Oklabi_NET, die hier nicht zu haben ist.
 * Enthält nur die Teile, die das OKSTRA-Werkzeug und das Plugin aufrufen.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Oklabi_NET
{
    public enum eMeldTyp { fehler }

    /// <summary>
    /// Aufzählungen, zu deren Werten die Umgebung Texte kennt
    /// </summary>
    public enum eAufzaehlungen { eKoordRefSys }

    /// <summary>
    /// Koordinatenreferenz- und Höhensysteme mit ihrem EPSG-Code, 0: keines
    /// </summary>
    public enum eKoordRefSys
    {
        keines = 0,
        ETRS89_UTM32 = 25832,
        ETRS89_UTM33 = 25833,
        DHDN_GK3 = 31467,
        DHHN2016 = 7837
    }

    public class Fortschrittswaechter
    {
    }

    public class Abbruchsignal
    {
    }

    //.............................................................................
    /// <summary>
    /// Umgebung der Bibliothek: Meldungen und Texte zu Aufzählungswerten
    /// </summary>
    public static class Umgebung
    {
        private static readonly Hashtable koordRefSysTexte = new Hashtable {
            { eKoordRefSys.keines, "nicht angegeben" },
            { eKoordRefSys.ETRS89_UTM32, "ETRS89 / UTM Zone 32N (EPSG:25832)" },
            { eKoordRefSys.ETRS89_UTM33, "ETRS89 / UTM Zone 33N (EPSG:25833)" },
            { eKoordRefSys.DHDN_GK3, "DHDN / Gauß-Krüger Zone 3 (EPSG:31467)" },
            { eKoordRefSys.DHHN2016, "DHHN2016 Normalhöhen (EPSG:7837)" }
        };

        /// <summary>
        /// Text zu einem Wert einer Aufzählung, "" für einen unbekannten Wert
        /// </summary>
        public static string GibTextZuWert(eAufzaehlungen aufzaehlung, int wert)
        {
            return (string)koordRefSysTexte[(eKoordRefSys)wert] ?? "";
        }

        /// <summary>
        /// Schreibt die Meldung mit ihrem Typ auf die Standardfehlerausgabe
        /// </summary>
        public static void Melde(int nummer, string text, eMeldTyp typ)
        {
            Console.Error.WriteLine(typ + " (" + nummer + "): " + text);
        }
    }

    //.............................................................................
    /// <summary>
    /// Version eines Fachdatenmodells, bekannt unter ihrem Namen
    /// </summary>
    public class Version
    {
        private static readonly string[] namen = { "OKSTRA-2.018", "OKSTRA-2.019", "OKSTRA-2.020", "OKSTRA-2.021" };
        private readonly string name;

        private Version(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Alle Modell-Versionen, die die Bibliothek kennt
        /// </summary>
        public static Version[] GibVersionen()
        {
            return Array.ConvertAll(namen, n => new Version(n));
        }

        public string GibName()
        {
            return name;
        }
    }

    //.............................................................................
    /// <summary>
    /// Eingabe per HTTP: sendet eine Anfrage und legt die Antwort in einer temporären Datei ab
    /// </summary>
    public class HttpEingabe
    {
        private string url = "";
        private string request = "";
        private string user = "";
        private string password = "";
        private bool post = false;
        private string payload = "";
        private string meldung = null;
        private string pfadname = "";

        private HttpEingabe()
        {
        }

        public static HttpEingabe Erzeuge()
        {
            return new HttpEingabe();
        }

        public void SetzeURL(string url) { this.url = url; }

        /// <summary>
        /// Anfragetext, der an die URL angehängt wird
        /// </summary>
        public void SetzeRequest(string request) { this.request = request; }

        public void SetzeUser(string user) { this.user = user; }

        public void SetzePassword(string password) { this.password = password; }

        public void SetzePostRequest(bool post) { this.post = post; }

        public void SetzePayload(string payload) { this.payload = payload; }

        /// <summary>
        /// Sendet die Anfrage (nur beim ersten Aufruf) und speichert die Antwort.
        /// </summary>
        /// <returns>"" bei Erfolg, sonst eine Meldung mit der URL der Anfrage</returns>
        public string GibFehlermeldung()
        {
            if (meldung != null)
                return meldung;
            string adresse = url + request;
            try
            {
                WebRequest anfrage = WebRequest.Create(adresse);
                if (user.Length > 0 || password.Length > 0)
                {
                    anfrage.Headers[HttpRequestHeader.Authorization] =
                        "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
                }
                if (post)
                {
                    byte[] daten = Encoding.UTF8.GetBytes(payload);
                    anfrage.Method = "POST";
                    anfrage.ContentType = "text/xml";
                    using (Stream s = anfrage.GetRequestStream())
                        s.Write(daten, 0, daten.Length);
                }
                using (WebResponse antwort = anfrage.GetResponse())
                using (Stream ein = antwort.GetResponseStream())
                {
                    string datei = Path.GetTempFileName();
                    using (FileStream aus = File.Create(datei))
                        ein.CopyTo(aus);
                    pfadname = datei;
                }
                meldung = "";
            }
            catch (Exception e)
            {
                meldung = adresse + ": " + e.Message;
            }
            return meldung;
        }

        /// <summary>
        /// Datei mit der Antwort; ein nicht existierender Pfad, wenn die Anfrage fehlschlug
        /// </summary>
        public string GibPfadname()
        {
            GibFehlermeldung();
            return pfadname;
        }

        /// <summary>
        /// Löscht die Datei mit der Antwort
        /// </summary>
        public void Vernichte()
        {
            if (File.Exists(pfadname))
                File.Delete(pfadname);
            pfadname = "";
        }
    }

    //.............................................................................
    /// <summary>
    /// Datenbestand aus einem GML-Dokument (z.B. der Antwort auf GetFeature)
    /// </summary>
    public class Datenbestand
    {
        private int anzahl = 0;
        private eKoordRefSys koordRefSys = eKoordRefSys.keines;
        private eKoordRefSys hoehensystem = eKoordRefSys.keines;

        private Datenbestand()
        {
        }

        /// <summary>
        /// Liest die Objekte (wfs:member oder gml:featureMember) und das Bezugssystem (srsName) des Dokuments
        /// </summary>
        public static Datenbestand Erzeuge(string pfadname)
        {
            XmlDocument gml = new XmlDocument();
            gml.Load(pfadname);
            Datenbestand bestand = new Datenbestand();
            bestand.anzahl = gml.SelectNodes("//*[local-name()='member' or local-name()='featureMember']" +
                                             "[not(*[local-name()='FeatureCollection'])]").Count;
            XmlNode srs = gml.SelectSingleNode("//@srsName");
            if (srs != null)
            {
                foreach (Match code in Regex.Matches(srs.Value, @"EPSG(?::+|/0/)(\d+)"))
                {
                    int epsg = int.Parse(code.Groups[1].Value);
                    if (epsg == (int)eKoordRefSys.DHHN2016)
                        bestand.hoehensystem = eKoordRefSys.DHHN2016;
                    else if (Enum.IsDefined(typeof(eKoordRefSys), epsg))
                        bestand.koordRefSys = (eKoordRefSys)epsg;
                }
            }
            return bestand;
        }

        public int GibAnzahl()
        {
            return anzahl;
        }

        public eKoordRefSys GibKoordRefSys()
        {
            return koordRefSys;
        }

        public eKoordRefSys GibHoehensystem()
        {
            return hoehensystem;
        }
    }
}
