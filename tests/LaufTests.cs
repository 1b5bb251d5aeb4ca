/*
 * Runs complete test sequences on the main test-system form from start to finish. The cases are
 * order capture with part-by-part checking, the continue-on-error mode, rejecting an order dialog
 * with an empty field, the internal-database test menu, and the error shown when the database
 * cannot be reached. Dialog answers are queued through Oberflaeche before the click that opens
 * them. Results are read from form labels, from report files in the config folder's Berichte
 * directory, and by counting rows in the pruefung and pruefschritt tables. Serials include the
 * current tick count, so rows left by earlier runs do not change the counts.
 */
using System;
using System.IO;
using System.Linq;
using Npgsql;
using Prüfsystem;
using Xunit;

namespace Tests
{
    public class LaufTests
    {
        /// <summary>
        /// Used only by zaehle to read back rows; the counts assume the form under test wrote to
        /// the database this string names.
        /// </summary>
        const string intern_db = "Host=127.0.0.1;Username=pruefsystem;Password=pruefsystem;Database=pruefsystem";

        static long zaehle(string sql, string serial)
        {
            using (var verbindung = new NpgsqlConnection(intern_db))
            {
                verbindung.Open();
                var befehl = new NpgsqlCommand(sql, verbindung);
                befehl.Parameters.AddWithValue("serial", serial);
                return Convert.ToInt64(befehl.ExecuteScalar());
            }
        }

        /// <summary>
        /// Reads a test-bench script from Umgebung.Ordner as lines, ready to pass to
        /// Umgebung.Pruefstand.
        /// </summary>
        static string[] bank(string name) { return File.ReadAllLines(Path.Combine(Umgebung.Ordner, name)); }

