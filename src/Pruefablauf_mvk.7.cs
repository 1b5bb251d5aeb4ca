/*
 * Runs digital-input checks on the module under test for each supported `modultyp`. Each check
 * follows the same order: configure `steuer_netzteil` and `steuer_io`, confirm the module answers
 * via `check_modul_init`, set the DI supply masks with `cls_mvk.setDI_Versorgung`, drive input
 * patterns, wait, read runtime data back, and compare it as 16-character bit strings against
 * per-type expected patterns. Every result becomes a `ListViewItem` coloured YellowGreen or Red
 * and passed to `einzelpruefung_add`. `Hauptfenster.HFT` skips most checks, and
 * `Hauptfenster.ignore_error` decides whether a failure returns false or lets the sequence
 * continue. Exceptions inside each `try` call `pruefung_reset`, show a message box and return
 * false.
 */
using MySql.Data.MySqlClient;
using Npgsql;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Prüfsystem.Global;
using static Prüfsystem.Global.mjs_debugging;

namespace Prüfsystem
{
    internal partial class Pruefablauf_mvk
    {
        /// <summary>
        /// Switches off one DI supply bit at a time through the second `setDI_Versorgung` mask and
        /// reads runtime value 22 after each step. The eight readbacks are then turned into an
        /// "Xn=1/0" string that must match the pass string for the module type. With `HFT` set it
        /// reports success without touching hardware.
        /// </summary>
        private Boolean pruefung2_0_4()
        {
            if (Hauptfenster.HFT == true) return true;
            try
            {
                // Sets both supply channels to the same current and voltage, powers the module,
                // and clears every fixture DI port so only the supply switching below affects the
                // readback.
                steuer_netzteil.set_curr("1.000", "1.000");
                steuer_netzteil.set_volt("24.000", "24.000");
                steuer_io.set_modul_versorgung(true, false, true, false);
                steuer_netzteil.set_output(true, true, false);
                steuer_io.reset_Xports_DI();

                ListViewItem item;
                // Defaults of (false, "") stay in place for any step the module type does not run.
                // In the evaluation below, an unmeasured "" matches no pattern and therefore
                // yields "=0".
                Tuple <Boolean, String> daten_X0 = new Tuple<Boolean, string>(false, "");
                Tuple<Boolean, String> daten_X1 = new Tuple<Boolean, string>(false, "");
                Tuple<Boolean, String> daten_X2 = new Tuple<Boolean, string>(false, "");
                Tuple<Boolean, String> daten_X3 = new Tuple<Boolean, string>(false, "");
                Tuple<Boolean, String> daten_X4 = new Tuple<Boolean, string>(false, "");
                Tuple<Boolean, String> daten_X5 = new Tuple<Boolean, string>(false, "");
                Tuple<Boolean, String> daten_X6 = new Tuple<Boolean, string>(false, "");
                Tuple<Boolean, String> daten_X7 = new Tuple<Boolean, string>(false, "");

                if(check_modul_init() != true)
                {
                    item = new ListViewItem();
                    item.Text = "P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave";
                    item.SubItems.Add("");  //PAR
                    item.SubItems.Add("");  //Soll
                    item.SubItems.Add("comm failed");
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);

                    if (Hauptfenster.ignore_error != true) return false;
                }


                // These six types run all four low-mask steps (0x01..0x08) and, because they are
                // also listed in the next group, all four high-mask steps as well, giving eight
                // readings.
                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16) //Eingangstyp 4: 8xDI 24V Versorgung nicht abschaltbar
                {
                    cls_mvk.setDI_Versorgung(0b00000000, 0b00000001);      //DI_ON_CMD = 0, DIN_POWER_OFF = 0x01
                    // The wait time is looked up by test name, so every step uses the same delay
                    // before `Hole_laufzeit_daten` reads runtime value 22.
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave"));
                    daten_X0 = Hole_laufzeit_daten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave", 22);
                    // `Item1` false means the read failed. The check aborts unless errors are
                    // ignored; with `ignore_error` set it keeps going and the tuple's string is
                    // evaluated as is.
                    if (daten_X0.Item1 != true && Hauptfenster.ignore_error != true) return false; ;

                    cls_mvk.setDI_Versorgung(0b00000000, 0b00000010);      //DI_ON_CMD = 0, DIN_POWER_OFF = 0x02
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave"));
                    daten_X1 = Hole_laufzeit_daten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave", 22);
                    if (daten_X1.Item1 != true && Hauptfenster.ignore_error != true) return false; ;

                    cls_mvk.setDI_Versorgung(0b00000000, 0b00000100);      //DI_ON_CMD = 0, DIN_POWER_OFF = 0x04
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave"));
                    daten_X2 = Hole_laufzeit_daten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave", 22);
                    if (daten_X2.Item1 != true && Hauptfenster.ignore_error != true) return false; ;

                    cls_mvk.setDI_Versorgung(0b00000000, 0b00001000);      //DI_ON_CMD = 0, DIN_POWER_OFF = 0x08
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave"));
                    daten_X3 = Hole_laufzeit_daten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave", 22);
                    if (daten_X3.Item1 != true && Hauptfenster.ignore_error != true) return false; ;
                }

