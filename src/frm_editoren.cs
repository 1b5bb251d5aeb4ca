/*
 * Declares the settings editors of the test system. Most classes are thin subclasses of
 * frm_edit_einstellungen. Each passes the main window, a window title, the settings key that names
 * the .aim file, a flag, and either a fixed list of setting names or null. Three of them override
 * neu_laden so that the main window rereads the file they edit. frm_edit_LEDs is a full dialog
 * built on frm_eingabe. It derives a reference path from the chosen adapter and reference type,
 * then copies, checks with the camera or deletes that file, and it can power the module through
 * the power supply and I/O controller, switching it off again when the dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Communication_Library;
using Device;
using matrixvision;

namespace Prüfsystem
{
    /// <summary>Allgemeine Konfiguration (allgemein.aim); das Admin-Passwort ändert der eigene Menüpunkt, die Sperre das Programm.</summary>
    public class frm_edit_all_config : frm_edit_einstellungen
    {
        /// <summary>
        /// The names are the keys lade_config_allgemein reads, so a name added here takes effect
        /// only once that loader reads it too; flags such as schichtfuehrer count as set only for
        /// "1" or "true".
        /// </summary>
        public frm_edit_all_config(frm_pruefsystem hauptfenster) : base(hauptfenster, "Allgemeine Konfiguration", "allgemein", new[] {
            "modul_typ", "Plasma_ablauf_name", "Murr_XML_gruppe", "anleitung", "schaltplan", "schichtfuehrer", "schichtfuehrer_add_only_bad",
            "Schichtfuehrer_Log_pfad", "Schichtfuehrer_sicherung_pfad", "Schichtfuehrer_Passwort", "Schichtfuehrer_serial_retry",
            "Schichtfuehrer_max_err_auft", "sperre_pruefsystem_nach_fehler", "sperre_pruefsystem_nach_fehler_anzahl" }, false) { }
    }

    /// <summary>Schaltschranktyp (schaltschrank.aim): welche Cubes der Schrank hat, je 0 oder 1.</summary>
    public class frm_editor_schaltschrankart : frm_edit_einstellungen
    {
        /// <summary>
        /// Each name matches a flag read by get_schaltschrank_typ and shown by Label_configuration;
        /// only "1" or "true" count as set, so any other value, e.g. "ja", counts as 0.
        /// </summary>
        public frm_editor_schaltschrankart(frm_pruefsystem hauptfenster) : base(hauptfenster, "Schaltschranktyp", "schaltschrank",
            new[] { "murr", "murr_2", "murr_3", "valdalio", "valdalio_2", "valdalio_3", "dina" }, false) { }
    }

    /// <summary>Adressen der Prüfgeräte (geraete_ip.aim).</summary>
    public class frm_edit_geraete_ip : frm_edit_einstellungen
    {
        /// <summary>
        /// fuelle_geraete_addressen builds a device object from each of these names; the netzteil
        /// value feeds three objects: the controller and both channels, "#1" and "#2".
        /// </summary>
        public frm_edit_geraete_ip(frm_pruefsystem hauptfenster) : base(hauptfenster, "Geräte IP-Adressen", "geraete_ip", new[] {
            "mvk_ip", "mvk_ip2", "netzteil", "multimeter", "io", "matrix", "last", "cube", "cube_v2", "valdalio_cube", "valdalio_cube_v2" }, false) { }
    }

    /// <summary>Ausgabe des Prüfberichts (ausgabe.aim).</summary>
    public class frm_edit_ausgabe : frm_edit_einstellungen
    {
        /// <summary>
        /// get_ausgabe_art falls back to 1 for ausgabe_file_retry and to false for
        /// ausgabe_file_as_pruef when a line is missing or unreadable.
        /// </summary>
        public frm_edit_ausgabe(frm_pruefsystem hauptfenster) : base(hauptfenster, "Ausgabe Prüfbericht", "ausgabe",
            new[] { "ausgabe_pfad", "ausgabe_file_name_FT", "ausgabe_file_name_HFT", "ausgabe_file_retry", "ausgabe_file_as_pruef" }, false) { }
    }

    /// <summary>Firmwaredateien je Modultyp (firmwarenamen.aim, "&lt;modul_typ&gt;_&lt;0..2&gt;;datei").</summary>
    public class frm_edit_firmwarenamen : frm_edit_einstellungen
    {
        /// <summary>
        /// check_Firmwarenamen looks up the keys for typ 0 to 15 and firmware 0 to 2, e.g. "5_2",
        /// and treats a relative file name as relative to config_dir.
        /// </summary>
        public frm_edit_firmwarenamen(frm_pruefsystem hauptfenster) : base(hauptfenster, "Firmwarenamen", "firmwarenamen", null, true) { }
    }

    /// <summary>Zusatzfunktionen: MAC-Vergleich, Netzwerkaufzeichnung, Upload (zusatzfunktionen.aim).</summary>
    public class frm_edit_zusatz_pruefung : frm_edit_einstellungen
    {
        /// <summary>
        /// get_zusatz_func reads these four names; the two switches count as on only for "1" or
        /// "true".
        /// </summary>
        public frm_edit_zusatz_pruefung(frm_pruefsystem hauptfenster) : base(hauptfenster, "Zusatzfunktionen", "zusatzfunktionen",
            new[] { "mac_vergleich_mit_valdalio_db", "net_dump", "net_dump_pfad", "auto_upload_datei" }, false) { }
    }

    /// <summary>Shuntwiderstände in Ohm (shunt.aim; get_shuntwert liest Zeile 0 DI-Eingang, 1 Sensor, 2 Aktor).</summary>
    public class frm_edit_shunt : frm_edit_einstellungen
    {
        /// <summary>
        /// lies_zahl reads these by line position, not by name, so a value is found only if its
        /// line sits at the position the summary gives; a comma works as decimal mark, e.g.
        /// "shunt_sensor;0,47" gives 0.47, and a missing or non-numeric value gives 0.
        /// </summary>
        public frm_edit_shunt(frm_pruefsystem hauptfenster) : base(hauptfenster, "Shunt bearbeiten", "shunt",
            new[] { "shunt_di_eingang", "shunt_sensor", "shunt_aktor" }, false) { }
    }

    /// <summary>Lastwiderstand in Ohm (last.aim; get_lastwert liest Zeile 0).</summary>
    public class frm_edit_last : frm_edit_einstellungen
    {
        /// <summary>
        /// lies_zahl reads position 0, so last_0 is found only as the first line of last.aim.
        /// </summary>
        public frm_edit_last(frm_pruefsystem hauptfenster) : base(hauptfenster, "Lastwiderstände bearbeiten", "last", new[] { "last_0" }, false) { }
    }

    /// <summary>Die MAC-Adressendatei ("seriennummer;mac"), aus der die Valdalio-Datenbank mit provider "datei" liest.</summary>
    public class frm_edit_mac : frm_edit_einstellungen
    {
        public frm_edit_mac(frm_pruefsystem hauptfenster) : base(hauptfenster, "MAC-Adressendatei", "mac_adressen", null, true) { }
    }

    /// <summary>
    /// Die Toleranzen des aktuellen Modultyps (toleranzen_&lt;Modulname&gt;.aim), die pruef_init lädt.
    /// Die Zeilen bleiben in ihrer Reihenfolge: der Prüfablauf liest sie nach ihrer Nummer.
    /// </summary>
    public class frm_edit_toleranzen : frm_edit_einstellungen
    {
        /// <summary>
        /// Title and file key both come from get_modul_name for modul_typ as it is when the editor
        /// is created; a later change of the module type does not affect an open editor.
        /// </summary>
        public frm_edit_toleranzen(frm_pruefsystem hauptfenster) : base(hauptfenster, "Toleranzen " + hauptfenster.get_modul_name(hauptfenster.modul_typ), "toleranzen_" + hauptfenster.get_modul_name(hauptfenster.modul_typ), null, false) { }
    }

    /// <summary>Die Adresse der MVK-Safety (mvk_ip in geraete_ip.aim), mit der die Laufzeitdaten abgeholt werden.</summary>
    public class frm_edit_mvk : frm_edit_einstellungen
    {
        /// <summary>
        /// Edits only the mvk_ip line of the shared geraete_ip.aim; the other device addresses are
        /// edited through frm_edit_geraete_ip.
        /// </summary>
        public frm_edit_mvk(cls_mvk cls_Mvk, frm_pruefsystem hauptfenster) : base(hauptfenster, "MVK-Safety", "geraete_ip", new[] { "mvk_ip" }, false) { }

        /// <summary>
        /// Rereads geraete_ip.aim and recreates every device object, not only the MVK, so all
        /// device instances in the main window are replaced.
        /// </summary>
        protected override void neu_laden() { hauptfenster.fuelle_geraete_addressen(); }
    }

    /// <summary>Die Adresse des IDA 100 (mvk_ip2 in geraete_ip.aim), mit der die Laufzeitdaten abgeholt werden.</summary>
    public class frm_edit_ida_100cs : frm_edit_einstellungen
    {
        /// <summary>
        /// Edits only the mvk_ip2 line of the shared geraete_ip.aim.
        /// </summary>
        public frm_edit_ida_100cs(ida100 ida100, frm_pruefsystem hauptfenster) : base(hauptfenster, "IDA 100", "geraete_ip", new[] { "mvk_ip2" }, false) { }

        /// <summary>
        /// Same reload as in frm_edit_mvk: all device objects are recreated, not only ida100.
        /// </summary>
        protected override void neu_laden() { hauptfenster.fuelle_geraete_addressen(); }
    }

    /// <summary>Einstellungen der Datenbanken (datenbank.aim).</summary>
    public class frm_database : frm_edit_einstellungen
    {
        /// <summary>
        /// Valdalio_DB_Proc_Station is stored as a comma list, and a relative Valdalio_DB_File_Pfad
        /// is later joined to config_dir by lade_datenbank.
        /// </summary>
        public frm_database(frm_pruefsystem hauptfenster) : base(hauptfenster, "Datenbank", "datenbank", new[] {
            "Valdalio_DB_UID", "Valdalio_DB_PWD", "Valdalio_DB_Database", "Valdalio_DB_server", "Valdalio_DB_pruefgeraet_nr",
            "Valdalio_DB_File_Pfad", "Valdalio_DB_Proc_Station", "provider", "intern_db" }, false) { }

        /// <summary>
        /// Rereads datenbank.aim into the main window's fields, so the new values apply without a
        /// restart.
        /// </summary>
        protected override void neu_laden() { hauptfenster.lade_datenbank(); }
    }

    /// <summary>
    /// Der LED-Test: die Referenzdateien, mit denen die Kamera die Bereitschaft des Moduls erkennt
    /// (config_dir + [adapter_typ_OT + "_"] + bildpunkte_di16_8_wait_start.shsw / bildpunkte_di8_4_wait_start.shsw).
    /// Das Modul wird versorgt wie beim Modulstart im Prüfablauf; eine mit der Kamera aufgenommene
    /// Referenz wird übernommen, mit der Kamera geprüft oder gelöscht.
    /// </summary>
    public class frm_edit_LEDs : frm_eingabe
    {
        internal NumericUpDown num_adapter;
        internal ComboBox cmb_art;
        internal Label lbl_datei;
        internal CheckBox chk_versorgung;
        internal TextBox txt_quelle;
        internal Button btn_durchsuchen, btn_uebernehmen, btn_pruefen, btn_loeschen;
        private readonly frm_pruefsystem hauptfenster;
        /// <summary>
        /// The devices are referenced once, from the constructor; if the main window later
        /// recreates its devices, this dialog keeps the instances it was given.
        /// </summary>
        private readonly steuer_io steuer_io;
        private readonly steuer_netzteil steuer_netzteil;
        private readonly MatrixVisionCam MatrixVisionCam;

        public frm_edit_LEDs(frm_pruefsystem hauptfenster, steuer_multimeter steuer_multimeter, steuer_io steuer_io, steuer_netzteil steuer_netzteil, MatrixVisionCam MatrixVisionCam) : base("LED-Test bearbeiten")
        {
            this.hauptfenster = hauptfenster;
            this.steuer_io = steuer_io;
            this.steuer_netzteil = steuer_netzteil;
            this.MatrixVisionCam = MatrixVisionCam;

            // Maximum is set before Value in the initializer and adapter_typ_OT is clamped to
            // 0..511, because NumericUpDown throws when Value lies outside Minimum (0 by default)
            // and Maximum; e.g. 600 becomes 511 and -1 becomes 0.
            num_adapter = zeile("Adapter Oberteil (0 = ohne):", new NumericUpDown { Maximum = 511, Value = Math.Min(511, Math.Max(0, hauptfenster.adapter_typ_OT)) });
            cmb_art = zeile("Referenz:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 });
            cmb_art.Items.AddRange(new object[] { "bildpunkte_di16_8_wait_start.shsw", "bildpunkte_di8_4_wait_start.shsw" });
            int typ = hauptfenster.modul_typ;
            // Module types 1, 5, 7, 10, 12 and 15 start on the di8_4 reference; every other type,
            // including the unset -1, starts on di16_8.
            cmb_art.SelectedIndex = typ == 1 || typ == 5 || typ == 7 || typ == 10 || typ == 12 || typ == 15 ? 1 : 0;
            lbl_datei = zeile(null, new Label { AutoSize = true });
            chk_versorgung = zeile(null, new CheckBox { Text = "Modul versorgen (24 V)", AutoSize = true });
            txt_quelle = textfeld("Aufgenommene Referenz:", "");
            FlowLayoutPanel aktionen = zeile(null, new FlowLayoutPanel { AutoSize = true });
            btn_durchsuchen = new Button { Text = "Durchsuchen...", AutoSize = true };
            btn_uebernehmen = new Button { Text = "Übernehmen", AutoSize = true };
            btn_pruefen = new Button { Text = "Mit Kamera prüfen", AutoSize = true };
            btn_loeschen = new Button { Text = "Löschen", AutoSize = true };
            aktionen.Controls.AddRange(new Control[] { btn_durchsuchen, btn_uebernehmen, btn_pruefen, btn_loeschen });
            knoepfe(false);
            btn_ok.Text = "Schließen";

            // These handlers only refresh the label; datei() recomputes the path at each use, so
            // no stored path can go stale.
            num_adapter.ValueChanged += (s, e) => zeige_datei();
            cmb_art.SelectedIndexChanged += (s, e) => zeige_datei();
            // Ticking powers the module and unticking switches it off; FormClosing repeats the off
            // sequence if the box is still ticked.
            chk_versorgung.CheckedChanged += (s, e) => versorgung(chk_versorgung.Checked);
            btn_durchsuchen.Click += (s, e) =>
            {
                // The chosen file is only entered as the source; nothing is copied until
                // Übernehmen is clicked.
                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Referenz (*.shsw)|*.shsw|Alle Dateien|*.*" })
                    if (dlg.ShowDialog(this) == DialogResult.OK) txt_quelle.Text = dlg.FileName;
            };
            btn_uebernehmen.Click += (s, e) => uebernehmen();
            btn_pruefen.Click += (s, e) =>
            {
                // Checks the current reference path with the camera; Item1 chooses the verdict
                // line and Item2 is shown below it.
                Tuple<bool, string> erg = MatrixVisionCam.full_auto_farbe(datei(), false, true, 0);
                MessageBox.Show((erg.Item1 ? "Modul erkannt" : "Modul nicht erkannt") + "\n" + erg.Item2, "LED-Test");
            };
            btn_loeschen.Click += (s, e) =>
            {
                // Deletes only an existing file and only after a Yes; the label is refreshed
                // either way.
                if (File.Exists(datei()) && MessageBox.Show("Referenz " + datei() + " löschen?", "LED-Test", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    File.Delete(datei());
                zeige_datei();
            };
            // Keeps the module from staying powered when the dialog is closed with the box still
            // ticked.
            FormClosing += (s, e) => { if (chk_versorgung.Checked) versorgung(false); };
            zeige_datei();
        }

        /// <summary>Der Pfad, unter dem der Prüfablauf die gewählte Referenz sucht.</summary>
        private string datei()
        {
            // Plain concatenation, so config_dir must end with a directory separator; adapter 0
            // adds no prefix. Example: adapter 3 with the di8_4 entry gives config_dir +
            // "3_bildpunkte_di8_4_wait_start.shsw".
            return hauptfenster.config_dir + (num_adapter.Value != 0 ? num_adapter.Value + "_" : "") + cmb_art.SelectedItem;
        }

        private void zeige_datei()
        {
            // Shows "(vorhanden)" or "(fehlt)" depending on whether the file exists at this
            // moment.
            lbl_datei.Text = datei() + (File.Exists(datei()) ? " (vorhanden)" : " (fehlt)");
        }

        private void uebernehmen()
        {
            try
            {
                // Overwrites an existing reference. An empty or invalid source, a missing source
                // file or a locked target throws, and the message is shown instead; the label is
                // refreshed in both cases.
                File.Copy(txt_quelle.Text, datei(), true);
            }
            catch (Exception e)
            {
                MessageBox.Show("Referenz konnte nicht übernommen werden: " + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            zeige_datei();
        }

        /// <summary>Schaltet die Modulversorgung wie der Modulstart im Prüfablauf ein bzw. wieder aus.</summary>
        private void versorgung(bool ein)
        {
            if (ein)
            {
                // The limits are set first, 0.500 A and then 24.000 V, while the output is still
                // off; the module is then connected through the I/O controller, and only after
                // that is the output switched on.
                steuer_netzteil.set_curr("0.500", "0.500", false);
                steuer_netzteil.set_volt("24.000", "24.000", false);
                steuer_io.set_modul_versorgung(true, false, true, false);
                steuer_netzteil.set_output(true, true, false, false);
            }
            else
            {
                // Switching off runs in reverse order: the output goes off before the module is
                // disconnected.
                steuer_netzteil.set_output(false, false, false, false);
                steuer_io.set_modul_versorgung(false, false, false, false);
            }
        }
    }
}