        /// <summary>Prüft ein Teil wie pruefung_neu: only_pruefung auf einem Arbeitsthread, die Oberfläche läuft weiter.</summary>
        internal static void Pruefe(frm_pruefsystem f)
        {
            // only_pruefung is a private instance method, so it is looked up with NonPublic and
            // Instance flags and called by reflection.
            var only_pruefung = typeof(frm_pruefsystem).GetMethod("only_pruefung", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var lauf = new System.Threading.Thread(() => only_pruefung.Invoke(f, null));
            // After the start, the loop keeps sending short sleeps to the UI thread until the
            // worker ends, so Oberflaeche's timer can answer dialogs in between.
            lauf.Start();
            while (lauf.IsAlive) Oberflaeche.Run(() => System.Threading.Thread.Sleep(10));
        }

        [Fact]
        public void Auftrag_erfassen_prueft_Teil_fuer_Teil_bis_zur_Menge_guter_Teile()
        {
            // Starts the form with the passing bench script; part 2 below swaps in the failing
            // one.
            frm_pruefsystem f = SequenzTests.Starte("pruefstand_gut.aim");
            // s is a unique serial prefix, and the parts become s1 to s4.
            string dir = f.config_dir, s = "L" + DateTime.Now.Ticks;
            try
            {
                // Order for article 4711, order A1, quantity 2; the run needs two good parts.
                Oberflaeche.Antworte<frm_erfassung>(d => { d.txt_artikelnummer.Text = "4711"; d.txt_auftragsnummer.Text = "A1"; d.txt_menge.Text = "2"; d.btn_ok.PerformClick(); });
                for (int teil = 1; teil <= 4; teil++)
                {
                    // Copies the loop variable, because the answer runs later when the loop
                    // counter is already 5.
                    int nr = teil;
                    Oberflaeche.Antworte<frm_serial>(d =>
                    {
                        // The bench script is swapped inside each serial answer, before OK, so
                        // only part 2 is tested against the failing script.
                        Umgebung.Pruefstand(dir, bank(nr == 2 ? "pruefstand_schlecht.aim" : "pruefstand_gut.aim"));
                        d.txt_serial.Text = s + nr;
                        d.btn_ok.PerformClick();
                    });
                }
                Oberflaeche.Antworte<frm_Meldungen>(d => d.btn_ok.PerformClick());
                foreach (bool start in new[] { true, true, false, true })
                {
                    // Answers are matched in queue order. Parts 1, 2 and 4 are started, each with
                    // a second message confirmed; the prompt for part 3 is cancelled.
                    Oberflaeche.Antworte<frm_Meldungen>(d => (start ? d.btn_ok : d.btn_abbrechen).PerformClick());
                    if (start) Oberflaeche.Antworte<frm_Meldungen>(d => d.btn_ok.PerformClick());
                }

                // Blocks until the whole order has run, which is why every answer is queued first.
                Oberflaeche.Run(() => f.TSM_auftrag.PerformClick());

                // Traced count: 4 parts in total, good = 1 and 4, bad = 2 and the cancelled part
                // 3.
                Assert.Equal(new[] { "4", "2", "2" }, Oberflaeche.Run(() => new[] { f.lbl_ges.Text, f.lbl_anz_gut.Text, f.lbl_anz_schlecht.Text }));
                Assert.True(Oberflaeche.Run(() => f.menuStrip1.Enabled && f.btn_exit.Visible));
                // Part 1 is stored as passed, and part 2 as failed with at least one failed step.
                Assert.Equal(1, zaehle("SELECT count(*) FROM pruefung WHERE serial = @serial AND geprueft_ok", s + "1"));
                Assert.Equal(1, zaehle("SELECT count(*) FROM pruefung WHERE serial = @serial AND NOT geprueft_ok", s + "2"));
                Assert.True(zaehle("SELECT count(*) FROM pruefschritt s JOIN pruefung p ON p.id = s.pruefung_id WHERE p.serial = @serial AND NOT s.ok", s + "2") > 0);
                Assert.Equal("[Station3_HFT]=[OK]", File.ReadAllLines(dir + "Berichte/" + s + "1.txt").Last());
                Assert.Equal("[Station3_HFT]=[NIO]", File.ReadAllLines(dir + "Berichte/" + s + "2.txt").Last());
                // The cancelled part 3 counts as bad but leaves no report.
                Assert.False(File.Exists(dir + "Berichte/" + s + "3.txt"));
                Assert.Equal("[Station3_HFT]=[OK]", File.ReadAllLines(dir + "Berichte/" + s + "4.txt").Last());
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Mit "Bei Fehler Prüfung fortsetzen" laufen alle Gruppen, aber ein Teil mit roter Zeile bleibt schlecht.</summary>
        [Fact]
        public void Bei_Fehler_fortsetzen_zaehlt_ein_schlechtes_Teil_schlecht()
        {
            frm_pruefsystem f = SequenzTests.Starte("pruefstand_schlecht.aim");
            try
            {
                // ignore_error is written on the UI thread, like every other form access.
                Oberflaeche.Run(() => f.ignore_error = true);
                Pruefe(f);
                // Expects 0 good, 1 bad, a failed result, and all 6 groups listed despite the
                // failure.
                Assert.Equal(new object[] { 0, 1, false, 6 }, Oberflaeche.Run(() => new object[] { f.gut, f.schlecht, f.geprüft_ok, f.lst_gruppe.Items.Count }));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Ein_leeres_Auftragsfeld_wird_abgewiesen()
        {
            frm_pruefsystem f = Umgebung.Starte(Umgebung.NeuerConfigOrdner());
            try
            {
                // The order number is left empty. The dialog must stay visible after OK (checked
                // inside the answer), and Abbrechen then closes it.
                Oberflaeche.Antworte<frm_erfassung>(d =>
                {
                    d.txt_artikelnummer.Text = "4711";
                    d.txt_menge.Text = "2";
                    d.btn_ok.PerformClick();
                    Assert.True(d.Visible);
                    d.btn_abbrechen.PerformClick();
                });
                Oberflaeche.Run(() => f.TSM_auftrag.PerformClick());
                Assert.Contains(Oberflaeche.Gezeigt(), m => m.StartsWith("Bitte Artikelnummer, Auftragsnummer und Menge"));
                // A rejected order must not go on to the serial dialog, and the article label
                // stays empty.
                Assert.DoesNotContain(Oberflaeche.Gezeigt(), m => m.StartsWith("frm_serial"));
                Assert.Equal("", Oberflaeche.Run(() => f.lbl_Artikelnummer.Text));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Test_Interne_DB_speichert_jede_Zeile_und_den_Bericht()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            frm_pruefsystem f = Umgebung.Starte(dir);
            string serial = "T" + DateTime.Now.Ticks;
            try
            {
                Oberflaeche.Run(() =>
                {
                    // Fills the test list first, and the following click stores it under the
                    // serial set here.
                    f.valdalioDBTestToolStripMenuItem.PerformClick();
                    f.lbl_serial.Text = serial;
                    f.testInterneDBPostgresqlToolStripMenuItem.PerformClick();
                });
                int zeilen = Oberflaeche.Run(() => f.lst_pruefung.Items.Count);
                // Every list row must appear as one pruefschritt of this serial.
                Assert.Equal(zeilen, zaehle("SELECT count(*) FROM pruefschritt s JOIN pruefung p ON p.id = s.pruefung_id WHERE p.serial = @serial", serial));
                // Expects 7 failed steps whose names start with Versorgungsweiterleitung, and 2
                // steps stored as 185 mA of data type 5.
                Assert.Equal(7, zaehle("SELECT count(*) FROM pruefschritt s JOIN pruefung p ON p.id = s.pruefung_id WHERE p.serial = @serial AND NOT s.ok AND s.name LIKE 'Versorgungsweiterleitung%'", serial));
                Assert.Equal(2, zaehle("SELECT count(*) FROM pruefschritt s JOIN pruefung p ON p.id = s.pruefung_id WHERE p.serial = @serial AND s.ist = '185' AND s.einheit = 'mA' AND s.datentyp = '5'", serial));
                string[] bericht = File.ReadAllLines(dir + "Berichte" + Path.DirectorySeparatorChar + serial + ".txt");
                // The fifth report line carries the serial.
                Assert.Equal("Serial \t" + serial, bericht[4]);
                Assert.EndsWith("=[NIO]", bericht.Last());

                // FT-Adapter ohne Ausgabename, gut geprüft mit "Bei Fehler fortsetzen": IGNOR, nicht OK
                Oberflaeche.Run(() =>
                {
                    // A second save under serial + "F" with different flags writes its own report.
                    f.FT = true; f.HFT = false; f.ignore_error = true; f.geprüft_ok = true;
                    f.lbl_serial.Text = serial + "F";
                    f.testInterneDBPostgresqlToolStripMenuItem.PerformClick();
                });
                Assert.Equal("[Station3_FT]=[IGNOR]", File.ReadAllLines(dir + "Berichte" + Path.DirectorySeparatorChar + serial + "F.txt").Last());
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Ohne_Datenbank_meldet_Pruefung_save_den_Fehler()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            // Points only the intern_db line at port 1 with a 2-second timeout, so the connection
            // fails quickly; all other lines are kept.
            File.WriteAllLines(dir + "datenbank.aim", File.ReadAllLines(dir + "datenbank.aim").Select(z => z.StartsWith("intern_db;") ? "intern_db;Host=127.0.0.1;Port=1;Username=pruefsystem;Password=pruefsystem;Database=pruefsystem;Timeout=2" : z));
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Oberflaeche.Run(() =>
                {
                    f.valdalioDBTestToolStripMenuItem.PerformClick();
                    f.lbl_serial.Text = "ohne_db";
                    f.testInterneDBPostgresqlToolStripMenuItem.PerformClick();
                });
                // The failed save must appear as a message shown to the user.
                Assert.Contains(Oberflaeche.Gezeigt(), m => m.Contains("nicht in der Datenbank gespeichert"));
            }
            finally { Umgebung.Beende(f); }
        }
    }
}
