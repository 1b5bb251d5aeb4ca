/*
 * Runs hardware test steps on the bench and also holds two text helpers. The current check powers
 * the module, takes a reference current from the multimeter, the electronic load or an actor
 * reading, refreshes runtime data from the module through cls_mvk or ida100, and compares the
 * module's P and M readings with a tolerance window derived from that reference. The converter
 * test sweeps the supply voltage and checks that each of the low ten bits of the module's digital
 * reading changes during the sweep. Results go into the test list through einzelpruefung_add, and
 * Hauptfenster.ignore_error decides whether a failed check ends the step. FindePraefix formats a
 * number with an SI prefix, and vergleiche_string matches a text against a pattern with X
 * wildcards.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Drawing;
using Prüfsystem;
using Prüfsystem.Global;
namespace Prüfsystem
{
    internal partial class Pruefablauf_mvk
    {
        /// <summary>
        /// Prüfungen P3.2/3
        /// </summary>
        private bool messung_P3_2_P3_3(double shunt, double faktor, double minAbfall, double maxAbfall, double minProzent, double maxProzent,int kanal,string Last)
        {
            try
            {
                // P3Wert and M3Wert are the module's own readings of the P and M outputs; the
                // limits below are in the same digital units. For a modultyp outside both branches
                // every value stays 0, so both checks below fail on their nonzero condition.
                double P3Wert = 0;
                double M3Wert = 0;
                // Reference current in amperes that the module readings are compared against.
                double manuelleMessung = 0;//Strom an eLast
                int UnterGrenze = 0;
                int ObereGrenze = 0;
                int sw_komp = 0;
                string tmpStr = "";

                // The supply is switched on before either branch so that the load current flows
                // while it is measured.
                steuer_netzteil.set_output(true, true, false, false);

                // These six module types read the module through cls_mvk; type 2 takes its own
                // branch below through ida100.
                if ((modultyp == 1) || (modultyp == 5) || (modultyp == 7) || (modultyp == 10) || (modultyp == 12) || (modultyp == 15))
                {
                    // The Valdalio options need the longer settling time before the current is
                    // read.
                    System.Threading.Thread.Sleep(300);

                    //wenn Valdalio aktiv 1. Strom P2-Ausgang in Hold/Peak und 2. Strom M3-Ausgang in Hold/Peak
                    if (Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3)
                        System.Threading.Thread.Sleep(700);

                    // aktuellen Strom prüfen
                    if ((Hauptfenster.valdalio_3) || (Hauptfenster.valdalio_2))
                        manuelleMessung = steuer_multimeter.eLast_mess_strom;
                    else
                        manuelleMessung = get_aktor_strom(false, "3");

                    // Short pause after the reference current is taken and before the module data
                    // is refreshed.
                    System.Threading.Thread.Sleep(100);

                    if ((Hauptfenster.valdalio_2) || (Hauptfenster.valdalio_3))
                        System.Threading.Thread.Sleep(500);

                    // The extra wait comes from the runtime data settings for this step, so the
                    // module has updated its values before they are fetched.
                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P3.2.0 & P3.3.0 - Strommesseinrichtung Last"));
                    // On a communication failure the step ends with false unless ignore_error is
                    // set; with ignore_error it carries on with whatever getLaufzeitWert returns.
                    if (!cls_mvk.aktualisiere_laufzeitdaten())
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = "P3.2.0 & P3.3.0 - Strommesseinrichtung Last: " + Last + " P-Ausgang & M-Ausgang X" + kanal.ToString() + " Stromwert";
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("comm failed");
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    // Each channel has a pair of runtime values: kanal 1 reads index 6 for P and 7
                    // for M, kanal 2 reads 8 and 9.
                    P3Wert = cls_mvk.getLaufzeitWert((kanal + 1) * 2 + 2);
                    M3Wert = cls_mvk.getLaufzeitWert((kanal + 1) * 2 + 3);

                    if (Hauptfenster.valdalio_2)
                        steuer_io.strom_messung_aktor = false;

                    // sw_komp is the digital value the module should report for the reference
                    // current; it is shown only in the debug detail line. Convert.ToInt32 rounds
                    // to the nearest integer.
                    sw_komp = System.Convert.ToInt32(manuelleMessung / faktor);
                    //Toleranzen MVK-System-Beschreibung A00105 Benutzerhandbuch Blatt 11
                    UnterGrenze = System.Convert.ToInt32((manuelleMessung - manuelleMessung * (minProzent / 100)) / faktor);
                    // Window example: 0.5 A reference, faktor 0.001 and 10 % on both sides give
                    // sw_komp 500, UnterGrenze 450 and ObereGrenze 550.
                    ObereGrenze = System.Convert.ToInt32((manuelleMessung + manuelleMessung * (maxProzent / 100)) / faktor);
                }
                if (modultyp == 2)
                {
                    // Type 2 waits only this fixed time before refreshing, without the runtime
                    // data wait used above.
                    System.Threading.Thread.Sleep(300);

                    if (!ida100.aktualisiere_laufzeitdaten())
                    {
                        ListViewItem item = new ListViewItem();
                        // Same failure handling as the cls_mvk branch, with the slave and master
                        // wording in the label.
                        item.Text = "P3.2.0 & P3.3.0 - Strommesseinrichtung Last: " + Last + " Slave-Ausgang & Mater-Ausgang Ventil X" + kanal.ToString() + " Stromwert";
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("comm failed");
                        item.BackColor = System.Drawing.Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                    }

                    //Strom geregelt am Slave
                    P3Wert = ida100.getLaufzeitWert((kanal + 1) * 2 + 10);
                    //Strom am Master
                    M3Wert = ida100.getLaufzeitWert((kanal + 1) * 2 + 11);

                    // The reference current for type 2 is derived from a multimeter voltage across
                    // the load resistor instead of being read directly.
                    tmpStr = steuer_multimeter.get_volt(106, "100V");
                    // The passed faktor is replaced here, and the choice depends on the slave
                    // reading: a P3Wert of 120 selects the smaller factor, 200 the larger one.
                    if (P3Wert <= 133) faktor = 0.00025693359375;  // A00102
                    if (P3Wert > 133) faktor = 0.00043359375;
                    string lastWert = Last.Replace("R", "");

                    // Last carries an "R" around the resistance, for example "R50", so stripping
                    // it leaves the ohm value. Voltage divided by resistance gives the current.
                    // Both conversions use the current culture and throw FormatException on bad
                    // text, which the catch below handles.
                    manuelleMessung = System.Convert.ToDouble(tmpStr) / (System.Convert.ToDouble(lastWert));    // A00102
                    // With faktor replaced, the window is computed the same way as in the other
                    // branch.
                    sw_komp = System.Convert.ToInt32(manuelleMessung / faktor);

                    // Toleranzen MVK-System-Beschreibung A00105 Benutzerhandbuch Blatt 11
                    UnterGrenze = System.Convert.ToInt32((manuelleMessung - manuelleMessung * (minProzent / 100)) / faktor);
                    // kanal is raised by 4 only for the result labels; the runtime indices above
                    // were already read with the original channel.
                    ObereGrenze = System.Convert.ToInt32((manuelleMessung + manuelleMessung * (maxProzent / 100)) / faktor);
                    //Slave-Ausgang und Master-Ausgang
                    kanal = kanal + 4;
                }
                // With either Valdalio option the supply output is switched again once all
                // readings are taken and before they are judged.
                if (Hauptfenster.valdalio_2 || Hauptfenster.valdalio_3) steuer_netzteil.set_output(true, false, false, false);
                // Each output gets a result row with lower limit, upper limit and reading, plus a
                // detail row with reference current and expected digital value.
                ListViewItem vergleiche = new ListViewItem();
                vergleiche.Text = "P3.2.0" + " - Strommesseinrichtung Last: " + Last + " P-Ausgang X" + kanal.ToString() + " ADwert";
                vergleiche.SubItems.Add(UnterGrenze.ToString());
                vergleiche.SubItems.Add(ObereGrenze.ToString());
                vergleiche.SubItems.Add(P3Wert.ToString());

                ListViewItem x = new ListViewItem();
                x.Text = "Strommesseinrichtung Last: " + Last + " P-Ausgang X" + kanal.ToString() + " ADwert";
                x.SubItems.Add("");
                x.SubItems.Add("");
                x.SubItems.Add("Mess: " + Math.Round(manuelleMessung,2) + ", DIG: " + sw_komp);

                ListViewItem vergleiche2 = new ListViewItem();
                vergleiche2.Text = "P3.3.0 - Strommesseinrichtung Last: " + Last + " M-Ausgang X" + kanal.ToString() + " ADwert";
                vergleiche2.SubItems.Add(UnterGrenze.ToString());
                vergleiche2.SubItems.Add(ObereGrenze.ToString());
                vergleiche2.SubItems.Add(M3Wert.ToString());

                ListViewItem x2 = new ListViewItem();
                x2.Text = "Strommesseinrichtung Last: " + Last + " M-Ausgang X" + kanal.ToString() + " ADwert";
                x2.SubItems.Add("");
                x2.SubItems.Add("");
                x2.SubItems.Add("Mess: " + Math.Round(manuelleMessung, 2) + ", DIG: " + sw_komp);
                // hold_pruef receives the label and reading before the limits are judged.
                hold_pruef(vergleiche.Text, P3Wert.ToString());
                // Both limits are inclusive, and a reading of 0 fails even when 0 lies inside the
                // window.
                if ((P3Wert >= UnterGrenze) && (P3Wert <= ObereGrenze) && (P3Wert != 0))
                {
                    vergleiche.BackColor = Color.YellowGreen;
                    einzelpruefung_add(vergleiche);
                    //logging einzeln
                    if (Hauptfenster.version() == "Debug" && Hauptfenster.zusatz_infos)
                    {
                        x.BackColor = Color.Blue;
                        einzelpruefung_add(x);
                    }
                }
                else
                {
                    vergleiche.BackColor = Color.Red;
                    einzelpruefung_add(vergleiche);
                    //logging einzeln
                    if (Hauptfenster.version() == "Debug" && Hauptfenster.zusatz_infos)
                    {
                        x.BackColor = Color.Blue;
                        einzelpruefung_add(x);
                    }
                    // Without ignore_error a P failure returns at once and the M output is not
                    // judged or listed.
                    if (!Hauptfenster.ignore_error)
                        return false;
                }
                // The M output is judged against the same window as the P output.
                hold_pruef(vergleiche2.Text, M3Wert.ToString());
                if ((M3Wert >= UnterGrenze) && (M3Wert <= ObereGrenze) && (M3Wert != 0))
                {
                    vergleiche2.BackColor = Color.YellowGreen;
                    einzelpruefung_add(vergleiche2);
                    //logging einzeln
                    if (Hauptfenster.version() == "Debug" && Hauptfenster.zusatz_infos)
                    {
                        x2.BackColor = Color.Blue;
                        einzelpruefung_add(x2);
                    }
                }
                else
                {
                    vergleiche2.BackColor = Color.Red;
                    einzelpruefung_add(vergleiche2);
                    //logging einzeln
                    if (Hauptfenster.version() == "Debug" && Hauptfenster.zusatz_infos)
                    {
                        x2.BackColor = Color.Blue;
                        einzelpruefung_add(x2);
                    }
                    if (!Hauptfenster.ignore_error)
                        return false;
                }
                return true;
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                // Any exception in the measurement resets the bench here.
                pruefung_reset();
                // The message shows only the exception text; the method then returns false to the
                // caller.
                MessageBox.Show("Fehler in Funktion: messung_p3 Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns true when the converter test passes, is skipped or is ignored; false on failure
        /// or exception. ist_ablauf is not read here.
        /// </summary>
        public bool pruefung_wandler(bool ist_ablauf)
        {
            // With Hauptfenster.FT set the test is skipped and counts as passed.
            if (Hauptfenster.FT) return true;
            
            //die Funktion wird nur einmal pro Ablauf ausgeführt.
            //wäre sie im Zyklus könnte der EPROM überlasted werden-->-1337
            steuer_netzteil.set_curr("0.500", "0.500", false);
            // Both supply channels are set before the module supply is switched and the output
            // enabled; the first voltage is overwritten by the sweep below.
            steuer_netzteil.set_volt("10.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);

            // One second for the module to start up before the first reading.
            Thread.Sleep(1000);
            try
            {
                // ODER collects every bit that was set in at least one reading, UND keeps only
                // bits that were set in all readings, so it starts with all bits set.
                uint ODER = 0;
                uint UND = System.UInt32.MaxValue;
                double spannung = 10;
                System.Windows.Forms.ListViewItem item;

                // The step grows with the voltage: at 10 V it is (1*2+1)*0.03 = 0.09 V, giving
                // 10.09 V; at 20 V it is (11*2+1)*0.03 = 0.69 V, so the sweep is fine near 10 V
                // and coarse near 30 V.
                for (spannung = 10; spannung < 30; spannung = spannung + ((spannung - 9) * 2 + 1) * 0.03)
                {
                    steuer_netzteil.set_volt(spannung.ToString().Replace(",", "."), "", false);
                    // The voltage is set from double.ToString with a decimal comma replaced by a
                    // point, as the supply expects.
                    System.Threading.Thread.Sleep(100);

                    System.Threading.Thread.Sleep(get_wait_laufzeitdaten("P1.14.0 - AD-Wandler Test"));
                    // A communication failure ends the sweep without the bit evaluation; with
                    // ignore_error the test then counts as passed.
                    if (!cls_mvk.aktualisiere_laufzeitdaten())
                    {
                        item = new ListViewItem();
                        item.Text = "P1.14.0 - AD-Wandler Test";
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("comm failed");
                        item.BackColor = Color.Red;
                        einzelpruefung_add(item);
                        if (!Hauptfenster.ignore_error)
                            return false;
                        return true;
                    }

                    // Convert.ToUInt32 rounds to the nearest integer and throws OverflowException
                    // for negative values, which the handler below catches.
                    uint DigitalWert = Convert.ToUInt32(cls_mvk.getLaufzeitWert(2));

                    // Accumulated over the whole sweep and evaluated once after the loop.
                    ODER = ODER | DigitalWert;
                    UND = UND & DigitalWert;
                }

                // Auswertung
                item = new System.Windows.Forms.ListViewItem();
                item.Text = "P1.14.0 - AD-Wandler Test";
                item.SubItems.Add("");
                item.SubItems.Add("");

                // The first term holds only when each of the low ten bits was 1 in some reading,
                // the second only when each was 0 in some reading, so every bit of a 10-bit
                // converter value must have toggled. Higher bits are not judged.
                if ((((ODER | 0xfffffc00) == 0xffffffff) && ((UND & 0x3ff) == 0)))
                {
                    item.BackColor = System.Drawing.Color.YellowGreen;
                    item.SubItems.Add("ok");
                    einzelpruefung_add(item);
                    return true;
                }
                else
                {
                    item.BackColor = System.Drawing.Color.Red;
                    item.SubItems.Add("fehler");
                    einzelpruefung_add(item);
                    // With ignore_error a failed bit test is listed in red but reported as passed.
                    if (!Hauptfenster.ignore_error) return false;
                    return true;
                }
                
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                // Any exception other than a thread abort resets the bench and reports the error.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: pruefung_wandler Meldung: \n" + e.Message, "Interner Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Scales wert into the range 1 to below 1000 in magnitude and names the steps of 1000 with
        /// an SI letter. Example: 0.00234 with "A" is multiplied once by 1000, praefix_num becomes
        /// -1 and the result is "2.34 mA".
        /// </summary>
        public string FindePraefix(double wert, string einheit)
        {
            // With the praefix field off the plain number is returned and einheit is not appended.
            if (!praefix) return wert.ToString();
            // Finden des richtigen praefix
            int praefix_num = 0;

            // Zero skips both loops, so it is returned as "0" with no prefix, followed by the
            // unit.
            if (wert != 0)
            {
                if (wert > 0)
                {
                    while (wert < 1)
                    {
                        wert = wert * 1000;
                        praefix_num = praefix_num - 1;
                    }

                    while (wert >= 1000)
                    {
                        wert = wert * (0.001);
                        praefix_num = praefix_num + 1;
                    }
                }
                else
                {
                    // Negative values are scaled by the same rules on their magnitude: -0.005
                    // becomes -5 with praefix_num -1, giving "-5 m" plus the unit.
                    while (wert > -1)
                    {
                        wert = wert * 1000;
                        praefix_num = praefix_num - 1;
                    }

                    while (wert <= -1000)
                    {
                        wert = wert * (0.001);
                        praefix_num = praefix_num + 1;
                    }
                }
            }

            string vorsatz;
            switch (praefix_num)
            {
                case -8:
                    vorsatz = "y";       //Yocto 10-24
                    break;
                case -7:
                    vorsatz = "z";		//Zepto 10-21
                    break;
                case -6:
                    vorsatz = "a";		//Atto 10-18
                    break;
                case -5:
                    vorsatz = "f";		//Femto 10-15
                    break;
                case -4:
                    vorsatz = "p";		//Piko 10-12
                    break;
                case -3:
                    vorsatz = "n";		//Nano 10-9
                    break;
                case -2:
                    vorsatz = "µ";		//Mikro 10-6
                    break;
                case -1:
                    vorsatz = "m";		//Milli 10-3
                    break;
                case 0:
                    vorsatz = "";
                    break;
                case 1:
                    vorsatz = "k";     //Kilo 10^3
                    break;
                case 2:
                    vorsatz = "M";     //Mega 10^6	
                    break;
                case 3:
                    vorsatz = "G";		//Giga 10^9
                    break;
                case 4:
                    vorsatz = "T";		//Tera 10^12
                    break;
                case 5:
                    vorsatz = "P";		//Peta 10^15
                    break;
                case 6:
                    vorsatz = "E";		//Exa 10^18
                    break;
                case 7:
                    vorsatz = "Z";		//Zetta 10^21
                    break;
                case 8:
                    vorsatz = "Y";		//Yotta 10^24
                    break;
                default:
                    vorsatz = "";
                    break;
            }
            // Rounding comes after scaling, so three decimals are kept in the prefixed unit, for
            // example 2.34567 mA stays as 2.346.
            wert = Math.Round(wert, 3);
            // The number uses the current culture's decimal separator.
            return wert.ToString() + " " + vorsatz + einheit;
        }
        //wenn der ist-String so aussieht wie der soll-String, wird true zurückgegeben
        //das macht Sinn bei variablen Messungen die im Testaufbau als Regex oder so angegeben sind
        public bool vergleiche_string(string soll, string ist)
        {
            // Example: soll "12XX" matches ist "1234" and "12ab", but not "123", which fails the
            // final length check, and not "1334", which differs at a position without an X.
            int i = 0;
            // A longer soll or ist does not match. A null argument throws.
            while (i < ist.Length)
            {
                if (i >= soll.Length)
                    return false;
                //wenn die zeichen nicht übereinstimmen, wird geprüft ob es 'X' ist
                if (ist[i] != soll[i])
                {
                    // Only soll may hold the wildcard; an X in ist must match soll literally.
                    if (!(soll[i] == 'X' || soll[i] == 'x'))
                        return false;
                }
                i++;
            }
            return ist.Length == soll.Length;
        }
    }
}
