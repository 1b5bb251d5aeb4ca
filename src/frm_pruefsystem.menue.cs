/*
 * Menu handlers of the main test-station form: device check, settings backup, dummy-reference
 * upkeep, admin diagnostics, export and import of the test list, and manual tests of single
 * devices. File choices go through mit_datei, which runs a save or load action and turns any
 * exception into a message box. Admin items go through admin_zugang, which keeps the clicked item
 * disabled while the password dialog is open. The CSV save and load pair keeps lst_pruefung,
 * lst_ok_nio and lst_zusatz_titel aligned by row index. The test-mode item runs its sequence on a
 * worker thread while the UI thread keeps pumping messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        /// <summary>
        /// Fragt jedes Prüfgerät des Schranks nach einer Antwort und füllt lst_lan_status mit den
        /// Netzwerkadaptern dieses Rechners; true, wenn alle geantwortet haben. Im Prüfablauf
        /// (pruefung) zählt nur das Ergebnis, sonst werden die stummen Geräte gemeldet.
        /// </summary>
        internal bool aktu_geraete_status(bool pruefung)
        {
            // When called from a worker thread, the method runs itself again on the UI thread
            // through Invoke and hands back that bool, because it changes controls and may show a
            // message box.
            if (InvokeRequired) return (bool)Invoke(new Func<bool, bool>(aktu_geraete_status), pruefung);

            // The label's earlier visibility is kept so the end of the method restores it instead
            // of always hiding it; DoEvents lets the label paint before the blocking device
            // queries start.
            bool sichtbar = lbl_suche_Geraete.Visible;
            lbl_suche_Geraete.Visible = true;
            lbl_suche_Geraete.BringToFront();
            Application.DoEvents();

            List<string> stumm = new List<string>();
            // The flags are tested first, so set_cube_free is only called for cubes this cabinet
            // has; a false from set_cube_free counts as no answer.
            if ((murr || murr_3) && !murrCube.set_cube_free()) stumm.Add("IO-Cube");
            if (valdalio && !valdalioCube.set_cube_free()) stumm.Add("Plasma-Cube");
            // The multimeter counts as answering only when channel 108 in range "30V" returns text
            // that parses as a double; the measured value itself is thrown away.
            steuer_multimeter.waitfor();
            if (!double.TryParse(steuer_multimeter.get_volt(108, "30V"), out _)) stumm.Add("Multimeter");

            // The list is rebuilt from scratch on every call, so it shows the adapters present at
            // this moment.
            lst_lan_status.Items.Clear();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                ListViewItem item = new ListViewItem(adapter.Name);
                item.SubItems.Add(adapter.OperationalStatus.ToString());
                // Speed is in bit/s and integer division gives whole MBit/s, e.g. 1000000000
                // becomes "1000 MBit/s" and 100000000 becomes "100 MBit/s".
                item.SubItems.Add((adapter.Speed / 1000000).ToString() + " MBit/s");
                lst_lan_status.Items.Add(item);
            }

            lbl_suche_Geraete.Visible = sichtbar;
            // In a test run no dialog appears and the caller acts on the return value alone; a
            // manual check names each silent device, e.g. "Keine Antwort von: IO-Cube,
            // Multimeter".
            if (!pruefung && stumm.Count > 0)
                MessageBox.Show("Keine Antwort von: " + string.Join(", ", stumm), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return stumm.Count == 0;
        }

        /// <summary>Die Beschreibung nimmt die Breite, die Min, Max und Ist (je ein Siebtel) lassen.</summary>
        private void lst_pruefung_SizeChanged(object sender, EventArgs e)
        {
            // Each of columns 1 to 3 gets an integer seventh and column 0 takes the rest, so
            // rounding loss goes to the description: width 703 gives 100, 100, 100 and 403.
            int breite = lst_pruefung.ClientSize.Width;
            for (int i = 1; i < 4; i++) lst_pruefung.Columns[i].Width = breite / 7;
            lst_pruefung.Columns[0].Width = breite - 3 * (breite / 7);
        }

        /// <summary>Zeigt den Dateidialog und führt aktion mit der gewählten Datei aus; ein Fehler wird gemeldet.</summary>
        private void mit_datei(FileDialog dialog, string filter, string vorschlag, Action<string> aktion)
        {
            // The using disposes the dialog passed in, so each caller hands over a new instance
            // and must not reuse it afterwards.
            using (dialog)
            {
                dialog.Filter = filter;
                dialog.FileName = vorschlag;
                // Cancelling returns without running the action and without a message.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // Any exception from the action, such as a locked or unwritable file, is only
                // shown as a message; nothing is retried or rolled back.
                try { aktion(dialog.FileName); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        /// <summary>Packt den Einstellungsordner in die Zip-Datei zieldatei (eine vorhandene wird ersetzt).</summary>
        internal void datensicherung(string zieldatei)
        {
            // ZipFile.CreateFromDirectory throws when the target archive already exists, so an
            // older file is removed first; File.Delete raises no error when there is no such file.
            File.Delete(zieldatei);
            ZipFile.CreateFromDirectory(config_dir, zieldatei);
        }

        private void tsm_Datensicherung_Click(object sender, EventArgs e)
        {
            // The suggested name carries the current date as eight digits in year, month, day
            // order; the confirmation appears only if the action did not throw.
            mit_datei(new SaveFileDialog(), "Zip-Datei (*.zip)|*.zip", "Datensicherung_" + DateTime.Now.ToString("yyyyMMdd") + ".zip", datei =>
            {
                datensicherung(datei);
                MessageBox.Show("Die Einstellungen wurden gesichert: " + datei, "Datensicherung");
            });
        }

        private void TSM_beenden_Click(object sender, EventArgs e)
        {
            // The menu item reuses the exit button's handler, so both ways out of the program take
            // one path.
            btn_exit_Click(sender, e);
        }

        private void TSM_Check_Click(object sender, EventArgs e)
        {
            // The item stays disabled during the check so a second click cannot start another
            // round; the success box shows only when every device answered, as failures are
            // already reported inside aktu_geraete_status.
            TSM_Check.Enabled = false;
            if (aktu_geraete_status(false))
                MessageBox.Show("Alle Prüfgeräte haben geantwortet.", "Check");
            TSM_Check.Enabled = true;
        }

        #region Dummy-Prüfung
        /// <summary>Die Referenzdatei des Dummy-Prüflings nr (0..2), benannt wie in dummy_config_load; null für Typen ohne Dummy-Prüfung.</summary>
        private string dummy_datei(int nr)
        {
            // Only modul_typ 0, 1, 6 and 5 have a dummy test; any other value gives null. Example:
            // modul_typ 6 and nr 2 give "dummy_2_mvk_di16_push_pull", to which callers add
            // config_dir in front and ".aim" behind.
            string art = modul_typ == 0 ? "mvk_di16" : modul_typ == 1 ? "mvk_di8" : modul_typ == 6 ? "mvk_di16_push_pull" : modul_typ == 5 ? "mvk_di8_push_pull" : null;
            return art == null ? null : "dummy_" + nr + "_" + art;
        }

        /// <summary>Fragt das Admin-Passwort ab, solange item gesperrt ist; false und "Zugang verweigert!", wenn es nicht stimmt.</summary>
        private bool admin_zugang(ToolStripMenuItem item)
        {
            // The item is disabled while the modal password dialog is open; any result other than
            // OK, including closing the dialog, counts as refusal.
            item.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            bool zugang = pass.ShowDialog() == DialogResult.OK;
            if (!zugang) MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            item.Enabled = true;
            return zugang;
        }

        /// <summary>Löscht die Referenzdateien des Modultyps; die nächste Dummy-Prüfung legt sie neu an.</summary>
        private void tsm_dummy_reset_Click(object sender, EventArgs e)
        {
            if (!admin_zugang(tsm_dummy_reset)) return;
            // check_modultyp runs before dummy_datei reads modul_typ, so the file names follow the
            // module type as checked now.
            check_modultyp();
            if (dummy_datei(0) == null)
            {
                MessageBox.Show("Für diesen Modultyp gibt es keine Dummy-Prüfung.", "Dummy-Prüfung");
                return;
            }
            // All three references 0 to 2 are deleted; a missing one is no error, since
            // File.Delete ignores absent files.
            for (int i = 0; i < 3; i++) File.Delete(config_dir + dummy_datei(i) + ".aim");
            lst_ok_nio_soll.Items.Clear();
            MessageBox.Show("Die Referenzen der Dummy-Prüfung wurden gelöscht.", "Dummy-Prüfung");
        }

        /// <summary>Öffnet die vorhandenen Referenzdateien des Modultyps nacheinander im Editor.</summary>
        private void tsm_dummy_edit_Click(object sender, EventArgs e)
        {
            if (!admin_zugang(tsm_dummy_edit)) return;
            check_modultyp();
            bool vorhanden = false;
            // dummy_datei is null either for every index or for none, so for a type without a
            // dummy test the loop does not run and the "nothing stored" message appears.
            for (int i = 0; i < 3 && dummy_datei(i) != null; i++)
            {
                // Missing references are skipped; the ones present open one after the other, each
                // modal and disposed before the next.
                if (!File.Exists(config_dir + dummy_datei(i) + ".aim")) continue;
                vorhanden = true;
                using (frm_edit_dummy editor = new frm_edit_dummy(this, i, dummy_datei(i)))
                    editor.ShowDialog(this);
            }
            if (!vorhanden) MessageBox.Show("Für diesen Modultyp ist keine Dummy-Prüfung gespeichert.", "Dummy-Prüfung");
        }
        #endregion

        #region Zusatz Funktionen
        private void tsm_adapter_ut_ignor_Click(object sender, EventArgs e)
        {
            // With the right password ignor_FT_UT becomes the opposite of the item's Checked state
            // as read at this moment; a refused password leaves the flag unchanged.
            if (admin_zugang(tsm_adapter_ut_ignor)) ignor_FT_UT = !tsm_adapter_ut_ignor.Checked;
        }

        /// <summary>Zeigt oder verbirgt Schranktyp, Adaptercodierung und Netzwerkadapter; trm_device_Tick zeigt dazu Diagnose Admin.</summary>
        private void tsm_schrnak_info_fenster_Click(object sender, EventArgs e)
        {
            if (!admin_zugang(tsm_schrnak_info_fenster)) return;
            // Visibility is taken as the opposite of the current check state, and
            // Label_configuration runs before the labels are shown.
            bool zeigen = !tsm_schrnak_info_fenster.Checked;
            Label_configuration();
            lbl_Schrank.Visible = zeigen;
            lbl_Schrank2.Visible = zeigen;
            lst_lan_status.Visible = zeigen;
        }

        private void debugLogAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A plain window made on the fly; the log lines are copied as strings when it opens,
            // so it does not follow later entries, and the using disposes it after closing.
            using (Form fenster = new Form { Text = "Debug-Log", Width = 700, Height = 500, StartPosition = FormStartPosition.CenterScreen })
            {
                ListBox zeilen = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
                foreach (object zeile in allg.lst_debug_log.Items) zeilen.Items.Add(zeile.ToString());
                fenster.Controls.Add(zeilen);
                fenster.ShowDialog(this);
            }
        }

        private void chk_extra_info_CheckedChanged(object sender, EventArgs e)
        {
            // zusatz_infos follows the checkbox on every change.
            zusatz_infos = chk_extra_info.Checked;
        }
        #endregion

        #region Über
        private void überToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the form caption with the result of version().
            MessageBox.Show(Text + "\nVersion: " + version(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Öffnet die Datei, die die allgemeine Einstellung name nennt (ohne Pfad im Einstellungsordner).</summary>
        private void oeffne_dokument(string name, string titel)
        {
            // The setting defaults to empty; a relative name is joined to config_dir by plain
            // concatenation, e.g. "handbuch.pdf" becomes config_dir + "handbuch.pdf", while a
            // rooted path is used as given.
            string datei = einstellung(lade_einstellungen("allgemein"), name, "");
            if (datei != "" && !Path.IsPathRooted(datei)) datei = config_dir + datei;
            // An empty setting and a missing file share one message, which for an empty setting
            // ends with no file name.
            if (datei == "" || !File.Exists(datei))
            {
                MessageBox.Show(titel + " nicht gefunden: " + datei, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Failure to start the program for the file is shown as a message rather than thrown.
            try { Process.Start(datei); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void anleitungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oeffne_dokument("anleitung", "Anleitung");
        }

        private void schaltplanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            oeffne_dokument("schaltplan", "Schaltplan");
        }
        #endregion

        #region Diagnose Admin
        private void setOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls Schrank_start_freigabe with true; the clear item beside it passes false.
            Schrank_start_freigabe(true);
        }

        private void clearOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Schrank_start_freigabe(false);
        }

        private void TSM_debug_log_Click(object sender, EventArgs e)
        {
            // save_auto_debug_log is called directly, so the log can be saved from the menu at any
            // time.
            save_auto_debug_log();
            MessageBox.Show("Das Debug-Log wurde im Ordner Debug der Einstellungen gespeichert.", "Debug Log");
        }

        /// <summary>Die Testmodus-Gruppe allein, mit einem Ablauf wie in kurz_test.</summary>
        private void testModusStartenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Old results are cleared first; the sequence object gets the same device controllers,
            // lists and module type the form uses.
            clear_pruefergebnis();
            Pruefablauf_mvk Prüfablauf = new Pruefablauf_mvk(this, lst_gruppe, lst_pruefung, steuer_multimeter, steuer_io, steuer_netzteil, cls_Mvk, MatrixVisionCam, modul_typ, einheiten);
            bool ok = false;
            // The worker runs pruef_init, then pruefung_reset, then only the test-mode group, in
            // that order; ok is written there and read only after the thread has ended.
            Thread lauf = new Thread(() =>
            {
                Prüfablauf.pruef_init();
                Prüfablauf.pruefung_reset();
                ok = Prüfablauf.pruefgruppe_only_testmodus(false);
            });
            lauf.Start();
            // The UI thread polls every 10 ms and calls DoEvents, so the form keeps painting and
            // calls the worker sends back through Invoke, as aktu_geraete_status does, can run
            // instead of blocking; pruefung_laeuft stays true for that whole time.
            while (lauf.IsAlive)
            {
                pruefung_laeuft = true;
                Thread.Sleep(10);
                Application.DoEvents();
            }
            pruefung_laeuft = false;
            MessageBox.Show("Testmodus " + (ok ? "bestanden" : "nicht bestanden"), "TestModus");
        }

        private void laufzeitdatenAbholenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without fresh runtime data no values are read.
            if (!cls_Mvk.aktualisiere_laufzeitdaten())
            {
                MessageBox.Show("Das Modul liefert keine Laufzeitdaten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            StringBuilder werte = new StringBuilder();
            // Indexes 0 to 20 inclusive, so 21 lines of values are shown.
            for (int i = 0; i <= 20; i++) werte.AppendLine(i + ": " + cls_Mvk.getLaufzeitWert(i));
            MessageBox.Show(werte.ToString(), "Laufzeitdaten");
        }

        /// <summary>Prüft die Datei für den automatischen Upload (auto_upload_datei): Größe und SHA1.</summary>
        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty setting and a missing file are both rejected before anything is read.
            if (auto_upload_datei == "" || !File.Exists(auto_upload_datei))
            {
                MessageBox.Show("Upload-Datei nicht gefunden: " + auto_upload_datei, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            byte[] inhalt = File.ReadAllBytes(auto_upload_datei);
            // The whole file is loaded into memory; the result of make_hash_byt is shown under the
            // label SHA1 next to the length in bytes.
            MessageBox.Show("Upload-Datei: " + auto_upload_datei + "\nGröße: " + inhalt.Length + " Bytes\nSHA1: " + make_hash_byt(inhalt), "Test GSMDL upload");
        }
        #endregion

        #region Test_Funktionen
        private void extractNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frm_inputbox eingabe = new frm_inputbox("Extract Number", "Wert:"))
            {
                if (eingabe.ShowDialog(this) != DialogResult.OK) return;
                // ExtractNumbers returns a pair, shown with Item1 as the number and Item2 as the
                // unit.
                Tuple<string, string> zahl = ExtractNumbers(eingabe.rueckgabe);
                MessageBox.Show("Zahl: " + zahl.Item1 + "\nEinheit: " + zahl.Item2, "Extract Number");
            }
        }

        /// <summary>Schreibt lst_pruefung als XML: ein Element Pruefschritt je Zeile mit den vier Spalten.</summary>
        internal void pruefliste_speichern_xml(string datei)
        {
            // Every row needs at least four columns, since subitems 1 to 3 are read by index; Save
            // replaces an existing file.
            XElement pruefung = new XElement("Pruefung");
            foreach (ListViewItem item in lst_pruefung.Items)
                pruefung.Add(new XElement("Pruefschritt",
                    new XElement("Beschreibung", item.Text),
                    new XElement("Min", item.SubItems[1].Text),
                    new XElement("Max", item.SubItems[2].Text),
                    new XElement("Ist", item.SubItems[3].Text)));
            new XDocument(pruefung).Save(datei);
        }

        private void saveXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mit_datei(new SaveFileDialog(), "XML-Datei (*.xml)|*.xml", "Pruefung.xml", pruefliste_speichern_xml);
        }

        private void macAbrufToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string mac_db = "";
            // get_mac fills mac_db by reference, and its bool result is shown as the database
            // error flag; the serial is taken from lbl_serial as displayed.
            bool db_fehler = get_mac(lbl_serial.Text, ref mac_db);
            MessageBox.Show("Serial: " + lbl_serial.Text + "\nMAC: '" + mac_db + "'\nDatenbankfehler: " + db_fehler, "Mac Abruf");
        }

        /// <summary>
        /// Schreibt die Prüfliste mit ListViewToCSV: die vier Spalten, dazu OK/NIO (lst_ok_nio) und
        /// Gruppe (lst_zusatz_titel) derselben Zeile; Zeilen, die nur in lst_pruefung stehen (etwa
        /// der Warenbegleitschein aus save_txt), bekommen "0" und keine Gruppe.
        /// </summary>
        internal void pruefliste_speichern_csv(string datei)
        {
            // A hidden ListView is built only to feed ListViewToCSV and is disposed afterwards;
            // the visible lists are left untouched.
            using (ListView tabelle = new ListView())
            {
                foreach (ColumnHeader spalte in lst_pruefung.Columns) tabelle.Columns.Add(spalte.Text);
                tabelle.Columns.Add("OK/NIO");
                tabelle.Columns.Add("Gruppe");
                for (int i = 0; i < lst_pruefung.Items.Count; i++)
                {
                    // The row is cloned so the two added columns do not change the displayed item.
                    ListViewItem zeile = (ListViewItem)lst_pruefung.Items[i].Clone();
                    // The side lists are matched by index: with 11 test rows but 10 entries in
                    // lst_ok_nio, row 10 gets "0" and an empty group.
                    zeile.SubItems.Add(i < lst_ok_nio.Items.Count ? lst_ok_nio.Items[i].ToString() : "0");
                    zeile.SubItems.Add(i < lst_zusatz_titel.Items.Count ? lst_zusatz_titel.Items[i].ToString() : "");
                    tabelle.Items.Add(zeile);
                }
                ListViewToCSV(tabelle, datei, true);
            }
        }

        /// <summary>
        /// Lädt eine solche Datei zurück in lst_pruefung, lst_ok_nio und lst_zusatz_titel (indexgleich);
        /// die Farbe folgt OK/NIO: "1" grün, "2" rot. Ohne diese Spalten gilt "0" und keine Gruppe.
        /// </summary>
        internal void pruefliste_laden_csv(string datei)
        {
            // Every line after the header must begin and end with a quote and separate fields by
            // quote-comma-quote; the outer quotes are cut off and the rest split, so
            // "A","1","5","3","1","G" gives six fields.
            string[] zeilen = File.ReadAllLines(datei);
            // All three lists are cleared before reading; a short or empty line throws partway,
            // and mit_datei shows that as a message while the rows read so far stay in the lists.
            lst_pruefung.Items.Clear();
            lst_ok_nio.Items.Clear();
            lst_zusatz_titel.Items.Clear();
            foreach (string zeile in zeilen.Skip(1))
            {
                string[] feld = zeile.Substring(1, zeile.Length - 2).Split(new[] { "\",\"" }, StringSplitOptions.None);
                ListViewItem item = new ListViewItem(feld[0]);
                for (int i = 1; i < 4; i++) item.SubItems.Add(feld[i]);
                // A file without the OK/NIO column loads with "0" and no colour; "1" colours the
                // row yellow-green and "2" red.
                string ok_nio = feld.Length > 4 ? feld[4] : "0";
                if (ok_nio == "1") item.BackColor = Color.YellowGreen;
                else if (ok_nio == "2") item.BackColor = Color.Red;
                lst_pruefung.Items.Add(item);
                lst_ok_nio.Items.Add(ok_nio);
                // Each row adds one entry to all three lists, keeping them index-aligned as
                // pruefliste_speichern_csv expects.
                lst_zusatz_titel.Items.Add(feld.Length > 5 ? feld[5] : "");
            }
        }

        private void prüfListviewAbspeichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mit_datei(new SaveFileDialog(), "CSV-Datei (*.csv)|*.csv", "Pruefung.csv", pruefliste_speichern_csv);
        }

        private void prüfListviewLadenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mit_datei(new OpenFileDialog(), "CSV-Datei (*.csv)|*.csv", "", pruefliste_laden_csv);
        }

        /// <summary>Legt die Datei für den automatischen Upload fest (zusatzfunktionen.aim).</summary>
        internal void auto_upload_datei_setzen(string datei)
        {
            // auto_upload_datei is not assigned here; get_zusatz_func runs right after the setting
            // is written.
            schreibe_einstellung("zusatzfunktionen", "auto_upload_datei", datei);
            get_zusatz_func();
        }

        private void dateiAutoUploadauswahlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current upload file is offered as the suggested name.
            mit_datei(new OpenFileDialog(), "Alle Dateien (*.*)|*.*", auto_upload_datei, auto_upload_datei_setzen);
        }
        #endregion

        #region Test Geräte
        /// <summary>Netzteil: Kanal 1 auf 24 V (0,5 A), warten bis erreicht, bei OK wieder aus.</summary>
        private void hmp4040ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Current limits are set before the voltages and outputs are switched on; all values
            // are text with a dot as decimal sign.
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "0.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            // Blocks until the output reaches "24.000"; the message box that follows holds the
            // voltage until the user confirms, and then the voltage is set to zero and all outputs
            // are switched off.
            steuer_netzteil.waitVolt_output("24.000", null);
            MessageBox.Show("Netzteil hat 24 V an Kanal 1 erreicht. Bei OK wird abgeschaltet.", "Hmp4040");
            steuer_netzteil.set_volt("0.000", "0.000", false);
            steuer_netzteil.set_output(false, false, false, false);
        }

        /// <summary>Die Schaltmatrix vor dem Multimeter: Multiport und Port zurücksetzen.</summary>
        private void sHSwMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Multiport first, then port; both resets run without any result being checked.
            multimeter.reset_multiport();
            multimeter.reset_port();
            MessageBox.Show("Matrix zurückgesetzt (Multiport und Port).", "SHSw Matrix");
        }

        private void eLastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The E-load output is on only for the reading: waitfor runs before the values are
            // read, and the text is built before the output goes off again.
            steuer_multimeter.elast_output = true;
            steuer_multimeter.waitfor();
            string antwort = "E-Last Strom: " + steuer_multimeter.eLast_strom + " A\nMessstrom: " + steuer_multimeter.eLast_mess_strom + " A";
            steuer_multimeter.elast_output = false;
            MessageBox.Show(antwort, "eLast");
        }

        private void multimeterSingelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same channel and range as the device check, and the raw reply is shown
            // unparsed.
            MessageBox.Show("Kanal 108 (30V): " + steuer_multimeter.get_volt(108, "30V") + " V", "Multimeter Singel");
        }

        /// <summary>Plasmakammer: die Tür pulsen wie vor einem Lauf (Cube und Cube V2 des Plasmaschranks).</summary>
        private void plasmaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first cube is only driven when set_cube_free returns true, while bit 3 of Cube
            // V2 is always set; both are released after a 200 ms pulse.
            bool frei = valdalioCube.set_cube_free();
            if (frei) valdalioCube.set_output(0, 0, true, 1);
            valdalioCubeV2.Set_Bit(3, true);
            Thread.Sleep(200);
            if (frei) valdalioCube.set_output(0, 0, false, 1);
            valdalioCubeV2.Set_Bit(3, false);
            MessageBox.Show("Plasmakammer Tür gepulst.\nCube frei: " + frei, "Plasma");
        }

        private void cubeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string adapter = "";
            // Port 3 is read from bit 7 down to 0, so the leftmost character is bit 7: only bits 0
            // and 2 set gives "00000101".
            for (int bit = 7; bit >= 0; bit--) adapter += murrCube.get_port_status(3, bit, bit == 0, 1) ? "1" : "0";
            MessageBox.Show("Cube frei: " + murrCube.set_cube_free() + "\nStart: " + murrCube.get_port_status(2, 0, true, 1) + "\nNot-Aus: " + murrCube.get_port_status(2, 4, false, 1) + "\nAdaptercodierung: " + adapter, "Cube");
        }

        private void cubeV2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ot = "", ut = "";
            // Both ranges include their ends, so each code has nine characters with the highest
            // bit on the left: 32 to 24 for OT, 16 to 8 for UT.
            for (int bit = 32; bit >= 24; bit--) ot += murrCubeV2.get_bit(bit) ? "1" : "0";
            for (int bit = 16; bit >= 8; bit--) ut += murrCubeV2.get_bit(bit) ? "1" : "0";
            MessageBox.Show("Start: " + murrCubeV2.get_bit(0) + "\nNot-Aus: " + murrCubeV2.get_bit(36) + "\nLichtvorhang: " + murrCubeV2.get_bit(37) + "\nAdapter OT: " + ot + "\nAdapter UT: " + ut, "Cube V2");
        }
        #endregion
    }

    /// <summary>Die Referenzdatei eines Dummy-Prüflings: je Zeile Prüfschritt und sein OK/NIO-Wert.</summary>
    public class frm_edit_dummy : frm_edit_einstellungen
    {
        /// <summary>
        /// The window title gets the reference number, and schluessel is the name from dummy_datei,
        /// without ".aim".
        /// </summary>
        public frm_edit_dummy(frm_pruefsystem hauptfenster, int nr, string schluessel) : base(hauptfenster, "Dummy-Prüfung " + nr, schluessel, null, false) { }
    }
}
