/*
 * Runs two test steps against a module: one measures the DI supply voltage per channel with the
 * multimeter, the other switches each channel's DI supply and checks a 16-character read-back
 * pattern. Both steps set up the power supply and IO control, then check that the module answers
 * through check_modul_init. After that, modultyp decides which of the channels X0 to X7 are
 * driven. Each result becomes a ListViewItem that goes to einzelpruefung_add, and most also go to
 * hold_pruef. A false return stops the run unless Hauptfenster.ignore_error is set. When
 * Hauptfenster.HFT is set, both steps return true without touching any hardware.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Prüfsystem.Global;

namespace Prüfsystem
{
    partial class Pruefablauf_mvk
    {
        /// <summary>
        /// Measures the DI supply voltage once per channel, X0 to X7, and compares each reading
        /// against the bounds from tolerance row 21. X0 to X3 are only measured for some module
        /// types, while X4 to X7 are measured for every type. Returns true when every channel
        /// passes, or when failures are ignored. The catch filter lets ThreadAbortException
        /// propagate and turns every other exception into a failed step.
        /// </summary>
        private bool pruefung2_0_2()
        {
            // With HFT set, the step passes at once: no supply is switched, no tolerance row is
            // read and no row is added.
            if (Hauptfenster.HFT)
            {
                return true;
            }

            string OK = "";

            //Netzteil einstellen und einschalten
            steuer_netzteil.set_curr("1.000", "1.000", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            // The supply output is switched on last, after the current value, the voltage value
            // and the module supply have been written. These four calls sit outside the try, so an
            // exception here is not caught by this method's handler.
            steuer_netzteil.set_output(true, true, false, false);

            // A fresh ListViewItem is built for every row, because each one is handed to
            // einzelpruefung_add and must not be reused.
            ListViewItem pr;

            //Toleranzschlauch einlesen
            string[] split = toleranzen[21].Split(';');
            // The tolerance row is split at ';' and field 0 is skipped. Fields 1 and 2 bound the
            // supply voltage. Fields 3 and 4 are read but not used in this method. A missing field
            // throws IndexOutOfRangeException and bad text throws FormatException. Neither is
            // caught below, because these parses run before the try block.
            double minVersorg = double.Parse(split[1], System.Globalization.NumberStyles.Any);
            double maxVersorg = double.Parse(split[2], System.Globalization.NumberStyles.Any);
            double minSollW = double.Parse(split[3], System.Globalization.NumberStyles.Any);
            double maxSollW = double.Parse(split[4], System.Globalization.NumberStyles.Any);
            //END Toleranzschlauch

            try
            {
                // If the module does not answer, a red row is added with empty limit columns and
                // "comm failed". With ignore_error set, the method goes on and still tries to
                // measure every channel.
                if (!check_modul_init())
                {
                    pr = new ListViewItem();
                    pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung, Slave";
                    pr.SubItems.Add("");
                    pr.SubItems.Add("");
                    pr.SubItems.Add("comm failed");
                    pr.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(pr);
                    if (!Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                }
                // True when modultyp is 0, 6, 8, 11, 13 or 16. Any other type skips X0 to X3 and
                // goes straight to the X4 block below.
                if (!(modultyp != 0 && modultyp != 6 && modultyp != 8 && modultyp != 11 && modultyp != 13) || modultyp == 16)
                {
                    //X0
                    steuer_io.set_bitmuster_DI("11111101","11111111");
                    // The second argument is a one-bit mask of the channel, 1 << n for Xn, so X0
                    // gets 1 and X3 gets 8. The first argument stays 0 for every channel in this
                    // step. The bit pattern on the line above differs from all ones in a single
                    // character of the first string, at index 6 for X0.
                    cls_mvk.setDI_Versorgung(0, 1);
                    // An extra fixed 50 ms is added only before the first channel of each group,
                    // X0 here and X4 below, on top of the configured wait.
                    System.Threading.Thread.Sleep(50);
                    // Every channel looks up its wait time under the same X0 to X7 key, so one
                    // configured value sets the settle time for all eight measurements.
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave"));
                    OK = steuer_multimeter.get_volt(108, "30V");
                    pr = new ListViewItem();
                    pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X0 Aktiv (Ein-Pegel), Slave";
                    // The row's columns are text, lower bound, upper bound and measured value,
                    // each formatted by FindePraefix with the unit "V".
                    pr.SubItems.Add(FindePraefix(minVersorg, "V").ToString());
                    pr.SubItems.Add(FindePraefix(maxVersorg, "V").ToString());
                    pr.SubItems.Add(FindePraefix(Convert.ToDouble(OK), "V").ToString());
                    // The measured value goes to hold_pruef before the pass/fail decision, so it
                    // is recorded both on a pass and on a fail.
                    hold_pruef(pr.Text, FindePraefix(Convert.ToDouble(OK), "V").ToString());
                    // Both bounds are inclusive. With bounds of 23 and 25, a reading of 25.0
                    // passes and one of 25.01 fails.
                    if (Convert.ToDouble(OK) >= minVersorg && Convert.ToDouble(OK) <= maxVersorg)
                    {
                        pr.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(pr);
                    }
                    else
                    {
                        // A failed channel is always added as a red row first. Only after that
                        // does ignore_error decide whether the step stops here or goes on to the
                        // next channel.
                        pr.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(pr);
                        //Ist ein Fehler, aber auch ignorierbar
                        if (!Hauptfenster.ignore_error)
                        {
                            return false;
                        }
                    }
                    //X1
                    steuer_io.set_bitmuster_DI("11110111","11111111");
                    // X1 uses mask 2, and its pattern clears index 4 of the first string. Each
                    // later channel moves the cleared character two places left and doubles the
                    // mask.
                    cls_mvk.setDI_Versorgung(0, 2);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave"));
                    OK = steuer_multimeter.get_volt(108, "30V");
                    pr = new ListViewItem();
                    pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X1 Aktiv (Ein-Pegel), Slave";
                    pr.SubItems.Add(FindePraefix(minVersorg, "V").ToString());
                    pr.SubItems.Add(FindePraefix(maxVersorg, "V").ToString());
                    pr.SubItems.Add(FindePraefix(Convert.ToDouble(OK), "V").ToString());
                    hold_pruef(pr.Text, FindePraefix(Convert.ToDouble(OK), "V").ToString());
                    if (Convert.ToDouble(OK) >= minVersorg && Convert.ToDouble(OK) <= maxVersorg)
                    {
                        pr.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(pr);
                    }
                    else
                    {
                        pr.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(pr);
                        //Ist ein Fehler, aber auch ignorierbar
                        if (!Hauptfenster.ignore_error)
                        {
                            return false;
                        }
                    }
                    //X2
                    steuer_io.set_bitmuster_DI("11011111","11111111");
                    // X2 uses mask 4, and its pattern clears index 2 of the first string.
                    cls_mvk.setDI_Versorgung(0, 4);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave"));
                    OK = steuer_multimeter.get_volt(108, "30V");
                    pr = new ListViewItem();
                    pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X2 Aktiv (Ein-Pegel), Slave";
                    pr.SubItems.Add(FindePraefix(minVersorg, "V").ToString());
                    pr.SubItems.Add(FindePraefix(maxVersorg, "V").ToString());
                    pr.SubItems.Add(FindePraefix(Convert.ToDouble(OK), "V").ToString());
                    hold_pruef(pr.Text, FindePraefix(Convert.ToDouble(OK), "V").ToString());
                    if (Convert.ToDouble(OK) >= minVersorg && Convert.ToDouble(OK) <= maxVersorg)
                    {
                        pr.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(pr);
                    }
                    else
                    {
                        pr.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(pr);
                        //Ist ein Fehler, aber auch ignorierbar
                        if (!Hauptfenster.ignore_error)
                        {
                            return false;
                        }
                    }
                    //X3
                    steuer_io.set_bitmuster_DI("01111111","11111111");
                    // X3 uses mask 8, and its pattern clears index 0 of the first string, which
                    // ends the X0 to X3 group.
                    cls_mvk.setDI_Versorgung(0, 8);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave"));
                    OK = steuer_multimeter.get_volt(108, "30V");
                    pr = new ListViewItem();
                    pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X3 Aktiv (Ein-Pegel), Slave";
                    pr.SubItems.Add(FindePraefix(minVersorg, "V").ToString());
                    pr.SubItems.Add(FindePraefix(maxVersorg, "V").ToString());
                    pr.SubItems.Add(FindePraefix(Convert.ToDouble(OK), "V").ToString());
                    hold_pruef(pr.Text, FindePraefix(Convert.ToDouble(OK), "V").ToString());
                    if (Convert.ToDouble(OK) >= minVersorg && Convert.ToDouble(OK) <= maxVersorg)
                    {
                        pr.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(pr);
                    }
                    else
                    {
                        pr.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(pr);
                        //Ist ein Fehler, aber auch ignorierbar
                        if (!Hauptfenster.ignore_error)
                        {
                            return false;
                        }
                    }
                }
                //X4
                steuer_io.set_bitmuster_DI("11111111","11111101");
                // This block is outside the modultyp check, so X4 to X7 run for every module type.
                // The cleared character now moves through the second pattern string, and the first
                // string stays all ones.
                cls_mvk.setDI_Versorgung(0, 16);
                // The second fixed 50 ms pause, again before the first channel of a group.
                System.Threading.Thread.Sleep(50);
                System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave"));
                OK = steuer_multimeter.get_volt(108, "30V");
                pr = new ListViewItem();
                pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X4 Aktiv (Ein-Pegel), Slave";
                pr.SubItems.Add(FindePraefix(minVersorg, "V").ToString());
                pr.SubItems.Add(FindePraefix(maxVersorg, "V").ToString());
                pr.SubItems.Add(FindePraefix(Convert.ToDouble(OK), "V").ToString());
                hold_pruef(pr.Text, FindePraefix(Convert.ToDouble(OK), "V").ToString());
                if (Convert.ToDouble(OK) >= minVersorg && Convert.ToDouble(OK) <= maxVersorg)
                {
                    pr.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(pr);
                }
                else
                {
                    pr.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(pr);
                    //Ist ein Fehler, aber auch ignorierbar
                    if (!Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                }
                //X5
                steuer_io.set_bitmuster_DI("11111111", "11110111");
                // X5 uses mask 32, and its pattern clears index 4 of the second string.
                cls_mvk.setDI_Versorgung(0, 32);
                System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave"));
                OK = steuer_multimeter.get_volt(108, "30V");
                pr = new ListViewItem();
                pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X5 Aktiv (Ein-Pegel), Slave";
                pr.SubItems.Add(FindePraefix(minVersorg, "V").ToString());
                pr.SubItems.Add(FindePraefix(maxVersorg, "V").ToString());
                pr.SubItems.Add(FindePraefix(Convert.ToDouble(OK), "V").ToString());
                hold_pruef(pr.Text, FindePraefix(Convert.ToDouble(OK), "V").ToString());
                if (Convert.ToDouble(OK) >= minVersorg && Convert.ToDouble(OK) <= maxVersorg)
                {
                    pr.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(pr);
                }
                else
                {
                    pr.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(pr);
                    //Ist ein Fehler, aber auch ignorierbar
                    if (!Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                }
                //X6
                steuer_io.set_bitmuster_DI("11111111","11011111");
                // X6 uses mask 64, and its pattern clears index 2 of the second string.
                cls_mvk.setDI_Versorgung(0, 64);
                System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave"));
                OK = steuer_multimeter.get_volt(108, "30V");
                pr = new ListViewItem();
                pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X6 Aktiv (Ein-Pegel), Slave";
                pr.SubItems.Add(FindePraefix(minVersorg, "V").ToString());
                pr.SubItems.Add(FindePraefix(maxVersorg, "V").ToString());
                pr.SubItems.Add(FindePraefix(Convert.ToDouble(OK), "V").ToString());
                hold_pruef(pr.Text, FindePraefix(Convert.ToDouble(OK), "V").ToString());
                if (Convert.ToDouble(OK) >= minVersorg && Convert.ToDouble(OK) <= maxVersorg)
                {
                    pr.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(pr);
                }
                else
                {
                    pr.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(pr);
                    //Ist ein Fehler, aber auch ignorierbar
                    if (!Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                }
                //X7
                steuer_io.set_bitmuster_DI("11111111","01111111");
                // X7 uses mask 128, and its pattern clears index 0 of the second string.
                cls_mvk.setDI_Versorgung(0, 128);
                System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave"));
                OK = steuer_multimeter.get_volt(108, "30V");
                pr = new ListViewItem();
                pr.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X7 Aktiv (Ein-Pegel), Slave";
                pr.SubItems.Add(FindePraefix(minVersorg, "V").ToString());
                pr.SubItems.Add(FindePraefix(maxVersorg, "V").ToString());
                pr.SubItems.Add(FindePraefix(Convert.ToDouble(OK), "V").ToString());
                hold_pruef(pr.Text, FindePraefix(Convert.ToDouble(OK), "V").ToString());
                if (Convert.ToDouble(OK) >= minVersorg && Convert.ToDouble(OK) <= maxVersorg)
                {
                    pr.BackColor = System.Drawing.Color.YellowGreen;
                    einzelpruefung_add(pr);
                }
                else
                {
                    pr.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(pr);
                    //Ist ein Fehler, aber auch ignorierbar
                    if (!Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                }
                // Reached only when every channel passed or every failure was ignored. The early
                // return false paths leave the last bit pattern in place, and the catch path calls
                // pruefung_reset instead.
                steuer_io.reset_Xports_DI();
                return true;
            }
            catch (Exception ic) when (!(ic is ThreadAbortException))
            {
                // Any error in the step lands here. The fixture is reset, the operator sees a
                // message box, and the step counts as failed.
                pruefung_reset();
                System.Windows.Forms.MessageBox.Show("Fehler in Funktion: preufung2_0_2 Meldung: \n" + ic.Message, "Interner Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Switches the DI supply of each channel in turn and reads a 16-character pattern back
        /// through Hole_laufzeit_daten. The step is then judged by matching each channel's pattern
        /// to a fixed expected string. Which channels are switched, and which expected strings are
        /// used, both depend on modultyp. The result is one summary row rather than one row per
        /// channel.
        /// </summary>
        private bool pruefung2_0_3()
        {
            // With HFT set, the step passes without any hardware access or rows.
            if (Hauptfenster.HFT)
            {
                return true;
            }

            // Unlike the voltage step, the supply setup here is inside the try, so an exception
            // while setting up the supply also ends in the message box and a false return.
            try
            {
                //Netzteil einstellen und einschalten
                steuer_netzteil.set_curr("1.000", "1.000", false);
                steuer_netzteil.set_volt("24.000", "24.000", false);
                steuer_io.set_modul_versorgung(true, false, true, false);
                steuer_netzteil.set_output(true, true, false, false);
                // The DI port pattern is cleared before any channel's supply is switched.
                steuer_io.reset_Xports_DI();

                ListViewItem pr;
                // Every channel starts as (false, ""). A channel that is never measured keeps the
                // empty string, which matches no expected pattern, so it is reported as "=0".
                Tuple<bool, string> X0 = new Tuple<bool, string>(false, "");
                Tuple<bool, string> X1 = new Tuple<bool, string>(false, "");
                Tuple<bool, string> X2 = new Tuple<bool, string>(false, "");
                Tuple<bool, string> X3 = new Tuple<bool, string>(false, "");
                Tuple<bool, string> X4 = new Tuple<bool, string>(false, "");
                Tuple<bool, string> X5 = new Tuple<bool, string>(false, "");
                Tuple<bool, string> X6 = new Tuple<bool, string>(false, "");
                Tuple<bool, string> X7 = new Tuple<bool, string>(false, "");

                // Collects the "Xn=0/1" flags for the summary row. The three evaluation blocks
                // below cover separate sets of modultyp values, so at most one of them appends to
                // this string.
                string rueckgaben = "";
                // Same handling as in the voltage step: a red "comm failed" row is added, and the
                // method stops unless ignore_error is set.
                if (!check_modul_init())
                {
                    pr = new ListViewItem();
                    pr.Text = "P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master";
                    pr.SubItems.Add("");
                    pr.SubItems.Add("");
                    pr.SubItems.Add("comm failed");
                    pr.BackColor = System.Drawing.Color.Red;
                    einzelpruefung_add(pr);
                    if (!Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                }
                //X0-X3
                if (!(modultyp != 0 && modultyp != 6 && modultyp != 8 && modultyp != 11 && modultyp != 13) || modultyp == 16)
                {
                    // In this step the one-bit channel mask is the first argument and the second
                    // is 0, the reverse of the voltage step. X0 gets 1 and X3 gets 8.
                    cls_mvk.setDI_Versorgung((byte)1, (byte)0);
                    // All eight channels share one wait-time key, which is also the step's row
                    // text.
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master"));
                    // The 22 is passed the same way for every channel. Item1 false stops the step
                    // unless ignore_error is set. Item2 is kept for the pattern comparison after
                    // all channels have been switched.
                    X0 = Hole_laufzeit_daten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master", 22);
                    if (!X0.Item1 && !Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                    // The same switch, wait and read sequence for X1 with mask 2. X2 and X3 follow
                    // below with masks 4 and 8.
                    cls_mvk.setDI_Versorgung((byte)2, (byte)0);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master"));
                    X1 = Hole_laufzeit_daten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master", 22);
                    if (!X1.Item1 && !Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                    cls_mvk.setDI_Versorgung((byte)4, (byte)0);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master"));
                    X2 = Hole_laufzeit_daten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master", 22);
                    if (!X2.Item1 && !Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                    cls_mvk.setDI_Versorgung((byte)8, (byte)0);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master"));
                    X3 = Hole_laufzeit_daten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master", 22);
                    if (!X3.Item1 && !Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                }

                //X4-X7    
                if (!(modultyp != 0 && modultyp != 1 && modultyp != 2 && modultyp != 5 && modultyp != 6 && modultyp != 7 && modultyp != 8 && modultyp != 10 && modultyp != 11 && modultyp != 12 && modultyp != 13 && modultyp != 15) || modultyp == 16)
                {
                    // The X4 to X7 block runs when modultyp is 0, 1, 2, 5, 6, 7, 8, 10, 11, 12,
                    // 13, 15 or 16. X4 uses mask 16, and each later channel doubles it, up to 128
                    // for X7.
                    cls_mvk.setDI_Versorgung((byte)16, (byte)0);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master"));
                    X4 = Hole_laufzeit_daten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master", 22);
                    if (!X4.Item1 && !Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                    cls_mvk.setDI_Versorgung((byte)32, (byte)0);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master"));
                    X5 = Hole_laufzeit_daten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master", 22);
                    if (!X5.Item1 && !Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                    cls_mvk.setDI_Versorgung((byte)64, (byte)0);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master"));
                    X6 = Hole_laufzeit_daten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master", 22);
                    if (!X6.Item1 && !Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                    cls_mvk.setDI_Versorgung((byte)128, (byte)0);
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master"));
                    X7 = Hole_laufzeit_daten("P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master", 22);
                    if (!X7.Item1 && !Hauptfenster.ignore_error)
                    {
                        return false;
                    }
                }

                // The first evaluation block covers modultyp 1, 7 and 12. These types only switch
                // X4 to X7, so only those four channels are evaluated.
                if (!(modultyp != 1 && modultyp != 7) || modultyp == 12)
                {
                    // In this block's strings, the channel's own '1' sits at index 7 for X4, index
                    // 6 for X5, index 5 for X6 and index 4 for X7. Each string also has '1' at
                    // indices 8 to 11. For example, X4 must read exactly "0000000111110000".
                    if (X4.Item2 == "0000000111110000")
                        rueckgaben += "X4=1 ";
                    else
                        rueckgaben += "X4=0 ";

                    if (X5.Item2 == "0000001011110000")
                        rueckgaben += "X5=1 ";
                    else
                        rueckgaben += "X5=0 ";

                    if (X6.Item2 == "0000010011110000")
                        rueckgaben += "X6=1 ";
                    else
                        rueckgaben += "X6=0 ";

                    // The last flag has no trailing space, so the built string can match the
                    // expected string exactly.
                    if (X7.Item2 == "0000100011110000")
                        rueckgaben += "X7=1";
                    else
                        rueckgaben += "X7=0";

                    //auswertung
                    pr = new ListViewItem();
                    pr.Text = "P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master";
                    pr.SubItems.Add("");
                    pr.SubItems.Add("");
                    pr.SubItems.Add(rueckgaben);
                    hold_pruef(pr.Text, rueckgaben);
                    // This is an exact string comparison. A single "=0" flag, or any other
                    // difference in the text, turns the row red.
                    if (rueckgaben == "X4=1 X5=1 X6=1 X7=1")
                    {
                        pr.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(pr);
                    }
                    else
                    {
                        pr.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(pr);
                        //Ist ein Fehler, aber auch ignorierbar
                        if (!Hauptfenster.ignore_error)
                        {
                            return false;
                        }
                    }
                }
                // The second evaluation block covers modultyp 0, 6, 8, 11, 13 and 16, the types
                // that switched all eight channels.
                if (!(modultyp != 0 && modultyp != 6 && modultyp != 8 && modultyp != 11 && modultyp != 13) || modultyp == 16)
                {
                    // For X0 to X3, the single '1' sits at index 3 for X0 down to index 0 for X3,
                    // and every other character is '0'.
                    if (X0.Item2 == "0001000000000000")
                        rueckgaben += "X0=1 ";
                    else
                        rueckgaben += "X0=0 ";

                    if (X1.Item2 == "0010000000000000")
                        rueckgaben += "X1=1 ";
                    else
                        rueckgaben += "X1=0 ";

                    if (X2.Item2 == "0100000000000000")
                        rueckgaben += "X2=1 ";
                    else
                        rueckgaben += "X2=0 ";

                    if (X3.Item2 == "1000000000000000")
                        rueckgaben += "X3=1 ";
                    else
                        rueckgaben += "X3=0 ";

                    // Here X4 to X7 expect only their own '1', at indices 7 to 4, with indices 8
                    // to 11 all '0'. This is unlike the strings in the first evaluation block.
                    if (X4.Item2 == "0000000100000000")
                        rueckgaben += "X4=1 ";
                    else
                        rueckgaben += "X4=0 ";

                    if (X5.Item2 == "0000001000000000")
                        rueckgaben += "X5=1 ";
                    else
                        rueckgaben += "X5=0 ";

                    if (X6.Item2 == "0000010000000000")
                        rueckgaben += "X6=1 ";
                    else
                        rueckgaben += "X6=0 ";

                    if (X7.Item2 == "0000100000000000")
                        rueckgaben += "X7=1";
                    else
                        rueckgaben += "X7=0";

                    //auswertung
                    pr = new ListViewItem();
                    pr.Text = "P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master";
                    pr.SubItems.Add("");
                    pr.SubItems.Add("");
                    pr.SubItems.Add(rueckgaben);
                    hold_pruef(pr.Text, rueckgaben);
                    // The step passes only if all eight flags read 1.
                    if (rueckgaben == "X0=1 X1=1 X2=1 X3=1 X4=1 X5=1 X6=1 X7=1")
                    {
                        pr.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(pr);
                    }
                    else
                    {
                        pr.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(pr);
                        //Ist ein Fehler, aber auch ignorierbar
                        if (!Hauptfenster.ignore_error)
                        {
                            return false;
                        }
                    }
                }
                // The third evaluation block covers modultyp 5, 10 and 15. It checks X4 to X7
                // against the same single-bit strings as the second block.
                if (!(modultyp != 5 && modultyp != 10) || modultyp == 15)
                {
                    if (X4.Item2 == "0000000100000000")
                        rueckgaben += "X4=1 ";
                    else
                        rueckgaben += "X4=0 ";

                    if (X5.Item2 == "0000001000000000")
                        rueckgaben += "X5=1 ";
                    else
                        rueckgaben += "X5=0 ";

                    if (X6.Item2 == "0000010000000000")
                        rueckgaben += "X6=1 ";
                    else
                        rueckgaben += "X6=0 ";

                    if (X7.Item2 == "0000100000000000")
                        rueckgaben += "X7=1";
                    else
                        rueckgaben += "X7=0";

                    //auswertung
                    pr = new ListViewItem();
                    pr.Text = "P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master";
                    pr.SubItems.Add("");
                    pr.SubItems.Add("");
                    pr.SubItems.Add(rueckgaben);
                    hold_pruef(pr.Text, rueckgaben);
                    // The expected text is the same as in the first block, but it is reached
                    // through the single-bit patterns.
                    if (rueckgaben == "X4=1 X5=1 X6=1 X7=1")
                    {
                        pr.BackColor = System.Drawing.Color.YellowGreen;
                        einzelpruefung_add(pr);
                    }
                    else
                    {
                        pr.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(pr);
                        //Ist ein Fehler, aber auch ignorierbar
                        if (!Hauptfenster.ignore_error)
                        {
                            return false;
                        }
                    }
                }
                // For a modultyp in none of the three evaluation lists, such as 2, the channels
                // may be switched, but no summary row is added and the step still returns true.
                return true;
            }
            catch (Exception ic) when (!(ic is ThreadAbortException))
            {
                // Any error in the step is handled. The fixture is reset and the step fails
                // after the message box is closed.
                pruefung_reset();
                System.Windows.Forms.MessageBox.Show("Fehler in Funktion: preufung2_0_3 Meldung: \n" + ic.Message, "Interner Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
