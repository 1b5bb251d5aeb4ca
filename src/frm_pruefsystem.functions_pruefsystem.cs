/*
 * Drives a test station. A polling loop reads inputs from a classic IO cube (murr, murr_3) or a V2
 * cube (murr_2) into shared fields: start, stop, emergency-stop and the adapter coding. The order
 * flow captures an order, can check supervisor log and article files, and then tests one part
 * after another until the good count reaches the ordered quantity. Each part goes through serial
 * entry, supervisor limits, a start-release output, an operator dialog and a start pulse, then a
 * test run on a worker thread that the UI thread waits on while pumping messages. Results update
 * counters and labels, are saved, and get a pass pulse on the cube. A reference-part routine runs
 * three known parts against stored OK/NOK files.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using MySql.Data.MySqlClient;
using System.Media;
using System.Reflection;
using murrelektronik;
using murrelektronik.IoCubeV2;
using BIB_Schichtfuehrer;
using matrixvision;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        
        /// <summary>
        /// Copies the adapter coding inputs into the nine-character strings adapter_bin_OT and
        /// adapter_bin_UT, one '0' or '1' per position. Each string starts as a copy of
        /// adapter_bin_OT, so that field must already hold at least nine characters or the indexer
        /// throws. Characters past index 8 are carried over unchanged.
        /// </summary>
        private void check_cube_adapter_UT_OT()
        {
            StringBuilder str;
            //----------------------------------------------------------------------------------
            //------------------- IO CUBE -----------------------------------------------------
            //----------------------------------------------------------------------------------
            //IO Cube___ OT
            if ((murr == true) || (murr_3 == true))
            {
                // Classic cube: port 3 bits 0..7 fill positions 8 down to 1, and position 0 is
                // forced to '0', so the string reads most significant bit first. Example: only bit
                // 0 high gives "000000001", and only bit 7 high gives "010000000".
                str = new StringBuilder(adapter_bin_OT);
                if (murrCube.get_port_status(3, 0, true, 1)) str[8] = '1'; else str[8] = '0';
                if (murrCube.get_port_status(3, 1, false, 1)) str[7] = '1'; else str[7] = '0';
                if (murrCube.get_port_status(3, 2, false, 1)) str[6] = '1'; else str[6] = '0';
                if (murrCube.get_port_status(3, 3, false, 1)) str[5] = '1'; else str[5] = '0';
                if (murrCube.get_port_status(3, 4, false, 1)) str[4] = '1'; else str[4] = '0';
                if (murrCube.get_port_status(3, 5, false, 1)) str[3] = '1'; else str[3] = '0';
                if (murrCube.get_port_status(3, 6, false, 1)) str[2] = '1'; else str[2] = '0';
                if (murrCube.get_port_status(3, 7, false, 1)) str[1] = '1'; else str[1] = '0';
                str[0] = '0';
                adapter_bin_OT = str.ToString();
            }

            // V2 cube: bits 16..8 fill positions 0..8 and become adapter_bin_UT. Bits 32..24 fill
            // positions 0..8 and become adapter_bin_OT, again most significant bit first. Example:
            // in the upper group only bit 24 set gives an OT string "000000001". If a classic flag
            // is set as well, this block runs second and its OT value wins.
            if (murr_2 == true)
            {
                str = new StringBuilder(adapter_bin_OT);
                if (murrCubeV2.get_bit(16) == true) str[0] = '1'; else str[0] = '0';
                if (murrCubeV2.get_bit(15) == true) str[1] = '1'; else str[1] = '0';
                if (murrCubeV2.get_bit(14) == true) str[2] = '1'; else str[2] = '0';
                if (murrCubeV2.get_bit(13) == true) str[3] = '1'; else str[3] = '0';
                if (murrCubeV2.get_bit(12) == true) str[4] = '1'; else str[4] = '0';
                if (murrCubeV2.get_bit(11) == true) str[5] = '1'; else str[5] = '0';
                if (murrCubeV2.get_bit(10) == true) str[6] = '1'; else str[6] = '0';
                if (murrCubeV2.get_bit(9) == true) str[7] = '1'; else str[7] = '0';
                if (murrCubeV2.get_bit(8) == true) str[8] = '1'; else str[8] = '0';
                adapter_bin_UT = str.ToString();

                // adapter_bin_OT has not been updated yet at this point, and all nine positions
                // are overwritten below anyway.
                str = new StringBuilder(adapter_bin_OT);
                if (murrCubeV2.get_bit(32) == true) str[0] = '1'; else str[0] = '0';
                if (murrCubeV2.get_bit(31) == true) str[1] = '1'; else str[1] = '0';
                if (murrCubeV2.get_bit(30) == true) str[2] = '1'; else str[2] = '0';
                if (murrCubeV2.get_bit(29) == true) str[3] = '1'; else str[3] = '0';
                if (murrCubeV2.get_bit(28) == true) str[4] = '1'; else str[4] = '0';
                if (murrCubeV2.get_bit(27) == true) str[5] = '1'; else str[5] = '0';
                if (murrCubeV2.get_bit(26) == true) str[6] = '1'; else str[6] = '0';
                if (murrCubeV2.get_bit(25) == true) str[7] = '1'; else str[7] = '0';
                if (murrCubeV2.get_bit(24) == true) str[8] = '1'; else str[8] = '0';
                adapter_bin_OT = str.ToString();
            }
        }

        /// <summary>
        /// Endless polling loop that never returns, so it has to run on its own thread. Every 500
        /// ms, while cube_aktualisieren is true, it refreshes the shared start, stop and
        /// emergency-stop fields, mirrors pruefung_laeuft to the cube and re-reads the adapter
        /// coding.
        /// </summary>
        public void check_cube()
        {
            while (true)
            {
                Thread.Sleep(500);
                if (cube_aktualisieren)
                {
                    // Set for the duration of a pass and cleared at the bottom of every loop
                    // iteration that reaches it.
                    cube_check_laeuft = true;
                    //----------------------------------------------------------------------------------
                    //------------------- IO CUBE -----------------------------------------------------
                    //----------------------------------------------------------------------------------
                    //IO Cube___ OT
                    if ((murr == true) || (murr_3 == true))
                    {
                        
                        // start and stop both read port 2 bit 0 and differ only in the third
                        // argument; the stop value is negated.
                        start = murrCube.get_port_status(2, 0, true, 1);
                        stop = !murrCube.get_port_status(2, 0, false, 1);

                        // Output 0/1 follows pruefung_laeuft once per pass, so it can lag the flag
                        // by up to one 500 ms cycle.
                        if (pruefung_laeuft) murrCube.set_output(0, 1, true, 1); else murrCube.set_output(0, 1, false, 1);//Pruefung_laeuft an Scherankensteuerung ausgeben

                        notaus = murrCube.get_port_status(2, 4, false, 1);

                    }

                    //IO Cube___ V2
                    if (murr_2 == true)
                    {
                        // With no V2 instance yet, continue jumps straight to the next sleep. This
                        // skips check_cube_adapter_UT_OT and also the reset of cube_check_laeuft
                        // below.
                        if (murrCubeV2 == null) continue;

                        // On V2, start and stop always come out complementary because both come
                        // from bit 0. Bits 36, 37 and 18..23 fill the flags named after them.
                        start = murrCubeV2.get_bit(0);
                        stop = !murrCubeV2.get_bit(0);
                        notaus = murrCubeV2.get_bit(36);
                        lichtvorhang_unterbrochen = murrCubeV2.get_bit(37);

                        FI_vor_Nothalt = murrCubeV2.get_bit(18);
                        F_vor_Nothalt = murrCubeV2.get_bit(19);
                        FI_nach_Nothalt = murrCubeV2.get_bit(20);
                        F_nach_Nothalt = murrCubeV2.get_bit(21);
                        F_24Volt = murrCubeV2.get_bit(22);
                        F_Mico = murrCubeV2.get_bit(23);
                    }

                    // Called after both cube branches, so the coding strings come from the same
                    // pass as the inputs above.
                    check_cube_adapter_UT_OT();
                }
                // Runs on every iteration, including those where cube_aktualisieren is false.
                cube_check_laeuft = false;
            }
        }

        //
        //beim Programmstart
        //wenn keine Ergebnisse vorhanden sind
        //
        private void erfasse_auftrag(bool auto, bool restart)
        {
            // Unless restart is set, clears the previous order's labels and counters and asks for
            // a new order; with restart, the existing labels are kept. In both cases testing
            // starts only when auto is set and the article, order and quantity labels are all
            // non-empty.
            check_modultyp();

            if (!restart)
            {
                Application.DoEvents();
                lbl_serial.Text = "";
                lbl_Artikelnummer.Text = "";
                lbl_Auftragsnummer.Text = "";
                lbl_menge.Text = "";
                // Counters start at zero for the new order. pruefung_neu later compares gut
                // against the quantity label to decide when the order is done.
                insgesamt = 0;
                gut = 0;
                schlecht = 0;
                lbl_work.Visible = false;
                lbl_pass.Visible = false;
                lbl_fail.Visible = false;
                lbl_anzeige_dummy.Visible = false;
                lbl_ignore.Visible = false;

                //Im Automatischen Modus wird nur bei Erkennung eines Adapters der Auftrag neu erfasst
                if ((((murr == true) || (murr_2 == true) || (murr_3 == true)) && (adapter_typ_OT == 0)) || ((!ignor_FT_UT) && (adapter_typ_UT == 0)))
                {
                    // Order entry is blocked in two cases: a cube is configured and no upper
                    // adapter is detected (adapter_typ_OT 0), or the lower adapter is required
                    // (ignor_FT_UT false) and not detected. A Debug build only shows an info and
                    // continues; otherwise the method returns here.
                    if (version() == "Debug")
                    {
                        frm_Meldungen frm = new frm_Meldungen(this, "DEBUG_INFO: Es wurde kein Prüfadapter erkannt", -1, true);
                        frm.ShowDialog();
                    }
                    else //alternativ wenn nicht im Debug-Mode, dann immer zurück bis ein Prüfadapter erkannt wird
                    {
                        frm_Meldungen frm = new frm_Meldungen(this, "Es wurde kein Prüfadapter erkannt. Auftrag kann nicht erfasst werden", -1, true);
                        frm.ShowDialog();
                        return;
                    }
                }
                // Test start below depends on this dialog leaving all three order labels filled.
                frm_erfassung frm1 = new frm_erfassung(this);
                frm1.ShowDialog();

            }

            // Example: auto is true but the quantity label was left empty, so nothing starts and
            // the order data simply stays on screen.
            if ((auto) && (lbl_Artikelnummer.Text != "") && (lbl_Auftragsnummer.Text != "") && (lbl_menge.Text != "")) init_prüfung();
        }


        //
        //Nach der Auftragserfassung
        //
        private void init_prüfung()
        {
            // Prepares the screen for a new order. For cube setups it can verify the supervisor
            // files before entering the per-part loop. Refusing any lock dialog closes the main
            // form and returns without testing.
            lbl_ges.Text = insgesamt.ToString();
            lbl_anz_gut.Text = gut.ToString();
            lbl_anz_schlecht.Text = schlecht.ToString();
            lbl_serial.Text = "";
            start = false;
            stop = false;
            lst_pruefung.Items.Clear();
            lst_zusatz_titel.Items.Clear();
            lst_ok_nio.Items.Clear();
            lst_gruppe.Items.Clear();

            // With a cube, the supervisor checks run first and then pruefung_neu. With dina,
            // pruefung_neu is entered afterwards, so a setup with both flags runs the loop twice
            // in sequence. An early return in the supervisor block skips both.
            if (((murr) || (murr_2) || (murr_3)))
            {
                if (schichtfuehrer)
                {
                    try
                    {
                        // Convert.ToInt32 throws on an empty or non-numeric quantity. That
                        // exception, like any other in this block, is caught below, reported as
                        // error 8484, and no test starts.
                        schicht = new BIB_Schichtfuehrer.schichtfuehrer(Schichtfuehrer_Log_pfad, Schichtfuehrer_sicherung_pfad, Schichtfuehrer_Passwort, version(), lbl_Auftragsnummer.Text, Convert.ToInt32(lbl_menge.Text), Schichtfuehrer_serial_retry, Schichtfuehrer_max_err_auft);

                        // A manipulated log is restored only after the password dialog returns OK,
                        // and the restore is logged as Admin. Declining either prompt closes the
                        // form.
                        if (schicht.check_log_manipulation())
                        {
                            if (MessageBox.Show("Die LogDatei wurde manipuliert. \n Soll die Sicherung wiederhergestellt werden?", "Manipulation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                frm_passwort passwort = new frm_passwort(this, passwd);
                                if (passwort.ShowDialog() == DialogResult.OK)
                                {
                                    schicht.log_sicherung_wiederherstellen();
                                    schicht.add_log("Datei wiederhergestellt", "Admin", true);
                                }
                                else
                                {
                                    MessageBox.Show("Das Prüfgerät wurde auf Grund einer manipulierten LogDatei gesperrt.\n\nDiese Sperre kann nur durch den Schichtführer oder die Prüftechnik aufgehoben werden", "Sperre", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.Close();
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Das Prüfgerät wurde auf Grund einer manipulierten LogDatei gesperrt.\n\nDiese Sperre kann nur durch den Schichtführer oder die Prüftechnik aufgehoben werden", "Sperre", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Close();
                                return;
                            }
                        }

                        bool sperre = false, hat_datei = false;
                        string text = "";

                        // Results come back through the ref arguments. The branches below treat
                        // sperre as a changed file, hat_datei false with text "Datei geloescht" as
                        // a deleted file, and text "Fehler" as a failed load.
                        schicht.lade_artikel_datei(ref sperre, ref hat_datei, ref text);

                        if (sperre)
                        {
                            BIB_Schichtfuehrer.frm_schichtfuehrer_meldung freigabe = new BIB_Schichtfuehrer.frm_schichtfuehrer_meldung(schicht, "Es wurde eine Manipulation festgestellt. Die Datei wurde verändert! \n\nBitte wenden Sie sich an den Schichtführer oder an die Prüftechnik.", true);
                            // Each branch needs the supervisor release dialog to return OK. On OK
                            // the code falls through and continues to pruefung_neu.
                            if (freigabe.ShowDialog() != DialogResult.OK)
                            {
                                freigabe.Close();

                                MessageBox.Show("Das Prüfgerät wurde auf Grund einer manipulierten Datei gesperrt.\n\nDiese Sperre kann nur durch den Schichtführer oder die Prüftechnik aufgehoben werden", "Sperre", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Close();
                                return;
                            }
                        }
                        else if (!hat_datei && (text == "Datei geloescht"))
                        {
                            BIB_Schichtfuehrer.frm_schichtfuehrer_meldung freigabe = new BIB_Schichtfuehrer.frm_schichtfuehrer_meldung(schicht, "Es wurde eine Manipulation festgestellt. Die Datei wurde gelöscht! \n\nBitte wenden Sie sich an den Schichtführer oder an die Prüftechnik.", true);
                            if (freigabe.ShowDialog() != DialogResult.OK)
                            {
                                freigabe.Close();

                                MessageBox.Show("Das Prüfgerät wurde auf Grund einer manipulierten Datei gesperrt. Die Datei wurde gelöscht!\n\nDiese Sperre kann nur durch den Schichtführer oder die Prüftechnik aufgehoben werden", "Sperre", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Close();
                                return;
                            }
                        }
                        else if (!sperre && !hat_datei && (text == "Fehler"))
                        {
                            BIB_Schichtfuehrer.frm_schichtfuehrer_meldung freigabe = new BIB_Schichtfuehrer.frm_schichtfuehrer_meldung(schicht, "Datei kann nicht geladen werden. Es kann keine Prüfung ausgeführt werden \n\nBitte wenden Sie sich an den Schichtführer oder an die Prüftechnik.", true);
                            if (freigabe.ShowDialog() != DialogResult.OK)
                            {
                                freigabe.Close();
                                MessageBox.Show("Das Prüfgerät wurde auf Grund einer manipulierten Datei gesperrt.\n\nDiese Sperre kann nur durch den Schichtführer oder die Prüftechnik aufgehoben werden", "Sperre", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Close();
                                return;
                            }
                        }
                    }
                    catch { MessageBox.Show("Fehler Nr:8484"); return; }
                }

                // pruefung_neu uses the schicht object created above for its serial-retry and
                // order-error checks.
                pruefung_neu();
            }
            if (dina)
            {
                pruefung_neu();
            }
        }

        /// <summary>
        /// Clears the four result lists and hides the status labels. DoEvents lets the form repaint
        /// before the caller continues on the UI thread.
        /// </summary>
        private void clear_pruefergebnis()
        {
            lst_pruefung.Items.Clear();
            lst_zusatz_titel.Items.Clear();
            lst_ok_nio.Items.Clear();
            lst_gruppe.Items.Clear();
            lbl_work.Visible = false;
            lbl_pass.Visible = false;
            lbl_fail.Visible = false;
            Application.DoEvents();
        }

        //
        //findet statt - nach jeder Prüfung
        //
        private void reinit_prüfung(bool clear_table)
        {
            // A passed part shows the pass label, but a pass with ignore_error set shows fail.
            // Neither label is hidden here, so an earlier state stays visible unless clear_table
            // is true.
            if (geprüft_ok && !ignore_error) lbl_pass.Visible = true; else if (geprüft_ok && ignore_error) lbl_fail.Visible = true;
            // With both ignore_error and hold_on set, neither the ignore label nor the single-step
            // label appears.
            if (ignore_error && !hold_on) lbl_ignore.Visible = true; else lbl_ignore.Visible = false;
            if (hold_on && !ignore_error) lbl_einzel_schritt.Visible = true; else lbl_einzel_schritt.Visible = false;
            Application.DoEvents();
            // Output 1/0 is raised here. It is lowered again at the end only for adapter types 1,
            // 3, 4 and 5, so for those types it is a short pulse and for other types it stays
            // high. Each classic cube write happens only when set_cube_free returns true.
            if ((murr || murr_3) && murrCube.set_cube_free()) murrCube.set_output(1, 0, true, 1);

            lbl_ges.Text = insgesamt.ToString();
            lbl_anz_gut.Text = gut.ToString();
            lbl_anz_schlecht.Text = schlecht.ToString();
            lbl_serial.Text = "";

            // Cleared so the next part starts without the previous part's identity values.
            mac = "";
            mac_modul = "";
            saftey_version = "";
            netx_version = "";

            start = false;
            stop = false;

            pruef_sec = 0;

            if (clear_table) clear_pruefergebnis();
            // V2 sets bit 2 for these types; pruefung_neu and dummy_pruefung drive the same bit as
            // the start release.
            if ((adapter_typ_OT == 1) || (adapter_typ_OT == 3)||(adapter_typ_OT == 4 || adapter_typ_OT == 5)) //Cube-Slot
            {
                if ((murr || murr_3) && murrCube.set_cube_free()) murrCube.set_output(1, 0, false, 1);
                if (murr_2) murrCubeV2.Set_Bit(2, true);
            }
        }

        /// <summary>
        /// Loads the expected OK/NOK column for reference part 0..2 from a file named after the
        /// part index and modul_typ. Only types 0, 1, 5 and 6 have a name. For any other type the
        /// name stays empty and the path is config_dir itself. Returns false when the reference
        /// cannot be loaded.
        /// </summary>
        private bool dummy_config_load(int dummy_pruefling)
        {
            try
            {
                lst_ok_nio_soll.Items.Clear();
                string name = "";
                // An index outside 0..2 also leaves name empty.
                switch (dummy_pruefling)
                {
                    case 0:
                        if (modul_typ == 0) name = "dummy_0_mvk_di16.aim"; else if (modul_typ == 1) name = "dummy_0_mvk_di8.aim"; else if (modul_typ == 6) name = "dummy_0_mvk_di16_push_pull.aim"; else if (modul_typ == 5) name = "dummy_0_mvk_di8_push_pull.aim";
                        break;
                    case 1:
                        if (modul_typ == 0) name = "dummy_1_mvk_di16.aim"; else if (modul_typ == 1) name = "dummy_1_mvk_di8.aim"; else if (modul_typ == 6) name = "dummy_1_mvk_di16_push_pull.aim"; else if (modul_typ == 5) name = "dummy_1_mvk_di8_push_pull.aim";
                        break;
                    case 2:
                        if (modul_typ == 0) name = "dummy_2_mvk_di16.aim"; else if (modul_typ == 1) name = "dummy_2_mvk_di8.aim"; else if (modul_typ == 6) name = "dummy_2_mvk_di16_push_pull.aim";
                        else if (modul_typ == 5) name = "dummy_2_mvk_di8_push_pull.aim";
                        break;
                }

                string[] dummy_string;
                try
                {
                    // name is appended to config_dir with no separator, so config_dir has to end
                    // in one.
                    dummy_string = File.ReadAllLines(config_dir + name);
                }
                catch
                {
                    // With no reference file, the current run becomes the reference. Each line is
                    // the step text from lst_pruefung, a ';' and the matching lst_ok_nio item, and
                    // the file is then read back. Example: step "X" with result "y" is written as
                    // "X;y". If lst_ok_nio has fewer items, indexing throws and the outer catch
                    // returns false.
                    MessageBox.Show("Es ist noch keine Konfiguration vorhanden. \nDiese Dummy-Prüfung wird als Default gespeichert", "Konfiguration Dummyprüfung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    string[] str = new string[lst_pruefung.Items.Count];
                    for (int i = 0; i < lst_pruefung.Items.Count; i++)
                    {
                        str[i] = lst_pruefung.Items[i].Text + ";" + lst_ok_nio.Items[i].ToString();
                    }
                    System.IO.File.WriteAllLines(config_dir + name, str);
                    dummy_string = File.ReadAllLines(config_dir + name);
                }

                for (int i = 0; i < dummy_string.Count(); i++)
                {
                    // Only the second field is kept, so "X;y" adds "y". A line without ';' throws
                    // here and the outer catch returns false.
                    string[] prüfling = dummy_string[i].Split(';');
                    // lst_ok_nio_soll was cleared above, so it holds only this part's reference.
                    lst_ok_nio_soll.Items.Add((object)prüfling[1]);
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Interner Fehler, \"dummy_config_load\"", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private bool dummy_check(int dummy_pruefling)
        {
            // The result is false when loading failed, but the comparison still runs on whatever
            // lst_ok_nio_soll holds.
            bool geprueft_ok = true;
            if (!dummy_config_load(dummy_pruefling)) geprueft_ok = false;

            try
            {
                // Compares position by position against lst_ok_nio. A shorter measured list throws
                // and is reported as a count mismatch; extra measured entries are not compared.
                // Example: reference [a, b] against measured [a, c] gives false.
                for (int i = 0; i < lst_ok_nio_soll.Items.Count; i++)
                {
                    if (lst_ok_nio_soll.Items[i].ToString() != lst_ok_nio.Items[i].ToString()) geprueft_ok = false;
                }

            }
            catch
            {
                MessageBox.Show("Fehler bei der Anzahl der Prüfung. Gespeicherte Anzahl stimmt nicht mit der geprüften Anzahl überein.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                geprueft_ok = false;
            }

            return geprueft_ok;
        }

        private bool dummy_pruefung()
        {
            // Runs reference parts 0, 1 and 2 in turn and returns true only if all three match
            // their stored results. A part the operator cancels keeps false in dummy_ok. The main
            // menu is disabled for the whole routine.
            dummy_ok[0] = false; dummy_ok[1] = false; dummy_ok[2] = false;
            menuStrip1.Enabled = false;
            
            for (int i = 0; i < 3;i++ )
            {
                reinit_prüfung(true);
                // ignore_error is set for each reference run and not reset in this method, so it
                // is still set when the method returns.
                ignore_error = true;
                
                lbl_anzeige_dummy.Visible = true;
                // Start release for adapter types 1, 3, 4 and 5: classic cube output 0/3, V2 bit
                // 2.
                if ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5))
                {
                    if ((murr || murr_3) && murrCube.set_cube_free()) murrCube.set_output(0, 3, true, 1);
                    if (murr_2) murrCubeV2.Set_Bit(2, true);
                }
                // Instruction dialogs 3, 4 and 5 belong to parts 0, 1 and 2. Any result other than
                // OK skips this part.
                frm_Meldungen frm_Dummy_Anleitung = new frm_Meldungen(this, "", (3 + i), true);
                frm_Dummy_Anleitung.ShowDialog();
                if (frm_Dummy_Anleitung.DialogResult == DialogResult.OK) abbrechen = false; else abbrechen = true;
                frm_Dummy_Anleitung.Dispose();
                if (!ignore_error) lbl_work.Visible = true;
                lbl_pass.Visible = false;
                lbl_fail.Visible = false;

                if (abbrechen)
                {
                    abbrechen = false;
                }
                else
                {
                    //----------------------------------------------------------------
                    //----------------  IO - Cube ------------------------------------
                    //----------------------------------------------------------------
                    if (((murr) || (murr_3)) && ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5)))
                    {
                        // A 200 ms pulse on output 0/0 serves as the start signal. On V2, bit 3 is
                        // pulsed instead.
                        if (murrCube.set_cube_free()) murrCube.set_output(0, 0, true, 1);
                        Thread.Sleep(200);
                        if (murrCube.set_cube_free()) murrCube.set_output(0, 0, false, 1);
                    }

                    if ((murr_2) && ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5)))
                    {
                        murrCubeV2.Set_Bit(3, true);
                        Thread.Sleep(200);
                        murrCubeV2.Set_Bit(3, false);
                    }

                    //PROGRAMM STARTEN - WARTEN BIS FERTIGE PRUEFUNG - ANSCHLIESSEND ALLE WERTE ERFASSEN
                    worker = new Thread(new ThreadStart(only_pruefung));
                    // The test body runs on worker while this UI thread polls every 10 ms and
                    // pumps messages. pruefung_laeuft is set again on each pass, and check_cube
                    // mirrors it to output 0/1.
                    worker.Start();
                    while (worker.IsAlive) {
                        pruefung_laeuft = true; //activate die bits
                        lbl_anzeige_dummy.Visible = true;
                        Thread.Sleep(10);
                        Application.DoEvents();
                    }

                    pruefung_laeuft = false;

                    // Evaluated only after the worker has ended, so lst_ok_nio holds this run's
                    // complete results.
                    dummy_ok[i] = dummy_check(i);

                    //----------------------------------------------------------------
                    //----------------  IO - Cube ------------------------------------
                    //----------------------------------------------------------------
                    if ((murr || murr_3) && ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5)))
                    {
                        // A match sends a pass pulse: output 0/2 for 200 ms on the classic cube,
                        // or V2 bit 0 for 300 ms. A mismatch sends none.
                        if (dummy_ok[i])
                        {
                            if (murrCube.set_cube_free()) murrCube.set_output(0, 2, true, 1);
                            Thread.Sleep(200);
                            if (murrCube.set_cube_free()) murrCube.set_output(0, 2, false, 1);
                        }
                    }

                    if ((murr_2) && ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5)))
                    {
                        if (dummy_ok[i])
                        {
                            murrCubeV2.Set_Bit(0, true);
                            Thread.Sleep(300);
                            murrCubeV2.Set_Bit(0, false);
                        }
                    }

                    // Result dialog type 6 waits for the operator before the start release is
                    // withdrawn.
                    frm_Meldungen frm = new frm_Meldungen(this, "", 6, true);
                    frm.ShowDialog(this);
                    frm.Dispose();

                    if ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5))
                    {
                        if ((murr || murr_3) && murrCube.set_cube_free()) murrCube.set_output(0, 3, false, 1);
                        if (murr_2) murrCubeV2.Set_Bit(2, false);
                    }
                }
            }
            
            menuStrip1.Enabled = true;
            reinit_prüfung(true);
            // Example: parts 0 and 2 match and part 1 was cancelled, so the result is false.
            if ((dummy_ok[0] == true) && (dummy_ok[1] == true) && (dummy_ok[2] == true)) return true; else return false;
        }

        public void Schrank_start_freigabe(bool freigabe)
        {
            // Sets or clears the start release directly on the same outputs the per-part loop uses
            // (classic 0/3, V2 bit 2), with no adapter type check.
            if ((murr || murr_3) && murrCube.set_cube_free()) murrCube.set_output(0, 3, freigabe, 1);
            if (murr_2) murrCubeV2.Set_Bit(2, freigabe);
        }

        private void save_auto_debug_log()
        {
            // CreateDirectory does nothing when the folder already exists.
            System.IO.Directory.CreateDirectory(config_dir + "\\Debug\\");
            // The file name joins a minute timestamp with the tick count, so two saves in the same
            // minute still get different names.
            StreamWriter save = new StreamWriter(config_dir + "\\Debug\\" + System.DateTime.Now.ToString("yyyyMMddHHmm") + "_" + System.DateTime.Now.Ticks.ToString() + ".txt");
            // Writes one line per entry of the shared debug log list.
            for (int i = 0; i < allg.lst_debug_log.Items.Count; i++)
            {
                save.WriteLine(allg.lst_debug_log.Items[i].ToString());
            }
            save.Close();
        }

        //
        //findet statt - nach jeder Prüfung
        //
        private void pruefung_neu()
        {
            // Per-part loop for the current order; it repeats until gut reaches the quantity in
            // lbl_menge. The exit button stays hidden (except for modul_typ 9) and the menu
            // disabled until the loop ends or the operator cancels serial entry.
            if (modul_typ != 9) btn_exit.Visible = false;
            menuStrip1.Enabled = false;

            do
            {

                // Saved at the start of each part, before the list is cleared below, so each file
                // holds the log of the part before. On the first part it holds whatever the list
                // already contained.
                save_auto_debug_log();

                reinit_prüfung(false);
                // Cancelling serial entry is the way out of the loop before the quantity is
                // reached.
                frm_serial ns_verfahren = new frm_serial(this);
                ns_verfahren.ShowDialog();

                if (ns_verfahren.cancel)
                {
                    btn_exit.Visible = true;
                    menuStrip1.Enabled = true;
                    return;
                }

                allg.lst_debug_log.Items.Clear();

                #region-prueffrei
                if (schichtfuehrer)
                {
                    // A serial tested too often needs a supervisor release. Refusing uses
                    // continue, which in this do-while checks the loop condition first; while gut
                    // is still below the quantity, the loop asks for a new serial.
                    if (schicht.get_err_serial(lbl_serial.Text))
                    {
                        BIB_Schichtfuehrer.frm_schichtfuehrer_meldung frm_freigabe = new BIB_Schichtfuehrer.frm_schichtfuehrer_meldung(schicht, "Das Produkt wurde bereits mehr als " + Schichtfuehrer_serial_retry.ToString() + "Mal geprüft. \nBitte wenden Sie sich an den Schichtführer oder an die Prüftechnik.\n\nArtikel freigeben?", false);
                        if (frm_freigabe.ShowDialog() != DialogResult.OK)
                        {
                            continue;
                        }
                        else
                        {
                            // On release, the serial's retry count is cleared and the release is
                            // logged together with the releasing user.
                            schicht.clear_anzahl_serials(lbl_serial.Text, frm_freigabe.user_name);
                            schicht.add_log("Serial: " + lbl_serial.Text + "wurde freigegeben", "", true);
                            frm_freigabe.Close();
                        }
                    }

                    // Once the order's error limit is exceeded, refusing the release locks the
                    // order: the UI is restored and the method returns.
                    if (schicht.err_auftrag)
                    {
                        BIB_Schichtfuehrer.frm_schichtfuehrer_meldung frm_freigabe = new BIB_Schichtfuehrer.frm_schichtfuehrer_meldung(schicht, "Die Maximale Anzahl an zulässigen Fehler für diesen Auftrag wurde überschritten. \nBitte wenden Sie sich an den Schichtführer oder an die Prüftechnik. \n\nAuftrag freigeben?", false);
                        if (frm_freigabe.ShowDialog() != DialogResult.OK)
                        {
                            menuStrip1.Enabled = true;
                            btn_exit.Visible = true;
                            reinit_prüfung(false);
                            MessageBox.Show("Dieser Auftrag wurde auf Grund zu viele Fehler gesperrt.\n\nDiese Sperre kann nur durch den Schichtführer oder die Prüftechnik aufgehoben werden", "Sperre", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            schicht.auftragsfreigabe(frm_freigabe.user_name);
                            schicht.add_log("Auftrag: " + lbl_Auftragsnummer.Text + "wurde freigegeben", "", true);
                            frm_freigabe.Close();
                        }
                    }


                    // With sperre_pruefsystem_nach_fehler set, a true result from
                    // system_sperr_check ends the method immediately.
                    if (sperre_pruefsystem_nach_fehler && system_sperr_check()) return;
                }
                #endregion

                clear_pruefergebnis();

                //Start freigeben
                if ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5) || (adapter_typ_OT == 8)) //Cube-Slot
                {
                    // Start release for adapter types 1, 3, 4, 5 and 8: the pass output 0/2 is
                    // dropped first, then 0/3 is raised; V2 raises bit 2. Type 8 is included here
                    // but not in the type checks of reinit_prüfung or dummy_pruefung.
                    if ((murr || murr_3) && murrCube.set_cube_free()) murrCube.set_output(0, 2, false, 1);
                    if ((murr || murr_3) && murrCube.set_cube_free()) murrCube.set_output(0, 3, true, 1);
                    if (murr_2) murrCubeV2.Set_Bit(2, true);
                }

                frm_Meldungen frm_start = new frm_Meldungen(this, "", 0, true);
                frm_start.ShowDialog();

                // Start dialog type 0. Any result other than OK counts as cancelled.
                if (frm_start.DialogResult == DialogResult.OK) abbrechen = false; else abbrechen = true;
                frm_start.Dispose();

                // The total is counted before the cancel check, so a cancelled start adds one to
                // both insgesamt and schlecht. Example: 5 total and 1 bad become 6 and 2.
                insgesamt += 1;
                lbl_ges.Text = insgesamt.ToString();
                if (!ignore_error) lbl_work.Visible = true;
                lbl_pass.Visible = false;
                lbl_fail.Visible = false;

                if (abbrechen)
                {
                    schlecht += 1;
                    abbrechen = false;
                }
                else
                {
                    //IO-CUBE
                    if (((murr) || (murr_3)) && ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5) || (adapter_typ_OT == 8)))
                    {
                        // 200 ms start pulse on output 0/0 of the classic cube, or bit 3 on V2.
                        if (murrCube.set_cube_free()) murrCube.set_output(0, 0, true, 1);
                        Thread.Sleep(200);
                        if (murrCube.set_cube_free()) murrCube.set_output(0, 0, false, 1);
                    }

                    if ((murr_2) && ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5) || (adapter_typ_OT == 8)))
                    {
                        murrCubeV2.Set_Bit(3, true);
                        Thread.Sleep(200);
                        murrCubeV2.Set_Bit(3, false);
                    }

                    //
                    //Applikation neues Programm starten
                    //

                    delet_arp_table();

                    // These message boxes block until acknowledged, which delays the capture start
                    // and the run.
                    if (debug_infos)
                    {
                        System.Windows.Forms.MessageBox.Show("PCAP Aufzeichnung starten");
                        System.Windows.Forms.MessageBox.Show("Weiter Infos: " + net_dump_pfad, lbl_serial.Text + "_" + System.DateTime.Now.Ticks.ToString() + ".pcap");
                    }

                    // The capture file in net_dump_pfad is named serial, "_", tick count and
                    // ".pcap"; it is stopped after the result is stored.
                    if (net_dump) dump_net.start_dump(net_dump_pfad, lbl_serial.Text + "_" + System.DateTime.Now.Ticks.ToString() + ".pcap");

                    if (debug_infos)
                    {
                        System.Windows.Forms.MessageBox.Show("Prüfsystem Start");
                    }

                    // Same wait as the reference run: the UI thread spins in 10 ms steps with
                    // DoEvents until the worker ends, and only then reads geprüft_ok and the
                    // counters.
                    worker = new Thread(new ThreadStart(only_pruefung));
                    worker.Start();

                    while (worker.IsAlive)
                    {
                        pruefung_laeuft = true; //activate die bits
                        Thread.Sleep(10);
                        Application.DoEvents();
                    }

                    // A failed save marks the part as failed on screen and for the supervisor log.
                    // A part the run counted as good is counted as bad instead.
                    if (!Pruefung_save())
                    {
                        if (geprüft_ok) { gut--; schlecht++; }
                        geprüft_ok = false;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            lbl_fail.Visible = true;
                            lbl_work.Visible = false;
                            lbl_pass.Visible = false;
                        }
                        ));
                    }

                    // schichtfuehrer_add_only_bad is passed on unchanged. A good part clears
                    // lst_serials; a failed one is recorded through add_new_seriel.
                    if (schichtfuehrer) schicht.add_artikel(lbl_serial.Text, geprüft_ok, schichtfuehrer_add_only_bad);
                    if (geprüft_ok) lst_serials.Clear(); else add_new_seriel(lbl_serial.Text);
                    if (net_dump) dump_net.stop_dump();
                    // Dropped after the result is stored; check_cube passes it to output 0/1 on
                    // its next pass.
                    pruefung_laeuft = false;

                    //IO-CUBE
                    if ((murr || murr_3) && ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5) || (adapter_typ_OT == 8)))
                    {
                        // A good part gets a 500 ms pass pulse (classic output 0/2, V2 bit 0); a
                        // failed part gets none.
                        if (geprüft_ok)
                        {
                            if (murrCube.set_cube_free()) murrCube.set_output(0, 2, true, 1);
                            Thread.Sleep(500);
                            if (murrCube.set_cube_free()) murrCube.set_output(0, 2, false, 1);

                        }
                    }

                    if ((murr_2) && ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5) || (adapter_typ_OT == 8)))
                    {
                        if (geprüft_ok)
                        {
                            murrCubeV2.Set_Bit(0, true);
                            Thread.Sleep(500);
                            murrCubeV2.Set_Bit(0, false);
                        }
                    }
                    
                    // Result dialog type 1. A part run with ignore_error is only then treated as
                    // not passed, after the counters, the save and the supervisor record were
                    // already updated.
                    frm_Meldungen frm = new frm_Meldungen(this, "", 1, true);
                    frm.ShowDialog(this);
                    frm.Dispose();
                    if (ignore_error) geprüft_ok = false;
                    // Outside Debug builds ignore_error is cleared after every part; in a Debug
                    // build it stays set. The hold flags are cleared for every part.
                    if (version() != "Debug") ignore_error = false;
                    hold_on_btn = false;
                    hold_on = false;
                    
                    // Start release withdrawn for the same adapter types it was raised for.
                    if ((adapter_typ_OT == 1) || (adapter_typ_OT == 3) || (adapter_typ_OT == 4) || (adapter_typ_OT == 5) || (adapter_typ_OT == 8))
                    {
                        if ((murr || murr_3) &&  murrCube.set_cube_free()) murrCube.set_output(0, 3, false, 1);
                        if (murr_2) murrCubeV2.Set_Bit(2, false);
                     }
                }
            }
            while (Convert.ToInt32(gut) < Convert.ToInt32(lbl_menge.Text));
            // Reached once gut is no longer below the quantity. Example: a quantity of 3 ends
            // after the third good part, however many bad parts came in between. A non-numeric
            // quantity makes Convert.ToInt32 in the loop condition throw.
            menuStrip1.Enabled = true;

            btn_exit.Visible = true;
            reinit_prüfung(false);
        }

        private void only_pruefung_ablauf(string ablauf_name)
        {
            // Builds the sequence parameters from form state and runs one test sequence. It sets
            // gut, schlecht and geprüft_ok and changes the status labels through Invoke, which
            // marshals them to the form's thread.
            string debug_ret = "";
            bool pruef_ok = false;
            Prüfsystem.Prueffunktionen.ablauf.stc_ablauf_infos ablauf_infos = new Prüfsystem.Prueffunktionen.ablauf.stc_ablauf_infos();
            ablauf_infos.adapter_typ_OT = adapter_typ_OT;
            ablauf_infos.Artikelnummer = lbl_Artikelnummer.Text;
            ablauf_infos.config_dir = config_dir;
            ablauf_infos.allg = allg;
            ablauf_infos.FileHdl = FileHdl;
            ablauf_infos.murr_2 = murr_2;
            ablauf_infos.murr_3 = murr_3;
            ablauf_infos.pruefporg_version = version();
            ablauf_infos.serial = lbl_serial.Text;
            ablauf_infos.erweiterte_ansicht = plasma_erweiterte_ansicht;
            // debug_modus is set only in Debug builds.
            if (version() == "Debug") ablauf_infos.debug_modus = true;
            // mac_modul is preset to "000" before get_mac receives it by reference. Whatever it
            // holds afterwards is passed on as the expected module MAC.
            mac_modul = "000";
            bool vorhanden= get_mac(lbl_serial.Text, ref mac_modul);
            ablauf_infos.mac_soll_modul = mac_modul;
            ablauf_infos.xml_pruefgruppe_text = Murr_XML_gruppe;
            ablauf_infos.hold_on_pruefung = TSM_pruef_hold.Checked;

            // Every call replaces Plasma_ablauf with a new sequence object. It is built from
            // Plasma_ablauf_name, the instrument objects and the two result lists it fills.
            Plasma_ablauf = new Prüfsystem.Prueffunktionen.ablauf(ablauf_infos, Plasma_ablauf_name,
                cls_Mvk, steuer_netzteil,
                steuer_matrix, steuer_last,
                steuer_multimeter, MatrixVisionCam, lst_ok_nio, lst_zusatz_titel);
                        
            // The return value tells whether the sequence ran, and pruef_ok carries the verdict.
            // That gives three outcomes: ran and passed, ran and failed, or could not run, the
            // last also showing debug_ret.
            if (Plasma_ablauf.Pruefablauf_starten(lst_gruppe, lst_pruefung, modul_typ, einheiten, ignore_error, vorschau, ref debug_ret, ref pruef_ok))
            {
                // A pass with ignore_error still increments gut, but the label shows fail.
                if (pruef_ok)
                {
                    gut++;
                    geprüft_ok = true;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lbl_pass.Visible = true;
                        lbl_work.Visible = false;
                        lbl_fail.Visible = false;
                        if (ignore_error)
                        {
                            lbl_pass.Visible = false;
                            lbl_work.Visible = false;
                            lbl_fail.Visible = true;
                        }
                    }
                    ));
                    
                }
                else
                {
                    schlecht++;
                    geprüft_ok = false;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lbl_fail.Visible = true;
                        lbl_work.Visible = false;
                        lbl_pass.Visible = false;
                    }
                    ));
                }

            }
            else
            {
                // A sequence that could not run counts as bad, like a failed part.
                schlecht++;
                geprüft_ok = false;
                this.Invoke(new MethodInvoker(() => { lbl_fail.Visible = true; lbl_work.Visible = false; lbl_pass.Visible = false; }));
                MessageBox.Show("Ablauf Error: " + debug_ret);
            }
        }
    }
}
