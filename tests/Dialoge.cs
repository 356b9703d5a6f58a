/*
 * Drives tests through modal windows. Beantworte starts a timer, then runs the blocking action,
 * whose dialogs keep the UI message loop running so the ticks still arrive. Each tick looks for a
 * visible window matching the first queued step; when one is found, the timer stops, the step is
 * dequeued, a fresh timer starts and the step runs. A failing step closes all modal windows so the
 * action returns, and the first error is rethrown afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OKSTRAWerkzeug.Tests
{
    /// <summary>
    /// Beantwortet die modalen Fenster, die eine Aktion öffnet, Schritt für Schritt über einen Timer
    /// </summary>
    public class Schritt
    {
        public Func<Form, bool> Passt;
        public Action<Form> Tue;

        /// <summary>
        /// Ein Fenster genau vom Typ T
        /// </summary>
        public static Schritt Bei<T>(Action<T> tue) where T : Form {
            // The type comparison is exact, so Bei<Form> matches only plain Form windows, not
            // Objektartliste or other subclasses.
            return new Schritt { Passt = f => f.GetType() == typeof(T), Tue = f => tue((T)f) };
        }

        /// <summary>
        /// Eine MessageBox (unter Mono): prüft ihren Text und schließt sie
        /// </summary>
        public static Schritt Meldung(Action<string> prüfe) {
            return new Schritt {
                Passt = f => f.GetType().Name == "MessageBoxForm",
                Tue = f => {
                    // The box is closed before prüfe runs, so a failed check does not leave it
                    // open.
                    string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.Close();
                    prüfe(text);
                }
            };
        }

        /// <summary>
        /// Die Objektartliste: wählt in ihr aus und drückt einen ihrer Knöpfe
        /// </summary>
        public static Schritt Objektarten(string knopf, Action<CheckedListBox> wähle) {
            return Bei<Objektartliste>(l => {
                wähle(l.Controls.OfType<CheckedListBox>().First());
                l.Controls.OfType<Button>().First(b => b.Text == knopf).PerformClick();
            });
        }

        /// <summary>
        /// Führt die Aktion aus und dabei die Schritte nacheinander, jeden, sobald sein Fenster offen ist.
        /// Mono feuert einen Timer nicht, solange sein Tick läuft: jeder Schritt startet daher einen neuen.
        /// </summary>
        public static void Beantworte(Action aktion, params Schritt[] schritte) {
            Queue<Schritt> offen = new Queue<Schritt>(schritte);
            List<Timer> timers = new List<Timer>();
            Exception fehler = null;
            // One 60-second deadline covers the whole call. After it, any tick throws with the
            // list of open windows, and the catch below unwinds the dialogs.
            DateTime ende = DateTime.Now.AddSeconds(60);
            Action starte = null;
            starte = () => {
                Timer timer = new Timer();
                timers.Add(timer);
                timer.Interval = 50;
                timer.Tick += (s, e) => {
                    try {
                        if (DateTime.Now > ende)
                            throw new TimeoutException("Kein passendes Fenster, offen: " +
                                string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text)));
                        if (offen.Count == 0) return;
                        // Only the head of the queue is tested, so steps run strictly in order.
                        // Visible skips windows that are not yet shown.
                        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && offen.Peek().Passt(f));
                        if (form == null) return;
                        timer.Stop();
                        Schritt schritt = offen.Dequeue();
                        // The next timer starts before Tue, because Tue may itself open a modal
                        // window and block until a later step closes it.
                        starte();
                        schritt.Tue(form);
                    } catch (Exception ex) {
                        fehler = fehler ?? ex;
                        offen.Clear();
                        // Closes the modal windows in reverse of their OpenForms order, so each
                        // nested ShowDialog returns in turn.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList()) f.Close();
                    }
                };
                timer.Start();
            };
            starte();
            aktion();
            // Timers that are still running, such as the last one started, are disposed only here.
            timers.ForEach(t => t.Dispose());
            if (fehler != null) throw new Exception("Schritt fehlgeschlagen", fehler);
            // Steps whose window never appeared fail here; for example, three steps with only two
            // windows give "1 Schritte nicht ausgeführt".
            Assert.True(offen.Count == 0, offen.Count + " Schritte nicht ausgeführt");
        }

        public static T Feld<T>(Control control, string name) where T : Control {
            // Searches nested controls too and takes the first match; an unknown name throws at
            // [0].
            return (T)control.Controls.Find(name, true)[0];
        }

        public static void Klicke(Control control, string name) {
            Feld<Button>(control, name).PerformClick();
        }

        public static void Menü(OKSTRAWerkzeug werkzeug, params string[] pfad) {
            ToolStripItemCollection einträge = werkzeug.MainMenuStrip.Items;
            ToolStripMenuItem eintrag = null;
            foreach (string text in pfad) {
                eintrag = einträge.OfType<ToolStripMenuItem>().First(m => m.Text == text);
                einträge = eintrag.DropDownItems;
            }
            // pfad needs at least one text, otherwise eintrag is still null here.
            eintrag.PerformClick();
        }
    }
}
