/*
 * Runs the test station form's start-up and shutdown, one part test and the saving of its result.
 * Loading picks the config folder, loads the settings, and starts a background cube thread plus
 * the input and device timers. Closing is refused while pruefung_laeuft is set; otherwise it stops
 * those timers and switches off the power supply, the module supply and the cabinet start release.
 * only_pruefung chooses the test path from modul_typ, sets geprüft_ok, counts gut or schlecht and
 * shows the pass or fail label through Invoke. Pruefung_save reads geprüft_ok, modul_typ and the
 * list views, writes the report file, and stores one pruefung row plus one pruefschritt row per
 * test line in a single transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Npgsql;
using System.Threading;
using System.Windows.Forms;
using DLL_Pruefsystem_allg;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        private void frm_pruefsystem_Load(object sender, EventArgs e)
        {
            // A config_dir that is already set is kept. The default ends in a separator because
            // Pruefung_save appends ausgabe_pfad by plain concatenation; for example, a base of
            // C:\App\ gives C:\App\config\.
            if (string.IsNullOrEmpty(config_dir))
                config_dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config") + Path.DirectorySeparatorChar;
            // This has to come after config_dir is settled, because FileHdl keeps the folder it is
            // given.
            FileHdl = new FileHdl(config_dir);

            lbl_suche_Geraete.Visible = true;
            lbl_suche_Geraete.BringToFront();
            // Load runs on the UI thread, so DoEvents lets the search label paint before the
            // blocking loading calls that follow.
            Application.DoEvents();

            lade_alle_einstellungen();
            aktu_geraete_status(false);
            Label_configuration();

            Thread cube = new Thread(check_cube);
            // A background thread does not keep the process alive once the form closes.
            cube.IsBackground = true;
            cube.Start();
            // FormClosing sets this flag back to false.
            cube_aktualisieren = true;

            trm_input.Start();
            trm_device.Start();

            // The main layout is shown only after all start-up steps have finished.
            lbl_suche_Geraete.Visible = false;
            tableLayoutPanel1.Visible = true;
        }

        /// <summary>Schaltet den Prüfstand ab: Netzteil und Modulversorgung aus, Startfreigabe weg.</summary>
        private void frm_pruefsystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Während eines Laufs bricht "Beenden" nur ab (btn_exit_Click); das Fenster bleibt offen.
            if (pruefung_laeuft)
            {
                // Returning here also leaves the timers running and the outputs untouched.
                e.Cancel = true;
                return;
            }
            cube_aktualisieren = false;
            trm_input.Stop();
            trm_device.Stop();
            // Only steuer_netzteil is null-checked; the lines below expect steuer_io, netzteil1
            // and netzteil2 to exist whenever it does.
            if (steuer_netzteil == null) return;
            // Both channels are set to zero volts before the outputs and the module supply are
            // switched off.
            steuer_netzteil.set_volt("0.000", "0.000", false);
            steuer_netzteil.set_output(false, false, false, false);
            steuer_io.set_modul_versorgung(false, false, false, false);
            netzteil1.output = false;
            netzteil2.output = false;
            Schrank_start_freigabe(false);
        }

        /// <summary>Wandelt die Adaptercodierung des Cubes (adapter_bin_OT/UT) in adapter_typ_OT/UT.</summary>
        private void trm_input_Tick(object sender, EventArgs e)
        {
            // Parses a binary string, so "1010" gives 10; a null string gives 0, and any character
            // other than 0 or 1 throws a FormatException.
            adapter_typ_OT = Convert.ToInt32(adapter_bin_OT, 2);
            adapter_typ_UT = Convert.ToInt32(adapter_bin_UT, 2);
        }

        private void TSM_auftrag_Click(object sender, EventArgs e)
        {
            erfasse_auftrag(true, false);
        }

        /// <summary>Der Modultyp aus den allgemeinen Einstellungen; -1, wenn keiner festgelegt ist.</summary>
        private void check_modultyp()
        {
            // The value -1 lies outside 0 to 15, so only_pruefung then shows the error for a
            // missing module type and counts the part as bad.
            modul_typ = einstellung(lade_einstellungen("allgemein"), "modul_typ", -1);
        }

        /// <summary>
        /// Der Prüflauf eines Teils auf dem Arbeitsthread: die MVK- und IDA-Typen (0 bis 6 und 15)
        /// durchlaufen Pruefablauf_mvk Gruppe für Gruppe, wie kurz_test und die Gruppenwahl sie
        /// rufen ("Start ohne Analog-Pruefung" lässt die Analoggruppe aus); die Typen 7 bis 14
        /// laufen durch die Ablaufdatei (only_pruefung_ablauf).
        /// </summary>
        private void only_pruefung()
        {
            // This path returns before the tally below, so for types 7 to 14 neither the counters
            // nor the pass/fail labels are changed here.
            if (modul_typ >= 7 && modul_typ <= 14)
            {
                only_pruefung_ablauf(Plasma_ablauf_name);
                return;
            }

            // ok starts as false, so an unknown module type counts as a failed part.
            bool ok = false;
            // Because of the early return above, this range in effect covers types 0 to 6 and 15.
            if (modul_typ >= 0 && modul_typ <= 15)
            {
                Pruefablauf_mvk ablauf = new Pruefablauf_mvk(this, lst_gruppe, lst_pruefung, steuer_multimeter, steuer_io, steuer_netzteil, cls_Mvk, MatrixVisionCam, modul_typ, einheiten);
                // Mit MAC-Vergleich ist die Soll-MAC die der Valdalio-Datenbank ("000", wenn sie fehlt).
                if (mac_vergleich_mit_valdalio_db)
                {
                    mac_modul = "000";
                    get_mac(lbl_serial.Text, ref mac_modul);
                }
                // The sequence is initialised and reset before the first group runs.
                ablauf.pruef_init();
                ablauf.pruefung_reset();
                // && stops at the first group that fails; for example, if programming returns
                // false, the analog, software, DI and DO groups are not run. If all groups pass,
                // any red row still makes the part fail.
                ok = ablauf.pruefgruppe_hochlauf()
                    && ablauf.pruefgruppe_programmierung(true)
                    && (start_ohne_analog_gruppe || ablauf.pruefgruppeAnalog(true))
                    && ablauf.pruefgruppeSoftware(true)
                    && ablauf.pruefgruppeDI()
                    && ablauf.pruefgruppeDO(true)
                    && ablauf.rote_zeilen == 0;
                // This reset runs on every path, including after an early stop in the chain above.
                ablauf.pruefung_reset();
            }
            else
            {
                MessageBox.Show("Es ist kein Modultyp festgelegt. Das Teil kann nicht geprüft werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (ok)
            {
                gut++;
                geprüft_ok = true;
                // The counters change on the worker thread, but the labels are changed through
                // Invoke, which blocks until the UI thread has run the delegate.
                this.Invoke(new MethodInvoker(() =>
                {
                    lbl_pass.Visible = true;
                    lbl_work.Visible = false;
                    lbl_fail.Visible = false;
                }));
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
                }));
            }
        }

        /// <summary>
        /// Speichert das geprüfte Teil: die Berichtsdatei &lt;ausgabe_pfad&gt;&lt;Seriennummer&gt;.txt über
        /// save_txt und jede Zeile von lst_pruefung als save_date-Satz in der internen
        /// PostgreSQL-Datenbank (Verbindung: intern_db in datenbank.aim). false, wenn eins misslingt.
        /// </summary>
        private bool Pruefung_save()
        {
            // A rooted path is used as it is; otherwise it is joined to config_dir by string
            // concatenation, so config_dir "C:\App\config\" and "berichte" give
            // "C:\App\config\berichte".
            string ordner = Path.IsPathRooted(ausgabe_pfad) ? ausgabe_pfad : config_dir + ausgabe_pfad;
            Directory.CreateDirectory(ordner);
            // The report result is held and returned only at the end, so the database write is
            // still tried when the report fails.
            bool bericht_ok = save_txt(Path.Combine(ordner, lbl_serial.Text + ".txt"));

            List<save_date> schritte = new List<save_date>();
            // Rows of lst_pruefung match lst_ok_nio and lst_zusatz_titel by index, so those lists
            // need at least as many items.
            for (int i = 0; i < lst_pruefung.Items.Count; i++)
            {
                ListViewItem zeile = lst_pruefung.Items[i];
                // Columns 1, 2 and 3 hold min, max and the measured value. Only the measured
                // value's unit is stored.
                Tuple<string, string> ist = ExtractNumbers(zeile.SubItems[3].Text);
                save_date schritt = new save_date();
                schritt.name = zeile.Text;
                schritt.min = ExtractNumbers(zeile.SubItems[1].Text).Item1;
                schritt.max = ExtractNumbers(zeile.SubItems[2].Text).Item1;
                schritt.ist = ist.Item1;
                schritt.einheit = ist.Item2;
                schritt.datentyp = get_datentype(schritt.min, schritt.max, schritt.ist);
                // A step is OK only when its lst_ok_nio entry reads "1".
                schritt.ok = lst_ok_nio.Items[i].ToString() == "1";
                schritte.Add(schritt);
            }

            // An exception before Commit ends both using blocks, and disposing an uncommitted
            // transaction rolls it back, so no partial pruefung is left behind.
            try
            {
                using (NpgsqlConnection verbindung = new NpgsqlConnection(intern_db))
                {
                    verbindung.Open();
                    using (NpgsqlTransaction transaktion = verbindung.BeginTransaction())
                    {
                        NpgsqlCommand pruefung = new NpgsqlCommand("INSERT INTO pruefung (serial, auftragsnummer, artikelnummer, modul_typ, geprueft_ok, ignore_error, dauer, software_version, netx_version, safety_version, mac) " +
                            "VALUES (@serial, @auftrag, @artikel, @typ, @ok, @ignore, @dauer, @version, @netx, @safety, @mac) RETURNING id", verbindung, transaktion);
                        pruefung.Parameters.AddWithValue("serial", lbl_serial.Text);
                        pruefung.Parameters.AddWithValue("auftrag", lbl_Auftragsnummer.Text);
                        pruefung.Parameters.AddWithValue("artikel", lbl_Artikelnummer.Text);
                        pruefung.Parameters.AddWithValue("typ", modul_typ);
                        pruefung.Parameters.AddWithValue("ok", geprüft_ok);
                        pruefung.Parameters.AddWithValue("ignore", ignore_error);
                        pruefung.Parameters.AddWithValue("dauer", pruef_sec);
                        pruefung.Parameters.AddWithValue("version", version());
                        pruefung.Parameters.AddWithValue("netx", netx_version ?? "");
                        pruefung.Parameters.AddWithValue("safety", saftey_version ?? "");
                        pruefung.Parameters.AddWithValue("mac", mac_modul ?? "");
                        // RETURNING id together with ExecuteScalar gives the new row's key, and
                        // each pruefschritt row uses it as pruefung_id.
                        int id = Convert.ToInt32(pruefung.ExecuteScalar());

                        for (int i = 0; i < schritte.Count; i++)
                        {
                            NpgsqlCommand schritt = new NpgsqlCommand("INSERT INTO pruefschritt (pruefung_id, nr, gruppe, name, einheit, ist, min, max, ok, error_code, error_text, datentyp) " +
                                "VALUES (@id, @nr, @gruppe, @name, @einheit, @ist, @min, @max, @ok, @code, @text, @typ)", verbindung, transaktion);
                            schritt.Parameters.AddWithValue("id", id);
                            // Step numbers start at 1 and follow the order of the list.
                            schritt.Parameters.AddWithValue("nr", i + 1);
                            schritt.Parameters.AddWithValue("gruppe", lst_zusatz_titel.Items[i].ToString());
                            schritt.Parameters.AddWithValue("name", schritte[i].name);
                            schritt.Parameters.AddWithValue("einheit", schritte[i].einheit);
                            schritt.Parameters.AddWithValue("ist", schritte[i].ist);
                            schritt.Parameters.AddWithValue("min", schritte[i].min);
                            schritt.Parameters.AddWithValue("max", schritte[i].max);
                            schritt.Parameters.AddWithValue("ok", schritte[i].ok);
                            schritt.Parameters.AddWithValue("code", schritte[i].error_code);
                            // A null error_text is sent as SQL NULL, while null version and MAC
                            // strings above are stored as empty strings.
                            schritt.Parameters.AddWithValue("text", (object)schritte[i].error_text ?? DBNull.Value);
                            schritt.Parameters.AddWithValue("typ", schritte[i].datentyp);
                            schritt.ExecuteNonQuery();
                        }
                        transaktion.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Das Prüfergebnis konnte nicht in der Datenbank gespeichert werden.\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A database failure returns false, whatever the result of the report file.
                return false;
            }
            return bericht_ok;
        }

        /// <summary>Hält den laufenden Ablauf beim nächsten Schritt an (hold_pruef).</summary>
        private void btn_anhalten_Click(object sender, EventArgs e)
        {
            hold_on = true;
        }
    }
}
