using System;
using System.IO;
using System.Windows.Forms;
using Prüfsystem;

namespace Tests
{
    /// <summary>Ein eigener Einstellungsordner und eine Prüfstand-Datei je Test, und das Hauptfenster wie Program.Main es startet.</summary>
    static class Umgebung
    {
        /// <summary>Der Ordner der Tests (mit dem Programm, den Prüfstand-Dateien und config/).</summary>
        public static readonly string Ordner = Path.GetDirectoryName(typeof(Umgebung).Assembly.Location);
        static readonly string mitgeliefert = Path.Combine(Ordner, "config");

        /// <summary>Eine Kopie der mitgelieferten Einstellungen in einem neuen Ordner (mit Trenner am Ende).</summary>
        public static string NeuerConfigOrdner()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pruefsystem_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            if (Directory.Exists(mitgeliefert))
                foreach (string datei in Directory.GetFiles(mitgeliefert))
                    File.Copy(datei, dir + Path.GetFileName(datei));
            return dir;
        }

        /// <summary>Schreibt die Prüfstand-Datei, aus der die Geräte-Stand-ins ihre Messwerte lesen.</summary>
        public static void Pruefstand(string dir, params string[] zeilen)
        {
            File.WriteAllLines(dir + "pruefstand.aim", zeilen);
            Environment.SetEnvironmentVariable("PRUEFSTAND", dir + "pruefstand.aim");
        }

        public static frm_pruefsystem Starte(string dir)
        {
            Oberflaeche.Zuruecksetzen();
            return Oberflaeche.Run(() =>
            {
                frm_pruefsystem f = new frm_pruefsystem();
                f.config_dir = dir;
                f.Show();
                return f;
            });
        }

        public static void Beende(frm_pruefsystem f)
        {
            Oberflaeche.Freigeben();
            Oberflaeche.Run(() => f.Close());
        }
    }
}
