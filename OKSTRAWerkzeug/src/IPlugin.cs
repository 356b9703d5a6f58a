using System.Collections;
using Oklabi_NET;

namespace OKSTRAWerkzeug
{
    /// <summary>
    /// Schnittstelle der Plugins, die das Werkzeug aus seinem Ordner Plugins lädt
    /// und in seinem Menü unter Kategorie, Gruppe und Untergruppen anbietet
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Führt das Plugin für einen Bestand aus; parms[0] ist die gewählte Untergruppe
        /// </summary>
        ArrayList FuehreAus(Datenbestand bestand, string[] parms, Fortschrittswaechter progress, Abbruchsignal cancel);

        string Kategorie { get; }

        string Beschreibung { get; }

        string Gruppe { get; }

        string[] Untergruppen { get; }

        bool Multibestand { get; }

        bool Anzeige { get; set; }

        bool Sichtbarkeit { get; set; }

        object[] Parameter { get; set; }

        object[] Ergebnis { get; set; }
    }
}