                // Covers mask bits 0x10..0x80. Type 2 is measured here but appears in none of the
                // evaluation branches below.
                if (modultyp == 0 || modultyp == 1 || modultyp == 2 || modultyp == 5 || modultyp == 6 || modultyp == 7 || modultyp == 8 ||
                    modultyp == 10 || modultyp == 11 || modultyp == 12 || modultyp == 13 || modultyp == 15 || modultyp == 16)   //Eingangstyp 3: 4xDI 24V Versorgung abschaltbar und 4xDI 24V
                {
                    cls_mvk.setDI_Versorgung(0b00000000, 0b00010000);      //DI_ON_CMD = 0, DIN_POWER_OFF = 0x10
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave"));
                    daten_X4 = Hole_laufzeit_daten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave", 22);
                    if (daten_X4.Item1 != true && Hauptfenster.ignore_error != true) return false; ;

                    cls_mvk.setDI_Versorgung(0b00000000, 0b00100000);      //DI_ON_CMD = 0, DIN_POWER_OFF = 0x20
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave"));
                    daten_X5 = Hole_laufzeit_daten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave", 22);
                    if (daten_X5.Item1 != true && Hauptfenster.ignore_error != true) return false; ;

                    cls_mvk.setDI_Versorgung(0b00000000, 0b01000000);      //DI_ON_CMD = 0, DIN_POWER_OFF = 0x40
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave"));
                    daten_X6 = Hole_laufzeit_daten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave", 22);
                    if (daten_X6.Item1 != true && Hauptfenster.ignore_error != true) return false; ;

                    cls_mvk.setDI_Versorgung(0b00000000, 0b10000000);      //DI_ON_CMD = 0, DIN_POWER_OFF = 0x80
                    Thread.Sleep(get_wait_laufzeitdaten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave"));
                    daten_X7 = Hole_laufzeit_daten("P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave", 22);
                    if (daten_X7.Item1 != true && Hauptfenster.ignore_error != true) return false; ;
                }

                // The three evaluation branches have disjoint type lists, so at most one of them
                // appends to this string and each starts from empty.
                string result_string = "";
                if (modultyp == 1 || modultyp == 7 || modultyp == 12) //Eingangstyp 4: 8xDI 24V Versorgung nicht abschaltbar
                {
                    // Types 1, 7 and 12 accept the readback either with or without bits 4-7 also
                    // set. For example, at step X4 both "0000000011110001" and "0000000000000001"
                    // give "X4=1".
                    if (daten_X4.Item2 == "0000000011110001" || daten_X4.Item2 == "0000000000000001") result_string += "X4=1 ";
                    else result_string += "X4=0 ";

                    if (daten_X5.Item2 == "0000000011110010" || daten_X5.Item2 == "0000000000000010") result_string += "X5=1 ";
                    else result_string += "X5=0 ";

                    if (daten_X6.Item2 == "0000000011110100" || daten_X6.Item2 == "0000000000000100") result_string += "X6=1 ";
                    else result_string += "X6=0 ";

                    if (daten_X7.Item2 == "0000000011111000" || daten_X7.Item2 == "0000000000001000") result_string += "X7=1";
                    else result_string += "X7=0";

                    item = new ListViewItem();
                    item.Text = "P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave";
                    item.SubItems.Add("");  //PAR
                    item.SubItems.Add("");  //Soll
                    item.SubItems.Add(result_string);
                    hold_pruef(item.Text, result_string);

                    // Only the four high steps are judged for these types, so the pass string has
                    // no X0-X3 part.
                    if (result_string == "X4=1 X5=1 X6=1 X7=1") //alter PAR "X0=0 X1=0 X2=0 X3=0 X4=1 X5=1 X6=1 X7=1"
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (Hauptfenster.ignore_error != true) return false;
                    }
                }
                // Readback bits are the mask bits with the two nibbles swapped. Mask 0x01 (X0)
                // must read back only bit 4 ("0000000000010000"), and mask 0x10 (X4) only bit 0
                // ("0000000000000001").
                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16) //Eingangstyp 4: 8xDI 24V Versorgung nicht abschaltbar
                {
                    if (daten_X0.Item2 == "0000000000010000") result_string += "X0=1 ";
                    else result_string += "X0=0 ";

                    if (daten_X1.Item2 == "0000000000100000") result_string += "X1=1 ";
                    else result_string += "X1=0 ";

                    if (daten_X2.Item2 == "0000000001000000") result_string += "X2=1 ";
                    else result_string += "X2=0 ";

                    if (daten_X3.Item2 == "0000000010000000") result_string += "X3=1 ";
                    else result_string += "X3=0 ";

                    if (daten_X4.Item2 == "0000000000000001") result_string += "X4=1 ";
                    else result_string += "X4=0 ";

                    if (daten_X5.Item2 == "0000000000000010") result_string += "X5=1 ";
                    else result_string += "X5=0 ";

                    if (daten_X6.Item2 == "0000000000000100") result_string += "X6=1 ";
                    else result_string += "X6=0 ";

                    if (daten_X7.Item2 == "0000000000001000") result_string += "X7=1";
                    else result_string += "X7=0";

                    item = new ListViewItem();
                    item.Text = "P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave";
                    item.SubItems.Add("");  //PAR
                    item.SubItems.Add("");  //Soll
                    item.SubItems.Add(result_string);
                    hold_pruef(item.Text, result_string);

                    // All eight entries must read 1. A single wrong readback, such as X2 showing
                    // "0000000000000000", produces "X2=0" and a red row.
                    if (result_string == "X0=1 X1=1 X2=1 X3=1 X4=1 X5=1 X6=1 X7=1") //alter PAR "X0=0 X1=0 X2=0 X3=0 X4=1 X5=1 X6=1 X7=1"
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (Hauptfenster.ignore_error != true) return false;
                    }
                }
                // Same nibble mapping as above, but only the X4-X7 readings exist for these types,
                // with no second accepted pattern.
                if (modultyp == 5 || modultyp == 10 || modultyp == 15) //Eingangstyp 1 und 2: 8xDI 24V Versorgung nicht abschaltbar
                {
                    if (daten_X4.Item2 == "0000000000000001") result_string += "X4=1 ";
                    else result_string += "X4=0 ";

                    if (daten_X5.Item2 == "0000000000000010") result_string += "X5=1 ";
                    else result_string += "X5=0 ";

                    if (daten_X6.Item2 == "0000000000000100") result_string += "X6=1 ";
                    else result_string += "X6=0 ";

                    if (daten_X7.Item2 == "0000000000001000") result_string += "X7=1";
                    else result_string += "X7=0";

                    item = new ListViewItem();
                    item.Text = "P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave";
                    item.SubItems.Add("");  //PAR
                    item.SubItems.Add("");  //Soll
                    item.SubItems.Add(result_string);
                    hold_pruef(item.Text, result_string);

                    if (result_string == "X4=1 X5=1 X6=1 X7=1") //alter PAR "X0=0 X1=0 X2=0 X3=0 X4=1 X5=1 X6=1 X7=1"
                    {
                        item.BackColor = Color.YellowGreen;
                        einzelpruefung_add(item);
                    }
                    else
                    {
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (Hauptfenster.ignore_error != true) return false;
                    }
                }
                // Types that none of the evaluation branches match (including type 2 and any type
                // measured by neither group) reach this point without adding a row.
                return true;
            }
            catch (Exception err) when (!(err is ThreadAbortException))
            {
                // The exception filter lets `ThreadAbortException` pass through unhandled. Any
                // other exception calls `pruefung_reset` before the message box, and the check
                // reports false.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung2_0_4 Meldung: \n" + err.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// With the second supply channel at its low value, drives a fixed pattern on the fixture
        /// DI ports and checks that register 12 reads back the per-type "off" pattern. `HFT` skips
        /// the check and reports success.
        /// </summary>
        private Boolean pruefung2_1_1()
        {
            if (Hauptfenster.HFT == true) return true;
            ListViewItem item = new ListViewItem();
            item.Text = "P2.1.1 - Funktion digitaler Eingänge bei unterer Aus-Schwelle";

            steuer_netzteil.set_curr("0.500", "0.500");
            // The two channels get different voltages. `waitVolt_output` is then called with null
            // for the first argument and "10.500" for the second, before the module is queried.
            steuer_netzteil.set_volt("24.000", "7.500");
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false);
            steuer_netzteil.waitVolt_output(null, "10.500");

            // This check and the supply setup above run before the `try` block, so exceptions
            // thrown here are not handled by this method's catch.
            if (check_modul_init() != true)
            {
                ListViewItem item_err = new ListViewItem();
                item_err.Text = "P2.1.1 - Funktion digitaler Eingänge bei unterer Aus-Schwelle";
                item_err.SubItems.Add("");  //PAR
                item_err.SubItems.Add("");  //Soll
                item_err.SubItems.Add("comm failed");
                item_err.BackColor = Color.Red;
                einzelpruefung_add(item_err);

                if (Hauptfenster.ignore_error != true) return false;
            }


            // Both masks are zero, so no `DIN_POWER_OFF` bit is set while the thresholds are
            // tested.
            cls_mvk.setDI_Versorgung(0x00, 0x00);

            try
            {
                String daten;
                // Each branch drives its fixture pattern and stores the expected string twice, as
                // PAR and Soll columns. Types 5/10/15 drive all ones on the first port yet expect
                // all zeros, whereas types 1/7/12 expect bits 4-7 set.
                if (modultyp == 0) //Eingangstyp 4: 8xDI 24V Versorgungsspannung
                {
                    steuer_io.set_bitmuster_DI("00000000", "00000000");   //an Xport 0-7
                    item.SubItems.Add("0000000000000000");  //PAR
                    item.SubItems.Add("0000000000000000");  //Soll
                }
                else if (modultyp == 1 || modultyp == 7 || modultyp == 12) //Eingangstyp 2: 8xDI DI[3:0] artet 4xDI 24V
                {
                    steuer_io.set_bitmuster_DI("11111111", "00000000");   //an Xport 0-7
                    item.SubItems.Add("0000000011110000");  //PAR
                    item.SubItems.Add("0000000011110000");  //Soll
                }
                else if (modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16) //Eingangstyp 4: 8xDI 24V Versorgung nicht abschaltbar
                {
                    steuer_io.set_bitmuster_DI("00000000", "00000000");   //an Xport 0-7
                    item.SubItems.Add("0000000000000000");  //PAR
                    item.SubItems.Add("0000000000000000");  //Soll
                }
                else if (modultyp == 5 || modultyp == 10 || modultyp == 15) //Eingangstyp 1: 4xDI 24V Versorgung nicht abschaltbar
                {
                    steuer_io.set_bitmuster_DI("11111111", "00000000");   //an Xport 0-7
                    item.SubItems.Add("0000000000000000");  //PAR
                    item.SubItems.Add("0000000000000000");  //Soll
                }
                else
                {
                    // For other types, continuing with `ignore_error` leaves the item without PAR
                    // and Soll subitems, so the reading ends up in the first subitem column.
                    MessageBox.Show("Noch nicht implementiert");
                    if (Hauptfenster.ignore_error != true) return false;
                }

                // A fixed 400 ms delay is added to the configured per-test wait before the runtime
                // data is refreshed.
                Thread.Sleep(400);
                Thread.Sleep(get_wait_laufzeitdaten("P2.1.1 - Funktion digitaler Eingänge bei unterer Aus-Schwelle"));

                // On a failed refresh, the red row is a clone, so the original item keeps only PAR
                // and Soll and can still receive the reading when errors are ignored.
                if (cls_mvk.aktualisiere_laufzeitdaten() != true)
                {
                    ListViewItem item_err = (ListViewItem)item.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = Color.Red;
                    einzelpruefung_add(item_err);
                    if (Hauptfenster.ignore_error != true) return false;
                }

                // Reads register 12 as a 16-character string, most significant bit first, the same
                // form the acceptance table compares against.
                daten = cls_mvk.getLaufzeitWert_string(12, 16);
                item.SubItems.Add(daten);
                hold_pruef(item.Text, daten);

                // The pattern must match the type's own entry. Types not listed here, such as 2,
                // always fall into the red branch.
                if ((modultyp == 0 && daten == "0000000000000000") ||
                    (modultyp == 1 && daten == "0000000011110000") ||
                    (modultyp == 6 && daten == "0000000000000000") ||
                    (modultyp == 5 && daten == "0000000000000000") ||
                    (modultyp == 7 && daten == "0000000011110000") ||
                    (modultyp == 8 && daten == "0000000000000000") ||
                    (modultyp == 11 && daten == "0000000000000000") ||
                    (modultyp == 10 && daten == "0000000000000000") ||
                    (modultyp == 12 && daten == "0000000011110000") ||
                    (modultyp == 13 && daten == "0000000000000000") ||
                    (modultyp == 16 && daten == "0000000000000000") ||
                    (modultyp == 15 && daten == "0000000000000000")) //alter PAR 01000000xxxxxxxx ()
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (Hauptfenster.ignore_error != true) return false;
                }
                // Reached only when a red result was recorded and `ignore_error` is set.
                return true;
            }
            catch (Exception err) when (!(err is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung2_1_1 Meldung: \n" + err.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Same flow as P2.1.1, but with no `HFT` early return, so it also runs in that mode. All
        /// fixture ports are cleared, and the check verifies that register 12 reads the per-type
        /// pattern at the lower on-threshold voltage.
        /// </summary>
        private Boolean pruefung2_2_1()
        {
            ListViewItem item = new ListViewItem();
            item.Text = "P2.2.1 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, nicht gebrückt";

            steuer_netzteil.set_curr("0.500", "0.500");
            // The second channel is set lower than the first. The output is switched on here
            // before the module supply, the reverse of the order used in the other checks.
            steuer_netzteil.set_volt("24.000", "18.000");
            steuer_netzteil.set_output(true, true, false);
            steuer_io.set_modul_versorgung(true, false, true, false);

            if (check_modul_init() != true)
            {
                ListViewItem item_err = new ListViewItem();
                item_err.Text = "P2.2.1 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, nicht gebrückt";
                item_err.SubItems.Add("");  //PAR
                item_err.SubItems.Add("");  //Soll
                item_err.SubItems.Add("comm failed");
                item_err.BackColor = Color.Red;
                einzelpruefung_add(item_err);

                if (Hauptfenster.ignore_error != true) return false;
            }


            cls_mvk.setDI_Versorgung(0x00, 0x00);

            try
            {
                // Clears every fixture DI port, so the expected readback comes only from inputs
                // the module itself reports as set.
                steuer_io.reset_Xports_DI();

                String daten;
                if (modultyp == 0) //Eingangstyp 4: 8xDI 24V Versorgungsspannung
                {
                    item.SubItems.Add("0000000000000000");  //PAR
                    item.SubItems.Add("0000000000000000");  //Soll
                }
                else if (modultyp == 1) //Eingangstyp 2: 8xDI DI[3:0] artet 4xDI 24V
                {
                    item.SubItems.Add("0000000011110000");  //PAR
                    item.SubItems.Add("0000000011110000");  //Soll
                }
                else if (modultyp == 5 || modultyp == 10 || modultyp == 15) //Eingangstyp 1: 4xDI 24V Versorgung nicht abschaltbar
                {
                    item.SubItems.Add("0000000000000000");  //PAR
                    item.SubItems.Add("0000000000000000");  //Soll
                }
                else if (modultyp == 6 || modultyp == 11 || modultyp == 16) //Eingangstyp 4: 8xDI 24V Versorgung nicht abschaltbar
                {
                    item.SubItems.Add("0000000000000000");  //PAR
                    item.SubItems.Add("0000000000000000");  //Soll
                }
                else if (modultyp == 7 || modultyp == 12) //Eingangstyp 2: 8xDI DI[3:0] artet 4xDI 24V
                {
                    item.SubItems.Add("0000000000000000");  //PAR
                    item.SubItems.Add("0000000000000000");  //Soll
                }
                else if (modultyp == 8 || modultyp == 13) //Eingangstyp 4: 8xDI 24V Versorgung nicht abschaltbar
                {
                    item.SubItems.Add("0000000000000000");  //PAR
                    item.SubItems.Add("0000000000000000");  //Soll
                }
                else
                {
                    MessageBox.Show("Noch nicht implementiert");
                    if (Hauptfenster.ignore_error != true) return false;
                }

                // Settles for 500 ms plus the configured wait for this test name before refreshing
                // runtime data.
                Thread.Sleep(500);
                Thread.Sleep(get_wait_laufzeitdaten("P2.2.1 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, nicht gebrückt"));

                if (cls_mvk.aktualisiere_laufzeitdaten() != true)
                {
                    ListViewItem item_err = (ListViewItem)item.Clone();
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = Color.Red;
                    einzelpruefung_add(item_err);
                    if (Hauptfenster.ignore_error != true) return false;
                }

                daten = cls_mvk.getLaufzeitWert_string(12, 16);
                item.SubItems.Add(daten);
                hold_pruef(item.Text, daten);

                // `daten` is already a string, so `ToString()` returns the same text. The
                // comparison is a plain per-type string match.
                if ((modultyp == 0 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 1 && daten.ToString() == "0000000011110000") ||
                    (modultyp == 5 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 6 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 7 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 8 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 10 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 11 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 12 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 13 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 15 && daten.ToString() == "0000000000000000") ||
                    (modultyp == 16 && daten.ToString() == "0000000000000000")) //alter PAR 00010000xxxxxxxx
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (Hauptfenster.ignore_error != true) return false;
                }
                return true;
            }
            catch (Exception err) when (!(err is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung2_2_1 Meldung: \n" + err.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sets both DI supply masks, then lowers one input at a time through the fixture and reads
        /// register 12 after each step. It compares every readback with the single bit expected for
        /// that step and folds the mismatches into one 16-character result string.
        /// </summary>
        private Boolean pruefung2_2_2()
        {
            if (Hauptfenster.HFT == true) return true;
            ListViewItem item = new ListViewItem();
            item.Text = "P2.2.2 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Master";
            String daten = "";

            steuer_netzteil.set_curr("0.500", "0.500");
            // The channel voltages are the reverse of P2.2.1, and a 500 ms pause follows before
            // the module is contacted.
            steuer_netzteil.set_volt("18.000", "24.000");
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false);
            Thread.Sleep(500);

            try
            {
                Tuple<Boolean, String>[] daten_array;
                String[] sollwert;
                String[] restwert;

                if (check_modul_init() != true)
                {
                    ListViewItem item_err = new ListViewItem();
                    item_err.Text = "P2.2.2 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Master";
                    item_err.SubItems.Add("");  //PAR
                    item_err.SubItems.Add("");  //Soll
                    item_err.SubItems.Add("comm failed");
                    item_err.BackColor = Color.Red;
                    einzelpruefung_add(item_err);

                    if (Hauptfenster.ignore_error != true) return false;
                }


                // Both masks get all eight bits set. If the call reports failure with
                // `ignore_error` set, the method returns true and skips the rest of the check.
                if (!cls_mvk.setDI_Versorgung(0xFF, 0xFF))
                {
                    item.SubItems.Add("");  //PAR
                    item.SubItems.Add("");  //Soll
                    item.SubItems.Add("comm failed");
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (Hauptfenster.ignore_error != true)
                        return false;
                    return true;
                }


                daten_array = new Tuple<Boolean, String> [8];
                sollwert = new String[8];
                restwert = new string[8];
                // Each of the eight steps puts a single '0' into one pattern while the other stays
                // all ones. Steps 0-3 move the '0' through the second pattern and steps 4-7
                // through the first, using every second character position.
                sollwert[0] = "11111111"; restwert[0] = "11111110";
                sollwert[1] = "11111111"; restwert[1] = "11111011";
                sollwert[2] = "11111111"; restwert[2] = "11101111";
                sollwert[3] = "11111111"; restwert[3] = "10111111";
                sollwert[4] = "11111110"; restwert[4] = "11111111";
                sollwert[5] = "11111011"; restwert[5] = "11111111";
                sollwert[6] = "11101111"; restwert[6] = "11111111";
                sollwert[7] = "10111111"; restwert[7] = "11111111";

                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16) //Eingangstyp 4: 8xDI 24V Versorgung nicht abschaltbar
                {
                    daten = "11111111";
                    // Each `Item2` must be at least 16 characters long, because indexing at [15 -
                    // i] throws otherwise and the catch block ends the check.
                    for (int i = 0; i < 8; i++)
                    {
                        steuer_io.set_bitmuster_DI(sollwert[i], restwert[i]);
                        Thread.Sleep(500);
                        daten_array[i] = Hole_laufzeit_daten("P2.2.2 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Master", 12);
                        daten += daten_array[i].Item2[15 - i].ToString();
                    }
                    // The pass pattern is the starting point. Each mismatching bit below flips its
                    // character away from that pattern, so any deviation makes the final compare
                    // fail.
                    daten = "1111111100000000";
                    char[] output = daten.ToCharArray();

                    for (int i = 0; i < 8; i++)
                    {
                        // Base-2 conversion throws for non-binary characters, which also ends in
                        // the catch block.
                        int value = Convert.ToInt32(daten_array[i].Item2, 2);
                        // At step i only bit i+8 may be set. For example, at i = 2 the expected
                        // value is 1 << 10, which is 0x0400 or "0000010000000000".
                        if (value != (1 << (i + 8)))
                        {
                            for (int y = 0; y < 16; y++)
                            {
                                // Character index 15 - y holds bit y. Continuing the example, a
                                // reading of 0x0404 differs at y = 2, so output[13] becomes '1'
                                // and the result "1111111100000100" fails.
                                if (((value >> y) & 1) != (((1 << (i + 8)) >> y) & 1))
                                {
                                    if (y < 8)
                                        output[15 - y] = '1';
                                    else
                                        output[15 - y] = '0';
                                }
                            }
                        }
                    }
                    daten = new string(output);
                    item.SubItems.Add("1111111100000000");
                    item.SubItems.Add("1111111100000000");
                }
                else if (modultyp == 1) //Eingangstyp 2: 8xDI DI[3:0] artet 4xDI 24V
                {
                    // Only the four steps that use `restwert[0..3]` run for type 1, with the first
                    // pattern held at all ones.
                    daten = "000011111111";

                    for (int i = 0; i < 4; i++)
                    {
                        steuer_io.set_bitmuster_DI("11111111", restwert[i]);
                        Thread.Sleep(500);
                        daten_array[i] = Hole_laufzeit_daten("P2.2.2 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Master", 12);
                        daten += daten_array[i].Item2[15 - i].ToString();
                    }
                    daten = "0000111111110000";
                    char[] output = daten.ToCharArray();

                    for (int i = 0; i < 4; i++)
                    {
                        int value = Convert.ToInt32(daten_array[i].Item2, 2);
                        // The expected value is the step bit plus bits 4-7. At i = 1 that is
                        // 0x02F0, or "0000001011110000".
                        if (value != ((1 << (i + 8)) | 0xF0))
                        {
                            for (int y = 0; y < 16; y++)
                            {
                                if (((value >> y) & 1) != ((((1 << (i + 8)) | 0xF0) >> y) & 1))
                                {
                                    // The three ranges mirror the pass pattern "0000111111110000":
                                    // bits 0-3 and 12-15 are flagged '1', and bits 4-11 are
                                    // flagged '0', so every mismatch flips a character.
                                    if (y < 4)
                                        output[15 - y] = '1';
                                    else if (y < 12)
                                        output[15 - y] = '0';
                                    else
                                        output[15 - y] = '1';
                                }
                            }
                        }
                    }
                    daten = new string(output);
                    item.SubItems.Add("0000111111110000");
                    item.SubItems.Add("0000111111110000");
                }
                else if (modultyp == 5 || modultyp == 7 || modultyp == 10 || modultyp == 12 || modultyp == 15) //Eingangstyp 1 und 2: 8xDI 24V Versorgung nicht abschaltbar
                {
                    daten = "000011110000";
                    for (int i = 0; i < 4; i++)
                    {
                        steuer_io.set_bitmuster_DI("11111111", restwert[i]);
                        Thread.Sleep(500);
                        daten_array[i] = Hole_laufzeit_daten("P2.2.2 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Master", 12);
                        daten += daten_array[i].Item2[15 - i].ToString();
                    }
                    daten = "0000111100000000";
                    char[] output = daten.ToCharArray();

                    for (int i = 0; i < 4; i++)
                    {
                        int value = Convert.ToInt32(daten_array[i].Item2, 2);
                        // This uses the same expected readback as the Eingangstyp 2 branch, step
                        // bit plus 0xF0. Only the passing pattern differs, so a mismatch in bits
                        // 0-7 marks '1' where that pattern holds '0'.
                        if (value != ((1 << (i + 8)) | 0xF0))
                        {
                            for (int y = 0; y < 16; y++)
                            {
                                if (((value >> y) & 1) != ((((1 << (i + 8)) | 0xF0) >> y) & 1))
                                {
                                    if (y < 8)
                                        output[15 - y] = '1';
                                    else if (y < 12)
                                        output[15 - y] = '0';
                                    else
                                        output[15 - y] = '1';
                                }
                            }
                        }
                    }
                    daten = new string(output);
                    item.SubItems.Add("0000111100000000");
                    item.SubItems.Add("0000111100000000");
                }
                else
                {
                    // Types without a branch get a red "Nicht implementiert" row content. `daten`
                    // is still "" here, so the final comparison fails as well.
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("Nicht implementiert");
                    item.BackColor = Color.Red;
                }
                // The computed result goes after PAR and Soll. Unlike the other checks, this one
                // does not call `hold_pruef`.
                item.SubItems.Add(daten);


                // Types 5, 7, 10, 12 and 15 share one pattern here, while 0, 6, 8, 11, 13 and 16
                // share another. Type 1 alone uses "0000111111110000".
                if ((modultyp == 0 && daten == "1111111100000000") ||
                    (modultyp == 1 && daten == "0000111111110000") ||
                    (modultyp == 5 && daten == "0000111100000000") ||
                    (modultyp == 7 && daten == "0000111100000000") ||
                    (modultyp == 6 && daten == "1111111100000000") ||
                    (modultyp == 8 && daten == "1111111100000000") ||
                    (modultyp == 10 && daten == "0000111100000000") ||
                    (modultyp == 11 && daten == "1111111100000000") ||
                    (modultyp == 12 && daten == "0000111100000000") ||
                    (modultyp == 13 && daten == "1111111100000000") ||
                    (modultyp == 15 && daten == "0000111100000000") ||
                    (modultyp == 16 && daten == "1111111100000000")) //alter PAR 00010000xxxxxxxx
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (Hauptfenster.ignore_error != true) return false;
                }
                return true;
            }
            catch (Exception err) when (!(err is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung2_2_2 Meldung: \n" + err.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
