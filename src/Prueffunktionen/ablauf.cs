using System.Windows.Forms;
using Communication_Library;
using Device;
using DLL_Pruefsystem_allg;
using matrixvision;

namespace Prüfsystem.Prueffunktionen
{
    /// <summary>Der Prüfablauf aus einer Ablaufdatei, für die Modultypen, die Pruefablauf_mvk nicht bedient.</summary>
    public class ablauf
    {
        public class stc_ablauf_infos
        {
            public int adapter_typ_OT;
            public string Artikelnummer, config_dir, pruefporg_version, serial, mac_soll_modul, xml_pruefgruppe_text;
            public allg allg;
            public FileHdl FileHdl;
            public bool murr_2, murr_3, erweiterte_ansicht, debug_modus, hold_on_pruefung;
        }

        public int progressbar;

        public ablauf(stc_ablauf_infos infos, string ablauf_name, cls_mvk cls_Mvk, steuer_netzteil steuer_netzteil, steuer_matrix steuer_matrix, steuer_last steuer_last, steuer_multimeter steuer_multimeter, MatrixVisionCam MatrixVisionCam, ListBox lst_ok_nio, ListBox lst_zusatz_titel)
        {
        }

        public bool Pruefablauf_starten(ListView lst_gruppe, ListView lst_pruefung, int modul_typ, bool einheiten, bool ignore_error, bool vorschau, ref string debug_ret, ref bool pruef_ok)
        {
            debug_ret = "nicht umgesetzt";
            return false;
        }

        public void set_abbruch() { }
    }
}
