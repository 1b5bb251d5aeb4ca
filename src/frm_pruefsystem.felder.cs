/*
 * Holds the shared state of the main window, split over the partial class. Settings fields start
 * as empty strings, false or zero until a loader overwrites them, and most device fields stay null
 * until fuelle_geraete_addressen assigns them. Code that uses them must therefore run after
 * lade_alle_einstellungen. Some fields, such as pruefung_laeuft and hold_on_btn, are set by menu
 * handlers in the UI thread and read during a test run.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Communication_Library;
using Device;
using DLL_Pruefsystem_allg;
using matrixvision;
using murrelektronik;
using murrelektronik.IoCubeV2;
using PCAPLib;

namespace Prüfsystem
{
    /// <summary>
    /// Die Felder des Hauptfensters: die Steuerelemente, die InitializeComponent anlegt, und die
    /// Zustände, Einstellungen und Prüfgeräte, die die Teildateien lesen.
    /// </summary>
    public partial class frm_pruefsystem : Form
    {
        public frm_pruefsystem()
        {
            // Loads no settings: config_dir and the device fields remain unset after construction.
            InitializeComponent();
        }

        #region Steuerelemente
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ToolStripMenuItem TMS_allconfig;
        internal System.Windows.Forms.ToolStripMenuItem TSM_Check;
        internal System.Windows.Forms.ToolStripMenuItem TSM_DEBUG_INFOS;
        /// <summary>
        /// The hold handler disables this item during its password prompt and reads its Checked
        /// state to toggle hold_on_btn.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem TSM_Hold_ON_spezifischer_Pruefung;
        internal System.Windows.Forms.ToolStripMenuItem TSM_Pruefgruppeausw;
        internal System.Windows.Forms.ToolStripMenuItem TSM_Zusatz_direkt_soft_prog_gruppe_start;
        /// <summary>
        /// TSM_ablauf_erweitert_show_Click reads this item's Checked state to toggle
        /// plasma_erweiterte_ansicht.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem TSM_ablauf_erweitert_show;
        internal System.Windows.Forms.ToolStripMenuItem TSM_auftrag;
        internal System.Windows.Forms.ToolStripMenuItem âktualisierungszeitenTestenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TSM_beenden;
        internal System.Windows.Forms.ToolStripMenuItem TSM_debug_log;
        internal System.Windows.Forms.ToolStripMenuItem TSM_edit_mvk;
        internal System.Windows.Forms.ToolStripMenuItem TSM_edit_shunt;
        internal System.Windows.Forms.ToolStripMenuItem TSM_firmewarenamen;
        internal System.Windows.Forms.ToolStripMenuItem TSM_ida100;
        internal System.Windows.Forms.ToolStripMenuItem TSM_info;
        internal System.Windows.Forms.ToolStripMenuItem TSM_powerUpTestmodusSlaveDatenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TSM_pruef_hold;
        internal System.Windows.Forms.ToolStripMenuItem TSM_schichtfuehrer;
        internal System.Windows.Forms.ToolStripMenuItem anleitungToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ausgabePrüfberichtToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem benutzereingabeToolStripMenuItem;
        internal System.Windows.Forms.Button btn_anhalten;
        internal System.Windows.Forms.Button btn_exit;
        internal System.Windows.Forms.CheckBox chk_extra_info;
        internal System.Windows.Forms.ToolStripMenuItem clearOutputToolStripMenuItem;
        internal System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.ColumnHeader columnHeader3;
        internal System.Windows.Forms.ColumnHeader columnHeader4;
        internal System.Windows.Forms.ColumnHeader columnHeader5;
        internal System.Windows.Forms.ColumnHeader columnHeader6;
        internal System.Windows.Forms.ColumnHeader columnHeader7;
        internal System.Windows.Forms.ColumnHeader columnHeader8;
        internal System.Windows.Forms.ColumnHeader columnHeader9;
        internal System.Windows.Forms.ToolStripMenuItem cubeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cubeV2ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem dateiAutoUploadauswahlToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem datenbankToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem dbcloseToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem debugLogAnzeigenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem debugMacToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deletArpCachToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem diagnoseAdminToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem eDITToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem eLastToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem erfassenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem extractNumberToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem extrasToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem fehlerDruckenToolStripMenuItem;
        internal System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.ToolStripMenuItem hmp4040ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem lEDTestBearbeitenToolStripMenuItem;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.ToolStripMenuItem laufzeitdatenAbholenToolStripMenuItem;
        internal System.Windows.Forms.Label lbl_Artikelnummer;
        internal System.Windows.Forms.Label lbl_Auftragsnummer;
        /// <summary>
        /// lbl_Schrank and lbl_Schrank2 are filled by Label_configuration with the cabinet flags
        /// and the adapter coding.
        /// </summary>
        internal System.Windows.Forms.Label lbl_Schrank;
        internal System.Windows.Forms.Label lbl_Schrank2;
        internal System.Windows.Forms.Label lbl_adapter;
        internal System.Windows.Forms.Label lbl_anz_artikelnummer;
        internal System.Windows.Forms.Label lbl_anz_auftragsnummer;
        internal System.Windows.Forms.Label lbl_anz_gut;
        internal System.Windows.Forms.Label lbl_anz_schlecht;
        internal System.Windows.Forms.Label lbl_anzeige_dummy;
        internal System.Windows.Forms.Label lbl_einzel_schritt;
        internal System.Windows.Forms.Label lbl_fail;
        internal System.Windows.Forms.Label lbl_ges;
        internal System.Windows.Forms.Label lbl_ignore;
        internal System.Windows.Forms.Label lbl_menge;
        internal System.Windows.Forms.Label lbl_pass;
        internal System.Windows.Forms.Label lbl_serial;
        internal System.Windows.Forms.Label lbl_suche_Geraete;
        /// <summary>
        /// Made visible only while a menu-started sequence runs.
        /// </summary>
        internal System.Windows.Forms.Label lbl_work;
        internal System.Windows.Forms.ListView lst_gruppe;
        internal System.Windows.Forms.ListView lst_lan_status;
        internal System.Windows.Forms.ListView lst_pruefung;
        internal System.Windows.Forms.ToolStripMenuItem mACAdressendateiToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem macAbrufToolStripMenuItem;
        /// <summary>
        /// Disabled during a menu-started run, so no second action can start while DoEvents is
        /// pumping messages.
        /// </summary>
        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem modulToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem multimeterSingelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem netztwerkadapterToolStripMenuItem;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.ProgressBar pgb_pruefung_fortschritt;
        internal System.Windows.Forms.ProgressBar pgb_pruefung_running;
        internal System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.PictureBox pictureBox2;
        internal System.Windows.Forms.ToolStripMenuItem plasmaToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem powerUPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem prüfListviewAbspeichernToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem prüfListviewLadenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem prüfgeräteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem prüfungToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem sHSwMatrixToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem saveXMLToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem schaltplanToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem selbsttestToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem serviceTicketToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem setOutputToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem spzeditorToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem startenToolStripMenuItem;
        internal System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripMenuItem tESTFunktionenToolStripMenuItem;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        internal System.Windows.Forms.ToolStripMenuItem testGeräteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem testInterneDBPostgresqlToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem testModusStartenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem testPrüfablaufToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem testeVergleichToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toleranzenBearbeitenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        internal System.Windows.Forms.Timer trm_device;
        internal System.Windows.Forms.Timer trm_input;
        internal System.Windows.Forms.ToolStripMenuItem tsm_Datensicherung;
        /// <summary>
        /// tsm_abaluf_bearbeiten, tsm_pruefablauf_auswahl and tsm_edit_admin_paswd are each
        /// disabled by their own handler for as long as its password dialog and follow-up dialogs
        /// are open.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem tsm_abaluf_bearbeiten;
        internal System.Windows.Forms.ToolStripMenuItem tsm_adapter_ut_ignor;
        internal System.Windows.Forms.ToolStripMenuItem tsm_aktualisierungswartezeiten;
        internal System.Windows.Forms.ToolStripMenuItem tsm_beiFehlerPrüfungFortsetzen;
        internal System.Windows.Forms.ToolStripMenuItem tsm_dummy;
        internal System.Windows.Forms.ToolStripMenuItem tsm_dummy_edit;
        internal System.Windows.Forms.ToolStripMenuItem tsm_dummy_reset;
        internal System.Windows.Forms.ToolStripMenuItem tsm_edit_admin_paswd;
        internal System.Windows.Forms.ToolStripMenuItem tsm_geraet_ip;
        internal System.Windows.Forms.ToolStripMenuItem tsm_lastwid;
        internal System.Windows.Forms.ToolStripMenuItem tsm_pruefablauf_auswahl;
        internal System.Windows.Forms.ToolStripMenuItem tsm_schicht_clear_auftrag;
        internal System.Windows.Forms.ToolStripMenuItem tsm_schicht_log;
        internal System.Windows.Forms.ToolStripMenuItem tsm_schrnak_info_fenster;
        internal System.Windows.Forms.ToolStripMenuItem tsm_toleranzenm;
        internal System.Windows.Forms.ToolStripMenuItem tsm_typ_conf;
        internal System.Windows.Forms.ToolStripStatusLabel tss_lbl_update;
        internal System.Windows.Forms.ToolStripMenuItem valdalioDBInfoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem valdalioDBMacToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem valdalioDBTestToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem zusatzFunktionenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem zusatzprüfungenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem überToolStripMenuItem;
        #endregion

        #region Prüfablauf
        internal bool FT, HFT;
        /// <summary>
        /// hold_on_btn is toggled by TSM_Hold_ON_spezifischer_Pruefung_Click behind the admin
        /// password.
        /// </summary>
        internal bool ignore_error, hold_on, hold_on_btn, debug_infos, debug_mac, zusatz_infos;
        /// <summary>
        /// adapter_typ_OT may hold any int; the LED editor clamps it to 0..511 before using it as
        /// the adapter prefix.
        /// </summary>
        internal int adapter_typ_OT, adapter_typ_UT;
        /// <summary>
        /// Nine zeros until the adapter coding is read; Label_configuration shows each next to its
        /// number.
        /// </summary>
        internal string adapter_bin_OT = "000000000", adapter_bin_UT = "000000000";
        internal bool ignor_FT_UT;
        /// <summary>
        /// -1 until a module type is set. For -1 the LED editor picks the di16_8 reference, and the
        /// firmware keys start at type 0, so none of them matches.
        /// </summary>
        internal int modul_typ = -1;
        internal int manuel_pruefgruppe;
        internal bool geprüft_ok;
        internal int gut, schlecht, insgesamt, pruef_sec, teiler;
        internal bool abbrechen, start, stop, notaus, lichtvorhang_unterbrochen;
        internal bool FI_vor_Nothalt, F_vor_Nothalt, FI_nach_Nothalt, F_nach_Nothalt, F_24Volt, F_Mico;
        /// <summary>
        /// pruefung_laeuft is held true while the menu-started worker thread is alive and reset to
        /// false once the thread ends.
        /// </summary>
        internal bool cube_aktualisieren, cube_check_laeuft, pruefung_laeuft;
        /// <summary>
        /// plasma_erweiterte_ansicht is toggled by TSM_ablauf_erweitert_show_Click behind the admin
        /// password.
        /// </summary>
        internal bool only_testmodus_test, start_ohne_analog_gruppe, plasma_erweiterte_ansicht;
        /// <summary>
        /// These list boxes are created with the form, so they are not null from construction on,
        /// even before a test has run.
        /// </summary>
        internal ListBox lst_ok_nio = new ListBox();
        internal ListBox lst_zusatz_titel = new ListBox();
        internal ListBox lst_ok_nio_soll = new ListBox();
        /// <summary>
        /// Three entries, all false at start.
        /// </summary>
        internal bool[] dummy_ok = new bool[3];
        internal string mac = "", mac_modul = "", netx_version = "", saftey_version = "";
        internal Prüfsystem.Prueffunktionen.ablauf Plasma_ablauf;
        internal bool vorschau;
        internal bool einheiten = true;
        /// <summary>
        /// Replaced by each menu-started run; the UI thread polls IsAlive on it until the run ends.
        /// </summary>
        internal Thread worker;
        internal int ges_teil, laufzeit;
        #endregion

        #region Einstellungen
        /// <summary>
        /// No initializer, so it is null until set, while every .aim path is built by appending to
        /// it; it must be set, ending with a directory separator, before any loader runs.
        /// </summary>
        internal string config_dir;
        /// <summary>
        /// Empty until lade_config_allgemein reads admin_passwort, which also falls back to "" when
        /// that line is missing.
        /// </summary>
        internal string passwd = "";
        /// <summary>
        /// One flag per cabinet setting, read by get_schaltschrank_typ; missing lines leave them
        /// false.
        /// </summary>
        internal bool valdalio, valdalio_2, valdalio_3, murr, murr_2, murr_3, dina;
        internal string mvk_ip = "", mvk_ip2 = "";
        /// <summary>
        /// Three slots per module type for types 0 to 15; check_Firmwarenamen replaces the whole
        /// array with a fresh one.
        /// </summary>
        internal string[] hash = new string[3 * 16];
        internal bool mac_vergleich_mit_valdalio_db;
        internal bool net_dump;
        internal string net_dump_pfad = "";
        internal bool ausgabe_file_as_pruef;
        internal string ausgabe_file_name_FT = "", ausgabe_file_name_HFT = "";
        /// <summary>
        /// 1 both here and as the loader's fallback, so with the line missing the value is the same
        /// before and after loading.
        /// </summary>
        internal int ausgabe_file_retry = 1;
        internal string ausgabe_pfad = "", auto_upload_datei = "", intern_db = "";
        /// <summary>
        /// Plasma_ablauf_name is the sequence file name without .aim; the selection dialog writes
        /// it back to allgemein.aim.
        /// </summary>
        internal string Murr_XML_gruppe = "", Plasma_ablauf_name = "";
        internal string Valdalio_DB_UID = "", Valdalio_DB_PWD = "", Valdalio_DB_Database = "", Valdalio_DB_server = "", Valdalio_DB_File_Pfad = "";
        internal string Valdalio_DB_pruefgeraet_nr = "";
        /// <summary>
        /// lade_datenbank replaces this list instead of clearing it, so a reference taken earlier
        /// keeps the old list.
        /// </summary>
        internal List<string> Valdalio_DB_Proc_Station = new List<string>();
        internal string provider = "";
        internal bool system_sperre, sperre_pruefsystem_nach_fehler;
        /// <summary>
        /// 0 until loaded; lade_config_allgemein falls back to 3.
        /// </summary>
        internal int sperre_pruefsystem_nach_fehler_anzahl;
        internal List<string> lst_serials = new List<string>();
        /// <summary>
        /// After loading, the two paths are joined to config_dir, so an empty setting becomes
        /// config_dir itself.
        /// </summary>
        internal string Schichtfuehrer_Log_pfad = "", Schichtfuehrer_sicherung_pfad = "", Schichtfuehrer_Passwort = "";
        /// <summary>
        /// 0 until loaded, then 3 and 5 unless the file sets other values.
        /// </summary>
        internal int Schichtfuehrer_serial_retry, Schichtfuehrer_max_err_auft;
        internal bool schichtfuehrer, schichtfuehrer_add_only_bad;
        internal BIB_Schichtfuehrer.schichtfuehrer schicht;
        #endregion

        #region Prüfgeräte
        /// <summary>
        /// allg is created with the form. FileHdl is not, and it must be assigned before
        /// schreibe_einstellung saves through it.
        /// </summary>
        internal allg allg = new allg();
        internal FileHdl FileHdl;
        /// <summary>
        /// All of these stay null until fuelle_geraete_addressen runs, and each call replaces them
        /// with new instances; an object that stored an earlier reference, as frm_edit_LEDs does in
        /// its constructor, keeps the earlier one.
        /// </summary>
        internal steuer_netzteil steuer_netzteil;
        internal steuer_io steuer_io;
        internal steuer_multimeter steuer_multimeter;
        internal steuer_matrix steuer_matrix;
        internal steuer_last steuer_last;
        /// <summary>
        /// Two channel objects over the same supply, addressed with the "#1" and "#2" suffixes.
        /// </summary>
        internal netzteil netzteil1, netzteil2;
        internal multimeter multimeter;
        internal cls_mvk cls_Mvk;
        internal ida100 ida100;
        internal MatrixVisionCam MatrixVisionCam;
        /// <summary>
        /// Each type holds two instances: murrCube and valdalioCube share a class, as do murrCubeV2
        /// and valdalioCubeV2, but each instance uses its own address setting.
        /// </summary>
        internal murrCube murrCube, valdalioCube;
        internal murrCubeV2 murrCubeV2, valdalioCubeV2;
        /// <summary>
        /// Created anew together with the other devices, without an address.
        /// </summary>
        internal dump_net dump_net;
        #endregion
    }
}
