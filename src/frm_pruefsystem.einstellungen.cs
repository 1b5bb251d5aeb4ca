/*
 * Reads and writes the plain-text settings and copies them into the main window's fields.
 * lade_einstellungen returns the lines of one file, the three einstellung overloads pick a value
 * by name with a fallback, and lies_zahl picks a number by line position. schreibe_einstellung
 * replaces one name and saves the file through FileHdl. Each loader reads one file into its group
 * of fields, and lade_alle_einstellungen runs them all; fuelle_geraete_addressen also creates the
 * device objects from the addresses it reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Communication_Library;
using Device;
using matrixvision;
using murrelektronik;
using murrelektronik.IoCubeV2;
using PCAPLib;

namespace Prüfsystem
{
    /// <summary>
    /// Die Einstellungen liegen als "name;wert"-Zeilen in &lt;config_dir&gt;&lt;schluessel&gt;.aim; FileHdl
    /// schreibt sie, die Lader hier lesen sie in die Felder des Hauptfensters.
    /// </summary>
    public partial class frm_pruefsystem : Form
    {
        /// <summary>Die Zeilen der Einstellungsdatei, leer, wenn es sie nicht gibt.</summary>
        internal string[] lade_einstellungen(string schluessel)
        {
            // Plain concatenation, so config_dir must end with a directory separator; a missing
            // file yields an empty array, which makes every lookup return its default.
            string datei = config_dir + schluessel + ".aim";
            return File.Exists(datei) ? File.ReadAllLines(datei) : new string[0];
        }

        /// <summary>Der Wert zu name; vorgabe, wenn die Zeile fehlt oder kein ';' hat.</summary>
        internal string einstellung(string[] zeilen, string name, string vorgabe)
        {
            // The first matching line wins, and names are compared exactly and case-sensitively.
            // trenner > 0 skips lines without ';' and lines that start with it. The value is
            // everything after the first ';', so "ausgabe_pfad;a;b" yields "a;b".
            foreach (string zeile in zeilen)
            {
                int trenner = zeile.IndexOf(';');
                if (trenner > 0 && zeile.Substring(0, trenner) == name) return zeile.Substring(trenner + 1);
            }
            return vorgabe;
        }

        internal bool einstellung(string[] zeilen, string name, bool vorgabe)
        {
            // The default is passed on as "1" or "0" so that a missing line maps back to it. Only
            // "1" or "true", in any case and trimmed, count as true, so a present value such as
            // "ja" or "2" gives false even when the default is true.
            string wert = einstellung(zeilen, name, vorgabe ? "1" : "0").Trim().ToLowerInvariant();
            return wert == "1" || wert == "true";
        }

        internal int einstellung(string[] zeilen, string name, int vorgabe)
        {
            // Passing "" as the default makes a missing line fail TryParse, so a missing value and
            // a non-numeric one such as "drei" both return vorgabe.
            return int.TryParse(einstellung(zeilen, name, ""), out int wert) ? wert : vorgabe;
        }

        /// <summary>Der Zahlenwert (Feld 1) der Zeile index; 0, wenn sie fehlt oder keine Zahl ist.</summary>
        internal double lies_zahl(string schluessel, int index)
        {
            // Rereads the file on every call; index is a line position, not a name.
            string[] zeilen = lade_einstellungen(schluessel);
            if (index >= zeilen.Length) return 0;
            string[] feld = zeilen[index].Split(';');
            // The comma is turned into a dot and the number parsed invariantly, so
            // "shunt_aktor;0,47" gives 0.47; a line without ';', a non-number or a missing line
            // gives 0.
            return feld.Length > 1 && double.TryParse(feld[1].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double wert) ? wert : 0;
        }

        /// <summary>Ändert einen Wert der Einstellungsdatei; die übrigen Zeilen bleiben.</summary>
        internal void schreibe_einstellung(string schluessel, string name, string wert)
        {
            // Drops every line for this name, duplicates included, and appends the new line at the
            // end, which shifts the positions lies_zahl reads by index. Because ';' is part of the
            // prefix, writing murr removes "murr;0" but keeps "murr_2;1".
            List<string> zeilen = lade_einstellungen(schluessel).Where(z => !z.StartsWith(name + ";")).ToList();
            zeilen.Add(name + ";" + wert);
            // FileHdl must be assigned before any setting is written.
            FileHdl.save_config(schluessel, zeilen.ToArray(), version());
        }

        void lade_config_allgemein()
        {
            string[] z = lade_einstellungen("allgemein");
            passwd = einstellung(z, "admin_passwort", "");
            Plasma_ablauf_name = einstellung(z, "Plasma_ablauf_name", "");
            Murr_XML_gruppe = einstellung(z, "Murr_XML_gruppe", "");
            schichtfuehrer = einstellung(z, "schichtfuehrer", false);
            schichtfuehrer_add_only_bad = einstellung(z, "schichtfuehrer_add_only_bad", false);
            // Relative (auch leere) Pfade des Schichtführers gelten im Einstellungsordner.
            Schichtfuehrer_Log_pfad = Path.Combine(config_dir, einstellung(z, "Schichtfuehrer_Log_pfad", ""));
            // Path.Combine keeps a rooted value as it is, so "D:\sicher" stays unchanged, while an
            // empty value yields config_dir itself.
            Schichtfuehrer_sicherung_pfad = Path.Combine(config_dir, einstellung(z, "Schichtfuehrer_sicherung_pfad", ""));
            Schichtfuehrer_Passwort = einstellung(z, "Schichtfuehrer_Passwort", "");
            // A missing or non-numeric entry falls back to 3 retries and 5 errors, and
            // sperre_pruefsystem_nach_fehler_anzahl falls back to 3.
            Schichtfuehrer_serial_retry = einstellung(z, "Schichtfuehrer_serial_retry", 3);
            Schichtfuehrer_max_err_auft = einstellung(z, "Schichtfuehrer_max_err_auft", 5);
            sperre_pruefsystem_nach_fehler = einstellung(z, "sperre_pruefsystem_nach_fehler", false);
            sperre_pruefsystem_nach_fehler_anzahl = einstellung(z, "sperre_pruefsystem_nach_fehler_anzahl", 3);
            system_sperre = einstellung(z, "system_sperre", false);
            // check_modultyp runs last, after all general values are in place.
            check_modultyp();
        }

        /// <summary>Zeigt die Konfiguration in den Schrank-Labels: Schaltschranktyp und Adaptercodierung.</summary>
        void Label_configuration()
        {
            // namen and typ are parallel arrays: the flag at index i belongs to the name at index
            // i. With only murr and dina set the label reads "Schaltschrank: murr, dina"; with
            // none set it reads "Schaltschrank: " and nothing more.
            string[] namen = { "murr", "murr_2", "murr_3", "valdalio", "valdalio_2", "valdalio_3", "dina" };
            bool[] typ = { murr, murr_2, murr_3, valdalio, valdalio_2, valdalio_3, dina };
            lbl_Schrank.Text = "Schaltschrank: " + string.Join(", ", namen.Where((name, i) => typ[i]));
            lbl_Schrank2.Text = "Adapter OT: " + adapter_bin_OT + " (" + adapter_typ_OT + ")\nAdapter UT: " + adapter_bin_UT + " (" + adapter_typ_UT + ")";
        }

        internal void get_schaltschrank_typ()
        {
            string[] z = lade_einstellungen("schaltschrank");
            // Any flag without a "1" or "true" line is false.
            murr = einstellung(z, "murr", false);
            murr_2 = einstellung(z, "murr_2", false);
            murr_3 = einstellung(z, "murr_3", false);
            valdalio = einstellung(z, "valdalio", false);
            valdalio_2 = einstellung(z, "valdalio_2", false);
            valdalio_3 = einstellung(z, "valdalio_3", false);
            dina = einstellung(z, "dina", false);
        }

        /// <summary>Liest die Geräteadressen und legt die Prüfgeräte damit an.</summary>
        internal void fuelle_geraete_addressen()
        {
            string[] z = lade_einstellungen("geraete_ip");
            // The two MVK addresses are stored first because cls_mvk and ida100 below are created
            // from these fields.
            mvk_ip = einstellung(z, "mvk_ip", "");
            mvk_ip2 = einstellung(z, "mvk_ip2", "");
            // Every call creates new instances and replaces the previous ones in these fields. The
            // power-supply address is used three times: the controller gets it as it is, and the
            // channels get "#1" and "#2" appended, e.g. "A" becomes "A#1" and "A#2".
            steuer_netzteil = new steuer_netzteil(einstellung(z, "netzteil", ""));
            netzteil1 = new netzteil(einstellung(z, "netzteil", "") + "#1");
            netzteil2 = new netzteil(einstellung(z, "netzteil", "") + "#2");
            steuer_multimeter = new steuer_multimeter(einstellung(z, "multimeter", ""));
            multimeter = new multimeter(einstellung(z, "multimeter", ""));
            steuer_io = new steuer_io(einstellung(z, "io", ""));
            steuer_matrix = new steuer_matrix(einstellung(z, "matrix", ""));
            steuer_last = new steuer_last(einstellung(z, "last", ""));
            cls_Mvk = new cls_mvk(mvk_ip);
            ida100 = new ida100(mvk_ip2);
            MatrixVisionCam = new MatrixVisionCam();
            murrCube = new murrCube(einstellung(z, "cube", ""));
            murrCubeV2 = new murrCubeV2(einstellung(z, "cube_v2", ""));
            // valdalioCube and valdalioCubeV2 use the same classes as murrCube and murrCubeV2,
            // only with their own address settings.
            valdalioCube = new murrCube(einstellung(z, "valdalio_cube", ""));
            valdalioCubeV2 = new murrCubeV2(einstellung(z, "valdalio_cube_v2", ""));
            dump_net = new dump_net();
        }

        void get_ausgabe_art()
        {
            string[] z = lade_einstellungen("ausgabe");
            ausgabe_pfad = einstellung(z, "ausgabe_pfad", "");
            ausgabe_file_name_FT = einstellung(z, "ausgabe_file_name_FT", "");
            ausgabe_file_name_HFT = einstellung(z, "ausgabe_file_name_HFT", "");
            // The fallbacks match the field initializers: 1 retry and false.
            ausgabe_file_retry = einstellung(z, "ausgabe_file_retry", 1);
            ausgabe_file_as_pruef = einstellung(z, "ausgabe_file_as_pruef", false);
        }

        /// <summary>
        /// Bildet den Hash jeder eingetragenen Firmwaredatei (bis zu drei je Modultyp); eine Datei,
        /// die sich nicht lesen lässt, wird gemeldet.
        /// </summary>
        void check_Firmwarenamen()
        {
            string[] z = lade_einstellungen("firmwarenamen");
            // A fresh array of 48 slots is created on each call, so hashes of entries removed
            // since the last call are gone.
            hash = new string[3 * 16];
            // Reads the keys "<typ>_<firmware>" for typ 0 to 15 and firmware 0 to 2, e.g. "5_2";
            // keys outside this range are never read.
            for (int typ = 0; typ < 16; typ++)
                for (int firmware = 0; firmware < 3; firmware++)
                {
                    string datei = einstellung(z, typ + "_" + firmware, "");
                    // Empty entries are skipped. A rooted path is used as it is, and any other is
                    // appended directly to config_dir. Each unreadable file raises its own message
                    // box.
                    if (datei != "" && !make_hash(Path.IsPathRooted(datei) ? datei : config_dir + datei, typ, firmware))
                        MessageBox.Show("Firmwaredatei nicht lesbar: " + datei, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        void get_zusatz_func()
        {
            string[] z = lade_einstellungen("zusatzfunktionen");
            mac_vergleich_mit_valdalio_db = einstellung(z, "mac_vergleich_mit_valdalio_db", false);
            net_dump = einstellung(z, "net_dump", false);
            net_dump_pfad = einstellung(z, "net_dump_pfad", "");
            auto_upload_datei = einstellung(z, "auto_upload_datei", "");
        }

        internal void lade_datenbank()
        {
            string[] z = lade_einstellungen("datenbank");
            Valdalio_DB_UID = einstellung(z, "Valdalio_DB_UID", "");
            Valdalio_DB_PWD = einstellung(z, "Valdalio_DB_PWD", "");
            Valdalio_DB_Database = einstellung(z, "Valdalio_DB_Database", "");
            Valdalio_DB_server = einstellung(z, "Valdalio_DB_server", "");
            Valdalio_DB_pruefgeraet_nr = einstellung(z, "Valdalio_DB_pruefgeraet_nr", "");
            Valdalio_DB_File_Pfad = einstellung(z, "Valdalio_DB_File_Pfad", "");
            // Unlike the shift-leader paths, an empty value stays empty here instead of becoming
            // config_dir; a relative value is joined to config_dir and a rooted one is kept.
            if (Valdalio_DB_File_Pfad != "") Valdalio_DB_File_Pfad = Path.Combine(config_dir, Valdalio_DB_File_Pfad);
            // The value is split at commas, trimmed and stripped of empty parts, so " S1, ,S2 "
            // gives ["S1", "S2"] and an empty value gives an empty list; each call assigns a new
            // list.
            Valdalio_DB_Proc_Station = einstellung(z, "Valdalio_DB_Proc_Station", "").Split(',').Select(s => s.Trim()).Where(s => s != "").ToList();
            provider = einstellung(z, "provider", "");
            intern_db = einstellung(z, "intern_db", "");
        }

        /// <summary>Hält die Sperre des Prüfsystems in den Einstellungen, damit sie einen Neustart übersteht.</summary>
        void system_sperre_write(bool sperre)
        {
            // Written as "1" or "0", both forms the bool reader accepts.
            schreibe_einstellung("allgemein", "system_sperre", sperre ? "1" : "0");
        }

        /// <summary>Extras → Admin Passwort ändern: hinter dem Passwort das neue abfragen und in allgemein.aim speichern.</summary>
        private void tsm_edit_admin_paswd_Click(object sender, EventArgs e)
        {
            tsm_edit_admin_paswd.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == DialogResult.OK)
            {
                frm_inputbox eingabe = new frm_inputbox("Admin Passwort ändern", "Neues Passwort:");
                if (eingabe.ShowDialog() == DialogResult.OK)
                {
                    // lade_config_allgemein then rereads all general settings, so passwd holds the
                    // new value for the next prompt.
                    schreibe_einstellung("allgemein", "admin_passwort", eingabe.rueckgabe);
                    lade_config_allgemein();
                }
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            tsm_edit_admin_paswd.Enabled = true;
        }

        /// <summary>Lädt alle Einstellungen und legt die Prüfgeräte an.</summary>
        void lade_alle_einstellungen()
        {
            // Every loader builds its path from config_dir, so config_dir must be set before this
            // runs; each loader reads only its own file.
            lade_config_allgemein();
            get_schaltschrank_typ();
            fuelle_geraete_addressen();
            get_ausgabe_art();
            check_Firmwarenamen();
            get_zusatz_func();
            lade_datenbank();
        }
    }
}
