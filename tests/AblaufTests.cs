/*
 * Drives the main form through its sequence menu items and checks the lists, labels, counters and
 * bench state that a run leaves behind. Each test makes a fresh config folder with starte, acts on
 * the form inside Oberflaeche.Run and releases it with Umgebung.Beende in a finally block. A
 * dialog is answered by registering a handler with Oberflaeche.Antworte or AntworteMeldung before
 * the click that opens it. Oberflaeche.Gezeigt is read afterwards to see which messages appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Prüfsystem;
using Xunit;

namespace Tests
{
    /// <summary>Der Prüfablauf aus der Ablaufdatei (Prueffunktionen.ablauf) und seine Menüpunkte.</summary>
    public class AblaufTests
    {
        /// <summary>
        /// Base name of the sequence file that some tests overwrite. The path is built as dir +
        /// Ablauf + ".aim", so dir already ends with a separator.
        /// </summary>
        const string Ablauf = "ablauf_hft_mpnio";

        /// <summary>
        /// Creates a new config folder, writes the lines of the named bench file from
        /// Umgebung.Ordner into it and starts the form. dir is handed back so that tests can put
        /// more files into the same folder.
        /// </summary>
        static frm_pruefsystem starte(string pruefstand, out string dir)
        {
            dir = Umgebung.NeuerConfigOrdner();
            Umgebung.Pruefstand(dir, File.ReadAllLines(Path.Combine(Umgebung.Ordner, pruefstand)));
            return Umgebung.Starte(dir);
        }

        /// <summary>
        /// Clicks the start item on the UI thread. The tests assert on the results directly after
        /// this returns.
        /// </summary>
        static void starten(frm_pruefsystem f) { Oberflaeche.Run(() => f.startenToolStripMenuItem.PerformClick()); }

        /// <summary>
        /// Queues one answer for the next password dialog, so call it once for each protected click
        /// that is still to come.
        /// </summary>
        static void passwort() { Oberflaeche.Antworte<frm_passwort>(d => { d.txt_passwort.Text = "admin"; d.btn_ok.PerformClick(); }); }

        /// <summary>
        /// Returns the text of column i for every row, in row order. A row with fewer subitems
        /// makes the indexer throw.
        /// </summary>
        static string[] spalte(ListView liste, int i) { return liste.Items.Cast<ListViewItem>().Select(z => z.SubItems[i].Text).ToArray(); }

        [Fact]
        public void Gutes_Modul_zeigt_Pass_und_die_Vorschau_nur_die_Schritte()
        {
            frm_pruefsystem f = starte("pruefstand_ablauf_gut.aim", out string dir);
            try
            {
                // The first run passes, so gut becomes 1, the progress reaches 100 and all eight
                // steps are marked "1".
                starten(f);
                Oberflaeche.Run(() =>
                {
                    Assert.True(f.lbl_pass.Visible && !f.lbl_fail.Visible);
                    Assert.Equal(1, f.gut);
                    Assert.Equal(100, f.Plasma_ablauf.progressbar);
                    Assert.Equal(8, f.lst_pruefung.Items.Count);
                    Assert.All(f.lst_ok_nio.Items.Cast<string>(), z => Assert.Equal("1", z));
                    Assert.Equal("P4 - Software", f.lst_zusatz_titel.Items[7]);
                    Assert.Equal(new[] { "P0 - Hochlauf", "P1 - Versorgung", "P4 - Software" }, spalte(f.lst_gruppe, 0));
                    Assert.All(spalte(f.lst_gruppe, 1), z => Assert.Equal("abgeschlossen", z));
                    Assert.StartsWith("24", spalte(f.lst_pruefung, 3)[2]);
                    // Turns on preview for the second run, which must list the same eight steps
                    // with an empty value column and every mark "0".
                    f.vorschau = true;
                });
                // A marker value is written to the bench before the preview run, and it must still
                // be there afterwards. This shows that a preview sends nothing to the hardware.
                Device.Pruefstand.Setze("netzteil.volt1", "vorher");
                starten(f);
                Oberflaeche.Run(() =>
                {
                    Assert.Equal(8, f.lst_pruefung.Items.Count);
                    Assert.All(spalte(f.lst_pruefung, 3), z => Assert.Equal("", z));
                    Assert.All(f.lst_ok_nio.Items.Cast<string>(), z => Assert.Equal("0", z));
                });
                Assert.Equal("vorher", Device.Pruefstand.Zustand("netzteil.volt1"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Schlechtes_Modul_zeigt_Fail_und_haelt_nach_dem_Fehler()
        {
            frm_pruefsystem f = starte("pruefstand_ablauf_schlecht.aim", out string dir);
            try
            {
                // Marks read "1" four times and then "2": the fifth step fails, its row turns red,
                // its group shows "Fehler" and no later step is listed.
                starten(f);
                Oberflaeche.Run(() =>
                {
                    Assert.True(f.lbl_fail.Visible && !f.lbl_pass.Visible);
                    Assert.Equal(1, f.schlecht);
                    Assert.False(f.geprüft_ok);
                    Assert.Equal(new[] { "1", "1", "1", "1", "2" }, f.lst_ok_nio.Items.Cast<string>());
                    Assert.Equal(System.Drawing.Color.Red, f.lst_pruefung.Items[4].BackColor);
                    Assert.Equal(new[] { "abgeschlossen", "Fehler" }, spalte(f.lst_gruppe, 1));
                });
                // After the failure the bench reports netzteil.volt1 as 0.000.
                Assert.Equal("0.000", Device.Pruefstand.Zustand("netzteil.volt1"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Pruefung_abbrechen_haelt_nach_dem_laufenden_Schritt()
        {
            frm_pruefsystem f = starte("pruefstand_ablauf_gut.aim", out string dir);
            // Replaces the sequence with two steps: a 1500 ms wait and then a voltage reading. An
            // abort during the wait therefore leaves one of the two steps done.
            File.WriteAllLines(dir + Ablauf + ".aim", new[] { "G;Warten;;;warte:1500", "G;Spannung US;23;25;get_volt:112:100V" });
            try
            {
                Oberflaeche.Run(() =>
                {
                    // This WinForms timer ticks through the message loop, so it fires 300 ms into
                    // the wait only if messages are processed while the start click is still
                    // running.
                    Timer t = new Timer { Interval = 300 };
                    t.Tick += (s, e) => { t.Stop(); f.btn_exit.PerformClick(); };
                    t.Start();
                    f.startenToolStripMenuItem.PerformClick();
                    // Pressing exit during a run aborts the run but keeps the form open.
                    Assert.False(f.IsDisposed);
                    Assert.Equal("Prüfung abgebrochen", spalte(f.lst_pruefung, 0).Last());
                    Assert.Equal(2, f.lst_pruefung.Items.Count);
                    // One of the two steps finished: 1 / 2 = 50 percent.
                    Assert.Equal(50, f.Plasma_ablauf.progressbar);
                    Assert.True(f.lbl_fail.Visible);
                });
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Fehlende_oder_falsche_Ablaufdatei_meldet_Ablauf_Error_und_zaehlt_das_Teil_schlecht()
        {
            frm_pruefsystem f = starte("pruefstand_ablauf_gut.aim", out string dir);
            try
            {
                // The first run passes (gut 1). Each later start uses a sequence name that cannot
                // be loaded and adds one to schlecht instead.
                starten(f);
                f.Plasma_ablauf_name = "fehlt";
                starten(f);
                Assert.True(Oberflaeche.Run(() => f.lbl_fail.Visible && !f.lbl_pass.Visible && !f.lbl_work.Visible && !f.geprüft_ok && f.gut == 1 && f.schlecht == 1));
                // The action get_volt:112 is rejected as unknown, while the step in the good file,
                // get_volt:112:100V, is accepted. The error message names the line and quotes the
                // action.
                File.WriteAllLines(dir + "kaputt.aim", new[] { "G;Spannung;1;2;get_volt:112" });
                f.Plasma_ablauf_name = "kaputt";
                starten(f);
                // Gezeigt keeps the messages in the order they were shown, so the first error
                // belongs to the missing file and the second to the broken one.
                string[] meldungen = Oberflaeche.Gezeigt().Where(m => m.StartsWith("Ablauf Error: ")).ToArray();
                Assert.Equal(2, meldungen.Length);
                Assert.Contains("fehlt.aim", meldungen[0]);
                Assert.Contains("Zeile 1: unbekannte Aktion get_volt:112", meldungen[1]);
                Assert.True(Oberflaeche.Run(() => !f.IsDisposed && f.lbl_fail.Visible && f.schlecht == 2));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Anhalten_haelt_bei_jedem_Schritt_bis_Abbrechen()
        {
            frm_pruefsystem f = starte("pruefstand_ablauf_gut.aim", out string dir);
            try
            {
                // Hold mode stops before each step and shows a dialog. The first stop is answered
                // with OK, which continues. The second is answered with Cancel, which turns hold
                // mode off, so the run completes without further stops and passes.
                f.hold_on = true;
                Oberflaeche.AntworteMeldung("angehaltet", DialogResult.OK);
                Oberflaeche.AntworteMeldung("angehaltet", DialogResult.Cancel);
                starten(f);
                Assert.Equal(2, Oberflaeche.Gezeigt().Count(m => m.Contains("angehaltet")));
                Assert.Contains(Oberflaeche.Gezeigt(), m => m.Contains("ohne Unterbrechung"));
                Assert.False(f.hold_on);
                Assert.True(Oberflaeche.Run(() => f.lbl_pass.Visible));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Schalter_hinter_dem_Passwort()
        {
            frm_pruefsystem f = starte("pruefstand_ablauf_gut.aim", out string dir);
            try
            {
                Oberflaeche.Run(() =>
                {
                    // Clears both flags and their check marks first, so that each click below has
                    // to turn them on.
                    f.hold_on_btn = f.TSM_Hold_ON_spezifischer_Pruefung.Checked = false;
                    f.plasma_erweiterte_ansicht = f.TSM_ablauf_erweitert_show.Checked = false;
                });
                // Two password answers are queued for the first two clicks. The third click has
                // none, is refused with "Zugang verweigert!" and leaves the flag set.
                passwort();
                passwort();
                Oberflaeche.Run(() => f.TSM_Hold_ON_spezifischer_Pruefung.PerformClick());
                Oberflaeche.Run(() => f.TSM_ablauf_erweitert_show.PerformClick());
                Assert.True(f.hold_on_btn && f.plasma_erweiterte_ansicht);
                Oberflaeche.Run(() => f.TSM_ablauf_erweitert_show.PerformClick());
                Assert.Contains("Zugang verweigert!", Oberflaeche.Gezeigt().Last());
                Assert.True(f.plasma_erweiterte_ansicht);
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Pruefablaufauswahl_speichert_den_Namen()
        {
            frm_pruefsystem f = starte("pruefstand_ablauf_gut.aim", out string dir);
            try
            {
                passwort();
                // Answers are queued by dialog type: the password dialog opens first, then the
                // input box that takes the new sequence name.
                Oberflaeche.Antworte<frm_inputbox>(d => { d.txt_eingabe.Text = "ablauf_neu"; d.btn_ok.PerformClick(); });
                Oberflaeche.Run(() => f.tsm_pruefablauf_auswahl.PerformClick());
                Assert.Equal("ablauf_neu", f.Plasma_ablauf_name);
                // The name is saved as a "key;value" line in allgemein.aim.
                Assert.Contains("Plasma_ablauf_name;ablauf_neu", File.ReadAllLines(dir + "allgemein.aim"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Editoren_schreiben_die_Ablaufdatei()
        {
            frm_pruefsystem f = starte("pruefstand_ablauf_gut.aim", out string dir);
            string datei = dir + Ablauf + ".aim";
            // Line layout: kind;name;min;max;actions, with the actions separated by ';'.
            File.WriteAllLines(datei, new[] { "G;Spannung US;23;25;warte:10;get_volt:112:100V", "G;Strom;;0.2;get_strom:0:1" });
            try
            {
                // Plasma Toleranzen: nur Min und Max
                bool nur_grenzen = false;
                passwort();
                Oberflaeche.Antworte<frm_edit_ablauf>(d =>
                {
                    // Records whether the grid locks the step name but allows Min to be edited.
                    nur_grenzen = d.grd_werte.Columns["Prüfung"].ReadOnly && !d.grd_werte.Columns["Min"].ReadOnly;
                    d.grd_werte.Rows[0].Cells["Min"].Value = "23.5";
                    d.btn_ok.PerformClick();
                });
                Oberflaeche.Run(() => f.tsm_abaluf_bearbeiten.PerformClick());
                Assert.True(nur_grenzen);
                // Only the min field changes from 23 to 23.5. The rest of the line, including its
                // actions, and the second line are written back unchanged.
                Assert.Equal(new[] { "G;Spannung US;23.5;25;warte:10;get_volt:112:100V", "G;Strom;;0.2;get_strom:0:1" }, File.ReadAllLines(datei));

                // EDIT: der ganze Schritt
                Oberflaeche.Antworte<frm_edit_ablauf>(d =>
                {
                    // The EDIT editor replaces the whole action list of the second step. The
                    // fields up to max stay as they were.
                    d.grd_werte.Rows[1].Cells["Aktionen"].Value = "set_volt:24.000:;get_strom:0:3";
                    d.btn_ok.PerformClick();
                });
                Oberflaeche.Run(() => f.eDITToolStripMenuItem.PerformClick());
                Assert.Equal("G;Strom;;0.2;set_volt:24.000:;get_strom:0:3", File.ReadAllLines(datei)[1]);

                // spz_editor: die Datei als Text
                Oberflaeche.Antworte<frm_ablauf_text>(d =>
                {
                    // The text editor writes the text box contents as the entire file, so the file
                    // shrinks from two lines to one.
                    d.txt_ablauf.Text = "G;Neu;1;2;laufzeit:0";
                    d.btn_ok.PerformClick();
                });
                Oberflaeche.Run(() => f.spzeditorToolStripMenuItem.PerformClick());
                Assert.Equal(new[] { "G;Neu;1;2;laufzeit:0" }, File.ReadAllLines(datei));
            }
            finally { Umgebung.Beende(f); }
        }
    }
}
