using System;
using System.Windows.Forms;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        private void lst_pruefung_SizeChanged(object sender, EventArgs e)
        {
        }

        private void tsm_Datensicherung_Click(object sender, EventArgs e)
        {
        }

        private void TSM_beenden_Click(object sender, EventArgs e)
        {
            btn_exit_Click(sender, e);
        }

        private void TSM_Check_Click(object sender, EventArgs e)
        {
        }

        private void tsm_dummy_reset_Click(object sender, EventArgs e)
        {
        }

        private void tsm_dummy_edit_Click(object sender, EventArgs e)
        {
        }

        private void tsm_adapter_ut_ignor_Click(object sender, EventArgs e)
        {
        }

        private void tsm_schrnak_info_fenster_Click(object sender, EventArgs e)
        {
        }

        private void debugLogAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void überToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void anleitungToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void schaltplanToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void setOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void clearOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void testModusStartenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void laufzeitdatenAbholenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void extractNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void saveXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void macAbrufToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void prüfListviewAbspeichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void prüfListviewLadenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dateiAutoUploadauswahlToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void hmp4040ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void sHSwMatrixToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void eLastToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void multimeterSingelToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void plasmaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void cubeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void cubeV2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void TSM_debug_log_Click(object sender, EventArgs e)
        {
        }

        private void chk_extra_info_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
