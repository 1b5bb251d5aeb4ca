using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Führt Testcode auf einem eigenen Oberflächen-Thread aus und beantwortet die Dialoge, die er
    /// öffnet: der Reihe nach mit den erwarteten Antworten, Meldungen sonst mit OK, jeden anderen
    /// Dialog mit Abbrechen. Was gezeigt wurde, steht in gezeigt.
    /// </summary>
    static class Oberflaeche
    {
        static Form wirt;
        static readonly List<Tuple<Func<Form, bool>, Action<Form>>> antworten = new List<Tuple<Func<Form, bool>, Action<Form>>>();
        public static readonly List<string> gezeigt = new List<string>();

        static readonly object sperre = new object();

        /// <summary>Startet den Oberflächen-Thread beim ersten Aufruf (nicht im statischen Konstruktor: der Thread braucht die Klasse schon).</summary>
        static void sicherstellen()
        {
            lock (sperre) if (wirt == null) starten();
        }

        static void starten()
        {
            var bereit = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                var form = new Form { ShowInTaskbar = false };
                IntPtr handle = form.Handle;
                wirt = form;
                var timer = new System.Windows.Forms.Timer { Interval = 30 };
                timer.Tick += (s, e) => beantworten();
                timer.Start();
                bereit.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            bereit.WaitOne();
        }

        /// <summary>Führt aktion auf dem Oberflächen-Thread aus und wartet auf ihr Ende.</summary>
        public static void Run(Action aktion)
        {
            sicherstellen();
            Exception fehler = null;
            wirt.Invoke((MethodInvoker)delegate { try { aktion(); } catch (Exception e) { fehler = e; } });
            if (fehler != null) throw new Exception(fehler.Message, fehler);
        }

        public static T Run<T>(Func<T> aktion)
        {
            T ergebnis = default(T);
            Run(() => { ergebnis = aktion(); });
            return ergebnis;
        }

        /// <summary>Der nächste Dialog vom Typ T wird mit aktion beantwortet.</summary>
        public static void Antworte<T>(Action<T> aktion) where T : Form
        {
            lock (antworten) antworten.Add(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, f => aktion((T)f)));
        }

        /// <summary>Die nächste Meldung, deren Text text enthält, wird mit ergebnis beantwortet.</summary>
        public static void AntworteMeldung(string text, DialogResult ergebnis)
        {
            lock (antworten) antworten.Add(Tuple.Create<Func<Form, bool>, Action<Form>>(f => ist_meldung(f) && meldungstext(f).Contains(text), f => f.DialogResult = ergebnis));
        }

        public static void Zuruecksetzen()
        {
            lock (antworten) antworten.Clear();
            lock (gezeigt) gezeigt.Clear();
        }

        public static List<string> Gezeigt() { lock (gezeigt) return gezeigt.ToList(); }

        static bool ist_meldung(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        static string meldungstext(Form f)
        {
            FieldInfo feld = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return (feld == null ? "" : Convert.ToString(feld.GetValue(f))) + " | " + f.Text;
        }

        static bool beschaeftigt;
        static readonly HashSet<Form> beantwortet = new HashSet<Form>();
        static readonly HashSet<Form> gesehen = new HashSet<Form>();

        /// <summary>
        /// Gibt die geschlossenen Dialoge frei, solange ihr Besitzer noch lebt: Monos Finalizer eines
        /// Dialogs legt sonst beim Prozessende das schon freigegebene Hauptfenster neu aus und bricht ab.
        /// </summary>
        public static void Freigeben()
        {
            Run(() =>
            {
                foreach (Form f in gesehen.Where(f => !f.Visible).ToList())
                {
                    f.Dispose();
                    gesehen.Remove(f);
                    beantwortet.Remove(f);
                }
            });
        }

        static void beantworten()
        {
            if (beschaeftigt) return;
            beschaeftigt = true;
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f != wirt) gesehen.Add(f);
                    if (f == wirt || !f.Visible || !f.Modal || !beantwortet.Add(f)) continue;
                    string name = ist_meldung(f) ? meldungstext(f) : f.GetType().Name + ": " + f.Text;
                    lock (gezeigt) gezeigt.Add(name);
                    Tuple<Func<Form, bool>, Action<Form>> antwort;
                    lock (antworten)
                    {
                        antwort = antworten.FirstOrDefault(a => a.Item1(f));
                        if (antwort != null) antworten.Remove(antwort);
                    }
                    // Die Antwort läuft erst nach diesem Tick, damit ein Dialog, den sie öffnet, wieder beantwortet wird.
                    if (antwort != null) wirt.BeginInvoke((MethodInvoker)delegate { antwort.Item2(f); });
                    else f.DialogResult = ist_meldung(f) ? DialogResult.OK : DialogResult.Cancel;
                }
            }
            finally { beschaeftigt = false; }
        }
    }
}
