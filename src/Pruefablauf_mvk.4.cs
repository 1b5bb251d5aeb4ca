/*
 * Runs single checks of a module test, each of which sets up the power supply (steuer_netzteil)
 * and the module supply switching (steuer_io), then reads its min/max limits from fields 1 and 2
 * of a semicolon-separated entry in toleranzen. The measured value comes either from a runtime
 * data index read through cls_mvk after a refresh, or from a sensor or actuator current taken
 * while the supply voltage is stepped up. Each result is recorded as a ListViewItem coloured
 * YellowGreen or Red via einzelpruefung_add, and hold_pruef is given the name and value. A failed
 * check returns false unless Hauptfenster.ignore_error is set. Any exception other than
 * ThreadAbortException calls pruefung_reset, shows a message box and returns false.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Globalization;

namespace Prüfsystem
{
    internal partial class Pruefablauf_mvk
    {
        #region Einzelprüfungen

        /// <summary>
        /// Checks runtime value 20 against toleranzen[18]. It returns true at once for modultyp 2,
        /// 3 or 4, so any other value, such as 0 or 1, runs the check.
        /// </summary>
        private bool pruefung1_10_1()
        {
            // betrifft nur Modul Typ 0 und 1
            if ((modultyp == 2) || (modultyp == 3) || (modultyp == 4)) { return true; }

            //Versorgungsgerät auf 24V stellen
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);

            // Switches the module supply on before the supply outputs, with the same flag pattern
            // as P1.11.1's supply settings and P1.13.x.
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            
            ListViewItem item;

            try
            {
                // Field 0 of the entry is not read here: for "x;1;10", min is 1 and max is 10.
                string[] ltoletanzen = toleranzen[18].Split(';');
                // NumberStyles.Any with no format provider parses with the current culture, so the
                // decimal separator in toleranzen must match it.
                double toleranz_min = double.Parse(ltoletanzen[1], System.Globalization.NumberStyles.Any);
                double toleranz_max = double.Parse(ltoletanzen[2], System.Globalization.NumberStyles.Any);

                // The settle time is looked up by the check's display name, so renaming the text
                // also changes which wait is used.
                Thread.Sleep(get_wait_laufzeitdaten("P1.10.1 - PROFIsafe Adresse"));

                // If the refresh fails, a "comm failed" row is added with the limits but no value.
                if (!cls_mvk.aktualisiere_laufzeitdaten()) // anzeige der Laufzeitdaten, falls Fehler, dann Abbruch --> return false;
                {
                    item = new ListViewItem();
                    item.Text = "P1.10.1 - PROFIsafe Adresse";
                    item.SubItems.Add(toleranz_min.ToString());
                    item.SubItems.Add(toleranz_max.ToString());
                    item.SubItems.Add("comm failed");
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    // With ignore_error set, execution falls through and still reads value 20, so
                    // one run can add both a "comm failed" row and a measured row.
                    if (!Hauptfenster.ignore_error) return false;
                }

                // Laufzeitwert 20 einlesen und prüfen
                double wert = cls_mvk.getLaufzeitWert(20);
                // The limits and value are shown with plain ToString, unlike the current checks,
                // which format through FindePraefix.
                item = new ListViewItem();
                item.Text = "P1.10.1 - PROFIsafe Adresse";
                item.SubItems.Add(toleranz_min.ToString());
                item.SubItems.Add(toleranz_max.ToString());
                item.SubItems.Add(wert.ToString());

                // hold_pruef gets the same value text that is shown in the list, whether or not
                // the check passes.
                hold_pruef(item.Text, wert.ToString());

                // Both limits are inclusive: with min 1 and max 10, a value of 1 or 10 passes and
                // 10.5 fails.
                if ((wert >= toleranz_min) && (wert <= toleranz_max))
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                item.BackColor = Color.Red;
                einzelpruefung_add(item);
                // A red row still returns true when ignore_error is set, so the caller continues
                // as if the check had passed.
                if (!Hauptfenster.ignore_error) return false;
                return true;
            }
            catch (Exception excpt) when (!(excpt is ThreadAbortException))
            {
                // pruefung_reset runs before the message box is shown, and ThreadAbortException is
                // left to propagate so an aborted run is not reported as an internal error.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_10_1 Meldung: \n" + excpt.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        
        /// <summary>
        /// Puts both supply channels at 24 V with a 0.5 A limit and switches the first two outputs
        /// on. It measures nothing, records no row and always returns true.
        /// </summary>
        private bool pruefung1_11_1()
        {
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            return true;
        }

        /// <summary>
        /// Steps the first supply channel from 1 V to 24 V and flags a failure on the first nonzero
        /// sensor current outside toleranzen[19]. The whole check is skipped with true when
        /// Hauptfenster.FT is set.
        /// </summary>
        private bool pruefung1_12_1()
        { if (Hauptfenster.FT) return true; else { 
            //Strombegrenzung=25mA

            steuer_netzteil.set_curr("0.025", "0.500", false);
            // Starts with the first channel at 0 V and limited to 25 mA, so no voltage is applied
            // to the sensor side until the loop raises it.
            steuer_netzteil.set_volt("0.000", "24.000", false);
            steuer_io.set_modul_versorgung(false, false, true, false);
            steuer_netzteil.set_output(false, true, false, false);
            //warten 800ms
            Thread.Sleep(800);

            // The item is created before the try, and its text is only set after the measurement
            // loop.
            ListViewItem item = new ListViewItem();
            try
            {
                string[] ltoletanzen = toleranzen[19].Split(';');
                double toleranz_min = double.Parse(ltoletanzen[1],
                                             System.Globalization.NumberStyles.Any);
                double toleranz_max = double.Parse(ltoletanzen[2],
                                             System.Globalization.NumberStyles.Any);
                // Switches the module supply fully on only now, after the limits parsed without an
                // exception.
                steuer_io.set_modul_versorgung(true, true, true, false);
                steuer_netzteil.set_output(/*in1*/ true, /*in2*/ true, /*out1*/ false, /*out2*/ false);

                double shuntwert = get_shuntwert(1); // Frage den Shunt wert 1 ab

                double strom = 0;
                bool uberpruef = false;

                // Each step waits 100 ms before measuring, so a run with no failure takes at least
                // 2.4 s plus the time of the current readings.
                for (int i = 1; i <= 24; i++)
                {
                    // i + ".000" builds "1.000" through "24.000" for the first channel.
                    steuer_netzteil.set_volt((i + ".000"), "", false);
                    Thread.Sleep(100); //extra warten --> vorher selten Fehler
                    //sensor strom messen;
                    strom = get_sensor_strom(false, "0.001");
                    // A zero reading never counts as a failure. With min 0.001 and max 0.02, a
                    // reading of 0.03 at 5 V stops the loop and is reported, and if no step fails,
                    // the 24 V reading is shown.
                    if (((strom >= toleranz_max) || (strom <= toleranz_min)) && (strom != 0))
                    {
                        uberpruef = true;
                        break;
                    }
                }


                // Outputs, the sensor measurement flag and the module supply are switched off
                // before the result is recorded, so a failing check leaves the supply off too.
                steuer_netzteil.set_output(false, false, false, false);
                steuer_io.strom_messung_sensor = false;
                steuer_io.set_modul_versorgung(false, false, false, false);

                item.Text = "P1.12.1 - Stromaufnahme des Moduls bei Verpolung - Prüfung US=-24V - Strom Sensor";
                item.SubItems.Add(FindePraefix(toleranz_min,"A").ToString());
                item.SubItems.Add(FindePraefix(toleranz_max, "A").ToString());
                item.SubItems.Add(FindePraefix(strom, "A").ToString());

                hold_pruef(item.Text, FindePraefix(strom, "A").ToString());

                // Pass or fail rests only on the loop flag, so the shown strom is either the first
                // reading out of range or the last one taken.
                if (uberpruef == false)
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }
                return true;
            }
            catch (Exception excpt) when (!(excpt is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_12_1 Meldung: \n" + excpt.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        } }

        /// <summary>
        /// Does the same as P1.12.1 for the actuator side: it steps the second channel (UA) from 1
        /// V to 24 V with a 20 mA limit and checks the actuator current against toleranzen[20].
        /// </summary>
        private bool pruefung1_12_2()
        { if (Hauptfenster.FT) return true;
            else { 
            //Strombegrenzung=20mA

            steuer_netzteil.set_curr("0.500", "0.020", false);
            // The second channel starts at 0 V, and relay 1 is switched on first, 800 ms before
            // the measurement begins.
            steuer_netzteil.set_volt("24.000", "0.000", false);

            steuer_io.set_modul_versorgung(true, false, false, false);

            //Relais 1 einschalten
            steuer_netzteil.set_output(true, false, false, false);

            //warten 800ms
            Thread.Sleep(800);

            ListViewItem item = new ListViewItem();
            try
            {
                string[] ltoletanzen = toleranzen[20].Split(';');
                double toleranz_min = double.Parse(ltoletanzen[1],
                                             System.Globalization.NumberStyles.Any);
                double toleranz_max = double.Parse(ltoletanzen[2],
                                             System.Globalization.NumberStyles.Any);
                // Argument names as noted inline: both sensor flags are true here, while P1.12.1
                // sets sensorArt and only Sensor1.
                steuer_io.set_modul_versorgung(/*havOn*/ true, /*sensorArt*/ false, /*Sensor1*/ true, /*Sensor2*/ true);
                steuer_netzteil.set_output(/*in1*/ true, /*in2*/ true, /*out1*/ false, /*out2*/ false);

                double shuntwert = get_shuntwert(1); // Frage den Shunt wert 1 ab

                double strom = 0;
                bool uberpruef = false;

                for (int i = 1; i <= 24; i++)
                {
                    // Only the second channel's voltage is given, as "1.000" to "24.000". The
                    // first argument is an empty string.
                    steuer_netzteil.set_volt("", (i + ".000"), false);
                    Thread.Sleep(100); //extra warten --> vorher selten Fehler
                    //aktor strom messen;
                    strom = get_aktor_strom(false, "0.001");
                    // Same rule as in P1.12.1: a zero reading is ignored, and any other reading at
                    // or beyond a limit ends the loop.
                    if (((strom >= toleranz_max) || (strom <= toleranz_min)) && (strom != 0))
                    {
                        uberpruef = true;
                        break;
                    }
                }
                // The actuator measurement flag is cleared before the outputs are switched off,
                // mirroring the sensor flag in P1.12.1.
                steuer_io.strom_messung_aktor = false;
                steuer_netzteil.set_output(false, false, false, false);
                steuer_io.set_modul_versorgung(false, false, false, false);

                item.Text = "P1.12.2 - Stromaufnahme des Moduls bei Verpolung - Prüfung UA=-24V - Strom Aktor";
                item.SubItems.Add(FindePraefix(toleranz_min, "A").ToString());
                item.SubItems.Add(FindePraefix(toleranz_max, "A").ToString());
                item.SubItems.Add(FindePraefix(strom, "A").ToString());

                hold_pruef(item.Text, FindePraefix(strom, "A").ToString());

                if (uberpruef == false)
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                }
                else
                {
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }
                return true;
            }
            catch (Exception excpt) when (!(excpt is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_12_2 Meldung: \n" + excpt.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        } }

        /// <summary>
        /// Checks runtime value 18 against toleranzen[36] with both channels at 24 V. It is skipped
        /// with true when Hauptfenster.FT is set.
        /// </summary>
        private bool pruefung1_13_1()
        { if (Hauptfenster.FT) return true; else { 
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // Waits for the output to reach 24 V and then another 350 ms, before the separate
            // runtime data delay.
            steuer_netzteil.waitVolt_output("24.000", null);
            Thread.Sleep(350);

            ListViewItem item;

            try
            {
                // The limit indices 36 and 37 used by P1.13.1 and P1.13.2 sit apart from 18–20
                // used by the checks above.
                string[] ltoletanzen = toleranzen[36].Split(';');
                double toleranz_min = double.Parse(ltoletanzen[1],
                                             System.Globalization.NumberStyles.Any);
                double toleranz_max = double.Parse(ltoletanzen[2],
                                             System.Globalization.NumberStyles.Any);


                // Two delays apply here: the fixed 350 ms after the output is stable, and this
                // per-check wait looked up by name.
                Thread.Sleep(get_wait_laufzeitdaten("P1.13.1 - Interne Überwachung von US (24V) - Netx-seitig"));

                if (!cls_mvk.aktualisiere_laufzeitdaten()) // anzeige der Laufzeitdaten, falls Fehler, dann Abbruch --> return false;
                {
                    item = new ListViewItem();
                    item.Text = "P1.13.1 - Interne Überwachung von US (24V) - Netx-seitig";
                    item.SubItems.Add(toleranz_min.ToString());
                    item.SubItems.Add(toleranz_max.ToString());
                    item.SubItems.Add("comm failed");
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // Laufzeitwert 18 einlesen und prüfen
                double wert = cls_mvk.getLaufzeitWert(18);
                // As in P1.10.1, a failed refresh with ignore_error set still reaches this point
                // and adds a second row.
                item = new ListViewItem();
                item.Text = "P1.13.1 - Interne Überwachung von US (24V) - Netx-seitig";
                item.SubItems.Add(toleranz_min.ToString());
                item.SubItems.Add(toleranz_max.ToString());
                item.SubItems.Add(wert.ToString());

                hold_pruef(item.Text, wert.ToString());

                if ((wert >= toleranz_min) && (wert <= toleranz_max))
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                item.BackColor = Color.Red;
                einzelpruefung_add(item);
                if (!Hauptfenster.ignore_error) return false;
                return true;
            }
            catch (Exception excpt) when (!(excpt is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_13_1 Meldung: \n" + excpt.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        } }

        /// <summary>
        /// Checks runtime value 19 against toleranzen[37]. The setup and flow match P1.13.1, with
        /// only the index, limits and text changed.
        /// </summary>
        private bool pruefung1_13_2()
        { if (Hauptfenster.FT) return true;
            else { 
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_netzteil.waitVolt_output("24.000", null);

            Thread.Sleep(350);

            ListViewItem item;

            try
            {
                // Parsing happens inside the try, so a missing field or text that cannot be parsed
                // ends in pruefung_reset and the message box.
                string[] ltoletanzen = toleranzen[37].Split(';');
                double toleranz_min = double.Parse(ltoletanzen[1],
                                             System.Globalization.NumberStyles.Any);
                double toleranz_max = double.Parse(ltoletanzen[2],
                                             System.Globalization.NumberStyles.Any);

                Thread.Sleep(get_wait_laufzeitdaten("P1.13.2 - Interne Überwachung von UA (24V) - Netx-seitig"));
                if (!cls_mvk.aktualisiere_laufzeitdaten()) // anzeige der Laufzeitdaten, falls Fehler, dann Abbruch --> return false;
                {
                    item = new ListViewItem();
                    item.Text = "P1.13.2 - Interne Überwachung von UA (24V) - Netx-seitig";
                    item.SubItems.Add(toleranz_min.ToString());
                    item.SubItems.Add(toleranz_max.ToString());
                    item.SubItems.Add("comm failed");
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // Laufzeitwert 19 einlesen und prüfen
                double wert = cls_mvk.getLaufzeitWert(19);
                // The pass test is the same inclusive min/max comparison as in P1.13.1.
                item = new ListViewItem();
                item.Text = "P1.13.2 - Interne Überwachung von UA (24V) - Netx-seitig";
                item.SubItems.Add(toleranz_min.ToString());
                item.SubItems.Add(toleranz_max.ToString());
                item.SubItems.Add(wert.ToString());

                hold_pruef(item.Text, wert.ToString());

                if ((wert >= toleranz_min) && (wert <= toleranz_max))
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                item.BackColor = Color.Red;
                einzelpruefung_add(item);
                if (!Hauptfenster.ignore_error) return false;
                return true;
            }
            catch (Exception excpt) when (!(excpt is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_13_2 Meldung: \n" + excpt.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            } }

        #endregion
    }
}
