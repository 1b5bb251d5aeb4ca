/*
 * Drives the main form's menus through Oberflaeche and checks what each one changes. The tests
 * cover backup to a zip archive, password-protected switches, dummy reference files, saving and
 * loading the test list as CSV and XML, the upload file, diagnostics against scripted bench
 * answers, the power-up test mode, dummy comparison and opening the manual. Password and dialog
 * answers are always queued before the click that opens the dialog, because a click blocks in
 * Oberflaeche.Run until its dialogs are closed. Private methods of frm_pruefsystem are reached by
 * reflection. Each test starts the form on its own config folder and closes it in finally, except
 * the power-up test that exits the form itself.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Device;
using Prüfsystem;
using Xunit;

namespace Tests
{
    public class MenueTests
    {
        /// <summary>
        /// Queues the answer for the next password dialog; call it before the click that asks for
        /// the password.
        /// </summary>
        static void Passwort(string passwort)
        {
            Oberflaeche.Antworte<frm_passwort>(d => { d.txt_passwort.Text = passwort; d.btn_ok.PerformClick(); });
        }

        static void Klick(ToolStripMenuItem item) { Oberflaeche.Run(() => item.PerformClick()); }

        /// <summary>Ein Takt von trm_device, der die Schalter in Checked spiegelt.</summary>
        static void Takt(frm_pruefsystem f)
        {
            // trm_device_Tick is private and called with a null sender. It is needed before
            // checking Checked and visibility, which the timer updates.
            Oberflaeche.Run(() => typeof(frm_pruefsystem).GetMethod("trm_device_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>
        /// Substring search over every recorded dialog text since the last Zuruecksetzen.
        /// </summary>
        static bool Gezeigt(string text) { return Oberflaeche.Gezeigt().Any(g => g.Contains(text)); }

        [Fact]
        public void Datensicherung_packt_den_Einstellungsordner()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                // Clears answers and records left by startup, so Single below counts only the
                // dialog opened by the backup click.
                Oberflaeche.Zuruecksetzen();
                Klick(f.tsm_Datensicherung);
                // With nothing queued, that dialog gets Oberflaeche's default answer, and no
                // success message may follow.
                Assert.Single(Oberflaeche.Gezeigt());
                Assert.False(Gezeigt("gesichert"));

                // Pre-filling the target with "alt" shows that an existing file is replaced by a
                // readable archive.
                string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
                File.WriteAllText(zip, "alt");
                Oberflaeche.Run(() => f.datensicherung(zip));
                using (ZipArchive archiv = ZipFile.OpenRead(zip))
                {
                    // Entries must equal the top-level file names of the config folder in any
                    // order; GetFiles does not look into subfolders.
                    Assert.Equal(Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n), archiv.Entries.Select(e => e.FullName).OrderBy(n => n));
                    using (StreamReader r = new StreamReader(archiv.GetEntry("allgemein.aim").Open()))
                        Assert.Contains("admin_passwort;admin", r.ReadToEnd());
                }
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Schalter_aendern_sich_nur_mit_dem_Admin_Passwort()
        {
            frm_pruefsystem f = Umgebung.Starte(Umgebung.NeuerConfigOrdner());
            try
            {
                // Two wrong passwords: both toggles must be refused, giving exactly two denial
                // messages and no changed state.
                Passwort("falsch");
                Klick(f.tsm_adapter_ut_ignor);
                Passwort("falsch");
                Klick(f.tsm_schrnak_info_fenster);
                Takt(f);
                Assert.False(f.ignor_FT_UT);
                Assert.False(Oberflaeche.Run(() => f.lbl_Schrank.Visible || f.diagnoseAdminToolStripMenuItem.Available));
                Assert.Equal(2, Oberflaeche.Gezeigt().Count(g => g.Contains("Zugang verweigert!")));

                // With the correct password each of the three items switches its option on.
                Passwort("admin");
                Klick(f.tsm_adapter_ut_ignor);
                Passwort("admin");
                Klick(f.tsm_schrnak_info_fenster);
                Passwort("admin");
                Klick(f.TSM_Zusatz_direkt_soft_prog_gruppe_start);
                Takt(f);
                Assert.True(f.ignor_FT_UT && f.start_ohne_analog_gruppe);
                Assert.True(Oberflaeche.Run(() => f.tsm_adapter_ut_ignor.Checked && f.lbl_Schrank.Visible && f.lbl_Schrank2.Visible && f.lst_lan_status.Visible && f.diagnoseAdminToolStripMenuItem.Available));
                // After the tick the cabinet labels and LAN status list show data.
                Assert.Equal("Schaltschrank: murr_2", Oberflaeche.Run(() => f.lbl_Schrank.Text));
                Assert.Contains("Adapter OT: 000000000 (0)", Oberflaeche.Run(() => f.lbl_Schrank2.Text));
                Assert.True(Oberflaeche.Run(() => f.lst_lan_status.Items.Count) > 0);

                // Clicking the same items again with the password switches everything off, so each
                // item is a toggle.
                Passwort("admin");
                Klick(f.tsm_adapter_ut_ignor);
                Passwort("admin");
                Klick(f.tsm_schrnak_info_fenster);
                Passwort("admin");
                Klick(f.TSM_Zusatz_direkt_soft_prog_gruppe_start);
                Takt(f);
                Assert.False(f.ignor_FT_UT || f.start_ohne_analog_gruppe);
                Assert.False(Oberflaeche.Run(() => f.lbl_Schrank.Visible || f.lst_lan_status.Visible || f.diagnoseAdminToolStripMenuItem.Available));

                // The extra-info checkbox changes zusatz_infos directly, without a password.
                Oberflaeche.Run(() => f.chk_extra_info.Checked = false);
                Assert.False(f.zusatz_infos);
                Oberflaeche.Run(() => f.chk_extra_info.Checked = true);
                Assert.True(f.zusatz_infos);
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Dummy_Pruefung_bearbeiten_und_resetten()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            // Reference files for parts 0 and 1 of the di16 type and part 0 of the di8 type.
            foreach (int nr in new[] { 0, 1 }) File.WriteAllLines(dir + "dummy_" + nr + "_mvk_di16.aim", new[] { "Schritt A;1", "Schritt B;1" });
            File.WriteAllLines(dir + "dummy_0_mvk_di8.aim", new[] { "Schritt A;1" });
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Oberflaeche.Run(() => f.tsm_dummy.Enabled = true);
                Passwort("falsch");
                // A wrong password leaves the files in place.
                Klick(f.tsm_dummy_reset);
                Assert.True(File.Exists(dir + "dummy_0_mvk_di16.aim"));

                Passwort("admin");
                // Both answers are queued before the click; they match by dialog type, so their
                // order does not matter here.
                Oberflaeche.Antworte<frm_edit_dummy>(d => { d.setze("Schritt B", "2"); d.btn_ok.PerformClick(); });
                Klick(f.tsm_dummy_edit);
                // Only part 0's file is edited, and part 1's keeps its written content.
                Assert.Equal(new[] { "Schritt A;1", "Schritt B;2" }, File.ReadAllLines(dir + "dummy_0_mvk_di16.aim"));
                Assert.Equal(new[] { "Schritt A;1", "Schritt B;1" }, File.ReadAllLines(dir + "dummy_1_mvk_di16.aim"));

                Passwort("admin");
                Klick(f.tsm_dummy_reset);
                // Reset removes both di16 files while the di8 file remains.
                Assert.False(File.Exists(dir + "dummy_0_mvk_di16.aim") || File.Exists(dir + "dummy_1_mvk_di16.aim"));
                Assert.True(File.Exists(dir + "dummy_0_mvk_di8.aim"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Pruefliste_als_CSV_speichern_laden_und_als_XML()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                // After widening, the column widths must add up to the list's client width.
                Oberflaeche.Run(() => f.Width += 80);
                Assert.Equal(Oberflaeche.Run(() => f.lst_pruefung.ClientSize.Width), Oberflaeche.Run(() => f.lst_pruefung.Columns.Cast<ColumnHeader>().Sum(c => c.Width)));
                Klick(f.valdalioDBTestToolStripMenuItem);
                // Reads each row with its status from lst_ok_nio and its group from
                // lst_zusatz_titel at the same index; the three lists are kept in parallel.
                Func<string[][]> zeilen = () => Oberflaeche.Run(() => f.lst_pruefung.Items.Cast<ListViewItem>().Select((item, i) => new[] {
                    item.Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text, f.lst_ok_nio.Items[i].ToString(), f.lst_zusatz_titel.Items[i].ToString() }).ToArray());
                string[][] vorher = zeilen();

                Oberflaeche.Run(() => f.pruefliste_speichern_csv(dir + "liste.csv"));
                Assert.Equal("\"Beschreibung\",\"Min\",\"Max\",\"Ist\",\"OK/NIO\",\"Gruppe\"", File.ReadLines(dir + "liste.csv").First());
                // The stray item in lst_ok_nio shows that loading rebuilds the parallel lists
                // instead of appending to them.
                Oberflaeche.Run(() => { f.lst_pruefung.Items.Clear(); f.lst_ok_nio.Items.Add("x"); });
                Oberflaeche.Run(() => f.pruefliste_laden_csv(dir + "liste.csv"));
                Assert.Equal(vorher, zeilen());
                Assert.Equal(vorher.Length, f.lst_zusatz_titel.Items.Count);
                Oberflaeche.Run(() =>
                {
                    // Status "1" must colour the row YellowGreen and any other non-zero status
                    // Red; "0" is not checked.
                    for (int i = 0; i < vorher.Length; i++)
                        if (vorher[i][4] != "0") Assert.Equal(vorher[i][4] == "1" ? Color.YellowGreen : Color.Red, f.lst_pruefung.Items[i].BackColor);
                });

                Oberflaeche.Run(() => f.pruefliste_speichern_xml(dir + "liste.xml"));
                XElement[] schritte = XDocument.Load(dir + "liste.xml").Root.Elements("Pruefschritt").ToArray();
                // The XML keeps the first four columns of each row as child elements of a
                // Pruefschritt element.
                Assert.Equal(vorher.Select(z => z.Take(4)), schritte.Select(s => new[] { "Beschreibung", "Min", "Max", "Ist" }.Select(n => (string)s.Element(n))));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Upload_Datei_waehlen_und_testen()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            File.WriteAllText(dir + "geraet.xml", "abc");
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Oberflaeche.Run(() => f.auto_upload_datei_setzen(dir + "geraet.xml"));
                // The chosen path is kept in the field and written to zusatzfunktionen.aim.
                Assert.Equal(dir + "geraet.xml", f.auto_upload_datei);
                Assert.Contains("auto_upload_datei;" + dir + "geraet.xml", File.ReadAllLines(dir + "zusatzfunktionen.aim"));
                Klick(f.testToolStripMenuItem);
                // The test item must report the hash of the file written above.
                Assert.True(Gezeigt("SHA1: a9993e364706816aba3e25717850c26c9cd0d89d"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Diagnose_schaltet_die_Freigabe_sichert_das_Log_und_zeigt_die_Antworten()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            // Scripted bench answers for the multimeter, e-load, mvk and cubev2 queries used
            // below.
            Umgebung.Pruefstand(dir, "multimeter;108;12.5", "multimeter;eLast_strom;0.7", "mvk;3;42", "cubev2;36;1");
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Klick(f.setOutputToolStripMenuItem);
                // The set and clear items switch the cubev2.2 output on and off.
                Assert.Equal("True", Pruefstand.Zustand("cubev2.2"));
                Klick(f.clearOutputToolStripMenuItem);
                Assert.Equal("False", Pruefstand.Zustand("cubev2.2"));

                Oberflaeche.Run(() => f.allg.lst_debug_log.Items.Add("Zeile aus dem Log"));
                Klick(f.TSM_debug_log);
                // Saving the log writes exactly one file into the Debug folder.
                Assert.Contains("Zeile aus dem Log", File.ReadAllText(Directory.GetFiles(dir + "Debug").Single()));

                Klick(f.deletArpCachToolStripMenuItem);
                Klick(f.TSM_Check);
                Klick(f.multimeterSingelToolStripMenuItem);
                Klick(f.eLastToolStripMenuItem);
                Klick(f.laufzeitdatenAbholenToolStripMenuItem);
                Klick(f.cubeV2ToolStripMenuItem);
                Klick(f.überToolStripMenuItem);
                Klick(f.anleitungToolStripMenuItem);
                // The input box answer is queued before the extract-number click opens it.
                Oberflaeche.Antworte<frm_inputbox>(d => { d.txt_eingabe.Text = "23,5 mA"; d.btn_ok.PerformClick(); });
                Klick(f.extractNumberToolStripMenuItem);
                // Concatenating the numbers formats them with the current culture's decimal
                // separator, like the expected display text.
                foreach (string antwort in new[] { "Alle Prüfgeräte haben geantwortet.", "(30V): " + 12.5 + " V", "E-Last Strom: " + 0.7 + " A", "3: 42", "Not-Aus: True", "Version: ", "Anleitung nicht gefunden", "Zahl: 23,5\nEinheit: mA" })
                    Assert.True(Gezeigt(antwort), antwort);

                // With an unusable multimeter answer the check must name the multimeter as not
                // responding.
                Umgebung.Pruefstand(dir, "multimeter;108;keine");
                Klick(f.TSM_Check);
                Assert.True(Gezeigt("Keine Antwort von: Multimeter"));
            }
            finally { Umgebung.Beende(f); Environment.SetEnvironmentVariable("PRUEFSTAND", null); }
        }

        [Fact]
        public void PowerUp_Testmodus_Slave_Daten_prueft_bis_der_Start_aus_ist_und_laesst_dann_beenden()
        {
            // Appends a cubev2;0;1 line to the bench script before the form starts.
            frm_pruefsystem f = SequenzTests.Starte("pruefstand_gut.aim", dir => File.AppendAllLines(dir + "pruefstand.aim", new[] { "cubev2;0;1" }));
            Oberflaeche.Antworte<frm_Meldungen>(d => d.btn_ok.PerformClick());
            Oberflaeche.Run(() =>
            {
                Timer t = new Timer { Interval = 100 };
                // Runs on the UI thread every 100 ms. As soon as one part is counted, it appends
                // cubev2;0;0, which the test expects to end the loop.
                t.Tick += (s, e) => { if (f.gut + f.schlecht == 0) return; t.Stop(); File.AppendAllLines(f.config_dir + "pruefstand.aim", new[] { "cubev2;0;0" }); };
                // The timer starts before the click because the click returns only when the mode
                // ends.
                t.Start();
                f.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem.PerformClick();
            });
            Assert.True(Oberflaeche.Run(() => f.gut >= 1 && f.menuStrip1.Enabled && f.btn_exit.Visible));
            // Frees closed dialogs before the main form exits, for the reason given in Freigeben.
            Oberflaeche.Freigeben();
            Oberflaeche.Run(() => f.btn_exit.PerformClick());
            // The form exits itself here, so there is no Beende in finally.
            Assert.True(Oberflaeche.Run(() => f.IsDisposed || !f.Visible));
        }

        [Fact]
        public void PowerUp_Testmodus_Slave_Daten_abgebrochen_gibt_Menue_Beenden_und_Fehlermodus_zurueck()
        {
            frm_pruefsystem f = Umgebung.Starte(Umgebung.NeuerConfigOrdner());
            try
            {
                Klick(f.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem);   // Power-up-Dialog: Abbrechen
                // A cancelled mode restores the menu and exit button, clears both flags and counts
                // one bad part.
                Assert.True(Oberflaeche.Run(() => f.menuStrip1.Enabled && f.btn_exit.Visible && !f.pruefung_laeuft));
                Assert.False(f.ignore_error || f.only_testmodus_test);
                Assert.Equal(1, f.schlecht);
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Jedes Referenzteil wird mit seiner eigenen Datei verglichen; ohne Referenz (Modultyp ohne Dummy-Prüfung) ist es nicht gut.</summary>
        [Fact]
        public void Dummy_Vergleich_nimmt_die_Referenz_des_Teils()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            File.WriteAllLines(dir + "dummy_0_mvk_di16.aim", new[] { "Schritt A;1", "Schritt B;1" });
            File.WriteAllLines(dir + "dummy_1_mvk_di16.aim", new[] { "Schritt A;1", "Schritt B;2" });
            frm_pruefsystem f = Umgebung.Starte(dir);
            MethodInfo dummy_check = typeof(frm_pruefsystem).GetMethod("dummy_check", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                bool[] ok = Oberflaeche.Run(() =>
                {
                    // With type 0, part 0's reference differs from the list and part 1's matches.
                    // Type 3 has no reference file and must not pass.
                    f.modul_typ = 0;
                    f.lst_ok_nio.Items.AddRange(new object[] { "1", "2" });
                    bool teil0 = (bool)dummy_check.Invoke(f, new object[] { 0 }), teil1 = (bool)dummy_check.Invoke(f, new object[] { 1 });
                    f.modul_typ = 3;
                    return new[] { teil0, teil1, (bool)dummy_check.Invoke(f, new object[] { 0 }) };
                });
                Assert.Equal(new[] { false, true, false }, ok);
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Anleitung_die_sich_nicht_oeffnen_laesst_meldet_den_Grund()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            File.WriteAllText(dir + "handbuch.pdf", "%PDF-1.4");
            // Replaces only a line that is exactly "anleitung;", pointing it at a file that only
            // looks like a PDF.
            File.WriteAllLines(dir + "allgemein.aim", File.ReadAllLines(dir + "allgemein.aim").Select(z => z == "anleitung;" ? "anleitung;handbuch.pdf" : z));
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Klick(f.anleitungToolStripMenuItem);
                // meldungstext ends with " | " plus the caption, so this expects an error caption
                // and not the not-found message.
                Assert.Contains(Oberflaeche.Gezeigt(), m => m.EndsWith(" | Fehler") && !m.Contains("nicht gefunden"));
                Assert.False(Oberflaeche.Run(() => f.IsDisposed));
            }
            finally { Umgebung.Beende(f); }
        }
    }
}
