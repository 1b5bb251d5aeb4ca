// Stand-ins für die IO-Cubes der Schaltschränke (erste Generation und V2). Sie sprechen mit
// keinem Cube: Ausgänge werden als Zustand festgehalten, Eingänge (Start, Not-Aus,
// Adaptercodierung ...) kommen aus der Prüfstand-Datei (Geräte "cube" und "cubev2").
using Device;

namespace murrelektronik
{
    /// <summary>Stand-in für einen IO-Cube der ersten Generation (Ports mit je acht Bits).</summary>
    public class murrCube
    {
        public string adresse;
        public murrCube(string adresse) { this.adresse = adresse; }

        public bool get_port_status(int port, int bit, bool neu_lesen, int modul)
        {
            return Pruefstand.Ja("cube", port + "." + bit, false);
        }

        /// <summary>true, wenn der Cube frei für einen Schreibzugriff ist.</summary>
        public bool set_cube_free() { return Pruefstand.Ja("cube", "frei", true); }

        public void set_output(int port, int bit, bool wert, int modul)
        {
            Pruefstand.Setze("cube." + port + "." + bit, wert);
        }
    }
}

namespace murrelektronik.IoCubeV2
{
    /// <summary>Stand-in für einen IO-Cube V2 (fortlaufend nummerierte Bits).</summary>
    public class murrCubeV2
    {
        public string adresse;
        public murrCubeV2(string adresse) { this.adresse = adresse; }

        public bool get_bit(int bit) { return Pruefstand.Ja("cubev2", bit.ToString(), false); }

        public void Set_Bit(int bit, bool wert) { Pruefstand.Setze("cubev2." + bit, wert); }
    }
}
