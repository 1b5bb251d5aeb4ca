/*
 * Saves three parallel sets of 32 numeric settings from this form. Each method pairs a label's
 * text with a numeric control's value to build 32 "label;value" strings. It then hands them to
 * hauptfenster.FileHdl.save_config under its own key, together with hauptfenster.version(). The
 * three methods fill the same array positions from matching controls, so the saved lists line up
 * entry by entry. Only the OK button triggers saving; cancelling closes the form and drops any
 * edits.
 */
using System;
using System.Windows.Forms;

namespace Prüfsystem
{
    public partial class frm_edit_aktualisierungszeiten : Form
    {
        /// <summary>
        /// Collects the first group of controls, whose labels and numeric fields carry the mvk
        /// prefix (except entry 27), and writes it under the key "wait_Laufzeit_aktual_mvk".
        /// </summary>
        private void save_mvk()
        {
            // The size is fixed at 32 and every slot is filled below, so no null entries reach
            // save_config.
            string[] info = new string[32];
            // Each entry is label text, a semicolon, then the control's decimal Value as text. For
            // a label "X" and a value of 250, the entry is "X;250". decimal.ToString() without
            // arguments uses the current culture, so a fractional value may be written with a
            // comma as the decimal separator.
            info[0] = lbl_mvk_p_1_1_1.Text + ";" + num_p_1_1_1.Value.ToString();
            info[1] = lbl_mvk_p_1_1_2.Text + ";" + num_p_1_1_2.Value.ToString();
            info[2] = lbl_mvk_p_1_3_1.Text + ";" + num_p_1_3_1.Value.ToString();
            info[3] = lbl_mvk_p_1_3_2.Text + ";" + num_p_1_3_2.Value.ToString();
            info[4] = lbl_mvk_p_1_4_1.Text + ";" + num_p_1_4_1.Value.ToString();
            info[5] = lbl_mvk_p_1_4_2.Text + ";" + num_p_1_4_2.Value.ToString();
            info[6] = lbl_mvk_p_1_4_3.Text + ";" + num_p_1_4_3.Value.ToString();
            info[7] = lbl_mvk_p_1_5_1.Text + ";" + num_p_1_5_1.Value.ToString();
            info[8] = lbl_mvk_p_1_5_2.Text + ";" + num_p_1_5_2.Value.ToString();
            info[9] = lbl_mvk_p_1_5_3.Text + ";" + num_p_1_5_3.Value.ToString();
            info[10] = lbl_mvk_p_1_6_1.Text + ";" + num_p_1_6_1.Value.ToString();
            info[11] = lbl_mvk_p_1_10_1.Text + ";" + num_p_1_10_1.Value.ToString();
            info[12] = lbl_mvk_p_1_11_1.Text + ";" + num_p_1_11_1.Value.ToString();
            info[13] = lbl_mvk_p_1_13_1.Text + ";" + num_p_1_13_1.Value.ToString();
            info[14] = lbl_mvk_p_1_13_2.Text + ";" + num_p_1_13_2.Value.ToString();
            info[15] = lbl_mvk_p_1_14_0.Text + ";" + num_p_1_14_0.Value.ToString();
            info[16] = lbl_mvk_p_2_0_3.Text + ";" + num_p_2_0_3.Value.ToString();
            info[17] = lbl_mvk_p_2_0_4.Text + ";" + num_p_2_0_4.Value.ToString();
            info[18] = lbl_mvk_p_2_1_1.Text + ";" + num_p_2_1_1.Value.ToString();
            info[19] = lbl_mvk_p_2_2_1.Text + ";" + num_p_2_2_1.Value.ToString();
            info[20] = lbl_mvk_p_2_2_2.Text + ";" + num_p_2_2_2.Value.ToString();
            info[21] = lbl_mvk_p_2_2_3.Text + ";" + num_p_2_2_3.Value.ToString();
            info[22] = lbl_mvk_p_3_2_0.Text + ";" + num_p_3_2_0.Value.ToString();
            info[23] = lbl_mvk_p_3_4_0.Text + ";" + num_p_3_4_0.Value.ToString();
            info[24] = lbl_mvk_p_4_0_1.Text + ";" + num_p_4_0_1.Value.ToString();
            info[25] = lbl_mvk_p_4_1_1.Text + ";" + num_p_4_1_1.Value.ToString();
            info[26] = lbl_mvk_p_4_2_1.Text + ";" + num_p_4_2_1.Value.ToString();
            // Unlike its neighbours, this entry pairs the general label with num_mvk_aktuzeit
            // rather than a num_p_ control. Anyone renaming controls should keep this pairing at
            // index 27.
            info[27] = lbl_mvk_allgemein.Text + ";" + num_mvk_aktuzeit.Value.ToString();
            // Entries 28 to 31 follow the general entry instead of sitting with the other 1.x and
            // 2.x entries. Their positions must stay identical in all three save methods so the
            // lists remain parallel.
            info[28] = lbl_mvk_p_2_0_1_1.Text + ";" + num_p_2_0_1_1.Value.ToString();
            info[29] = lbl_mvk_p_2_0_1_2.Text + ";" + num_p_2_0_1_2.Value.ToString();
            info[30] = lbl_mvk_p_2_0_2.Text + ";" + num_p_2_0_2.Value.ToString();
            info[31] = lbl_mvk_p_1_0_x.Text + ";" + num_mvk_p_1_0_x.Value.ToString();
            // The config key picks which stored set is written. The version string from the main
            // window is passed along with the 32 entries.
            hauptfenster.FileHdl.save_config("wait_Laufzeit_aktual_mvk", info, hauptfenster.version());
        }

