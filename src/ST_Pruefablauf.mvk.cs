/*
 * Runs single measurement steps on the module under test and reports each measured one as a
 * colored row. Most steps first configure the two-channel supply through steuer_netzteil and the
 * module feed through steuer_io. They then wait and read one value, either from runtime data
 * refreshed through cls_mvk or ida100 or from a multimeter channel, and compare it against the
 * inclusive bounds in fields 1 and 2 of a semicolon-separated toleranzen entry. Each row holds the
 * lower bound, the upper bound and the reading (or "comm failed"), and goes to einzelpruefung_add;
 * completed readings also go to hold_pruef. Hauptfenster.FT, the valdalio flags and modultyp let
 * some steps return true without measuring.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using Prüfsystem;
using System.Globalization;
using System.Security.Cryptography;
using Prüfsystem.Global;

namespace Prüfsystem
{
    partial class Pruefablauf_mvk
    {
        /// <summary>
        /// Checks the master-side cross voltage monitoring AD value, runtime slot 16, with both
        /// supply channels at 24 V and limits from tolerance entry 6. It returns true on pass and
        /// on the FT skip. On a failed check it returns true only when ignore_error is set. It
        /// returns false when the InvalidCastException handler runs.
        /// </summary>
        private bool pruefung1_3_1()
        {
            // With Hauptfenster.FT set, the step reports success at once: no supply change, no
            // reading and no row in the list.
            if (Hauptfenster.FT) { return true; }
            // The current limit is set on both channels before the voltages, and the outputs are
            // switched on last, so the module only receives power once limit and voltage are
            // already programmed.
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            // Every step in this class that sets up the supply passes these same four flags to
            // set_modul_versorgung.
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);

            try
            {
                ListViewItem item1;
                // The toleranzen entry is split on ';'. Field 0 is not read here, field 1 is the
                // lower limit and field 2 the upper limit. The entry therefore needs at least
                // three fields, or indexing throws before any measurement.
                string[] toleranz_array = toleranzen[6].Split(';');
                // double.Parse with NumberStyles.Any uses the current culture, so the tolerance
                // text must use that culture's decimal separator. Example: under a culture with
                // '.' as decimal point and ',' for grouping, "1,5" parses as 15, not 1.5.
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                // The pause length comes from get_wait_laufzeitdaten for this step's name and runs
                // after the supply change and before the runtime data are fetched, so the module
                // has time to update them.
                Thread.Sleep(get_wait_laufzeitdaten("P1.3.1 - Interne kreuzweise Spannungsüberwachung AD-Wert Master"));
                // If the refresh fails, a red row with "comm failed" in the measured column is
                // added. When ignore_error is set, the method does not return here and still reads
                // slot 16 below, so a second row for the same test follows.
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.3.1 - Interne kreuzweise Spannungsüberwachung AD-Wert Master";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Reads value 16 from the runtime data just refreshed; aktualisiere_laufzeitdaten
                // has to run first, or this returns whatever was fetched last.
                double ad_wert = cls_mvk.getLaufzeitWert(16);
                // A new row is built for the result; the comm-failure row above, if any, has
                // already been handed to einzelpruefung_add.
                item1 = new ListViewItem();
                item1.Text = "P1.3.1 - Interne kreuzweise Spannungsüberwachung AD-Wert Master";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                // hold_pruef receives the raw reading for every completed read, pass or fail,
                // before the verdict is known.
                hold_pruef(item1.Text, ad_wert.ToString());
                // Both bounds are inclusive. Example: with limits 1200 and 1400, a reading of 1400
                // passes and 1400.5 fails.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    // A failed value returns false so the caller can stop. With ignore_error set,
                    // the red row stays in the list but the step still reports true.
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // Only InvalidCastException is caught. pruefung_reset runs before the message box,
                // and the step returns false regardless of ignore_error.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_3_1 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Same procedure as the master check, for the slave-side cross monitoring AD value: both
        /// channels at 24 V, limits from tolerance entry 7, reading from runtime slot 17.
        /// </summary>
        private bool pruefung1_3_2()
        {
            if (Hauptfenster.FT) { return true; }
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);


            try
            {
                ListViewItem item1;
                // Entry 7 holds the slave limits in fields 1 and 2, parsed with the same culture
                // rule as the master step.
                string[] toleranz_array = toleranzen[7].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                Thread.Sleep(get_wait_laufzeitdaten("P1.3.2 - Interne kreuzweise Spannungsüberwachung AD-Wert Slave"));
                // Same comm-failure behavior: with ignore_error set, execution continues to the
                // slot 17 read, and a second row for this test follows.
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.3.2 - Interne kreuzweise Spannungsüberwachung AD-Wert Slave";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Slot 17 carries the slave-side value, while pruefung1_3_1 reads slot 16 for the
                // master side.
                double ad_wert = cls_mvk.getLaufzeitWert(17);
                item1 = new ListViewItem();
                item1.Text = "P1.3.2 - Interne kreuzweise Spannungsüberwachung AD-Wert Slave";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Inclusive on both ends, like every comparison in this class.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // The handler resets the test run and returns false even when ignore_error is set.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_3_2 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// First of three US points on the master side: the first supply channel is set to 17.5 V,
        /// the second to 24 V, and runtime slot 2 is compared against tolerance entry 8.
        /// </summary>
        private bool pruefung1_4_1()
        {
            if (Hauptfenster.FT) { return true; }
            steuer_netzteil.set_curr("0.500", "0.500", false);
            // set_volt takes one value per channel; only the first value changes across
            // pruefung1_4_1 to 1_4_3 (17.5, 24, 30), while the second stays at 24.
            steuer_netzteil.set_volt("17.500", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // Unlike the 24 V cross checks, this step blocks until the first channel's output
            // reports 17.5 V, with null in the second-channel position. It then waits a further
            // 350 ms before the runtime wait.
            steuer_netzteil.waitVolt_output("17.500", null);
            Thread.Sleep(350);
            try
            {
                ListViewItem item1;
                // Tolerance entry 8, fields 1 and 2, bound the slot 2 value at this supply level.
                string[] toleranz_array = toleranzen[8].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                Thread.Sleep(get_wait_laufzeitdaten("P1.4.1 - Interne Überwachung von US (17,5V) - Master-seitig"));
                // On a failed refresh, a red "comm failed" row is added; with ignore_error set,
                // slot 2 is still read afterwards.
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.4.1 - Interne Überwachung von US (17,5V) - Master-seitig";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Slot 2 is read by all three US steps; only the supply voltage on the first
                // channel and the tolerance entry differ between them.
                double ad_wert = cls_mvk.getLaufzeitWert(2);
                item1 = new ListViewItem();
                item1.Text = "P1.4.1 - Interne Überwachung von US (17,5V) - Master-seitig";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Example: if entry 8 held the limits 700 and 760, a reading of 760 passes and 761
                // fails.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    // Failure returns false unless ignore_error is set.
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_4_1 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Second US point: both channels at 24 V, slot 2 compared against tolerance entry 9.
        /// </summary>
        private bool pruefung1_4_2()
        {
            if (Hauptfenster.FT) { return true; }
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // If a previous step left the first channel at another voltage, this wait lets it
            // reach 24 V before the 350 ms pause and the reading.
            steuer_netzteil.waitVolt_output("24.000", null);
            Thread.Sleep(350);
            try
            {
                ListViewItem item1;
                // Entry 9 carries the limits for the 24 V level.
                string[] toleranz_array = toleranzen[9].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                Thread.Sleep(get_wait_laufzeitdaten("P1.4.2 - Interne Überwachung von US (24V) - Master-seitig"));
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.4.2 - Interne Überwachung von US (24V) - Master-seitig";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Same slot 2 as the 17.5 V and 30 V points.
                double ad_wert = cls_mvk.getLaufzeitWert(2);
                item1 = new ListViewItem();
                item1.Text = "P1.4.2 - Interne Überwachung von US (24V) - Master-seitig";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Inclusive range check against the entry 9 limits.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // Reset and abort on an InvalidCastException only.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_4_2 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Third US point: the first channel at 30 V, the second at 24 V, slot 2 compared against
        /// tolerance entry 10.
        /// </summary>
        private bool pruefung1_4_3()
        {
            if (Hauptfenster.FT) { return true; }
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("30.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // Blocks until the first channel reports 30 V, then waits 350 ms more.
            steuer_netzteil.waitVolt_output("30.000", null);
            Thread.Sleep(350);
            try
            {
                ListViewItem item1;
                // Entry 10 carries the limits for the 30 V level.
                string[] toleranz_array = toleranzen[10].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                Thread.Sleep(get_wait_laufzeitdaten("P1.4.3 - Interne Überwachung von US (30V) - Master-seitig"));
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.4.3 - Interne Überwachung von US (30V) - Master-seitig";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Slot 2 again; a changed index here would also have to be changed in
                // pruefung1_4_1 and 1_4_2 to keep the three points on the same value.
                double ad_wert = cls_mvk.getLaufzeitWert(2);
                item1 = new ListViewItem();
                item1.Text = "P1.4.3 - Interne Überwachung von US (30V) - Master-seitig";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Inclusive range check against the entry 10 limits.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // Handler path: reset, message box and false.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_4_3 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// First of three UA points on the slave side: the second supply channel is set to 17.5 V,
        /// the first to 24 V, and runtime slot 3 is compared against tolerance entry 11.
        /// </summary>
        private bool pruefung1_5_1()
        {
            if (Hauptfenster.FT) { return true; }

            // Module types 0, 6, 8, 11, 13 and 16 skip this step and return true with no row and
            // no supply change. The same list appears in pruefung1_5_2 and 1_5_3, so a type added
            // to one list is only skipped consistently if it is added to all three.
            switch (modultyp)
            {
                case 0:
                case 6:
                case 8:
                case 11:
                case 13:
                case 16:
                    return true;
                default:
                    break;
            }

            steuer_netzteil.set_curr("0.500", "0.500", false);
            // Here the second value of set_volt varies across the UA steps (17.5, 24, 30), while
            // the first stays at 24.
            steuer_netzteil.set_volt("24.000", "17.500", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // The wait targets the second channel only, with null in the first-channel position.
            // The following pause is 550 ms, longer than the 350 ms used by the US steps.
            steuer_netzteil.waitVolt_output(null, "17.500");
            Thread.Sleep(550);
            try
            {
                ListViewItem item1;
                // Entry 11 carries the limits for UA at 17.5 V.
                string[] toleranz_array = toleranzen[11].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                Thread.Sleep(get_wait_laufzeitdaten("P1.5.1 - Interne Überwachung von UA (17,5V) - Slave-seitig"));
                // On a failed refresh, a red "comm failed" row is added; with ignore_error set,
                // slot 3 is still read.
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.5.1 - Interne Überwachung von UA (17,5V) - Slave-seitig";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Slot 3 holds the slave-side UA value shared by all three UA steps.
                double ad_wert = cls_mvk.getLaufzeitWert(3);
                item1 = new ListViewItem();
                item1.Text = "P1.5.1 - Interne Überwachung von UA (17,5V) - Slave-seitig";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Inclusive range check against the entry 11 limits.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // Reset and return false on InvalidCastException.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_5_1 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Second UA point: both channels at 24 V, slot 3 compared against tolerance entry 12.
        /// </summary>
        private bool pruefung1_5_2()
        {
            if (Hauptfenster.FT) { return true; }
            // Same skip list as pruefung1_5_1 and pruefung1_5_3.
            switch (modultyp)
            {
                case 0:
                case 6:
                case 8:
                case 11:
                case 13:
                case 16:
                    return true;
                default:
                    break;
            }

            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // Waits for 24 V on the second channel, then 550 ms, as at the 17.5 V point.
            steuer_netzteil.waitVolt_output(null, "24.000");
            Thread.Sleep(550);
            try
            {
                ListViewItem item1;
                // Entry 12 carries the limits for UA at 24 V.
                string[] toleranz_array = toleranzen[12].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                Thread.Sleep(get_wait_laufzeitdaten("P1.5.2 - Interne Überwachung von UA (24V) - Slave-seitig"));
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.5.2 - Interne Überwachung von UA (24V) - Slave-seitig";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Slot 3, as in the other UA steps.
                double ad_wert = cls_mvk.getLaufzeitWert(3);
                item1 = new ListViewItem();
                item1.Text = "P1.5.2 - Interne Überwachung von UA (24V) - Slave-seitig";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Inclusive range check against the entry 12 limits.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_5_2 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Third UA point: the second channel at 30 V, slot 3 compared against tolerance entry 13.
        /// </summary>
        private bool pruefung1_5_3()
        {
            if (Hauptfenster.FT) { return true; }
            // Same skip list as the two lower UA points.
            switch (modultyp)
            {
                case 0:
                case 6:
                case 8:
                case 11:
                case 13:
                case 16:
                    return true;
                default:
                    break;
            }

            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "30.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);
            // After the second channel reaches 30 V, the pause is 350 ms, shorter than the 550 ms
            // of the 17.5 V and 24 V UA points.
            steuer_netzteil.waitVolt_output(null, "30.000");
            Thread.Sleep(350);
            try
            {
                ListViewItem item1;
                // Entry 13 carries the limits for UA at 30 V.
                string[] toleranz_array = toleranzen[13].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                Thread.Sleep(get_wait_laufzeitdaten("P1.5.3 - Interne Überwachung von UA (30V) - Slave-seitig"));
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.5.3 - Interne Überwachung von UA (30V) - Slave-seitig";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Slot 3 again.
                double ad_wert = cls_mvk.getLaufzeitWert(3);
                item1 = new ListViewItem();
                item1.Text = "P1.5.3 - Interne Überwachung von UA (30V) - Slave-seitig";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Inclusive range check against the entry 13 limits.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_5_3 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Master-side temperature value, runtime slot 14, with both channels at 24 V and limits
        /// from tolerance entry 14. Unlike the steps above, there is no Hauptfenster.FT check, so
        /// this step also measures in that mode.
        /// </summary>
        private bool pruefung1_6_1()
        {
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);

            try
            {
                ListViewItem item1;
                // Entry 14 carries the temperature limits in fields 1 and 2.
                string[] toleranz_array = toleranzen[14].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                // There is no waitVolt_output call; only the runtime wait from
                // get_wait_laufzeitdaten separates the supply setup from the refresh.
                Thread.Sleep(get_wait_laufzeitdaten("P1.6.1 - Temperaturüberwachung -  Master-seitig"));
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "P1.6.1 - Temperaturüberwachung -  Master-seitig";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Slot 14 carries the master temperature value.
                double ad_wert = cls_mvk.getLaufzeitWert(14);
                item1 = new ListViewItem();
                item1.Text = "P1.6.1 - Temperaturüberwachung -  Master-seitig";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Inclusive range check, as in the voltage steps.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_6_1 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Temperature check through the ida100 interface, reading value 7 of its runtime data. The
        /// listed module types return true without a row. The step neither checks Hauptfenster.FT
        /// nor waits for get_wait_laufzeitdaten before the refresh.
        /// </summary>
        private bool IDA_100_pruefung_Temp()
        {
            switch (modultyp)
            {
                case 0:
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 10:
                case 11:
                case 12:
                case 13:
                case 15:
                case 16:
                    {
                        return true;
                    }
                default:
                    break;
            }
            // Here the outputs are enabled before set_modul_versorgung, the reverse of the
            // pruefung1_3 to 1_6 steps, and no pause follows before the refresh.
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);

            try
            {
                ListViewItem item1;
                // Limits come from tolerance entry 8, fields 1 and 2.
                string[] toleranz_array = toleranzen[8].Split(';');
                double ad_wert_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double ad_wert_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                // Runtime data come from ida100 rather than cls_mvk. A failed refresh adds the red
                // "comm failed" row and continues only with ignore_error set.
                if (!ida100.aktualisiere_laufzeitdaten())
                {
                    item1 = new ListViewItem();
                    item1.Text = "Temperaturüberwachung";
                    item1.SubItems.Add(ad_wert_lsg.ToString());
                    item1.SubItems.Add(ad_wert_usg.ToString());
                    item1.SubItems.Add("comm failed");
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                }
                // Value 7 of the ida100 runtime data is the one compared.
                double ad_wert = ida100.getLaufzeitWert(7);
                item1 = new ListViewItem();
                item1.Text = "Temperaturüberwachung";
                item1.SubItems.Add(ad_wert_lsg.ToString());
                item1.SubItems.Add(ad_wert_usg.ToString());
                item1.SubItems.Add(ad_wert.ToString());
                hold_pruef(item1.Text, ad_wert.ToString());
                // Inclusive range check.
                if (ad_wert >= ad_wert_lsg && ad_wert <= ad_wert_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // The handler resets the run and reports the failure under this step's name.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: IDA_100_preufung_Temp Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Measures the master 5 V rail on multimeter channel 101 in the "10V" range, with limits
        /// from tolerance entry 15. The supply is configured on every call, followed by a fixed 100
        /// ms settle time.
        /// </summary>
        private bool pruefung1_7_1(bool ist_ablauf)
        {
            // When any valdalio variant is active the 5 V and 3.3 V rail tests are skipped and
            // count as passed.
            if (Hauptfenster.valdalio || Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3) { return true; }

            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_netzteil.set_output(true, true, false, false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            // The 100 ms pause separates switching on from the multimeter reading, so the rails
            // are not sampled while still rising.
            Thread.Sleep(100);
            double volt = Convert.ToDouble(steuer_multimeter.get_volt(101, "10V"));

            try
            {
                string[] toleranz_array = toleranzen[15].Split(';');
                // Despite the names, volt_usg takes field 1, the lower bound, and volt_lsg takes
                // field 2, the upper bound. The row columns and the comparison use them in that
                // order, matching the other steps.
                double volt_usg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double volt_lsg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                ListViewItem item1 = new ListViewItem();
                item1.Text = "P1.7.1 - 5V-Versorgungsspannung MASTER";
                item1.SubItems.Add(FindePraefix(volt_usg, "V").ToString());
                item1.SubItems.Add(FindePraefix(volt_lsg, "V").ToString());
                item1.SubItems.Add(FindePraefix(volt, "V").ToString());
                // The row shows values formatted by FindePraefix, while hold_pruef receives the
                // unformatted volt.ToString().
                hold_pruef(item1.Text, volt.ToString());

                // Example: with fields 4.9 and 5.1, a reading of 5.1 passes and 5.12 fails.
                if (volt >= volt_usg && volt <= volt_lsg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    // Out of range returns false unless ignore_error is set.
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // Only an InvalidCastException raised inside the try block reaches this handler.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_7_1 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Measures the slave 5 V rail on multimeter channel 102 with limits from tolerance entry
        /// 16. It returns true with no row when any valdalio flag is set.
        /// </summary>
        private bool pruefung1_8_1(bool ist_ablauf)
        {
            if (Hauptfenster.valdalio || Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3) { return true; }
            // Inside a sequence (ist_ablauf true), the supply is left untouched and no settle
            // delay runs, so the rails must already be powered by an earlier step. A standalone
            // call switches the supply on and reads immediately, without the 100 ms pause that
            // pruefung1_7_1 uses.
            if (!ist_ablauf)
            {
                steuer_netzteil.set_curr("0.500", "0.500", false);
                steuer_netzteil.set_volt("24.000", "24.000", false);
                steuer_netzteil.set_output(true, true, false, false);
                steuer_io.set_modul_versorgung(true, false, true, false);
            }
            // Channel 102 is read outside the try block, like the master rail reading.
            double volt = Convert.ToDouble(steuer_multimeter.get_volt(102, "10V"));

            try
            {
                string[] toleranz_array = toleranzen[16].Split(';');
                // Here the names match the fields: volt_lsg is field 1, the lower bound, and
                // volt_usg is field 2, the upper bound.
                double volt_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double volt_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                ListViewItem item1 = new ListViewItem();
                item1.Text = "P1.8.1 - 5V-Versorgungsspannung SLAVE";
                item1.SubItems.Add(FindePraefix(volt_lsg, "V").ToString());
                item1.SubItems.Add(FindePraefix(volt_usg, "V").ToString());
                item1.SubItems.Add(FindePraefix(volt, "V").ToString());
                // hold_pruef gets the raw reading, and the row gets the FindePraefix-formatted
                // values.
                hold_pruef(item1.Text, volt.ToString());

                // Inclusive range check against the entry 16 limits.
                if (volt >= volt_lsg && volt <= volt_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // Reset and return false on InvalidCastException.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_8_1 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Measures the 3.3 V rail on multimeter channel 103 with limits from tolerance entry 17.
        /// The valdalio skip and the ist_ablauf handling are the same as in pruefung1_8_1.
        /// </summary>
        private bool pruefung1_9_1(bool ist_ablauf)
        {
            if (Hauptfenster.valdalio || Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3) { return true; }
            // Inside a sequence, this step relies on the supply state an earlier step left behind;
            // only a standalone call programs and enables it.
            if (!ist_ablauf)
            {
                steuer_netzteil.set_curr("0.500", "0.500", false);
                steuer_netzteil.set_volt("24.000", "24.000", false);
                steuer_netzteil.set_output(true, true, false, false);
                steuer_io.set_modul_versorgung(true, false, true, false);
            }
            // Channel 103, "10V" range; the conversion sits outside the try block.
            double volt = Convert.ToDouble(steuer_multimeter.get_volt(103, "10V"));

            try
            {
                string[] toleranz_array = toleranzen[17].Split(';');
                // Field 1 is the lower bound and field 2 the upper bound, as the comparison below
                // shows.
                double volt_lsg = double.Parse(toleranz_array[1], System.Globalization.NumberStyles.Any);
                double volt_usg = double.Parse(toleranz_array[2], System.Globalization.NumberStyles.Any);
                ListViewItem item1 = new ListViewItem();
                item1.Text = "P1.9.1 - 3,3V-Versorgungsspannung netX";
                item1.SubItems.Add(FindePraefix(volt_lsg, "V").ToString());
                item1.SubItems.Add(FindePraefix(volt_usg, "V").ToString());
                item1.SubItems.Add(FindePraefix(volt, "V").ToString());
                // The raw reading goes to hold_pruef, and the formatted values go to the row.
                hold_pruef(item1.Text, volt.ToString());

                // Inclusive range check against the entry 17 limits.
                if (volt >= volt_lsg && volt <= volt_usg)
                {
                    item1.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item1);
                    return true;

                }
                else
                {
                    item1.BackColor = Color.Red;
                    einzelpruefung_add(item1);
                    if (!Hauptfenster.ignore_error) { return false; }
                    // With ignore_error set, a red row remains in the list but the step reports
                    // true.
                    return true;
                }
            }
            catch (InvalidCastException Except)
            {
                // The handler resets the run and returns false even when ignore_error is set.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: preufung1_9_1 Meldung: \n" + Except.Message,
                "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
