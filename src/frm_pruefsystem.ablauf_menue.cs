using System;
using System.Windows.Forms;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        private void TSM_Hold_ON_spezifischer_Pruefung_Click(object sender, EventArgs e)
        {
        }

        private void tsm_abaluf_bearbeiten_Click(object sender, EventArgs e)
        {
        }

        private void tsm_pruefablauf_auswahl_Click(object sender, EventArgs e)
        {
        }

        private void TSM_ablauf_erweitert_show_Click(object sender, EventArgs e)
        {
        }

        private void eDITToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void startenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void spzeditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
