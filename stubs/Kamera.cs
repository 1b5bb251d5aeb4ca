// Stand-in für die Kamera, die die LEDs des Prüflings prüft. Sie nimmt kein Bild auf: ob das
// Modul bereit ist und der Text dazu kommen aus der Prüfstand-Datei (Gerät "kamera").
using System;
using System.IO;
using Device;

namespace matrixvision
{
    public class MatrixVisionCam
    {
        /// <summary>Vergleicht die LED-Farben mit den Bildpunkten der Referenzdatei.</summary>
        public Tuple<bool, string> full_auto_farbe(string datei, bool warten, bool anzeigen, int versuche)
        {
            if (!File.Exists(datei)) return Tuple.Create(false, "Referenzdatei fehlt: " + datei);
            return Tuple.Create(Pruefstand.Ja("kamera", "bereit", true), Pruefstand.Lies("kamera", "text", ""));
        }
    }
}
