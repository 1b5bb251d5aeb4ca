/*
 * Runs part of a module test sequence: a cabinet 0V-bridge check, voltage ramp-ups, a module
 * start-up that polls a camera, and single current, ID and voltage tests. They share the supply
 * (steuer_netzteil), the I/O switching (steuer_io), the multimeter (steuer_multimeter), the
 * toleranzen rows and the modultyp value. Most tests follow one order: set supply limits and
 * voltages, switch the converter supply, turn outputs on, wait, measure, compare with the
 * inclusive bounds from one toleranzen row, and add a coloured list item. A failure returns false
 * unless Hauptfenster.ignore_error is set. Exceptions other than ThreadAbortException call
 * pruefung_reset and show a message box, and the caller gets false.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO.Compression;

namespace Prüfsystem
{
    internal partial class Pruefablauf_mvk
    {
        #region PruefgruppeSchrankHardware
        // Pruefgruppe Schrankhardware
        public bool pruefgruppeSchrankHardware()
        {
            // The debug message box is modal, so with debug_infos set the check does not start
            // until it is acknowledged.
            if (Hauptfenster.debug_infos)
                MessageBox.Show("pruefgruppeSchrankHardware");

            // The same item object is shown yellow with "Bearbeitung" while the check runs and is
            // later reused for the final status.
            ListViewItem liste_haupt = new ListViewItem();
            liste_haupt.Text = "Prüfung 0V-Brücke Schrank";
            liste_haupt.SubItems.Add("Bearbeitung");
            liste_haupt.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(liste_haupt);

            // If aktu_geraete_status(true) returns false, check_null_volt is never called and the
            // item ends as "Gerätefehler".
            if (Hauptfenster.aktu_geraete_status(true))
            {
                // The result of check_null_volt alone decides pass or fail for the whole group.
                if (check_null_volt())
                {
                    // The item is removed, rewritten and added again so the list shows the new
                    // status in place of "Bearbeitung".
                    pruefgruppe_remove(liste_haupt);
                    liste_haupt.SubItems.Clear();
                    // The text is assigned again after the clear because a WinForms ListViewItem
                    // keeps its text as its first subitem, which the clear removes.
                    liste_haupt.Text = "Prüfung 0V-Brücke Schrank";
                    liste_haupt.SubItems.Add("abgeschlossen");
                    liste_haupt.BackColor = System.Drawing.Color.YellowGreen;
                    pruefgruppe_add(liste_haupt);
                    return true;
                }
                else
                {
                    pruefgruppe_remove(liste_haupt);
                    liste_haupt.SubItems.Clear();
                    liste_haupt.Text = "Prüfung 0V-Brücke Schrank";
                    liste_haupt.SubItems.Add("Fehler");
                    liste_haupt.BackColor = System.Drawing.Color.Red;
                    pruefgruppe_add(liste_haupt);
                    return false;
                }
            }
            else
            {
                // This branch covers the device status check failing; it returns false just like a
                // failed bridge check, but with a different label.
                pruefgruppe_remove(liste_haupt);
                liste_haupt.SubItems.Clear();
                liste_haupt.Text = "Prüfung 0V-Brücke Schrank";
                liste_haupt.SubItems.Add("Gerätefehler");
                liste_haupt.BackColor = System.Drawing.Color.Red;
                pruefgruppe_add(liste_haupt);
                return false;
            }
        }
        #endregion

        #region ZusätzlicheFunktionen

        /// <summary>
        /// Pauses the sequence only in single-step mode (Hauptfenster.hold_on) and shows the step
        /// description and the measured value that was passed in. When single-step mode is off, it
        /// does nothing and returns at once.
        /// </summary>
        private void hold_pruef(string beschreibung, string ist_wert)
        {
            if (Hauptfenster.hold_on == true)
            {
                // The shared modul_initialisiert flag is cleared before every pause.
                modul_initialisiert = false;
                DialogResult result = MessageBox.Show("Prüfung wird angehaltet. Zum Fortsetzen mit OK bestätigen \n\n" + beschreibung + "\n Aktueller Messwert: " + ist_wert + "\n\n(Im Einzelschrittmodus kann der Ist-Wert unter Umständen (Timings) nicht korrekt sein)", "Einzelschritt", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                // Cancel clears hold_on for the rest of the run, so every later hold_pruef call
                // returns without a dialog; OK only continues to the next step.
                if (result == DialogResult.Cancel)
                {
                    MessageBox.Show("Prüfung wird nun ohne Unterbrechung fortgesetzt", "Einzelschritt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Hauptfenster.hold_on = false;
                }
            }
        }
        #endregion

        // P0 - Hochlauf
        // P0 - Hochlauf
        // P0 - Hochlauf
        private bool hochlauf()
        {
            // Both outputs get 0 V before they are switched on, so the ramp below starts from zero
            // and not from an earlier setpoint.
            steuer_netzteil.set_curr("0.500", "0.100", false);
            steuer_netzteil.set_volt("0.000", "0.000", false);
            steuer_netzteil.set_output(true, true, false, false);

            // Wandlerversorgung an
            steuer_io.set_modul_versorgung(true, false, true, false);


            // The loop raises both outputs in steps of 0.3 V: 0, 0.3, 0.6 and so on up to about
            // 30.9 V, which is roughly 104 set_volt calls, since the next value of about 31.2 ends
            // the loop.
            for (double i = 0; i < 31; i = i + 0.3)
            {
                // ToString uses the current culture, and the comma replacement turns a German
                // "0,3" into "0.3" for the supply command.
                string wert = i.ToString();
                wert = wert.Replace(",", ".");
                steuer_netzteil.set_volt(wert, wert, false);
                // The 1 ms sleep spaces out the commands; the real delay depends on timer
                // resolution.
                Thread.Sleep(1);
            }
            // The value passed to the pause dialog is the fixed text "OK" because this ramp takes
            // no measurement.
            hold_pruef("Spannungshochlauf", "OK");

            // The entry is reported as "ok" and the method returns true without checking any
            // measured value.
            ListViewItem liste = new ListViewItem();
            liste.Text = "Spannungshochlauf";
            liste.SubItems.Add("");
            liste.SubItems.Add("");
            liste.BackColor = System.Drawing.Color.YellowGreen;
            liste.SubItems.Add("ok");
            einzelpruefung_add(liste);

            return true;
        }

        // P0 Spannungshochlauf
        // P0 Spannungshochlauf
        // P0 Spannungshochlauf
        #region spannungshochlauf
        private bool spannungs_hochlauf()
        {
            try
            {
                // Tolerance line 40 is split on ';' and field 0 is skipped; fields 1 to 5 are
                // pulse count, pause in ms, ramp step count, ramp limit and current limit. Fewer
                // fields raise IndexOutOfRangeException, which the catch below handles.
                string[] tol_splitt = toleranzen[40].Split(';');
                double puls_anzahl = double.Parse(tol_splitt[1], System.Globalization.NumberStyles.Any);
                double wait1 = double.Parse(tol_splitt[2], System.Globalization.NumberStyles.Any);
                double teile = double.Parse(tol_splitt[3], System.Globalization.NumberStyles.Any);
                double strom_limit_netzteil1 = double.Parse(tol_splitt[4], System.Globalization.NumberStyles.Any);
                double strom_limit_netzteil2 = double.Parse(tol_splitt[5], System.Globalization.NumberStyles.Any);

                // Field 5 sets the current limit on both outputs before any voltage is applied.
                steuer_netzteil.set_curr(strom_limit_netzteil2.ToString().Replace(",", "."), strom_limit_netzteil2.ToString().Replace(",", "."), false);

                // The voltage is zeroed and the converter supply switched on before the pulses, so
                // each pulse starts its ramp at 0.
                steuer_netzteil.set_volt("0.0", "0.0", false);
                steuer_io.set_modul_versorgung(true, false, true, false);

                // This is the ramp step size. For example, a limit of 30 and 100 steps gives 0.3
                // per step. If the step count is 0 and the limit is positive, the step is infinite
                // and each ramp sends only the 0 setpoint.
                double wert_teiler = strom_limit_netzteil1 / teile;

                // The count is compared as a double, so a configured 2.5 still gives three pulses
                // (i = 0, 1, 2).
                for (int i = 0; i < puls_anzahl; i++)
                {
                    steuer_netzteil.set_output(true, true, false, false);
                    // Each ramp stops below the limit, and a limit of 0 or less skips the ramp
                    // entirely.
                    for (double n = 0; n < strom_limit_netzteil1; n = n + wert_teiler)
                    {
                        // As in hochlauf, a decimal comma is replaced with the point the supply
                        // expects.
                        string wert = n.ToString().Replace(",", ".");
                        steuer_netzteil.set_volt(wert, wert, false);
                        Thread.Sleep(1);
                    }
                    // At the end of each pulse the outputs are turned off and then set to 0 V, so
                    // the next pulse starts from 0 with the outputs switched on again.
                    steuer_netzteil.set_output(false, false, false, false);
                    steuer_netzteil.set_volt("0.0", "0.0", false);
                    // wait1 goes through Convert.ToInt16, so a configured pause above 32767 ms
                    // throws OverflowException, which the handler below catches.
                    Thread.Sleep((int)(System.Convert.ToInt16(wait1)));
                }

                // After the last pulse the code waits 5 s before the steady 24 V check.
                Thread.Sleep(5000);

                // The steady check uses 24 V on both outputs with a 0.5 A limit and 500 ms of
                // settling before measuring.
                steuer_netzteil.set_curr("0.500", "0.500", false);
                steuer_netzteil.set_volt("24.000", "24.000", false);
                steuer_netzteil.set_output(true, true, false, false);
                Thread.Sleep(500);


                // Wandlerversorgung an
                steuer_io.set_modul_versorgung(true, false, true, false);


                // The meter is waited for, 1 s more passes, then channels 110 and 109 are read as
                // voltages in the 100mV range.
                steuer_multimeter.waitfor();
                System.Threading.Thread.Sleep(1000);
                string sensor_strom = steuer_multimeter.get_volt(110, "100mV");
                string aktor_strom = steuer_multimeter.get_volt(109, "100mV");

                // Shunt 1 belongs to the sensor reading and shunt 2 to the actuator reading; they
                // turn the shunt voltages into currents.
                double shunt_wert1 = get_shuntwert(1);
                double shunt_wert2 = get_shuntwert(2);

                // Bei Messbereich 100mV relativ hoher negativer Messabweichung wird durch altern. "0.0" auf 0A gesetzt
                if (System.Convert.ToDouble(sensor_strom) < 0 && System.Convert.ToDouble(sensor_strom) > -0.0001)
                    sensor_strom = "0.0";

                // Bei Messbereich 100mV relativ hoher negativer Messabweichung wird durch altern. "0.0" auf 0A gesetzt
                if (System.Convert.ToDouble(aktor_strom) < 0 && System.Convert.ToDouble(aktor_strom) > -0.0001)
                    aktor_strom = "0.0";

                double sensor_stromwert = System.Convert.ToDouble(sensor_strom);
                double aktor_stromwert = System.Convert.ToDouble(aktor_strom);

                // The current is shunt voltage divided by shunt resistance. For example, 0.02 V
                // across a 0.1 Ω shunt gives 0.2 A.
                double sensor_strom_ampere = sensor_stromwert / shunt_wert1;
                double aktor_strom_ampere = aktor_stromwert / shunt_wert2;

                // The pass limit is the configured current limit plus 0.05 A. For example, a limit
                // of 0.2 A lets readings up to 0.25 A pass.
                double tol_wert2 = strom_limit_netzteil2 + 0.05;

                // The outputs stay on during the pause and are switched off only after it.
                hold_pruef("Spannungshochlauf", "Sensor: " + FindePraefix(sensor_strom_ampere, "A").ToString() + " Aktor: " + FindePraefix(aktor_strom_ampere, "A").ToString());
                steuer_netzteil.set_output(false, false, false, false);

                ListViewItem liste = new ListViewItem();
                liste.Text = "Spannungshochlauf";

                // Only an upper bound is checked here; both currents must be at or below it, and a
                // negative reading also passes.
                if (sensor_strom_ampere <= tol_wert2 && aktor_strom_ampere <= tol_wert2)
                {
                    liste.SubItems.Add("");
                    liste.SubItems.Add("");
                    liste.BackColor = System.Drawing.Color.YellowGreen;
                    liste.SubItems.Add("ok");
                    einzelpruefung_add(liste);
                    return true;
                }
                else
                {
                    liste.SubItems.Add("");
                    liste.SubItems.Add("");
                    liste.SubItems.Add("Error");
                    liste.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(liste);
                    // With ignore_error set, the red entry is still added but the sequence carries
                    // on as if the step passed.
                    if (Hauptfenster.ignore_error == false)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception ce) when (!(ce is ThreadAbortException))
            {
                // The exception filter keeps ThreadAbortException out of this handler so an
                // aborted test thread is not reported as an internal error.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: Spannungs_hochlauf Meldung: \n" + ce.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        #endregion

        #region set_null_volt - 0V-Brücke setzen
        /// <summary>
        /// Writes the flag straight to steuer_io.null_volt_bruecke and returns false whatever the
        /// argument is.
        /// </summary>
        private bool set_null_volt(bool offen)
        {
            steuer_io.null_volt_bruecke = offen;
            return false;
        }
        #endregion



        //==========================================================================
        //==========================================================================
        //mvk
        //==========================================================================
        //==========================================================================
        #region mvk
        private double get_DO_strom(bool disconnect_elast)
        {
            // Returns the DO load current in amperes. The method uses the electronic-load path
            // when valdalio_2 or valdalio_3 is set, and otherwise a voltage reading over
            // get_lastwert(0).
            string iLast_curr_str = "";
            double curr = 0.0;
            if (Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3)
            {
                // The load's elast_output is set false before the measurement is switched in, and
                // the current is then taken from the multimeter object's eLast_strom.
                steuer_multimeter.elast_output = false;
                steuer_io.set_Xport_DO_Strommessung(true, ref iLast_curr_str);
                curr = steuer_multimeter.eLast_strom;
                // The measurement path stays switched in unless the caller asks to disconnect, so
                // several reads can be made in a row.
                if (disconnect_elast)
                    steuer_io.set_Xport_DO_Strommessung(false, ref iLast_curr_str);
            }
            else
            {
                // Channel 106 in the 100mV range divided by the load value gives the current.
                string wert5 = steuer_multimeter.get_volt(106, "100mV");
                double wert4 = get_lastwert(0);
                curr = System.Convert.ToDouble(wert5) / wert4;
            }

            // Small negative readings are treated as zero. For example, -0.0002 becomes 0, while
            // -0.0005 is returned as it is.
            if (curr > -0.0004 && curr < 0)
            {
                curr = 0.0;
            }
            return curr;
        }

        /// <summary>
        /// Returns the sensor supply current in amperes. It measures through the multimeter's
        /// current input when valdalio_2 or valdalio_3 is set, and otherwise through shunt 1 on
        /// channel 110.
        /// </summary>
        private double get_sensor_strom(bool disconnect_dmm, string messbereich)
        {
            string strom = "";
            double curr = 0.0;
            if (Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3)
            {
                // The sensor current path is switched in and given 10 ms to settle before reading.
                // The third get_strom argument is the inverse of disconnect_dmm.
                steuer_io.strom_messung_sensor = true;
                Thread.Sleep(10);
                strom = steuer_multimeter.get_strom(0, messbereich, disconnect_dmm ? false : true);
                // Parsing with NumberStyles.Any uses the current culture's number format.
                curr = Double.Parse(strom, System.Globalization.NumberStyles.Any);
                if (disconnect_dmm)
                    steuer_io.strom_messung_sensor = false;
            }
            else
            {
                string wert5 = steuer_multimeter.get_volt(110, "100mV");
                // The voltage is zeroed only between -0.0001 and 0 before dividing; the later
                // clamp uses -0.0004 on the resulting current.
                if (System.Convert.ToDouble(wert5) < 0 && System.Convert.ToDouble(wert5) > -0.0001)
                {
                    wert5 = "0.0";
                }
                double wert4 = get_shuntwert(1);
                curr = System.Convert.ToDouble(wert5) / wert4;
            }
            if (curr > -0.0004 && curr < 0)
            {
                curr = 0.0;
            }
            return curr;
        }

        /// <summary>
        /// Returns the actuator supply current in amperes. It has the same two paths as the sensor
        /// reading, but uses the actuator switch, channel 109 and shunt 2.
        /// </summary>
        private double get_aktor_strom(bool disconnect_dmm, string messbereich)
        {
            string strom = "";
            double curr = 0.0;

            if (Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3)
            {
                steuer_io.strom_messung_aktor = true;
                Thread.Sleep(10);
                strom = steuer_multimeter.get_strom(0, messbereich, disconnect_dmm ? false : true);
                curr = Double.Parse(strom, System.Globalization.NumberStyles.Any);
                if (disconnect_dmm)
                    steuer_io.strom_messung_aktor = false;
            }
            else
            {
                string wert5 = steuer_multimeter.get_volt(109, "100mV");
                // Any reading that contains an uppercase 'E', which includes exponent notation,
                // triggers a second reading of the same channel in the 1V range, and the second
                // reading is used.
                if (wert5.Contains('E'))
                    wert5 = steuer_multimeter.get_volt(109, "1V");

                if (System.Convert.ToDouble(wert5) < 0 && System.Convert.ToDouble(wert5) > -0.0001)
                {
                    wert5 = "0.0";
                }
                double wert4 = get_shuntwert(2);
                curr = System.Convert.ToDouble(wert5) / wert4;
            }
            if (curr > -0.0004 && curr < 0)
            {
                curr = 0.0;
            }
            return curr;
        }

        /// <summary>
        /// Returns the digital input current in amperes, either through the meter's current input
        /// or from channel 107 over shunt 0.
        /// </summary>
        private double get_di_eingang_strom(bool disconnect_dmm, string messbereich)
        {
            string strom = "";
            double curr = 0.0;
            if (Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3)
            {
                steuer_io.strom_di_eingang = true;
                // This path waits 100 ms after switching, longer than the 10 ms used by the sensor
                // and actuator readings.
                Thread.Sleep(100);
                strom = steuer_multimeter.get_strom(0, messbereich, disconnect_dmm ? false : true);
                curr = Double.Parse(strom, System.Globalization.NumberStyles.Any);
                if (disconnect_dmm)
                    steuer_io.strom_di_eingang = false;
            }
            else
            {
                double wert4 = get_shuntwert(0);
                curr = System.Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / wert4;
            }
            if (curr > -0.0004 && curr < 0)
            {
                curr = 0.0;
            }
            return curr;
        }
        #endregion

        // pruefung_modul_first - Modul Hochfahren
        // pruefung_modul_first - Modul Hochfahren
        // pruefung_modul_first - Modul Hochfahren
        #region Pruefung_Modul_First_Run
        // Pruefung_Modul_First_Run

        private bool pruefung_modul_first_run()
        {
            // The result starts as false so the polling loop below runs at least once.
            Tuple<bool, string> Erg_first_run = new Tuple<bool, string>(false, "nichts passiert");
            string filename = "";
            int versuch = 0;

            ListViewItem einzelpruefung = new ListViewItem();
            // Without Hauptfenster.HFT the step passes at once and no hardware is touched.
            if (!Hauptfenster.HFT)
                return true;

            try
            {
                // The module is powered with 24 V on both outputs at a 0.5 A limit before the
                // camera is polled for its ready state.
                steuer_netzteil.set_curr("0.500", "0.500", false);
                steuer_netzteil.set_volt("24.000", "24.000", false);
                // Wandlerversorgung an
                steuer_io.set_modul_versorgung(true, false, true, false);
                steuer_netzteil.set_output(true, true, false, false);

                ListViewItem liste = new ListViewItem();
                liste.Text = "Starte Modul, warte auf Bereitschaft";
                liste.SubItems.Add("");
                liste.SubItems.Add("");
                liste.SubItems.Add("Bearbeitung");
                liste.BackColor = System.Drawing.Color.Yellow;
                einzelpruefung_add(liste);

                if (Hauptfenster.debug_infos)
                    MessageBox.Show("Kamera start " + "\nModul_typ: " + modultyp.ToString() + "\nKamera Antwort: " + Erg_first_run.Item1, "Starte Modul ");
                // versuch runs from 0 to 10, so there are at most 11 camera attempts about 1 s
                // apart.
                while (Erg_first_run.Item1 == false && versuch <= 10)
                {
                    // Each module type in this group uses the di16_8 reference file. A type
                    // outside both groups gets no camera call, so the loop uses up all attempts
                    // and reports "Fehler".
                    if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16)
                    {
                        filename = "bildpunkte_di16_8_wait_start.shsw";
                        // A non-zero adapter type is put in front of the file name. For example,
                        // adapter 3 gives config_dir + "3_bildpunkte_di16_8_wait_start.shsw".
                        if (Hauptfenster.adapter_typ_OT != 0)
                            filename = Hauptfenster.config_dir + ("" + Hauptfenster.adapter_typ_OT).ToString() + "_" + filename;
                        else
                            filename = Hauptfenster.config_dir + filename;
                        if (Hauptfenster.debug_infos)
                            MessageBox.Show("Kamera Antwort: " + Erg_first_run.Item1 + " " + Erg_first_run.Item2 + "\nVersuch: " + versuch.ToString() + "\nFilename: " + filename, "Starte Modul ");
                        // A camera exception is shown and caught inside the loop, so that attempt
                        // counts as failed and polling goes on.
                        try
                        {
                            Erg_first_run = MatrixVisionCam.full_auto_farbe(filename, false, true, versuch);
                            if (Hauptfenster.debug_infos)
                                MessageBox.Show("Kamera Antwort: " + Erg_first_run.Item1 + " " + Erg_first_run.Item2 + "\nVersuch: " + versuch.ToString() + "\nFilename: " + filename, "Starte Modul ");

                        }
                        catch (Exception ce) when (!(ce is ThreadAbortException))
                        {
                            MessageBox.Show("Starte Modul - MatrixVision, warte auf Bereitschaft Meldung: \n" + ce.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (Hauptfenster.debug_infos)
                                MessageBox.Show("Kamera Antwort: " + Erg_first_run.Item1 + " " + Erg_first_run.Item2 + "\nVersuch: " + versuch.ToString() + "\nFilename: " + filename, "Starte Modul ");

                        }
                    }

                    // This group uses the di8_4 reference file and the same naming and retry
                    // rules.
                    if (modultyp == 1 || modultyp == 5 || modultyp == 7 || modultyp == 10 || modultyp == 12 || modultyp == 15)
                    {
                        filename = "bildpunkte_di8_4_wait_start.shsw";
                        if (Hauptfenster.adapter_typ_OT != 0)
                            filename = Hauptfenster.config_dir + ("" + Hauptfenster.adapter_typ_OT).ToString() + "_" + filename;
                        else
                            filename = Hauptfenster.config_dir + filename;
                        if (Hauptfenster.debug_infos)
                            MessageBox.Show("Kamera Antwort: " + Erg_first_run.Item1 + " " + Erg_first_run.Item2 + "\nVersuch: " + versuch.ToString() + "\nFilename: " + filename, "Starte Modul ");
                        try
                        {
                            Erg_first_run = MatrixVisionCam.full_auto_farbe(filename, false, true, versuch);
                            if (Hauptfenster.debug_infos)
                                MessageBox.Show("Kamera Antwort: " + Erg_first_run.Item1 + " " + Erg_first_run.Item2 + "\nVersuch: " + versuch.ToString() + "\nFilename: " + filename, "Starte Modul ");

                        }
                        catch (Exception ce) when (!(ce is ThreadAbortException))
                        {
                            MessageBox.Show("Starte Modul - MatrixVision, warte auf Bereitschaft Meldung: \n" + ce.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (Hauptfenster.debug_infos)
                                MessageBox.Show("Kamera Antwort: " + Erg_first_run.Item1 + " " + Erg_first_run.Item2 + "\nVersuch: " + versuch.ToString() + "\nFilename: " + filename, "Starte Modul ");
                        }
                    }

                    hold_pruef(einzelpruefung.Text, Erg_first_run.Item2);
                    // On success the entry turns green with "Bereit", the outputs are switched off
                    // and 1 s passes before returning.
                    if (Erg_first_run.Item1 == true)
                    {
                        // Einzelschritt Block für Resetmodus
                        {
                            einzelpruefung_remove(liste);
                            liste.SubItems.Clear();
                            liste.Text = "Starte Modul, warte auf Bereitschaft";
                            liste.SubItems.Add("");
                            liste.SubItems.Add("");
                            liste.SubItems.Add("Bereit");
                            liste.BackColor = System.Drawing.Color.YellowGreen;
                            einzelpruefung_add(liste);
                            if (Hauptfenster.debug_infos)
                                MessageBox.Show("Kamera Antwort: " + Erg_first_run.Item1 + " " + Erg_first_run.Item2 + "\nVersuch: " + versuch.ToString() + "\nFilename: " + filename, "Starte Modul ");
                        }

                        steuer_netzteil.set_output(false, false, false, false);
                        Thread.Sleep(1000);
                        return true;
                    }
                    // After a failed attempt the counter rises and the code waits 1 s.
                    versuch++;
                    Thread.Sleep(1000);
                    // DoEvents lets the window process pending messages while this method blocks
                    // it.
                    Application.DoEvents();
                }

                // Einzelschritt Block für Resetmodus
                {
                    // This point is reached only after all attempts fail, and the entry then turns
                    // red with "Fehler".
                    einzelpruefung_remove(liste);
                    liste.SubItems.Clear();
                    liste.Text = "Starte Modul, warte auf Bereitschaft";
                    liste.SubItems.Add("");
                    liste.SubItems.Add("");
                    liste.SubItems.Add("Fehler");
                    liste.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(liste);
                }

                Thread.Sleep(1000);
                Application.DoEvents();
                return false;
            }

            catch (Exception ce) when (!(ce is ThreadAbortException))
            {
                // Here the message box comes before pruefung_reset, the reverse of the other
                // handlers.
                MessageBox.Show("Starte Modul, warte auf Bereitschaft Meldung: \n" + ce.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pruefung_reset();
                return false;
            }
        }

        #endregion

        // Pruefung1_0_1
        // Pruefung1_0_1
        // Pruefung1_0_1
        #region Pruefung1_0_1
        private bool pruefung1_0_1()
        {
            ListViewItem liste = new ListViewItem();
            // The sensor output gets 24 V and the actuator output 0 V, so only the sensor supply
            // draws current.
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "0.000", false);
            // Wandlerversorgung an
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // The code waits until the first output reaches 24 V, then for the meter.
            steuer_netzteil.waitVolt_output("24.000", null);
            steuer_multimeter.waitfor();

            // The fixed 2.5 s is followed by a wait read from the runtime settings under the
            // P1.0.1/P1.0.2 key.
            System.Threading.Thread.Sleep(2500);
            System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P1.0.1 und P1.0.2 - Stromaufnahme des Moduls ohne Last -> Sensor und Aktor"));

            try
            {
                // Row 0 holds the minimum in field 1 and the maximum in field 2, both in amperes.
                string[] tol_splitt = toleranzen[0].Split(';');
                double tol1 = double.Parse(tol_splitt[1], System.Globalization.NumberStyles.Any);
                double tol2 = double.Parse(tol_splitt[2], System.Globalization.NumberStyles.Any);
                double ist_wert;

                // The reading uses range "1" and disconnects the current path afterwards.
                ist_wert = get_sensor_strom(true, "1");

                liste.Text = "P1.0.1 - Stromaufnahme des Moduls ohne Last - Prüfung US=24V und UA=0V - Strom Sensor";
                liste.SubItems.Add(FindePraefix(tol1, "A").ToString());
                liste.SubItems.Add(FindePraefix(tol2, "A").ToString());
                liste.SubItems.Add(FindePraefix(ist_wert, "A").ToString());
                hold_pruef(liste.Text, FindePraefix(ist_wert, "A").ToString());

                // The outputs are switched off after the pause dialog but before the result is
                // judged.
                steuer_netzteil.set_output(false, false, false, false);
                // Both bounds are inclusive. For example, with 0.010 to 0.050 A a reading of
                // exactly 0.050 A passes.
                if (ist_wert >= tol1 && ist_wert <= tol2)
                {
                    liste.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(liste);
                    return true;
                }
                else
                {
                    liste.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(liste);
                    if (Hauptfenster.ignore_error == false)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception ce) when (!(ce is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: pruefung1_0_1 Meldung: \n" + ce.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion

        // Pruefung1_0_2
        // Pruefung1_0_2
        // Pruefung1_0_2
        private bool pruefung1_0_2()
        {
            steuer_netzteil.set_curr("0.500", "0.500", false);
            // This mirrors P1.0.1 with the voltages swapped, so only the actuator supply is under
            // load, and it waits on the second output.
            steuer_netzteil.set_volt("0.000", "24.000", false);
            // Wandlerversorgung an
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_netzteil.waitVolt_output(null, "24.000");
            steuer_multimeter.waitfor();

            System.Threading.Thread.Sleep(2500);
            System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P1.0.1 und P1.0.2 - Stromaufnahme des Moduls ohne Last -> Sensor und Aktor"));

            double wert4 = get_shuntwert(2);

            try
            {
                // Row 1 gives the actuator bounds in the same field layout as row 0.
                string[] tol_splitt = toleranzen[1].Split(';');
                double tol1 = double.Parse(tol_splitt[1], System.Globalization.NumberStyles.Any);
                double tol2 = double.Parse(tol_splitt[2], System.Globalization.NumberStyles.Any);
                double ist_wert = get_aktor_strom(true, "1");

                ListViewItem liste = new ListViewItem();

                liste.Text = "P1.0.2 - Stromaufnahme des Moduls ohne Last - Prüfung US=0V und UA=24V - Strom Aktor";
                liste.SubItems.Add(FindePraefix(tol1, "A").ToString());
                liste.SubItems.Add(FindePraefix(tol2, "A").ToString());
                liste.SubItems.Add(FindePraefix(ist_wert, "A").ToString());
                hold_pruef(liste.Text, FindePraefix(ist_wert, "A").ToString());

                steuer_netzteil.set_output(false, false, false, false);
                if (ist_wert >= tol1 && ist_wert <= tol2)
                {
                    liste.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(liste);
                    return true;
                }
                else
                {
                    liste.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(liste);
                    if (Hauptfenster.ignore_error == false)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception ce) when (!(ce is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: pruefung1_0_2 Meldung: \n" + ce.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        // Pruefung1_1_2
        // Pruefung1_1_2
        // Pruefung1_1_2
        #region Pruefung1_1_2
        private bool pruefung1_1_2()
        {
            // Both outputs get 24 V, but only the second output is waited for.
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            // Wandlerversorgung an
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_netzteil.waitVolt_output(null, "24.000");
            steuer_multimeter.waitfor();

            try
            {
                // Row 3 holds two bound pairs: fields 1 and 2 for the first module group and for
                // types 2 and 3, and fields 3 and 4 for the second group. For a type outside these
                // groups both bounds stay 0.
                string[] tol_splitt = toleranzen[3].Split(';');
                double tol1 = 0;
                double tol2 = 0;

                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16)
                {
                    tol1 = double.Parse(tol_splitt[1], System.Globalization.NumberStyles.Any);
                    tol2 = double.Parse(tol_splitt[2], System.Globalization.NumberStyles.Any);
                }
                if (modultyp == 1 || modultyp == 5 || modultyp == 7 || modultyp == 10 || modultyp == 12 || modultyp == 15)
                {
                    tol1 = double.Parse(tol_splitt[3], System.Globalization.NumberStyles.Any);
                    tol2 = double.Parse(tol_splitt[4], System.Globalization.NumberStyles.Any);
                }
                if (modultyp == 2 || modultyp == 3)
                {
                    tol1 = double.Parse(tol_splitt[1], System.Globalization.NumberStyles.Any);
                    tol2 = double.Parse(tol_splitt[2], System.Globalization.NumberStyles.Any);
                }

                ListViewItem liste;

                // A second init check runs only if the first one fails, so "comm failed" is
                // reported only after two failures. With ignore_error the test continues to the
                // reading.
                if (!check_modul_init())
                    if (!check_modul_init())
                    {
                        liste = new ListViewItem();
                        liste.Text = "P1.1.2 - Produkt-Typ AD-Wert Master";
                        liste.SubItems.Add(tol1.ToString());
                        liste.SubItems.Add(tol2.ToString());
                        liste.SubItems.Add("comm failed");
                        liste.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(liste);
                        if (Hauptfenster.ignore_error == false)
                            return false;
                    }

                // id1 holds the read ID value and i counts the extra reads while it is still 0.
                double id1 = 0;
                int i = 0;
                // modultyp does not change inside the loop, so it ends only through break or
                // return. A value of 0 is read again while i is at most 3. For example, five zero
                // readings (i = 0 to 4) end the loop with id1 = 0.
                while (modultyp == 0 ||
                    modultyp == 1 ||
                    modultyp == 5 ||
                    modultyp == 6 ||
                    modultyp == 7 ||
                    modultyp == 8 ||
                    modultyp == 10 ||
                    modultyp == 11 ||
                    modultyp == 12 ||
                    modultyp == 13 ||
                    modultyp == 15 ||
                    modultyp == 16)
                {
                    // Each read is preceded by the runtime-data wait configured for this step.
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P1.1.2 - Produkt-Typ AD-Wert Slave"));
                    // If the refresh fails and ignore_error is set, the code still reads runtime
                    // value 0 and may loop again.
                    if (!cls_mvk.aktualisiere_laufzeitdaten())
                    {
                        liste = new ListViewItem();
                        liste.Text = "P1.1.2 - Produkt-Typ AD-Wert Slave";
                        liste.SubItems.Add(tol1.ToString());
                        liste.SubItems.Add(tol2.ToString());
                        liste.SubItems.Add("comm failed");
                        liste.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(liste);
                        if (Hauptfenster.ignore_error == false)
                            return false;
                    }
                    // Runtime value 0 is taken as the ID reading for these module types.
                    id1 = cls_mvk.getLaufzeitWert(0);
                    if (!(id1 == 0 && i <= 3))
                        break;
                    i++;
                }

                // Types 2 and 3 read runtime value 11 from ida100 once, with no retry on zero.
                if (modultyp == 2 || modultyp == 3)
                {
                    if (!ida100.aktualisiere_laufzeitdaten())
                    {
                        liste = new ListViewItem();
                        liste.Text = "P1.1.2 - Produkt-Typ AD-Wert Slave";
                        liste.SubItems.Add(tol1.ToString());
                        liste.SubItems.Add(tol2.ToString());
                        liste.SubItems.Add("comm failed");
                        liste.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(liste);
                        if (Hauptfenster.ignore_error == false)
                            return false;
                    }
                    id1 = ida100.getLaufzeitWert(11);
                }

                // The final entry shows the bounds and the raw ID value without unit formatting.
                liste = new ListViewItem();
                liste.Text = "P1.1.2 - Produkt-Typ AD-Wert Slave";
                liste.SubItems.Add(tol1.ToString());
                liste.SubItems.Add(tol2.ToString());
                liste.SubItems.Add(id1.ToString());
                hold_pruef(liste.Text, id1.ToString());
                if (id1 >= tol1 && id1 <= tol2)
                {
                    liste.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(liste);
                    return true;
                }
                else
                {
                    liste.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(liste);
                    if (Hauptfenster.ignore_error == false)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception ce) when (!(ce is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: Pruefung1_1_2 Meldung: \n" + ce.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion

        // IDA_100_pruefung1_3_1
        // IDA_100_pruefung1_3_1
        // IDA_100_pruefung1_3_1
        #region IDA_100_pruefung1_3_1
        private bool IDA_100_pruefung1_3_1(bool auto_ablauf)
        {
            // Types 3 and 4 skip this step and pass without measuring.
            if (modultyp == 3 || modultyp == 4)
                return true;

            // A manual run (auto_ablauf false) resets the test state first.
            if (auto_ablauf == false) pruefung_reset();
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            // The outputs are switched on and the first output is waited for before the converter
            // supply is turned on; then the meter and 1 s are waited for.
            steuer_netzteil.set_output(true, true, false, false);
            steuer_netzteil.waitVolt_output("24.000", null);

            // Wandlerversorgung an
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_multimeter.waitfor();
            Thread.Sleep(1000);

            try
            {
                // Row 4 gives the voltage bounds in fields 1 and 2.
                string[] tol_splitt = toleranzen[4].Split(';');
                double tol1 = double.Parse(tol_splitt[1], System.Globalization.NumberStyles.Any);
                double tol2 = double.Parse(tol_splitt[2], System.Globalization.NumberStyles.Any);
                double ist_wert;

                ListViewItem liste = new ListViewItem();

                // As in P1.1.2, two failed init checks are needed before "comm failed", and
                // ignore_error lets the measurement go ahead.
                if (!check_modul_init())
                    if (!check_modul_init())
                    {
                        liste = new ListViewItem();
                        liste.Text = "Spannung Erweiterungsmodul US - Prüfung US=24V und UA=0V";
                        liste.SubItems.Add(tol1.ToString());
                        liste.SubItems.Add(tol2.ToString());
                        liste.SubItems.Add("comm failed");
                        liste.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(liste);
                        if (Hauptfenster.ignore_error == false)
                            return false;
                    }

                // The output pattern 0x04 is written to index 0 of ida100, given 100 ms to settle,
                // and channel 112 is then read in the 100V range.
                ida100.setDO(0, 0x04);
                Thread.Sleep(100);
                ist_wert = System.Convert.ToDouble(steuer_multimeter.get_volt(112, "100V"));

                liste = new ListViewItem();
                liste.Text = "Spannung Erweiterungsmodul US - Prüfung US=24V und UA=0V";
                liste.SubItems.Add(FindePraefix(tol1, "V").ToString());
                liste.SubItems.Add(FindePraefix(tol2, "V").ToString());
                liste.SubItems.Add(FindePraefix(ist_wert, "V").ToString());
                hold_pruef(liste.Text, FindePraefix(ist_wert, "V").ToString());
                // A pass and a failure with ignore_error both clear the output pattern again.
                if (ist_wert >= tol1 && ist_wert <= tol2)
                {
                    liste.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(liste);
                    ida100.setDO(0, 0x00);
                    return true;
                }
                else
                {
                    liste.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(liste);
                    if (Hauptfenster.ignore_error == false)
                        return false;
                }
                ida100.setDO(0, 0x00);
                return true;
            }
            catch (Exception ce) when (!(ce is ThreadAbortException))
            {
                // Any exception after the pattern was set goes to the handler without reaching the
                // setDO(0, 0x00) calls.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: Pruefung1_3_1 Meldung: \n" + ce.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion
    }
}
