/*
 * Runs a test sequence read from a semicolon-separated step file. lies_ablauf parses and validates
 * every line first, and only if the whole file is valid does Pruefablauf_starten drive the power
 * supply, multimeter and module step by step. Each step's actions run in order through fuehre_aus,
 * and the step's last reading is checked against its limits. Results go to two ListViews through
 * auf_form, while lst_ok_nio and lst_zusatz_titel get one entry per result row so all three stay
 * index-aligned. gruppe_text holds the current group name, which is used both to detect a group
 * change and as each row's title.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Communication_Library;
using Device;
using DLL_Pruefsystem_allg;
using matrixvision;

namespace Prüfsystem.Prueffunktionen
{
    /// <summary>
    /// Der Prüfablauf aus einer Ablaufdatei (config_dir + Ablaufname + ".aim"), für die Modultypen,
    /// die Pruefablauf_mvk nicht bedient. Eine Zeile je Prüfschritt:
    ///   gruppe;beschriftung;min;max;aktion[;aktion ...]
    /// Aktionen (Argumente mit ':' getrennt):
    ///   set_curr:k1:k2, set_volt:k1:k2   Netzteil Strombegrenzung / Spannung ("" lässt den Kanal)
    ///   set_output:in1:in2:out1:out2      Netzteilausgänge, je 0 oder 1
    ///   warte:ms                          Pause
    ///   get_volt:kanal:bereich            Messwert: Spannung am Multimeter
    ///   get_strom:kanal:bereich           Messwert: Strom am Multimeter
    ///   laufzeit:index                    Messwert: Laufzeitwert des Moduls
    /// Ein Schritt mit Messwert ist gut, wenn der Wert in [min, max] liegt (leere Grenze: offen);
    /// ein Schritt ohne Messwert ist gut ("ok").
    /// </summary>
    public class ablauf
    {
        /// <summary>
        /// Settings handed in by the caller; of these, the shown run reads config_dir,
        /// erweiterte_ansicht and hold_on_pruefung.
        /// </summary>
        public class stc_ablauf_infos
        {
            public int adapter_typ_OT;
            public string Artikelnummer, config_dir, pruefporg_version, serial, mac_soll_modul, xml_pruefgruppe_text;
            public allg allg;
            public FileHdl FileHdl;
            public bool murr_2, murr_3, erweiterte_ansicht, debug_modus, hold_on_pruefung;
        }

        /// <summary>
        /// One parsed file line. min and max stay text so that an empty limit can mean open and the
        /// list shows the limit exactly as written.
        /// </summary>
        private class schritt
        {
            public string gruppe, text, min, max;
            public string[] aktionen;
        }

        // Die Aktionen und die Zahl ihrer Argumente.
        private static readonly Dictionary<string, int> aktion_argumente = new Dictionary<string, int>
        {
            { "set_curr", 2 }, { "set_volt", 2 }, { "set_output", 4 }, { "warte", 1 },
            { "get_volt", 2 }, { "get_strom", 2 }, { "laufzeit", 1 }
        };

        /// <summary>
        /// Percentage of steps done, 0 to 100, reset to 0 at each start and updated after every
        /// executed step.
        /// </summary>
        public int progressbar;

        private readonly stc_ablauf_infos infos;
        private readonly string ablauf_name;
        private readonly cls_mvk cls_mvk;
        private readonly steuer_netzteil steuer_netzteil;
        private readonly steuer_multimeter steuer_multimeter;
        private readonly ListBox lst_ok_nio, lst_zusatz_titel;
        private ListView lst_gruppe, lst_pruefung;
        private frm_pruefsystem Hauptfenster;
        private bool einzelschritt, einheiten;
        /// <summary>
        /// volatile so that a set_abbruch call from another thread is seen by the step loop.
        /// </summary>
        private volatile bool abbruch;
        /// <summary>
        /// Text of the group row added last, written by pruefgruppe_add. It decides when a new
        /// group row starts and is stored as the title of every result row in lst_zusatz_titel.
        /// </summary>
        private string gruppe_text = "";

        public ablauf(stc_ablauf_infos infos, string ablauf_name, cls_mvk cls_Mvk, steuer_netzteil steuer_netzteil, steuer_matrix steuer_matrix, steuer_last steuer_last, steuer_multimeter steuer_multimeter, MatrixVisionCam MatrixVisionCam, ListBox lst_ok_nio, ListBox lst_zusatz_titel)
        {
            this.infos = infos;
            this.ablauf_name = ablauf_name;
            cls_mvk = cls_Mvk;
            this.steuer_netzteil = steuer_netzteil;
            this.steuer_multimeter = steuer_multimeter;
            this.lst_ok_nio = lst_ok_nio;
            this.lst_zusatz_titel = lst_zusatz_titel;
            // Single-step mode starts from the settings; hold_pruef can switch it off for the rest
            // of this instance.
            einzelschritt = infos.hold_on_pruefung;
        }

        /// <summary>
        /// Liest die Ablaufdatei und führt die Schritte der Reihe nach aus. false mit debug_ret, wenn
        /// die Datei nicht lesbar ist; sonst true und pruef_ok, ob alle Schritte gut waren.
        /// </summary>
        public bool Pruefablauf_starten(ListView lst_gruppe, ListView lst_pruefung, int modul_typ, bool einheiten, bool ignore_error, bool vorschau, ref string debug_ret, ref bool pruef_ok)
        {
            this.lst_gruppe = lst_gruppe;
            this.lst_pruefung = lst_pruefung;
            this.einheiten = einheiten;
            // Der Anhalten-Knopf des Hauptfensters (Bei bestimmter Prüfung anhalten) setzt dort hold_on.
            Hauptfenster = lst_gruppe.FindForm() as frm_pruefsystem;
            progressbar = 0;
            pruef_ok = false;

            // A null list means the file is missing, unreadable or has an invalid line; debug_ret
            // already holds the reason and no hardware has been switched.
            List<schritt> schritte = lies_ablauf(ref debug_ret);
            if (schritte == null) return false;

            // Preview lists every step with its limits and an empty result without running any
            // action; pruef_ok stays false.
            if (vorschau)
            {
                foreach (schritt s in schritte)
                {
                    if (s.gruppe != gruppe_text) pruefgruppe_add(gruppe_zeile(s.gruppe, "Vorschau", SystemColors.Window));
                    einzelpruefung_add(ergebnis_zeile(s, "", SystemColors.Window));
                }
                return true;
            }

            // From here pruef_ok stays true until a step fails or the run is aborted.
            pruef_ok = true;
            ListViewItem gruppe = null;
            bool gruppe_ok = true;
            for (int i = 0; i < schritte.Count; i++)
            {
                schritt s = schritte[i];
                // The flag is checked only between steps, so a running step, including a warte
                // pause, finishes first.
                if (abbruch)
                {
                    ListViewItem abgebrochen = new ListViewItem("Prüfung abgebrochen");
                    abgebrochen.SubItems.Add("");
                    abgebrochen.SubItems.Add("");
                    abgebrochen.SubItems.Add("");
                    abgebrochen.BackColor = Color.Red;
                    einzelpruefung_add(abgebrochen);
                    // An aborted run counts as failed, and the open group is closed as "Fehler"
                    // after the loop.
                    pruef_ok = gruppe_ok = false;
                    break;
                }
                // Only consecutive steps with the same group share a row: groups A, A, B, A give
                // three group rows. The finished group is closed before the new one is added,
                // because gruppe_abschliessen reads gruppe_text, which still names the old group
                // at that point.
                if (gruppe == null || s.gruppe != gruppe_text)
                {
                    if (gruppe != null) gruppe_abschliessen(gruppe, gruppe_ok);
                    gruppe = gruppe_zeile(s.gruppe, "Bearbeitung", Color.Yellow);
                    gruppe_ok = true;
                    pruefgruppe_add(gruppe);
                }

                bool ok = fuehre_aus(s, out string ist);
                einzelpruefung_add(ergebnis_zeile(s, ist, ok ? Color.YellowGreen : Color.Red));
                hold_pruef(s.text, ist);
                // Integer percentage: with 3 steps the values are 33, 66 and 100, and the last
                // step always gives exactly 100.
                progressbar = (i + 1) * 100 / schritte.Count;
                if (!ok)
                {
                    pruef_ok = gruppe_ok = false;
                    // With ignore_error the run goes on after a failed step, but pruef_ok and the
                    // current group stay failed.
                    if (!ignore_error) break;
                }
            }
            if (gruppe != null) gruppe_abschliessen(gruppe, gruppe_ok);

            // The power-down runs after every executed run, including failures and aborts. It does
            // not run after a preview or an unreadable file, because both return earlier.
            steuer_netzteil.set_volt("0.000", "0.000", false);
            steuer_netzteil.set_output(false, false, false, false);
            return true;
        }

        /// <summary>Der Ablauf hält nach dem laufenden Schritt an.</summary>
        public void set_abbruch()
        {
            abbruch = true;
        }

        /// <summary>
        /// Empty or blank lines are skipped. The first invalid line ends parsing, and debug_ret
        /// then holds its 1-based line number.
        /// </summary>
        private List<schritt> lies_ablauf(ref string debug_ret)
        {
            string datei = infos.config_dir + ablauf_name + ".aim";
            string[] zeilen;
            try
            {
                zeilen = File.ReadAllLines(datei);
            }
            catch (Exception e)
            {
                debug_ret = "Ablaufdatei " + datei + " nicht lesbar: " + e.Message;
                return null;
            }

            List<schritt> schritte = new List<schritt>();
            for (int i = 0; i < zeilen.Length; i++)
            {
                if (zeilen[i].Trim() == "") continue;
                string[] feld = zeilen[i].Split(';');
                // Fields 0 to 3 are group, text, min and max; every further field is one action.
                string fehler = feld.Length < 4 ? "zu wenige Felder" : "";
                for (int k = 4; k < feld.Length && fehler == ""; k++)
                {
                    string[] a = feld[k].Split(':');
                    // The action name is a[0], so an action needs exactly one more part than its
                    // argument count: "set_output:1:0:1:0" splits into 5 parts for 4 arguments.
                    // For every other action the first argument must be an integer, so the
                    // Convert.ToInt32 calls in fuehre_aus can rely on it.
                    if (!aktion_argumente.TryGetValue(a[0], out int anzahl) || a.Length != anzahl + 1)
                        fehler = "unbekannte Aktion " + feld[k];
                    else if (a[0] != "set_curr" && a[0] != "set_volt" && a[0] != "set_output" && !int.TryParse(a[1], out _))
                        fehler = "keine Zahl in " + feld[k];
                }
                // Limits accept a decimal comma or point and are read culture-independently, so
                // "4,5" and "4.5" both mean 4.5; an empty limit is allowed.
                for (int k = 2; k < 4 && fehler == ""; k++)
                    if (feld[k] != "" && !double.TryParse(feld[k].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _))
                        fehler = "keine Grenze: " + feld[k];
                if (fehler != "")
                {
                    debug_ret = datei + " Zeile " + (i + 1) + ": " + fehler;
                    return null;
                }
                // Skip(4) keeps all actions in file order. A line with only four fields gives a
                // step without actions, and such a step counts as good.
                schritte.Add(new schritt { gruppe = feld[0], text = feld[1], min = feld[2], max = feld[3], aktionen = feld.Skip(4).ToArray() });
            }
            return schritte;
        }

        /// <summary>Führt die Aktionen des Schritts aus; ist ist der letzte Messwert (oder "ok" ohne Messung).</summary>
        private bool fuehre_aus(schritt s, out string ist)
        {
            // Without a measuring action the step keeps "ok" and passes whatever its limits are.
            // Each get_volt, get_strom or laufzeit overwrites ist and the unit, so only the last
            // reading in a step is judged.
            ist = "ok";
            string einheit = "";
            bool gemessen = false;
            foreach (string aktion in s.aktionen)
            {
                string[] a = aktion.Split(':');
                switch (a[0])
                {
                    case "set_curr": steuer_netzteil.set_curr(a[1], a[2], false); break;
                    case "set_volt": steuer_netzteil.set_volt(a[1], a[2], false); break;
                    case "set_output": steuer_netzteil.set_output(a[1] == "1", a[2] == "1", a[3] == "1", a[4] == "1"); break;
                    case "warte": Thread.Sleep(Convert.ToInt32(a[1])); break;
                    case "get_volt": ist = steuer_multimeter.get_volt(Convert.ToInt32(a[1]), a[2]); einheit = "V"; gemessen = true; break;
                    case "get_strom": ist = steuer_multimeter.get_strom(Convert.ToInt32(a[1]), a[2], false); einheit = "A"; gemessen = true; break;
                    case "laufzeit":
                        // If the module data cannot be refreshed, the step fails at once with
                        // "comm failed" and its remaining actions are skipped.
                        if (!cls_mvk.aktualisiere_laufzeitdaten())
                        {
                            ist = "comm failed";
                            return false;
                        }
                        ist = cls_mvk.getLaufzeitWert(Convert.ToInt32(a[1])).ToString();
                        einheit = "";
                        gemessen = true;
                        break;
                }
            }
            if (!gemessen) return true;

            // The reading is parsed in the current culture, while limits are parsed
            // culture-independently. A reading that does not parse fails the step and keeps its
            // raw text without a unit.
            if (!double.TryParse(ist, NumberStyles.Any, CultureInfo.CurrentCulture, out double wert)) return false;
            // Example: with min "4,5" and max "5,5", a reading of 4.8 passes and 5.6 fails; with
            // max empty, any reading from 4.5 up passes.
            bool ok = (s.min == "" || wert >= grenze(s.min)) && (s.max == "" || wert <= grenze(s.max));
            // The unit is appended only after the comparison, so it never affects parsing;
            // laufzeit readings carry no unit.
            if (einheiten && einheit != "") ist = ist + " " + einheit;
            return ok;
        }

        /// <summary>
        /// Only called with limits that lies_ablauf has already accepted with the same comma
        /// replacement and culture.
        /// </summary>
        private static double grenze(string text)
        {
            return double.Parse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Im Einzelschrittmodus (hold_on_pruefung, oder hold_on des Hauptfensters über den
        /// Anhalten-Knopf) hält der Ablauf nach jedem Schritt an; Abbrechen schaltet ihn aus.
        /// </summary>
        private void hold_pruef(string beschreibung, string ist_wert)
        {
            // Either flag stops the run after each step, and the main window's hold_on is read
            // afresh every time, so it can be switched on during the run.
            if (einzelschritt || (Hauptfenster != null && Hauptfenster.hold_on))
            {
                DialogResult result = MessageBox.Show("Prüfung wird angehaltet. Zum Fortsetzen mit OK bestätigen \n\n" + beschreibung + "\n Aktueller Messwert: " + ist_wert, "Einzelschritt", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.Cancel)
                {
                    MessageBox.Show("Prüfung wird nun ohne Unterbrechung fortgesetzt", "Einzelschritt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Cancel clears both the local flag and the main window's hold_on, so the rest
                    // of the run continues without stops.
                    einzelschritt = false;
                    if (Hauptfenster != null) Hauptfenster.hold_on = false;
                }
            }
        }

        private ListViewItem gruppe_zeile(string text, string status, Color farbe)
        {
            ListViewItem item = new ListViewItem(text);
            item.SubItems.Add(status);
            item.BackColor = farbe;
            return item;
        }

        private ListViewItem ergebnis_zeile(schritt s, string ist, Color farbe)
        {
            // With erweiterte_ansicht the step text is followed by its actions in brackets, for
            // example "Spannung [set_volt:24:24; get_volt:1:20]".
            ListViewItem item = new ListViewItem(infos.erweiterte_ansicht ? s.text + " [" + string.Join("; ", s.aktionen) + "]" : s.text);
            item.SubItems.Add(s.min);
            item.SubItems.Add(s.max);
            item.SubItems.Add(ist);
            item.BackColor = farbe;
            return item;
        }

        private void gruppe_abschliessen(ListViewItem gruppe, bool ok)
        {
            // Removing and re-adding moves the finished group to the end of the group list, with
            // its status replaced by "abgeschlossen" or "Fehler" and a matching colour.
            pruefgruppe_remove(gruppe);
            gruppe.SubItems.Clear();
            gruppe.Text = gruppe_text;
            gruppe.SubItems.Add(ok ? "abgeschlossen" : "Fehler");
            gruppe.BackColor = ok ? Color.YellowGreen : Color.Red;
            pruefgruppe_add(gruppe);
        }

        private void auf_form(Control ziel, MethodInvoker aktion)
        {
            // Invoke blocks until the UI thread has run the action, so list updates keep step
            // order and gruppe_text is read before the loop changes it.
            if (ziel.InvokeRequired) ziel.Invoke(aktion); else aktion();
        }

        /// <summary>Fügt eine Ergebniszeile an; lst_ok_nio ("1" grün, "2" rot, "0" sonst) und lst_zusatz_titel bleiben indexgleich.</summary>
        private void einzelpruefung_add(ListViewItem item)
        {
            auf_form(lst_pruefung, delegate
            {
                lst_pruefung.Items.Add(item);
                // The code is derived from the row colour, so the colours used for rows and this
                // mapping must change together; the red abort row gives "2" and preview rows give
                // "0".
                lst_ok_nio.Items.Add(item.BackColor == Color.YellowGreen ? "1" : item.BackColor == Color.Red ? "2" : "0");
                lst_zusatz_titel.Items.Add(gruppe_text);
                lst_pruefung.EnsureVisible(lst_pruefung.Items.Count - 1);
            });
        }

        private void pruefgruppe_add(ListViewItem item)
        {
            // Set before the add, so gruppe_text also changes during a preview.
            gruppe_text = item.Text;
            auf_form(lst_gruppe, delegate { lst_gruppe.Items.Add(item); });
        }

        private void pruefgruppe_remove(ListViewItem item)
        {
            auf_form(lst_gruppe, delegate { lst_gruppe.Items.Remove(item); });
        }
    }
}
