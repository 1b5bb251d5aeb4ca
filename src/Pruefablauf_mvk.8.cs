/*
 * Runs four steps of the mvk test sequence: a digital-input pattern check with the supply set to
 * 18.000/24.000, input-current measurements for the Master and the Slave DI channels, and a
 * current check of switched outputs. Each step returns true at once when Hauptfenster.HFT is set.
 * Otherwise it configures the supplies through steuer_netzteil and steuer_io, calls
 * check_modul_init, drives patterns, then reads back or measures and compares against fixed
 * strings or toleranzen limits. Results become ListViewItems coloured YellowGreen or Red and go to
 * einzelpruefung_add, with modultyp selecting the channels tested. A failed check returns false
 * unless Hauptfenster.ignore_error is set; unexpected exceptions call pruefung_reset, show a
 * message box and return false.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Prüfsystem.Global;

namespace Prüfsystem
{
    // Prüfablauf des mvk-Testsystem.
    internal partial class Pruefablauf_mvk
    {
        //######################################################################################################################

        // P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave
        bool pruefung2_2_3()
        {
            // Applies up to eight single-input patterns, or four for the four-channel types. After
            // each one it reads the module back and folds every readback into one 16-character
            // string, which must equal a fixed expected string for the step to pass.
            if (Hauptfenster.HFT) return true;

            // Result rows use the column order text, lower limit, upper limit, actual value. This
            // step fills both limit columns with the expected string and the actual column with
            // the computed one.
            ListViewItem einzeln = new ListViewItem();

            einzeln.Text = "P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave";
            string ergebnis = "";

            // Netzteilparameter setzen
            steuer_netzteil.set_curr("0.500", "0.500", false);
            // The first voltage argument is 18.000 here, while the current-measurement steps below
            // pass 24.000 for both.
            steuer_netzteil.set_volt("18.000", "24.000", false);
            // Spannungsversorgung Modul BC und I/O-Module versorgen
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // Waits 500 ms after switching the supply output on, before check_modul_init talks to
            // the module.
            Thread.Sleep(500);

            try
            {
                // A module that does not answer gets its own red "comm failed" row. With
                // ignore_error set the step carries on, so a second row for the same step can
                // follow later.
                if(!check_modul_init())
                {
                    ListViewItem initfehler = new ListViewItem();
                    initfehler.Text = "P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave";
                    // Two empty limit columns and "comm failed" as the actual value, the layout
                    // every communication-failure row in this part uses.
                    initfehler.SubItems.Add("");
                    initfehler.SubItems.Add("");
                    initfehler.SubItems.Add("comm failed");
                    initfehler.BackColor = Color.Red;
                    einzelpruefung_add(initfehler);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // Grundstellung von Versorgung im IO-Modul für die Prüfung
                if (!cls_mvk.setDI_Versorgung(0xFF, 0xFF))
                {
                    // Reached when setting the DI supply to 0xFF/0xFF fails. With ignore_error set
                    // the step returns true here and the whole pattern test is skipped.
                    einzeln.SubItems.Add("");
                    einzeln.SubItems.Add("");
                    einzeln.SubItems.Add("comm failed");
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
                // One readback per applied pattern. Item2 is the module's input state as a binary
                // string, parsed with base 2 further down.
                Tuple<bool,string>[] zw1;

                // Each x/y pair clears exactly one bit. Pairs 0 to 3 keep x all ones and clear bit
                // 1, 3, 5 or 7 (counted from the right) of y; pairs 4 to 7 clear the same bits of
                // x. These odd positions match the Slave channels of pruefung2_3_2, while the
                // Master step uses the even ones.
                string[] x = new string[8];
                string[] y = new string[8];

                x[0] = "11111111";
                y[0] = "11111101";

                x[1] = "11111111";
                y[1] = "11110111";
                
                x[2] = "11111111";
                y[2] = "11011111";

                x[3] = "11111111";
                y[3] = "01111111";

                x[4] = "11111101";
                y[4] = "11111111";

                x[5] = "11110111";
                y[5] = "11111111";

                x[6] = "11011111";
                y[6] = "11111111";

                x[7] = "01111111";
                y[7] = "11111111";

                // Eight-channel module types. Pattern i is expected to make the module report only
                // input bit i, so readback i must equal 1<<i.
                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16)
                {
                    zw1 = new Tuple <bool,string>[8];

                    for (int i = 0; i < 8; i++)
                    {
                        // The third argument true is passed in this step only. The 500 ms wait per
                        // pattern makes this loop take at least four seconds.
                        steuer_io.set_bitmuster_DI(x[i], y[i], true);
                        Thread.Sleep(500);
                        zw1[i] = Hole_laufzeit_daten("P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave", 12);
                        // Indexes the readback from the right end, so the readback must hold at
                        // least eight characters; a shorter string throws
                        // IndexOutOfRangeException, which the catch below handles.
                        ergebnis += zw1[i].Item2[7-i].ToString();
                    }
                    // ergebnis restarts from the expected pattern. From here on a character
                    // changes only where a readback bit differs from its expected value, so the
                    // string stays equal to the expected one exactly when bits 0 to 15 of all
                    // readbacks match.
                    ergebnis = "0000000011111111";
                    char[] ergebnis_array = ergebnis.ToCharArray();
                    for (int i = 0; i < 8; i++)
                    {
                        // Parses the readback as a base-2 number; characters other than 0 and 1
                        // throw into the catch. Example: readback "00000100" for i = 2 gives 4,
                        // which equals 1<<2, so ergebnis is left untouched.
                        int zw2 = Convert.ToInt32(zw1[i].Item2,2);
                        if(zw2 != 1<<i)
                        {
                            // Compares bits 0 to 15 one by one. Example: i = 2 with readback
                            // "00000000" gives zw2 = 0, which differs from the expected value only
                            // in bit 2, so character 13 becomes '0' and ergebnis reads
                            // "0000000011111011".
                            for (int j = 0; j < 16; j++)
                            {
                                if((zw2>>j & 1) != (((1<<i)>>j) & 1))
                                {
                                    // Characters 15 down to 8 mirror bits 0 to 7 and start as '1',
                                    // so a differing low bit clears one. Characters 7 down to 0
                                    // mirror bits 8 to 15 and start as '0', so a differing high
                                    // bit sets one to '1'.
                                    if (j < 8)
                                        ergebnis_array[15-j] = '0';
                                    else
                                        ergebnis_array[15 - j] = '1';
                                }
                            }
                        }
                        
                    }
                    ergebnis = new string(ergebnis_array);
                    // Both limit columns show the expected string because the verdict is an exact
                    // string match, not a range.
                    einzeln.SubItems.Add("0000000011111111");
                    einzeln.SubItems.Add("0000000011111111");
                }

                else if (modultyp == 1)
                {
                    // Type 1 tests four inputs only. It keeps the first pattern byte all ones and
                    // uses y[0] to y[3], which clear bit 1, 3, 5 or 7 of the second byte.
                    zw1 = new Tuple<bool, string>[4];

                    for (int i = 0; i < 4; i++)
                    {
                        steuer_io.set_bitmuster_DI("11111111", y[i], true);
                        Thread.Sleep(500);
                        zw1[i] = Hole_laufzeit_daten("P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave", 12);
                        // Indexes the readback from position 3 leftward, so the readback needs at
                        // least four characters; shorter ones throw into the catch.
                        ergebnis += zw1[i].Item2[3-i].ToString();
                    }
                    // Uses the same expected string as the eight-channel types. Any differing bit
                    // 0 to 7, including the upper nibble that is expected high, clears a character
                    // among positions 8 to 15.
                    ergebnis = "0000000011111111";
                    char[] ergebnis_array = ergebnis.ToCharArray();
                    for (int i = 0; i < 4; i++)
                    {
                        int zw2 = Convert.ToInt32(zw1[i].Item2, 2);
                        // Readback i is expected to show bit i plus the fixed upper nibble 0xF0.
                        // Example: i = 1 expects 0xF2, that is 11110010; a readback of 11110000
                        // differs in bit 1 and clears character 14.
                        if (zw2 != ((1 << i) | 0xF0))
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                if ((zw2 >> j & 1) != ((((1 << i) | 0xF0) >> j) & 1))
                                {
                                    if (j < 8)
                                        ergebnis_array[15 - j] = '0';
                                    else
                                        ergebnis_array[15 - j] = '1';
                                }
                            }
                        }

                    }
                    ergebnis = new string(ergebnis_array);
                    einzeln.SubItems.Add("0000000011111111");
                    einzeln.SubItems.Add("0000000011111111");
                }

                else if (modultyp == 5 || modultyp == 7 || modultyp == 10 || modultyp == 12 || modultyp == 15)
                {
                    // Four-channel types use the same patterns and expected readbacks as type 1
                    // but start from "0000000000001111".
                    zw1 = new Tuple<bool, string>[4];

                    for (int i = 0; i < 4; i++)
                    {
                        steuer_io.set_bitmuster_DI("11111111", y[i], true);
                        Thread.Sleep(500);
                        zw1[i] = Hole_laufzeit_daten("P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave", 12);
                        ergebnis += zw1[i].Item2[3-i].ToString();
                    }
                    // Characters 8 to 11 already hold '0', so a differing bit 4 to 7 writes '0'
                    // over '0' and leaves the string as it is. Only bits 0 to 3 and 8 to 15 can
                    // change it.
                    ergebnis = "0000000000001111";
                    char[] ergebnis_array = ergebnis.ToCharArray();
                    for (int i = 0; i < 4; i++)
                    {
                        int zw2 = (Convert.ToInt32(zw1[i].Item2, 2));
                        if (zw2 != ((1 << i) | 0xF0))
                        {
                            for (int j = 0; j < 16; j++)
                            {
                                if ((zw2 >> j & 1) != ((((1 << i) | 0xF0) >> j) & 1))
                                {
                                    if (j < 8)
                                        ergebnis_array[15 - j] = '0';
                                    else
                                        ergebnis_array[15 - j] = '1';
                                }
                            }
                        }
                           
                    }
                    ergebnis = new string(ergebnis_array);
                    einzeln.SubItems.Add("0000000000001111");
                    einzeln.SubItems.Add("0000000000001111");
                }

                else
                {
                    // Any other modultyp gets a red row marked as not implemented. ergebnis is
                    // still empty at this point and is appended after this as a further sub-item,
                    // and the verdict below then takes the red branch.
                    einzeln.SubItems.Add("");
                    einzeln.SubItems.Add("");
                    einzeln.SubItems.Add("Nicht implementiert");
                    einzeln.BackColor = Color.Red;
                }
                // Appends the computed string as the actual-value column.
                einzeln.SubItems.Add(ergebnis);


                // Switches the DI supply off before the verdict, whatever the result; the return
                // value is not checked.
                cls_mvk.setDI_Versorgung(0x00, 0x00);

                hold_pruef(einzeln.Text, ergebnis);


                // A pass needs the exact expected string of the modultyp group. Any changed
                // character, or a type not listed here, falls through to the red branch.
                if ((modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16) && ergebnis == "0000000011111111")
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                    return true;
                }
                else if (modultyp == 1 && ergebnis == "0000000011111111")
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                    return true;
                }
                else if ((modultyp == 5 || modultyp == 10 || modultyp == 15 || modultyp == 7 || modultyp == 12) && ergebnis == "0000000000001111")
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                    return true;
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    // A failure returns false unless ignore_error is set, in which case the step
                    // reports true despite the red row.
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }

            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                // Parse, index or communication exceptions reset the bench and fail the step.
                pruefung_reset();
                // The filter excludes ThreadAbortException, so aborting the test thread bypasses
                // pruefung_reset and this message box.
                MessageBox.Show("Fehler in Funktion: preufung2_2_3 Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns false even when ignore_error is set.
                return false;
            }
        }
        //######################################################################################################################

        // P2.3.1 - Strommessung DI Eingang Master
        bool pruefung2_3_1()
        {
            // Measures the DI input current of each Master channel one at a time. Each measurement
            // clears one pattern bit, reads get_di_eingang_strom and checks the result against the
            // inclusive range from toleranzen[30]. Eight-channel types measure X0 to X7; every
            // other modultyp measures only X4 to X7.
            if (Hauptfenster.HFT) return true;

            double shunt_pruefung = get_shuntwert(0);
            // Netzteilparameter setzen
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            // Spannungsversorgung Modul BC und I/O-Module versorgen
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // Reused for every channel; each channel gets a fresh ListViewItem, so the step adds
            // one row per measured channel.
            ListViewItem einzeln;
            double strom;


            // With ignore_error set a failed communication check only adds this row, and the
            // measurements still run.
            if (!check_modul_init())
            {
                ListViewItem initfehler = new ListViewItem();
                initfehler.Text = "P2.3.1 - Strommessung DI Eingang Master";
                initfehler.SubItems.Add("");
                initfehler.SubItems.Add("");
                initfehler.SubItems.Add("comm failed");
                initfehler.BackColor = Color.Red;
                einzelpruefung_add(initfehler);
                if (!Hauptfenster.ignore_error) return false;
            }

            // Grundstellung von Versorgung im IO-Modul für die Prüfung
            cls_mvk.setDI_Versorgung(0xFF, 0xFF);

            // The supply setup, check_modul_init and setDI_Versorgung above run outside this try,
            // so exceptions from them are not handled here. The DI supply result is ignored.
            try
            {
                // Toleranzen aus der DB holen
                string[] emu_strom = toleranzen[30].Split(';');
                // Tolerance record 30 is split on ';'. Field 1 is the minimum current and field 2
                // the maximum; field 0 is not read. Parsing uses the current culture with
                // NumberStyles.Any, and a record with fewer than three fields or an unparsable
                // number throws into the catch.
                double emulator_strom_min = double.Parse(emu_strom[1], NumberStyles.Any);
                double emulator_strom_max = double.Parse(emu_strom[2], NumberStyles.Any);

                // X0 to X3 exist only on the eight-channel types. Each clears one even bit of the
                // first pattern byte (bit 0, 2, 4 or 6 from the right) while the second byte stays
                // all ones.
                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16)
                {
                    // DI X0 Master
                    steuer_io.set_bitmuster_DI("11111110", "11111111");
                    // Waits 100 ms after each pattern change before measuring.
                    Thread.Sleep(100);
                    // X0 to X6 pass false as first argument; only the X7 measurement below passes
                    // true.
                    strom = get_di_eingang_strom(false, "0,100");
                    einzeln = new ListViewItem();
                    einzeln.Text = "P2.3.1 - Strommessung DI Eingang, X0 Master";
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                    hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                    // The range is inclusive, so a current equal to either limit passes. On a
                    // failure without ignore_error the method returns at once, skipping the
                    // remaining channels and the final DI supply and port reset.
                    if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                    {
                        einzeln.BackColor = Color.YellowGreen;
                        einzelpruefung_add(einzeln);
                    }
                    else
                    {
                        einzeln.BackColor = Color.Red;
                        einzelpruefung_add(einzeln);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    // DI X1 Master
                    steuer_io.set_bitmuster_DI("11111011", "11111111");
                    Thread.Sleep(100);
                    strom = get_di_eingang_strom(false, "0,100");
                    einzeln = new ListViewItem();
                    einzeln.Text = "P2.3.1 - Strommessung DI Eingang, X1 Master";
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                    hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                    if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                    {
                        einzeln.BackColor = Color.YellowGreen;
                        einzelpruefung_add(einzeln);
                    }
                    else
                    {
                        einzeln.BackColor = Color.Red;
                        einzelpruefung_add(einzeln);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    // DI X2 Master
                    steuer_io.set_bitmuster_DI("11101111", "11111111");
                    Thread.Sleep(100);
                    strom = get_di_eingang_strom(false, "0,100");
                    einzeln = new ListViewItem();
                    einzeln.Text = "P2.3.1 - Strommessung DI Eingang, X2 Master";
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                    hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                    if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                    {
                        einzeln.BackColor = Color.YellowGreen;
                        einzelpruefung_add(einzeln);
                    }
                    else
                    {
                        einzeln.BackColor = Color.Red;
                        einzelpruefung_add(einzeln);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    // DI X3 Master
                    steuer_io.set_bitmuster_DI("10111111", "11111111");
                    Thread.Sleep(100);
                    strom = get_di_eingang_strom(false, "0,100");
                    einzeln = new ListViewItem();
                    einzeln.Text = "P2.3.1 - Strommessung DI Eingang, X3 Master";
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                    hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                    if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                    {
                        einzeln.BackColor = Color.YellowGreen;
                        einzelpruefung_add(einzeln);
                    }
                    else
                    {
                        einzeln.BackColor = Color.Red;
                        einzelpruefung_add(einzeln);
                        if (!Hauptfenster.ignore_error) return false;
                    }
                }

                // DI X4 Master
                steuer_io.set_bitmuster_DI("11111111", "11111110");
                // Runs for every modultyp. X4 to X7 clear even bit 0, 2, 4 or 6 of the second
                // pattern byte while the first byte stays all ones.
                Thread.Sleep(100);
                strom = get_di_eingang_strom(false, "0,100");
                einzeln = new ListViewItem();
                einzeln.Text = "P2.3.1 - Strommessung DI Eingang, X4 Master";
                einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // DI X5 Master
                steuer_io.set_bitmuster_DI("11111111", "11111011");
                Thread.Sleep(100);
                strom = get_di_eingang_strom(false, "0,100");
                einzeln = new ListViewItem();
                einzeln.Text = "P2.3.1 - Strommessung DI Eingang, X5 Master";
                einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());

                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // DI X6 Master
                steuer_io.set_bitmuster_DI("11111111", "11101111");
                Thread.Sleep(100);
                strom = get_di_eingang_strom(false, "0,100");
                einzeln = new ListViewItem();
                einzeln.Text = "P2.3.1 - Strommessung DI Eingang, X6 Master";
                einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // DI X7 Master
                steuer_io.set_bitmuster_DI("11111111", "10111111");
                Thread.Sleep(100);
                // The only Master measurement that passes true to get_di_eingang_strom; the Slave
                // step passes false for X7 as well.
                strom = get_di_eingang_strom(true, "0,100");
                einzeln = new ListViewItem();
                einzeln.Text = "P2.3.1 - Strommessung DI Eingang, X7 Master";
                einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // Reached only when every channel passed or ignore_error is set. It switches the
                // DI supply off and resets the DI ports after the last channel.
                cls_mvk.setDI_Versorgung(0x00, 0x00);
                steuer_io.reset_Xports_DI();

                // Returns true even when rows were red, since a red row only gets this far with
                // ignore_error set.
                return true;
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                // Exceptions from parsing or a measurement reset the bench and return false,
                // regardless of ignore_error.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung2_3_1 Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        //######################################################################################################################

        // P2.3.2 - Strommessung DI Eingang Slave
        bool pruefung2_3_2()
        {
            // Slave counterpart of pruefung2_3_1, using odd pattern bits 1, 3, 5 and 7 and the
            // same toleranzen[30] range. Without Hauptfenster.valdalio_2 the DI supply is switched
            // on once before the measurements. With it, the supply is switched on only around each
            // single measurement and off again right after.
            if (Hauptfenster.HFT) return true;

            double shunt_pruefung = get_shuntwert(0);
            // Netzteilparameter setzen
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            // Spannungsversorgung Modul BC und I/O-Module versorgen
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            ListViewItem einzeln;
            double strom;

            // A failed communication check stops the step only without ignore_error; otherwise the
            // measurements follow.
            if (!check_modul_init())
            {
                ListViewItem initfehler = new ListViewItem();
                initfehler.Text = "P2.3.2 - Strommessung DI Eingang Slave";
                initfehler.SubItems.Add("");
                initfehler.SubItems.Add("");
                initfehler.SubItems.Add("comm failed");
                initfehler.BackColor = Color.Red;
                einzelpruefung_add(initfehler);
                if (!Hauptfenster.ignore_error) return false;
            }

            // Grundstellung von Versorgung im IO-Modul für die Prüfung
            if (!Hauptfenster.valdalio_2)
                cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                

            try
            {
                // Toleranzen aus der DB holen
                string[] emu_strom = toleranzen[30].Split(';');
                // Same tolerance record and parsing as the Master step, so both steps share one
                // current range.
                double emulator_strom_min = double.Parse(emu_strom[1], NumberStyles.Any);
                double emulator_strom_max = double.Parse(emu_strom[2], NumberStyles.Any);

                // X0 to X3 are measured only on eight-channel types. Each clears odd bit 1, 3, 5
                // or 7 of the first pattern byte.
                if (modultyp == 0 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16)
                {
                    // DI X0 Slave
                    steuer_io.set_bitmuster_DI("11111101", "11111111");
                    // With valdalio_2 the supply is switched on after the pattern is set, so the
                    // 100 ms wait covers both changes. It is switched off again before the row is
                    // built, so an early return leaves it off.
                    if (Hauptfenster.valdalio_2)
                        cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                    Thread.Sleep(100);
                    strom = get_di_eingang_strom(false, "0,100");
                    if (Hauptfenster.valdalio_2)
                        cls_mvk.setDI_Versorgung(0x00, 0x00);
                    einzeln = new ListViewItem();
                    einzeln.Text = "P2.3.2 - Strommessung DI Eingang, X0 Slave";
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                    hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                    if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                    {
                        einzeln.BackColor = Color.YellowGreen;
                        einzelpruefung_add(einzeln);
                    }
                    else
                    {
                        einzeln.BackColor = Color.Red;
                        einzelpruefung_add(einzeln);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    // DI X1 Slave
                    steuer_io.set_bitmuster_DI("11110111", "11111111");
                    if (Hauptfenster.valdalio_2)
                        cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                    Thread.Sleep(100);
                    strom = get_di_eingang_strom(false, "0,100");
                    if (Hauptfenster.valdalio_2)
                        cls_mvk.setDI_Versorgung(0x00, 0x00);
                    einzeln = new ListViewItem();
                    einzeln.Text = "P2.3.2 - Strommessung DI Eingang, X1 Slave";
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                    hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                    if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                    {
                        einzeln.BackColor = Color.YellowGreen;
                        einzelpruefung_add(einzeln);
                    }
                    else
                    {
                        einzeln.BackColor = Color.Red;
                        einzelpruefung_add(einzeln);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    // DI X2 Slave
                    steuer_io.set_bitmuster_DI("11011111", "11111111");
                    if (Hauptfenster.valdalio_2)
                        cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                    Thread.Sleep(100);
                    strom = get_di_eingang_strom(false, "0,100");
                    if (Hauptfenster.valdalio_2)
                        cls_mvk.setDI_Versorgung(0x00, 0x00);
                    einzeln = new ListViewItem();
                    einzeln.Text = "P2.3.2 - Strommessung DI Eingang, X2 Slave";
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                    hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                    if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                    {
                        einzeln.BackColor = Color.YellowGreen;
                        einzelpruefung_add(einzeln);
                    }
                    else
                    {
                        einzeln.BackColor = Color.Red;
                        einzelpruefung_add(einzeln);
                        if (!Hauptfenster.ignore_error) return false;
                    }

                    // DI X3 Slave
                    steuer_io.set_bitmuster_DI("01111111", "11111111");
                    if (Hauptfenster.valdalio_2)
                        cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                    Thread.Sleep(100);
                    strom = get_di_eingang_strom(false, "0,100");
                    if (Hauptfenster.valdalio_2)
                        cls_mvk.setDI_Versorgung(0x00, 0x00);
                    einzeln = new ListViewItem();
                    einzeln.Text = "P2.3.2 - Strommessung DI Eingang, X3 Slave";
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                    einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                    hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                    if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                    {
                        einzeln.BackColor = Color.YellowGreen;
                        einzelpruefung_add(einzeln);
                    }
                    else
                    {
                        einzeln.BackColor = Color.Red;
                        einzelpruefung_add(einzeln);
                        if (!Hauptfenster.ignore_error) return false;
                    }
                }

                // DI X4 Slave
                steuer_io.set_bitmuster_DI("11111111", "11111101");
                // Runs for every modultyp. X4 to X7 clear odd bit 1, 3, 5 or 7 of the second
                // pattern byte while the first stays all ones.
                if (Hauptfenster.valdalio_2)
                    cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                Thread.Sleep(100);
                strom = get_di_eingang_strom(false, "0,100");
                if (Hauptfenster.valdalio_2)
                    cls_mvk.setDI_Versorgung(0x00, 0x00);
                einzeln = new ListViewItem();
                einzeln.Text = "P2.3.2 - Strommessung DI Eingang, X4 Slave";
                einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // DI X5 Slave
                steuer_io.set_bitmuster_DI("11111111", "11110111");
                if (Hauptfenster.valdalio_2)
                    cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                Thread.Sleep(100);
                strom = get_di_eingang_strom(false, "0,100");
                if (Hauptfenster.valdalio_2)
                    cls_mvk.setDI_Versorgung(0x00, 0x00);
                einzeln = new ListViewItem();
                einzeln.Text = "P2.3.2 - Strommessung DI Eingang, X5 Slave";
                einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // DI X6 Slave
                steuer_io.set_bitmuster_DI("11111111", "11011111");
                if (Hauptfenster.valdalio_2)
                    cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                Thread.Sleep(100);
                strom = get_di_eingang_strom(false, "0,100");
                if (Hauptfenster.valdalio_2)
                    cls_mvk.setDI_Versorgung(0x00, 0x00);
                einzeln = new ListViewItem();
                einzeln.Text = "P2.3.2 - Strommessung DI Eingang, X6 Slave";
                einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // DI X7 Slave
                steuer_io.set_bitmuster_DI("11111111", "01111111");
                if (Hauptfenster.valdalio_2)
                    cls_mvk.setDI_Versorgung(0xFF, 0xFF);
                Thread.Sleep(100);
                // Unlike the Master step, X7 is measured with false like the other channels.
                strom = get_di_eingang_strom(false, "0,100");
                if (Hauptfenster.valdalio_2)
                    cls_mvk.setDI_Versorgung(0x00, 0x00);
                einzeln = new ListViewItem();
                einzeln.Text = "P2.3.2 - Strommessung DI Eingang, X7 Slave";
                einzeln.SubItems.Add(FindePraefix(emulator_strom_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(emulator_strom_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                if (strom >= emulator_strom_min && strom <= emulator_strom_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }

                // Switches the DI supply off in both modes; with valdalio_2 it is already off
                // after the last measurement. The early returns above skip this and the port
                // reset.
                cls_mvk.setDI_Versorgung(0x00, 0x00);
                steuer_io.reset_Xports_DI();

                return true;
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                // Exceptions reset the bench and return false, whatever ignore_error says.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung2_3_2 Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        //######################################################################################################################
        // P3.0.1 - Ein- bzw. Ausschaltfähigkeit aller P-Ausgänge (Pin4) - Strommessung

        bool pruefung3_0_1()
        {
            // Switches the outputs selected by mask 0x0F in setDO's second byte on together and
            // sets the port load. It measures the output current once through get_DO_strom and
            // checks it against the inclusive range from toleranzen[23].
            if (Hauptfenster.HFT) return true;

            // For modultyp 0, 2, 6, 8, 11, 13 and 16 the step returns false at once: no row is
            // added, the supply is left as it is, and ignore_error has no effect.
            if (modultyp == 0 || modultyp == 2 || modultyp == 6 || modultyp == 8 || modultyp == 11 || modultyp == 13 || modultyp == 16) return false;

            ListViewItem einzeln;
            string ergebnis = "";

            // Netzteilparameter setzen
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            // Here the supply output is switched on before the module supply, and no wait follows
            // before the tolerance parsing and check_modul_init.
            steuer_netzteil.set_output(true, true, false, false);

            // Spannungsversorgung Modul BC und I/O-Module versorgen
            steuer_io.set_modul_versorgung(true, false, true, false);

            try
            {

                // Toleranzen aus der DB holen
                string[] i_n_q4s = toleranzen[23].Split(';');
                // Fields 1 and 2 of tolerance record 23 are the current limits; a short or
                // unparsable record throws into the catch.
                double i_n_q4s_min = double.Parse(i_n_q4s[1], NumberStyles.Any);
                double i_n_q4s_max = double.Parse(i_n_q4s[2], NumberStyles.Any);

                // Runs inside the try and after the limits are parsed, so this comm-failed row
                // shows the limits as plain numbers rather than FindePraefix text. With
                // ignore_error the step continues to the outputs.
                if (!check_modul_init())
                {
                    einzeln = new ListViewItem();
                    einzeln.Text = "P3.0.1 - Ein- bzw. Ausschaltfähigkeit aller P-Ausgänge (Pin4) - Strommessung";
                    einzeln.SubItems.Add(i_n_q4s_min.ToString());
                    einzeln.SubItems.Add(i_n_q4s_max.ToString());
                    einzeln.SubItems.Add("comm failed");
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // DO's auf ON setzen    
                if (!steuer_io.set_bitmuster_DO("0000xxxx", ref ergebnis))
                {
                    // Reached when set_bitmuster_DO returns false. It shows the text it wrote into
                    // ergebnis and returns false without a row, without pruefung_reset and
                    // regardless of ignore_error.
                    MessageBox.Show("Fehler in Funktion: set_bitmuster_DO Meldung: \n" + ergebnis, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Sets the output bits 0x0F in the second byte; the return value is not checked.
                // The setDO(0x00, 0x00) after the measurement switches them off again.
                cls_mvk.setDO(0x00, 0X0F);

                // Port LAST-Wert setzen
                steuer_io.set_portLast(get_lastwert(0), ref ergebnis);
                
                // The ref text from set_portLast goes back into ergebnis and is not inspected. A
                // 100 ms wait separates setting the load from the measurement.
                Thread.Sleep(100);

                // Ströme Messen
                double strom = get_DO_strom(true);

                // DO's aus stellen
                cls_mvk.setDO(0x00, 0x00);

                // The outputs are already off at this point, so they stay off whatever the
                // verdict. The row shows the formatted limits and the measured current.
                einzeln = new ListViewItem();
                einzeln.Text = "P3.0.1 - Ein- bzw. Ausschaltfähigkeit aller P-Ausgänge (Pin4) - Strommessung";
                einzeln.SubItems.Add(FindePraefix(i_n_q4s_min, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(i_n_q4s_max, "A").ToString());
                einzeln.SubItems.Add(FindePraefix(strom, "A").ToString());
                hold_pruef(einzeln.Text, FindePraefix(strom, "A").ToString());
                // Inclusive range: a current equal to either limit passes and returns true.
                if (strom >= i_n_q4s_min && strom <= i_n_q4s_max)
                {
                    einzeln.BackColor = Color.YellowGreen;
                    einzelpruefung_add(einzeln);
                    return true;

                }
                else
                {
                    einzeln.BackColor = Color.Red;
                    einzelpruefung_add(einzeln);
                    // Without ignore_error the failure returns false; with it the step returns
                    // true despite the red row.
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                // Any exception from parsing, output control or the measurement resets the bench
                // and returns false, even with ignore_error set.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung3_0_1 Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
