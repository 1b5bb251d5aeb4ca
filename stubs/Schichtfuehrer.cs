// Stand-in für die Schichtführer-Bibliothek (Log, Freigabe von Auftrag und Seriennummer).
using System.Windows.Forms;

namespace BIB_Schichtfuehrer
{
    public class schichtfuehrer
    {
        public string passwort;
        public bool err_auftrag;

        public schichtfuehrer(string log_pfad, string sicherung_pfad, string passwort, string version, string auftrag, int menge, int serial_retry, int max_err_auftrag)
        {
            this.passwort = passwort;
        }

        public void add_log(string text, string benutzer, bool ok) { }
        public void add_artikel(string serial, bool ok, bool nur_schlechte) { }
        public void auftragsfreigabe(string benutzer) { }
        public bool check_log_manipulation() { return false; }
        public void clear_anzahl_serials(string serial, string benutzer) { }
        public bool clear_auftragsfreigabe(string auftrag) { return false; }
        public bool get_err_serial(string serial) { return false; }
        public void lade_artikel_datei(ref bool sperre, ref bool hat_datei, ref string text) { hat_datei = true; }
        public void log_sicherung_wiederherstellen() { }
    }

    public class frm_schichtfuehrer_meldung : Form
    {
        public string user_name = "";
        public frm_schichtfuehrer_meldung(schichtfuehrer schicht, string text, bool manipulation) { }
    }

    public class frm_log : Form
    {
        public frm_log(schichtfuehrer schicht) { }
    }
}
