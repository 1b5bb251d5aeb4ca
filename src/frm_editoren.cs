using System.Windows.Forms;
using Communication_Library;
using Device;
using matrixvision;

namespace Prüfsystem
{
    /// <summary>Allgemeine Konfiguration (allgemein.aim).</summary>
    public class frm_edit_all_config : frm_edit_einstellungen
    {
        public frm_edit_all_config(frm_pruefsystem hauptfenster) : base(hauptfenster, "Allgemeine Konfiguration", "allgemein", null, null, false) { }
    }

    /// <summary>Schaltschranktyp (schaltschrank.aim).</summary>
    public class frm_editor_schaltschrankart : frm_edit_einstellungen
    {
        public frm_editor_schaltschrankart(frm_pruefsystem hauptfenster) : base(hauptfenster, "Schaltschranktyp", "schaltschrank", null, null, false) { }
    }

    /// <summary>Adressen der Prüfgeräte (geraete_ip.aim).</summary>
    public class frm_edit_geraete_ip : frm_edit_einstellungen
    {
        public frm_edit_geraete_ip(frm_pruefsystem hauptfenster) : base(hauptfenster, "Geräte IP-Adressen", "geraete_ip", null, null, false) { }
    }

    /// <summary>Ausgabe des Prüfberichts (ausgabe.aim).</summary>
    public class frm_edit_ausgabe : frm_edit_einstellungen
    {
        public frm_edit_ausgabe(frm_pruefsystem hauptfenster) : base(hauptfenster, "Ausgabe Prüfbericht", "ausgabe", null, null, false) { }
    }

    /// <summary>Firmwaredateien je Modultyp (firmwarenamen.aim, "typ_nummer;datei").</summary>
    public class frm_edit_firmwarenamen : frm_edit_einstellungen
    {
        public frm_edit_firmwarenamen(frm_pruefsystem hauptfenster) : base(hauptfenster, "Firmwarenamen", "firmwarenamen", null, null, true) { }
    }

    /// <summary>Zusatzfunktionen: MAC-Vergleich, Netzwerkaufzeichnung, Upload (zusatzfunktionen.aim).</summary>
    public class frm_edit_zusatz_pruefung : frm_edit_einstellungen
    {
        public frm_edit_zusatz_pruefung(frm_pruefsystem hauptfenster) : base(hauptfenster, "Zusatzfunktionen", "zusatzfunktionen", null, null, false) { }
    }

    /// <summary>Shuntwiderstände (shunt.aim; Zeile 0 DI-Eingang, 1 Sensor, 2 Aktor).</summary>
    public class frm_edit_shunt : frm_edit_einstellungen
    {
        public frm_edit_shunt(frm_pruefsystem hauptfenster) : base(hauptfenster, "Shunt bearbeiten", "shunt", null, null, false) { }
    }

    /// <summary>Lastwiderstände (last.aim).</summary>
    public class frm_edit_last : frm_edit_einstellungen
    {
        public frm_edit_last(frm_pruefsystem hauptfenster) : base(hauptfenster, "Lastwiderstände bearbeiten", "last", null, null, false) { }
    }

    /// <summary>Die MAC-Adressendatei ("seriennummer;mac").</summary>
    public class frm_edit_mac : frm_edit_einstellungen
    {
        public frm_edit_mac(frm_pruefsystem hauptfenster) : base(hauptfenster, "MAC-Adressendatei", "mac_adressen", null, null, true) { }
    }

    /// <summary>Die Toleranzen des aktuellen Modultyps (toleranzen_&lt;Modulname&gt;.aim).</summary>
    public class frm_edit_toleranzen : frm_edit_einstellungen
    {
        public frm_edit_toleranzen(frm_pruefsystem hauptfenster) : base(hauptfenster, "Toleranzen " + hauptfenster.get_modul_name(hauptfenster.modul_typ), "toleranzen_" + hauptfenster.get_modul_name(hauptfenster.modul_typ), null, null, false) { }
    }

    /// <summary>Einstellungen der MVK-Safety (mvk.aim).</summary>
    public class frm_edit_mvk : frm_edit_einstellungen
    {
        public frm_edit_mvk(cls_mvk cls_Mvk, frm_pruefsystem hauptfenster) : base(hauptfenster, "MVK-Safety", "mvk", null, null, false) { }
    }

    /// <summary>Einstellungen des IDA 100 (ida100.aim).</summary>
    public class frm_edit_ida_100cs : frm_edit_einstellungen
    {
        public frm_edit_ida_100cs(ida100 ida100, frm_pruefsystem hauptfenster) : base(hauptfenster, "IDA 100", "ida100", null, null, false) { }
    }

    /// <summary>Der LED-Test: die Referenzdateien bildpunkte_*.shsw der Kamera.</summary>
    public class frm_edit_LEDs : Form
    {
        public frm_edit_LEDs(frm_pruefsystem hauptfenster, steuer_multimeter steuer_multimeter, steuer_io steuer_io, steuer_netzteil steuer_netzteil, MatrixVisionCam MatrixVisionCam)
        {
            Text = "LED-Test bearbeiten";
        }
    }

    /// <summary>Einstellungen der Datenbanken (datenbank.aim).</summary>
    public class frm_database : frm_edit_einstellungen
    {
        public frm_database(frm_pruefsystem hauptfenster) : base(hauptfenster, "Datenbank", "datenbank", null, null, false) { }
    }
}
