// Stand-in für die Schichtführer-Bibliothek des Herstellers (BIB_Schichtfuehrer): das Log der
// Schicht mit seiner Sicherung, die Auftragsdatei (Prüfungen je Seriennummer, Fehler und Freigabe
// des Auftrags), die Freigabe durch den Schichtführer und die Anzeige des Logs. Geschrieben nur aus
// den Aufrufen des Prüfsystems.
//
// Dateien: im Log-Ordner "schichtfuehrer_log.txt" und je Auftrag "Auftrag_<nr>.txt"; im
// Sicherungsordner die Kopie des Logs "schichtfuehrer_log.sicherung" und je Auftrag die Prüfsumme
// der Auftragsdatei "Auftrag_<nr>.pruefsumme" (SHA-256). Die Namen unterscheiden sich, damit beide
// Ordner auch derselbe sein dürfen.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BIB_Schichtfuehrer
{
    public class schichtfuehrer
    {
        public string passwort;
        readonly string log_pfad, sicherung_pfad, auftrag;
        readonly int menge, serial_retry, max_err_auftrag;

        // Stand der Auftragsdatei
        int fehler;
        string freigabe = "";
        readonly Dictionary<string, int> anzahl = new Dictionary<string, int>();
        readonly Dictionary<string, string> freigegeben_von = new Dictionary<string, string>();

        public schichtfuehrer(string log_pfad, string sicherung_pfad, string passwort, string version, string auftrag, int menge, int serial_retry, int max_err_auftrag)
        {
            this.log_pfad = log_pfad;
            this.sicherung_pfad = sicherung_pfad;
            this.passwort = passwort;
            this.auftrag = auftrag;
            this.menge = menge;
            this.serial_retry = serial_retry;
            this.max_err_auftrag = max_err_auftrag;
        }

        internal string log_datei { get { return Path.Combine(log_pfad, "schichtfuehrer_log.txt"); } }
        string log_sicherung { get { return Path.Combine(sicherung_pfad, "schichtfuehrer_log.sicherung"); } }
        string artikel_datei(string nr) { return Path.Combine(log_pfad, "Auftrag_" + nr + ".txt"); }
        string pruefsumme_datei(string nr) { return Path.Combine(sicherung_pfad, "Auftrag_" + nr + ".pruefsumme"); }

        /// <summary>Die Fehler des Auftrags haben das Maximum überschritten und der Auftrag ist nicht freigegeben.</summary>
        public bool err_auftrag { get { return fehler > max_err_auftrag && freigabe == ""; } }

        /// <summary>Hängt eine datierte Zeile (Datum;Auftrag;Text;Benutzer;OK/NOK) an das Log und an seine Sicherung.</summary>
        public void add_log(string text, string benutzer, bool ok)
        {
            string zeile = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";" + auftrag + ";" + text + ";" + benutzer + ";" + (ok ? "OK" : "NOK") + Environment.NewLine;
            Directory.CreateDirectory(log_pfad);
            Directory.CreateDirectory(sicherung_pfad);
            File.AppendAllText(log_datei, zeile, Encoding.UTF8);
            File.AppendAllText(log_sicherung, zeile, Encoding.UTF8);
        }

        internal string[] log_zeilen()
        {
            return File.Exists(log_datei) ? File.ReadAllLines(log_datei, Encoding.UTF8) : new string[0];
        }

        /// <summary>Das Log stimmt nicht mehr mit seiner Sicherung überein (geändert oder eines von beiden gelöscht).</summary>
        public bool check_log_manipulation()
        {
            bool log = File.Exists(log_datei), sicherung = File.Exists(log_sicherung);
            if (!log && !sicherung) return false;
            if (log != sicherung) return true;
            return !File.ReadAllBytes(log_datei).SequenceEqual(File.ReadAllBytes(log_sicherung));
        }

        public void log_sicherung_wiederherstellen()
        {
            if (File.Exists(log_sicherung)) File.Copy(log_sicherung, log_datei, true);
        }

        /// <summary>
        /// Lädt die Auftragsdatei. Ein neuer Auftrag bekommt eine neue Datei. sperre: die Datei passt
        /// nicht mehr zu ihrer Prüfsumme; "Datei geloescht": die Prüfsumme ist da, die Datei nicht;
        /// "Fehler": die Datei lässt sich nicht lesen.
        /// </summary>
        public void lade_artikel_datei(ref bool sperre, ref bool hat_datei, ref string text)
        {
            string datei = artikel_datei(auftrag), summe = pruefsumme_datei(auftrag);
            sperre = false;
            text = "";
            if (!File.Exists(datei))
            {
                hat_datei = !File.Exists(summe);
                if (hat_datei) speichern(); else text = "Datei geloescht";
                return;
            }
            try { lesen(File.ReadAllLines(datei, Encoding.UTF8)); }
            catch (Exception)
            {
                hat_datei = false;
                text = "Fehler";
                return;
            }
            hat_datei = true;
            sperre = !File.Exists(summe) || File.ReadAllText(summe).Trim() != pruefsumme(datei);
        }

        /// <summary>Zählt die Prüfung der Seriennummer (mit nur_schlechte nur die schlechten) und die Fehler des Auftrags.</summary>
        public void add_artikel(string serial, bool ok, bool nur_schlechte)
        {
            if (!ok) fehler++;
            if (!ok || !nur_schlechte)
            {
                anzahl[serial] = (anzahl.TryGetValue(serial, out int n) ? n : 0) + 1;
                add_log("Serial: " + serial + " geprüft", "", ok);
            }
            speichern();
        }

        /// <summary>Die Seriennummer wurde öfter geprüft, als Wiederholungen erlaubt sind.</summary>
        public bool get_err_serial(string serial)
        {
            return anzahl.TryGetValue(serial, out int n) && n > serial_retry;
        }

        public void clear_anzahl_serials(string serial, string benutzer)
        {
            anzahl[serial] = 0;
            freigegeben_von[serial] = benutzer;
            speichern();
        }

        public void auftragsfreigabe(string benutzer)
        {
            freigabe = benutzer == "" ? "-" : benutzer;
            speichern();
        }

        /// <summary>Entzieht dem Auftrag nr die Freigabe; false, wenn es weder Datei noch Freigabe gibt oder die Datei nicht stimmt.</summary>
        public bool clear_auftragsfreigabe(string nr)
        {
            if (!File.Exists(artikel_datei(nr))) return false;
            schichtfuehrer anderer = new schichtfuehrer(log_pfad, sicherung_pfad, passwort, "", nr, 0, serial_retry, max_err_auftrag);
            bool sperre = false, hat_datei = false;
            string text = "";
            anderer.lade_artikel_datei(ref sperre, ref hat_datei, ref text);
            if (sperre || !hat_datei || anderer.freigabe == "") return false;
            anderer.freigabe = "";
            anderer.speichern();
            return true;
        }

        /// <summary>Nach der Freigabe einer Manipulation durch den Schichtführer: der jetzige Stand gilt und wird neu gesichert.</summary>
        internal void manipulation_freigeben(string benutzer)
        {
            speichern();
            add_log("Manipulation freigegeben", benutzer, true);
        }

        void lesen(string[] zeilen)
        {
            foreach (string zeile in zeilen.Where(z => z.Trim() != ""))
            {
                string[] f = zeile.Split(';');
                switch (f[0])
                {
                    case "Auftrag": case "Menge": break;
                    case "Fehler": fehler = int.Parse(f[1]); break;
                    case "Freigabe": freigabe = f[1]; break;
                    case "Serial":
                        anzahl[f[1]] = int.Parse(f[2]);
                        if (f.Length > 3) freigegeben_von[f[1]] = f[3];
                        break;
                    default: throw new FormatException(zeile);
                }
            }
        }

        void speichern()
        {
            List<string> zeilen = new List<string> { "Auftrag;" + auftrag, "Menge;" + menge, "Fehler;" + fehler, "Freigabe;" + freigabe };
            foreach (var s in anzahl)
                zeilen.Add("Serial;" + s.Key + ";" + s.Value + (freigegeben_von.ContainsKey(s.Key) ? ";" + freigegeben_von[s.Key] : ""));
            Directory.CreateDirectory(log_pfad);
            Directory.CreateDirectory(sicherung_pfad);
            File.WriteAllLines(artikel_datei(auftrag), zeilen, Encoding.UTF8);
            File.WriteAllText(pruefsumme_datei(auftrag), pruefsumme(artikel_datei(auftrag)));
        }

        static string pruefsumme(string datei)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(File.ReadAllBytes(datei))).Replace("-", "");
        }
    }

    /// <summary>
    /// Zeigt die Meldung und fragt Name und Passwort des Schichtführers. OK nur mit dem Passwort des
    /// Schichtführers; ein falsches Passwort schließt mit Abbrechen. user_name hält den Namen.
    /// Bei einer Manipulation (manipulation = true) gilt nach der Freigabe der jetzige Stand der Auftragsdatei.
    /// </summary>
    public class frm_schichtfuehrer_meldung : Form
    {
        public string user_name = "";
        public Label lbl_text;
        public TextBox txt_name, txt_passwort;
        public Button btn_ok, btn_abbrechen;
        readonly schichtfuehrer schicht;
        readonly bool manipulation;

        public frm_schichtfuehrer_meldung(schichtfuehrer schicht, string text, bool manipulation)
        {
            this.schicht = schicht;
            this.manipulation = manipulation;
            Text = "Schichtführer";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            lbl_text = new Label { Text = text, AutoSize = true, MaximumSize = new Size(500, 0), Font = new Font(Font.FontFamily, 12), Location = new Point(10, 10) };
            Controls.Add(lbl_text);
            int y = 18 + lbl_text.PreferredHeight;
            txt_name = new TextBox { Width = 250, Location = new Point(130, y) };
            txt_passwort = new TextBox { Width = 250, UseSystemPasswordChar = true, Location = new Point(130, y + 30) };
            Controls.Add(new Label { Text = "Schichtführer:", AutoSize = true, Location = new Point(10, y + 3) });
            Controls.Add(txt_name);
            Controls.Add(new Label { Text = "Passwort:", AutoSize = true, Location = new Point(10, y + 33) });
            Controls.Add(txt_passwort);
            btn_ok = new Button { Text = "OK", Location = new Point(10, y + 64) };
            btn_abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(95, y + 64) };
            btn_ok.Click += (s, e) => bestaetigen();
            Controls.Add(btn_ok);
            Controls.Add(btn_abbrechen);
            ClientSize = new Size(Math.Max(400, lbl_text.PreferredWidth + 20), y + 100);
            AcceptButton = btn_ok;
            CancelButton = btn_abbrechen;
        }

        void bestaetigen()
        {
            if (txt_passwort.Text != schicht.passwort)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            user_name = txt_name.Text;
            if (manipulation) schicht.manipulation_freigeben(user_name);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Zeigt das Log der Schicht: eine Zeile je Eintrag, grün OK, rot NOK.</summary>
    public class frm_log : Form
    {
        public ListView lst_log;

        public frm_log(schichtfuehrer schicht)
        {
            Text = "Schichtführer - Log";
            Size = new Size(900, 500);
            StartPosition = FormStartPosition.CenterScreen;
            lst_log = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            foreach (string spalte in new[] { "Datum", "Auftrag", "Text", "Benutzer", "Ergebnis" })
                lst_log.Columns.Add(spalte, spalte == "Text" ? 400 : 120);
            foreach (string zeile in schicht.log_zeilen())
            {
                string[] f = zeile.Split(';');
                ListViewItem item = new ListViewItem(f);
                item.BackColor = f[f.Length - 1] == "OK" ? Color.YellowGreen : Color.Red;
                lst_log.Items.Add(item);
            }
            Controls.Add(lst_log);
        }
    }
}
