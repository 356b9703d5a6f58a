/*
 * Shows one message box describing the dataset and call inputs, then returns an empty list.
 * FuehreAus builds the text from the dataset's object count, the first argument and the Parameter
 * array. When Anzeige is set, it also adds the reference system texts. The class keeps four fields
 * behind plain get/set properties; FuehreAus only reads Anzeige and Parameter, while Sichtbarkeit
 * and Ergebnis are just stored. The other properties return fixed texts and flags.
 */
using System;
using OKSTRAWerkzeug;
using System.Collections;
using System.Windows.Forms;

using Oklabi_NET;

// -------------------------------------------------------------------------------------------------------
/// \en \~english Code-Templates for a Oklabi plugin.
/// \~\de Code-Vorlagen für ein Oklabi-Plugin.
/// \~
//.............................................................................
namespace OKSTRAPlugin
{
    public class HalloWelt : IPlugin
    {
        //.........................................................................
        bool anzeige;
        /// <summary>
        /// Null until Parameter is assigned; FuehreAus then leaves the parameter text empty.
        /// </summary>
        object[] parameter;
        /// <summary>
        /// Only reachable through Ergebnis; FuehreAus never reads or fills it.
        /// </summary>
        object[] ergebnis;
        bool sichtbarkeit = true;
        
        //.........................................................................
        public HalloWelt()
        {
            // With Anzeige false after construction, FuehreAus omits both reference system texts
            // until Anzeige is set to true.
            Sichtbarkeit = true;
            Anzeige = false;
        }


        //.........................................................................
        public ArrayList FuehreAus(Datenbestand bestand,
                                   string[] parms,
                                   Fortschrittswaechter progress,
                                   Abbruchsignal cancel)
        {
            // Nothing is ever added, so every call returns an empty list.
            ArrayList liste = new ArrayList();
            // Kept when bestand is null, so the message still has a data line.
            string daten = " leerer Bestand";
            string prm = "";
            if (Parameter != null)
            {
                // Each element's text is followed by a space and null elements become "null", so
                // {3, null} yields "3 null ".
                foreach (Object o in Parameter)
                   prm += (o != null? o.ToString() : "null") + " ";
            }

            if (bestand != null)
            {
                // Replaces the default text, so a non-null dataset is always described by its
                // object count.
                daten = "Bestand mit " + bestand.GibAnzahl() + " Objekten";
                
                // Koordinatenreferenzsystem und Höhensystem bleiben bei Null,
                // sofern ein Datenbestand komplett neu erstellt wird. Wird er als Parameter
                // übergeben, oder wird ein vorhandener modifiziert, so ist das anders
                if (Anzeige)
                { 
                    // The enum values are cast to int because GibTextZuWert looks texts up by
                    // enumeration and integer value.
                    eKoordRefSys krs = bestand.GibKoordRefSys();
                    daten += ", Koordinatenreferenzsystem: " + Umgebung.GibTextZuWert(eAufzaehlungen.eKoordRefSys, (int)krs);
                    // The same variable and the same eKoordRefSys lookup are reused for the height
                    // system.
                    krs = bestand.GibHoehensystem();
                    daten += ", Höhensystem: " + Umgebung.GibTextZuWert(eAufzaehlungen.eKoordRefSys, (int)krs);
                }
            }

            // Only parms[0] is shown; a null or empty parms array gives an empty argument instead
            // of an index error.
            string meldung = "Aufruf Hallo-Welt-Plugin"
                       + "\n\n  Daten:" + daten
                       + "\n  Argument: " + (((parms != null) && parms.Length > 0)? parms[0] : "")
                       + "\n  Parameter: " + prm
                      + "\n  Anzeige: " + (Anzeige? " ja": " nein");
            
            // The message uses an OK button and the asterisk icon, with "Plugin-Test" as caption.
            OKSTRAWerkzeug.OKSTRAWerkzeug.MessageBoxShow(meldung, "Plugin-Test", MessageBoxButtons.OK,
                                                                          MessageBoxIcon.Asterisk,
                                                                          DialogResult.No);
            // The list is returned unchanged, so callers always get zero results.
            return liste;
        }


        //.........................................................................
        /// <summary>
        /// Plugin-Anzeigetext in der Auswahl von Plugins
        /// </summary>
        public string Kategorie
        {
            get
            {
                // Fixed category text, the same on every call.
                return "Plugins";
            }
        }


        //.........................................................................
        /// <summary>
        /// Plugin-Anzeigetext in der Auswahl von Plugins
        /// </summary>
        public string Beschreibung
        {
            get
            {
                // Fixed description text.
                return "Einbindung Plugin";
            }
        }


        //.........................................................................
        /// <summary>
        /// Plugin-Anzeigetext in der Auswahl von Plugins
        /// </summary>
        public string Gruppe
        {
            get
            {
                // Same text as the message box caption used in FuehreAus.
                return "Plugin-Test";
            }
        }


        //.........................................................................
        /// <summary>
        /// Plugin-Anzeigetext in der Auswahl von Plugins, Rückgabe in Run-Methode
        /// </summary>
        public string[] Untergruppen
        {
            get
            {
                // A new two-element array is built on every read, so callers changing it do not
                // affect later reads.
                return new string[] { "juhu", "auweia" };
            }
        }


        //.........................................................................
        /// <summary>
        /// <c>false</c>, falls das Plugin nur für einen Zielbestand ausgeführt wird
        /// </summary>
        public bool Multibestand
        {
            get
            {
                // Always false, so the plugin declares single-dataset use.
                return false;
            }
        }


        //.........................................................................
        public bool Anzeige
        {
            get
            {
                return anzeige;
            }

            set
            {
                // Read by FuehreAus on each call, so a change applies to the next run.
                anzeige = value;
            }
        }


        //.........................................................................
        public bool Sichtbarkeit
        {
            get
            {
                return sichtbarkeit;
            }

            set
            {
                // Stored only; nothing in this class reads it.
                sichtbarkeit = value;
            }
        }


        //.........................................................................
        public object[] Parameter
        {
            get
            {
                return parameter;
            }

            set
            {
                // The array is kept as given, not copied; FuehreAus reads it at the time of the
                // call.
                parameter = value;
            }
        }


        //.........................................................................
        public object[] Ergebnis
        {
            get
            {
                return ergebnis;
            }

            set
            {
                // Stored only; FuehreAus returns its own list instead.
                ergebnis = value;
            }
        }

    }
}
