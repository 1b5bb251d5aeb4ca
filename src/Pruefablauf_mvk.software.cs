/*
 * Adds the steps that check firmware files against stored hashes, measure the digital outputs'
 * current channel by channel, and read software versions and the MAC address from the module's
 * runtime data. Each step builds one result row, colours it green or red and adds it through
 * einzelpruefung_add, so pruefgruppe sees a failure both from the return value and from the
 * red-row count. The hardware steps first power the module at 24 V with a 0.5 A limit. On an
 * exception they reset the bench, show a message box and return false. With ignore_error set, a
 * red firmware, version or MAC result still returns true, so the group goes on.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Prüfsystem
{
    /// <summary>
    /// Die Schritte der Gruppen, deren Methoden der erste Stand nicht hatte: Programmierung,
    /// P3.2.0/P3.3.0 über alle Ausgänge, P4.0.1, P4.1.1 und P4.2.1.
    /// Toleranzzeilen: 24 Software-Stand NetX, 25 Software-Stand Safety (min;max), 26 die Grenzen
    /// von P3.2.0/P3.3.0. Laufzeitwerte des Moduls: 24 Software-Stand NetX, 25 Software-Stand
    /// Safety, 26 MAC-Adresse (48 Bit als Zahl).
    /// </summary>
    internal partial class Pruefablauf_mvk
    {
        /// <summary>
        /// Programmierung: die Firmwaredatei firmware (0..2) des Modultyps aus firmwarenamen.aim
        /// ("typ_nummer;datei") muss noch den Hash haben, den check_Firmwarenamen beim Laden der
        /// Einstellungen gebildet hat (hash[typ*3+nummer]). Ohne eingetragene Datei kein Schritt.
        /// </summary>
        private bool programmierung_firmware(int firmware)
        {
            // The key is the module type and the firmware number joined by an underscore, so type
            // 5, firmware 1 looks up "5_1". An empty result means no file is listed for this slot,
            // and the step passes without adding a row.
            string datei = Hauptfenster.einstellung(Hauptfenster.lade_einstellungen("firmwarenamen"), modultyp + "_" + firmware, "");
            if (datei == "") return true;

            // Relative names are resolved against the config directory; rooted paths are used as
            // they stand.
            string pfad = Path.IsPathRooted(datei) ? datei : Hauptfenster.config_dir + datei;
            // There are three hash slots per module type, so type 5, firmware 1 reads hash[16]. A
            // null slot becomes empty, which the check below treats as a failure.
            string soll = Hauptfenster.hash[(modultyp * 3) + firmware] ?? "";
            // A missing file gives the text "Datei fehlt" as the actual value, so the row shows it
            // and it cannot equal a stored hash.
            string ist = File.Exists(pfad) ? Hauptfenster.make_hash_byt(File.ReadAllBytes(pfad)) : "Datei fehlt";

            ListViewItem item = new ListViewItem();
            item.Text = "Programmierung Firmware " + firmware + ": " + datei;
            // The target hash fills both limit columns, because this check has no range, only
            // equality.
            item.SubItems.Add(soll);
            item.SubItems.Add(soll);
            item.SubItems.Add(ist);
            hold_pruef(item.Text, ist);
            // An empty target is always red, whatever the file hashes to.
            if (soll != "" && ist == soll)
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

        /// <summary>
        /// P3.2.0 und P3.3.0 über alle Ausgänge (Typen 1, 5, 15: vier Kanäle; Typ 2: zwei): je Kanal
        /// wird der Ausgang auf die Portlast geschaltet und messung_P3_2_P3_3 gerufen. Ihre Grenzen
        /// stehen in Toleranzzeile 26 in der Reihenfolge ihrer Parameter: Faktor (A je Digit),
        /// min/max Abfall, min/max Prozent.
        /// </summary>
        private bool strommesseinrichtung()
        {
            // The channel count depends on the type: 4 for types 1, 5 and 15, 2 for type 2 and 0
            // otherwise. With 0 the loop is skipped, and the step passes after only powering the
            // module.
            int kanaele = 0;
            if (modultyp == 1 || modultyp == 5 || modultyp == 15) kanaele = 4;
            if (modultyp == 2) kanaele = 2;
            string info = "";

            try
            {
                // Field 0 of the line is not read. Fields 1 to 5 must exist and parse, or the
                // exception ends in the catch below. Their decimal points were already turned into
                // the local separator by pruef_init.
                string[] werte = toleranzen[26].Split(';');
                double faktor = double.Parse(werte[1], NumberStyles.Any);
                double minAbfall = double.Parse(werte[2], NumberStyles.Any);
                double maxAbfall = double.Parse(werte[3], NumberStyles.Any);
                double minProzent = double.Parse(werte[4], NumberStyles.Any);
                double maxProzent = double.Parse(werte[5], NumberStyles.Any);

                // The module is powered at 24 V with a 0.5 A limit before any output is switched.
                steuer_netzteil.set_curr("0.500", "0.500", false);
                steuer_netzteil.set_volt("24.000", "24.000", false);
                steuer_io.set_modul_versorgung(true, false, true, false);

                for (int kanal = 0; kanal < kanaele; kanal++)
                {
                    // The port load is set again for each channel, and its ohm value also names
                    // the measurement as "R" followed by the number.
                    steuer_io.set_portLast(get_lastwert(0), ref info);
                    // Only the current channel's bit is set, so channel 2 gives 0x04. The IDA
                    // module gets the mask in both bytes, while the MVK module gets it in the
                    // second byte with the first at 0.
                    if (modultyp == 2) ida100.setDO((byte)(1 << kanal), (byte)(1 << kanal));
                    else cls_mvk.setDO(0x00, (byte)(1 << kanal));

                    // The current is measured through shunt index 2, the actuator shunt from
                    // shunt.aim.
                    bool ok = messung_P3_2_P3_3(get_shuntwert(2), faktor, minAbfall, maxAbfall, minProzent, maxProzent, kanal, "R" + get_lastwert(0));

                    // All outputs are switched off before the result is acted on, so a failing
                    // channel does not leave its output on.
                    if (modultyp == 2) ida100.setDO(0x00, 0x00);
                    else cls_mvk.setDO(0x00, 0x00);
                    // The first failing channel ends the step, and later channels are not
                    // measured.
                    if (!ok) return false;
                }
                return true;
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                // On any error except a thread abort, the bench is put back in the safe state
                // before the message box; the filter lets an abort pass without this.
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: strommesseinrichtung Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // P4.0.1 - Software-Stand NetX
        private bool pruefung4_0_1()
        {
            return pruefung_software_stand("P4.0.1 - Prüfung Software-Stand NetX", 24, v => Hauptfenster.netx_version = v);
        }

        // P4.1.1 - Software-Stand Safety
        private bool pruefung4_1_1()
        {
            return pruefung_software_stand("P4.1.1 - Prüfung Software-Stand Safety", 25, v => Hauptfenster.saftey_version = v);
        }

        /// <summary>
        /// Liest den Software-Stand aus Laufzeitwert index (= Toleranzzeile index), gibt ihn an
        /// merken (das Feld des Prüfberichts) und vergleicht ihn mit min/max der Toleranzzeile.
        /// </summary>
        private bool pruefung_software_stand(string text, int index, Action<string> merken)
        {
            // The supply is set to 24 V and 0.5 A, the module is powered and the first two supply
            // outputs are switched on, so the step also works when run alone.
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);

            try
            {
                ListViewItem item;
                string[] toleranz_array = toleranzen[index].Split(';');
                double version_min = double.Parse(toleranz_array[1], NumberStyles.Any);
                double version_max = double.Parse(toleranz_array[2], NumberStyles.Any);
                // The wait time is looked up by this caption. If no line matches, the user sees a
                // message and the wait is 0 ms.
                Thread.Sleep(get_wait_laufzeitdaten(text));
                // A failed read adds a red "comm failed" row. With ignore_error set, the step
                // still goes on to read and judge the value cls_mvk returns for the index.
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item = new ListViewItem();
                    item.Text = text;
                    item.SubItems.Add(version_min.ToString());
                    item.SubItems.Add(version_max.ToString());
                    item.SubItems.Add("comm failed");
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // The version is compared as a number with both limits inclusive: for the limits
                // 1.2 and 1.5, a value of 1.5 is green and 1.6 is red.
                double wert = cls_mvk.getLaufzeitWert(index);
                // The text uses the current culture. It goes to the report field and to the row
                // even when the check fails.
                string version = wert.ToString();
                merken(version);

                item = new ListViewItem();
                item.Text = text;
                item.SubItems.Add(version_min.ToString());
                item.SubItems.Add(version_max.ToString());
                item.SubItems.Add(version);
                hold_pruef(item.Text, version);
                if (wert >= version_min && wert <= version_max)
                {
                    item.BackColor = Color.YellowGreen;
                    einzelpruefung_add(item);
                    return true;
                }
                item.BackColor = Color.Red;
                einzelpruefung_add(item);
                // With ignore_error set, the red row stays and the step returns true, so the group
                // runs on and pruefgruppe still sees the red row.
                if (!Hauptfenster.ignore_error) return false;
                return true;
            }
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: " + text + " Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// P4.2.1 - MAC-Adresse: Laufzeitwert 26, als 12 Hexziffern klein (wie get_mac sie ablegt),
        /// verglichen mit Hauptfenster.mac_modul. Steht dort noch keine Soll-Adresse (""), wird die
        /// des Moduls übernommen.
        /// </summary>
        private bool pruefung4_2_1()
        {
            string text = "P4.2.1 - Prüfung MAC-Adresse-Vergleich";
            steuer_netzteil.set_curr("0.500", "0.500", false);
            steuer_netzteil.set_volt("24.000", "24.000", false);
            steuer_io.set_modul_versorgung(true, false, true, false);
            steuer_netzteil.set_output(true, true, false, false);

            try
            {
                ListViewItem item;
                Thread.Sleep(get_wait_laufzeitdaten(text));
                if (!cls_mvk.aktualisiere_laufzeitdaten())
                {
                    item = new ListViewItem();
                    item.Text = text;
                    item.SubItems.Add(Hauptfenster.mac_modul);
                    item.SubItems.Add(Hauptfenster.mac_modul);
                    item.SubItems.Add("comm failed");
                    item.BackColor = Color.Red;
                    einzelpruefung_add(item);
                    if (!Hauptfenster.ignore_error) return false;
                }
                // The double is rounded to a 64-bit integer and written as at least 12 lowercase
                // hex digits with leading zeros, so 255 becomes "0000000000ff".
                string mac = Convert.ToInt64(cls_mvk.getLaufzeitWert(26)).ToString("x12");
                // Without a stored target, the module's own address becomes the target, so the
                // comparison below passes and later checks compare against it.
                if (Hauptfenster.mac_modul == "")
                    Hauptfenster.mac_modul = mac;

                item = new ListViewItem();
                item.Text = text;
                item.SubItems.Add(Hauptfenster.mac_modul);
                item.SubItems.Add(Hauptfenster.mac_modul);
                item.SubItems.Add(mac);
                hold_pruef(item.Text, mac);
                // This is plain string equality, so the stored address must use the same 12-digit
                // lowercase form.
                if (mac == Hauptfenster.mac_modul)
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
            catch (Exception e) when (!(e is ThreadAbortException))
            {
                pruefung_reset();
                MessageBox.Show("Fehler in Funktion: pruefung4_2_1 Meldung: \n" + e.Message, "Interner Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