        /// <summary>
        /// Same layout as save_mvk, but it reads the mvkpush controls and saves under
        /// "wait_Laufzeit_aktual_mvkpush".
        /// </summary>
        private void save_mvkpush()
        {
            string[] info = new string[32];
            info[0] = lbl_mvkpush_p_1_1_1.Text + ";" + num_mvkpush_p_1_1_1.Value.ToString();
            info[1] = lbl_mvkpush_p_1_1_2.Text + ";" + num_mvkpush_p_1_1_2.Value.ToString();
            info[2] = lbl_mvkpush_p_1_3_1.Text + ";" + num_mvkpush_p_1_3_1.Value.ToString();
            info[3] = lbl_mvkpush_p_1_3_2.Text + ";" + num_mvkpush_p_1_3_2.Value.ToString();
            info[4] = lbl_mvkpush_p_1_4_1.Text + ";" + num_mvkpush_p_1_4_1.Value.ToString();
            info[5] = lbl_mvkpush_p_1_4_2.Text + ";" + num_mvkpush_p_1_4_2.Value.ToString();
            info[6] = lbl_mvkpush_p_1_4_3.Text + ";" + num_mvkpush_p_1_4_3.Value.ToString();
            info[7] = lbl_mvkpush_p_1_5_1.Text + ";" + num_mvkpush_p_1_5_1.Value.ToString();
            info[8] = lbl_mvkpush_p_1_5_2.Text + ";" + num_mvkpush_p_1_5_2.Value.ToString();
            info[9] = lbl_mvkpush_p_1_5_3.Text + ";" + num_mvkpush_p_1_5_3.Value.ToString();
            info[10] = lbl_mvkpush_p_1_6_1.Text + ";" + num_mvkpush_p_1_6_1.Value.ToString();
            info[11] = lbl_mvkpush_p_1_10_1.Text + ";" + num_mvkpush_p_1_10_1.Value.ToString();
            info[12] = lbl_mvkpush_p_1_11_1.Text + ";" + num_mvkpush_p_1_11_1.Value.ToString();
            info[13] = lbl_mvkpush_p_1_13_1.Text + ";" + num_mvkpush_p_1_13_1.Value.ToString();
            info[14] = lbl_mvkpush_p_1_13_2.Text + ";" + num_mvkpush_p_1_13_2.Value.ToString();
            info[15] = lbl_mvkpush_p_1_14_0.Text + ";" + num_mvkpush_p_1_14_0.Value.ToString();
            info[16] = lbl_mvkpush_p_2_0_3.Text + ";" + num_mvkpush_p_2_0_3.Value.ToString();
            info[17] = lbl_mvkpush_p_2_0_4.Text + ";" + num_mvkpush_p_2_0_4.Value.ToString();
            info[18] = lbl_mvkpush_p_2_1_1.Text + ";" + num_mvkpush_p_2_1_1.Value.ToString();
            info[19] = lbl_mvkpush_p_2_2_1.Text + ";" + num_mvkpush_p_2_2_1.Value.ToString();
            info[20] = lbl_mvkpush_p_2_2_2.Text + ";" + num_mvkpush_p_2_2_2.Value.ToString();
            info[21] = lbl_mvkpush_p_2_2_3.Text + ";" + num_mvkpush_p_2_2_3.Value.ToString();
            info[22] = lbl_mvkpush_p_3_2_0.Text + ";" + num_mvkpush_p_3_2_0.Value.ToString();
            info[23] = lbl_mvkpush_p_3_4_0.Text + ";" + num_mvkpush_p_3_4_0.Value.ToString();
            info[24] = lbl_mvkpush_p_4_0_1.Text + ";" + num_mvkpush_p_4_0_1.Value.ToString();
            info[25] = lbl_mvkpush_p_4_1_1.Text + ";" + num_mvkpush_p_4_1_1.Value.ToString();
            info[26] = lbl_mvkpush_p_4_2_1.Text + ";" + num_mvkpush_p_4_2_1.Value.ToString();
            // Index 27 again holds the general value, here read from num_push_aktuzeit. That
            // control also has an event handler further down that does nothing.
            info[27] = lbl_mvkpush_allgemein.Text + ";" + num_push_aktuzeit.Value.ToString();
            info[28] = lbl_mvkpush_p_2_0_1_1.Text + ";" + num_mvkpush_p_2_0_1_1.Value.ToString();
            info[29] = lbl_mvkpush_p_2_0_1_2.Text + ";" + num_mvkpush_p_2_0_1_2.Value.ToString();
            info[30] = lbl_mvkpush_p_2_0_2.Text + ";" + num_mvkpush_p_2_0_2.Value.ToString();
            info[31] = lbl_mvkpush_p_1_0_x.Text + ";" + num_mvkpush_p_1_0_x.Value.ToString();
            // Written under its own key, so this group does not overwrite the mvk group saved just
            // before.
            hauptfenster.FileHdl.save_config("wait_Laufzeit_aktual_mvkpush", info, hauptfenster.version());
        }

