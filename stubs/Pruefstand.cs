// Stand-in: der Prüfstand. Die Geräte-Stand-ins in diesem Projekt halten den Zustand, den ihre
// Setter ihnen geben, und beantworten ihre Messungen aus einer kleinen Prüfstand-Datei, die ein
// Test oder ein Versuch schreibt. So zeigt der Prüfstand ein gutes oder ein schlechtes Modul.
//
// Datei: Umgebungsvariable PRUEFSTAND, sonst "pruefstand.aim" neben dem Programm.
// Zeile: geraet;kanal;wert[;zustand=wert ...]
//   geraet  z. B. multimeter, mvk, ida100, cube, cubev2, kamera, netzteil, io
//   kanal   Kanal oder Index der Messung, z. B. 101, strom0, 12
//   zustand optionale Bedingungen an den Zustand, den die Setter gesetzt haben, z. B.
//           netzteil.volt1=24.000 oder io.di1=11111111; von den passenden Zeilen gilt die mit
//           den meisten Bedingungen, bei Gleichstand die spätere.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Device
{
    public static class Pruefstand
    {
        static readonly Dictionary<string, string> zustand = new Dictionary<string, string>();

        public static string Datei
        {
            get
            {
                string pfad = Environment.GetEnvironmentVariable("PRUEFSTAND");
                return string.IsNullOrEmpty(pfad) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pruefstand.aim") : pfad;
            }
        }

        public static void Setze(string name, object wert)
        {
            lock (zustand) zustand[name] = Convert.ToString(wert, CultureInfo.InvariantCulture);
        }

        public static string Zustand(string name)
        {
            lock (zustand) return zustand.TryGetValue(name, out string wert) ? wert : "";
        }

        public static void Zuruecksetzen()
        {
            lock (zustand) zustand.Clear();
        }

        /// <summary>Der Wert der Messung, oder vorgabe, wenn die Datei keine passende Zeile hat.</summary>
        public static string Lies(string geraet, string kanal, string vorgabe)
        {
            string[] zeilen;
            try { zeilen = File.ReadAllLines(Datei); }
            catch (IOException) { return vorgabe; }
            catch (UnauthorizedAccessException) { return vorgabe; }

            string wert = vorgabe;
            int beste = -1;
            foreach (string zeile in zeilen)
            {
                string[] teil = zeile.Split(';');
                if (teil.Length < 3 || teil[0].Trim() != geraet || teil[1].Trim() != kanal) continue;
                bool passt = true;
                for (int i = 3; i < teil.Length && passt; i++)
                {
                    string[] bedingung = teil[i].Split('=');
                    if (bedingung.Length != 2 || Zustand(bedingung[0].Trim()) != bedingung[1].Trim()) passt = false;
                }
                if (passt && teil.Length - 3 >= beste)
                {
                    beste = teil.Length - 3;
                    wert = teil[2].Trim();
                }
            }
            return wert;
        }

        /// <summary>Eine Zahl der Datei, in der Schreibweise der aktuellen Kultur.</summary>
        public static string Zahl(string geraet, string kanal, string vorgabe)
        {
            string wert = Lies(geraet, kanal, vorgabe);
            if (double.TryParse(wert, NumberStyles.Float, CultureInfo.InvariantCulture, out double zahl))
                return zahl.ToString(CultureInfo.CurrentCulture);
            return wert;
        }

        public static bool Ja(string geraet, string kanal, bool vorgabe)
        {
            string wert = Lies(geraet, kanal, vorgabe ? "1" : "0").ToLowerInvariant();
            return wert == "1" || wert == "true" || wert == "ja";
        }
    }
}
