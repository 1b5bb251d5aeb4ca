using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Prüfsystem
{
    /// <summary>
    /// Der gemeinsame Editor der "name;wert"-Einstellungsdateien. Mit festen Namen zeigt er genau
    /// diese Einträge (die übrigen Zeilen der Datei bleiben beim Speichern erhalten), sonst jede
    /// Zeile der Datei. OK speichert über FileHdl, Abbrechen speichert nichts.
    /// </summary>
    public class frm_edit_einstellungen : Form
    {
        protected frm_pruefsystem hauptfenster;
        protected readonly string schluessel;
        private readonly string[] namen;
        private readonly bool frei;
        internal DataGridView grd_werte = new DataGridView();
        internal Button btn_ok = new Button(), btn_abbrechen = new Button();

        /// <param name="namen">Die festen Einträge in der Reihenfolge, in der sie gespeichert werden; null: die Zeilen der Datei.</param>
        /// <param name="frei">Zeilen dürfen hinzugefügt, umbenannt und gelöscht werden (nur ohne feste Namen).</param>
        public frm_edit_einstellungen(frm_pruefsystem hauptfenster, string titel, string schluessel, string[] namen, bool frei)
        {
            this.hauptfenster = hauptfenster;
            this.schluessel = schluessel;
            this.namen = namen;
            this.frei = frei;
            Text = titel;
            Width = 700;
            Height = 500;
            StartPosition = FormStartPosition.CenterScreen;

            grd_werte.Dock = DockStyle.Fill;
            grd_werte.Columns.Add("name", "Name");
            grd_werte.Columns.Add("wert", "Wert");
            grd_werte.Columns[0].ReadOnly = !frei;
            grd_werte.Columns[0].Width = 300;
            grd_werte.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grd_werte.AllowUserToAddRows = frei;
            grd_werte.AllowUserToDeleteRows = frei;

            string[] zeilen = hauptfenster.lade_einstellungen(schluessel);
            if (namen == null)
            {
                foreach (string zeile in zeilen)
                {
                    int trenner = zeile.IndexOf(';');
                    if (trenner < 0) grd_werte.Rows.Add(zeile, "");
                    else grd_werte.Rows.Add(zeile.Substring(0, trenner), zeile.Substring(trenner + 1));
                }
            }
            else
            {
                foreach (string name in namen)
                    grd_werte.Rows.Add(name, hauptfenster.einstellung(zeilen, name, ""));
            }

            FlowLayoutPanel leiste = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            btn_ok.Text = "OK";
            btn_ok.Image = Properties.Resources.OK;
            btn_ok.Click += (s, e) => speichern();
            btn_abbrechen.Text = "Abbrechen";
            btn_abbrechen.Image = Properties.Resources.Cancel;
            btn_abbrechen.DialogResult = DialogResult.Cancel;
            leiste.Controls.Add(btn_ok);
            leiste.Controls.Add(btn_abbrechen);
            CancelButton = btn_abbrechen;
            Controls.Add(grd_werte);
            Controls.Add(leiste);
        }

        /// <summary>Setzt den Wert eines Eintrags (wie eine Eingabe in der Tabelle).</summary>
        internal void setze(string name, string wert)
        {
            foreach (DataGridViewRow row in grd_werte.Rows)
                if (!row.IsNewRow && Convert.ToString(row.Cells[0].Value) == name) { row.Cells[1].Value = wert; return; }
            grd_werte.Rows.Add(name, wert);
        }

        /// <summary>Nach dem Speichern: liest die Einstellungen neu ein, wo der Aufrufer das nicht tut.</summary>
        protected virtual void neu_laden() { }

        private void speichern()
        {
            grd_werte.EndEdit();
            List<string> zeilen = new List<string>();
            foreach (DataGridViewRow row in grd_werte.Rows)
            {
                string name = Convert.ToString(row.Cells[0].Value);
                if (!row.IsNewRow && !(frei && name == ""))
                    zeilen.Add(name + ";" + Convert.ToString(row.Cells[1].Value));
            }
            if (namen != null)
                zeilen.AddRange(hauptfenster.lade_einstellungen(schluessel).Where(z => !namen.Contains(z.Split(';')[0])));
            hauptfenster.FileHdl.save_config(schluessel, zeilen.ToArray(), hauptfenster.version());
            neu_laden();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
