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
                    f.valdalioDBTestToolStripMenuItem.PerformClick();
                    f.lbl_serial.Text = serial;
                    f.testInterneDBPostgresqlToolStripMenuItem.PerformClick();
                });
                int zeilen = Oberflaeche.Run(() => f.lst_pruefung.Items.Count);
                Assert.Equal(zeilen, zaehle("SELECT count(*) FROM pruefschritt s JOIN pruefung p ON p.id = s.pruefung_id WHERE p.serial = @serial", serial));
                Assert.Equal(7, zaehle("SELECT count(*) FROM pruefschritt s JOIN pruefung p ON p.id = s.pruefung_id WHERE p.serial = @serial AND NOT s.ok AND s.name LIKE 'Versorgungsweiterleitung%'", serial));
                Assert.Equal(2, zaehle("SELECT count(*) FROM pruefschritt s JOIN pruefung p ON p.id = s.pruefung_id WHERE p.serial = @serial AND s.ist = '185' AND s.einheit = 'mA' AND s.datentyp = '5'", serial));
                string[] bericht = File.ReadAllLines(dir + "Berichte" + Path.DirectorySeparatorChar + serial + ".txt");
                Assert.Equal("Serial \t" + serial, bericht[4]);
                Assert.EndsWith("=[NIO]", bericht.Last());
            }
            finally { Umgebung.Beende(f); }
        }

        [Fact]
        public void Ohne_Datenbank_meldet_Pruefung_save_den_Fehler()
        {
            string dir = Umgebung.NeuerConfigOrdner();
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
                Assert.Contains(Oberflaeche.Gezeigt(), m => m.Contains("nicht in der Datenbank gespeichert"));
            }
            finally { Umgebung.Beende(f); }
        }
    }
}
