/*
 * Checks that starting the main window reads the settings folder and shows the main panel with the
 * device-search label hidden, and that the exit menu item closes the window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Prüfsystem;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void Load_liest_die_Einstellungen_und_zeigt_das_Hauptfenster()
        {
            string dir = Umgebung.NeuerConfigOrdner();
            // Replaces the shipped general settings with a single admin password line.
            File.WriteAllLines(dir + "allgemein.aim", new[] { "admin_passwort;geheim" });
            frm_pruefsystem f = Umgebung.Starte(dir);
            try
            {
                Assert.Equal("geheim", f.passwd);
                Assert.True(Oberflaeche.Run(() => f.tableLayoutPanel1.Visible && !f.lbl_suche_Geraete.Visible));
                Assert.Equal("Prüfsystem V3 (2021)", f.Text);
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Datei_Beenden_schliesst_das_Hauptfenster()
        {
            frm_pruefsystem f = Umgebung.Starte(Umgebung.NeuerConfigOrdner());
            Oberflaeche.Run(() => f.TSM_beenden.PerformClick());
            // Either disposed or hidden counts as closed, so this test calls no Beende.
            Assert.True(Oberflaeche.Run(() => f.IsDisposed || !f.Visible));
        }
    }
}
