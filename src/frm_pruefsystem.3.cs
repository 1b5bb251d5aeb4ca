/*
 * Tracks failing serial numbers and locks the test system once their count reaches a configured
 * limit, then shows a shift-lead dialog that either releases the lock or keeps it. It also puts a
 * menu toggle behind a password, fits label text by trying font sizes, fetches a MAC address from
 * a database with one retry of the link check, and adds test results to three lists from any
 * thread. lst_serials links add_new_seriel and system_sperr_check: the first fills it without
 * duplicates, and the second compares its count with the limit and clears it on release.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        #region Tooladdon------------------
        /// <summary>
        /// A linear scan keeps lst_serials free of duplicates, so a serial that fails repeatedly
        /// counts only once toward the lock limit.
        /// </summary>
        private void add_new_seriel(String serial)
        {
            for (int i = 0; i < lst_serials.Count; i++)
            {
                if (lst_serials[i] == serial) return;
            }
            lst_serials.Add(serial);
        }

        private bool system_sperr_check()
        {
            // The lock starts when the number of distinct serials reaches the limit, e.g. limit 3
            // and three different serials. It also starts when system_sperre is already true, so a
            // lock stays in place on later calls until it is released.
            if (lst_serials.Count >= sperre_pruefsystem_nach_fehler_anzahl || system_sperre == true)
            {

                //sperre
                system_sperre_write(true);
                system_sperre = true;
                BIB_Schichtfuehrer.schichtfuehrer schichtfuehrer = new BIB_Schichtfuehrer.schichtfuehrer(Schichtfuehrer_Log_pfad, Schichtfuehrer_sicherung_pfad, Schichtfuehrer_Passwort, version(), lbl_Auftragsnummer.Text, 0, Schichtfuehrer_serial_retry, Schichtfuehrer_max_err_auft);
                BIB_Schichtfuehrer.frm_schichtfuehrer_meldung schichtfuehrer_meldung = new BIB_Schichtfuehrer.frm_schichtfuehrer_meldung(schichtfuehrer, "Das Prüfsystem wurd gesperrt. Es könnte ein Defekt am Prüfsystem vorliegen.\nBitte wenden Sie sich an den Schichtführer oder an die Prüftechnik. \n\nAuftrag freigeben?", false);
                // Any result other than OK, such as Cancel or closing the dialog, keeps the lock.
                // The menu and exit button come back, the test is reinitialized, and true is
                // returned so the caller stops.
                if (schichtfuehrer_meldung.ShowDialog() != DialogResult.OK)
                {
                    schichtfuehrer_meldung.Dispose();
                    menuStrip1.Enabled = true;
                    btn_exit.Visible = true;
                    //Prüfsystem wieder initialisieren
                    reinit_prüfung(false);
                    //Auftrag nicht freigeben
                    MessageBox.Show("Das Prüfsystem wurd gesperrt. Es könnte ein Defekt am Prüfsystem vorliegen.\n\n" +
                    "Diese Sperre kann nur durch den Schichtführer oder die Prüftechnik aufgehoben werden", "Sperre",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                else
                {
                    //entsperren
                    lst_serials.Clear();
                    // On release the serial list is cleared first, so counting starts again from
                    // zero. The reset is then logged, and both the stored lock flag and the
                    // in-memory lock flag are cleared.
                    schichtfuehrer.add_log("Pruefsystemsperre \"Max Fehler hintereinander überschritten\" reset", "",true);
                    system_sperre_write(false);
                    system_sperre = false;
                    schichtfuehrer_meldung.Close();
                    schichtfuehrer_meldung.Dispose();
                    return false;
                }
            }
            else return false;

        }

        private void TSM_Zusatz_direkt_soft_prog_gruppe_start_Click(object sender, EventArgs e)
        {
            // The menu item is disabled while the password dialog is open, so it cannot be clicked
            // again, and is enabled again after the dialog closes.
            TSM_Zusatz_direkt_soft_prog_gruppe_start.Enabled = false;
            frm_passwort frmpasswort = new frm_passwort(this, passwd);
            if (frmpasswort.ShowDialog() == DialogResult.OK)
            {

                // The flag is set to the opposite of the item's Checked state as read here. A
                // refused password leaves the flag unchanged.
                if (TSM_Zusatz_direkt_soft_prog_gruppe_start.Checked == false)
                {
                    //direktes überspringen der Softwareprogrammierung wenn es nicht die letzte Pruefung ist.
                    start_ohne_analog_gruppe = true;

                }
                else
                {
                    start_ohne_analog_gruppe = false;
                }
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            frmpasswort.Dispose();
            TSM_Zusatz_direkt_soft_prog_gruppe_start.Enabled = true;
        }
        #endregion
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Schriftgröße anpassen
        /// </summary>
        private void SizeLabelFont(System.Windows.Forms.Label lbl)
        {
            // See if there is a Text.
            var font_size = 100;

            String dummystring = lbl.Text;
            // Empty text leaves the label's font unchanged.
            if (dummystring.Length > 0)
            {
                // Find the maximum font size that fits that text.
                int width = lbl.DisplayRectangle.Width - 3;
                // A 3-pixel margin is taken off each dimension before measuring.
                int height = lbl.DisplayRectangle.Height - 3;
                using (Graphics gr = lbl.CreateGraphics())
                {
                    // Sizes grow from 1 until the text overflows; the last fitting size is kept,
                    // e.g. overflow at 13 gives 12, but never less than 1. If nothing overflows,
                    // 100 stays.
                    for (int size = 1; size <= 100; size++)
                    {
                        using (Font font = new Font(lbl.Font.FontFamily, size))
                        {
                            SizeF text_size = gr.MeasureString(dummystring, font);
                            if (text_size.Width > width || text_size.Height > height)
                            {
                                font_size = Math.Max(1, size - 1);
                                break;
                            }
                        }
                    }
                }

                // Only the font family carries over, so the new font uses regular style with the
                // computed size.
                lbl.Font = new Font(lbl.Font.FontFamily, font_size);
            }
        }

        /// <summary>
        /// The return value only reports a failed database link. mac changes through ref only when
        /// the lookup, with spaces removed, is not empty, and it is stored lowercase, e.g. "00 1A
        /// 2B" becomes "001a2b". With the comparison switched off, it returns false and leaves mac
        /// as it was.
        /// </summary>
        public bool get_mac( String serielnumber, ref String mac)
        {
            bool db_error = false;
            if (mac_vergleich_mit_valdalio_db == true)
            {
                //Objekt erzeugen
                Prüfsystem.Global.valdalio_db murrdb = new Global.valdalio_db(allg, Valdalio_DB_UID, Valdalio_DB_PWD, Valdalio_DB_Database, Valdalio_DB_server, Valdalio_DB_pruefgeraet_nr, Valdalio_DB_File_Pfad,provider,FT);
                // The link is checked at most twice, with 500 ms pauses. The MAC lookup still runs
                // even when db_error is set.
                if (murrdb.check_Database_link()==false)
                {
                    System.Threading.Thread.Sleep(500);
                    if (murrdb.check_Database_link() == false)
                    {
                        System.Threading.Thread.Sleep(500);
                        db_error = true;
                    }
                }
                string str_mac = "";
                str_mac = murrdb.GetMac_Adress(serielnumber, Valdalio_DB_Proc_Station);
                str_mac = str_mac.Replace(" ", "");
                if (str_mac != "")
                    mac = str_mac.ToLower();

            }
            return db_error;
        }

        private void einzelpruefung_add(ListViewItem item)
        {
            // Invoke runs the additions on the UI thread and waits for them, so worker threads can
            // call this.
            lst_pruefung.Invoke((MethodInvoker)delegate
            {
                lst_pruefung.Items.Add(item);
                // lst_ok_nio gets "1" for a YellowGreen background and "2" for any other color.
                // The three lists stay aligned by index.
                lst_ok_nio.Items.Add(item.BackColor == Color.YellowGreen ? "1" : "2");
                lst_zusatz_titel.Items.Add(item.Text);
                // The list scrolls so the newest entry is visible.
                lst_pruefung.EnsureVisible(lst_pruefung.Items.Count - 1);
            });
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
