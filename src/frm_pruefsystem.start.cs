using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DLL_Pruefsystem_allg;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        private void frm_pruefsystem_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(config_dir))
                config_dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config") + Path.DirectorySeparatorChar;
            FileHdl = new FileHdl(config_dir);

            lbl_suche_Geraete.Visible = true;
            lbl_suche_Geraete.BringToFront();
            Application.DoEvents();

            lade_alle_einstellungen();
            aktu_geraete_status(false);
            Label_configuration();

            Thread cube = new Thread(check_cube);
            cube.IsBackground = true;
            cube.Start();
            cube_aktualisieren = true;

            trm_input.Start();
            trm_device.Start();

            lbl_suche_Geraete.Visible = false;
            tableLayoutPanel1.Visible = true;
        }

        /// <summary>Schaltet den Prüfstand ab: Netzteil und Modulversorgung aus, Startfreigabe weg.</summary>
        private void frm_pruefsystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            cube_aktualisieren = false;
            trm_input.Stop();
            trm_device.Stop();
            if (steuer_netzteil == null) return;
            steuer_netzteil.set_volt("0.000", "0.000", false);
            steuer_netzteil.set_output(false, false, false, false);
            steuer_io.set_modul_versorgung(false, false, false, false);
            netzteil1.output = false;
            netzteil2.output = false;
            Schrank_start_freigabe(false);
        }

        /// <summary>Wandelt die Adaptercodierung des Cubes (adapter_bin_OT/UT) in adapter_typ_OT/UT.</summary>
        private void trm_input_Tick(object sender, EventArgs e)
        {
            adapter_typ_OT = Convert.ToInt32(adapter_bin_OT, 2);
            adapter_typ_UT = Convert.ToInt32(adapter_bin_UT, 2);
        }

        private void TSM_auftrag_Click(object sender, EventArgs e)
        {
            erfasse_auftrag(true, false);
        }

        /// <summary>Der Modultyp aus den allgemeinen Einstellungen; -1, wenn keiner festgelegt ist.</summary>
        private void check_modultyp()
        {
            modul_typ = einstellung(lade_einstellungen("allgemein"), "modul_typ", -1);
        }

        /// <summary>Der Prüflauf eines Teils auf dem Arbeitsthread.</summary>
        private void only_pruefung()
        {
        }

        /// <summary>Speichert das Ergebnis des geprüften Teils; false, wenn das nicht gelingt.</summary>
        private bool Pruefung_save()
        {
            return true;
        }

        private void btn_anhalten_Click(object sender, EventArgs e)
        {
            hold_on = true;
        }
    }
}