        /// <summary>
        /// Same 32-entry layout again, built from the mpnio controls and saved under
        /// "wait_Laufzeit_aktual_mpnio".
        /// </summary>
        private void save_mpnio()
        {
            string[] info = new string[32];
            info[0] = lbl_mpnio_p_1_1_1.Text + ";" + num_mpnio_p_1_1_1.Value.ToString();
            info[1] = lbl_mpnio_p_1_1_2.Text + ";" + num_mpnio_p_1_1_2.Value.ToString();
            info[2] = lbl_mpnio_p_1_3_1.Text + ";" + num_mpnio_p_1_3_1.Value.ToString();
            info[3] = lbl_mpnio_p_1_3_2.Text + ";" + num_mpnio_p_1_3_2.Value.ToString();
            info[4] = lbl_mpnio_p_1_4_1.Text + ";" + num_mpnio_p_1_4_1.Value.ToString();
            info[5] = lbl_mpnio_p_1_4_2.Text + ";" + num_mpnio_p_1_4_2.Value.ToString();
            info[6] = lbl_mpnio_p_1_4_3.Text + ";" + num_mpnio_p_1_4_3.Value.ToString();
            info[7] = lbl_mpnio_p_1_5_1.Text + ";" + num_mpnio_p_1_5_1.Value.ToString();
            info[8] = lbl_mpnio_p_1_5_2.Text + ";" + num_mpnio_p_1_5_2.Value.ToString();
            info[9] = lbl_mpnio_p_1_5_3.Text + ";" + num_mpnio_p_1_5_3.Value.ToString();
            info[10] = lbl_mpnio_p_1_6_1.Text + ";" + num_mpnio_p_1_6_1.Value.ToString();
            info[11] = lbl_mpnio_p_1_10_1.Text + ";" + num_mpnio_p_1_10_1.Value.ToString();
            info[12] = lbl_mpnio_p_1_11_1.Text + ";" + num_mpnio_p_1_11_1.Value.ToString();
            info[13] = lbl_mpnio_p_1_13_1.Text + ";" + num_mpnio_p_1_13_1.Value.ToString();
            info[14] = lbl_mpnio_p_1_13_2.Text + ";" + num_mpnio_p_1_13_2.Value.ToString();
            info[15] = lbl_mpnio_p_1_14_0.Text + ";" + num_mpnio_p_1_14_0.Value.ToString();
            info[16] = lbl_mpnio_p_2_0_3.Text + ";" + num_mpnio_p_2_0_3.Value.ToString();
            info[17] = lbl_mpnio_p_2_0_4.Text + ";" + num_mpnio_p_2_0_4.Value.ToString();
            info[18] = lbl_mpnio_p_2_1_1.Text + ";" + num_mpnio_p_2_1_1.Value.ToString();
            info[19] = lbl_mpnio_p_2_2_1.Text + ";" + num_mpnio_p_2_2_1.Value.ToString();
            info[20] = lbl_mpnio_p_2_2_2.Text + ";" + num_mpnio_p_2_2_2.Value.ToString();
            info[21] = lbl_mpnio_p_2_2_3.Text + ";" + num_mpnio_p_2_2_3.Value.ToString();
            info[22] = lbl_mpnio_p_3_2_0.Text + ";" + num_mpnio_p_3_2_0.Value.ToString();
            info[23] = lbl_mpnio_p_3_4_0.Text + ";" + num_mpnio_p_3_4_0.Value.ToString();
            info[24] = lbl_mpnio_p_4_0_1.Text + ";" + num_mpnio_p_4_0_1.Value.ToString();
            info[25] = lbl_mpnio_p_4_1_1.Text + ";" + num_mpnio_p_4_1_1.Value.ToString();
            info[26] = lbl_mpnio_p_4_2_1.Text + ";" + num_mpnio_p_4_2_1.Value.ToString();
            // The general mpnio value comes from num_mpnio_aktuzeit and sits at index 27, matching
            // the other two groups.
            info[27] = lbl_mpnio_allgemein.Text + ";" + num_mpnio_aktuzeit.Value.ToString();
            info[28] = lbl_mpnio_p_2_0_1_1.Text + ";" + num_mpnio_p_2_0_1_1.Value.ToString();
            info[29] = lbl_mpnio_p_2_0_1_2.Text + ";" + num_mpnio_p_2_0_1_2.Value.ToString();
            info[30] = lbl_mpnio_p_2_0_2.Text + ";" + num_mpnio_p_2_0_2.Value.ToString();
            info[31] = lbl_mpnio_p_1_0_x.Text + ";" + num_mpnio_p_1_0_x.Value.ToString();
            // This is the last of the three writes that the OK button performs.
            hauptfenster.FileHdl.save_config("wait_Laufzeit_aktual_mpnio", info, hauptfenster.version());
        }

        /// <summary>
        /// Saves all three groups in a fixed order, then closes the form.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // If a save throws, the exception propagates out of the handler. The later groups are
            // then not written and Close is not reached, so the form stays open.
            save_mvk();
            save_mvkpush();
            save_mpnio();
            // Closing happens only after all three saves have returned.
            this.Close();
        }

        /// <summary>
        /// Closes without calling any save method, so values changed in the numeric controls are
        /// not stored.
        /// </summary>
        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void num_push_aktuzeit_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
