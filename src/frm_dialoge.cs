/*
 * Builds small modal input dialogs on one base form, frm_eingabe, which stacks label-and-field
 * rows from top to bottom and grows the window to fit. Each subclass adds its rows in its
 * constructor and then calls knoepfe, which must come last because the buttons go below the
 * current row position. OK runs pruefen first: only when it returns true does the dialog close
 * with OK, while Abbrechen closes with Cancel without any check. Several subclasses write the
 * accepted input from pruefen straight into the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Prüfsystem
{
    /// <summary>Grundform der kleinen Eingabedialoge: Zeilen aus Beschriftung und Feld, darunter OK und Abbrechen.</summary>
    public class frm_eingabe : Form
    {
        internal Button btn_ok = new Button(), btn_abbrechen = new Button();
        /// <summary>
        /// unten is the y position of the next row, and rechts is the largest right edge seen so
        /// far; together they set the client size.
        /// </summary>
        private int unten = 10, rechts = 10;

        public frm_eingabe(string titel)
        {
            Text = titel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            btn_ok.Text = "OK";
            btn_ok.Image = Properties.Resources.OK;
            // OK goes through bestaetigen rather than a fixed DialogResult, so a failing pruefen
            // keeps the dialog open. Enter triggers OK through AcceptButton, and Escape triggers
            // Abbrechen through CancelButton.
            btn_ok.Click += (s, e) => bestaetigen();
            btn_abbrechen.Text = "Abbrechen";
            btn_abbrechen.Image = Properties.Resources.Cancel;
            btn_abbrechen.DialogResult = DialogResult.Cancel;
            AcceptButton = btn_ok;
            CancelButton = btn_abbrechen;
        }

        /// <summary>Legt ein Steuerelement an die Stelle (x, unten) und merkt sich den rechten Rand.</summary>
        private void setze(Control feld, int x)
        {
            // Labels get their preferred size here so that Right already includes the text width
            // when rechts is updated.
            if (feld is Label) feld.Size = feld.PreferredSize;
            feld.Location = new Point(x, unten);
            Controls.Add(feld);
            rechts = Math.Max(rechts, feld.Right);
        }

        /// <summary>Eine Zeile: Beschriftung links, das Feld rechts (ohne Beschriftung über die ganze Breite).</summary>
        protected T zeile<T>(string beschriftung, T feld) where T : Control
        {
            int hoehe = feld.Height;
            if (beschriftung != null)
            {
                Label lbl = new Label { Text = beschriftung, AutoSize = true };
                setze(lbl, 10);
                setze(feld, 150);
                hoehe = Math.Max(feld.Height, lbl.Height);
            }
            else
            {
                setze(feld, 10);
                hoehe = feld.Height;
            }
            // Example: a 20 px field next to a 13 px label at unten 10 puts the next row at 10 +
            // 20 + 8 = 38, and the window grows after each row.
            unten += hoehe + 8;
            ClientSize = new Size(rechts + 10, unten + 2);
            return feld;
        }

        protected TextBox textfeld(string beschriftung, string wert)
        {
            return zeile(beschriftung, new TextBox { Text = wert, Width = 250 });
        }

        /// <summary>Setzt die Knöpfe unter die Zeilen.</summary>
        protected void knoepfe(bool mit_abbrechen)
        {
            // A hidden Abbrechen is still placed, so OK keeps its position either way.
            btn_abbrechen.Visible = mit_abbrechen;
            setze(btn_ok, 10);
            setze(btn_abbrechen, btn_ok.Right + 8);
            unten += btn_ok.Height + 10;
            ClientSize = new Size(rechts + 10, unten);
        }

        /// <summary>OK: die Eingabe übernehmen; nur wenn pruefen() zustimmt, schließt der Dialog mit OK.</summary>
        private void bestaetigen()
        {
            // pruefen may also set DialogResult itself, as the password dialog does.
            if (!pruefen()) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected virtual bool pruefen() { return true; }
    }

    /// <summary>Fragt das Admin-Passwort ab: OK nur, wenn es stimmt.</summary>
    public class frm_passwort : frm_eingabe
    {
        internal TextBox txt_passwort;
        private readonly string passwort;

        public frm_passwort(frm_pruefsystem hauptfenster, string passwd) : base("Passwort")
        {
            passwort = passwd;
            txt_passwort = textfeld("Passwort:", "");
            txt_passwort.UseSystemPasswordChar = true;
            knoepfe(true);
        }

        protected override bool pruefen()
        {
            // A wrong password sets Cancel, which closes the modal dialog at once. The caller
            // therefore sees Cancel for both a wrong entry and Abbrechen, and OK only for a match.
            if (txt_passwort.Text != passwort) DialogResult = DialogResult.Cancel;
            return txt_passwort.Text == passwort;
        }
    }

    /// <summary>Meldungen an den Bediener, nach ihrer Nummer; -1 zeigt den übergebenen Text.</summary>
    public class frm_Meldungen : frm_eingabe
    {
        internal Label lbl_meldung;

        public frm_Meldungen(frm_pruefsystem hauptfenster, string text, int id, bool mit_abbrechen) : base("Meldung")
        {
            // Ids 0, 1 and 3 to 6 replace the given text; any other id, including -1 and 2, shows
            // the text as passed. Ids 3, 4 and 5 name reference parts 1, 2 and 3.
            switch (id)
            {
                case 0: text = "Prüfling einlegen und die Prüfung mit OK starten."; break;
                case 1: text = "Prüfung beendet. Prüfling entnehmen und mit OK bestätigen."; break;
                case 3: case 4: case 5: text = "Referenzteil " + (id - 2) + " einlegen und die Prüfung mit OK starten."; break;
                case 6: text = "Referenzteil entnehmen und mit OK bestätigen."; break;
            }
            // The width is capped at 500 px and the height at 0, which means unlimited, so long
            // messages wrap and the row grows with them.
            lbl_meldung = zeile(null, new Label { Text = text, AutoSize = true, MaximumSize = new Size(500, 0), Font = new Font(Font.FontFamily, 14) });
            knoepfe(mit_abbrechen);
        }
    }

    /// <summary>Eingabe der Seriennummer des Prüflings; cancel, wenn der Bediener die Schleife beendet.</summary>
    public class frm_serial : frm_eingabe
    {
        internal TextBox txt_serial;
        /// <summary>
        /// Stays true unless a non-empty serial number was accepted, so closing by Abbrechen or by
        /// the window frame reports cancel.
        /// </summary>
        public bool cancel = true;
        private readonly frm_pruefsystem hauptfenster;

        public frm_serial(frm_pruefsystem hauptfenster) : base("Seriennummer")
        {
            this.hauptfenster = hauptfenster;
            txt_serial = textfeld("Seriennummer:", "");
            knoepfe(true);
        }

        protected override bool pruefen()
        {
            if (txt_serial.Text.Trim() == "")
            {
                MessageBox.Show("Bitte eine Seriennummer eingeben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The trimmed value goes to the main window; blank input has already kept the dialog
            // open.
            hauptfenster.lbl_serial.Text = txt_serial.Text.Trim();
            cancel = false;
            return true;
        }
    }

    /// <summary>Erfassung des Auftrags: Artikelnummer, Auftragsnummer und Menge.</summary>
    public class frm_erfassung : frm_eingabe
    {
        internal TextBox txt_artikelnummer, txt_auftragsnummer, txt_menge;
        private readonly frm_pruefsystem hauptfenster;

        public frm_erfassung(frm_pruefsystem hauptfenster) : base("Auftrag erfassen")
        {
            this.hauptfenster = hauptfenster;
            txt_artikelnummer = textfeld("Artikelnummer:", "");
            txt_auftragsnummer = textfeld("Auftragsnummer:", "");
            txt_menge = textfeld("Menge:", "");
            knoepfe(true);
        }

        protected override bool pruefen()
        {
            // Menge must parse as a whole number of at least 1, so "0", "-3" or "1,5" are rejected
            // and the dialog stays open.
            if (txt_artikelnummer.Text.Trim() == "" || txt_auftragsnummer.Text.Trim() == "" || !int.TryParse(txt_menge.Text.Trim(), out int menge) || menge < 1)
            {
                MessageBox.Show("Bitte Artikelnummer, Auftragsnummer und Menge (eine Zahl ab 1) eingeben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            hauptfenster.lbl_Artikelnummer.Text = txt_artikelnummer.Text.Trim();
            hauptfenster.lbl_Auftragsnummer.Text = txt_auftragsnummer.Text.Trim();
            // Written back in normalised form: " 007 " becomes "7".
            hauptfenster.lbl_menge.Text = menge.ToString();
            return true;
        }
    }

    /// <summary>Wahl der Prüfgruppe, die einzeln laufen soll (manuel_pruefgruppe 0..5).</summary>
    public class frm_pruefgruppe : frm_eingabe
    {
        internal ListBox lst_gruppen;
        private readonly frm_pruefsystem hauptfenster;

        public frm_pruefgruppe(frm_pruefsystem hauptfenster) : base("Prüfgruppe auswählen")
        {
            this.hauptfenster = hauptfenster;
            lst_gruppen = zeile(null, new ListBox { Width = 300, Height = 100 });
            lst_gruppen.Items.AddRange(new object[] { "P0 - Hochlauf", "Programmierung", "P1 - Analog", "P4 - Software", "P2 - Digitale Eingänge", "P3 - Digitale Ausgänge" });
            lst_gruppen.SelectedIndex = 0;
            knoepfe(true);
        }

        protected override bool pruefen()
        {
            // The index follows list order, from 0 "P0 - Hochlauf" to 5 "P3 - Digitale Ausgänge",
            // and is written to the main window before the check.
            hauptfenster.manuel_pruefgruppe = lst_gruppen.SelectedIndex;
            return lst_gruppen.SelectedIndex >= 0;
        }
    }

    /// <summary>Eine einfache Texteingabe; rueckgabe hält den Text nach OK.</summary>
    public class frm_inputbox : frm_eingabe
    {
        internal TextBox txt_eingabe;
        public string rueckgabe = "";

        public frm_inputbox(string titel, string frage) : base(titel)
        {
            txt_eingabe = textfeld(frage, "");
            knoepfe(true);
        }

        protected override bool pruefen()
        {
            // The text is taken untrimmed; after Abbrechen rueckgabe stays "".
            rueckgabe = txt_eingabe.Text;
            return true;
        }
    }
}
