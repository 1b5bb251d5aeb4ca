using System;
using System.Windows.Forms;

namespace Prüfsystem
{
    /// <summary>
    /// Die Prüfgruppen des MVK- und IDA-100-Ablaufs. Jede Gruppe ist eine Zeile in lst_gruppe und
    /// ruft ihre Schritte in der Reihenfolge der P-Nummern; die Sprünge je Modultyp und FT/HFT
    /// machen die Schritte selbst. MVK-Typen (0, 1, 5, 6, 15) laufen die P-Schritte, die IDA-Typen
    /// (2, 3, 4) die IDA-Schritte und die P-Schritte, die IDA-Typen selbst behandeln (P1.0.x,
    /// P1.1.2): die übrigen P-Schritte lesen nur cls_mvk, die IDA-Schritte nur ida100.
    ///
    /// Der bool-Parameter der Gruppen ist ist_ablauf: true, wenn die Gruppe im ganzen Prüfablauf
    /// nach den Gruppen davor läuft; false, wenn sie allein läuft (Prüfgruppe auswählen,
    /// Kurztest). Allein bringt pruefung_reset den Prüfstand vorher in den sicheren Zustand, und
    /// die Schritte bekommen ihn als ist_ablauf/auto_ablauf (false: sie stellen sich selbst ein).
    /// </summary>
    internal partial class Pruefablauf_mvk
    {
        private bool ida_modul()
        {
            return modultyp == 2 || modultyp == 3 || modultyp == 4;
        }

        /// <summary>
        /// Eine Prüfgruppe: "Bearbeitung" gelb, dann die Schritte der Reihe nach, dann
        /// "abgeschlossen" grün oder "Fehler" rot. Ein Schritt ist fehlgeschlagen, wenn er false
        /// gibt oder eine rote Zeile hinzufügt. Beim ersten Fehler endet die Gruppe mit false; mit
        /// ignore_error laufen die übrigen Schritte weiter, die Zeile zeigt "Fehler" und die Gruppe
        /// gibt true wie die Schritte selbst. Ohne Toleranzen (pruef_init gescheitert) läuft kein
        /// Schritt und die Gruppe gibt false.
        /// </summary>
        private bool pruefgruppe(string name, bool ist_ablauf, params Func<bool>[] schritte)
        {
            if (Hauptfenster.debug_infos)
                MessageBox.Show(name);

            ListViewItem liste_haupt = new ListViewItem();
            liste_haupt.Text = name;
            liste_haupt.SubItems.Add("Bearbeitung");
            liste_haupt.BackColor = System.Drawing.Color.Yellow;
            pruefgruppe_add(liste_haupt);

            if (!ist_ablauf)
                pruefung_reset();

            bool ok = toleranzen.Length > 0;
            bool weiter = ok;
            foreach (Func<bool> schritt in schritte)
            {
                if (!weiter) break;
                int rote_vorher = rote_zeilen;
                if (!schritt() || rote_zeilen > rote_vorher)
                {
                    ok = false;
                    weiter = Hauptfenster.ignore_error;
                }
            }

            pruefgruppe_remove(liste_haupt);
            liste_haupt.SubItems.Clear();
            liste_haupt.Text = name;
            liste_haupt.SubItems.Add(ok ? "abgeschlossen" : "Fehler");
            liste_haupt.BackColor = ok ? System.Drawing.Color.YellowGreen : System.Drawing.Color.Red;
            pruefgruppe_add(liste_haupt);
            return weiter;
        }

        /// <summary>P0: Hochlauf, Spannungshochlauf und (MVK, nur HFT) Modulstart mit der Kamera. Die erste Gruppe des Ablaufs: ohne Parameter.</summary>
        internal bool pruefgruppe_hochlauf()
        {
            if (ida_modul())
                return pruefgruppe("P0 - Hochlauf", true, hochlauf, spannungs_hochlauf);
            return pruefgruppe("P0 - Hochlauf", true, hochlauf, spannungs_hochlauf, pruefung_modul_first_run);
        }

        /// <summary>Programmierung: die Firmwaredateien des Modultyps (firmwarenamen.aim) gegen ihren Hash. ist_ablauf siehe oben.</summary>
        internal bool pruefgruppe_programmierung(bool ist_ablauf)
        {
            return pruefgruppe("Programmierung", ist_ablauf, () => programmierung_firmware(0), () => programmierung_firmware(1), () => programmierung_firmware(2));
        }

