// Stand-ins für die allgemeine Bibliothek des Prüfsystems: das Debug-Log, die Dateiablage der
// Einstellungen und die Netzwerkaufzeichnung.
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DLL_Pruefsystem_allg
{
    /// <summary>Hält das Debug-Log eines Prüflings.</summary>
    public class allg
    {
        public ListBox lst_debug_log = new ListBox();
    }

    /// <summary>Speichert Einstellungen als "name;wert"-Zeilen in &lt;config_dir&gt;&lt;schluessel&gt;.aim.</summary>
    public class FileHdl
    {
        readonly string config_dir;
        public FileHdl(string config_dir) { this.config_dir = config_dir; }

        public void save_config(string schluessel, string[] zeilen, string version)
        {
            Directory.CreateDirectory(config_dir);
            File.WriteAllLines(Path.Combine(config_dir, schluessel + ".aim"), zeilen.Where(z => z != null));
        }
    }
}

namespace PCAPLib
{
    /// <summary>
    /// Stand-in für die Netzwerkaufzeichnung: er zeichnet nichts auf, legt aber die Datei als
    /// leere pcap-Aufzeichnung an (nur der Dateikopf).
    /// </summary>
    public class dump_net
    {
        public string datei;

        public void start_dump(string pfad, string dateiname)
        {
            Directory.CreateDirectory(pfad);
            datei = Path.Combine(pfad, dateiname);
            using (var w = new BinaryWriter(File.Create(datei)))
            {
                w.Write(0xa1b2c3d4u); w.Write((ushort)2); w.Write((ushort)4);
                w.Write(0); w.Write(0u); w.Write(65535u); w.Write(1u);
            }
        }

        public void stop_dump() { datei = null; }
    }
}
