using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;
using Npgsql;
using Prüfsystem;
using Xunit;

namespace Tests
{
    /// <summary>Die Valdalio-Datenbank gegen die Server dieses Rechners (tests/datenbanken) und die MAC-Adressendatei.</summary>
    public class ValdalioTests
    {
        /// <summary>
        /// A T followed by 20 hex digits of a new GUID gives each test its own serial, so rows from
        /// earlier runs cannot match.
        /// </summary>
        static string neue_serial() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 20); }

        /// <summary>Startet das Hauptfenster mit diesen Datenbank-Einstellungen und eingeschaltetem MAC-Vergleich.</summary>
        static frm_pruefsystem Starte(string provider, string server = "127.0.0.1", string stationen = "S1,S2")
        {
            string dir = Umgebung.NeuerConfigOrdner();
            File.WriteAllLines(dir + "datenbank.aim", new[] {
                "Valdalio_DB_UID;pruefsystem", "Valdalio_DB_PWD;pruefsystem", "Valdalio_DB_Database;valdalio",
                "Valdalio_DB_server;" + server, "Valdalio_DB_pruefgeraet_nr;7",
                "Valdalio_DB_File_Pfad;" + (provider == "datei" ? dir + (server == "127.0.0.1" ? "mac_adressen.aim" : "fehlt.aim") : ""),
                "Valdalio_DB_Proc_Station;" + stationen, "provider;" + provider });
            File.WriteAllLines(dir + "zusatzfunktionen.aim", new[] { "mac_vergleich_mit_valdalio_db;1" });
            return Umgebung.Starte(dir);
        }

        /// <summary>Trägt die MAC der Seriennummer an der Station ein (bei "datei" in die MAC-Adressendatei).</summary>
        static void Eintrag(frm_pruefsystem f, string provider, string serial, string station, string mac)
        {
            if (provider == "datei")
            {
                // The file store has no station column; each line is serial;mac.
                File.AppendAllLines(f.Valdalio_DB_File_Pfad, new[] { serial + ";" + mac });
                return;
            }
            using (DbConnection v = provider == "mysql"
                ? (DbConnection)new MySqlConnection("Server=127.0.0.1;Database=valdalio;Uid=pruefsystem;Pwd=pruefsystem")
                : new NpgsqlConnection("Host=127.0.0.1;Database=valdalio;Username=pruefsystem;Password=pruefsystem"))
            {
                v.Open();
                // Deleting before inserting leaves one row per serial and station, so the fixed
                // serial can be entered again on every run.
                foreach (string sql in new[] { "DELETE FROM mac_adressen WHERE seriennummer = @s AND proc_station = @p",
                                               "INSERT INTO mac_adressen (seriennummer, proc_station, mac) VALUES (@s, @p, @m)" })
                    using (DbCommand c = v.CreateCommand())
                    {
                        c.CommandText = sql;
                        // Parameters go through the generic DbParameter, so the same loop serves
                        // MySQL and PostgreSQL.
                        foreach (var w in new Dictionary<string, string> { { "@s", serial }, { "@p", station }, { "@m", mac } })
                        {
                            DbParameter p = c.CreateParameter();
                            p.ParameterName = w.Key;
                            p.Value = w.Value;
                            c.Parameters.Add(p);
                        }
                        c.ExecuteNonQuery();
                    }
            }
        }

        /// <summary>
        /// Matches by prefix, because the dialog texts carry more lines after the part being
        /// checked.
        /// </summary>
        static bool Gezeigt(string anfang) { return Oberflaeche.Gezeigt().Any(t => t.StartsWith(anfang)); }

        [Theory, InlineData("mysql"), InlineData("postgresql"), InlineData("datei")]
        public void Info_zeigt_die_Einstellungen_und_Link_True(string provider)
        {
            frm_pruefsystem f = Starte(provider);
            try
            {
                Eintrag(f, provider, neue_serial(), "S1", "00 11 22 33 44 55");
                Oberflaeche.Run(() => f.valdalioDBInfoToolStripMenuItem.PerformClick());
                // For the database providers the File line is empty, since Valdalio_DB_File_Pfad
                // is written blank for them.
                Assert.True(Gezeigt("User: pruefsystem\nPasswd: ********\nDatenbank: valdalio\nServer: 127.0.0.1\nNummer: 7\nFile: " + f.Valdalio_DB_File_Pfad + "\nArt: " + provider));
                Assert.True(Gezeigt("Link: True"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Theory, InlineData("mysql"), InlineData("postgresql")]
        public void db_close_prueft_den_Link_ohne_vorher_zu_verbinden(string provider)
        {
            frm_pruefsystem f = Starte(provider);
            try
            {
                Oberflaeche.Run(() => f.dbcloseToolStripMenuItem.PerformClick());
                Assert.True(Gezeigt("User: pruefsystem"));
                Assert.True(Gezeigt("Link: True"));
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Die feste Seriennummer des Menüpunkts hat ihre MAC an S2: beide Methoden finden sie; an X9 gibt es keine.</summary>
        [Theory, InlineData("mysql"), InlineData("postgresql"), InlineData("datei")]
        public void Mac_zeigt_die_gespeicherte_MAC_mit_beiden_Methoden(string provider)
        {
            frm_pruefsystem f = Starte(provider);
            try
            {
                Eintrag(f, provider, "110000000000413718", "S2", "00 1A 2B 3C 4D 5E");
                Oberflaeche.Run(() => f.valdalioDBMacToolStripMenuItem.PerformClick());
                Assert.True(Gezeigt("Alte Methode Ergebnis: '00 1A 2B 3C 4D 5E'\nFehler: False"));
                Assert.True(Gezeigt("Ergebnis: '00 1A 2B 3C 4D 5E'\nFehler: False"));

                // The file has no stations, so the X9 case applies only to the servers.
                if (provider == "datei") return;
                Oberflaeche.Zuruecksetzen();
                // With X9 as the only station, the old method reports 'none' and the new one an
                // empty string; neither counts as an error.
                Oberflaeche.Run(() => { f.Valdalio_DB_Proc_Station = new List<string> { "X9" }; f.valdalioDBMacToolStripMenuItem.PerformClick(); });
                Assert.True(Gezeigt("Alte Methode Ergebnis: 'none'\nFehler: False"));
                Assert.True(Gezeigt("Ergebnis: ''\nFehler: False"));
            }
            finally { Umgebung.Beende(f); }
        }

        [Theory, InlineData("mysql"), InlineData("postgresql"), InlineData("datei")]
        public void get_mac_holt_die_MAC_und_laesst_000_ohne_Eintrag(string provider)
        {
            frm_pruefsystem f = Starte(provider);
            try
            {
                string serial = neue_serial();
                Eintrag(f, provider, serial, "S1", "00 AB CD EF 01 23");
                string mac = "000";
                // get_mac returns false when the lookup works, and the MAC comes back in lower
                // case without spaces: "00 AB CD EF 01 23" becomes "00abcdef0123".
                Assert.False(Oberflaeche.Run(() => f.get_mac(serial, ref mac)));
                Assert.Equal("00abcdef0123", mac);

                mac = "000";
                // An unknown serial is not an error either, and mac keeps its "000".
                Assert.False(Oberflaeche.Run(() => f.get_mac(neue_serial(), ref mac)));
                Assert.Equal("000", mac);
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Kein Server an 127.0.0.1:1 (bei "datei" keine Datei): Link False, Fehler gemeldet, MAC bleibt "000", kein Absturz.</summary>
        [Theory, InlineData("mysql"), InlineData("postgresql"), InlineData("datei")]
        public void ohne_Server_Link_False_und_keine_MAC(string provider)
        {
            // Port 1 on this machine, or the uncreated fehlt.aim for the file provider, makes
            // every lookup fail.
            frm_pruefsystem f = Starte(provider, "127.0.0.1:1");
            try
            {
                Oberflaeche.Run(() => f.valdalioDBInfoToolStripMenuItem.PerformClick());
                Assert.True(Gezeigt("Link: False"));
                Oberflaeche.Run(() => f.valdalioDBMacToolStripMenuItem.PerformClick());
                Assert.True(Gezeigt("Alte Methode Ergebnis: 'none'\nFehler: True"));
                string mac = "000";
                // On failure get_mac returns true and leaves mac at "000".
                Assert.True(Oberflaeche.Run(() => f.get_mac(neue_serial(), ref mac)));
                Assert.Equal("000", mac);
                // The failure is written to the debug log together with device number 7 from
                // datenbank.aim.
                Assert.Contains(f.allg.lst_debug_log.Items.Cast<object>(), z => z.ToString().Contains("Valdalio-DB (Prüfgerät 7"));
            }
            finally { Umgebung.Beende(f); }
        }

        /// <summary>Im Prüflauf eines MVK-Moduls holt only_pruefung die Soll-MAC aus der Datenbank.</summary>
        [Fact]
        public void im_Pruefablauf_kommt_die_Soll_MAC_aus_der_Datenbank()
        {
            frm_pruefsystem f = Starte("postgresql");
            string serial = neue_serial();
            try
            {
                Eintrag(f, "postgresql", serial, "S2", "00 0F 9E AA BB CC");
                // Sets the serial, type 0 and an empty MAC so the value after the run can only
                // come from the lookup.
                Oberflaeche.Run(() => { f.lbl_serial.Text = serial; f.modul_typ = 0; f.mac_modul = ""; });
                LaufTests.Pruefe(f);
                // The MAC stored for station S2 ends up in mac_modul in lower case without spaces.
                Assert.Equal("000f9eaabbcc", Oberflaeche.Run(() => f.mac_modul));
            }
            finally { Umgebung.Beende(f); }
        }
    }
}
