using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using DLL_Pruefsystem_allg;
using MySql.Data.MySqlClient;
using Npgsql;

namespace Prüfsystem.Global
{
    /// <summary>
    /// Die Valdalio-Datenbank: die MAC-Adresse eines Prüflings je Prozessstation (Tabelle
    /// mac_adressen, Schema in db/valdalio_*.sql). provider wählt die Quelle: "mysql" (MariaDB/MySQL),
    /// "postgresql" oder "datei" (die MAC-Adressendatei file_pfad mit Zeilen "seriennummer;mac",
    /// ohne Prozessstation). server ist "host" oder "host:port" (sonst der Standardport des Servers).
    /// pruefgeraet_nr und FT nennen nur das anfragende Prüfgerät und die Prüfart (FT/HFT) in den
    /// Einträgen des Debug-Logs; für die Suche zählen die Einträge aller Prüfgeräte.
    /// Nicht gefunden heißt "none" (bei der Liste der Stationen ""); ein Server, der nicht antwortet, wird ins Debug-Log geschrieben.
    /// </summary>
    public class valdalio_db
    {
        readonly allg allg;
        readonly string provider, file_pfad, kennung;
        readonly string verbindungstext;
        DbConnection verbindung;

        public valdalio_db(allg allg, string uid, string pwd, string database, string server, string pruefgeraet_nr, string file_pfad, string provider, bool FT)
        {
            this.allg = allg;
            this.provider = (provider ?? "").Trim().ToLowerInvariant();
            this.file_pfad = file_pfad ?? "";
            kennung = "Valdalio-DB (Prüfgerät " + pruefgeraet_nr + ", " + (FT ? "FT" : "HFT") + "): ";

            string host = server ?? "";
            uint port = 0;
            int trenner = host.LastIndexOf(':');
            if (trenner > 0 && uint.TryParse(host.Substring(trenner + 1), out port))
                host = host.Substring(0, trenner);

            if (this.provider == "mysql")
            {
                MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder { Server = host, Database = database, UserID = uid, Password = pwd };
                if (port > 0) b.Port = port;
                verbindungstext = b.ConnectionString;
            }
            else if (this.provider == "postgresql")
            {
                NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder { Host = host, Database = database, Username = uid, Password = pwd };
                if (port > 0) b.Port = (int)port;
                verbindungstext = b.ConnectionString;
            }
        }

        DbConnection neue_verbindung()
        {
            if (provider == "mysql") return new MySqlConnection(verbindungstext);
            if (provider == "postgresql") return new NpgsqlConnection(verbindungstext);
            throw new InvalidOperationException("unbekannter Provider '" + provider + "'");
        }

        void log(string text)
        {
            allg.lst_debug_log.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " " + kennung + text);
        }

        /// <summary>Öffnet die Verbindung, die bis Database_schließen offen bleibt.</summary>
        public void Database_verbinde()
        {
            if (provider == "datei" || (verbindung != null && verbindung.State == ConnectionState.Open)) return;
            try
            {
                verbindung = neue_verbindung();
                verbindung.Open();
            }
            catch (Exception ex)
            {
                log("Verbindung fehlgeschlagen: " + ex.Message);
                Database_schließen();
            }
        }

        /// <summary>
        /// Führt aktion auf der offenen Verbindung aus, sonst auf einer eigenen, die danach wieder
        /// geschlossen wird; bei einem Fehler ist das Ergebnis bei_fehler.
        /// </summary>
        T mit_verbindung<T>(Func<DbConnection, T> aktion, T bei_fehler)
        {
            bool eigene = verbindung == null || verbindung.State != ConnectionState.Open;
            try
            {
                if (eigene)
                {
                    verbindung = neue_verbindung();
                    verbindung.Open();
                }
                return aktion(verbindung);
            }
            catch (Exception ex)
            {
                log(ex.Message);
                return bei_fehler;
            }
            finally
            {
                if (eigene) Database_schließen();
            }
        }

        /// <summary>Ob der Server antwortet (beim Provider "datei": ob die Datei da ist).</summary>
        public bool check_Database_link()
        {
            if (provider == "datei") return file_pfad != "" && File.Exists(file_pfad);
            return mit_verbindung(v =>
            {
                using (DbCommand cmd = v.CreateCommand())
                {
                    cmd.CommandText = "SELECT 1";
                    return Convert.ToInt32(cmd.ExecuteScalar()) == 1;
                }
            }, false);
        }

        public void Database_schließen()
        {
            if (verbindung == null) return;
            verbindung.Dispose();
            verbindung = null;
        }

        /// <summary>Die MAC-Adresse der Seriennummer an der Prozessstation, "none", wenn es keine gibt.</summary>
        public string GetMac_Adress(string serial, string station)
        {
            return suche(serial, new List<string> { station });
        }

        /// <summary>
        /// Die MAC-Adresse der ersten Prozessstation der Liste, an der es eine gibt, sonst "" (get_mac
        /// überschreibt nur mit einem nicht leeren Ergebnis, so bleibt dort die Vorgabe "000").
        /// </summary>
        public string GetMac_Adress(string serial, List<string> stationen)
        {
            string mac = suche(serial, stationen);
            return mac == "none" ? "" : mac;
        }

        string suche(string serial, List<string> stationen)
        {
            if (provider == "datei") return aus_datei(serial);
            return mit_verbindung(v =>
            {
                foreach (string station in stationen)
                    using (DbCommand cmd = v.CreateCommand())
                    {
                        cmd.CommandText = "SELECT mac FROM mac_adressen WHERE seriennummer = @serial AND proc_station = @station";
                        parameter(cmd, "@serial", serial);
                        parameter(cmd, "@station", station);
                        object mac = cmd.ExecuteScalar();
                        if (mac != null && mac != DBNull.Value && mac.ToString() != "") return mac.ToString();
                    }
                return "none";
            }, "none");
        }

        static void parameter(DbCommand cmd, string name, string wert)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            p.Value = wert;
            cmd.Parameters.Add(p);
        }

        string aus_datei(string serial)
        {
            if (file_pfad == "" || !File.Exists(file_pfad))
            {
                log("MAC-Adressendatei fehlt: '" + file_pfad + "'");
                return "none";
            }
            foreach (string zeile in File.ReadAllLines(file_pfad))
            {
                int trenner = zeile.IndexOf(';');
                if (trenner > 0 && zeile.Substring(0, trenner).Trim() == serial && zeile.Substring(trenner + 1).Trim() != "")
                    return zeile.Substring(trenner + 1).Trim();
            }
            return "none";
        }
    }

    static class mjs_debugging
    {
    }
}
