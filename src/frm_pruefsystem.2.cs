/*
 * These handlers make up one part of the main test form and work through its shared fields.
 * Password-gated menu entries open the editors and shift-supervisor dialogs, and other entries run
 * database, ARP-cache and update diagnostics. One entry fills the three result lists with fixed
 * rows, and a static helper writes a ListView to CSV. A test-mode loop starts kurz_test on a
 * worker thread once per device and pumps the UI while it runs. The stop and abbrechen flags end
 * that loop, the worker updates the insgesamt, gut and schlecht counters, and btn_exit reads
 * pruefung_laeuft to decide between cancelling a run and closing the form.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PCAPLib;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using Prüfsystem.Global;
using Npgsql;
using Microsoft.VisualBasic;
using System.IO.Compression;
using DLL_Pruefsystem_allg;
using BIB_Schichtfuehrer;
using System.Threading;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {

        /// <summary>
        /// Appends fixed rows to lst_pruefung and, for each one, adds exactly one entry to
        /// lst_ok_nio and one to lst_zusatz_titel, so index n in all three lists refers to the same
        /// row. Each row holds a text and three subitems. Here YellowGreen rows are paired with
        /// flag "1", and Red rows with "0" (one row) or "2".
        /// </summary>
        private void valdalioDBTestToolStripMenuItem_Click(object sender, EventArgs e)
        {


            //Schreibe Testdaten zum prüfen
            


            ListViewItem itm = new ListViewItem();
            itm.Text = "M1.0.1 - Stromaufnahme des Moduls - Prüfung UA=24V und UB=0V - Strom UA";
            itm.SubItems.Add("180mA");
            itm.SubItems.Add("190mA");
            itm.SubItems.Add("185mA");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Stromaufnahme des Moduls");

            // A fresh ListViewItem is needed for each row, because WinForms throws when the same
            // item instance is added to a ListView a second time.
            itm = new ListViewItem();
            itm.Text = "M1.0.2 - Stromaufnahme des Moduls - Prüfung UA=0V und UB=24V - Strom UB";
            itm.SubItems.Add("180mA");
            itm.SubItems.Add("190mA");
            itm.SubItems.Add("185mA");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Stromaufnahme des Moduls");

            itm = new ListViewItem();
            itm.Text = "M1.0.3 - Stromaufnahme des Moduls - Prüfung UA=24V und UB=24V - Strom UA";
            itm.SubItems.Add("1A");
            itm.SubItems.Add("65mA");
            itm.SubItems.Add("63mA");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Stromaufnahme des Moduls");

            itm = new ListViewItem();
            itm.Text = "M1.0.4 - Stromaufnahme des Moduls - Prüfung UA=24V und UB=24V - Strom UB";
            itm.SubItems.Add("50mA");
            itm.SubItems.Add("65mA");
            itm.SubItems.Add("58mA");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("0");
            lst_zusatz_titel.Items.Add("Stromaufnahme des Moduls");

            // Same text and values as the row above, but YellowGreen with flag "1", so the list
            // holds both outcomes for identical numbers.
            itm = new ListViewItem();
            itm.Text = "M1.0.4 - Stromaufnahme des Moduls - Prüfung UA=24V und UB=24V - Strom UB";
            itm.SubItems.Add("50mA");
            itm.SubItems.Add("65mA");
            itm.SubItems.Add("58mA");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Stromaufnahme des Moduls");

            // The rows from here on use differing value formats: a signed value in A next to mA,
            // volts with and without a space before the unit, nV, and decimal point versus decimal
            // comma.
            itm = new ListViewItem();
            itm.Text = "M1.0.5 - Stromaufnahme des Moduls - Prüfung UA=24V und UB=24V - Strom UB";
            itm.SubItems.Add("-0.050A");
            itm.SubItems.Add("0.065A");
            itm.SubItems.Add("58mA");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Stromaufnahme des Moduls");

            itm = new ListViewItem();
            itm.Text = "M1.0.5 - Stromaufnahme des Moduls - Prüfung UA=24V und UB=24V - Strom UB";
            itm.SubItems.Add("0 V");
            itm.SubItems.Add("10 mV");
            itm.SubItems.Add("0 V");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Stromaufnahme des Moduls");

            itm = new ListViewItem();
            itm.Text = "M1.0.5 - Stromaufnahme des Moduls - Prüfung UA=24V und UB=24V - Strom UB";
            itm.SubItems.Add("10nV");
            itm.SubItems.Add("10mV");
            itm.SubItems.Add("0V");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Stromaufnahme des Moduls");

            // Two MAC rows follow, one written with dashes and one with colons.
            itm = new ListViewItem();
            itm.Text = "Modulinfos lesen - MAC-ID lesem und bewerten";
            itm.SubItems.Add("00-0F-9E-E5-7F-C3");
            itm.SubItems.Add("00-0F-9E-E5-7F-C3");
            itm.SubItems.Add("00-0F-9E-E5-7F-C3");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Modulinfos lesen");

            itm = new ListViewItem();
            itm.Text = "Modulinfos lesen - MAC-ID lesem und bewerten";
            itm.SubItems.Add("00:FF:44:RR:33:AD");
            itm.SubItems.Add("00:FF:44:RR:33:AD");
            itm.SubItems.Add("00:FF:44:RR:33:AD");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Modulinfos lesen");

            itm = new ListViewItem();
            itm.Text = "Modulinfos lesen - F-Adresse lesem und bewerten";
            itm.SubItems.Add("777");
            itm.SubItems.Add("777");
            itm.SubItems.Add("777");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Modulinfos lesen");

            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung X8->X9 - INIT";
            itm.SubItems.Add("-");
            itm.SubItems.Add("-");
            itm.SubItems.Add("-");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung Rücklesen von XX ";
            itm.SubItems.Add("-");
            itm.SubItems.Add("-");
            itm.SubItems.Add("Ok");
            itm.BackColor = Color.YellowGreen;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("1");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung Rücklesen von XX ";
            itm.SubItems.Add("-");
            itm.SubItems.Add("-");
            itm.SubItems.Add("NOk");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            // Compare with the next row: the same digits with and without a leading zero.
            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung Rücklesen von XX ";
            itm.SubItems.Add("04043848384743747");
            itm.SubItems.Add("04043848384743747");
            itm.SubItems.Add("04043848384743747");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung Rücklesen von XX ";
            itm.SubItems.Add("4043848384743747");
            itm.SubItems.Add("4043848384743747");
            itm.SubItems.Add("4043848384743747");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung Rücklesen von XX ";
            itm.SubItems.Add("V0.44");
            itm.SubItems.Add("V0.44");
            itm.SubItems.Add("V0.44");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung Rücklesen von XX ";
            itm.SubItems.Add("V23.14");
            itm.SubItems.Add("V23.14");
            itm.SubItems.Add("V23.14");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung Rücklesen von XX ";
            itm.SubItems.Add("-0.050A");
            itm.SubItems.Add("-0.050A");
            itm.SubItems.Add("-0.050A");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            // Same value as the row above, but with a decimal comma instead of a point.
            itm = new ListViewItem();
            itm.Text = "Versorgungsweiterleitung Rücklesen von XX ";
            itm.SubItems.Add("-0,050A");
            itm.SubItems.Add("-0,050A");
            itm.SubItems.Add("-0,050A");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("Versorgungsweiterleitung X8->X9");

            itm = new ListViewItem();
            itm.Text = "P18.0.4.3 - Sensorversorgung  Buchse X2 Pin1 - Sensorversorgung Spannung bei einer Belastung von 0.7A messen Buchse X2 Pin 1";
            itm.SubItems.Add("20 V");
            itm.SubItems.Add("30 V");
            itm.SubItems.Add("23,2524 V");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("P18.0.4.3 - Sensorversorgung  Buchse X2 Pin1");

            // Both limit columns are empty strings, and the result column holds a full response
            // text.
            itm = new ListViewItem();
            itm.Text = "P18.0.4.2 - Sensorversorgung  Buchse X2 Pin1 - Sensorversorgung Zustand [Ein] lesen Buchse X2 Pin 1";
            itm.SubItems.Add("");
            itm.SubItems.Add("");
            itm.SubItems.Add("NOK  - Respons error: IOErrorHigh Antwort: 00-09-00-06-02-0A-00-00-00");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("P18.0.4.3 - Sensorversorgung  Buchse X2 Pin1");

            itm = new ListViewItem();
            itm.Text = "P13.5.0.1 - Modulinfos lesen - F-Adresse lesem und bewerten";
            itm.SubItems.Add("888");
            itm.SubItems.Add("888");
            itm.SubItems.Add("0");
            itm.BackColor = Color.Red;
            lst_pruefung.Items.Add(itm);
            lst_ok_nio.Items.Add("2");
            lst_zusatz_titel.Items.Add("P18.0.4.3 - Sensorversorgung  Buchse X2 Pin1");

        }

        /// <summary>
        /// Shows the configured connection settings with the password masked. It then opens a
        /// valdalio_db connection, reports check_Database_link and closes the connection again.
        /// </summary>
        private void valdalioDBInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("User: " + Valdalio_DB_UID + "\n" +
                            "Passwd: ********\n" +
                            "Datenbank: " + Valdalio_DB_Database + "\n" +
                            "Server: " + Valdalio_DB_server + "\n" +
                            "Nummer: " + Valdalio_DB_pruefgeraet_nr + "\n" +
                            "File: " + Valdalio_DB_File_Pfad + "\n" +
                            "Art: " + provider.ToString(), " Valdalio-Datenbank");

            // The instance gets every setting shown above, plus Valdalio_DB_PWD, allg and FT,
            // which are passed straight through.
            Global.valdalio_db datenbank = new Global.valdalio_db (allg, Valdalio_DB_UID, Valdalio_DB_PWD, Valdalio_DB_Database, Valdalio_DB_server, Valdalio_DB_pruefgeraet_nr, Valdalio_DB_File_Pfad, provider, FT);
            datenbank.Database_verbinde();

            // The link state is read between Database_verbinde and Database_schließen, so it
            // reports on the connection opened just above.
            MessageBox.Show("Link: " + datenbank.check_Database_link().ToString());

            datenbank.Database_schließen();
        }

        /// <summary>
        /// The menu item stays disabled while the modal dialogs are open. The editor opens only
        /// when frm_passwort, checked against passwd, returns OK, and the item is re-enabled in
        /// both branches.
        /// </summary>
        private void tsm_aktualisierungswartezeiten_Click(object sender, EventArgs e)
        {
            //Passwd eingabe


            tsm_aktualisierungswartezeiten.Enabled = false;

            frm_passwort fm_pw = new frm_passwort(this, passwd);

            if (fm_pw.ShowDialog() == DialogResult.OK)
            {

                frm_edit_aktualisierungszeiten aktleze = new frm_edit_aktualisierungszeiten(this);
                aktleze.ShowDialog();

            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            tsm_aktualisierungswartezeiten.Enabled = true;
        }


        /// <summary>
        /// Sets lbl_serial to a fixed serial number, then looks up its MAC address once per station
        /// and once with the whole station list, and shows each result in a message box.
        /// </summary>
        private void valdalioDBMacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lbl_serial.Text = "110000000000413718";

            bool fehler = false;

            //Datenbank verbinden
            Global.valdalio_db datenbank = new Global.valdalio_db(allg, Valdalio_DB_UID, Valdalio_DB_PWD, Valdalio_DB_Database, Valdalio_DB_server, Valdalio_DB_pruefgeraet_nr, Valdalio_DB_File_Pfad, provider, FT);
            // The link is checked up to twice, with 500 ms pauses. fehler is set only when both
            // checks fail, and the lookups below still run in that case.
            if (!datenbank.check_Database_link())
            {
                Thread.Sleep(500);
                if (!datenbank.check_Database_link())
                {
                    Thread.Sleep(500);
                    fehler = true;
                }
            }

            //alte Methode
            string mac = "";

  

            // Tries the stations in list order and stops at the first result that is neither
            // "none" nor empty. If nothing matches, mac keeps the last station's result, and with
            // an empty list it stays "".
            for (int i=0; i < Valdalio_DB_Proc_Station.Count; i++)
            {
                mac = "";
                mac = datenbank.GetMac_Adress(lbl_serial.Text, Valdalio_DB_Proc_Station[i]);
                if (mac != "none" && mac != "")
                    break;
            }

            MessageBox.Show("Alte Methode Ergebnis: '" + mac + "'\n"+
                            "Fehler: " + fehler.ToString());

            //neue Methode
            mac = "";
            // This overload takes the whole station list in one call, so its result can be
            // compared with the loop above.
            mac = datenbank.GetMac_Adress(lbl_serial.Text, Valdalio_DB_Proc_Station);

            MessageBox.Show("Ergebnis: '" + mac + "'\n" +
                "Fehler: " + fehler.ToString());

        }

        /// <summary>
        /// Same password gate as the other editors. get_zusatz_func runs only after the editor is
        /// closed on the OK path, so the checks as just edited are loaded again.
        /// </summary>
        private void zusatzprüfungenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            zusatzprüfungenToolStripMenuItem.Enabled = false;

            frm_passwort fm_pw = new frm_passwort(this, passwd);

            if (fm_pw.ShowDialog() == DialogResult.OK)
            {
                frm_edit_zusatz_pruefung pruef = new frm_edit_zusatz_pruefung(this);
                pruef.ShowDialog();
                get_zusatz_func();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            zusatzprüfungenToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Builds one CSV line by visiting the indexes 0 to itemsCount-1. Every index for which
        /// isColumnNeeded is true has its columnValue written in double quotes, commas go between
        /// the values, and a newline ends the line. Example: three columns with the middle one
        /// excluded and values a, b and c give "a","c".
        /// </summary>
        private static void WriteCSVRow(StringBuilder result, int itemsCount, Func<int, bool> isColumnNeeded, Func<int, string> columnValue)
        {
            // The flag tracks the first value written, not index 0. A skipped leading column
            // therefore leaves no leading comma.
            bool isFirstTime = true;
            for (int i = 0; i < itemsCount; i++)
            {
                if (!isColumnNeeded(i))
                    continue;

                if (!isFirstTime)
                    result.Append(",");
                isFirstTime = false;

                result.Append(String.Format("\"{0}\"", columnValue(i)));
            }
            result.AppendLine();
        }

        /// <summary>
        /// Writes a header row from the column texts, then one row per item. A column is included
        /// when includeHidden is true or its Width is above 0. The same test is applied to the
        /// header and to the data rows, so the fields stay aligned. Each item needs at least as
        /// many subitems as the list has columns.
        /// </summary>
        public static void ListViewToCSV(ListView listView, string filePath, bool includeHidden)
        {
            //make header string
            StringBuilder result = new StringBuilder();
            WriteCSVRow(result, listView.Columns.Count, i => includeHidden || listView.Columns[i].Width > 0, i => listView.Columns[i].Text);

            //export data rows
            foreach (ListViewItem listItem in listView.Items)
                WriteCSVRow(result, listView.Columns.Count, i => includeHidden || listView.Columns[i].Width > 0, i => listItem.SubItems[i].Text);

            // File.WriteAllText replaces any existing file and, by default, writes UTF-8 without a
            // byte order mark.
            File.WriteAllText(filePath, result.ToString());
        }

        /// <summary>
        /// During a run, when Plasma_ablauf exists, the button asks that sequence to cancel through
        /// set_abbruch instead of closing the form. In every other case it closes the form.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            

            if (pruefung_laeuft && Plasma_ablauf != null)
            {
                Plasma_ablauf.set_abbruch();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Like the info entry above, but without the provider line and without Database_verbinde.
        /// check_Database_link and Database_schließen are called on an instance that was not opened
        /// here.
        /// </summary>
        private void dbcloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("User: " + Valdalio_DB_UID + "\n" +
                            "Passwd: ********\n" +
                            "Datenbank: " + Valdalio_DB_Database + "\n" +
                            "Server: " + Valdalio_DB_server + "\n" +
                            "Nummer: " + Valdalio_DB_pruefgeraet_nr + "\n" +
                            "File: " + Valdalio_DB_File_Pfad, " Valdalio-Datenbank");

            Global.valdalio_db datenbank = new Global.valdalio_db(allg, Valdalio_DB_UID, Valdalio_DB_PWD, Valdalio_DB_Database, Valdalio_DB_server, Valdalio_DB_pruefgeraet_nr, Valdalio_DB_File_Pfad, provider, FT);

            MessageBox.Show("Link: " + datenbank.check_Database_link().ToString());

            datenbank.Database_schließen();
        }

        /// <summary>
        /// The ARP entries for both addresses are removed, and then arp -d runs with no address.
        /// The processes are started but not waited on; their handles are released at once. Only
        /// the first and second calls are 1 s apart.
        /// </summary>
        public void delet_arp_table()
        {
            Process p1 = new Process();
            p1.StartInfo.FileName = "arp.exe";
            p1.StartInfo.Arguments = "-d " + mvk_ip;
            p1.StartInfo.UseShellExecute = false;
            p1.Start();
            p1.Dispose();

            Thread.Sleep(1000);

            Process p2 = new Process();
            p2.StartInfo.FileName = "arp.exe";
            p2.StartInfo.Arguments = "-d " + mvk_ip2;
            p2.StartInfo.UseShellExecute = false;
            p2.Start();
            p2.Dispose();

            Process p = new Process();
            p.StartInfo.FileName = "arp.exe";
            p.StartInfo.Arguments = "-d ";
            p.StartInfo.UseShellExecute = false;
            p.Start();
            p.Dispose();

            


        }

        /// <summary>
        /// Runs on the UI thread, so the form stays unresponsive during the 1 s pause inside
        /// delet_arp_table.
        /// </summary>
        private void deletArpCachToolStripMenuItem_Click(object sender, EventArgs e)
        {
            delet_arp_table();
        }


        /// <summary>
        /// Returns (true, available version) for a network-deployed application with an update
        /// available. It returns (false, "nicht verfügbar") when the update check throws, and
        /// (false, "aktuell") otherwise, including when the application is not network deployed.
        /// </summary>
        private Tuple<bool,string> check_update()
        {
            System.Deployment.Application.UpdateCheckInfo info = null;

            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                try { 
                    info = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CheckForDetailedUpdate();
                }
                catch
                {
                    return new Tuple<bool, string>(false, "nicht verfügbar");
                }

                // info cannot be null here, because a failed check has already returned above.
                if (info.UpdateAvailable)
                {
                    return new Tuple<bool, string>(true, info.AvailableVersion.ToString());
                }
            }
            return new Tuple<bool, string>(false, "aktuell");
        }

        /// <summary>
        /// Runs Pruefung_save directly, outside any test run.
        /// </summary>
        private void testInterneDBPostgresqlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            Pruefung_save();
        }

        /// <summary>
        /// Behind the password, sets debug_infos to the opposite of TSM_DEBUG_INFOS.Checked as read
        /// when the handler runs. A refused password leaves debug_infos unchanged.
        /// </summary>
        private void TSM_DEBUG_INFOS_Click(object sender, EventArgs e)
        {
            TSM_DEBUG_INFOS.Enabled = false;

            frm_passwort fm_pw = new frm_passwort(this, passwd);

            if (fm_pw.ShowDialog() == DialogResult.OK)
            {
                if (!TSM_DEBUG_INFOS.Checked)
                {
                    debug_infos = true;
                }
                else
                {
                    debug_infos = false;
                }
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          
            TSM_DEBUG_INFOS.Enabled = true;
        }

        /// <summary>
        /// Each line of the file is split at ';'. For every line whose first field contains
        /// str_check, the second field is shown as an integer. Example: "Modul -
        /// Aktualisierungszeit;250" shows "Zeit: 250".
        /// </summary>
        private void âktualisierungszeitenTestenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file is read outside the try block, so a missing file raises its exception out
            // of this handler.
            string[] laufzeit = File.ReadAllLines(config_dir + "wait_Laufzeit_aktual_mvkpush.aim");
         
            string str_check = "Modul - Aktualisierungszeit";

            try
            {
                for (int i = 0; i < laufzeit.Count(); i++)
                {
                    string[] tmp = laufzeit[i].Split(';');
                    if (tmp[0].Contains(str_check))
                        MessageBox.Show("Zeit: " + Convert.ToInt32(tmp[1]).ToString());
                }
            }
            catch
            {
                // A matching line with a non-numeric second field, or a line with no ';' (so
                // tmp[1] is missing), ends the loop at that line. Matches before it have already
                // been shown.
                MessageBox.Show("Fehler in Funktion: get_wait_laufzeitdaten Meldung: \n", "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        /// <summary>
        /// Runs devices one after another in test mode until stop is set or the power-up dialog is
        /// cancelled. Each pass pulses the chamber outputs and runs kurz_test on a worker thread.
        /// </summary>
        private void TSM_powerUpTestmodusSlaveDatenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu and exit button are hidden or disabled for the whole run and are restored
            // after the loop.
            menuStrip1.Enabled = false;
            btn_exit.Visible = false;

            // The counter labels show the current totals, because the counters themselves are not
            // reset here.
            lbl_ges.Text = insgesamt.ToString();
            lbl_anz_gut.Text = gut.ToString();
            lbl_anz_schlecht.Text = schlecht.ToString();
            lbl_serial.Text = "";

            start = false;
            stop = false;

            // All four lists are cleared together, keeping their indexes in step for the new run.
            lst_pruefung.Items.Clear();
            lst_ok_nio.Items.Clear();
            lst_gruppe.Items.Clear();
            lst_zusatz_titel.Items.Clear();

          
            // These flags put the run into test-mode-only operation that continues past errors.
            // They are read elsewhere, and both are cleared again after the loop.
            only_testmodus_test = true;
            ignore_error = true;

            //Prüfergebnis leeren
            clear_pruefergebnis();

            //verbinde zum IO->Plasma
            if (adapter_typ_OT == 1 | adapter_typ_OT == 3 | adapter_typ_OT == 4 | adapter_typ_OT == 5)
            {
                // set_output is called only when set_cube_free returns true in the same condition.
                if (valdalio && valdalioCube.set_cube_free())
                    valdalioCube.set_output(0, 3, true, 1);

                if (valdalio_2)
                    valdalioCubeV2.Set_Bit(2, true);     
            }


            //Powerup erfolgreich?
            frm_Meldungen form1 = new frm_Meldungen(this, "", 0, true);
            form1.ShowDialog();

            // Only an OK result lets the loop start. Any other result sets abbrechen, and the
            // first pass then ends the run.
            if(form1.DialogResult == DialogResult.OK)
                abbrechen = false;
            else
                abbrechen = true;

            form1.Dispose();

            while (true)
            {
                if (stop)
                    break;

                // A cancelled first pass still counts: insgesamt goes up by 1 here and schlecht by
                // 1 below, then the loop ends.
                insgesamt++;
                lbl_ges.Text = insgesamt.ToString();
                // ignore_error was set true above, so lbl_work stays hidden during this run unless
                // other code clears the flag.
                if(!ignore_error)
                    lbl_work.Visible = true;
                lbl_pass.Visible = false;
                lbl_fail.Visible = false;

                // A cancelled power-up dialog, or a stop, counts the current device as bad and
                // ends the loop.
                if (abbrechen | stop)
                {
                    schlecht++;
                    abbrechen = false;
                    break;
                }

                //auf Plasmakammer Tür fahren, plasmakammer Tür pulsen wegen CPU und Module
                if (valdalio && (adapter_typ_OT == 1 | adapter_typ_OT == 3 | adapter_typ_OT == 4 | adapter_typ_OT == 5))
                {
                    if (valdalioCube.set_cube_free())
                        valdalioCube.set_output(0, 0, true, 1);
                    Thread.Sleep(200);
                    if (valdalioCube.set_cube_free())
                        valdalioCube.set_output(0, 0, false, 1);
                }
                if (valdalio_2 && (adapter_typ_OT == 1 | adapter_typ_OT == 3 | adapter_typ_OT == 4 | adapter_typ_OT == 5))
                {
                    valdalioCubeV2.Set_Bit(3, true);
                    Thread.Sleep(200);
                    valdalioCubeV2.Set_Bit(3, false);
                }


                // The check runs on a separate thread while the UI thread polls it every 10 ms.
                // Application.DoEvents lets the stop button be processed in that time, and
                // pruefung_laeuft stays true so btn_exit cancels instead of closing.
                Thread prüfung = new Thread(kurz_test);
                prüfung.Start();
                while (prüfung.IsAlive)
                {
                    pruefung_laeuft = true;
                    Thread.Sleep(10);
                    Application.DoEvents();

                    //wenn stop gedrückt wird ...
                    if (stop)
                    {
                        // Thread.Abort raises ThreadAbortException in the worker. The poll keeps
                        // running until IsAlive turns false.
                        prüfung.Abort();
                        prüfung.Abort();
                        prüfung.Abort();
                        prüfung.Abort();
                    }

                }

                // The loop ends through stop, either here after a worker or at the top of the next
                // pass, or through a cancelled power-up dialog; each then runs the reset below.
                if (stop)
                {
                    break;
                }


            }

            // The reset runs after every exit from the loop. only_testmodus_test is cleared only
            // after reinit_prüfung(false) has run.
            menuStrip1.Enabled = true;
            btn_exit.Visible = true;
            pruefung_laeuft = false;
            ignore_error = false;
            reinit_prüfung(false);
            only_testmodus_test = false;
        }

        /// <summary>
        /// Builds a Pruefablauf_mvk over the form's lists and devices, initializes it and resets
        /// it. It then runs pruefgruppeSchrankHardware and, only if that passes (&amp;&amp;
        /// short-circuits), pruefgruppe_only_testmodus(false).
        /// </summary>
        private void kurz_test()
        {
            Pruefablauf_mvk Prüfablauf = new Pruefablauf_mvk(this, lst_gruppe, lst_pruefung, steuer_multimeter, steuer_io, steuer_netzteil, cls_Mvk, MatrixVisionCam, modul_typ, einheiten);
            Prüfablauf.pruef_init();

            //Prüfung aus
            Prüfablauf.pruefung_reset();

            if (Prüfablauf.pruefgruppeSchrankHardware() && Prüfablauf.pruefgruppe_only_testmodus(false))
            {
                // gut, schlecht and geprüft_ok are written on the worker thread. Only the label
                // changes go through Invoke, because controls may be touched only on the UI
                // thread.
                gut++;
                geprüft_ok = true;

                // Invoke waits until the UI thread runs the delegate. The thread that started the
                // worker pumps messages through DoEvents, so the call can go through.
                this.Invoke(new MethodInvoker(() => {
                    lbl_pass.Visible = true;
                    lbl_work.Visible = false;
                    lbl_fail.Visible = false;
                }));
            }
            else
            {
                schlecht++;
                geprüft_ok = false;

                this.Invoke(new MethodInvoker(() => {
                    lbl_fail.Visible = true;
                    lbl_work.Visible = false;
                    lbl_pass.Visible = false;
                }));
            }


        }

        /// <summary>
        /// Switches on the chamber outputs and pulses them, waits for the power-up dialog, then
        /// powers the module. The supply stays on until the message box is confirmed, and then the
        /// voltages are set to 0 and the outputs switched off.
        /// </summary>
        private void powerUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //verbinde zum IO->Plasma
            if (adapter_typ_OT == 1 | adapter_typ_OT == 3 | adapter_typ_OT == 4 | adapter_typ_OT == 5)
            {
                if (valdalio && valdalioCube.set_cube_free())
                    valdalioCube.set_output(0, 3, true, 1);

                if (valdalio_2)
                    valdalioCubeV2.Set_Bit(2, true);
            }


            if (valdalio && (adapter_typ_OT == 1 | adapter_typ_OT == 3 | adapter_typ_OT == 4 | adapter_typ_OT == 5))
            {
                if (valdalioCube.set_cube_free())
                    valdalioCube.set_output(0, 0, true, 1);
                Thread.Sleep(200);
                if (valdalioCube.set_cube_free())
                    valdalioCube.set_output(0, 0, false, 1);
            }
            if (valdalio_2 && (adapter_typ_OT == 1 | adapter_typ_OT == 3 | adapter_typ_OT == 4 | adapter_typ_OT == 5))
            {
                valdalioCubeV2.Set_Bit(3, true);
                Thread.Sleep(200);
                valdalioCubeV2.Set_Bit(3, false);
            }

            //Powerup erfolgreich?
            frm_Meldungen form1 = new frm_Meldungen(this, "", 0, true);
            // The dialog result is not read. The supply steps below run whatever button closes it.
            form1.ShowDialog();     

            Pruefablauf_mvk Prüfablauf = new Pruefablauf_mvk(this, lst_gruppe, lst_pruefung, steuer_multimeter, steuer_io, steuer_netzteil, cls_Mvk, MatrixVisionCam, modul_typ, einheiten);
            Prüfablauf.pruef_init();

            // Limits and voltages are passed as text. The first value of set_volt is "24.000" and
            // the second "0.000".
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "0.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);

            // The message box blocks the UI thread, so the module stays powered exactly as long as
            // the box is open.
            MessageBox.Show("Powerup erfolgreich. Bei Ok wird abgeschalten.");

            steuer_netzteil.set_volt("0.000", "0.000", false);
            steuer_netzteil.set_output(false, false, false, false);

        }

        /// <summary>
        /// Calls vergleiche_string with two fixed 8-character strings that differ only in the last
        /// character. The return value is not used.
        /// </summary>
        private void testeVergleichToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Pruefablauf_mvk Prüfablauf = new Pruefablauf_mvk(this, lst_gruppe, lst_pruefung, steuer_multimeter, steuer_io, steuer_netzteil, cls_Mvk, MatrixVisionCam, modul_typ, einheiten);
            Prüfablauf.vergleiche_string("10101111", "10101110");

        }

        /// <summary>
        /// debug_mac takes the opposite of the item's Checked state as read when the handler runs.
        /// </summary>
        private void debugMacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (debugMacToolStripMenuItem.Checked)
                debug_mac = false;
            else
                debug_mac = true;
        }

        /// <summary>
        /// Behind the password, asks for an order number and shows a confirmation form. It then
        /// withdraws that order's release through clear_auftragsfreigabe, and the log records
        /// either the result or the cancellation, together with the confirming user.
        /// </summary>
        private void tsm_schicht_clear_auftrag_Click(object sender, EventArgs e)
        {
            tsm_schicht_clear_auftrag.Enabled = false;

            frm_passwort fm_pw = new frm_passwort(this, passwd);

            if (fm_pw.ShowDialog() == DialogResult.OK)
            {
                this.Enabled = false;

                frm_inputbox frm = new frm_inputbox("Auftrag?","Bitte Auftragsnummer eingeben:");

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The schichtfuehrer instance is built with the order shown in
                    // lbl_Auftragsnummer. The order withdrawn below is the one typed into the
                    // input box (frm.rueckgabe).
                    schichtfuehrer sob = new schichtfuehrer(Schichtfuehrer_Log_pfad, Schichtfuehrer_sicherung_pfad, Schichtfuehrer_Passwort, version(), lbl_Auftragsnummer.Text, 0, Schichtfuehrer_serial_retry, Schichtfuehrer_max_err_auft);
                    frm_schichtfuehrer_meldung msb = new frm_schichtfuehrer_meldung(sob, "Dem Auftrag: " + frm.rueckgabe + " wird die gegebene Freigabe wieder entzogen", false);

                    if (msb.ShowDialog() == DialogResult.OK)
                    {
                        // The bool returned by clear_auftragsfreigabe becomes the success flag of
                        // the log entry.
                        bool picht_erfolg = sob.clear_auftragsfreigabe(frm.rueckgabe);
                        sob.add_log("Die Freigabe für den Auftrag: " + frm.rueckgabe + " wurde gelöscht", msb.user_name, picht_erfolg);
                    }
                    else
                        sob.add_log("Die Freigabe für den Auftrag: " + frm.rueckgabe + " NICHT wurde gelöscht -- Abbruch durch Benutzer", msb.user_name, false);

                    msb.Close();                  

                }
                frm.Close();

                
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The form and the menu item are re-enabled on every path, including a refused
            // password and a cancelled input box.
            this.Enabled = true;
            tsm_schicht_clear_auftrag.Enabled = true;

        }

        /// <summary>
        /// Behind the password, opens the log viewer for a new schichtfuehrer instance. The entry
        /// saying the log was opened is written under the name "Admin" only after the viewer has
        /// been closed.
        /// </summary>
        private void tsm_schicht_log_Click(object sender, EventArgs e)
        {
            tsm_schicht_log.Enabled = false;

            frm_passwort fm_pw = new frm_passwort(this, passwd);

            if (fm_pw.ShowDialog() == DialogResult.OK)
            {
                this.Enabled = false;

                schichtfuehrer sckt = new schichtfuehrer(Schichtfuehrer_Log_pfad, Schichtfuehrer_sicherung_pfad, Schichtfuehrer_Passwort, version(), lbl_Auftragsnummer.Text, 0, Schichtfuehrer_serial_retry, Schichtfuehrer_max_err_auft);
                frm_log log = new frm_log(sckt);
                log.ShowDialog();
                sckt.add_log("Logdatei wurde geöffnet", "Admin", true);
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Enabled = true;
            tsm_schicht_log.Enabled = true;
        }
    }
}