        /// <summary>P1.x: die analogen Prüfungen. ist_ablauf siehe oben.</summary>
        internal bool pruefgruppeAnalog(bool ist_ablauf)
        {
            if (ida_modul())
                return pruefgruppe("P1 - Analog", ist_ablauf, pruefung1_0_1, pruefung1_0_2, pruefung1_1_2,
                    () => IDA_100_pruefung1_3_1(ist_ablauf), () => IDA_100_pruefung1_3_2(ist_ablauf), () => IDA_100_pruefung1_3_3(ist_ablauf),
                    () => IDA_100_pruefung1_3_wait_OK(ist_ablauf), () => IDA_100_pruefung1_3_4(ist_ablauf), () => IDA_100_pruefung1_3_5(ist_ablauf),
                    IDA_100_pruefung_Temp);
            return pruefgruppe("P1 - Analog", ist_ablauf, pruefung1_0_1, pruefung1_0_2, pruefung1_1_2, pruefung1_2_1, pruefung1_2_2,
                pruefung1_3_1, pruefung1_3_2, pruefung1_4_1, pruefung1_4_2, pruefung1_4_3, pruefung1_5_1, pruefung1_5_2, pruefung1_5_3,
                pruefung1_6_1, () => pruefung1_7_1(ist_ablauf), () => pruefung1_8_1(ist_ablauf), () => pruefung1_9_1(ist_ablauf),
                pruefung1_10_1, pruefung1_11_1, pruefung1_12_1, pruefung1_12_2, pruefung1_13_1, pruefung1_13_2, () => pruefung_wandler(ist_ablauf));
        }

        /// <summary>P4.x: Software-Stand NetX und Safety, MAC-Adresse (nur MVK: die IDA-Typen haben keine P4-Schritte). ist_ablauf siehe oben.</summary>
        internal bool pruefgruppeSoftware(bool ist_ablauf)
        {
            if (ida_modul())
                return pruefgruppe("P4 - Software", ist_ablauf);
            return pruefgruppe("P4 - Software", ist_ablauf, pruefung4_0_1, pruefung4_1_1, pruefung4_2_1);
        }

        /// <summary>
        /// P2.x: die digitalen Eingänge; bei IDA die DI-Schritte und die Werkzeugkennung. Ohne
        /// Parameter: die Gruppe setzt den Prüfstand nicht zurück, die IDA-Schritte laufen als
        /// Ablauf (auto_ablauf = true), jeder Schritt stellt Versorgung und Eingänge selbst ein.
        /// </summary>
        internal bool pruefgruppeDI()
        {
            if (ida_modul())
                return pruefgruppe("P2 - Digitale Eingänge", true,
                    () => IDA_100_pruefung_DI_0(true), () => IDA_100_pruefung_DI_0_erw(true), () => IDA_100_pruefung_DI_1(true), () => IDA_100_pruefung_DI_1_erw(true),
                    () => IDA_100_pruefung_DI_2(true), () => IDA_100_pruefung_DI_2_erw(true), () => IDA_100_pruefung_DI_3(true), () => IDA_100_pruefung_DI_3_erw(true),
                    () => IDA100_pruefung_WEKENN_erw(true));
            return pruefgruppe("P2 - Digitale Eingänge", true, pruefung2_0_1, pruefung2_0_2, pruefung2_0_3, pruefung2_0_4, pruefung2_1_1,
                pruefung2_2_1, pruefung2_2_2, pruefung2_2_3, pruefung2_3_1, pruefung2_3_2);
        }

        /// <summary>
        /// P3.x: die digitalen Ausgänge. P3.0.1 und P3.2.0/P3.3.0 nur für die MVK-Typen mit
        /// Ausgängen (1, 5, 15; P3.0.1 meldet die anderen selbst als Fehler), bei IDA die DO-Schritte
        /// und P3.2.0/P3.3.0 für Typ 2. ist_ablauf siehe oben.
        /// </summary>
        internal bool pruefgruppeDO(bool ist_ablauf)
        {
            if (ida_modul())
                return pruefgruppe("P3 - Digitale Ausgänge", ist_ablauf, () => IDA100_pruefung_DO_1(ist_ablauf), () => IDA100_pruefung_DO_1_erw(ist_ablauf), strommesseinrichtung);
            if (modultyp == 1 || modultyp == 5 || modultyp == 15)
                return pruefgruppe("P3 - Digitale Ausgänge", ist_ablauf, pruefung3_0_1, strommesseinrichtung);
            return pruefgruppe("P3 - Digitale Ausgänge", ist_ablauf);
        }

        /// <summary>
        /// Nur Testmodus (Kurztest "PowerUp Testmodus Slave Daten"): die Schritte, die bei 24 V nur
        /// die Laufzeitdaten des Moduls im Testmodus lesen, ohne den Prüfstand umzuschalten.
        /// ist_ablauf siehe oben.
        /// </summary>
        internal bool pruefgruppe_only_testmodus(bool ist_ablauf)
        {
            if (ida_modul())
                return pruefgruppe("Testmodus", ist_ablauf, pruefung1_1_2, IDA_100_pruefung_Temp);
            return pruefgruppe("Testmodus", ist_ablauf, pruefung1_1_2, pruefung1_3_1, pruefung1_3_2, pruefung1_4_2, pruefung1_5_2,
                pruefung1_6_1, pruefung1_10_1, pruefung1_13_1, pruefung1_13_2);
        }
    }
}
