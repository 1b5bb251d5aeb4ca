using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Communication_Library;
using Device;
using matrixvision;

namespace Prüfsystem
{
    /// <summary>
    /// Der Kern des MVK- und IDA-100-Prüfablaufs: die Prüfgeräte, die Toleranzen des Modultyps,
    /// die Ergebniszeilen und die Hilfen, die die einzelnen Prüfschritte rufen.
    /// </summary>
    internal partial class Pruefablauf_mvk
    {
        private frm_pruefsystem Hauptfenster;
        private ListView lst_gruppe, lst_pruefung;
        private steuer_multimeter steuer_multimeter;
        private steuer_io steuer_io;
        private steuer_netzteil steuer_netzteil;
        private cls_mvk cls_mvk;
        private ida100 ida100;
        private MatrixVisionCam MatrixVisionCam;
        private int modultyp;
        private bool praefix;
        private string[] toleranzen = new string[0];
        private bool modul_initialisiert;
        private string gruppe_text = "";
        internal int rote_zeilen;

        public Pruefablauf_mvk(frm_pruefsystem hauptfenster, ListView lst_gruppe, ListView lst_pruefung, steuer_multimeter steuer_multimeter, steuer_io steuer_io, steuer_netzteil steuer_netzteil, cls_mvk cls_Mvk, MatrixVisionCam MatrixVisionCam, int modul_typ, bool einheiten)
        {
            Hauptfenster = hauptfenster;
            this.lst_gruppe = lst_gruppe;
            this.lst_pruefung = lst_pruefung;
            this.steuer_multimeter = steuer_multimeter;
            this.steuer_io = steuer_io;
            this.steuer_netzteil = steuer_netzteil;
            cls_mvk = cls_Mvk;
            this.MatrixVisionCam = MatrixVisionCam;
            modultyp = modul_typ;
            praefix = einheiten;
            ida100 = hauptfenster.ida100;
        }

