/*
 * Checks the "name;value" settings files in the config folder together with their editors under
 * the Extras menu and the loaders that fill the form's fields from them. Each editor is opened
 * through Oeffne behind the password, filled with setze, then saved with OK or dropped with
 * Abbrechen. The resulting fields are read by reflection. The tests check that other lines survive
 * a save, that a restart reads the same value, and that a missing file or a broken line falls back
 * to a default.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Device;
using Prüfsystem;
using Xunit;

namespace Tests
{
    /// <summary>Die Einstellungsdateien, ihre Lader, das Admin-Passwort und die Editoren unter Extras.</summary>
    public class EinstellungenTests
    {
        /// <summary>Klickt den Menüpunkt und beantwortet das Passwort; vom Designer gesperrte Punkte werden nur hier freigegeben.</summary>
        static void Oeffne(frm_pruefsystem f, ToolStripMenuItem item, string passwort = "admin")
        {
            // The password answer is registered before the click, because the click opens the
            // password dialog.
            Oberflaeche.Antworte<frm_passwort>(p => { p.txt_passwort.Text = passwort; p.btn_ok.PerformClick(); });
            Oberflaeche.Run(() => { item.Enabled = true; item.PerformClick(); });
        }

        /// <summary>
        /// Reads an instance field by name, public or not, so that InlineData can name menu items
        /// and setting fields as strings. An unknown name makes GetField return null, and GetValue
        /// then throws.
        /// </summary>
        static object Feld(frm_pruefsystem f, string name)
        {
            return typeof(frm_pruefsystem).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
        }

        static string Wert(frm_edit_einstellungen d, string name)
        {
            // Returns column 1 of the first row whose column 0 equals name, or null if there is no
            // such row. Convert.ToString turns a null cell into "", which matches the empty
            // ausgabe_file_name_FT.
            return d.grd_werte.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[0].Value) == name).Select(r => Convert.ToString(r.Cells[1].Value)).FirstOrDefault();
        }

        [Fact]
        public void Falsches_Passwort_verweigert_und_Admin_Passwort_aendern()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Oeffne(f, f.TSM_edit_shunt, "falsch");
                // With the wrong password the editor never opens. Opened dialogs appear in Gezeigt
                // under their type name.
                Assert.Contains(Oberflaeche.Gezeigt(), g => g.Contains("Zugang verweigert!"));
                Assert.DoesNotContain(Oberflaeche.Gezeigt(), g => g.StartsWith("frm_edit_shunt"));

                // The input box answer is registered before the password answer but is used
                // second, because answers are matched by dialog type and not by registration
                // order.
                Oberflaeche.Antworte<frm_inputbox>(d => { d.txt_eingabe.Text = "neu"; d.btn_ok.PerformClick(); });
                Oeffne(f, f.tsm_edit_admin_paswd);
                Assert.Equal("neu", f.passwd);
                Assert.Contains("admin_passwort;neu", File.ReadAllLines(dir + "allgemein.aim"));
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>
        /// Der Editor zeigt den gespeicherten Wert; OK speichert, die übrigen Zeilen der Datei bleiben,
        /// der Lader liest neu, und der Wert übersteht einen Neustart.
        /// </summary>
        [Theory]
        [InlineData("TMS_allconfig", "allgemein", "Schichtfuehrer_serial_retry", "3", "7", "7")]
        [InlineData("ausgabePrüfberichtToolStripMenuItem", "ausgabe", "ausgabe_file_name_FT", "", "ft.txt", "ft.txt")]
        [InlineData("zusatzprüfungenToolStripMenuItem", "zusatzfunktionen", "mac_vergleich_mit_valdalio_db", "0", "1", "True")]
        [InlineData("datenbankToolStripMenuItem", "datenbank", "Valdalio_DB_server", "127.0.0.1", "localhost", "localhost")]
        [InlineData("tsm_geraet_ip", "geraete_ip", "mvk_ip", "127.0.0.1", "localhost", "localhost")]
        [InlineData("TSM_edit_mvk", "geraete_ip", "mvk_ip", "127.0.0.1", "127.0.0.1:1", "127.0.0.1:1")]
        [InlineData("TSM_ida100", "geraete_ip", "mvk_ip2", "127.0.0.1", "127.0.0.1:2", "127.0.0.1:2")]
        public void Editor_speichert_und_der_Lader_liest_neu(string menue, string schluessel, string name, string alt, string neu, string feldwert)
        {
            string dir = Umgebung.NeuerConfigOrdner();
            // Snapshot of the file before the edit, used to prove that the editor changes only the
            // edited line.
            string[] vorher = File.ReadAllLines(dir + schluessel + ".aim");
            frm_pruefsystem f = Umgebung.Starte(dir);
            string gezeigt = null;
            try
            {
                // Captures the value the editor displays before overwriting it with neu.
                Oberflaeche.Antworte<frm_edit_einstellungen>(d => { gezeigt = Wert(d, name); d.setze(name, neu); d.btn_ok.PerformClick(); });
                Oeffne(f, (ToolStripMenuItem)Feld(f, menue));
                Assert.Equal(alt, gezeigt);
                // The field shows how the loader parsed the value. For example, "1" in
                // zusatzfunktionen becomes the bool True.
                Assert.Equal(feldwert, Convert.ToString(Feld(f, name)));
                // Sorted comparison that ignores line order. The old file without any "name;" line
                // must equal the new file without the exact line "name;neu".
                Assert.Equal(vorher.Where(z => !z.StartsWith(name + ";")).OrderBy(z => z), File.ReadAllLines(dir + schluessel + ".aim").Where(z => z != name + ";" + neu).OrderBy(z => z));
            }
            finally { Umgebung.Beende(f); }

            // A fresh start from the same folder has to load the saved value again.
            f = Umgebung.Starte(dir);
            try { Assert.Equal(feldwert, Convert.ToString(Feld(f, name))); }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Shunt_und_Last_erreichen_lies_zahl_Abbrechen_behaelt_die_Werte()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Oberflaeche.Antworte<frm_edit_shunt>(d => { d.setze("shunt_sensor", "0.25"); d.btn_ok.PerformClick(); });
                Oeffne(f, f.TSM_edit_shunt);
                // lies_zahl reads the shunt values by index. Index 1 now returns 0.25, and index 0
                // keeps its value of 1.
                Assert.Equal(0.25, f.lies_zahl("shunt", 1));
                Assert.Equal(1, f.lies_zahl("shunt", 0));

                // Abbrechen throws away the edit, so last index 0 stays at 50.
                Oberflaeche.Antworte<frm_edit_last>(d => { d.setze("last_0", "47"); d.btn_abbrechen.PerformClick(); });
                Oeffne(f, f.tsm_lastwid);
                Assert.Equal(50, f.lies_zahl("last", 0));
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>OK im Menü startet das Programm neu (Application.Restart): hier nur Abbrechen über das Menü, OK am Editor selbst.</summary>
        [Fact]
        public void Schaltschranktyp_setzt_die_Cube_Flags()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                // Abbrechen avoids the restart. The file keeps murr;0, and Gezeigt proves that the
                // editor was really shown.
                Oberflaeche.Antworte<frm_editor_schaltschrankart>(d => { d.setze("murr", "1"); d.btn_abbrechen.PerformClick(); });
                Oeffne(f, f.tsm_typ_conf);
                Assert.Contains(Oberflaeche.Gezeigt(), g => g.StartsWith("frm_editor_schaltschrankart"));
                Assert.Contains("murr;0", File.ReadAllLines(dir + "schaltschrank.aim"));

                Oberflaeche.Antworte<frm_editor_schaltschrankart>(d => { d.setze("murr", "1"); d.setze("murr_2", "0"); d.btn_ok.PerformClick(); });
                // The editor is built directly and confirmed with OK. get_schaltschrank_typ then
                // reloads the file into the murr flags.
                Assert.Equal(DialogResult.OK, Oberflaeche.Run(() => new frm_editor_schaltschrankart(f).ShowDialog()));
                Oberflaeche.Run(() => f.get_schaltschrank_typ());
                Assert.True(f.murr);
                Assert.False(f.murr_2);
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Jede Zeile der drei Wartezeitdateien kommt in ihr Feld: OK ohne Änderung schreibt sie unverändert zurück.</summary>
        [Fact]
        public void Aktualisierungszeiten_laden_die_96_Felder_und_OK_schreibt_sie()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            string[] arten = { "mvk", "mvkpush", "mpnio" };
            string[][] erwartet = new string[3][];
            for (int a = 0; a < 3; a++)
            {
                string datei = dir + "wait_Laufzeit_aktual_" + arten[a] + ".aim";
                erwartet[a] = File.ReadAllLines(datei).Select((z, i) => z.Split(';')[0] + ";" + (100 * a + i + 1000)).ToArray();
                File.WriteAllLines(datei, erwartet[a]);
            }
            // The first mvk line has no ';'. The expected result for it is the step name with 250,
            // so the editor writes 250 in place of the unreadable value.
            File.WriteAllLines(dir + "wait_Laufzeit_aktual_mvk.aim", new[] { "kaputt" }.Concat(erwartet[0].Skip(1)));
            erwartet[0][0] = "P1.1.1 - Produkt-Typ AD-Wert Master;250";
            erwartet[2][10] = "P1.6.1 - Temperaturüberwachung -  Master-seitig;500";

            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Oberflaeche.Antworte<frm_edit_aktualisierungszeiten>(d => { d.num_mpnio_p_1_6_1.Value = 500; d.btn_ok.PerformClick(); });
                Oeffne(f, f.tsm_aktualisierungswartezeiten);
                for (int a = 0; a < 3; a++)
                    Assert.Equal(erwartet[a], File.ReadAllLines(dir + "wait_Laufzeit_aktual_" + arten[a] + ".aim"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Freie_Listen_Firmwarenamen_MAC_Adressen_und_Toleranzen()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            byte[] firmware = { 1, 2, 3 };
            File.WriteAllBytes(dir + "fw.bin", firmware);
            File.WriteAllLines(dir + "mac_adressen.aim", new[] { "1;00:00:00:00:00:01" });
            File.WriteAllLines(dir + "toleranzen_mvk_16.aim", new[] { "P1.0.1;0,1;0,5", "P1.0.2;0,2;0,6" });
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                // Both items start disabled, which is why Oeffne has to enable them.
                Assert.False(Oberflaeche.Run(() => f.TSM_firmewarenamen.Enabled || f.mACAdressendateiToolStripMenuItem.Enabled));
                Oberflaeche.Antworte<frm_edit_firmwarenamen>(d => { d.setze("0_1", "fw.bin"); d.btn_ok.PerformClick(); });
                Oeffne(f, f.TSM_firmewarenamen);
                // hash[1] holds the SHA-1 of the firmware file's bytes as lowercase hex without
                // dashes.
                Assert.Equal(BitConverter.ToString(SHA1.Create().ComputeHash(firmware)).Replace("-", "").ToLowerInvariant(), f.hash[1]);

                // The only existing entry is removed and a new one added, so the saved file
                // contains just the new pair.
                Oberflaeche.Antworte<frm_edit_mac>(d => { d.grd_werte.Rows.RemoveAt(0); d.setze("110000000000413718", "00:11:22:33:44:55"); d.btn_ok.PerformClick(); });
                Oeffne(f, f.mACAdressendateiToolStripMenuItem);
                Assert.Equal(new[] { "110000000000413718;00:11:22:33:44:55" }, File.ReadAllLines(dir + "mac_adressen.aim"));

                // With modul_typ 0 the tolerance editor works on toleranzen_mvk_16.aim. The value
                // cell holds min and max joined by ';'.
                f.modul_typ = 0;
                Oberflaeche.Antworte<frm_edit_toleranzen>(d => { d.setze("P1.0.2", "0,3;0,7"); d.btn_ok.PerformClick(); });
                Oeffne(f, f.tsm_toleranzenm);
                Assert.Equal(new[] { "P1.0.1;0,1;0,5", "P1.0.2;0,3;0,7" }, File.ReadAllLines(dir + "toleranzen_mvk_16.aim"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void LED_Test_versorgt_das_Modul_und_verwaltet_die_Referenzdatei()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            File.WriteAllText(dir + "aufnahme.shsw", "referenz");
            // The bench camera reports that it is ready and returns the text "LEDs ok", which the
            // check shows below "Modul erkannt".
            Umgebung.Pruefstand(dir, "kamera;bereit;1", "kamera;text;LEDs ok");
            string ziel = dir + "3_bildpunkte_di16_8_wait_start.shsw";
            frm_pruefsystem f = Umgebung.Starte(dir);
            string versorgt = null;
            bool uebernommen = false;
            try
            {
                Assert.False(Oberflaeche.Run(() => f.lEDTestBearbeitenToolStripMenuItem.Enabled));
                // Confirms the delete question ahead of time so that btn_loeschen goes through.
                Oberflaeche.AntworteMeldung("löschen?", DialogResult.Yes);
                Oberflaeche.Antworte<frm_edit_LEDs>(d =>
                {
                    d.num_adapter.Value = 3;
                    d.chk_versorgung.Checked = true;
                    // Checking the supply box switches on io.versorgung and netzteil.in1 and sets
                    // 24.000 V, which concatenates to "TrueTrue24.000".
                    versorgt = Pruefstand.Zustand("io.versorgung") + Pruefstand.Zustand("netzteil.in1") + Pruefstand.Zustand("netzteil.volt1");
                    d.txt_quelle.Text = dir + "aufnahme.shsw";
                    // Copies the source file to the reference file whose name starts with the
                    // adapter number, here 3.
                    d.btn_uebernehmen.PerformClick();
                    uebernommen = File.Exists(ziel);
                    d.btn_pruefen.PerformClick();
                    d.btn_loeschen.PerformClick();
                    d.btn_ok.PerformClick();
                });
                Oeffne(f, f.lEDTestBearbeitenToolStripMenuItem);
                Assert.Equal("TrueTrue24.000", versorgt);
                Assert.True(uebernommen);
                Assert.Contains(Oberflaeche.Gezeigt(), g => g.Contains("Modul erkannt\nLEDs ok"));
                Assert.False(File.Exists(ziel));
                // Closing the editor switches the supply off again.
                Assert.Equal("False", Pruefstand.Zustand("io.versorgung"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Lader_nehmen_bei_fehlender_Datei_oder_kaputter_Zeile_die_Vorgaben()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            File.Delete(dir + "ausgabe.aim");
            File.Delete(dir + "shunt.aim");
            // "drei" cannot be parsed and the sperre line has no ';', so both fall back to 3. The
            // valid line still gives 9.
            File.WriteAllLines(dir + "allgemein.aim", new[] { "admin_passwort;admin", "Schichtfuehrer_serial_retry;drei", "sperre_pruefsystem_nach_fehler_anzahl", "Schichtfuehrer_max_err_auft;9" });
            File.WriteAllLines(dir + "last.aim", new[] { "last_0;abc" });
            // "murr" without a value leaves the flag false, while murr_2;1 sets it.
            File.WriteAllLines(dir + "schaltschrank.aim", new[] { "murr", "murr_2;1" });
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Assert.Equal(3, f.Schichtfuehrer_serial_retry);
                Assert.Equal(3, f.sperre_pruefsystem_nach_fehler_anzahl);
                Assert.Equal(9, f.Schichtfuehrer_max_err_auft);
                // ausgabe.aim was deleted, so the retry count takes its default of 1.
                Assert.Equal(1, f.ausgabe_file_retry);
                // A missing file (shunt) or an unparseable number (last, "abc") both give 0 from
                // lies_zahl.
                Assert.Equal(0, f.lies_zahl("shunt", 0));
                Assert.Equal(0, f.lies_zahl("last", 0));
                Assert.False(f.murr);
                Assert.True(f.murr_2);
            }
            finally { Umgebung.Beende(f); }
        }
    }
}
