/*
 * Offers two editors for the same step file: a table that splits each line into its five parts,
 * and a plain text box. The table reuses the settings grid of its base class and keeps the two
 * hidden cells of each row in step with the visible ones, because the base saves only those hidden
 * cells.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Prüfsystem
{
    /// <summary>
    /// Die Ablaufdatei (Plasma_ablauf_name) als Tabelle: Gruppe, Prüfung, Min, Max, Aktionen.
    /// nur_grenzen: nur Min und Max sind änderbar (Plasma Toleranzen), sonst alles, auch neue und
    /// gelöschte Schritte. Die verborgenen Spalten name und wert des Grundeditors halten die Zeile
    /// ("gruppe;prüfung" und "min;max;aktionen"); OK speichert sie.
    /// </summary>
    public class frm_edit_ablauf : frm_edit_einstellungen
    {
        /// <summary>
        /// Passing no fixed names loads every file line as a row; rows can be added or deleted only
        /// without nur_grenzen.
        /// </summary>
        public frm_edit_ablauf(frm_pruefsystem hauptfenster, string titel, bool nur_grenzen) : base(hauptfenster, titel, hauptfenster.Plasma_ablauf_name, null, !nur_grenzen)
        {
            Width = 1000;
            grd_werte.Columns[0].Visible = false;
            grd_werte.Columns[1].Visible = false;
            foreach (string spalte in new[] { "Gruppe", "Prüfung", "Min", "Max", "Aktionen" })
            {
                // The added columns take indices 2 to 6: Gruppe, Prüfung, Min, Max, Aktionen.
                int index = grd_werte.Columns.Add(spalte, spalte);
                grd_werte.Columns[index].ReadOnly = nur_grenzen && spalte != "Min" && spalte != "Max";
            }
            grd_werte.Columns["Aktionen"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            foreach (DataGridViewRow row in grd_werte.Rows)
            {
                if (row.IsNewRow) continue;
                // The base splits each line at its first ';', so joining the two hidden cells
                // restores the whole line. For example, "P1;Spannung;4,5;5,5;get_volt:1:20" shows
                // as P1 | Spannung | 4,5 | 5,5 | get_volt:1:20, and further actions stay joined by
                // ';'.
                string[] feld = (row.Cells[0].Value + ";" + row.Cells[1].Value).Split(';');
                for (int i = 0; i < 4; i++) row.Cells[2 + i].Value = i < feld.Length ? feld[i] : "";
                row.Cells[6].Value = string.Join(";", feld.Skip(4));
            }
            // The handler is attached after filling, so loading does not trigger it. The guard on
            // column 2 and up stops the writes to the hidden cells from re-entering it.
            grd_werte.CellValueChanged += (s, e) => { if (e.ColumnIndex >= 2) zeile_setzen(e.RowIndex); };
        }

        private void zeile_setzen(int zeile)
        {
            DataGridViewRow row = grd_werte.Rows[zeile];
            string[] feld = Enumerable.Range(2, 5).Select(i => System.Convert.ToString(row.Cells[i].Value)).ToArray();
            row.Cells[0].Value = feld[0] + ";" + feld[1];
            // An empty Aktionen cell gives "min;max" with no trailing separator.
            row.Cells[1].Value = feld[2] + ";" + feld[3] + (feld[4] == "" ? "" : ";" + feld[4]);
        }
    }

    /// <summary>spz_editor: die Ablaufdatei als Text; OK speichert sie.</summary>
    public class frm_ablauf_text : frm_eingabe
    {
        internal TextBox txt_ablauf;
        private readonly frm_pruefsystem hauptfenster;

        public frm_ablauf_text(frm_pruefsystem hauptfenster) : base("spz_editor " + hauptfenster.Plasma_ablauf_name)
        {
            this.hauptfenster = hauptfenster;
            txt_ablauf = zeile(null, new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = false, ScrollBars = ScrollBars.Both, Width = 900, Height = 400, Font = new Font(FontFamily.GenericMonospace, 9) });
            txt_ablauf.Lines = hauptfenster.lade_einstellungen(hauptfenster.Plasma_ablauf_name);
            knoepfe(true);
        }

        protected override bool pruefen()
        {
            // The lines are saved exactly as typed, and the dialog then closes with OK.
            hauptfenster.FileHdl.save_config(hauptfenster.Plasma_ablauf_name, txt_ablauf.Lines, hauptfenster.version());
            return true;
        }
    }
}