        /// <summary>Lädt die Toleranzen des Modultyps: toleranzen_&lt;Modulname&gt;.aim, eine Zeile je Index.</summary>
        internal void pruef_init()
        {
            string datei = Hauptfenster.config_dir + "toleranzen_" + Hauptfenster.get_modul_name(modultyp) + ".aim";
            try
            {
                // Die Schritte lesen die Zahlen in der Schreibweise des Rechners; die Dateien schreiben sie mit Punkt.
                toleranzen = File.ReadAllLines(datei).Select(zeile => zeile.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)).ToArray();
            }
            catch (Exception e)
            {
                toleranzen = new string[0];
                MessageBox.Show("Toleranzen konnten nicht geladen werden: " + datei + "\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            modul_initialisiert = false;
        }

        /// <summary>Bringt den Prüfstand in den sicheren Zustand: Netzteil und Modulversorgung aus, Ports zurück.</summary>
        internal void pruefung_reset()
        {
            steuer_netzteil.set_volt("0.000", "0.000", false);
            steuer_netzteil.set_output(false, false, false, false);
            steuer_io.set_modul_versorgung(false, false, false, false);
            steuer_io.strom_messung_sensor = false;
            steuer_io.strom_messung_aktor = false;
            steuer_io.strom_di_eingang = false;
            steuer_io.reset_Xports_DI();
            modul_initialisiert = false;
        }

        private void auf_form(ListView liste, MethodInvoker aktion)
        {
            if (liste.InvokeRequired) liste.Invoke(aktion); else aktion();
        }

        /// <summary>
        /// Fügt eine Ergebniszeile an. lst_ok_nio ("1" grün, "2" rot, "0" sonst) und
        /// lst_zusatz_titel (die Gruppe) bleiben indexgleich mit lst_pruefung. rote_zeilen zählt
        /// die roten Zeilen für die Gruppen.
        /// </summary>
        private void einzelpruefung_add(ListViewItem item)
        {
            if (item.BackColor == Color.Red) rote_zeilen++;
            auf_form(lst_pruefung, delegate
            {
                lst_pruefung.Items.Add(item);
                Hauptfenster.lst_ok_nio.Items.Add(item.BackColor == Color.YellowGreen ? "1" : item.BackColor == Color.Red ? "2" : "0");
                Hauptfenster.lst_zusatz_titel.Items.Add(gruppe_text);
                lst_pruefung.EnsureVisible(lst_pruefung.Items.Count - 1);
            });
        }

        private void einzelpruefung_remove(ListViewItem item)
        {
            auf_form(lst_pruefung, delegate
            {
                int index = lst_pruefung.Items.IndexOf(item);
                if (index < 0) return;
                lst_pruefung.Items.RemoveAt(index);
                Hauptfenster.lst_ok_nio.Items.RemoveAt(index);
                Hauptfenster.lst_zusatz_titel.Items.RemoveAt(index);
            });
        }

        private void pruefgruppe_add(ListViewItem item)
        {
            gruppe_text = item.Text;
            auf_form(lst_gruppe, delegate { lst_gruppe.Items.Add(item); });
        }

        private void pruefgruppe_remove(ListViewItem item)
        {
            auf_form(lst_gruppe, delegate { lst_gruppe.Items.Remove(item); });
        }

        /// <summary>Prüft, ob das Modul Laufzeitdaten liefert; bis hold_pruef es zurücksetzt, gilt es dann als initialisiert.</summary>
        private bool check_modul_init()
        {
            if (modul_initialisiert) return true;
            if (modultyp == 2 || modultyp == 3 || modultyp == 4)
                modul_initialisiert = ida100.aktualisiere_laufzeitdaten();
            else
                modul_initialisiert = cls_mvk.aktualisiere_laufzeitdaten();
            return modul_initialisiert;
        }

        /// <summary>
        /// Prüfung der 0V-Brücke des Schranks: bei geöffneter Brücke darf zwischen 0 V und PE keine
        /// Spannung anliegen (Multimeter Kanal 108).
        /// </summary>
        private bool check_null_volt()
        {
            set_null_volt(true);
            double spannung = Convert.ToDouble(steuer_multimeter.get_volt(108, "30V"));
            set_null_volt(false);
            return Math.Abs(spannung) < 1.0;
        }

        /// <summary>Holt die Laufzeitdaten und gibt den Wert am index als 16-stellige Bitfolge zurück.</summary>
        private Tuple<bool, string> Hole_laufzeit_daten(string caption, int index)
        {
            if (cls_mvk.aktualisiere_laufzeitdaten() != true)
            {
                ListViewItem item = new ListViewItem();
                item.Text = caption;
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("comm failed");
                item.BackColor = Color.Red;
                einzelpruefung_add(item);
                return new Tuple<bool, string>(false, "");
            }
            return new Tuple<bool, string>(true, cls_mvk.getLaufzeitWert_string(index, 16));
        }

        /// <summary>
        /// Die Wartezeit in ms für den Schritt caption aus wait_Laufzeit_aktual_&lt;mvk|mvkpush|mpnio&gt;.aim
        /// des Modultyps (die Datei, die frm_edit_aktualisierungszeiten schreibt).
        /// </summary>
        private int get_wait_laufzeitdaten(string caption)
        {
            string art = "mvk";
            if (modultyp == 5 || modultyp == 6 || modultyp == 10 || modultyp == 11 || modultyp == 15) art = "mvkpush";
            else if (modultyp == 7 || modultyp == 8 || modultyp == 12 || modultyp == 13) art = "mpnio";
            try
            {
                foreach (string zeile in File.ReadAllLines(Hauptfenster.config_dir + "wait_Laufzeit_aktual_" + art + ".aim"))
                {
                    string[] tmp = zeile.Split(';');
                    if (tmp[0].Contains(caption))
                        return Convert.ToInt32(tmp[1]);
                }
                throw new Exception("Keine Wartezeit für: " + caption);
            }
            catch (Exception e)
            {
                MessageBox.Show("Fehler in Funktion: get_wait_laufzeitdaten Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        /// <summary>Shunt in Ohm: 0 DI-Eingang, 1 Sensor, 2 Aktor (shunt.aim).</summary>
        private double get_shuntwert(int index)
        {
            return Hauptfenster.lies_zahl("shunt", index);
        }

        /// <summary>Lastwiderstand in Ohm (last.aim).</summary>
        private double get_lastwert(int index)
        {
            return Hauptfenster.lies_zahl("last", index);
        }
    }
}
