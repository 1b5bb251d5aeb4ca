using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        /// <summary>
        /// Fragt jedes Prüfgerät nach einer Antwort und füllt lst_lan_status mit den
        /// Netzwerkadaptern dieses Rechners; true, wenn alle geantwortet haben.
        /// </summary>
        internal bool aktu_geraete_status(bool pruefung)
        {
            if (InvokeRequired) return (bool)Invoke(new Func<bool, bool>(aktu_geraete_status), pruefung);

            bool sichtbar = lbl_suche_Geraete.Visible;
            lbl_suche_Geraete.Visible = true;
            lbl_suche_Geraete.BringToFront();
            Application.DoEvents();

            bool alle = true;
            if (murr || murr_3) alle &= murrCube.set_cube_free();
            if (valdalio) alle &= valdalioCube.set_cube_free();
            alle &= cls_Mvk.aktualisiere_laufzeitdaten() || !pruefung;
            steuer_multimeter.waitfor();

            lst_lan_status.Items.Clear();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                ListViewItem item = new ListViewItem(adapter.Name);
                item.SubItems.Add(adapter.OperationalStatus.ToString());
                item.SubItems.Add((adapter.Speed / 1000000).ToString() + " MBit/s");
                lst_lan_status.Items.Add(item);
            }

            lbl_suche_Geraete.Visible = sichtbar;
            return alle;
        }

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
