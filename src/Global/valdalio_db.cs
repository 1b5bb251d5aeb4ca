using System.Collections.Generic;
using DLL_Pruefsystem_allg;

namespace Prüfsystem.Global
{
    /// <summary>Die Valdalio-Datenbank: die MAC-Adresse eines Prüflings je Prozessstation.</summary>
    public class valdalio_db
    {
        public valdalio_db(allg allg, string uid, string pwd, string database, string server, string pruefgeraet_nr, string file_pfad, string provider, bool FT)
        {
        }

        public void Database_verbinde() { }
        public bool check_Database_link() { return false; }
        public void Database_schließen() { }
        public string GetMac_Adress(string serial, string station) { return "none"; }
        public string GetMac_Adress(string serial, List<string> stationen) { return "none"; }
    }

    static class mjs_debugging
    {
    }
}
