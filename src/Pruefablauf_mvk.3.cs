/*
 * Runs test steps for an extension module and for overvoltage protection. Each step configures the
 * power supply (steuer_netzteil) and the tester I/O (steuer_io). It reads limits from one
 * semicolon-separated row of toleranzen, then takes a reading: a multimeter voltage, a voltage
 * divided by a shunt or load value, or a bit string from the module's runtime data via ida100. The
 * result goes into one ListViewItem row, green or red, through einzelpruefung_add and hold_pruef.
 * A false return stops the sequence; with Hauptfenster.ignore_error set, failed checks only leave
 * a red row and the step still returns true. Every step ends in the same exception handler, which
 * calls pruefung_reset and shows a message box.
 */
using System;
using Prüfsystem.Global;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace Prüfsystem
{
    partial class Pruefablauf_mvk
    {
        #region IDA_100_digitale_Eingaenge_erweiterung_MAIN

        /// <summary>
        /// Prüfung der 24V Versorgung über die Anschlussstecker am Erweiterungsmodul.
        /// </summary>
        /// <returns></returns>
        private bool IDA_100_pruefung_DI_0_erw(bool auto_ablauf)
        {

            string messwert = "";
            if (modultyp == 3) return true;  // wenn es nur ein DI Modul ist, dann wird die Prüfung "IA-IB-UB-Prüfung" ignoriert, da kein ausbau möglich ist

            // Spannung einstellen
            steuer_netzteil.set_curr("1.000", "1.000", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            // The supply limits, voltages and outputs are set first and the module supply routing
            // last, so the module is already powered when the communication check below runs.
            steuer_io.set_modul_versorgung(true, false, true, false);

            // Toleranzen einlesen:
            string[] values = toleranzen[6].Split(';');
            // NumberStyles.Any with no culture argument parses with the current thread culture, so
            // the decimal separator in the tolerance row must match the station's regional
            // settings. A FormatException from here is not caught by the handler below, which
            // covers only the try block.
            double wert1_von = double.Parse(values[1], System.Globalization.NumberStyles.Any);
            double wert1_bis = double.Parse(values[2], System.Globalization.NumberStyles.Any);

            try
            {
                // Kommunikation mit dem Prüflingprüfen
                if (!check_modul_init() && !check_modul_init())
                {
                    // Reached only when both check_modul_init calls return false. The &&
                    // short-circuits, so the second call is a single retry that runs only after
                    // the first attempt fails. This failure row names all three measurements
                    // together and carries no limits.
                    ListViewItem einzelpruefung = new ListViewItem();
                    einzelpruefung.Text = "Spannungsmessung \"IA -> PIN6 -> J15 \", \"IB -> PIN1 -> J3\" , \"UB -> PIN2 -> J7\"";
                    einzelpruefung.SubItems.Add("");
                    einzelpruefung.SubItems.Add("");
                    einzelpruefung.SubItems.Add("comm failed");
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    // With ignore_error set, the method goes on to the measurements despite the
                    // failed communication. Otherwise the step ends here with false.
                    if (!Hauptfenster.ignore_error) return false;
                }



                // Type 3 has already returned at the top, so only type 2 reaches the three voltage
                // checks. For every other type, the checks are skipped and the step passes after
                // the port reset.
                if (modultyp == 2 || modultyp == 3)
                {
                    // Each of the three DI patterns clears a different single position of the
                    // first argument: "11111011" for IA, "11101111" for IB and "10111111" for UB.
                    // All three readings use multimeter channel 108 on its 30V range.
                    steuer_io.set_bitmuster_DI("11111011", "11111111");
                    // This wait lets the switching settle before the reading, as it does for IB
                    // and UB below.
                    Thread.Sleep(100);
                    messwert = steuer_multimeter.get_volt(108, "30V");



                    ListViewItem einzelpruefung = new ListViewItem();
                    einzelpruefung.Text = "Spannungsmessung \"IA -> PIN6 -> J15 - Kanal A, Euchner 2\"";
                    einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "V").ToString());
                    einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "V").ToString());
                    einzelpruefung.SubItems.Add(FindePraefix(Convert.ToDouble(messwert), "V").ToString());
                    hold_pruef(einzelpruefung.Text, FindePraefix(Convert.ToDouble(messwert), "V").ToString());

                    // Both limits are inclusive. For example, with 20 and 28 in the row, a reading
                    // of exactly 28 passes and 28.01 fails. The same pair from toleranzen[6] is
                    // applied to IA, IB and UB.
                    if (Convert.ToDouble(messwert) >= wert1_von && Convert.ToDouble(messwert) <= wert1_bis)
                    {
                        einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(einzelpruefung);
                    }
                    else
                    {
                        einzelpruefung.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(einzelpruefung);
                        // A failed IA check ends the step unless ignore_error is set. In that case
                        // IB and UB are still measured, and each gets its own row.
                        if (!Hauptfenster.ignore_error) return false;
                    }


                    // Spannungsmessung IB
                    steuer_io.set_bitmuster_DI("11101111", "11111111");
                    Thread.Sleep(100);
                    messwert = steuer_multimeter.get_volt(108, "30V");



                    // A new item is created for each reading instead of reusing the IA row that
                    // was already handed to einzelpruefung_add.
                    einzelpruefung = new ListViewItem();
                    einzelpruefung.Text = "Spannungsmessung \"IB -> PIN1 -> J3 - Kanal B, Euchner 2\"";
                    einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "V").ToString());
                    einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "V").ToString());
                    einzelpruefung.SubItems.Add(FindePraefix(Convert.ToDouble(messwert), "V").ToString());
                    hold_pruef(einzelpruefung.Text, FindePraefix(Convert.ToDouble(messwert), "V").ToString());

                    if (Convert.ToDouble(messwert) >= wert1_von && Convert.ToDouble(messwert) <= wert1_bis)
                    {
                        einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(einzelpruefung);
                    }
                    else
                    {
                        einzelpruefung.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(einzelpruefung);
                        if (!Hauptfenster.ignore_error) return false;
                    }


                    // Spannungsmessung UB
                    steuer_io.set_bitmuster_DI("10111111", "11111111");
                    Thread.Sleep(100);
                    messwert = steuer_multimeter.get_volt(108, "30V");


                    einzelpruefung = new ListViewItem();
                    einzelpruefung.Text = "Spannungsmessung \"UB -> PIN2 -> J7 - Fehler E2\"";
                    einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "V").ToString());
                    einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "V").ToString());
                    einzelpruefung.SubItems.Add(FindePraefix(Convert.ToDouble(messwert), "V").ToString());
                    hold_pruef(einzelpruefung.Text, FindePraefix(Convert.ToDouble(messwert), "V").ToString());

                    if (Convert.ToDouble(messwert) >= wert1_von && Convert.ToDouble(messwert) <= wert1_bis)
                    {
                        einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(einzelpruefung);
                    }
                    else
                    {
                        einzelpruefung.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(einzelpruefung);
                        if (!Hauptfenster.ignore_error) return false;
                    }




                }
                // The DI port reset runs only on this path. An early return after a failed check
                // leaves the last pattern in place, and the handler calls pruefung_reset instead.
                steuer_io.reset_Xports_DI();
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                // The filter lets ThreadAbortException pass without running this handler, so an
                // aborted test thread shows no message box here. Any other exception, such as a
                // parse error or a missing tolerance field, resets the test, reports ex.Message
                // and returns false even when ignore_error is set.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DI_0_erw " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }





        /// <summary>
        /// Digitale Eingänge am Erweiterungsmodul prüfen IA, IB, UB
        /// </summary>
        /// <param name="auto_ablauf"> Weird das Pruefung reset ausgelöst wenn
        /// eine einzelne DI Pruefung gestartet wird </param>
        /// <returns></returns>
        private bool IDA_100_pruefung_DI_1_erw(bool auto_ablauf)
        {
            if (modultyp == 3) return true;  // wenn es nur ein DI Modul ist, dann wird die Prüfung 
            // übersprungen, da beim DI Modul der Input UB nicht beinhaltet ist ist

            // ListViewItem für das Prüfprootokol vorbereiten.
            ListViewItem einzelpruefung = new ListViewItem();
            einzelpruefung.Text = "Funktion digitaler Eingänge Erweiterungsmodul (IA, IB, UB) bei oberer Aus-Schwelle";
            // pruefung_reset runs only when the step is started on its own. In the automatic
            // sequence (auto_ablauf true) it is skipped.
            if (auto_ablauf == false) pruefung_reset();

            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "8.500", false);
            steuer_netzteil.set_output(true, true, false, false);
            // The first output stays at 24 V and the second is set to 8.5 V, the upper off
            // threshold named in the step text. waitVolt_output is called with that 8.500 target
            // before the module supply routing is switched on.
            steuer_netzteil.waitVolt_output(null, "8.500");
            steuer_io.set_modul_versorgung(true, false, true, false);

            try
            {
                string messwert = "";

                steuer_io.set_bitmuster_DI("11001011", "11111111");
                // Only positions 0, 2 and 7 of this pattern are compared below; the 'x' characters
                // appear in the log only. The same string fills both limit columns because the
                // check is an exact match on three characters, not a range.
                einzelpruefung.SubItems.Add("0x0xxxx0xxxxxxxx");
                einzelpruefung.SubItems.Add("0x0xxxx0xxxxxxxx");


                if (!check_modul_init() && !check_modul_init())
                {
                    // The error row is a clone, so the original item keeps just the two pattern
                    // columns. With ignore_error set, the original still receives the reading
                    // later and is added as a second row.
                    ListViewItem item_err = (ListViewItem)einzelpruefung.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // One second passes between the communication check and the runtime data request.
                // The DI pattern and the 8.5 V level are already applied at this point.
                Thread.Sleep(1000);


                // Werte der Laufzetldaten: Byte: 4..7 Prüfen 
                if (!ida100.aktualisiere_laufzeitdaten() & !ida100.aktualisiere_laufzeitdaten())
                {
                    // The non-short-circuit & makes both aktualisiere_laufzeitdaten calls run even
                    // when the first succeeds. This branch is taken only when both return false.
                    ListViewItem item_err = (ListViewItem)einzelpruefung.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // This reads the runtime data from byte 4 as a 16-character bit string. Positions
                // 0, 2 and 7 are the IA, IB and UB inputs checked below. A string shorter than 8
                // characters throws IndexOutOfRangeException, which the handler below catches.
                messwert = ida100.getLaufzeitWert_string(4, 16);
                einzelpruefung.SubItems.Add(messwert); // damit das Ergebnis im Prüfprotokoll erscheint
                hold_pruef(einzelpruefung.Text, messwert);
                // All three inputs must read '0' at the off threshold. For example,
                // "0100000010000000" has '0' at positions 0, 2 and 7 and passes, while
                // "1000000000000000" fails on position 0.
                if (messwert[0] == '0' && messwert[2] == '0' && messwert[7] == '0')
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                    return true;
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // Reached when a mismatch was let through by ignore_error. The caller then sees
                // success, and the red row is the only record of the failure.
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                // Same handler pattern as the voltage step: any non-abort exception resets the
                // test and returns false.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DI_1_erw " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }





        /// <summary>
        /// Digitale Eingänge am Erweiterungsmodul prüfen IA, IB, UB
        /// </summary>
        /// <param name="auto_ablauf"> Weird das Pruefung reset ausgelöst wenn
        /// eine einzelne DI Pruefung gestartet wird </param>
        /// <returns></returns>
        private bool IDA_100_pruefung_DI_2_erw(bool auto_ablauf)
        {
            if (modultyp == 3) return true;  // wenn es nur ein DI Modul ist, dann wird die Prüfung 
            // übersprungen, da beim DI Modul der Input UB nicht beinhaltet ist ist
            // ListViewItem für das Prüfprootokol vorbereiten.
            ListViewItem einzelpruefung = new ListViewItem();
            einzelpruefung.Text = "Funktion digitaler Eingänge Erweiterungsmodul (IA, IB, UB) bei unterer Ein-Schwelle";
            if (auto_ablauf == false) pruefung_reset();

            steuer_netzteil.set_curr("0.500", "0.500", false);
            // The first output stays at 24 V, the second is at 18 V. This is the lower on
            // threshold, so the inputs must read 1.
            steuer_netzteil.set_volt("24.000", "18.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            // Unlike the off-threshold step, there is no waitVolt_output call here. The 18 V level
            // is followed only by the one-second pause below.
            steuer_io.set_modul_versorgung(true, false, true, false);

            try
            {
                string messwert = "";

                steuer_io.set_bitmuster_DI("11001011", "11111111");
                // Positions 0, 2 and 7 must now all read '1'. The DI routing "11001011" is the
                // same as in the off-threshold step, so only the second supply voltage differs
                // between the two steps.
                einzelpruefung.SubItems.Add("1x1xxxx1xxxxxxxx");
                einzelpruefung.SubItems.Add("1x1xxxx1xxxxxxxx");


                if (!check_modul_init() && !check_modul_init())
                {
                    ListViewItem item_err = (ListViewItem)einzelpruefung.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }

                Thread.Sleep(1000);


                // Werte der Laufzetldaten: Byte: 4..7 Prüfen 
                if (!ida100.aktualisiere_laufzeitdaten() & !ida100.aktualisiere_laufzeitdaten())
                {
                    // As in the off-threshold step, both runtime data requests always run because
                    // of the &, and this row is added only when both fail.
                    ListViewItem item_err = (ListViewItem)einzelpruefung.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // Byte 4 is read as a 16-character bit string, as in the off-threshold step. Fewer
                // than 8 characters throws IndexOutOfRangeException into the handler.
                messwert = ida100.getLaufzeitWert_string(4, 16);
                einzelpruefung.SubItems.Add(messwert); // damit das Ergebnis im Prüfprotokoll erscheint
                hold_pruef(einzelpruefung.Text, messwert);
                // For example, "1010000100000000" has '1' at positions 0, 2 and 7 and passes. A
                // '0' at any one of those positions fails the whole row.
                if (messwert[0] == '1' && messwert[2] == '1' && messwert[7] == '1')
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                    return true;
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DI_2_erw " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Digitale Eingänge am Erweiterungsmodul prüfen IA, IB, UB
        /// </summary>
        /// <returns></returns>
        private bool IDA_100_pruefung_DI_3_erw(bool auto_ablauf)
        {
            if (modultyp == 3) return true;  // wenn es nur ein DI Modul ist, dann wird die Prüfung 
            // übersprungen, da beim DI Modul der Input UB nicht beinhaltet ist ist

            ListViewItem einzelpruefung;
            // The shunt value is read once and divides all three channel readings. This call sits
            // before the try, so an exception from get_shuntwert is not handled by this method.
            double shuntwert = get_shuntwert(0);

            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            try
            {
                // Toleranzen einlesen:
                string[] values = toleranzen[7].Split(';');
                // Row 7 holds one min/max pair used for all three currents. Unlike the voltage
                // step, the parse is inside the try, so a bad field is reported through the
                // message box.
                double wert1_von = double.Parse(values[1], System.Globalization.NumberStyles.Any);
                double wert1_bis = double.Parse(values[2], System.Globalization.NumberStyles.Any);

                double messwert;

                //  Strommessung des Erweiterungsmoduls CH0
                steuer_io.set_bitmuster_DI("11111011", "11111111");
                Thread.Sleep(100);
                // The current is the channel 107 voltage (100mV range) divided by the shunt value.
                // For example, 0.012 read with a shunt value of 1.2 gives 0.01, shown in amps. A
                // shunt value of zero yields Infinity or NaN instead of an exception, and neither
                // falls inside the limits.
                messwert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;

                einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "Strommessung Erweiterungsmodul, IA <-> PIN6 <-> J15, Kanal A - Euchner 2";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(messwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(messwert, "A").ToString());

                // Both limits are inclusive here, as in the voltage step.
                if (messwert >= wert1_von && messwert <= wert1_bis)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }


                //  Strommessung des Erweiterungsmoduls CH1
                steuer_io.set_bitmuster_DI("11101111", "11111111");
                Thread.Sleep(100);
                messwert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;

                einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "Strommessung Erweiterungsmodul, IB <-> PIN1 <-> J3, Kanal B - Euchner 2";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(messwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(messwert, "A").ToString());

                if (messwert >= wert1_von && messwert <= wert1_bis)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }



                //  Strommessung des Erweiterungsmoduls CH2
                steuer_io.set_bitmuster_DI("10111111", "11111111");
                Thread.Sleep(100);
                messwert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;

                einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "Strommessung Erweiterungsmodul, UB <-> PIN2 <-> J7, Fehler - Euchner2";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(messwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(messwert, "A").ToString());


                if (messwert >= wert1_von && messwert <= wert1_bis)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // Reached only when all three currents passed or ignore_error let the failures
                // through. Early returns skip this port reset.
                steuer_io.reset_Xports_DI();
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DI_3_erw " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        #endregion


        #region IDA_100_digitale_Ausgaenge_erweiterung_MAIN

        /// <summary>
        /// Funktion Ausgänge am Erweiterungsmodul ein / ausgeschaltet (0x11)
        /// </summary>
        /// <returns></returns>
        private bool IDA100_pruefung_DO_1_erw(bool auto_ablauf)
        {
            string sw_time = "";


            // DI-only modules (type 3) skip this output step and report success.
            if (modultyp == 3) return true;

            if (auto_ablauf == false) pruefung_reset();

            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);

            try
            {
                // Toleranzen einlesen:
                ListViewItem einzelpruefung;
                // Row 10 carries two pairs: fields 1 and 2 bound the off-state reading, and fields
                // 3 and 4 bound the on-state reading. A row with fewer than five fields throws
                // IndexOutOfRangeException into the handler.
                string[] values = toleranzen[10].Split(';');
                double wert1_von = double.Parse(values[1], System.Globalization.NumberStyles.Any);
                double wert1_bis = double.Parse(values[2], System.Globalization.NumberStyles.Any);
                double wert1_von_inv = double.Parse(values[3], System.Globalization.NumberStyles.Any);
                double wert1_bis_inv = double.Parse(values[4], System.Globalization.NumberStyles.Any);


                if (!check_modul_init() && !check_modul_init())
                {
                    einzelpruefung = new ListViewItem();
                    einzelpruefung.Text = "Ein- bzw. Ausschaltfähigkeit des Euchner-Reset Ports Erweiterungsmodul - Strommessung";
                    // This failure row shows the limits through plain ToString, not the
                    // FindePraefix formatting used in the measurement rows.
                    einzelpruefung.SubItems.Add(wert1_von.ToString());
                    einzelpruefung.SubItems.Add(wert1_bis.ToString());
                    einzelpruefung.SubItems.Add("comm failed");
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }


                // The module output is commanded with setDO(0, 0) before the tester applies its DO
                // pattern and load value, so the first reading is taken in the off state.
                ida100.setDO(0, 0);
                steuer_io.set_bitmuster_DO("1011xxxx", ref sw_time);

                steuer_io.set_portLast(get_lastwert(0), ref sw_time);
                Thread.Sleep(100);
                string messwert = steuer_multimeter.get_volt(106, "100mV");


                // get_lastwert(0) is read once here and reused as the divisor for the on-state
                // reading. It is not read again after the second set_portLast call.
                double messwert_double = get_lastwert(0);
                // Despite its name, shuntwert here is the channel 106 reading divided by the load
                // value. For example, 0.002 with a load value of 100 gives 0.00002, shown in amps.
                // A zero load value gives Infinity or NaN, which fails the check.
                double shuntwert = Convert.ToDouble(messwert) / messwert_double;

                einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "Ausschaltfähigkeit des Euchner-Reset Ports Erweiterungsmodul - Strommessung";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(shuntwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(shuntwert, "A").ToString());

                // These limits are exclusive, so a value equal to wert1_von or wert1_bis fails.
                // This differs from the inclusive checks in the input steps.
                if (shuntwert > wert1_von && shuntwert < wert1_bis)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }


                // ***************************************
                // Einschalten des Ausgangs

                ida100.setDO(4, 0);
                // The tester pattern and load value are the same as for the off reading. Only the
                // module command before them differs: setDO(4, 0) instead of setDO(0, 0).
                steuer_io.set_bitmuster_DO("1011xxxx", ref sw_time);
                steuer_io.set_portLast(get_lastwert(0), ref sw_time);
                Thread.Sleep(100);

                // The on reading uses the 100V range of channel 106, where the off reading used
                // 100mV. It is divided by the same load value and checked against fields 3 and 4,
                // again exclusively.
                messwert = steuer_multimeter.get_volt(106, "100V");
                shuntwert = Convert.ToDouble(messwert) / messwert_double;

                einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "Einschaltfähigkeit des Euchner-Reset Ports Erweiterungsmodul - Strommessung";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von_inv, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis_inv, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(shuntwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(shuntwert, "A").ToString());

                if (shuntwert > wert1_von_inv && shuntwert < wert1_bis_inv)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }


                // The module output is commanded off again only on this path. An early return
                // after the on-state check leaves setDO(4, 0) in effect.
                ida100.setDO(0, 0);
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DO_1_erw " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Ein- /ausschaltfähigkeit aller Ausgänge 
        /// sowohl an Master und Slave 0x10 ein- ausschaltfähig, bit 3,1 00 = 16
        /// und 0x01 ein- ausschaltfähig, bit 2,0 11
        /// </summary>
        /// <param name="auto_ablauf"></param>
        /// <returns></returns>
        private bool IDA100_pruefung_DO_1(bool auto_ablauf)
        {
            if (modultyp == 3) return true;  // wenn es nur ein DI Modul ist, dann wird die Prüfung übersprungen

            string sw_time = "";
            ListViewItem einzelpruefung;
            if (auto_ablauf == false) pruefung_reset();

            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);

            try
            {
                // Toleranzen einlesen:
                string[] values = toleranzen[12].Split(';');
                // Row 12 bounds the master reading. Row 13 is later parsed into the same two
                // variables for the slave reading.
                double wert1_von = double.Parse(values[1], System.Globalization.NumberStyles.Any);
                double wert1_bis = double.Parse(values[2], System.Globalization.NumberStyles.Any);

                if (!check_modul_init() && !check_modul_init())
                {
                    einzelpruefung = new ListViewItem();
                    einzelpruefung.Text = "Ein- bzw. Ausschaltfähigkeit aller Ausgänge - Reststrommessung";
                    einzelpruefung.SubItems.Add(wert1_von.ToString());
                    einzelpruefung.SubItems.Add(wert1_bis.ToString());
                    einzelpruefung.SubItems.Add("comm failed");
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }


                // The master measurement uses setDO(0, 3) with tester pattern "0100". The slave
                // measurement below switches to setDO(3, 0) with "1100", using the same load
                // value.
                ida100.setDO(0, 3);
                steuer_io.set_bitmuster_DO("0100", ref sw_time);
                steuer_io.set_portLast(get_lastwert(0), ref sw_time);
                // Ergebnis aus lastwert lesen 14 / 105 / 109 (09) 20°C 
                Thread.Sleep(100);

                // Channel 106 on the 100mV range is divided by get_lastwert(0). That divisor is
                // read only here and reused for the slave reading, even though set_portLast is
                // called again before it.
                string messwert = steuer_multimeter.get_volt(106, "100mV");
                double messwert_double = get_lastwert(0);
                double shuntwert = Convert.ToDouble(messwert) / messwert_double;


                einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "Ein- bzw. Ausschaltfähigkeit aller Masterausgänge - Reststrommessung";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(shuntwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(shuntwert, "A").ToString());

                // These limits are exclusive: a reading equal to either bound fails.
                if (shuntwert > wert1_von && shuntwert < wert1_bis)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }




                // Toleranzen einlesen:
                values = toleranzen[13].Split(';');
                // From here on, the row 13 limits replace the row 12 limits. Nothing after this
                // point uses the master bounds.
                wert1_von = double.Parse(values[1], System.Globalization.NumberStyles.Any);
                wert1_bis = double.Parse(values[2], System.Globalization.NumberStyles.Any);

                ida100.setDO(3, 0);
                steuer_io.set_bitmuster_DO("1100", ref sw_time);
                steuer_io.set_portLast(get_lastwert(0), ref sw_time);

                // Ergebnis aus lastwert lesen 14 / 105 / 109 (09) 20°C 
                Thread.Sleep(100);

                // The slave reading uses the 100V range of channel 106, while the master reading
                // used 100mV.
                messwert = steuer_multimeter.get_volt(106, "100V");
                shuntwert = Convert.ToDouble(messwert) / messwert_double;


                einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "Ein- bzw. Ausschaltfähigkeit aller Slaveausgänge - Reststrommessung";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(shuntwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(shuntwert, "A").ToString());

                if (shuntwert > wert1_von && shuntwert < wert1_bis)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // Both module output groups are commanded off only when the method gets this far;
                // early returns skip it.
                ida100.setDO(0, 0);
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DO_1 " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }








        /// <summary>
        /// Liest die Werkzeugkennung beim Merkmalscode Erweiterungsmodul aus
        /// und vergleicht auf Übereinstimmung.
        /// </summary>
        /// <returns></returns>
        private bool IDA100_pruefung_WEKENN_erw(bool auto_ablauf)
        {

            // This step has no modultyp check, so it also runs for DI-only modules.
            if (!auto_ablauf) pruefung_reset();

            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);

            // die einzelnen Prüfschritte setzen sich zusammen aus folgenden Texten
            try
            {
                ListViewItem einzelpruefung;


                // Toleranzen einlesen:
                string[] values = toleranzen[11].Split(';');
                // Fields 1 and 2 are not numeric limits but two accepted identifiers, kept as
                // strings. Because the reading is an 8-character substring, only a field of
                // exactly those eight characters can match.
                string messwert1_von = values[1];
                string messwert1_bis = values[2];

                // The row is built before the communication checks so that any error row cloned
                // from it already shows both accepted values.
                einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "Werkzeugkennung auslesen";
                einzelpruefung.SubItems.Add(messwert1_von);
                einzelpruefung.SubItems.Add(messwert1_bis);


                // The communication check runs twice in a row, each time with a retry. Each failure
                // adds its own "comm failed" row.
                if (!check_modul_init() && !check_modul_init())
                {
                    ListViewItem item_err = (ListViewItem)einzelpruefung.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }

                if (!check_modul_init() && !check_modul_init())
                {
                    ListViewItem item_err = (ListViewItem)einzelpruefung.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // A 400 ms pause separates the communication checks from the runtime data request.
                Thread.Sleep(400);


                // The & runs both update requests every time. The failure row is added only when
                // neither succeeds.
                if (!ida100.aktualisiere_laufzeitdaten() & !ida100.aktualisiere_laufzeitdaten())
                {
                    ListViewItem item_err = (ListViewItem)einzelpruefung.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // This reads the runtime data from byte 1. Substring(7, 8) takes characters 7 to
                // 14, so the string needs at least 15 characters; a shorter string throws
                // ArgumentOutOfRangeException, which the handler below catches.
                string messwert_eingabe = ida100.getLaufzeitWert_string(1, 16);
                messwert_eingabe = messwert_eingabe.Substring(7, 8);

                einzelpruefung.SubItems.Add(messwert_eingabe);
                hold_pruef(einzelpruefung.Text, messwert_eingabe);
                // Passes when the substring equals either field exactly. String == is ordinal and
                // case-sensitive, so a trailing space in the row fails the step. For example, with
                // fields "00010010" and "00010011", a reading of "00010011" passes.
                if (messwert1_von == messwert_eingabe || messwert1_bis == messwert_eingabe)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                    return true;
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_WEKENN_erw " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }






        #endregion


        #region IDA_100_Stromsensor_Versorgung	  MAIN

        /// <summary>
        /// Prüfung der Überspannungsfähigkeit des Moduls und der Schutzschaltung (Sensor)
        /// Modul wird im Normbetrieb mit 37V versorgt.
        /// </summary>
        /// <returns></returns>
        private bool pruefung1_2_1()
        {
            // With Hauptfenster.FT set, this overvoltage step is skipped and reported as passed,
            // without adding a row.
            if (Hauptfenster.FT) return true;

            //Spannung einstellen
            steuer_netzteil.set_curr("0.500", "0.500", true);
            //Ist das Prüfadapter ein der MVK alt, oder MVK neu?
            if (modultyp == 1 || modultyp == 5 || modultyp == 7 || modultyp == 10 || modultyp == 12 ||
                modultyp == 15)
                steuer_netzteil.set_volt("37.000", "35.000", true); // MVK 4.1a, F004, MVK 4.1b,F004, MVK 4.1a IDA4_DEF
            // Two lists of module types choose the second output voltage, 35 V or 24 V; the first
            // output is at 37 V in both cases. A type in neither list gets no set_volt call here,
            // and its row text below stays empty.
            if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 ||
                modultyp == 16)
                steuer_netzteil.set_volt("37.000", "24.000", true);   // MVK 4.2, F05, MVK 4.2a, MVK 4.1.a ICB4
            // The overvoltage routing and set_null_volt(true) are switched before the outputs are
            // enabled. After the reading they are undone in the reverse order.
            steuer_io.set_modul_versorgung_valdalio2_uberspannung(true, true);
            set_null_volt(true);
            steuer_netzteil.set_output(true, true, true, true);

            // One second passes with the overvoltage applied before the sensor current is read.
            Thread.Sleep(1000);

            try
            {
                // Toleranzen einlesen:
                string[] values = toleranzen[4].Split(';');
                double wert1_von = double.Parse(values[1], System.Globalization.NumberStyles.Any);
                double wert1_bis = double.Parse(values[2], System.Globalization.NumberStyles.Any);


                // If the tolerance parse or get_sensor_strom throws, the power-down lines below
                // are skipped and only pruefung_reset in the handler runs.
                double shuntwert = get_sensor_strom(true, "1");  //  Kanal 0 für SPS4.1, 1 für SPS 4.2

                ListViewItem einzelpruefung = new ListViewItem();
                if (modultyp == 1 || modultyp == 5 || modultyp == 7 || modultyp == 10 || modultyp == 12 ||
                    modultyp == 15)
                    einzelpruefung.Text = "P1.2.1 - 60V - Schutzschaltung UA=35V, US=37V -  Strom Sensor";
                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 ||
                    modultyp == 16)
                    einzelpruefung.Text = "P1.2.1 - 60V - Schutzschaltung UA=24V, US=37V -  Strom Sensor";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(shuntwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(shuntwert, "A").ToString());
                // The supply and the routing are only switched off on valdalio_2 stations.
                // set_null_volt(false) always runs. All of this happens before the pass/fail
                // decision, so the voltage is removed even when the step fails.
                if (Hauptfenster.valdalio_2) steuer_netzteil.set_output(false, false, false, false);
                if (Hauptfenster.valdalio_2) steuer_io.set_modul_versorgung_valdalio2_uberspannung(false, false);
                set_null_volt(false);

                // Exclusive limits: with bounds 0.01 and 0.02, a current of 0.015 passes and
                // exactly 0.02 fails.
                if (shuntwert > wert1_von && shuntwert < wert1_bis)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                    return true;
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_2_1 " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Prüfung der Überspannungsfähigkeit des Moduls und der Schutzschaltung (Aktor)
        /// Modul wird im Normbetrieb mit 24V Sensor versorgt und mit 36 V Aktor.
        /// </summary>
        /// <returns></returns>
        private bool pruefung1_2_2()
        {
            // With Hauptfenster.FT set, this step is skipped as passed, like the sensor step.
            if (Hauptfenster.FT) return true;

            // Spannung am Modul aufschalten.
            steuer_io.set_modul_versorgung_valdalio2_uberspannung(true, true);
            // Here the routing and set_null_volt are switched before the supply levels are set,
            // the reverse of the sensor step. The outputs are enabled last, with 24 V and 36 V.
            set_null_volt(true);

            steuer_netzteil.set_curr("0.500", "0.500", true);
            steuer_netzteil.set_volt("24.000", "36.000", true);
            steuer_netzteil.set_output(true, true, true, true);

            Thread.Sleep(1000);

            try
            {
                // Toleranzen einlesen:
                string[] values = toleranzen[5].Split(';');
                double wert1_von = double.Parse(values[1], System.Globalization.NumberStyles.Any);
                double wert1_bis = double.Parse(values[2], System.Globalization.NumberStyles.Any);


                double shuntwert = get_aktor_strom(true, "1");  //  Kanal 0 für SPS4.1, 1 für SPS 4.2
                // Power-down runs on every station here, without the valdalio_2 condition of the
                // sensor step. It happens directly after the reading and before the limits are
                // checked, so the voltage is removed on pass and fail alike.
                steuer_netzteil.set_output(false, false, false, false);
                steuer_io.set_modul_versorgung_valdalio2_uberspannung(false, false);
                set_null_volt(false);

                ListViewItem einzelpruefung = new ListViewItem();
                einzelpruefung.Text = "P1.2.2 - 60V - Schutzschaltung UA=36V, US=24V -  Strom Aktor";
                einzelpruefung.SubItems.Add(FindePraefix(wert1_von, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(wert1_bis, "A").ToString());
                einzelpruefung.SubItems.Add(FindePraefix(shuntwert, "A").ToString());
                hold_pruef(einzelpruefung.Text, FindePraefix(shuntwert, "A").ToString());

                // The limits are exclusive, as in the sensor step. A failed check returns false
                // unless ignore_error is set; in that case the method falls through to return
                // true.
                if (shuntwert > wert1_von && shuntwert < wert1_bis)
                {
                    einzelpruefung.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(einzelpruefung);
                    return true;
                }
                else
                {
                    einzelpruefung.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(einzelpruefung);
                    if (!Hauptfenster.ignore_error) return false;
                }

                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_2_2 " +
                        "Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion
    }
}
