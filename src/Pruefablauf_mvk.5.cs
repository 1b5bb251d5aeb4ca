/*
 * Runs test step P2.0.1, which reads the voltage on digital inputs X0 to X7 of the unit under
 * test, once in an Ein-Pegel state and once in an Aus-Pegel state per channel. It first sets up
 * and switches on the power supply, then handles each channel in turn. For each channel it sets a
 * DI bit pattern through steuer_io, selects the channel with cls_mvk.setDI_Versorgung, waits a
 * configured time and reads the multimeter. Each reading becomes a green or red row through
 * einzelpruefung_add and is also passed to hold_pruef. Limits come from toleranzen[22], and
 * modultyp decides which channel groups run. A red row ends the step with false unless
 * Hauptfenster.ignore_error is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Npgsql;

namespace Prüfsystem
{
    partial class Pruefablauf_mvk
    {
        /// <summary>
        /// Returns true when the step passes, when it is skipped, or when failures are tolerated
        /// through Hauptfenster.ignore_error. Returns false at the first red row otherwise, or
        /// after an exception handled by the catch below. The calls are strictly sequential: every
        /// measurement depends on the DI pattern and supply state left by the steps before it.
        /// </summary>
        bool pruefung2_0_1()
        {
            // With Hauptfenster.HFT set, the step does nothing at all: no supply setup, no rows
            // and no hold_pruef calls, yet it counts as passed.
            if (Hauptfenster.HFT)
                return true;

            // Holds the raw multimeter answer as text. Every use below follows a fresh get_volt
            // call.
            string res = "";

            // Current limit and voltage are passed as fixed-format strings and are sent before
            // set_output is called further down.
            steuer_netzteil.set_curr("1.000", "1.000", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);//Anlegen von M_24V

            // Module supply is switched through steuer_io before set_output switches the supply
            // outputs. The four flags of each call are passed as they stand.
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);//Anlegen von 24V Versorgung

            ListViewItem item;
            // Tolerance entry 22 is a semicolon-separated record. Field 0 is not read here. Fields
            // 1 and 2 bound the Master (Ein-Pegel) readings, and fields 3 and 4 bound the Slave
            // (Aus-Pegel) readings. An entry with fewer than five fields throws
            // IndexOutOfRangeException.
            string[] werteP2_0_1 = toleranzen[22].Split(';');

            // double.Parse with NumberStyles.Any uses the current culture, so the record's decimal
            // separator must match it. These parses and the supply calls above run before the try,
            // so their exceptions reach the caller instead of the catch below.
            double sollmin = double.Parse(werteP2_0_1[1], System.Globalization.NumberStyles.Any);
            double sollmax = double.Parse(werteP2_0_1[2], System.Globalization.NumberStyles.Any);
            double sollminslave = double.Parse(werteP2_0_1[3], System.Globalization.NumberStyles.Any);
            double sollmaxslave = double.Parse(werteP2_0_1[4], System.Globalization.NumberStyles.Any);
            try
            {
                // If the module does not answer, a single red row is recorded in place of any
                // measurement.
                if (!check_modul_init())
                {
                    // The failure row keeps the column layout of the measurement rows: name, empty
                    // lower limit, empty upper limit, and "comm failed" in the result column.
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung, Master";
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("comm failed");
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);

                    // With ignore_error set, the step goes on into the measurements even though
                    // the module did not answer.
                    if (!Hauptfenster.ignore_error)
                        return false;
                }
                // The first group, inputs X0 to X3, runs only for modultyp 0, 6, 8, 11, 13 and 16.
                // Each of these types also appears in the second group's list, so they get all
                // eight channels.
                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16)
                {
                    // Only this group clears the DI ports first. A module handled only by the
                    // second group starts from whatever DI state is current.
                    steuer_io.reset_Xports_DI();
                    // The first string serves X0 to X3, with two positions per channel. Its single
                    // 0 moves one place left per measurement: the rightmost position for X0 Ein,
                    // the next for X0 Aus, and so on up to the leftmost for X3 Aus. The second
                    // string stays all ones while this group runs.
                    steuer_io.set_bitmuster_DI("11111110", "11111111");

                    // The argument carries one bit per channel: 1 for X0, 2 for X1, 4 for X2 and 8
                    // for X3, then 16 to 128 for X4 to X7 in the second group. It is called only
                    // before Ein-Pegel readings. The Aus-Pegel reading that follows changes only
                    // the bit pattern.
                    cls_mvk.setDI_Versorgung(1, 0);//Anlegen von Puls-24V

                    // The wait time is looked up by this text, so all Ein-Pegel waits share one
                    // configured value and all Aus-Pegel waits share another.
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)"));

                    // All sixteen readings in this method use this same multimeter call with the
                    // same arguments. The reply comes back as text.
                    res = steuer_multimeter.get_volt(108, "30V");

                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X0 Aktiv (Ein-Pegel), Master ";
                    // Row columns are name, lower limit, upper limit and measured value, each
                    // formatted through FindePraefix with unit V.
                    item.SubItems.Add(FindePraefix(sollmin, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmax, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    // hold_pruef receives the reading before the verdict is decided, so it is
                    // called for passing and failing readings alike.
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollmin && Convert.ToDouble(res) <= sollmax)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        // On a red row without ignore_error the method returns at once. The final
                        // reset_Xports_DI is then not reached, so the failing pattern stays
                        // applied.
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // Aus-Pegel check for X0. The 0 moves to the next position without a new
                    // setDI_Versorgung call, and the reading is compared against the Slave limits
                    // from fields 3 and 4.
                    steuer_io.set_bitmuster_DI("11111101", "11111111");
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X0 Passiv (Aus-Pegel), Slave";
                    item.SubItems.Add(FindePraefix(sollminslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmaxslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollminslave && Convert.ToDouble(res) <= sollmaxslave)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // X1 repeats the X0 sequence with the 0 two places further left and channel
                    // bit 2. X2 and X3 below follow the same shift.
                    steuer_io.set_bitmuster_DI("11111011", "11111111");
                    cls_mvk.setDI_Versorgung(2, 0);//Anlegen von Puls-24V

                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X1 Aktiv (Ein-Pegel), Master";
                    item.SubItems.Add(FindePraefix(sollmin, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmax, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollmin && Convert.ToDouble(res) <= sollmax)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    steuer_io.set_bitmuster_DI("11110111", "11111111");
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X1 Passiv (Aus-Pegel), Slave";
                    item.SubItems.Add(FindePraefix(sollminslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmaxslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollminslave && Convert.ToDouble(res) <= sollmaxslave)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // X2 Ein-Pegel: the fifth position from the right, with channel bit 4.
                    steuer_io.set_bitmuster_DI("11101111", "11111111");
                    cls_mvk.setDI_Versorgung(4, 0);//Anlegen von Puls-24V

                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X2 Aktiv (Ein-Pegel), Master";
                    item.SubItems.Add(FindePraefix(sollmin, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmax, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollmin && Convert.ToDouble(res) <= sollmax)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    steuer_io.set_bitmuster_DI("11011111", "11111111");
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X2 Passiv (Aus-Pegel), Slave";
                    item.SubItems.Add(FindePraefix(sollminslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmaxslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollminslave && Convert.ToDouble(res) <= sollmaxslave)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // X3 Ein-Pegel: the seventh position, with channel bit 8. The next Aus-Pegel
                    // pattern puts the 0 at the leftmost place of the first string.
                    steuer_io.set_bitmuster_DI("10111111", "11111111");
                    cls_mvk.setDI_Versorgung(8, 0);//Anlegen von Puls-24V

                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X3 Aktiv (Ein-Pegel), Master ";
                    item.SubItems.Add(FindePraefix(sollmin, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmax, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollmin && Convert.ToDouble(res) <= sollmax)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    steuer_io.set_bitmuster_DI("01111111", "11111111");
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X3 Passiv (Aus-Pegel), Slave";
                    item.SubItems.Add(FindePraefix(sollminslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmaxslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollminslave && Convert.ToDouble(res) <= sollmaxslave)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }
                }
                // The second group, inputs X4 to X7, runs for thirteen types: 0, 1, 2, 5, 6, 7, 8,
                // 10, 11, 12, 13, 15 and 16. A modultyp in neither list measures nothing and goes
                // straight to the final reset and true.
                if (modultyp == 0 || modultyp == 1 || modultyp == 2 || modultyp == 5 || modultyp == 6 || modultyp == 7 || modultyp == 8 || modultyp == 10 || modultyp == 11 || modultyp == 12 || modultyp == 13 || modultyp == 15 || modultyp == 16)
                {
                    // Here the first string is held at all ones while the 0 walks through the
                    // second string, from X4 Ein at the rightmost position to X7 Aus at the
                    // leftmost.
                    steuer_io.set_bitmuster_DI("11111111", "11111110");

                    // Channel bit 16 selects X4. X5 to X7 below use 32, 64 and 128.
                    cls_mvk.setDI_Versorgung(16, 0);//Anlegen von Puls-24V

                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)"));

                    res = steuer_multimeter.get_volt(108, "30V");

                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X4 Aktiv (Ein-Pegel), Master ";
                    item.SubItems.Add(FindePraefix(sollmin, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmax, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollmin && Convert.ToDouble(res) <= sollmax)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // Aus-Pegel reading for X4, checked against the Slave limits just as in the
                    // first group.
                    steuer_io.set_bitmuster_DI("11111111", "11111101");
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X4 Passiv (Aus-Pegel), Slave";
                    item.SubItems.Add(FindePraefix(sollminslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmaxslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollminslave && Convert.ToDouble(res) <= sollmaxslave)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // X5 starts with the 0 at the third position of the second string and channel
                    // bit 32.
                    steuer_io.set_bitmuster_DI("11111111", "11111011");
                    cls_mvk.setDI_Versorgung(32, 0);//Anlegen von Puls-24V

                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X5 Aktiv (Ein-Pegel), Master";
                    item.SubItems.Add(FindePraefix(sollmin, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmax, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollmin && Convert.ToDouble(res) <= sollmax)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    steuer_io.set_bitmuster_DI("11111111", "11110111");
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X5 Passiv (Aus-Pegel), Slave";
                    item.SubItems.Add(FindePraefix(sollminslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmaxslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollminslave && Convert.ToDouble(res) <= sollmaxslave)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // X6 uses the fifth position and channel bit 64.
                    steuer_io.set_bitmuster_DI("11111111", "11101111");
                    cls_mvk.setDI_Versorgung(64, 0);//Anlegen von Puls-24V

                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X6 Aktiv (Ein-Pegel), Master";
                    item.SubItems.Add(FindePraefix(sollmin, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmax, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollmin && Convert.ToDouble(res) <= sollmax)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    steuer_io.set_bitmuster_DI("11111111", "11011111");
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X6 Passiv (Aus-Pegel), Slave";
                    item.SubItems.Add(FindePraefix(sollminslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmaxslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollminslave && Convert.ToDouble(res) <= sollmaxslave)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // X7 uses the seventh position and channel bit 128.
                    steuer_io.set_bitmuster_DI("11111111", "10111111");
                    cls_mvk.setDI_Versorgung(128, 0);//Anlegen von Puls-24V

                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X7 Aktiv (Ein-Pegel), Master";
                    item.SubItems.Add(FindePraefix(sollmin, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmax, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollmin && Convert.ToDouble(res) <= sollmax)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // Last measurement of the step: X7 Aus-Pegel, with the 0 at the leftmost
                    // position of the second string.
                    steuer_io.set_bitmuster_DI("11111111", "01111111");
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)"));
                    res = steuer_multimeter.get_volt(108, "30V");
                    item = new ListViewItem();
                    item.Text = "P2.0.1 - Spannungsmessung DI-Versorgung X7 Passiv (Aus-Pegel), Slave";
                    item.SubItems.Add(FindePraefix(sollminslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(sollmaxslave, "V").ToString());
                    item.SubItems.Add(FindePraefix(Convert.ToDouble(res), "V").ToString());
                    hold_pruef(item.Text, FindePraefix(Convert.ToDouble(res), "V").ToString());
                    if (Convert.ToDouble(res) >= sollminslave && Convert.ToDouble(res) <= sollmaxslave)
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }
                }
                // Reached after all selected channels pass, after tolerated failures, or when no
                // group applies. It clears the DI ports before reporting success.
                steuer_io.reset_Xports_DI();
                return true;
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                // Any error in the step, such as a reading that is not a number, resets the test
                // sequence, shows the message and reports failure.
                pruefung_reset();
                // The message box blocks until the operator acknowledges it, so the false result
                // reaches the caller only after it is closed.
                MessageBox.Show("Fehler in Funktion: preufung2_0_1 Meldung: \n" + ex.Message, "Interner Fehler", MessageBoxButtons.OK,
                                                                              MessageBoxIcon.Error);
                // The exception filter lets ThreadAbortException pass without a reset or message,
                // so an aborted run is not shown as an internal error. Every other exception ends
                // here with false.
                return false;
            }
        }
    }
}
