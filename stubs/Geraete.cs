// Stand-ins für die Prüfgeräte des Prüfstands (Netzteil, Multimeter mit E-Last, IO-Steuerung,
// Schaltmatrix, Last). Sie sprechen mit keinem Gerät: jeder Setter hält seinen Zustand im
// Prüfstand fest, jede Messung kommt aus der Prüfstand-Datei (siehe Pruefstand.cs).
using System.Globalization;

namespace Device
{
    /// <summary>Stand-in für das zweikanalige Labornetzteil (Kanal 1 US, Kanal 2 UA).</summary>
    public class steuer_netzteil
    {
        public string adresse;
        public steuer_netzteil(string adresse) { this.adresse = adresse; }

        public void set_curr(string kanal1, string kanal2, bool beide = false)
        {
            if (!string.IsNullOrEmpty(kanal1)) Pruefstand.Setze("netzteil.curr1", kanal1);
            if (!string.IsNullOrEmpty(kanal2)) Pruefstand.Setze("netzteil.curr2", kanal2);
        }

        public void set_volt(string kanal1, string kanal2, bool beide = false)
        {
            if (!string.IsNullOrEmpty(kanal1)) Pruefstand.Setze("netzteil.volt1", kanal1);
            if (!string.IsNullOrEmpty(kanal2)) Pruefstand.Setze("netzteil.volt2", kanal2);
        }

        public void set_output(bool in1, bool in2, bool out1, bool out2 = false)
        {
            Pruefstand.Setze("netzteil.in1", in1);
            Pruefstand.Setze("netzteil.in2", in2);
            Pruefstand.Setze("netzteil.out1", out1);
            Pruefstand.Setze("netzteil.out2", out2);
        }

        /// <summary>Wartet, bis die Ausgänge die Spannung erreicht haben: der Stand-in ist sofort dort.</summary>
        public void waitVolt_output(string kanal1, string kanal2) { }
    }

    /// <summary>Stand-in für einen einzelnen Netzteilausgang.</summary>
    public class netzteil
    {
        public string adresse;
        public netzteil(string adresse) { this.adresse = adresse; }
        public bool output
        {
            get { return Pruefstand.Zustand("netzteil." + adresse + ".output") == "True"; }
            set { Pruefstand.Setze("netzteil." + adresse + ".output", value); }
        }
    }

    /// <summary>Stand-in für das Multimeter mit Messstellenumschaltung und E-Last.</summary>
    public class steuer_multimeter
    {
        public string adresse;
        public steuer_multimeter(string adresse) { this.adresse = adresse; }

        public string get_volt(int kanal, string bereich) { return Pruefstand.Zahl("multimeter", kanal.ToString(), "0"); }
        public string get_strom(int kanal, string bereich, bool verbunden_lassen) { return Pruefstand.Zahl("multimeter", "strom" + kanal, "0"); }
        public string get_ohm(int kanal, string bereich) { return Pruefstand.Zahl("multimeter", "ohm" + kanal, "0"); }
        public void waitfor() { }

        public double eLast_strom { get { return double.Parse(Pruefstand.Lies("multimeter", "eLast_strom", "0"), CultureInfo.InvariantCulture); } }
        public double eLast_mess_strom { get { return double.Parse(Pruefstand.Lies("multimeter", "eLast_mess_strom", "0"), CultureInfo.InvariantCulture); } }
        public bool elast_output
        {
            get { return Pruefstand.Zustand("multimeter.elast_output") == "True"; }
            set { Pruefstand.Setze("multimeter.elast_output", value); }
        }
    }

    /// <summary>Stand-in für die Messstellenumschaltung des Multimeters.</summary>
    public class multimeter
    {
        public string adresse;
        public multimeter(string adresse) { this.adresse = adresse; }
        public void reset_multiport() { Pruefstand.Setze("multimeter.multiport", "reset"); }
        public void reset_port() { Pruefstand.Setze("multimeter.port", "reset"); }
    }

    /// <summary>Stand-in für die IO-Steuerung: Modulversorgung, DI-Bitmuster, DO-Last, Messwege.</summary>
    public class steuer_io
    {
        public string adresse;
        public steuer_io(string adresse) { this.adresse = adresse; }

        public void set_modul_versorgung(bool hav_on, bool sensor_art, bool sensor1, bool sensor2)
        {
            Pruefstand.Setze("io.versorgung", hav_on);
            Pruefstand.Setze("io.sensor_art", sensor_art);
            Pruefstand.Setze("io.sensor1", sensor1);
            Pruefstand.Setze("io.sensor2", sensor2);
        }

        public void set_modul_versorgung_valdalio2_uberspannung(bool us, bool ua)
        {
            Pruefstand.Setze("io.ueberspannung_us", us);
            Pruefstand.Setze("io.ueberspannung_ua", ua);
        }

        public void set_bitmuster_DI(string muster1, string muster2, bool zusatz = false)
        {
            Pruefstand.Setze("io.di1", muster1);
            Pruefstand.Setze("io.di2", muster2);
        }

        public bool set_bitmuster_DO(string muster, ref string info)
        {
            Pruefstand.Setze("io.do", muster);
            info = Pruefstand.Lies("io", "do_info", "");
            return info == "";
        }

        public void set_portLast(double last, ref string info)
        {
            Pruefstand.Setze("io.last", last);
            info = Pruefstand.Lies("io", "last_info", "");
        }

        public void set_Xport_DO_Strommessung(bool an, ref string info)
        {
            Pruefstand.Setze("io.do_strommessung", an);
            info = Pruefstand.Lies("io", "do_strommessung_info", "");
        }

        public void reset_Xports_DI()
        {
            Pruefstand.Setze("io.di1", "00000000");
            Pruefstand.Setze("io.di2", "00000000");
        }

        public bool strom_messung_sensor { get { return Pruefstand.Zustand("io.strom_messung_sensor") == "True"; } set { Pruefstand.Setze("io.strom_messung_sensor", value); } }
        public bool strom_messung_aktor { get { return Pruefstand.Zustand("io.strom_messung_aktor") == "True"; } set { Pruefstand.Setze("io.strom_messung_aktor", value); } }
        public bool strom_di_eingang { get { return Pruefstand.Zustand("io.strom_di_eingang") == "True"; } set { Pruefstand.Setze("io.strom_di_eingang", value); } }
        public bool null_volt_bruecke { get { return Pruefstand.Zustand("io.null_volt_bruecke") == "True"; } set { Pruefstand.Setze("io.null_volt_bruecke", value); } }
    }

    /// <summary>Stand-in für die Schaltmatrix.</summary>
    public class steuer_matrix
    {
        public string adresse;
        public steuer_matrix(string adresse) { this.adresse = adresse; }
    }

    /// <summary>Stand-in für die elektronische Last.</summary>
    public class steuer_last
    {
        public string adresse;
        public steuer_last(string adresse) { this.adresse = adresse; }
    }
}
