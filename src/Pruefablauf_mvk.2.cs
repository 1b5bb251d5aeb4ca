/*
 * Runs single test steps for an IDA 100 unit and its expansion module on a bench driven through
 * steuer_netzteil (supply), steuer_io (module supply and digital input patterns) and
 * steuer_multimeter. Most steps power the unit, take a voltage, resistance or current reading or a
 * runtime bit string from ida100, and compare it with a row of toleranzen or with fixed digits.
 * Each result becomes a ListViewItem with min, max and measured columns that is passed to
 * hold_pruef and einzelpruefung_add, coloured YellowGreen on pass and red on fail. A failed check
 * returns false unless Hauptfenster.ignore_error is set, in which case the red row stays and the
 * step carries on. Exceptions other than ThreadAbortException thrown inside a step's try block
 * call pruefung_reset, show an error dialog and return false.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Prüfsystem
{
    partial class Pruefablauf_mvk
    {
        /// <summary>
        /// Checks the expansion module output voltage UA with the supply at 24 V. It sets a digital
        /// output on the unit, reads multimeter channel 113 and passes when the reading lies
        /// inclusively between the limits of toleranzen[5].
        /// </summary>
        private bool IDA_100_pruefung1_3_2(bool auto_ablauf)
        {
            // Module types 3 and 4 count as passed without any action and without a list row.
            if ((modultyp == 3) || (modultyp == 4))
                return true;
            if (!auto_ablauf)
                pruefung_reset();
            // Both supply outputs are limited to 0.5 A and set to 24 V, then set_output is called
            // with its first two flags true. waitVolt_output is given its first voltage argument
            // here, while 1_3_3 and 1_3_4 pass it as the second.
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_netzteil.waitVolt_output("24.000", null);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_multimeter.waitfor();

            // The item is created before the try so the communication-failure branch can replace
            // it. On the normal path this first instance receives the measurement.
            ListViewItem item = new ListViewItem();
            try
            {
                // Each toleranzen entry is a semicolon-separated row: the second field is the
                // lower limit and the third the upper limit, and field 0 is not read here. For the
                // row "x;19;21", min is 19 and max is 21. A row with fewer than three fields
                // throws IndexOutOfRangeException, which the handler below turns into a reset and
                // an error dialog.
                string[] text = toleranzen[5].Split(';');
                double min = double.Parse(text[1], System.Globalization.NumberStyles.Any);
                double max = double.Parse(text[2], System.Globalization.NumberStyles.Any);
                // The nested if calls check_modul_init a second time only when the first call
                // returns false. One retry is therefore made before a communication failure is
                // recorded.
                if (!check_modul_init()) if (!check_modul_init())
                    {
                        // The failure row shows the limits as plain double strings and "comm
                        // failed" in the measured column. The measurement rows use FindePraefix
                        // formatting instead.
                        item = new ListViewItem();
                        item.Text = "Spannung Erweiterungsmodul UA - Prüfung US=24V und UA=20V";
                        item.SubItems.Add(min.ToString());
                        item.SubItems.Add(max.ToString());
                        item.SubItems.Add("comm failed");
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        // With ignore_error set, the failure stays in the list as red and the step
                        // carries on with the measurement in a row of its own.
                        if (!Hauptfenster.ignore_error) return false;
                        // A fresh item is needed because the red failure row has already gone to
                        // einzelpruefung_add and must not be filled again with the measurement.
                        item = new ListViewItem();
                    }
                // One second passes after the module check. Then ida100.setDO(0x00, 0x08) switches
                // the output, and the output gets 100 ms before the multimeter reads it.
                Thread.Sleep(1000);
                ida100.setDO(0x00, 0x08);
                Thread.Sleep(100);
                // Multimeter channel 113 is read in its 100 V range. A reading that cannot be
                // converted throws, and the handler below resets the bench.
                double wert = Convert.ToDouble(steuer_multimeter.get_volt(113, "100V"));
                item.Text = "Spannung Erweiterungsmodul UA - Prüfung US=24V und UA=20V";
                item.SubItems.Add(FindePraefix(min, "V").ToString());
                item.SubItems.Add(FindePraefix(max, "V").ToString());
                item.SubItems.Add(FindePraefix(wert, "V").ToString());
                // hold_pruef gets the step text and the formatted reading before the pass/fail
                // branch, so it also sees values that fail.
                hold_pruef(item.Text, FindePraefix(wert, "V").ToString());
                // Both bounds are inclusive. With limits 19 and 21, a reading of exactly 21 passes
                // and 21.01 fails.
                if ((wert >= min) && (wert <= max))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                    // Returns the unit's digital outputs to 0x00 after a passing measurement.
                    ida100.setDO(0x00, 0x00);
                    return true;
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                    // Reached only when errors are ignored. The output is cleared here before
                    // moving on, as on the pass path above.
                    ida100.setDO(0x00, 0x00);
                    return true;
                }
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: Pruefung1_3_2 Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Measures the resistance named FE on multimeter channel 111 in auto range and checks it
        /// inclusively against toleranzen[9]. Unlike the steps around it, it has no modultyp check
        /// and does not call pruefung_reset first.
        /// </summary>
        private bool IDA_100_pruefung1_3_5(bool auto_ablauf)
        {
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_netzteil.waitVolt_output("24.000", null);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_multimeter.waitfor();
            Thread.Sleep(1000);
            double wert = Convert.ToDouble(steuer_multimeter.get_ohm(111, "AUTO"));
            try
            {
                string[] text = toleranzen[9].Split(';');
                double min = double.Parse(text[1], System.Globalization.NumberStyles.Any);
                double max = double.Parse(text[2], System.Globalization.NumberStyles.Any);

                ListViewItem item = new ListViewItem();
                item.Text = "Widerstandswert zwischen FE";
                item.SubItems.Add(FindePraefix(min, "Ohm").ToString());
                item.SubItems.Add(FindePraefix(max, "Ohm").ToString());
                item.SubItems.Add(FindePraefix(wert, "Ohm").ToString());
                // The value is logged through hold_pruef in its FindePraefix form, the same text
                // shown in the measured column.
                hold_pruef(item.Text, FindePraefix(wert, "Ohm").ToString());
                if ((wert >= min) && (wert <= max))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: Pruefung1_3_5 Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Checks that the expansion module is reported as absent. After the supply is up, it reads
        /// the runtime bit string from the unit and requires the digit at index 11 to be '0'. The
        /// min and max columns show the expected pattern, with x marking digits that are not
        /// checked.
        /// </summary>
        private bool IDA_100_pruefung1_3_3(bool auto_ablauf)
        {
            if ((modultyp == 3) || (modultyp == 4))
                return true;
            if (!auto_ablauf)
                pruefung_reset();
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            // The wait targets the second voltage argument here, where 1_3_2 uses the first.
            steuer_netzteil.waitVolt_output(null, "24.000");
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_multimeter.waitfor();

            try
            {
                ListViewItem item;
                // Same single-retry check as in 1_3_2. With ignore_error set, a failure is
                // recorded and the step goes on to the runtime read.
                if (!check_modul_init()) if (!check_modul_init())
                    {
                        item = new ListViewItem();
                        item.Text = "Prüfung Erweiterungsmodul abgesteckt";
                        item.SubItems.Add("xxxxxxxxxxx0xxxx");
                        item.SubItems.Add("xxxxxxxxxxx0xxxx");
                        item.SubItems.Add("comm failed");
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }
                // binaer stays empty unless the runtime read below runs, and the index check after
                // it needs at least 12 characters. Types 3 and 4 have already returned, so in this
                // method only modultyp 2 reaches the read.
                string binaer = "";
                if ((modultyp == 2) || (modultyp == 3) || (modultyp == 4))
                {
                    // aktualisiere_laufzeitdaten is called before getLaufzeitWert_string. If it
                    // returns false, a comm-failed row is written; with ignore_error set, the
                    // string is still read afterwards.
                    if (!ida100.aktualisiere_laufzeitdaten())
                    {
                        item = new ListViewItem();
                        item.Text = "Prüfung Erweiterungsmodul abgesteckt";
                        item.SubItems.Add("xxxxxxxxxxx0xxxx");
                        item.SubItems.Add("xxxxxxxxxxx0xxxx");
                        item.SubItems.Add("comm failed");
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }
                    // The same arguments are used in 1_3_4, DI_1 and DI_2, so all of these steps
                    // index into the same runtime string.
                    binaer = ida100.getLaufzeitWert_string(4, 16);
                }
                item = new ListViewItem();
                item.Text = "Prüfung Erweiterungsmodul abgesteckt";
                item.SubItems.Add("xxxxxxxxxxx0xxxx");
                item.SubItems.Add("xxxxxxxxxxx0xxxx");
                item.SubItems.Add(binaer.ToString());
                hold_pruef(item.Text, binaer.ToString());
                // Index 11 is zero-based and matches the '0' in xxxxxxxxxxx0xxxx. For example,
                // 0000000000010000 has '1' there and fails, while 1111111111101111 passes.
                if (binaer[11] == '0')
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: Pruefung1_3_3 Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Counterpart of 1_3_3 with the same supply setup and runtime read, but the digit at index
        /// 11 must be '1'. There is no early return for types 3 and 4, so those types read the
        /// runtime string like type 2. For any other type the string stays empty.
        /// </summary>
        private bool IDA_100_pruefung1_3_4(bool auto_ablauf)
        {
            if (!auto_ablauf)
                pruefung_reset();
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_netzteil.waitVolt_output(null, "24.000");
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_multimeter.waitfor();

            try
            {
                ListViewItem item;
                if (!check_modul_init()) if (!check_modul_init())
                    {
                        item = new ListViewItem();
                        item.Text = "Prüfung Erweiterungsmodul eingesteckt";
                        item.SubItems.Add("xxxxxxxxxxx1xxxx");
                        item.SubItems.Add("xxxxxxxxxxx1xxxx");
                        item.SubItems.Add("comm failed");
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }
                string binaer = "";
                if ((modultyp == 2) || (modultyp == 3) || (modultyp == 4))
                {
                    if (!ida100.aktualisiere_laufzeitdaten())
                    {
                        item = new ListViewItem();
                        item.Text = "Prüfung Erweiterungsmodul eingesteckt";
                        item.SubItems.Add("xxxxxxxxxxx1xxxx");
                        item.SubItems.Add("xxxxxxxxxxx1xxxx");
                        item.SubItems.Add("comm failed");
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }
                    binaer = ida100.getLaufzeitWert_string(4, 16);
                }

                item = new ListViewItem();
                item.Text = "Prüfung Erweiterungsmodul eingesteckt";
                item.SubItems.Add("xxxxxxxxxxx1xxxx");
                item.SubItems.Add("xxxxxxxxxxx1xxxx");
                item.SubItems.Add(binaer.ToString());
                hold_pruef(item.Text, binaer.ToString());
                // 0000000000010000, which fails 1_3_3, passes here. 1111111111101111 fails.
                if (binaer[11] == '1')
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: Pruefung1_3_4 Meldung: \n" + e.Message, "Interner Fehler",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Asks the operator through a modal OK/Cancel dialog to plug in the expansion module and
        /// records the answer as a row. The dialog blocks the calling thread until it is answered.
        /// OK passes; Cancel, or closing the dialog, which also yields Cancel, fails. Types 3 and 4
        /// return true without asking.
        /// </summary>
        private bool IDA_100_pruefung1_3_wait_OK(bool auto_ablauf)
        {
            if ((modultyp == 3) || (modultyp == 4))
                return true;
            if (!auto_ablauf)
                pruefung_reset();
            try
            {
                ListViewItem item;
                DialogResult result = MessageBox.Show(
                    "Bitte stecken Sie das Erweiterungsmodul ein",
                    "Erweiterungsmodul erwartet",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);

                item = new ListViewItem();
                item.Text = "Prüfung Erweiterungsmodul wurde eingesteckt";
                item.SubItems.Add("OK");
                item.SubItems.Add("OK");
                // DialogResult.ToString gives the enum name, "OK" or "Cancel", placed next to the
                // expected "OK" in the min and max columns.
                item.SubItems.Add(result.ToString());
                hold_pruef(item.Text, result.ToString());
                if (result == DialogResult.OK)
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: Pruefung1_3_wait_OK Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Measures the voltage on multimeter channel 108 for six digital input patterns set
        /// through set_bitmuster_DI, one row per input, all against the same toleranzen[6] limits.
        /// Only modultyp 2 and 3 run the measurements. Every other type returns true once the
        /// communication check passes, or once it fails with ignore_error set. The supply current
        /// limit here is 1 A.
        /// </summary>
        private bool IDA_100_pruefung_DI_0(bool auto_ablauf)
        {
            string text = "";
            steuer_netzteil.set_curr("1.000", "1.000", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            ListViewItem item;
            // The limits are parsed before the try block, so a malformed toleranzen[6] row throws
            // out of this method instead of reaching the handler below.
            string[] value = toleranzen[6].Split(';');
            double min = double.Parse(value[1], System.Globalization.NumberStyles.Any);
            double max = double.Parse(value[2], System.Globalization.NumberStyles.Any);
            try
            {
                // The && short-circuit gives the same behaviour as the nested if in the 1_3 steps:
                // the second check_modul_init runs only if the first fails.
                if ((!check_modul_init()) && (!check_modul_init()))
                {
                    item = new ListViewItem();
                    // The comm-failure row names all six inputs in one text and leaves both limit
                    // columns empty.
                    item.Text = "Spannungsmessung \"IA -> PIN6 -> X3(S) \", \"IB -> PIN1 -> X6\" , \"UB -> PIN2 -> X6\", \"X1\", \"X2\", \"X4\"";
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("comm failed");
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }
                if ((modultyp == 2) || (modultyp == 3))
                {
                    // Each pattern pair clears exactly one bit: the first argument for IA, IB, X1,
                    // X2 and X4, and the second argument for UB. The rows are labelled in that
                    // order. Only this first switch waits 100 ms; the later ones read straight
                    // after set_bitmuster_DI.
                    steuer_io.set_bitmuster_DI("01111111", "11111111");
                    Thread.Sleep(100);
                    text = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "Spannungsmessung \"IA -> PIN6 -> X6  - Kanal A, Euchner 1 \"";
                    item.SubItems.Add(FindePraefix(min, "V").ToString());
                    item.SubItems.Add(FindePraefix(max, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(text), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(text), "V").ToString());
                    if ((Convert.ToDouble(text) >= min) && (Convert.ToDouble(text) <= max))
                    {
                        item.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        // Without ignore_error, the first input outside the limits ends the step,
                        // so no rows are added for the remaining inputs.
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    steuer_io.set_bitmuster_DI("10111111", "11111111");
                    text = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "Spannungsmessung \"IB -> PIN1 -> X6 - Kanal B, Euchner 1\"";
                    item.SubItems.Add(FindePraefix(min, "V").ToString());
                    item.SubItems.Add(FindePraefix(max, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(text), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(text), "V").ToString());
                    if ((Convert.ToDouble(text) >= min) && (Convert.ToDouble(text) <= max))
                    {
                        item.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    // UB is driven through the second pattern argument while the first stays all
                    // ones. In the other five rows it is the other way round.
                    steuer_io.set_bitmuster_DI("11111111", "11111101");
                    text = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "Spannungsmessung \"UB -> PIN2 -> X6 - Fehler E1\"";
                    item.SubItems.Add(FindePraefix(min, "V").ToString());
                    item.SubItems.Add(FindePraefix(max, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(text), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(text), "V").ToString());
                    if ((Convert.ToDouble(text) >= min) && (Convert.ToDouble(text) <= max))
                    {
                        item.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    steuer_io.set_bitmuster_DI("11111101", "11111111");
                    text = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "Spannungsmessung \"X1 - MPS verriegelt\"";
                    item.SubItems.Add(FindePraefix(min, "V").ToString());
                    item.SubItems.Add(FindePraefix(max, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(text), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(text), "V").ToString());
                    if ((Convert.ToDouble(text) >= min) && (Convert.ToDouble(text) <= max))
                    {
                        item.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    steuer_io.set_bitmuster_DI("11111110", "11111111");
                    text = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "Spannungsmessung \"X2 - MPS entriegelt\"";
                    item.SubItems.Add(FindePraefix(min, "V").ToString());
                    item.SubItems.Add(FindePraefix(max, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(text), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(text), "V").ToString());
                    if ((Convert.ToDouble(text) >= min) && (Convert.ToDouble(text) <= max))
                    {
                        item.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    steuer_io.set_bitmuster_DI("11110111", "11111111");
                    text = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "Spannungsmessung \"X4 - Druckschalter\"";
                    item.SubItems.Add(FindePraefix(min, "V").ToString());
                    item.SubItems.Add(FindePraefix(max, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(text), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(text), "V").ToString());
                    if ((Convert.ToDouble(text) >= min) && (Convert.ToDouble(text) <= max))
                    {
                        item.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error) return false;
                    }
                }
                // Reached after all six rows or, for types other than 2 and 3, straight after the
                // communication check.
                return true;
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                // Exceptions from the readings and conversions above end up here, but not those
                // from the tolerance parsing done before the try.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DI_0 Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Checks that six digital inputs read as off when the second supply output is at 8.5 V.
        /// With DI pattern 00110100/11111101 applied, the runtime string must hold '0' at indexes
        /// 1, 2, 6, 8, 9 and 10, the positions not marked x in x00xxx0x000xxxxx.
        /// </summary>
        private bool IDA_100_pruefung_DI_1(bool auto_ablauf)
        {
            // The item gets its text and the two expected-pattern columns before anything is
            // measured, so failure rows can be cloned from it.
            ListViewItem item = new ListViewItem();
            item.Text = "Funktion digitaler Eingänge X6(IA, IB, UB), X1, X2, X4 bei oberer Aus-Schwelle";
            if (!auto_ablauf)
                pruefung_reset();
            steuer_netzteil.set_curr("0.500", "0.500", false);
            // The second voltage argument sets the 8.5 V level and waitVolt_output waits for it;
            // the first stays at 24 V.
            steuer_netzteil.set_volt("24.000", "8.500", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_netzteil.waitVolt_output(null, "8.500");
            steuer_io.set_modul_versorgung(true, false, true, false);
            try
            {
                string binaer = "";
                steuer_io.set_bitmuster_DI("00110100", "11111101");
                item.SubItems.Add("x00xxx0x000xxxxx");
                item.SubItems.Add("x00xxx0x000xxxxx");
                if ((!check_modul_init()) && (!check_modul_init()))
                {
                    // The clone carries the text and both pattern columns. Adding "comm failed" to
                    // the copy leaves the original without a measured column, so the reading can
                    // still be appended as its third subitem if ignore_error lets the step
                    // continue.
                    ListViewItem item_err = (ListViewItem)item.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // A one-second pause separates the pattern switch and module check from the
                // runtime read.
                Thread.Sleep(1000);
                // The non-short-circuit & calls aktualisiere_laufzeitdaten twice even when the
                // first call succeeds. The comm-failed row is written only if both calls return
                // false.
                if ((!ida100.aktualisiere_laufzeitdaten()) & (!ida100.aktualisiere_laufzeitdaten()))
                {
                    ListViewItem item_err = (ListViewItem)item.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }
                binaer = ida100.getLaufzeitWert_string(4, 16);
                item.SubItems.Add(binaer);
                hold_pruef(item.Text, binaer);
                // For example, 1001110100011111 passes because each of the six checked indexes
                // holds '0', whatever the other digits are. A '1' at any one of them fails the
                // row. A string shorter than 11 characters throws into the handler.
                if ((binaer[1] == '0') && (binaer[2] == '0') && (binaer[6] == '0') && (binaer[8] == '0') && (binaer[9] == '0') && (binaer[10] == '0'))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DI_1 Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Mirror of DI_1 with the second supply output at 18 V instead of 8.5 V. Under the same DI
        /// pattern, the same six indexes must all read '1', as in x11xxx1x111xxxxx.
        /// </summary>
        private bool IDA_100_pruefung_DI_2(bool auto_ablauf)
        {
            ListViewItem item = new ListViewItem();
            item.Text = "Funktion digitaler Eingänge X6(IA, IB, UB), X1, X2, X4 bei unterer Ein-Schwelle";
            if (!auto_ablauf)
                pruefung_reset();
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "18.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            try
            {
                string binaer = "";
                steuer_io.set_bitmuster_DI("00110100", "11111101");
                item.SubItems.Add("x11xxx1x111xxxxx");
                item.SubItems.Add("x11xxx1x111xxxxx");
                if ((!check_modul_init()) && (!check_modul_init()))
                {
                    // Same clone-and-flag handling as in DI_1, so the base item keeps only its two
                    // expected columns.
                    ListViewItem item_err = (ListViewItem)item.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }
                Thread.Sleep(1000);
                // Here too both refresh attempts always run, and only a double failure writes the
                // comm-failed row.
                if ((!ida100.aktualisiere_laufzeitdaten()) & (!ida100.aktualisiere_laufzeitdaten()))
                {
                    ListViewItem item_err = (ListViewItem)item.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item_err);
                    if (!Hauptfenster.ignore_error) return false;
                }
                binaer = ida100.getLaufzeitWert_string(4, 16);
                item.SubItems.Add(binaer);
                hold_pruef(item.Text, binaer);
                // For example, 0110001011100000 passes because indexes 1, 2, 6, 8, 9 and 10 are
                // all '1'. A single '0' among them fails the row.
                if ((binaer[1] == '1') && (binaer[2] == '1') && (binaer[6] == '1') && (binaer[8] == '1') && (binaer[9] == '1') && (binaer[10] == '1'))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DI_2 Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Measures the current through each of the six digital inputs also used in DI_0, with the
        /// same set_bitmuster_DI patterns and in the same order. It reads the voltage across a
        /// shunt on channel 107 and divides it by get_shuntwert(0). Every row uses the limits from
        /// toleranzen[7]. No modultyp or communication check is made.
        /// </summary>
        private bool IDA_100_pruefung_DI_3(bool auto_ablauf)
        {
            ListViewItem item;
            // The shunt value is fetched once and reused for all six readings.
            double shuntwert = get_shuntwert(0);
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            try
            {
                double wert;
                string[] value = toleranzen[7].Split(';');
                double min = double.Parse(value[1], System.Globalization.NumberStyles.Any);
                double max = double.Parse(value[2], System.Globalization.NumberStyles.Any);
                steuer_io.set_bitmuster_DI("01111111", "11111111");
                // Unlike in DI_0, every switch in this step is followed by a 100 ms pause before
                // reading.
                Thread.Sleep(100);
                // Current = shunt voltage / shunt value, with the voltage read in the 100 mV
                // range. A reading of 0.012 with a shuntwert of 1.2 gives 0.01, shown in amperes.
                // A shuntwert of 0 does not throw for doubles: it yields infinity or NaN, and
                // either fails the range check.
                wert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;
                item = new ListViewItem();
                item.Text = "Strommessung, X6 <-> IA <-> PIN6, Kanal A - Euchner 1";
                item.SubItems.Add(FindePraefix(min, "A").ToString());
                item.SubItems.Add(FindePraefix(max, "A").ToString());
                item.SubItems.Add(FindePraefix(wert, "A").ToString());
                hold_pruef(item.Text, FindePraefix(wert, "A").ToString());
                if ((wert >= min) && (wert <= max))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }

                steuer_io.set_bitmuster_DI("10111111", "11111111");
                Thread.Sleep(100);
                wert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;
                item = new ListViewItem();
                item.Text = "Strommessung, X6 <-> IB <-> PIN1, Kanal B - Euchner 1";
                item.SubItems.Add(FindePraefix(min, "A").ToString());
                item.SubItems.Add(FindePraefix(max, "A").ToString());
                item.SubItems.Add(FindePraefix(wert, "A").ToString());
                hold_pruef(item.Text, FindePraefix(wert, "A").ToString());
                if ((wert >= min) && (wert <= max))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // As in DI_0, the UB input is switched through the second pattern argument.
                steuer_io.set_bitmuster_DI("11111111", "11111101");
                Thread.Sleep(100);
                wert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;
                item = new ListViewItem();
                item.Text = "Strommessung, X6 <-> UB <-> PIN2, Fehler - Euchner2";
                item.SubItems.Add(FindePraefix(min, "A").ToString());
                item.SubItems.Add(FindePraefix(max, "A").ToString());
                item.SubItems.Add(FindePraefix(wert, "A").ToString());
                hold_pruef(item.Text, FindePraefix(wert, "A").ToString());
                if ((wert >= min) && (wert <= max))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }

                steuer_io.set_bitmuster_DI("11111101", "11111111");
                Thread.Sleep(100);
                wert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;
                item = new ListViewItem();
                item.Text = "Strommessung, X1 - MPS verriegelt";
                item.SubItems.Add(FindePraefix(min, "A").ToString());
                item.SubItems.Add(FindePraefix(max, "A").ToString());
                item.SubItems.Add(FindePraefix(wert, "A").ToString());
                hold_pruef(item.Text, FindePraefix(wert, "A").ToString());
                if ((wert >= min) && (wert <= max))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }

                steuer_io.set_bitmuster_DI("11111110", "11111111");
                Thread.Sleep(100);
                wert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;
                item = new ListViewItem();
                item.Text = "Strommessung, X2 - MPS entriegelt";
                item.SubItems.Add(FindePraefix(min, "A").ToString());
                item.SubItems.Add(FindePraefix(max, "A").ToString());
                item.SubItems.Add(FindePraefix(wert, "A").ToString());
                hold_pruef(item.Text, FindePraefix(wert, "A").ToString());
                if ((wert >= min) && (wert <= max))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }

                steuer_io.set_bitmuster_DI("11110111", "11111111");
                Thread.Sleep(100);
                wert = Convert.ToDouble(steuer_multimeter.get_volt(107, "100mV")) / shuntwert;
                item = new ListViewItem();
                item.Text = "Strommessung, X4 - Druckschalter";
                item.SubItems.Add(FindePraefix(min, "A").ToString());
                item.SubItems.Add(FindePraefix(max, "A").ToString());
                item.SubItems.Add(FindePraefix(wert, "A").ToString());
                hold_pruef(item.Text, FindePraefix(wert, "A").ToString());
                if ((wert >= min) && (wert <= max))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // Runs once all six rows are recorded. The early returns above exit before it.
                steuer_io.reset_Xports_DI();
                return true;
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_DI_3 Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
