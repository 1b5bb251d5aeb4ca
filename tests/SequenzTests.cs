/*
 * Runs single groups of the MVK test sequence against the test-bench files that sit next to the
 * tests, then checks the rows, colours and status left in the main window's lists. Starte prepares
 * a settings folder with waits of 1 and a bench file, starts the window, waits for HFT and sets
 * module type 0. Gruppe then builds a Pruefablauf_mvk on the UI thread from the window's lists and
 * devices and runs one group. Zeilen and GruppeEndet read the lists back through Oberflaeche.Run.
 * Tests that run a second group on the same window clear the lists first, because GruppeEndet
 * expects exactly one group row.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Prüfsystem;
using Xunit;

namespace Tests
{
    /// <summary>Die Prüfgruppen des MVK-Ablaufs auf den Stand-ins, Modultyp 0, mit den Prüfstand-Dateien aus stubs/.</summary>
    public class SequenzTests
    {
        /// <summary>Das Hauptfenster mit kurzen Wartezeiten, der Prüfstand-Datei bank und Modultyp 0, nachdem trm_device HFT gesetzt hat.</summary>
        internal static frm_pruefsystem Starte(string bank, Action<string> vorbereiten = null)
        {
            string dir = Umgebung.NeuerConfigOrdner();
            string wait = dir + "wait_Laufzeit_aktual_mvk.aim";
            // Keeps each wait name and sets its value to 1, so "name;anything" becomes "name;1"
            // and the groups run without their configured delays.
            File.WriteAllLines(wait, File.ReadAllLines(wait).Select(z => z.Split(';')[0] + ";1"));
            // The chosen bench file from the test folder becomes pruefstand.aim and is made known
            // through the PRUEFSTAND variable.
            Umgebung.Pruefstand(dir, File.ReadAllLines(Path.Combine(Umgebung.Ordner, bank)));
            // Runs before the window is created, so any file changes made here are already in
            // place when it starts.
            vorbereiten?.Invoke(dir);
            frm_pruefsystem f = Umgebung.Starte(dir);
            // Polls HFT up to 50 times at 100 ms, about five seconds; if HFT never turns true, the
            // loop ends without an error.
            for (int i = 0; i < 50 && !Oberflaeche.Run(() => f.HFT); i++) Thread.Sleep(100);
            // Set on the UI thread after the wait, so the sequence built in Gruppe sees type 0.
            Oberflaeche.Run(() => f.modul_typ = 0);
            return f;
        }

        /// <summary>Legt den Ablauf an wie das Hauptfenster, lädt die Toleranzen und lässt die Gruppe laufen.</summary>
        static bool Gruppe(frm_pruefsystem f, string gruppe)
        {
            return Oberflaeche.Run(() =>
            {
                // The sequence uses the window's own lists, devices and module type, so its
                // results appear in lst_gruppe and lst_pruefung.
                Pruefablauf_mvk a = new Pruefablauf_mvk(f, f.lst_gruppe, f.lst_pruefung, f.steuer_multimeter, f.steuer_io, f.steuer_netzteil, f.cls_Mvk, f.MatrixVisionCam, f.modul_typ, f.einheiten);
                // pruef_init runs before the group call on every path of the switch.
                a.pruef_init();
                switch (gruppe)
                {
                    case "P0 - Hochlauf": return a.pruefgruppe_hochlauf();
                    case "Programmierung": return a.pruefgruppe_programmierung(false);
                    case "P1 - Analog": return a.pruefgruppeAnalog(false);
                    case "P4 - Software": return a.pruefgruppeSoftware(false);
                    case "P2 - Digitale Eingänge": return a.pruefgruppeDI();
                    case "P3 - Digitale Ausgänge": return a.pruefgruppeDO(false);
                    // Any other name, such as "Testmodus", runs the test-mode group.
                    default: return a.pruefgruppe_only_testmodus(false);
                }
            });
        }

        /// <summary>
        /// Copies the rows on the UI thread so the assertions can read them afterwards.
        /// </summary>
        static ListViewItem[] Zeilen(ListView liste) { return Oberflaeche.Run(() => liste.Items.Cast<ListViewItem>().ToArray()); }

        static void GruppeEndet(frm_pruefsystem f, string gruppe, string status, Color farbe)
        {
            // Single fails if the window holds more than one group row, which is why tests that
            // run a second group clear lst_gruppe first.
            ListViewItem zeile = Zeilen(f.lst_gruppe).Single();
            Assert.Equal(new[] { gruppe, status }, new[] { zeile.Text, zeile.SubItems[1].Text });
            Assert.Equal(farbe, zeile.BackColor);
        }

        [Theory]
        [InlineData("P0 - Hochlauf", "Starte Modul, warte auf Bereitschaft")]
        [InlineData("Programmierung", "Programmierung Firmware 0: firmware.bin")]
        [InlineData("P1 - Analog", "P1.14.0 - AD-Wandler Test")]
        [InlineData("P4 - Software", "P4.2.1 - Prüfung MAC-Adresse-Vergleich")]
        [InlineData("P2 - Digitale Eingänge", "P2.2.1 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, nicht gebrückt")]
        [InlineData("P3 - Digitale Ausgänge", null)]
        [InlineData("Testmodus", "P1.13.2 - Interne Überwachung von UA (24V) - Netx-seitig")]
        public void Gutes_Modul_besteht_die_Gruppe(string gruppe, string letzte_zeile)
        {
            // Writes a firmware file and a name list with key 0_0 so the programming group has a
            // file to use; its expected last row names firmware.bin.
            frm_pruefsystem f = Starte("pruefstand_gut.aim", dir =>
            {
                File.WriteAllText(dir + "firmware.bin", "Firmware");
                File.WriteAllLines(dir + "firmwarenamen.aim", new[] { "0_0;firmware.bin" });
            });
            try
            {
                Assert.True(Gruppe(f, gruppe));
                GruppeEndet(f, gruppe, "abgeschlossen", Color.YellowGreen);
                ListViewItem[] zeilen = Zeilen(f.lst_pruefung);
                // For P3 the expected last row is null, so there must be no row at all; the colour
                // and ok-list checks then run on empty lists.
                Assert.Equal(letzte_zeile, zeilen.LastOrDefault()?.Text);
                Assert.All(zeilen, z => Assert.Equal(Color.YellowGreen, z.BackColor));
                // lst_ok_nio gets one entry per result row, and each passing row gives "1".
                Assert.Equal(Enumerable.Repeat("1", zeilen.Length), Oberflaeche.Run(() => f.lst_ok_nio.Items.Cast<string>().ToArray()));
                if (gruppe == "P4 - Software")
                    Assert.Equal(new[] { "2", "5", "00a045123456" }, new[] { f.netx_version, f.saftey_version, f.mac_modul });
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Schlechtes_Modul_endet_rot_und_die_Gruppe_mit_Fehler()
        {
            frm_pruefsystem f = Starte("pruefstand_schlecht.aim");
            try
            {
                // The bad bench file makes P1 return false and stop at the first failing step.
                Assert.False(Gruppe(f, "P1 - Analog"));
                GruppeEndet(f, "P1 - Analog", "Fehler", Color.Red);
                ListViewItem rot = Zeilen(f.lst_pruefung).Last();
                Assert.Equal("P1.3.1 - Interne kreuzweise Spannungsüberwachung AD-Wert Master", rot.Text);
                // Columns 1 to 3 of the red row hold 700, 800 and 650.
                Assert.Equal(new[] { "700", "800", "650" }, new[] { rot.SubItems[1].Text, rot.SubItems[2].Text, rot.SubItems[3].Text });
                Assert.Equal(Color.Red, rot.BackColor);
                // The failing row's entry in lst_ok_nio is "2" instead of "1".
                Assert.Equal("2", Oberflaeche.Run(() => f.lst_ok_nio.Items.Cast<string>().Last()));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Bei_Fehler_fortsetzen_laesst_die_Gruppe_weiterlaufen()
        {
            frm_pruefsystem f = Starte("pruefstand_schlecht.aim");
            try
            {
                // With ignore_error the group returns true even though its status ends as Fehler,
                // and later steps still run.
                f.ignore_error = true;
                Assert.True(Gruppe(f, "Testmodus"));
                GruppeEndet(f, "Testmodus", "Fehler", Color.Red);
                ListViewItem[] zeilen = Zeilen(f.lst_pruefung);
                // Single also shows that P1.3.1 appears once, in red, while the final row is
                // green.
                Assert.Equal(Color.Red, zeilen.Single(z => z.Text.StartsWith("P1.3.1")).BackColor);
                Assert.Equal("P1.13.2 - Interne Überwachung von UA (24V) - Netx-seitig", zeilen.Last().Text);
                Assert.Equal(Color.YellowGreen, zeilen.Last().BackColor);
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Fehlende_Toleranzen_und_Wartezeiten_werden_gemeldet()
        {
            frm_pruefsystem f = Starte("pruefstand_gut.aim", dir =>
            {
                // Removing the tolerance file and cutting the wait file to one entry makes the two
                // problems show up in different runs.
                File.Delete(dir + "toleranzen_mvk_16.aim");
                File.WriteAllLines(dir + "wait_Laufzeit_aktual_mvk.aim", new[] { "Modul - Aktualisierungszeit;1" });
            });
            try
            {
                Assert.False(Gruppe(f, "P1 - Analog"));
                // The missing tolerance file stops the group before any step row is written.
                Assert.Contains(Oberflaeche.Gezeigt(), g => g.Contains("Toleranzen konnten nicht geladen werden") && g.Contains("toleranzen_mvk_16.aim"));
                GruppeEndet(f, "P1 - Analog", "Fehler", Color.Red);
                Assert.Empty(Zeilen(f.lst_pruefung));

                // Restores the file from the shipped config and clears the group row so
                // GruppeEndet sees only the second run.
                File.Copy(Path.Combine(Umgebung.Ordner, "config", "toleranzen_mvk_16.aim"), f.config_dir + "toleranzen_mvk_16.aim");
                Oberflaeche.Run(() => f.lst_gruppe.Items.Clear());
                Assert.True(Gruppe(f, "Testmodus"));
                // A missing wait time is reported but does not fail the group, which still ends as
                // abgeschlossen.
                Assert.Contains(Oberflaeche.Gezeigt(), g => g.Contains("Fehler in Funktion: get_wait_laufzeitdaten") && g.Contains("Keine Wartezeit für: P1.1.2 - Produkt-Typ AD-Wert Slave"));
                GruppeEndet(f, "Testmodus", "abgeschlossen", Color.YellowGreen);
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Ein Wert, der sich nicht lesen lässt, beendet den Schritt mit Meldung und bringt den Prüfstand in den sicheren Zustand.</summary>
        [Fact]
        public void Unlesbarer_Wert_meldet_den_Schritt_und_schaltet_ab()
        {
            frm_pruefsystem f = Starte("pruefstand_gut.aim", dir =>
            {
                string datei = dir + "toleranzen_mvk_16.aim";
                // Replaces the first value of P1.10.1 with the word eins, which cannot be read as
                // a number.
                File.WriteAllLines(datei, File.ReadAllLines(datei).Select(z => z.StartsWith("P1.10.1") ? "P1.10.1 - PROFIsafe Adresse;eins;65534" : z));
            });
            try
            {
                Assert.False(Gruppe(f, "Testmodus"));
                Assert.Contains(Oberflaeche.Gezeigt(), g => g.StartsWith("Fehler in Funktion: preufung1_10_1"));
                // After the failed step the bench reports netzteil.in1 as False.
                Assert.Equal("False", Device.Pruefstand.Zustand("netzteil.in1"));
                GruppeEndet(f, "Testmodus", "Fehler", Color.Red);
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Der AD-Wandler-Test schickt dem Netzteil die Spannungen mit Punkt, auch wenn der Rechner ein Dezimalkomma hat.</summary>
        [Fact]
        public void Wandlertest_mit_Dezimalkomma()
        {
            // Changes the bench's volt1 entry for this step from 10 to 10.09, a value with a
            // decimal part.
            frm_pruefsystem f = Starte("pruefstand_gut.aim", dir => File.WriteAllLines(dir + "pruefstand.aim",
                File.ReadAllLines(dir + "pruefstand.aim").Select(z => z == "mvk;2;303;netzteil.volt1=10" ? "mvk;2;303;netzteil.volt1=10.09" : z)));
            CultureInfo kultur = CultureInfo.CurrentCulture;
            try
            {
                // Die Kultur geht mit dem Aufruf auf den Oberflächen-Thread über.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                // ignore_error lets the group run on, so the converter row is reached even if an
                // earlier step fails.
                f.ignore_error = true;
                Gruppe(f, "P1 - Analog");
                Assert.Equal(Color.YellowGreen, Zeilen(f.lst_pruefung).Single(z => z.Text == "P1.14.0 - AD-Wandler Test").BackColor);
            }
            finally { CultureInfo.CurrentCulture = kultur; Umgebung.Beende(f); }
        }

        /// <summary>IDA 100 (Typ 2): die untere Ein-Schwelle des Erweiterungsmoduls liegt am zweiten Netzteilausgang; antwortet das Modul nicht, bekommt jeder Fehler eine eigene Zeile.</summary>
        [Fact]
        public void IDA_Eingaenge_Ein_Schwelle_und_Kommunikationsfehler()
        {
            // Adds an ida100 line that sets volt2 to 18.000 for the expansion module.
            frm_pruefsystem f = Starte("pruefstand_gut.aim", dir => File.AppendAllLines(dir + "pruefstand.aim", new[] { "ida100;4;1111111111111111;netzteil.volt2=18.000" }));
            try
            {
                // Type 2 selects the IDA 100 path, and ignore_error lets every row be written.
                Oberflaeche.Run(() => { f.modul_typ = 2; f.ignore_error = true; });
                Gruppe(f, "P2 - Digitale Eingänge");
                Assert.Equal(Color.YellowGreen, Zeilen(f.lst_pruefung).Single(z => z.Text.EndsWith("Erweiterungsmodul (IA, IB, UB) bei unterer Ein-Schwelle")).BackColor);

                // A later line sets the connection to 0, so the module does not answer on the next
                // run.
                File.AppendAllLines(f.config_dir + "pruefstand.aim", new[] { "ida100;verbindung;0" });
                // Clears the result lists so the rows of the second run are counted on their own.
                Oberflaeche.Run(() => { f.lst_pruefung.Items.Clear(); f.lst_ok_nio.Items.Clear(); f.lst_zusatz_titel.Items.Clear(); });
                Gruppe(f, "P2 - Digitale Eingänge");
                // The communication failure is written into the rows, not shown as an error
                // message of the function.
                Assert.DoesNotContain(Oberflaeche.Gezeigt(), g => g.Contains("Fehler in Funktion: IDA_100_preufung_DI"));
                // The three rows with this text hold comm failed, comm failed and a string of
                // zeros in column 3.
                Assert.Equal(new[] { "comm failed", "comm failed", "0000000000000000" }, Zeilen(f.lst_pruefung)
                    .Where(z => z.Text == "Funktion digitaler Eingänge X6(IA, IB, UB), X1, X2, X4 bei oberer Aus-Schwelle").Select(z => z.SubItems[3].Text));
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Pruefgruppe_auswaehlen_laesst_die_gewaehlte_Gruppe_laufen()
        {
            frm_pruefsystem f = Starte("pruefstand_gut.aim");
            try
            {
                // The first password answer is wrong; the menu item is enabled directly before it
                // is clicked.
                Oberflaeche.Antworte<frm_passwort>(d => { d.txt_passwort.Text = "falsch"; d.btn_ok.PerformClick(); });
                Oberflaeche.Run(() => { f.TSM_Pruefgruppeausw.Enabled = true; f.TSM_Pruefgruppeausw.PerformClick(); });
                Assert.Contains(Oberflaeche.Gezeigt(), g => g.Contains("Zugang verweigert!"));
                // A refused password shows no group dialog and starts no group.
                Assert.DoesNotContain(Oberflaeche.Gezeigt(), g => g.StartsWith("frm_pruefgruppe"));
                Assert.Empty(Zeilen(f.lst_gruppe));

                Oberflaeche.Antworte<frm_passwort>(d => { d.txt_passwort.Text = "admin"; d.btn_ok.PerformClick(); });
                // Index 4 in the group list is P2 - Digitale Eingänge, as the group row checked
                // below shows; the choice is also stored in manuel_pruefgruppe.
                Oberflaeche.Antworte<frm_pruefgruppe>(d => { d.lst_gruppen.SelectedIndex = 4; d.btn_ok.PerformClick(); });
                Oberflaeche.Run(() => f.TSM_Pruefgruppeausw.PerformClick());
                Assert.Equal(4, f.manuel_pruefgruppe);
                GruppeEndet(f, "P2 - Digitale Eingänge", "abgeschlossen", Color.YellowGreen);
                Assert.Equal(Color.YellowGreen, Zeilen(f.lst_pruefung).Single(z => z.Text.StartsWith("P2.2.1")).BackColor);
            }
            finally { Umgebung.Beende(f); }
        }
    }
}
