/*
 * Handlers of the test-sequence menu. Four of them share one pattern: the item is disabled and
 * frm_passwort asks for the admin password held in passwd. Only an OK result opens an editor,
 * toggles a flag or stores a new sequence name; any other result shows an access-denied message,
 * and the item is enabled again in both cases. startenToolStripMenuItem runs only_pruefung_ablauf
 * on a worker thread and keeps the UI thread pumping messages until the thread ends.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        /// <summary>Zeigt während der Prüfung den Anhalten-Knopf: ab dem Schritt, bei dem er gedrückt wird, hält der Ablauf an.</summary>
        private void TSM_Hold_ON_spezifischer_Pruefung_Click(object sender, EventArgs e)
        {
            TSM_Hold_ON_spezifischer_Pruefung.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Sets the flag to the opposite of the item's current Checked state; this handler
                // does not change the check mark itself.
                hold_on_btn = !TSM_Hold_ON_spezifischer_Pruefung.Checked;
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            TSM_Hold_ON_spezifischer_Pruefung.Enabled = true;
        }

        private void tsm_abaluf_bearbeiten_Click(object sender, EventArgs e)
        {
            tsm_abaluf_bearbeiten.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_ablauf tol_edit = new frm_edit_ablauf(this, "Plasma Toleranzen " + Plasma_ablauf_name, true);
                tol_edit.ShowDialog();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            tsm_abaluf_bearbeiten.Enabled = true;
        }

        private void tsm_pruefablauf_auswahl_Click(object sender, EventArgs e)
        {
            tsm_pruefablauf_auswahl.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_inputbox auswahl = new frm_inputbox("Prüfablaufauswahl", "Ablaufdatei (ohne .aim):");
                // Prefilled with the current name, so confirming without a change stores the same
                // value.
                auswahl.txt_eingabe.Text = Plasma_ablauf_name;
                if (auswahl.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The name is kept without the .aim extension, as the prompt asks, and written
                    // to allgemein.aim so it survives a restart.
                    Plasma_ablauf_name = auswahl.rueckgabe;
                    schreibe_einstellung("allgemein", "Plasma_ablauf_name", Plasma_ablauf_name);
                }
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            tsm_pruefablauf_auswahl.Enabled = true;
        }

        private void TSM_ablauf_erweitert_show_Click(object sender, EventArgs e)
        {
            TSM_ablauf_erweitert_show.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Same toggle as in the hold handler, applied to plasma_erweiterte_ansicht.
                plasma_erweiterte_ansicht = !TSM_ablauf_erweitert_show.Checked;
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            TSM_ablauf_erweitert_show.Enabled = true;
        }

        private void eDITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the editor without the password prompt that tsm_abaluf_bearbeiten_Click uses.
            frm_edit_ablauf edit = new frm_edit_ablauf(this, "Prüfablauf " + Plasma_ablauf_name, false);
            edit.ShowDialog();
        }

        /// <summary>Führt den Prüfablauf allein aus, auf dem Arbeitsthread wie der Prüflauf; btn_exit bricht ihn ab.</summary>
        private void startenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu stays disabled for the whole run, because the DoEvents loop below lets the
            // user act on the form while the worker runs.
            menuStrip1.Enabled = false;
            clear_pruefergebnis();
            lbl_work.Visible = true;

            // The lambda reads Plasma_ablauf_name when the thread starts; each run replaces the
            // worker field.
            worker = new Thread(() => only_pruefung_ablauf(Plasma_ablauf_name));
            worker.Start();
            // Polls every 10 ms, and DoEvents processes pending messages so the window keeps
            // repainting and btn_exit can be clicked. pruefung_laeuft is set on each pass and
            // cleared only after the thread has ended.
            while (worker.IsAlive)
            {
                pruefung_laeuft = true;
                Thread.Sleep(10);
                Application.DoEvents();
            }
            pruefung_laeuft = false;

            lbl_work.Visible = false;
            menuStrip1.Enabled = true;
        }

        private void spzeditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_ablauf_text editor = new frm_ablauf_text(this);
            editor.ShowDialog();
        }
    }
}
