// Stand-ins für die Laufzeitdaten-Schnittstellen der Prüflinge (MVK-Safety und IDA 100) über
// das Netzwerk. Sie sprechen mit keinem Modul: Ausgaben werden als Zustand festgehalten, die
// Laufzeitdaten kommen aus der Prüfstand-Datei (Geräte "mvk" und "ida100").
using System;
using System.Globalization;
using Device;

namespace Communication_Library
{
    /// <summary>Stand-in für die Laufzeitdaten-Schnittstelle eines MVK-Moduls.</summary>
    public class cls_mvk
    {
        protected readonly string geraet;
        public string adresse;

        public cls_mvk(string adresse) : this("mvk", adresse) { }
        protected cls_mvk(string geraet, string adresse) { this.geraet = geraet; this.adresse = adresse; }

        /// <summary>Holt die Laufzeitdaten; false, wenn das Modul nicht antwortet.</summary>
        public bool aktualisiere_laufzeitdaten() { return Pruefstand.Ja(geraet, "verbindung", true); }

        public double getLaufzeitWert(int index)
        {
            return double.Parse(Pruefstand.Lies(geraet, index.ToString(), "0"), CultureInfo.InvariantCulture);
        }

        /// <summary>Der Laufzeitwert als Bitfolge mit bits Stellen, höchstes Bit vorn.</summary>
        public string getLaufzeitWert_string(int index, int bits)
        {
            string wert = Pruefstand.Lies(geraet, index.ToString(), "0");
            if (wert.Length == bits && wert.Trim('0', '1') == "") return wert;
            return Convert.ToString((long)double.Parse(wert, CultureInfo.InvariantCulture), 2).PadLeft(bits, '0');
        }

        public bool setDI_Versorgung(byte master, byte slave)
        {
            Pruefstand.Setze(geraet + ".di_versorgung", master.ToString("X2") + slave.ToString("X2"));
            return Pruefstand.Ja(geraet, "verbindung", true);
        }

        public void setDO(int master, int slave)
        {
            Pruefstand.Setze(geraet + ".do", master.ToString("X2") + slave.ToString("X2"));
        }
    }

    /// <summary>Stand-in für die Laufzeitdaten-Schnittstelle eines IDA-100-Moduls.</summary>
    public class ida100 : cls_mvk
    {
        public ida100(string adresse) : base("ida100", adresse) { }
    }
}
