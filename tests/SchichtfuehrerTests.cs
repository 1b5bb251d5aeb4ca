/*
 * Drives the shift-supervisor rules of the main window end to end through its menus and dialogs.
 * Each test builds a new settings folder with the supervisor feature on, starts the window, and
 * enters orders and serial numbers. It then checks the counter insgesamt, the dialog texts shown
 * and the files written under Schichtfuehrer/. Dialog answers are set up with Oberflaeche.Antworte
 * before the click that opens the dialogs is run with Oberflaeche.Run, so the order of those calls
 * must follow the order in which the program asks. Each test closes its window in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BIB_Schichtfuehrer;
using Prüfsystem;
using Xunit;

namespace Tests
{
    public class SchichtfuehrerTests
    {
        /// <summary>Einstellungsordner mit eingeschaltetem Schichtführer (Passwort "schicht") und den übrigen Werten; jeder Lauf scheitert.</summary>
        static string Ordner(params string[] werte)
        {
            // Every call gets a new folder holding a copy of the shipped settings, so tests do not
            // share files.
            string dir = Umgebung.NeuerConfigOrdner();
            var zeilen = File.ReadAllLines(dir + "allgemein.aim").ToList();
            // The supervisor defaults are applied first and the caller's values after them, so a
            // caller value with the same key replaces a default.
            foreach (string w in new[] { "schichtfuehrer;1", "Schichtfuehrer_Passwort;schicht" }.Concat(werte))
            {
                // Matching on the key plus ';' stops a key from removing longer keys that start
                // with it: "sperre_pruefsystem_nach_fehler;1" removes lines starting with
                // "sperre_pruefsystem_nach_fehler;" and leaves
                // "sperre_pruefsystem_nach_fehler_anzahl;2" alone. Removing before adding leaves
                // each key exactly once.
                zeilen.RemoveAll(z => z.StartsWith(w.Split(';')[0] + ";"));
                zeilen.Add(w);
            }
            File.WriteAllLines(dir + "allgemein.aim", zeilen);
            Umgebung.Pruefstand(dir);   // leerer Prüfstand: jedes Teil fällt durch
            return dir;
        }

        /// <summary>
        /// Reads the whole supervisor log so tests can search it for the semicolon-separated
        /// entries.
        /// </summary>
        static string Log(string dir) { return File.ReadAllText(dir + "Schichtfuehrer/schichtfuehrer_log.txt"); }

        static void Schichtfuehrer(string passwort)
        {
            // Answers the next supervisor prompt as user Meier with the given password; two calls
            // prepare two answers in that order.
            Oberflaeche.Antworte<frm_schichtfuehrer_meldung>(d => { d.txt_name.Text = "Meier"; d.txt_passwort.Text = passwort; d.btn_ok.PerformClick(); });
        }

        static void Admin()
        {
            Oberflaeche.Antworte<frm_passwort>(d => { d.txt_passwort.Text = "admin"; d.btn_ok.PerformClick(); });
        }

        /// <summary>Benutzereingabe → Auftrag erfassen mit den Seriennummern (danach Abbrechen); jede Meldung mit OK. Gibt zurück, was gezeigt wurde.</summary>
        static string Auftrag(frm_pruefsystem f, string nr, params string[] serials)
        {
            Oberflaeche.Antworte<frm_erfassung>(d => { d.txt_artikelnummer.Text = "A1"; d.txt_auftragsnummer.Text = nr; d.txt_menge.Text = "10"; d.btn_ok.PerformClick(); });
            foreach (string s in serials) Oberflaeche.Antworte<frm_serial>(d => { d.txt_serial.Text = s; d.btn_ok.PerformClick(); });
            // One OK answer per message, counted as one plus two per serial: four serials prepare
            // nine answers.
            for (int i = 0; i < 1 + 2 * serials.Length; i++) Oberflaeche.Antworte<frm_Meldungen>(d => d.btn_ok.PerformClick());
            Oberflaeche.Run(() => f.TSM_auftrag.PerformClick());
            // The texts are joined with "\n" so callers can split them and count whole dialog
            // lines.
            string gezeigt = string.Join("\n", Oberflaeche.Gezeigt());
            Oberflaeche.Zuruecksetzen();
            return gezeigt;
        }

        [Fact]
        public void Log_zeigt_die_Zeilen_der_Laeufe()
        {
            string dir = Ordner();
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Auftrag(f, "100", "SN1");
                string[][] zeilen = null;
                Admin();
                // Flattens the log list into one string array per row; the assertion below reads
                // columns 1, 2 and 4, which hold 100, the serial text and NOK for the single
                // failing part.
                Oberflaeche.Antworte<frm_log>(d => { zeilen = d.lst_log.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray(); d.Close(); });
                Oberflaeche.Run(() => f.tsm_schicht_log.PerformClick());
                Assert.Contains(zeilen, z => z[1] == "100" && z[2] == "Serial: SN1 geprüft" && z[4] == "NOK");
                // Opening the log view is itself logged as an Admin entry.
                Assert.Contains(";Logdatei wurde geöffnet;Admin;OK", Log(dir));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Serial_oefter_geprueft_als_erlaubt_braucht_die_Freigabe_mit_dem_richtigen_Passwort()
        {
            string dir = Ordner("Schichtfuehrer_serial_retry;1");
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                // Both prompts are prepared up front: the first gets a wrong password, the second
                // the right one.
                Schichtfuehrer("falsch");
                Schichtfuehrer("schicht");
                string gezeigt = Auftrag(f, "200", "SN1", "SN1", "SN1", "SN1");
                // zweimal geprüft; das dritte Mal abgelehnt (falsches Passwort), das vierte freigegeben und geprüft
                Assert.Equal(3, f.insgesamt);
                // Exactly two prompts appear, one for the rejected third check and one for the
                // released fourth.
                Assert.Equal(2, gezeigt.Split('\n').Count(z => z == "frm_schichtfuehrer_meldung: Schichtführer"));
                Assert.Contains("Serial: SN1wurde freigegeben", Log(dir));
                // The release is stored in the order file together with the supervisor's name.
                Assert.Contains("Serial;SN1;1;Meier", File.ReadAllText(dir + "Schichtfuehrer/Auftrag_200.txt"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Auftrag_ueber_dem_Fehlermaximum_bleibt_gesperrt_bis_zur_Freigabe_die_sich_aufheben_laesst()
        {
            string dir = Ordner("Schichtfuehrer_max_err_auft;1");
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                // With three failing serials only two are checked before the order is locked.
                Assert.Contains("Dieser Auftrag wurde auf Grund zu viele Fehler gesperrt", Auftrag(f, "300", "S1", "S2", "S3"));
                Assert.Equal(2, f.insgesamt);

                // A new entry of the same order is still locked, so the lock holds across entries.
                Assert.Contains("Dieser Auftrag wurde auf Grund zu viele Fehler gesperrt", Auftrag(f, "300", "S4"));
                Schichtfuehrer("schicht");
                Auftrag(f, "300", "S4");
                // The expected counts (2, then 1, then 0) refer to the latest entry; after the
                // release only S4 is checked.
                Assert.Equal(1, f.insgesamt);
                Assert.Contains("Auftrag: 300wurde freigegeben", Log(dir));

                Admin();
                // The input box names the order whose release the menu item removes; admin and
                // supervisor both confirm it.
                Oberflaeche.Antworte<frm_inputbox>(d => { d.txt_eingabe.Text = "300"; d.btn_ok.PerformClick(); });
                Schichtfuehrer("schicht");
                Oberflaeche.Run(() => f.tsm_schicht_clear_auftrag.PerformClick());
                Assert.Contains("Die Freigabe für den Auftrag: 300 wurde gelöscht;Meier;OK", Log(dir));
                // Once its release is removed, order 300 is locked again and S5 is not checked.
                Assert.Contains("Dieser Auftrag wurde auf Grund zu viele Fehler gesperrt", Auftrag(f, "300", "S5"));
                Assert.Equal(0, f.insgesamt);
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Stationssperre_nach_zu_vielen_Fehlern_ueberdauert_den_Neustart()
        {
            string dir = Ordner("sperre_pruefsystem_nach_fehler;1", "sperre_pruefsystem_nach_fehler_anzahl;2");
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                // Two failures in a row reach the limit of 2, so the third serial is not checked
                // and the lock is written to allgemein.aim.
                Assert.Contains("Das Prüfsystem wurd gesperrt", Auftrag(f, "400", "S1", "S2", "S3"));
                Assert.Equal(2, f.insgesamt);
                Assert.Contains("system_sperre;1", File.ReadAllLines(dir + "allgemein.aim"));
            }
            finally { Umgebung.Beende(f); }

            // A second window on the same folder reads the lock back from the settings file.
            f = Umgebung.Starte(dir);
            try
            {
                Assert.True(f.system_sperre);
                Assert.Contains("Das Prüfsystem wurd gesperrt", Auftrag(f, "400", "S3"));
                Assert.Equal(0, f.insgesamt);
                // Only the supervisor release lifts the station lock; S3 is then checked and
                // system_sperre;0 is written back.
                Schichtfuehrer("schicht");
                Auftrag(f, "400", "S3");
                Assert.Equal(1, f.insgesamt);
                Assert.False(f.system_sperre);
                Assert.Contains("system_sperre;0", File.ReadAllLines(dir + "allgemein.aim"));
                Assert.Contains("Pruefsystemsperre \"Max Fehler hintereinander überschritten\" reset", Log(dir));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Geaenderte_Dateien_fallen_bei_der_naechsten_Auftragserfassung_auf()
        {
            string dir = Ordner();
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Auftrag(f, "500", "S1");
                // Appending a line changes the log outside the program; the next order entry
                // detects it.
                File.AppendAllText(dir + "Schichtfuehrer/schichtfuehrer_log.txt", "gefälscht\n");
                // The manipulation message is answered Yes and then with the admin password, after
                // which the log comes back without the added line.
                Oberflaeche.AntworteMeldung("Die LogDatei wurde manipuliert", DialogResult.Yes);
                Admin();
                Auftrag(f, "500");
                Assert.DoesNotContain("gefälscht", Log(dir));
                Assert.Contains("Datei wiederhergestellt;Admin;OK", Log(dir));

                string artikel = dir + "Schichtfuehrer/Auftrag_500.txt";
                // Changes the error count in the order file from 1 to 0, which needs a supervisor
                // release instead of a restore.
                File.WriteAllText(artikel, File.ReadAllText(artikel).Replace("Fehler;1", "Fehler;0"));
                Schichtfuehrer("schicht");
                Assert.Contains("frm_schichtfuehrer_meldung: Schichtführer", Auftrag(f, "500"));
                Assert.Contains("Manipulation freigegeben;Meier;OK", Log(dir));
                Assert.True(f.Visible);
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Eine gelöschte oder unlesbare Auftragsdatei braucht bei der nächsten Auftragserfassung die Freigabe; ohne sie schließt das Prüfsystem.</summary>
        [Fact]
        public void Geloeschte_oder_unlesbare_Auftragsdatei_braucht_die_Freigabe()
        {
            string dir = Ordner(), artikel = dir + "Schichtfuehrer/Auftrag_600.txt";
            frm_pruefsystem f = Umgebung.Starte(dir);
            string text = "";
            try
            {
                Auftrag(f, "600", "S1");
                File.Delete(artikel);
                // The handler copies the prompt text into text, so the assertion on it can only
                // pass after Auftrag has shown the prompt.
                Oberflaeche.Antworte<frm_schichtfuehrer_meldung>(d => { text = d.lbl_text.Text; d.txt_name.Text = "Meier"; d.txt_passwort.Text = "schicht"; d.btn_ok.PerformClick(); });
                Auftrag(f, "600");
                Assert.Contains("Die Datei wurde gelöscht!", text);
                Assert.True(Oberflaeche.Run(() => f.Visible));

                // Content that cannot be loaded triggers the same prompt, but this time it is
                // cancelled.
                File.WriteAllText(artikel, "Unsinn");
                Oberflaeche.Antworte<frm_schichtfuehrer_meldung>(d => { text = d.lbl_text.Text; d.btn_abbrechen.PerformClick(); });
                string gezeigt = Auftrag(f, "600");
                Assert.Contains("Das Prüfgerät wurde auf Grund einer manipulierten Datei gesperrt", gezeigt);
                // Once the device is locked no serial dialog appears, and the window ends up
                // hidden.
                Assert.DoesNotContain("frm_serial", gezeigt);
                Assert.Contains("Datei kann nicht geladen werden", text);
                Assert.False(Oberflaeche.Run(() => f.Visible));
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Lässt sich das Schichtführer-Log nicht öffnen, meldet die Auftragserfassung den Fehler und startet keine Prüfung.</summary>
        [Fact]
        public void Log_das_sich_nicht_oeffnen_laesst_startet_keine_Pruefung()
        {
            // Points the log path at the settings file itself, so that opening the log fails.
            string dir = Ordner("Schichtfuehrer_Log_pfad;allgemein.aim");
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                string gezeigt = Auftrag(f, "700", "S1");
                // The error is expected among the dialog texts; the absent serial dialog and a
                // zero count show that nothing was checked.
                Assert.Contains("Fehler Nr:8484", gezeigt);
                Assert.DoesNotContain("frm_serial", gezeigt);
                Assert.Equal(0, f.insgesamt);
            }
            finally { Umgebung.Beende(f); }
        }
    }
}
