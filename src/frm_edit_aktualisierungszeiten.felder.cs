/*
 * Fills the update-time form from three per-variant files holding one value per line. Each line is
 * matched by its position to a step name, and from that name to a NumericUpDown control.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Prüfsystem
{
    public partial class frm_edit_aktualisierungszeiten : Form
    {
        internal frm_pruefsystem hauptfenster;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label lbl_mpnio_p_4_2_1;

        /// <summary>Die Schritte in der Reihenfolge, in der save_mvk, save_mvkpush und save_mpnio sie schreiben.</summary>
        private static readonly string[] schritte = { "p_1_1_1", "p_1_1_2", "p_1_3_1", "p_1_3_2", "p_1_4_1", "p_1_4_2", "p_1_4_3", "p_1_5_1", "p_1_5_2", "p_1_5_3", "p_1_6_1", "p_1_10_1", "p_1_11_1", "p_1_13_1", "p_1_13_2", "p_1_14_0", "p_2_0_3", "p_2_0_4", "p_2_1_1", "p_2_2_1", "p_2_2_2", "p_2_2_3", "p_3_2_0", "p_3_4_0", "p_4_0_1", "p_4_1_1", "p_4_2_1", "aktuzeit", "p_2_0_1_1", "p_2_0_1_2", "p_2_0_2", "p_1_0_x" };

        public frm_edit_aktualisierungszeiten(frm_pruefsystem hauptfenster)
        {
            this.hauptfenster = hauptfenster;
            InitializeComponent();
        }

        /// <summary>Füllt die Felder aus den drei wait_Laufzeit_aktual_*.aim, die OK schreibt.</summary>
        private void frm_edit_aktualisierungszeiten_Load(object sender, EventArgs e)
        {
            lade("mvk", "num_", "num_mvk_aktuzeit", "num_mvk_p_1_0_x");
            lade("mvkpush", "num_mvkpush_", "num_push_aktuzeit", "num_mvkpush_p_1_0_x");
            lade("mpnio", "num_mpnio_", "num_mpnio_aktuzeit", "num_mpnio_p_1_0_x");
        }

        private void lade(string art, string praefix, string aktuzeit, string p_1_0_x)
        {
            string datei = hauptfenster.config_dir + "wait_Laufzeit_aktual_" + art + ".aim";
            if (!File.Exists(datei)) return;
            string[] zeilen = File.ReadAllLines(datei);
            // A missing file keeps the designer defaults. Lines past the 32 names are ignored, and
            // a shorter file leaves the remaining controls unchanged.
            for (int i = 0; i < schritte.Length && i < zeilen.Length; i++)
            {
                // Entries 27 and 31 use control names outside the prefix scheme: for "mvkpush",
                // entry 0 goes to "num_mvkpush_p_1_1_1" and entry 27 to "num_push_aktuzeit". Every
                // name built here must exist as a control, or the [0] lookup throws.
                string name = i == 27 ? aktuzeit : i == 31 ? p_1_0_x : praefix + schritte[i];
                string[] feld = zeilen[i].Split(';');
                NumericUpDown num = Controls.Find(name, true)[0] as NumericUpDown;
                // The value is the second field, parsed in the current culture and clamped to the
                // control's range, so 5000 with a Maximum of 1000 becomes 1000. A missing or
                // unparsable value leaves the control as it is.
                if (feld.Length > 1 && decimal.TryParse(feld[1], out decimal wert))
                    num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, wert));
            }
        }
    }
}
