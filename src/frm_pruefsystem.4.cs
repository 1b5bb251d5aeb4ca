#region INCLUDES

using System;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using Prüfsystem.Properties;

#endregion INCLUDES

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        /// <summary>
        /// Initialisiert die Komponenten.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_pruefsystem));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_menge = new System.Windows.Forms.Label();
            this.lbl_Auftragsnummer = new System.Windows.Forms.Label();
            this.lbl_Artikelnummer = new System.Windows.Forms.Label();
            this.lbl_anz_artikelnummer = new System.Windows.Forms.Label();
            this.lbl_anz_auftragsnummer = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbl_anz_schlecht = new System.Windows.Forms.Label();
            this.lbl_anz_gut = new System.Windows.Forms.Label();
            this.lbl_ges = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbl_serial = new System.Windows.Forms.Label();
            this.lst_gruppe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lbl_pass = new System.Windows.Forms.Label();
            this.lbl_fail = new System.Windows.Forms.Label();
            this.lst_pruefung = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_Datensicherung = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_beenden = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfgeräteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_Check = new System.Windows.Forms.ToolStripMenuItem();
            this.benutzereingabeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_auftrag = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fehlerDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_Pruefgruppeausw = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_pruef_hold = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_Hold_ON_spezifischer_Pruefung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_beiFehlerPrüfungFortsetzen = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TMS_allconfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_typ_conf = new System.Windows.Forms.ToolStripMenuItem();
            this.ausgabePrüfberichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_geraet_ip = new System.Windows.Forms.ToolStripMenuItem();
            this.netztwerkadapterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_edit_mvk = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_ida100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toleranzenBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_toleranzenm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_aktualisierungswartezeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.zusatzprüfungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_abaluf_bearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_pruefablauf_auswahl = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_edit_shunt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_lastwid = new System.Windows.Forms.ToolStripMenuItem();
            this.lEDTestBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mACAdressendateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_firmewarenamen = new System.Windows.Forms.ToolStripMenuItem();
            this.selbsttestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_dummy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_dummy_reset = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_dummy_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_edit_admin_paswd = new System.Windows.Forms.ToolStripMenuItem();
            this.zusatzFunktionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_adapter_ut_ignor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_schrnak_info_fenster = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_DEBUG_INFOS = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_Zusatz_direkt_soft_prog_gruppe_start = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_ablauf_erweitert_show = new System.Windows.Forms.ToolStripMenuItem();
            this.debugLogAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_schichtfuehrer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_schicht_log = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_schicht_clear_auftrag = new System.Windows.Forms.ToolStripMenuItem();
            this.serviceTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.erfassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datenbankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_info = new System.Windows.Forms.ToolStripMenuItem();
            this.überToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anleitungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schaltplanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnoseAdminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valdalioDBTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valdalioDBInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valdalioDBMacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dbcloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletArpCachToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testInterneDBPostgresqlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modulToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testModusStartenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laufzeitdatenAbholenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.âktualisierungszeitenTestenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testeVergleichToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugMacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tESTFunktionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macAbrufToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfListviewAbspeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfListviewLadenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateiAutoUploadauswahlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testGeräteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hmp4040ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sHSwMatrixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eLastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multimeterSingelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plasmaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cubeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cubeV2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testPrüfablaufToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eDITToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spzeditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_debug_log = new System.Windows.Forms.ToolStripMenuItem();
            this.trm_input = new System.Windows.Forms.Timer(this.components);
            this.lbl_work = new System.Windows.Forms.Label();
            this.lbl_Schrank2 = new System.Windows.Forms.Label();
            this.lbl_ignore = new System.Windows.Forms.Label();
            this.trm_device = new System.Windows.Forms.Timer(this.components);
            this.lbl_einzel_schritt = new System.Windows.Forms.Label();
            this.lbl_adapter = new System.Windows.Forms.Label();
            this.lbl_anzeige_dummy = new System.Windows.Forms.Label();
            this.chk_extra_info = new System.Windows.Forms.CheckBox();
            this.lbl_Schrank = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tss_lbl_update = new System.Windows.Forms.ToolStripStatusLabel();
            this.lst_lan_status = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_anhalten = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pgb_pruefung_fortschritt = new System.Windows.Forms.ProgressBar();
            this.pgb_pruefung_running = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_suche_Geraete = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Controls.Add(this.lbl_menge);
            this.groupBox1.Controls.Add(this.lbl_Auftragsnummer);
            this.groupBox1.Controls.Add(this.lbl_Artikelnummer);
            this.groupBox1.Controls.Add(this.lbl_anz_artikelnummer);
            this.groupBox1.Controls.Add(this.lbl_anz_auftragsnummer);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(218, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auftragsdaten";
            // 
            // lbl_menge
            // 
            this.lbl_menge.AutoSize = true;
            this.lbl_menge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_menge.Location = new System.Drawing.Point(127, 75);
            this.lbl_menge.Name = "lbl_menge";
            this.lbl_menge.Size = new System.Drawing.Size(0, 15);
            this.lbl_menge.TabIndex = 31;
            // 
            // lbl_Auftragsnummer
            // 
            this.lbl_Auftragsnummer.AutoSize = true;
            this.lbl_Auftragsnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Auftragsnummer.Location = new System.Drawing.Point(127, 49);
            this.lbl_Auftragsnummer.Name = "lbl_Auftragsnummer";
            this.lbl_Auftragsnummer.Size = new System.Drawing.Size(0, 15);
            this.lbl_Auftragsnummer.TabIndex = 30;
            // 
            // lbl_Artikelnummer
            // 
            this.lbl_Artikelnummer.AutoSize = true;
            this.lbl_Artikelnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Artikelnummer.Location = new System.Drawing.Point(127, 23);
            this.lbl_Artikelnummer.Name = "lbl_Artikelnummer";
            this.lbl_Artikelnummer.Size = new System.Drawing.Size(0, 15);
            this.lbl_Artikelnummer.TabIndex = 29;
            // 
            // lbl_anz_artikelnummer
            // 
            this.lbl_anz_artikelnummer.AutoSize = true;
            this.lbl_anz_artikelnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anz_artikelnummer.Location = new System.Drawing.Point(21, 23);
            this.lbl_anz_artikelnummer.Name = "lbl_anz_artikelnummer";
            this.lbl_anz_artikelnummer.Size = new System.Drawing.Size(100, 15);
            this.lbl_anz_artikelnummer.TabIndex = 28;
            this.lbl_anz_artikelnummer.Text = "Artikelnummer";
            // 
            // lbl_anz_auftragsnummer
            // 
            this.lbl_anz_auftragsnummer.AutoSize = true;
            this.lbl_anz_auftragsnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anz_auftragsnummer.Location = new System.Drawing.Point(9, 49);
            this.lbl_anz_auftragsnummer.Name = "lbl_anz_auftragsnummer";
            this.lbl_anz_auftragsnummer.Size = new System.Drawing.Size(112, 15);
            this.lbl_anz_auftragsnummer.TabIndex = 27;
            this.lbl_anz_auftragsnummer.Text = "Auftragsnummer";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(70, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 15);
            this.label6.TabIndex = 8;
            this.label6.Text = "Menge";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox2.Controls.Add(this.lbl_anz_schlecht);
            this.groupBox2.Controls.Add(this.lbl_anz_gut);
            this.groupBox2.Controls.Add(this.lbl_ges);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(227, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(218, 108);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Stückzahlen";
            // 
            // lbl_anz_schlecht
            // 
            this.lbl_anz_schlecht.AutoSize = true;
            this.lbl_anz_schlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anz_schlecht.ForeColor = System.Drawing.Color.Red;
            this.lbl_anz_schlecht.Location = new System.Drawing.Point(86, 75);
            this.lbl_anz_schlecht.Name = "lbl_anz_schlecht";
            this.lbl_anz_schlecht.Size = new System.Drawing.Size(0, 15);
            this.lbl_anz_schlecht.TabIndex = 34;
            // 
            // lbl_anz_gut
            // 
            this.lbl_anz_gut.AutoSize = true;
            this.lbl_anz_gut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anz_gut.ForeColor = System.Drawing.Color.Green;
            this.lbl_anz_gut.Location = new System.Drawing.Point(86, 49);
            this.lbl_anz_gut.Name = "lbl_anz_gut";
            this.lbl_anz_gut.Size = new System.Drawing.Size(0, 15);
            this.lbl_anz_gut.TabIndex = 33;
            // 
            // lbl_ges
            // 
            this.lbl_ges.AutoSize = true;
            this.lbl_ges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ges.Location = new System.Drawing.Point(86, 23);
            this.lbl_ges.Name = "lbl_ges";
            this.lbl_ges.Size = new System.Drawing.Size(0, 15);
            this.lbl_ges.TabIndex = 32;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(18, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "Schlecht";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(51, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "Gut";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(7, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Insgesamt";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox3.Controls.Add(this.lbl_serial);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(451, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(218, 108);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Aktuelle Seriennummer";
            // 
            // lbl_serial
            // 
            this.lbl_serial.AutoSize = true;
            this.lbl_serial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_serial.Location = new System.Drawing.Point(16, 50);
            this.lbl_serial.Name = "lbl_serial";
            this.lbl_serial.Size = new System.Drawing.Size(159, 15);
            this.lbl_serial.TabIndex = 36;
            this.lbl_serial.Text = "0000000000000000000";
            // 
            // lst_gruppe
            // 
            this.lst_gruppe.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lst_gruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_gruppe.FullRowSelect = true;
            this.lst_gruppe.GridLines = true;
            this.lst_gruppe.HideSelection = false;
            this.lst_gruppe.Location = new System.Drawing.Point(3, 3);
            this.lst_gruppe.Name = "lst_gruppe";
            this.lst_gruppe.Size = new System.Drawing.Size(251, 174);
            this.lst_gruppe.TabIndex = 3;
            this.lst_gruppe.UseCompatibleStateImageBehavior = false;
            this.lst_gruppe.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Test Gruppe";
            this.columnHeader1.Width = 155;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 88;
            // 
            // lbl_pass
            // 
            this.lbl_pass.BackColor = System.Drawing.Color.Lime;
            this.lbl_pass.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_pass.Location = new System.Drawing.Point(3, 0);
            this.lbl_pass.Name = "lbl_pass";
            this.lbl_pass.Size = new System.Drawing.Size(250, 200);
            this.lbl_pass.TabIndex = 4;
            this.lbl_pass.Text = "Pass";
            this.lbl_pass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_pass.Visible = false;
            // 
            // lbl_fail
            // 
            this.lbl_fail.BackColor = System.Drawing.Color.Red;
            this.lbl_fail.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_fail.Location = new System.Drawing.Point(3, 0);
            this.lbl_fail.Name = "lbl_fail";
            this.lbl_fail.Size = new System.Drawing.Size(250, 200);
            this.lbl_fail.TabIndex = 5;
            this.lbl_fail.Text = "FAIL";
            this.lbl_fail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_fail.Visible = false;
            // 
            // lst_pruefung
            // 
            this.lst_pruefung.BackColor = System.Drawing.SystemColors.Window;
            this.lst_pruefung.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lst_pruefung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_pruefung.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_pruefung.FullRowSelect = true;
            this.lst_pruefung.GridLines = true;
            this.lst_pruefung.HideSelection = false;
            this.lst_pruefung.Location = new System.Drawing.Point(266, 3);
            this.lst_pruefung.MultiSelect = false;
            this.lst_pruefung.Name = "lst_pruefung";
            this.lst_pruefung.Size = new System.Drawing.Size(733, 427);
            this.lst_pruefung.TabIndex = 6;
            this.lst_pruefung.UseCompatibleStateImageBehavior = false;
            this.lst_pruefung.View = System.Windows.Forms.View.Details;
            this.lst_pruefung.SizeChanged += new System.EventHandler(this.lst_pruefung_SizeChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Beschreibung";
            this.columnHeader3.Width = 395;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Min";
            this.columnHeader4.Width = 95;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Max";
            this.columnHeader5.Width = 95;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Ist";
            this.columnHeader6.Width = 100;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.prüfgeräteToolStripMenuItem,
            this.benutzereingabeToolStripMenuItem,
            this.prüfungToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.serviceTicketToolStripMenuItem,
            this.datenbankToolStripMenuItem,
            this.TSM_info,
            this.diagnoseAdminToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1188, 24);
            this.menuStrip1.TabIndex = 8;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_Datensicherung,
            this.TSM_beenden});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(46, 20);
            this.toolStripMenuItem1.Text = "Datei";
            // 
            // tsm_Datensicherung
            // 
            this.tsm_Datensicherung.Name = "tsm_Datensicherung";
            this.tsm_Datensicherung.Size = new System.Drawing.Size(157, 22);
            this.tsm_Datensicherung.Text = "Datensicherung";
            this.tsm_Datensicherung.Click += new System.EventHandler(this.tsm_Datensicherung_Click);
            // 
            // TSM_beenden
            // 
            this.TSM_beenden.Name = "TSM_beenden";
            this.TSM_beenden.Size = new System.Drawing.Size(157, 22);
            this.TSM_beenden.Text = "Beenden";
            this.TSM_beenden.Click += new System.EventHandler(this.TSM_beenden_Click);
            // 
            // prüfgeräteToolStripMenuItem
            // 
            this.prüfgeräteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_Check});
            this.prüfgeräteToolStripMenuItem.Name = "prüfgeräteToolStripMenuItem";
            this.prüfgeräteToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.prüfgeräteToolStripMenuItem.Text = "Prüfgeräte";
            // 
            // TSM_Check
            // 
            this.TSM_Check.Name = "TSM_Check";
            this.TSM_Check.Size = new System.Drawing.Size(107, 22);
            this.TSM_Check.Text = "Check";
            this.TSM_Check.Click += new System.EventHandler(this.TSM_Check_Click);
            // 
            // benutzereingabeToolStripMenuItem
            // 
            this.benutzereingabeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_auftrag});
            this.benutzereingabeToolStripMenuItem.Name = "benutzereingabeToolStripMenuItem";
            this.benutzereingabeToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.benutzereingabeToolStripMenuItem.Text = "Benutzereingabe";
            // 
            // TSM_auftrag
            // 
            this.TSM_auftrag.Name = "TSM_auftrag";
            this.TSM_auftrag.Size = new System.Drawing.Size(160, 22);
            this.TSM_auftrag.Text = "Auftrag erfassen";
            this.TSM_auftrag.Click += new System.EventHandler(this.TSM_auftrag_Click);
            // 
            // prüfungToolStripMenuItem
            // 
            this.prüfungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fehlerDruckenToolStripMenuItem,
            this.TSM_Pruefgruppeausw,
            this.TSM_pruef_hold,
            this.TSM_Hold_ON_spezifischer_Pruefung,
            this.tsm_beiFehlerPrüfungFortsetzen});
            this.prüfungToolStripMenuItem.Name = "prüfungToolStripMenuItem";
            this.prüfungToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.prüfungToolStripMenuItem.Text = "Prüfung";
            // 
            // fehlerDruckenToolStripMenuItem
            // 
            this.fehlerDruckenToolStripMenuItem.Enabled = false;
            this.fehlerDruckenToolStripMenuItem.Name = "fehlerDruckenToolStripMenuItem";
            this.fehlerDruckenToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.fehlerDruckenToolStripMenuItem.Text = "Fehler drucken";
            // 
            // TSM_Pruefgruppeausw
            // 
            this.TSM_Pruefgruppeausw.Enabled = false;
            this.TSM_Pruefgruppeausw.Name = "TSM_Pruefgruppeausw";
            this.TSM_Pruefgruppeausw.Size = new System.Drawing.Size(319, 22);
            this.TSM_Pruefgruppeausw.Text = "Prüfgruppe auswählen";
            this.TSM_Pruefgruppeausw.Click += new System.EventHandler(this.TSM_Pruefgruppeausw_Click);
            // 
            // TSM_pruef_hold
            // 
            this.TSM_pruef_hold.Name = "TSM_pruef_hold";
            this.TSM_pruef_hold.Size = new System.Drawing.Size(319, 22);
            this.TSM_pruef_hold.Text = "Bei jeder Prüfung anhalten";
            this.TSM_pruef_hold.Click += new System.EventHandler(this.TSM_pruef_hold_Click);
            // 
            // TSM_Hold_ON_spezifischer_Pruefung
            // 
            this.TSM_Hold_ON_spezifischer_Pruefung.Name = "TSM_Hold_ON_spezifischer_Pruefung";
            this.TSM_Hold_ON_spezifischer_Pruefung.Size = new System.Drawing.Size(319, 22);
            this.TSM_Hold_ON_spezifischer_Pruefung.Text = "Bei bestimmter Prüfung anhalten (nur Plasma)";
            this.TSM_Hold_ON_spezifischer_Pruefung.Click += new System.EventHandler(this.TSM_Hold_ON_spezifischer_Pruefung_Click);
            // 
            // tsm_beiFehlerPrüfungFortsetzen
            // 
            this.tsm_beiFehlerPrüfungFortsetzen.Name = "tsm_beiFehlerPrüfungFortsetzen";
            this.tsm_beiFehlerPrüfungFortsetzen.Size = new System.Drawing.Size(319, 22);
            this.tsm_beiFehlerPrüfungFortsetzen.Text = "Bei Fehler Prüfung fortsetzen";
            this.tsm_beiFehlerPrüfungFortsetzen.Click += new System.EventHandler(this.tsm_beiFehlerPrüfungFortsetzen_Click);
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TMS_allconfig,
            this.tsm_typ_conf,
            this.ausgabePrüfberichtToolStripMenuItem,
            this.tsm_geraet_ip,
            this.netztwerkadapterToolStripMenuItem,
            this.toleranzenBearbeitenToolStripMenuItem,
            this.tsm_abaluf_bearbeiten,
            this.tsm_pruefablauf_auswahl,
            this.TSM_edit_shunt,
            this.tsm_lastwid,
            this.lEDTestBearbeitenToolStripMenuItem,
            this.mACAdressendateiToolStripMenuItem,
            this.TSM_firmewarenamen,
            this.selbsttestToolStripMenuItem,
            this.tsm_dummy,
            this.tsm_edit_admin_paswd,
            this.zusatzFunktionenToolStripMenuItem,
            this.TSM_schichtfuehrer});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            this.extrasToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.extrasToolStripMenuItem.Text = "Extras";
            // 
            // TMS_allconfig
            // 
            this.TMS_allconfig.Name = "TMS_allconfig";
            this.TMS_allconfig.Size = new System.Drawing.Size(231, 22);
            this.TMS_allconfig.Text = "Allgemeine Konfig";
            this.TMS_allconfig.Click += new System.EventHandler(this.TMS_allconfig_Click);
            // 
            // tsm_typ_conf
            // 
            this.tsm_typ_conf.Name = "tsm_typ_conf";
            this.tsm_typ_conf.Size = new System.Drawing.Size(231, 22);
            this.tsm_typ_conf.Text = "Schatlschranktyp festlegen";
            this.tsm_typ_conf.Click += new System.EventHandler(this.tsm_typ_conf_Click);
            // 
            // ausgabePrüfberichtToolStripMenuItem
            // 
            this.ausgabePrüfberichtToolStripMenuItem.Name = "ausgabePrüfberichtToolStripMenuItem";
            this.ausgabePrüfberichtToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.ausgabePrüfberichtToolStripMenuItem.Text = "Ausgabe Prüfbericht";
            this.ausgabePrüfberichtToolStripMenuItem.Click += new System.EventHandler(this.ausgabePrüfberichtToolStripMenuItem_Click);
            // 
            // tsm_geraet_ip
            // 
            this.tsm_geraet_ip.Name = "tsm_geraet_ip";
            this.tsm_geraet_ip.Size = new System.Drawing.Size(231, 22);
            this.tsm_geraet_ip.Text = "Geräte Ip Adressen bearbeiten";
            this.tsm_geraet_ip.Click += new System.EventHandler(this.tsm_geraet_ip_Click);
            // 
            // netztwerkadapterToolStripMenuItem
            // 
            this.netztwerkadapterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_edit_mvk,
            this.TSM_ida100});
            this.netztwerkadapterToolStripMenuItem.Name = "netztwerkadapterToolStripMenuItem";
            this.netztwerkadapterToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.netztwerkadapterToolStripMenuItem.Text = "Netztwerkadapter";
            // 
            // TSM_edit_mvk
            // 
            this.TSM_edit_mvk.Name = "TSM_edit_mvk";
            this.TSM_edit_mvk.Size = new System.Drawing.Size(195, 22);
            this.TSM_edit_mvk.Text = "MVK-Safety bearbeiten";
            this.TSM_edit_mvk.Click += new System.EventHandler(this.TSM_edit_mvk_Click);
            // 
            // TSM_ida100
            // 
            this.TSM_ida100.Name = "TSM_ida100";
            this.TSM_ida100.Size = new System.Drawing.Size(195, 22);
            this.TSM_ida100.Text = "IDA 100 bearbeiten";
            this.TSM_ida100.Click += new System.EventHandler(this.TSM_ida100_Click);
            // 
            // toleranzenBearbeitenToolStripMenuItem
            // 
            this.toleranzenBearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_toleranzenm,
            this.tsm_aktualisierungswartezeiten,
            this.zusatzprüfungenToolStripMenuItem});
            this.toleranzenBearbeitenToolStripMenuItem.Name = "toleranzenBearbeitenToolStripMenuItem";
            this.toleranzenBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.toleranzenBearbeitenToolStripMenuItem.Text = "MVK Toleranzen bearbeiten ";
            // 
            // tsm_toleranzenm
            // 
            this.tsm_toleranzenm.Name = "tsm_toleranzenm";
            this.tsm_toleranzenm.Size = new System.Drawing.Size(248, 22);
            this.tsm_toleranzenm.Text = "Toleranzen bearbeiten";
            this.tsm_toleranzenm.Click += new System.EventHandler(this.tsm_toleranzenm_Click);
            // 
            // tsm_aktualisierungswartezeiten
            // 
            this.tsm_aktualisierungswartezeiten.Name = "tsm_aktualisierungswartezeiten";
            this.tsm_aktualisierungswartezeiten.Size = new System.Drawing.Size(248, 22);
            this.tsm_aktualisierungswartezeiten.Text = "Aktualisierungswartezeiten";
            this.tsm_aktualisierungswartezeiten.Click += new System.EventHandler(this.tsm_aktualisierungswartezeiten_Click);
            // 
            // zusatzprüfungenToolStripMenuItem
            // 
            this.zusatzprüfungenToolStripMenuItem.Name = "zusatzprüfungenToolStripMenuItem";
            this.zusatzprüfungenToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.zusatzprüfungenToolStripMenuItem.Text = "Zusatzfunktionen (MAC, Upload)";
            this.zusatzprüfungenToolStripMenuItem.Click += new System.EventHandler(this.zusatzprüfungenToolStripMenuItem_Click);
            // 
            // tsm_abaluf_bearbeiten
            // 
            this.tsm_abaluf_bearbeiten.Name = "tsm_abaluf_bearbeiten";
            this.tsm_abaluf_bearbeiten.Size = new System.Drawing.Size(231, 22);
            this.tsm_abaluf_bearbeiten.Text = "Plasma Toleranzen bearbeiten";
            this.tsm_abaluf_bearbeiten.Click += new System.EventHandler(this.tsm_abaluf_bearbeiten_Click);
            // 
            // tsm_pruefablauf_auswahl
            // 
            this.tsm_pruefablauf_auswahl.Name = "tsm_pruefablauf_auswahl";
            this.tsm_pruefablauf_auswahl.Size = new System.Drawing.Size(231, 22);
            this.tsm_pruefablauf_auswahl.Text = "Prüfablaufauswahl";
            this.tsm_pruefablauf_auswahl.Click += new System.EventHandler(this.tsm_pruefablauf_auswahl_Click);
            // 
            // TSM_edit_shunt
            // 
            this.TSM_edit_shunt.Name = "TSM_edit_shunt";
            this.TSM_edit_shunt.Size = new System.Drawing.Size(231, 22);
            this.TSM_edit_shunt.Text = "Shunt bearbeiten";
            this.TSM_edit_shunt.Click += new System.EventHandler(this.TSM_edit_shunt_Click);
            // 
            // tsm_lastwid
            // 
            this.tsm_lastwid.Name = "tsm_lastwid";
            this.tsm_lastwid.Size = new System.Drawing.Size(231, 22);
            this.tsm_lastwid.Text = "Lastwiederstände bearbeiten";
            this.tsm_lastwid.Click += new System.EventHandler(this.tsm_lastwid_Click);
            // 
            // lEDTestBearbeitenToolStripMenuItem
            // 
            this.lEDTestBearbeitenToolStripMenuItem.Enabled = false;
            this.lEDTestBearbeitenToolStripMenuItem.Name = "lEDTestBearbeitenToolStripMenuItem";
            this.lEDTestBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.lEDTestBearbeitenToolStripMenuItem.Text = "LED-Test bearbeiten";
            this.lEDTestBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.lEDTestBearbeitenToolStripMenuItem_Click);
            // 
            // mACAdressendateiToolStripMenuItem
            // 
            this.mACAdressendateiToolStripMenuItem.Enabled = false;
            this.mACAdressendateiToolStripMenuItem.Name = "mACAdressendateiToolStripMenuItem";
            this.mACAdressendateiToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.mACAdressendateiToolStripMenuItem.Text = "MAC-Adressendatei";
            this.mACAdressendateiToolStripMenuItem.Click += new System.EventHandler(this.mACAdressendateiToolStripMenuItem_Click);
            // 
            // TSM_firmewarenamen
            // 
            this.TSM_firmewarenamen.Enabled = false;
            this.TSM_firmewarenamen.Name = "TSM_firmewarenamen";
            this.TSM_firmewarenamen.Size = new System.Drawing.Size(231, 22);
            this.TSM_firmewarenamen.Text = "Firmewarenamen bearbeiten";
            this.TSM_firmewarenamen.Click += new System.EventHandler(this.TSM_firmewarenamen_Click);
            // 
            // selbsttestToolStripMenuItem
            // 
            this.selbsttestToolStripMenuItem.Enabled = false;
            this.selbsttestToolStripMenuItem.Name = "selbsttestToolStripMenuItem";
            this.selbsttestToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.selbsttestToolStripMenuItem.Text = "Selbsttest";
            // 
            // tsm_dummy
            // 
            this.tsm_dummy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_dummy_reset,
            this.tsm_dummy_edit});
            this.tsm_dummy.Enabled = false;
            this.tsm_dummy.Name = "tsm_dummy";
            this.tsm_dummy.Size = new System.Drawing.Size(231, 22);
            this.tsm_dummy.Text = "Dummy-Prüfung";
            // 
            // tsm_dummy_reset
            // 
            this.tsm_dummy_reset.Name = "tsm_dummy_reset";
            this.tsm_dummy_reset.Size = new System.Drawing.Size(130, 22);
            this.tsm_dummy_reset.Text = "resetten";
            this.tsm_dummy_reset.Click += new System.EventHandler(this.tsm_dummy_reset_Click);
            // 
            // tsm_dummy_edit
            // 
            this.tsm_dummy_edit.Name = "tsm_dummy_edit";
            this.tsm_dummy_edit.Size = new System.Drawing.Size(130, 22);
            this.tsm_dummy_edit.Text = "bearbeiten";
            this.tsm_dummy_edit.Click += new System.EventHandler(this.tsm_dummy_edit_Click);
            // 
            // tsm_edit_admin_paswd
            // 
            this.tsm_edit_admin_paswd.Name = "tsm_edit_admin_paswd";
            this.tsm_edit_admin_paswd.Size = new System.Drawing.Size(231, 22);
            this.tsm_edit_admin_paswd.Text = "Admin Passwort ändern";
            this.tsm_edit_admin_paswd.Click += new System.EventHandler(this.tsm_edit_admin_paswd_Click);
            // 
            // zusatzFunktionenToolStripMenuItem
            // 
            this.zusatzFunktionenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_adapter_ut_ignor,
            this.tsm_schrnak_info_fenster,
            this.TSM_DEBUG_INFOS,
            this.TSM_Zusatz_direkt_soft_prog_gruppe_start,
            this.TSM_ablauf_erweitert_show,
            this.debugLogAnzeigenToolStripMenuItem});
            this.zusatzFunktionenToolStripMenuItem.Name = "zusatzFunktionenToolStripMenuItem";
            this.zusatzFunktionenToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.zusatzFunktionenToolStripMenuItem.Text = "Zusatz Funktionen";
            // 
            // tsm_adapter_ut_ignor
            // 
            this.tsm_adapter_ut_ignor.Name = "tsm_adapter_ut_ignor";
            this.tsm_adapter_ut_ignor.Size = new System.Drawing.Size(270, 22);
            this.tsm_adapter_ut_ignor.Text = "Fertigteil Adapterunterteil ignorieren";
            this.tsm_adapter_ut_ignor.Click += new System.EventHandler(this.tsm_adapter_ut_ignor_Click);
            // 
            // tsm_schrnak_info_fenster
            // 
            this.tsm_schrnak_info_fenster.Name = "tsm_schrnak_info_fenster";
            this.tsm_schrnak_info_fenster.Size = new System.Drawing.Size(270, 22);
            this.tsm_schrnak_info_fenster.Text = "Schrank Info Fenster";
            this.tsm_schrnak_info_fenster.Click += new System.EventHandler(this.tsm_schrnak_info_fenster_Click);
            // 
            // TSM_DEBUG_INFOS
            // 
            this.TSM_DEBUG_INFOS.Name = "TSM_DEBUG_INFOS";
            this.TSM_DEBUG_INFOS.Size = new System.Drawing.Size(270, 22);
            this.TSM_DEBUG_INFOS.Text = "Debug Infos";
            this.TSM_DEBUG_INFOS.Click += new System.EventHandler(this.TSM_DEBUG_INFOS_Click);
            // 
            // TSM_Zusatz_direkt_soft_prog_gruppe_start
            // 
            this.TSM_Zusatz_direkt_soft_prog_gruppe_start.Name = "TSM_Zusatz_direkt_soft_prog_gruppe_start";
            this.TSM_Zusatz_direkt_soft_prog_gruppe_start.Size = new System.Drawing.Size(270, 22);
            this.TSM_Zusatz_direkt_soft_prog_gruppe_start.Text = "Start ohne Analog-Pruefung (MVK)";
            this.TSM_Zusatz_direkt_soft_prog_gruppe_start.Click += new System.EventHandler(this.TSM_Zusatz_direkt_soft_prog_gruppe_start_Click);
            // 
            // TSM_ablauf_erweitert_show
            // 
            this.TSM_ablauf_erweitert_show.Name = "TSM_ablauf_erweitert_show";
            this.TSM_ablauf_erweitert_show.Size = new System.Drawing.Size(270, 22);
            this.TSM_ablauf_erweitert_show.Text = "Erweitete Ansicht für Ablauf (Plasma)";
            this.TSM_ablauf_erweitert_show.Click += new System.EventHandler(this.TSM_ablauf_erweitert_show_Click);
            // 
            // debugLogAnzeigenToolStripMenuItem
            // 
            this.debugLogAnzeigenToolStripMenuItem.Name = "debugLogAnzeigenToolStripMenuItem";
            this.debugLogAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.debugLogAnzeigenToolStripMenuItem.Text = "DebugLog Anzeigen";
            this.debugLogAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.debugLogAnzeigenToolStripMenuItem_Click);
            // 
            // TSM_schichtfuehrer
            // 
            this.TSM_schichtfuehrer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_schicht_log,
            this.tsm_schicht_clear_auftrag});
            this.TSM_schichtfuehrer.Name = "TSM_schichtfuehrer";
            this.TSM_schichtfuehrer.Size = new System.Drawing.Size(231, 22);
            this.TSM_schichtfuehrer.Text = "Schichtführer";
            // 
            // tsm_schicht_log
            // 
            this.tsm_schicht_log.Name = "tsm_schicht_log";
            this.tsm_schicht_log.Size = new System.Drawing.Size(215, 22);
            this.tsm_schicht_log.Text = "Log";
            this.tsm_schicht_log.Click += new System.EventHandler(this.tsm_schicht_log_Click);
            // 
            // tsm_schicht_clear_auftrag
            // 
            this.tsm_schicht_clear_auftrag.Name = "tsm_schicht_clear_auftrag";
            this.tsm_schicht_clear_auftrag.Size = new System.Drawing.Size(215, 22);
            this.tsm_schicht_clear_auftrag.Text = "Auftragsfreigabe aufheben";
            this.tsm_schicht_clear_auftrag.Click += new System.EventHandler(this.tsm_schicht_clear_auftrag_Click);
            // 
            // serviceTicketToolStripMenuItem
            // 
            this.serviceTicketToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.erfassenToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.schließenToolStripMenuItem});
            this.serviceTicketToolStripMenuItem.Enabled = false;
            this.serviceTicketToolStripMenuItem.Name = "serviceTicketToolStripMenuItem";
            this.serviceTicketToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.serviceTicketToolStripMenuItem.Text = "Service Ticket";
            // 
            // erfassenToolStripMenuItem
            // 
            this.erfassenToolStripMenuItem.Name = "erfassenToolStripMenuItem";
            this.erfassenToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.erfassenToolStripMenuItem.Text = "Erfassen";
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            // 
            // datenbankToolStripMenuItem
            // 
            this.datenbankToolStripMenuItem.Name = "datenbankToolStripMenuItem";
            this.datenbankToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.datenbankToolStripMenuItem.Text = "Datenbank";
            this.datenbankToolStripMenuItem.Click += new System.EventHandler(this.datenbankToolStripMenuItem_Click);
            // 
            // TSM_info
            // 
            this.TSM_info.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.überToolStripMenuItem,
            this.anleitungToolStripMenuItem,
            this.schaltplanToolStripMenuItem});
            this.TSM_info.Name = "TSM_info";
            this.TSM_info.Size = new System.Drawing.Size(44, 20);
            this.TSM_info.Text = "Über";
            this.TSM_info.Click += new System.EventHandler(this.TSM_info_Click);
            // 
            // überToolStripMenuItem
            // 
            this.überToolStripMenuItem.Name = "überToolStripMenuItem";
            this.überToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.überToolStripMenuItem.Text = "Info";
            this.überToolStripMenuItem.Click += new System.EventHandler(this.überToolStripMenuItem_Click);
            // 
            // anleitungToolStripMenuItem
            // 
            this.anleitungToolStripMenuItem.Name = "anleitungToolStripMenuItem";
            this.anleitungToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.anleitungToolStripMenuItem.Text = "Anleitung";
            this.anleitungToolStripMenuItem.Click += new System.EventHandler(this.anleitungToolStripMenuItem_Click);
            // 
            // schaltplanToolStripMenuItem
            // 
            this.schaltplanToolStripMenuItem.Name = "schaltplanToolStripMenuItem";
            this.schaltplanToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.schaltplanToolStripMenuItem.Text = "Schaltplan";
            this.schaltplanToolStripMenuItem.Click += new System.EventHandler(this.schaltplanToolStripMenuItem_Click);
            // 
            // diagnoseAdminToolStripMenuItem
            // 
            this.diagnoseAdminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setOutputToolStripMenuItem,
            this.clearOutputToolStripMenuItem,
            this.valdalioDBTestToolStripMenuItem,
            this.valdalioDBInfoToolStripMenuItem,
            this.valdalioDBMacToolStripMenuItem,
            this.dbcloseToolStripMenuItem,
            this.deletArpCachToolStripMenuItem,
            this.testInterneDBPostgresqlToolStripMenuItem,
            this.modulToolStripMenuItem,
            this.testeVergleichToolStripMenuItem,
            this.debugMacToolStripMenuItem,
            this.tESTFunktionenToolStripMenuItem,
            this.testGeräteToolStripMenuItem,
            this.testPrüfablaufToolStripMenuItem,
            this.TSM_debug_log});
            this.diagnoseAdminToolStripMenuItem.Name = "diagnoseAdminToolStripMenuItem";
            this.diagnoseAdminToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.diagnoseAdminToolStripMenuItem.Text = "Diagnose Admin";
            this.diagnoseAdminToolStripMenuItem.Visible = false;
            // 
            // setOutputToolStripMenuItem
            // 
            this.setOutputToolStripMenuItem.Name = "setOutputToolStripMenuItem";
            this.setOutputToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.setOutputToolStripMenuItem.Text = "Set Output";
            this.setOutputToolStripMenuItem.Click += new System.EventHandler(this.setOutputToolStripMenuItem_Click);
            // 
            // clearOutputToolStripMenuItem
            // 
            this.clearOutputToolStripMenuItem.Name = "clearOutputToolStripMenuItem";
            this.clearOutputToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.clearOutputToolStripMenuItem.Text = "clear output";
            this.clearOutputToolStripMenuItem.Click += new System.EventHandler(this.clearOutputToolStripMenuItem_Click);
            // 
            // valdalioDBTestToolStripMenuItem
            // 
            this.valdalioDBTestToolStripMenuItem.Name = "valdalioDBTestToolStripMenuItem";
            this.valdalioDBTestToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.valdalioDBTestToolStripMenuItem.Text = "Prüfungen hinzufügen";
            this.valdalioDBTestToolStripMenuItem.Click += new System.EventHandler(this.valdalioDBTestToolStripMenuItem_Click);
            // 
            // valdalioDBInfoToolStripMenuItem
            // 
            this.valdalioDBInfoToolStripMenuItem.Name = "valdalioDBInfoToolStripMenuItem";
            this.valdalioDBInfoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.valdalioDBInfoToolStripMenuItem.Text = "ValdalioDB - Info";
            this.valdalioDBInfoToolStripMenuItem.Click += new System.EventHandler(this.valdalioDBInfoToolStripMenuItem_Click);
            // 
            // valdalioDBMacToolStripMenuItem
            // 
            this.valdalioDBMacToolStripMenuItem.Name = "valdalioDBMacToolStripMenuItem";
            this.valdalioDBMacToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.valdalioDBMacToolStripMenuItem.Text = "ValdalioDB _Mac";
            this.valdalioDBMacToolStripMenuItem.Click += new System.EventHandler(this.valdalioDBMacToolStripMenuItem_Click);
            // 
            // dbcloseToolStripMenuItem
            // 
            this.dbcloseToolStripMenuItem.Name = "dbcloseToolStripMenuItem";
            this.dbcloseToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.dbcloseToolStripMenuItem.Text = "db_close";
            this.dbcloseToolStripMenuItem.Click += new System.EventHandler(this.dbcloseToolStripMenuItem_Click);
            // 
            // deletArpCachToolStripMenuItem
            // 
            this.deletArpCachToolStripMenuItem.Name = "deletArpCachToolStripMenuItem";
            this.deletArpCachToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.deletArpCachToolStripMenuItem.Text = "Delet Arp Cache";
            this.deletArpCachToolStripMenuItem.Click += new System.EventHandler(this.deletArpCachToolStripMenuItem_Click);
            // 
            // testInterneDBPostgresqlToolStripMenuItem
            // 
            this.testInterneDBPostgresqlToolStripMenuItem.Name = "testInterneDBPostgresqlToolStripMenuItem";
            this.testInterneDBPostgresqlToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.testInterneDBPostgresqlToolStripMenuItem.Text = "Test Interne DB Postgresql";
            this.testInterneDBPostgresqlToolStripMenuItem.Click += new System.EventHandler(this.testInterneDBPostgresqlToolStripMenuItem_Click);
            // 
            // modulToolStripMenuItem
            // 
            this.modulToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.powerUPToolStripMenuItem,
            this.testModusStartenToolStripMenuItem,
            this.laufzeitdatenAbholenToolStripMenuItem,
            this.âktualisierungszeitenTestenToolStripMenuItem,
            this.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem,
            this.testToolStripMenuItem});
            this.modulToolStripMenuItem.Name = "modulToolStripMenuItem";
            this.modulToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.modulToolStripMenuItem.Text = "MVK Modul Test";
            // 
            // powerUPToolStripMenuItem
            // 
            this.powerUPToolStripMenuItem.Name = "powerUPToolStripMenuItem";
            this.powerUPToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.powerUPToolStripMenuItem.Text = "Power UP";
            this.powerUPToolStripMenuItem.Click += new System.EventHandler(this.powerUPToolStripMenuItem_Click);
            // 
            // testModusStartenToolStripMenuItem
            // 
            this.testModusStartenToolStripMenuItem.Name = "testModusStartenToolStripMenuItem";
            this.testModusStartenToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.testModusStartenToolStripMenuItem.Text = "TestModus Starten";
            this.testModusStartenToolStripMenuItem.Click += new System.EventHandler(this.testModusStartenToolStripMenuItem_Click);
            // 
            // laufzeitdatenAbholenToolStripMenuItem
            // 
            this.laufzeitdatenAbholenToolStripMenuItem.Name = "laufzeitdatenAbholenToolStripMenuItem";
            this.laufzeitdatenAbholenToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.laufzeitdatenAbholenToolStripMenuItem.Text = "Laufzeitdaten abholen";
            this.laufzeitdatenAbholenToolStripMenuItem.Click += new System.EventHandler(this.laufzeitdatenAbholenToolStripMenuItem_Click);
            // 
            // âktualisierungszeitenTestenToolStripMenuItem
            // 
            this.âktualisierungszeitenTestenToolStripMenuItem.Name = "âktualisierungszeitenTestenToolStripMenuItem";
            this.âktualisierungszeitenTestenToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.âktualisierungszeitenTestenToolStripMenuItem.Text = "Aktualisierungszeiten Testen";
            this.âktualisierungszeitenTestenToolStripMenuItem.Click += new System.EventHandler(this.âktualisierungszeitenTestenToolStripMenuItem_Click);
            // 
            // TSM_powerUpTestmodusSlaveDatenToolStripMenuItem
            // 
            this.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem.Name = "TSM_powerUpTestmodusSlaveDatenToolStripMenuItem";
            this.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem.Text = "PowerUp + Testmodus + Slave Daten";
            this.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem.Click += new System.EventHandler(this.TSM_powerUpTestmodusSlaveDatenToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.testToolStripMenuItem.Text = "Test GSMDL upload";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // testeVergleichToolStripMenuItem
            // 
            this.testeVergleichToolStripMenuItem.Name = "testeVergleichToolStripMenuItem";
            this.testeVergleichToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.testeVergleichToolStripMenuItem.Text = "Teste Vergleich";
            this.testeVergleichToolStripMenuItem.Click += new System.EventHandler(this.testeVergleichToolStripMenuItem_Click);
            // 
            // debugMacToolStripMenuItem
            // 
            this.debugMacToolStripMenuItem.Name = "debugMacToolStripMenuItem";
            this.debugMacToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.debugMacToolStripMenuItem.Text = "Debug Mac";
            this.debugMacToolStripMenuItem.Click += new System.EventHandler(this.debugMacToolStripMenuItem_Click);
            // 
            // tESTFunktionenToolStripMenuItem
            // 
            this.tESTFunktionenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extractNumberToolStripMenuItem,
            this.saveXMLToolStripMenuItem,
            this.macAbrufToolStripMenuItem,
            this.prüfListviewAbspeichernToolStripMenuItem,
            this.prüfListviewLadenToolStripMenuItem,
            this.dateiAutoUploadauswahlToolStripMenuItem});
            this.tESTFunktionenToolStripMenuItem.Name = "tESTFunktionenToolStripMenuItem";
            this.tESTFunktionenToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.tESTFunktionenToolStripMenuItem.Text = "Test_Funktionen";
            // 
            // extractNumberToolStripMenuItem
            // 
            this.extractNumberToolStripMenuItem.Name = "extractNumberToolStripMenuItem";
            this.extractNumberToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.extractNumberToolStripMenuItem.Text = "Extract Number";
            this.extractNumberToolStripMenuItem.Click += new System.EventHandler(this.extractNumberToolStripMenuItem_Click);
            // 
            // saveXMLToolStripMenuItem
            // 
            this.saveXMLToolStripMenuItem.Name = "saveXMLToolStripMenuItem";
            this.saveXMLToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.saveXMLToolStripMenuItem.Text = "Save XML";
            this.saveXMLToolStripMenuItem.Click += new System.EventHandler(this.saveXMLToolStripMenuItem_Click);
            // 
            // macAbrufToolStripMenuItem
            // 
            this.macAbrufToolStripMenuItem.Name = "macAbrufToolStripMenuItem";
            this.macAbrufToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.macAbrufToolStripMenuItem.Text = "Mac Abruf";
            this.macAbrufToolStripMenuItem.Click += new System.EventHandler(this.macAbrufToolStripMenuItem_Click);
            // 
            // prüfListviewAbspeichernToolStripMenuItem
            // 
            this.prüfListviewAbspeichernToolStripMenuItem.Name = "prüfListviewAbspeichernToolStripMenuItem";
            this.prüfListviewAbspeichernToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.prüfListviewAbspeichernToolStripMenuItem.Text = "Prüf-Listview abspeichern";
            this.prüfListviewAbspeichernToolStripMenuItem.Click += new System.EventHandler(this.prüfListviewAbspeichernToolStripMenuItem_Click);
            // 
            // prüfListviewLadenToolStripMenuItem
            // 
            this.prüfListviewLadenToolStripMenuItem.Name = "prüfListviewLadenToolStripMenuItem";
            this.prüfListviewLadenToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.prüfListviewLadenToolStripMenuItem.Text = "Prüf-Listview laden";
            this.prüfListviewLadenToolStripMenuItem.Click += new System.EventHandler(this.prüfListviewLadenToolStripMenuItem_Click);
            // 
            // dateiAutoUploadauswahlToolStripMenuItem
            // 
            this.dateiAutoUploadauswahlToolStripMenuItem.Name = "dateiAutoUploadauswahlToolStripMenuItem";
            this.dateiAutoUploadauswahlToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.dateiAutoUploadauswahlToolStripMenuItem.Text = "DateiAutoUploadauswahl";
            this.dateiAutoUploadauswahlToolStripMenuItem.Click += new System.EventHandler(this.dateiAutoUploadauswahlToolStripMenuItem_Click);
            // 
            // testGeräteToolStripMenuItem
            // 
            this.testGeräteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hmp4040ToolStripMenuItem,
            this.sHSwMatrixToolStripMenuItem,
            this.eLastToolStripMenuItem,
            this.multimeterSingelToolStripMenuItem,
            this.plasmaToolStripMenuItem,
            this.cubeToolStripMenuItem,
            this.cubeV2ToolStripMenuItem});
            this.testGeräteToolStripMenuItem.Name = "testGeräteToolStripMenuItem";
            this.testGeräteToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.testGeräteToolStripMenuItem.Text = "Test Geräte";
            // 
            // hmp4040ToolStripMenuItem
            // 
            this.hmp4040ToolStripMenuItem.Name = "hmp4040ToolStripMenuItem";
            this.hmp4040ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.hmp4040ToolStripMenuItem.Text = "Hmp4040";
            this.hmp4040ToolStripMenuItem.Click += new System.EventHandler(this.hmp4040ToolStripMenuItem_Click);
            // 
            // sHSwMatrixToolStripMenuItem
            // 
            this.sHSwMatrixToolStripMenuItem.Name = "sHSwMatrixToolStripMenuItem";
            this.sHSwMatrixToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.sHSwMatrixToolStripMenuItem.Text = "SHSw Matrix";
            this.sHSwMatrixToolStripMenuItem.Click += new System.EventHandler(this.sHSwMatrixToolStripMenuItem_Click);
            // 
            // eLastToolStripMenuItem
            // 
            this.eLastToolStripMenuItem.Name = "eLastToolStripMenuItem";
            this.eLastToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.eLastToolStripMenuItem.Text = "eLast";
            this.eLastToolStripMenuItem.Click += new System.EventHandler(this.eLastToolStripMenuItem_Click);
            // 
            // multimeterSingelToolStripMenuItem
            // 
            this.multimeterSingelToolStripMenuItem.Name = "multimeterSingelToolStripMenuItem";
            this.multimeterSingelToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.multimeterSingelToolStripMenuItem.Text = "Multimeter Singel";
            this.multimeterSingelToolStripMenuItem.Click += new System.EventHandler(this.multimeterSingelToolStripMenuItem_Click);
            // 
            // plasmaToolStripMenuItem
            // 
            this.plasmaToolStripMenuItem.Name = "plasmaToolStripMenuItem";
            this.plasmaToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.plasmaToolStripMenuItem.Text = "Plasma";
            this.plasmaToolStripMenuItem.Click += new System.EventHandler(this.plasmaToolStripMenuItem_Click);
            // 
            // cubeToolStripMenuItem
            // 
            this.cubeToolStripMenuItem.Name = "cubeToolStripMenuItem";
            this.cubeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.cubeToolStripMenuItem.Text = "Cube";
            this.cubeToolStripMenuItem.Click += new System.EventHandler(this.cubeToolStripMenuItem_Click);
            // 
            // cubeV2ToolStripMenuItem
            // 
            this.cubeV2ToolStripMenuItem.Name = "cubeV2ToolStripMenuItem";
            this.cubeV2ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.cubeV2ToolStripMenuItem.Text = "Cube V2";
            this.cubeV2ToolStripMenuItem.Click += new System.EventHandler(this.cubeV2ToolStripMenuItem_Click);
            // 
            // testPrüfablaufToolStripMenuItem
            // 
            this.testPrüfablaufToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eDITToolStripMenuItem,
            this.startenToolStripMenuItem,
            this.spzeditorToolStripMenuItem});
            this.testPrüfablaufToolStripMenuItem.Name = "testPrüfablaufToolStripMenuItem";
            this.testPrüfablaufToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.testPrüfablaufToolStripMenuItem.Text = "Test_Prüfablauf";
            // 
            // eDITToolStripMenuItem
            // 
            this.eDITToolStripMenuItem.Name = "eDITToolStripMenuItem";
            this.eDITToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.eDITToolStripMenuItem.Text = "EDIT";
            this.eDITToolStripMenuItem.Click += new System.EventHandler(this.eDITToolStripMenuItem_Click);
            // 
            // startenToolStripMenuItem
            // 
            this.startenToolStripMenuItem.Name = "startenToolStripMenuItem";
            this.startenToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.startenToolStripMenuItem.Text = "Starten";
            this.startenToolStripMenuItem.Click += new System.EventHandler(this.startenToolStripMenuItem_Click);
            // 
            // spzeditorToolStripMenuItem
            // 
            this.spzeditorToolStripMenuItem.Name = "spzeditorToolStripMenuItem";
            this.spzeditorToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.spzeditorToolStripMenuItem.Text = "spz_editor";
            this.spzeditorToolStripMenuItem.Click += new System.EventHandler(this.spzeditorToolStripMenuItem_Click);
            // 
            // TSM_debug_log
            // 
            this.TSM_debug_log.Name = "TSM_debug_log";
            this.TSM_debug_log.Size = new System.Drawing.Size(211, 22);
            this.TSM_debug_log.Text = "Debug Log";
            this.TSM_debug_log.Click += new System.EventHandler(this.TSM_debug_log_Click);
            // 
            // trm_input
            // 
            this.trm_input.Interval = 500;
            this.trm_input.Tick += new System.EventHandler(this.trm_input_Tick);
            // 
            // lbl_work
            // 
            this.lbl_work.BackColor = System.Drawing.Color.Yellow;
            this.lbl_work.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_work.Location = new System.Drawing.Point(3, 0);
            this.lbl_work.Name = "lbl_work";
            this.lbl_work.Size = new System.Drawing.Size(250, 200);
            this.lbl_work.TabIndex = 9;
            this.lbl_work.Text = "Wait";
            this.lbl_work.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_work.Visible = false;
            // 
            // lbl_Schrank2
            // 
            this.lbl_Schrank2.AutoSize = true;
            this.lbl_Schrank2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Schrank2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Schrank2.Location = new System.Drawing.Point(3, 109);
            this.lbl_Schrank2.Name = "lbl_Schrank2";
            this.lbl_Schrank2.Size = new System.Drawing.Size(168, 109);
            this.lbl_Schrank2.TabIndex = 10;
            this.lbl_Schrank2.Text = "lbl_Schrank2";
            this.lbl_Schrank2.Visible = false;
            // 
            // lbl_ignore
            // 
            this.lbl_ignore.BackColor = System.Drawing.Color.RoyalBlue;
            this.lbl_ignore.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ignore.Location = new System.Drawing.Point(3, 0);
            this.lbl_ignore.Name = "lbl_ignore";
            this.lbl_ignore.Size = new System.Drawing.Size(250, 200);
            this.lbl_ignore.TabIndex = 12;
            this.lbl_ignore.Text = "Ignore";
            this.lbl_ignore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_ignore.Visible = false;
            // 
            // trm_device
            // 
            this.trm_device.Interval = 1000;
            this.trm_device.Tick += new System.EventHandler(this.trm_device_Tick);
            // 
            // lbl_einzel_schritt
            // 
            this.lbl_einzel_schritt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_einzel_schritt.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_einzel_schritt.Location = new System.Drawing.Point(3, 0);
            this.lbl_einzel_schritt.Name = "lbl_einzel_schritt";
            this.lbl_einzel_schritt.Size = new System.Drawing.Size(250, 200);
            this.lbl_einzel_schritt.TabIndex = 13;
            this.lbl_einzel_schritt.Text = "Einzelschritt";
            this.lbl_einzel_schritt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_einzel_schritt.Visible = false;
            // 
            // lbl_adapter
            // 
            this.lbl_adapter.AutoSize = true;
            this.lbl_adapter.Location = new System.Drawing.Point(802, 0);
            this.lbl_adapter.Name = "lbl_adapter";
            this.lbl_adapter.Size = new System.Drawing.Size(0, 13);
            this.lbl_adapter.TabIndex = 14;
            this.lbl_adapter.Visible = false;
            // 
            // lbl_anzeige_dummy
            // 
            this.lbl_anzeige_dummy.BackColor = System.Drawing.Color.Cyan;
            this.lbl_anzeige_dummy.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anzeige_dummy.Location = new System.Drawing.Point(3, 0);
            this.lbl_anzeige_dummy.Name = "lbl_anzeige_dummy";
            this.lbl_anzeige_dummy.Size = new System.Drawing.Size(250, 200);
            this.lbl_anzeige_dummy.TabIndex = 16;
            this.lbl_anzeige_dummy.Text = "Dummy";
            this.lbl_anzeige_dummy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_anzeige_dummy.Visible = false;
            // 
            // chk_extra_info
            // 
            this.chk_extra_info.AutoSize = true;
            this.chk_extra_info.Checked = true;
            this.chk_extra_info.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_extra_info.Location = new System.Drawing.Point(898, 7);
            this.chk_extra_info.Name = "chk_extra_info";
            this.chk_extra_info.Size = new System.Drawing.Size(77, 17);
            this.chk_extra_info.TabIndex = 20;
            this.chk_extra_info.Text = "extra INFO";
            this.chk_extra_info.UseVisualStyleBackColor = true;
            this.chk_extra_info.Visible = false;
            this.chk_extra_info.CheckedChanged += new System.EventHandler(this.chk_extra_info_CheckedChanged);
            // 
            // lbl_Schrank
            // 
            this.lbl_Schrank.AutoSize = true;
            this.lbl_Schrank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Schrank.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Schrank.Location = new System.Drawing.Point(3, 0);
            this.lbl_Schrank.Name = "lbl_Schrank";
            this.lbl_Schrank.Size = new System.Drawing.Size(168, 109);
            this.lbl_Schrank.TabIndex = 21;
            this.lbl_Schrank.Text = "lbl_Schrank";
            this.lbl_Schrank.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tss_lbl_update});
            this.statusStrip1.Location = new System.Drawing.Point(0, 583);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1188, 22);
            this.statusStrip1.TabIndex = 27;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // tss_lbl_update
            // 
            this.tss_lbl_update.Name = "tss_lbl_update";
            this.tss_lbl_update.Size = new System.Drawing.Size(0, 17);
            // 
            // lst_lan_status
            // 
            this.lst_lan_status.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lst_lan_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_lan_status.HideSelection = false;
            this.lst_lan_status.Location = new System.Drawing.Point(3, 221);
            this.lst_lan_status.Name = "lst_lan_status";
            this.lst_lan_status.Size = new System.Drawing.Size(168, 209);
            this.lst_lan_status.TabIndex = 28;
            this.lst_lan_status.UseCompatibleStateImageBehavior = false;
            this.lst_lan_status.View = System.Windows.Forms.View.Details;
            this.lst_lan_status.Visible = false;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Name";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Status";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Geschwindigkeit";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1188, 559);
            this.tableLayoutPanel1.TabIndex = 29;
            this.tableLayoutPanel1.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1002, 114);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = global::Prüfsystem.Properties.Resources.logo_gr_full_V2_p180;
            this.pictureBox2.Location = new System.Drawing.Point(780, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(219, 108);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Controls.Add(this.btn_anhalten, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.btn_exit, 0, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(675, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(99, 108);
            this.tableLayoutPanel6.TabIndex = 25;
            // 
            // btn_anhalten
            // 
            this.btn_anhalten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_anhalten.Location = new System.Drawing.Point(3, 57);
            this.btn_anhalten.Name = "btn_anhalten";
            this.btn_anhalten.Size = new System.Drawing.Size(93, 48);
            this.btn_anhalten.TabIndex = 25;
            this.btn_anhalten.Text = "Anhalten";
            this.btn_anhalten.UseVisualStyleBackColor = true;
            this.btn_anhalten.Visible = false;
            this.btn_anhalten.Click += new System.EventHandler(this.btn_anhalten_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.AutoSize = true;
            this.btn_exit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_exit.Location = new System.Drawing.Point(3, 3);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(93, 48);
            this.btn_exit.TabIndex = 24;
            this.btn_exit.Text = "Beenden";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 263F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lst_pruefung, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 123);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1002, 433);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lst_gruppe, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 247F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(257, 427);
            this.tableLayoutPanel4.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pgb_pruefung_fortschritt);
            this.panel1.Controls.Add(this.pgb_pruefung_running);
            this.panel1.Controls.Add(this.lbl_anzeige_dummy);
            this.panel1.Controls.Add(this.lbl_fail);
            this.panel1.Controls.Add(this.lbl_einzel_schritt);
            this.panel1.Controls.Add(this.lbl_work);
            this.panel1.Controls.Add(this.lbl_pass);
            this.panel1.Controls.Add(this.lbl_ignore);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 183);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 241);
            this.panel1.TabIndex = 4;
            // 
            // pgb_pruefung_fortschritt
            // 
            this.pgb_pruefung_fortschritt.Location = new System.Drawing.Point(1, 203);
            this.pgb_pruefung_fortschritt.Name = "pgb_pruefung_fortschritt";
            this.pgb_pruefung_fortschritt.Size = new System.Drawing.Size(250, 23);
            this.pgb_pruefung_fortschritt.TabIndex = 18;
            // 
            // pgb_pruefung_running
            // 
            this.pgb_pruefung_running.Location = new System.Drawing.Point(1, 228);
            this.pgb_pruefung_running.Name = "pgb_pruefung_running";
            this.pgb_pruefung_running.Size = new System.Drawing.Size(250, 10);
            this.pgb_pruefung_running.TabIndex = 17;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Prüfsystem.Properties.Resources.logo_gr_full_V2_p180;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(251, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.lbl_Schrank, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lst_lan_status, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.lbl_Schrank2, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(1011, 123);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 215F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(174, 433);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // lbl_suche_Geraete
            // 
            this.lbl_suche_Geraete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_suche_Geraete.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_suche_Geraete.Location = new System.Drawing.Point(0, 0);
            this.lbl_suche_Geraete.Name = "lbl_suche_Geraete";
            this.lbl_suche_Geraete.Size = new System.Drawing.Size(1188, 605);
            this.lbl_suche_Geraete.TabIndex = 30;
            this.lbl_suche_Geraete.Text = "Aktualisiere Geräteliste..";
            this.lbl_suche_Geraete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_suche_Geraete.Visible = false;
            this.lbl_suche_Geraete.Click += new System.EventHandler(this.lbl_suche_Geraete_Click);
            // 
            // frm_pruefsystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1188, 605);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.chk_extra_info);
            this.Controls.Add(this.lbl_adapter);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.lbl_suche_Geraete);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frm_pruefsystem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prüfsystem V3 (2021)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_pruefsystem_FormClosing);
            this.Load += new System.EventHandler(this.frm_pruefsystem_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
