/*
 * Part of the test station's main form. It maps module type codes to module names and writes a
 * tab-separated result record with a closing status marker line to a text file. It also sorts
 * measured strings into data-type codes, splits them into number and unit, builds lowercase SHA-1
 * hex strings, and runs password-gated editor dialogs from the menu. A periodic timer handler
 * counts test time, animates the progress bars, copies flags such as ignore_error and hold_on into
 * menu check marks, and derives FT/HFT from the adapter type pair. get_modul_name and save_txt
 * read FT/HFT, so their results depend on what the last tick set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Timers;
using Device;
using System.Threading;
using Communication_Library;
using System.Drawing.Imaging;
using MySql.Data.MySqlClient;
using Npgsql;
using System.Net.NetworkInformation;
using System.Deployment.Application;
using DLL_Pruefsystem_allg;
using System.Diagnostics;
using System.IO.Compression;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {
        
        /// <summary>
        /// Codes 0 to 4 give a name whatever the adapter; codes 5 to 15 also need FT or HFT. For
        /// each code the FT branch is tested first, so FT wins if both flags are true. For example,
        /// code 9 with FT false and HFT true yields "hft_plasma". Negative codes, codes above 15,
        /// or 5 to 15 with neither flag set leave the default "noname".
        /// </summary>
        public string get_modul_name(int modul_typ)
        {
            string name = "noname";
            if (modul_typ == 0)
            {
                name = "mvk_16";

            } else if (modul_typ == 1)
            {
                name = "mvk_8";

            } else if (modul_typ == 2)
            {
                name = "ida_100";

            } else if (modul_typ == 3)
            {
                name = "ida_erw_553002";

            } else if (modul_typ == 4)
            {
                name = "ida_erw_553003";

            } else if (modul_typ == 5 && FT)
            {
                name = "ft_mvk_8_PushPull";

            } else if (modul_typ == 5 && HFT)
            {
                name = "hft_mvk_8_PushPull";

            } else if (modul_typ == 6 && FT)
            {
                name = "ft_mvk_16_PushPull";

            } else if (modul_typ == 6 && HFT)
            {
                name = "hft_mvk_16_PushPull";

            } else if (modul_typ == 7 && FT)
            {
                name = "ft_mpnio";

            } else if (modul_typ == 7 && HFT)
            {
                name = "hft_mpnio";

            } else if (modul_typ == 8 && FT)
            {
                name = "ft_mpnio_16";

            } else if (modul_typ == 8 && HFT)
            {
                name = "hft_mpnio_16";

            } else if (modul_typ == 9 && FT)
            {
                name = "ft_plasma";

            } else if (modul_typ == 9 && HFT)
            {
                name = "hft_plasma";

            } else if (modul_typ == 10 && FT)
            {
                name = "ft_mvk_8_PushPull_30";

            } else if (modul_typ == 10 && HFT)
            {
                name = "hft_mvk_8_PushPull_30";

            } else if (modul_typ == 11 && FT)
            {
                name = "ft_mvk_16_PushPull_30";

            } else if (modul_typ == 11 && HFT)
            {
                name = "hft_mvk_16_PushPull_30";

            }
            else if (modul_typ == 12 && FT)
            {
                name = "ft_mpnio_30";

            } else if (modul_typ == 12 && HFT)
            {
                name = "hft_mpnio_30";

            } else if (modul_typ == 13 && FT)
            {
                name = "ft_mpnio_16_30";

            }
            else if (modul_typ == 13 && HFT)
            {
                name = "hft_mpnio_16_30";

            }
            else if (modul_typ == 14 && FT)
            {
                name = "ft_plasma_30";

            } else if (modul_typ == 14 && HFT)
            {
                name = "hft_plasma_30";

            } else if (modul_typ == 15 && FT)
            {
                name = "ft_mvk_16_PushPull_erw";
            }
            else if (modul_typ == 15 && HFT)
            {
                name = "hft_mvk_16_PushPull_erw";
            }

            return name;


        }

        public bool save_txt(string file_pfad)
        {
            // Layout: 15 header lines (indices 0 to 14), one line per test row, then a blank line
            // and the status marker as the last two entries. With 3 rows this gives 20 entries:
            // rows at 15 to 17, blank at 18, marker at 19.
            string[] txt = new string[lst_pruefung.Items.Count + 17];
            string  test_ok = "";
            // ignore_error overrides the result here, so an ignore-mode run reports "IGNORE MODE"
            // whether it passed or not.
            if (geprüft_ok && !ignore_error)
                test_ok = "TRUE";
            else if (!geprüft_ok && !ignore_error)
                test_ok = "FALSE";
            else if (ignore_error)
                test_ok = "IGNORE MODE";

            // DateTime.Now is read separately for each of the three lines. Format "s" is the
            // sortable pattern; "d" and "T" follow the current culture's short date and long time.
            txt[0] = "Date_Time: \t" + string.Format("{0:s}", DateTime.Now);
            txt[1] = "Datum: \t" + string.Format("{0:d}", DateTime.Now);
            txt[2] = "Uhrzeit: \t" + string.Format("{0:T}", DateTime.Now);
            txt[3] = "Gut_geprüft \t" + test_ok;
            txt[4] = "Serial \t" + lbl_serial.Text.ToString();
            txt[5] = "Auftragsnummer \t" + lbl_Auftragsnummer.Text.ToString();
            txt[6] = "Artikelnummer \t" + lbl_Artikelnummer.Text.ToString();
            txt[7] = "Anz_Pruefung \t" + lst_pruefung.Items.Count.ToString();
            txt[8] = "Dauer \t" + pruef_sec.ToString();
            txt[9] = "Software-Version \t" + version();
            txt[10] = "Netx-Version \t" + netx_version;
            txt[11] = "Safety-Version \t" + saftey_version;
            txt[12] = "Mac \t" + mac_modul;
            txt[13] = "";
            txt[14] = "Name der Prüfung\tmin\tmax\tist";

            for (int i = 0; i < lst_pruefung.Items.Count; i++)
            {
                // Each row must carry at least three subitems (min, max, actual) beyond its text,
                // or the SubItems indexing throws. Every row line ends with a trailing tab.
                txt[i + 15] = lst_pruefung.Items[i].Text + "\t" + lst_pruefung.Items[i].SubItems[1].Text + "\t" + lst_pruefung.Items[i].SubItems[2].Text + "\t" + lst_pruefung.Items[i].SubItems[3].Text + "\t";

            }

            //letztes Zeichen in der Datei
            txt[txt.Length - 2] = "";

            // Debug popup showing the values that pick the marker line below.
            if (debug_infos)
            {
                MessageBox.Show("Prüfung_ok: " + geprüft_ok + "\nAdapter_HFT: " + HFT + "\nAdapter_FT: " + FT + "\nAusgabeDatei: " + ausgabe_file_name_FT + " - " + ausgabe_file_name_HFT);
            }




            // The marker key is ausgabe_file_name_HFT or ausgabe_file_name_FT when that name is
            // non-empty, else a fixed default; HFT is checked before FT. The status is OK on a
            // normal pass, IGNOR on a pass in ignore mode, and NIO for any failure, including
            // failures in ignore mode, even though the header says "IGNORE MODE" then.
            if (geprüft_ok && !ignore_error)
            {
                if (HFT)
                    if (ausgabe_file_name_HFT == "")
                        txt[txt.Length - 1] = "[Station3_HFT]=[OK]";
                    else
                        txt[txt.Length - 1] = "[" + ausgabe_file_name_HFT + "]=[OK]";
                else if (FT)
                    if (ausgabe_file_name_FT == "")
                        txt[txt.Length - 1] = "[Station3_FT]=[OK]";
                    else
                        txt[txt.Length - 1] = "[" + ausgabe_file_name_FT + "]=[OK]";
                else
                    txt[txt.Length - 1] = "[Station3]=[OK]";



            }
            else if (geprüft_ok && ignore_error)
            {
                if (HFT)
                    if (ausgabe_file_name_HFT == "")
                        txt[txt.Length - 1] = "[Station3_HFT]=[IGNOR]";
                    else
                        txt[txt.Length - 1] = "[" + ausgabe_file_name_HFT + "]=[IGNOR]";
                else if (FT)
                    if (ausgabe_file_name_FT == "")
                        txt[txt.Length - 1] = "[Station3_FT]=[IGNOR]";
                    else
                        txt[txt.Length - 1] = "[" + ausgabe_file_name_FT + "]=[IGNOR]";
                else
                    txt[txt.Length - 1] = "[Station3]=[IGNOR]";



            }
            else
            {
                if (HFT)
                    if (ausgabe_file_name_HFT == "")
                        txt[txt.Length - 1] = "[Station3_HFT]=[NIO]";
                    else
                        txt[txt.Length - 1] = "[" + ausgabe_file_name_HFT + "]=[NIO]";
                else if (FT)
                    if (ausgabe_file_name_FT == "")
                        txt[txt.Length - 1] = "[Station3_FT]=[NIO]";
                    else
                        txt[txt.Length - 1] = "[" + ausgabe_file_name_FT + "]=[NIO]";
                else
                    txt[txt.Length - 1] = "[Station3]=[NIO]";

            }

            // Retry loop. AppendAllLines creates the file if needed and appends otherwise. On an
            // exception it waits 500 ms and decrements retry, and continue jumps to the while
            // test. With ausgabe_file_retry = 3 there are at most three attempts, about 1.5 s of
            // waiting. A value of 0 or less still allows one attempt, since do-while runs its body
            // once.
            int retry = ausgabe_file_retry;
            bool check = false;
            Exception error = new Exception();
            do
            {
                try
                {
                    System.IO.File.AppendAllLines(file_pfad, txt);

                    check = false;

                    // The green "OK" row is added only after a successful append, and only when
                    // the output file counts as a test step.
                    if (ausgabe_file_as_pruef)
                    {
                        ListViewItem temp = new ListViewItem();
                        temp.Text = "Warenbegleitschein";
                        temp.SubItems.Add("");
                        temp.SubItems.Add("");
                        temp.SubItems.Add("OK");
                        temp.BackColor = Color.YellowGreen;

                        einzelpruefung_add(temp);
                    }
                }
                catch (Exception e)
                {

                    
                    // Only the last exception is kept; its message is what gets reported if every
                    // attempt fails.
                    error = e;
                    check = true;
                    Thread.Sleep(500);
                    retry--;
                    continue;
                }

                break;
            } while (retry > 0);

            // check is still true only when the final attempt threw. The failure is shown either
            // as a red test row plus the fail label, or as a message box, and the method returns
            // false.
            if (check)
            {
                if (ausgabe_file_as_pruef)
                {
                    ListViewItem temp = new ListViewItem();
                    temp.Text = "Warenbegleitschein";
                    temp.SubItems.Add("");
                    temp.SubItems.Add("");
                    temp.SubItems.Add(error.Message);
                    temp.BackColor = Color.Red;

                    einzelpruefung_add(temp);

                    lbl_fail.Visible = true;
                    lbl_work.Visible = false;
                    lbl_pass.Visible = false;
                }
                else
                MessageBox.Show("Konnte Ergebnis nicht an Datei anhängen. Datei nicht vorhanden. \nErweiterte Fehler: " + error.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            else
            {
                return true;
            }
        }



        /// <summary>
        /// Parses with decimal.TryParse in the current culture; only the success flag is used and
        /// the parsed value is discarded.
        /// </summary>
        private bool check_str_zahl(string numString)
        {
            decimal result;
            return decimal.TryParse(numString, out result);
        }
        /// <summary>
        /// Returns true for an empty string. char.IsDigit also accepts Unicode decimal digits, not
        /// just 0 to 9.
        /// </summary>
        private bool HasOnlyDigits(string str)
        {
            string txt = str;
            foreach (char character in txt)
            {
                if (!char.IsDigit(character))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a type code as a string: "1" for an OK/NOK result, "5" when ist, min and max all
        /// parse as int, "9" when all parse as double or ist starts with NaN, else "10". Only the
        /// first space-separated token of ist is tested, so "12 mA" with min "10" and max "15"
        /// gives "5". min and max are not split. The temp variables are overwritten; only the
        /// TryParse results decide.
        /// </summary>
        private string get_datentype(string min, string max, string ist)
        {
            string datentype = "10"; //Default auf NC_String

            double temp_double = 0.0;
            int temp_int = 0;

            ist = ist.Split(' ')[0];

            //check auf OK/NOK
            if (ist.ToUpper().StartsWith("OK") || ist.ToUpper().StartsWith("NOK"))
                return "1";

            //int
            else if (int.TryParse(ist, out temp_int) && int.TryParse(min, out temp_int) && int.TryParse(max, out temp_int))
                return "5";
            //float/double
            else if (ist.ToUpper().StartsWith("NAN") || (double.TryParse(ist, out temp_double) && double.TryParse(min, out temp_double) && double.TryParse(max, out temp_double)))
                return "9";

            else
                return datentype;
        }



        private Tuple<string, string> ExtractNumbers(string strValue)
        {

            // Normalises the case of an OK/NOK prefix: a string starting with nok in any case gets
            // "NOk" as its first three characters, and ok becomes "Ok". The rest of the string is
            // untouched.
            if (strValue.ToUpper().StartsWith("NOK"))
            {
                StringBuilder temp_builder = new StringBuilder(strValue);
                temp_builder[0] = 'N';
                temp_builder[1] = 'O';
                temp_builder[2] = 'k';

                strValue = temp_builder.ToString();

            }
            else if (strValue.ToUpper().StartsWith("OK"))
            {
                StringBuilder temp_builder = new StringBuilder(strValue);
                temp_builder[0] = 'O';
                temp_builder[1] = 'k';

                strValue = temp_builder.ToString();
            }


            string letter = string.Empty;
            string number = string.Empty;

            // Values containing any of these markers (colon, x/X, underscore or the listed words)
            // are returned whole, tagged "TEXT". That means hex-like values such as "0x1F" are
            // never split.
            if ((strValue.Contains(':') || strValue.Contains('X') || strValue.Contains('x') || strValue.Contains('_') || strValue.Contains("Nr") || strValue.Contains("Fehler") || strValue.Contains("Error")) || strValue.Contains("Bilder"))
                return Tuple.Create(strValue, "TEXT");

            // A value of two or more characters must start with a digit or a minus sign to count
            // as numeric. A single character skips this check.
            if (strValue.Length > 1)
            {
                if (!char.IsNumber(strValue[0]) && strValue[0] != '-')
                    return Tuple.Create(strValue, "TEXT");
            }

            int test_count = strValue.Count(c => c == '.');
            if (test_count > 2)
                return Tuple.Create(strValue, "TEXT");

            test_count = strValue.Count(c => c == '-');
            if (test_count > 2)
                return Tuple.Create(strValue, "TEXT");


            // If any digit is present, each character goes either to the number part (digits,
            // comma, dot, minus) or to the unit part, and spaces are removed from the unit. For
            // example, "-12.5 mA" becomes ("-12.5", "mA"). A value with no digit at all is
            // returned as TEXT.
            if (new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" }.Any(strValue.Contains))
            {
                foreach (char lett in strValue.ToCharArray())
                {
                    if (char.IsNumber(lett) || lett == ',' || lett == '.' || lett == '-')
                        number += lett.ToString();
                    else
                        letter += lett.ToString();
                }

                letter = letter.Replace(" ", string.Empty);
                return Tuple.Create(number, letter);
            }
            else
            {
                return Tuple.Create(strValue, "TEXT");
            }


        }

        /// <summary>
        /// Returns the name of the last test row, which is the step that stopped the run.
        /// lst_pruefung must contain at least one row, or the index -1 throws.
        /// </summary>
        public string get_last_error()
        {


            int index = lst_pruefung.Items.Count - 1;
            return lst_pruefung.Items[index].Text;
        }

        /// <summary>
        /// Reads the whole file, hashes it with SHA-1 and stores the 40-character lowercase hex
        /// string at slot modultyp*3 + firmware, giving three firmware slots per module type. For
        /// example, modultyp 2 with firmware 1 writes slot 7. Any exception, such as a missing file
        /// or an index beyond the hash array, returns false and leaves the slot unchanged.
        /// </summary>
        public bool make_hash(string filename, int modultyp, int firmware)
        {
            try
            {
                System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();

                byte[] byt;
                byte[] buf;

                string hash = null;
                string SHA1 = null;

                byt = ReadFile(filename);

                buf = sha1.ComputeHash(byt);

                for (int i = 0; i < buf.Length; i++)
                {
                    // Convert.ToString(b, 16) gives lowercase hex without a leading zero, so 0x0A
                    // becomes "a" and is padded to "0a", keeping two characters per byte.
                    SHA1 = Convert.ToString(buf[i], 16);
                    if (SHA1.Length == 1)
                        SHA1 = "0" + SHA1;
                    hash += SHA1;
                }

                this.hash[(modultyp * 3) + firmware] = hash;



                return true;

            }
            catch
            {

                return false;
            }



        }

        /// <summary>
        /// Same hex encoding as make_hash, but returns the string directly and returns "Fehler"
        /// instead of throwing when hashing fails.
        /// </summary>
        public string make_hash_byt(byte[] arrayData)
        {
            try
            {
                System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();

                byte[] buf;

                string hash = null;
                string SHA1 = null;

                buf = sha1.ComputeHash(arrayData);

                for (int i = 0; i < buf.Length; i++)
                {
                    SHA1 = Convert.ToString(buf[i], 16);
                    if (SHA1.Length == 1)
                        SHA1 = "0" + SHA1;
                    hash += SHA1;
                }


                return hash;

            }
            catch
            {

                return "Fehler";
            }



        }

        /// <summary>
        /// Reads the entire file into memory. The length is cast to int, so files of 2 GB or more
        /// do not fit.
        /// </summary>
        private byte[] ReadFile(string filePath)
        {
            byte[] buffer;
            // Opened before the try, so a failure to open throws straight to the caller with
            // nothing to close.
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            try
            {
                int length = (int)fileStream.Length;  // get file length
                buffer = new byte[length];            // create buffer
                int count;                            // actual number of bytes read
                int sum = 0;                          // total number of bytes read

                // read until Read method returns 0 (end of the stream has been reached)
                while ((count = fileStream.Read(buffer, sum, length - sum)) > 0)
                    sum += count;  // sum is a buffer offset for next reading
            }
            finally
            {
                // Runs even when a read throws, so the file handle is released on error too.
                fileStream.Close();
            }
            return buffer;
        }

        /// <summary>
        /// Concatenates the ASCII bytes of every non-empty string with no separators. Characters
        /// outside ASCII come out as '?' through Encoding.ASCII's replacement. For example, {"AB",
        /// "", "C"} gives three bytes.
        /// </summary>
        public byte[] string_arr_tobyte_arr(string[] data)
        {
            byte[] resultArray = new byte[0];
            int bytesCopied = 0;
            
            

            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == "")
                {
                    continue;
                }
                    

                byte[] stringData = Encoding.ASCII.GetBytes(data[i]);
                // The array grows by each string's length and the new bytes are copied at the
                // previous end; bytesCopied tracks that end offset.
                Array.Resize(ref resultArray, resultArray.Length + stringData.Length);
                Buffer.BlockCopy(stringData, 0, resultArray, bytesCopied, stringData.Length);
                bytesCopied = resultArray.Length;
            }


            return resultArray;
        }





        /// <summary>
        /// A test group can only be chosen once a module type is set (modul_typ != -1); otherwise
        /// the user is offered erfasse_auftrag and the handler calls itself again. If the type is
        /// still -1 after that, the question repeats.
        /// </summary>
        private void TSM_Pruefgruppeausw_Click(object sender, EventArgs e)
        {
            TSM_Pruefgruppeausw.Enabled = false;
            if (modul_typ != -1)
            {
                frm_passwort pass = new frm_passwort(this, passwd);
                if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {


                    DialogResult result = DialogResult.None;

                    frm_pruefgruppe pruef_gruppe = new frm_pruefgruppe(this);


                    result = pruef_gruppe.ShowDialog();

                    // Only module types 0, 1, 5 and 6 run a group here; for other types the dialog
                    // closes without running anything.
                    if (result == DialogResult.OK && (modul_typ == 0 || modul_typ == 1 || modul_typ == 5 || modul_typ == 6))
                    {


                        Pruefablauf_mvk ablauf = new Pruefablauf_mvk(this, lst_gruppe, lst_pruefung, steuer_multimeter, steuer_io, steuer_netzteil, cls_Mvk, MatrixVisionCam, modul_typ, einheiten);
                        // pruef_init must run on the new sequence before any group method is
                        // called.
                        ablauf.pruef_init();


                        // manuel_pruefgruppe is zero-based here: 0 runs the startup group and 5
                        // runs the DO group. Values outside 0 to 5 run nothing.
                        switch (manuel_pruefgruppe + 1)
                        {
                            case 1:
                                ablauf.pruefgruppe_hochlauf();
                                break;

                            case 2:
                                ablauf.pruefgruppe_programmierung(false);
                                break;

                            case 3:
                                ablauf.pruefgruppeAnalog(false);
                                break;

                            case 4:
                                ablauf.pruefgruppeSoftware(false);
                                break;


                            case 5:
                                ablauf.pruefgruppeDI();
                                break;

                            case 6:
                                ablauf.pruefgruppeDO(false);
                                break;

                        }




                    }


                }
                else
                {
                    MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }





            }
            else
            {
                DialogResult result = MessageBox.Show("Es ist noch kein Modultyp festgelegt. Wollen Sie nun eine Typ festlegen?", "Modultyp", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    erfasse_auftrag(false,false);
                    TSM_Pruefgruppeausw_Click(sender, e);
                }

            }

            // Reached on every path, including after the recursive call, so both power supplies
            // are switched off and the multimeter ports reset whenever the handler ends.
            netzteil1.output = false;
            netzteil2.output = false;
            multimeter.reset_multiport();
            multimeter.reset_port();
            TSM_Pruefgruppeausw.Enabled = true;
        }

        private void TSM_edit_shunt_Click(object sender, EventArgs e)
        {
            // The item stays disabled while the password and editor dialogs are open, so it cannot
            // be triggered again. It is re-enabled whether access was granted or denied.
            TSM_edit_shunt.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_shunt edit_shunt = new frm_edit_shunt(this);
                edit_shunt.ShowDialog();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            TSM_edit_shunt.Enabled = true;
        }

        private void TSM_edit_mvk_Click(object sender, EventArgs e)
        {
            TSM_edit_mvk.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_mvk edit_mvk = new frm_edit_mvk(cls_Mvk, this);
                edit_mvk.ShowDialog();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            TSM_edit_mvk.Enabled = true;

        }

        private void lEDTestBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lEDTestBearbeitenToolStripMenuItem.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_LEDs Edit_LEDS = new frm_edit_LEDs(this, steuer_multimeter, steuer_io, steuer_netzteil, MatrixVisionCam);
                // The whole form is disabled during the LED editor and re-enabled afterwards, on
                // the denied path as well.
                this.Enabled = false;
                Edit_LEDS.ShowDialog();
                
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Enabled = true;

            lEDTestBearbeitenToolStripMenuItem.Enabled = true;
        }

        private void tsm_typ_conf_Click(object sender, EventArgs e)
        {
            tsm_typ_conf.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_editor_schaltschrankart schrankprogramm = new frm_editor_schaltschrankart(this);
                this.Enabled = false;
                DialogResult result = schrankprogramm.ShowDialog();

                // After the cabinet type editor confirms with OK, Application.Restart is requested
                // and the cabinet type is then read again.
                if (result == DialogResult.OK)
                {
                    Application.Restart();
                    get_schaltschrank_typ();

                }

            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Enabled = true;
            tsm_typ_conf.Enabled = true;
        }

        private void tsm_geraet_ip_Click(object sender, EventArgs e)
        {
            tsm_geraet_ip.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_geraete_ip ip_editor = new frm_edit_geraete_ip(this);
                this.Enabled = false;
                ip_editor.ShowDialog();
                // The device addresses are reloaded after the IP editor closes, whatever its
                // dialog result.
                fuelle_geraete_addressen();

            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Enabled = true;
            tsm_geraet_ip.Enabled = true;


        }

        private void tsm_lastwid_Click(object sender, EventArgs e)
        {
            tsm_lastwid.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_last last_editor = new frm_edit_last(this);
                last_editor.ShowDialog();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            tsm_lastwid.Enabled = true;

        }

        private void mACAdressendateiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mACAdressendateiToolStripMenuItem.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_mac mac_editor = new frm_edit_mac(this);
                mac_editor.ShowDialog();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            mACAdressendateiToolStripMenuItem.Enabled = true;
        }

        private void tsm_toleranzenm_Click(object sender, EventArgs e)
        {
            tsm_toleranzenm.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_toleranzen tol_edit = new frm_edit_toleranzen(this);
                tol_edit.ShowDialog();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            tsm_toleranzenm.Enabled = true;
        }

      

        private void ausgabePrüfberichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ausgabePrüfberichtToolStripMenuItem.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_ausgabe ausgabe_editor = new frm_edit_ausgabe(this);
                ausgabe_editor.ShowDialog();
                // The output mode is reread after the editor closes, so changes apply to the next
                // save.
                get_ausgabe_art();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ausgabePrüfberichtToolStripMenuItem.Enabled = true;
        }


        private void TSM_firmewarenamen_Click(object sender, EventArgs e)
        {
            TSM_firmewarenamen.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_firmwarenamen firmware_editor = new frm_edit_firmwarenamen(this);
                firmware_editor.ShowDialog();
                // The firmware names are rechecked after the editor closes.
                check_Firmwarenamen();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            TSM_firmewarenamen.Enabled = true;
        }

        private void tsm_beiFehlerPrüfungFortsetzen_Click(object sender, EventArgs e)
        {
            tsm_beiFehlerPrüfungFortsetzen.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Sets ignore_error to the opposite of the current check mark. The check mark
                // itself is only updated from ignore_error by trm_device_Tick.
                if (!tsm_beiFehlerPrüfungFortsetzen.Checked)
                    ignore_error = true;
                else
                    ignore_error = false;
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            tsm_beiFehlerPrüfungFortsetzen.Enabled = true;

        }

        private void TSM_pruef_hold_Click(object sender, EventArgs e)
        {
            TSM_pruef_hold.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Same toggle pattern as ignore_error; trm_device_Tick later copies hold_on into
                // the check mark.
                if (!TSM_pruef_hold.Checked)
                    hold_on = true;
                else
                    hold_on = false;
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            TSM_pruef_hold.Enabled = true;

        }

        private void TMS_allconfig_Click(object sender, EventArgs e)
        {
            TMS_allconfig.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_edit_all_config all_conf = new frm_edit_all_config(this);
                all_conf.ShowDialog();
                // The general configuration is reloaded and the labels refreshed so edits show
                // without a restart.
                lade_config_allgemein();
                Label_configuration();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            TMS_allconfig.Enabled = true;
        }

        private void TSM_info_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// teiler cycles through 0 to 111, giving 112 distinct values before it wraps to 0.
        /// </summary>
        private void trm_device_Tick(object sender, EventArgs e)
        {
            if (teiler != 111)
                teiler++;
            else
                teiler = 0;

            if (pruefung_laeuft)
            {
                // pruef_sec counts ticks while a test runs; save_txt writes it as the test
                // duration.
                pruef_sec++;
                if (Plasma_ablauf != null)
                {
                    btn_exit.Text = "Prüfung abbrechen";
                    pgb_pruefung_fortschritt.Visible = true;
                    // The plasma progress value is read from Plasma_ablauf each tick against a
                    // maximum of 101. The bar is shown only while a plasma sequence object exists.
                    pgb_pruefung_fortschritt.Maximum = 101;
                    pgb_pruefung_fortschritt.Value = Plasma_ablauf.progressbar;
                }
                else
                    pgb_pruefung_fortschritt.Visible = false;

                // The running indicator steps 0 to 10 against a maximum of 11, then jumps back to
                // 0.
                pgb_pruefung_running.Maximum = 11;
                if (pgb_pruefung_running.Value < 10)
                    pgb_pruefung_running.Value++;

                else
                    pgb_pruefung_running.Value = 0;
            }

            if (!pruefung_laeuft)
            {
                btn_exit.Text = "Programm beenden";
                pgb_pruefung_running.Value = 0;
                pgb_pruefung_fortschritt.Value = 0;
            }

            // The blocks below mirror state fields into menu check marks each tick, so the menu
            // always shows the current flags.
            if (ignore_error)
            {
                tsm_beiFehlerPrüfungFortsetzen.Checked = true;
            }
            else
                tsm_beiFehlerPrüfungFortsetzen.Checked = false;


            if (hold_on_btn)
            {
                TSM_Hold_ON_spezifischer_Pruefung.Checked = true;
                if (pruefung_laeuft)
                    btn_anhalten.Visible = true;
                else
                    btn_anhalten.Visible = false;
            }
            else
            {
                TSM_Hold_ON_spezifischer_Pruefung.Checked = false;
                btn_anhalten.Visible = false;
            }


            if (ignor_FT_UT)
                tsm_adapter_ut_ignor.Checked = true;
            else
                tsm_adapter_ut_ignor.Checked = false;

            if (lbl_Schrank.Visible && lbl_Schrank2.Visible)
            {
                tsm_schrnak_info_fenster.Checked = true;
                diagnoseAdminToolStripMenuItem.Visible = true;
            }
            else
            {
                tsm_schrnak_info_fenster.Checked = false;
                diagnoseAdminToolStripMenuItem.Visible = false;
            }

            if (debug_infos)
                TSM_DEBUG_INFOS.Checked = true;
            else
                TSM_DEBUG_INFOS.Checked = false;

            if (plasma_erweiterte_ansicht)
                TSM_ablauf_erweitert_show.Checked = true;
            else
                TSM_ablauf_erweitert_show.Checked = false;

            if (hold_on)
            {
                TSM_pruef_hold.Checked = true;
            }
            else
                TSM_pruef_hold.Checked = false;


            if (debug_mac)
                debugMacToolStripMenuItem.Checked = true;
            else
                debugMacToolStripMenuItem.Checked = false;
            TSM_Zusatz_direkt_soft_prog_gruppe_start.Checked = start_ohne_analog_gruppe;





            //super wichtige Prüfungsparameter 
            if (adapter_typ_OT == 0 && adapter_typ_UT == 0)
            {
                FT = false;
                HFT = true;
            }
            if (adapter_typ_OT == 1 && adapter_typ_UT == 0)
            {
                FT = true;
                HFT = false;
            }


            //Ida 553002
            if (adapter_typ_OT == 3 && adapter_typ_UT == 3)
            {
                FT = false;
                HFT = true;

            }

            //Ida 553002
            if (adapter_typ_OT == 4 && (ignor_FT_UT || adapter_typ_UT == 4) && adapter_typ_UT != 3)
            {
                FT = true;
                HFT = false;

            }

            //Plasmaadapter
            if (adapter_typ_OT == 5 && adapter_typ_UT == 5)
            {
                FT = false;
                HFT = true;
            }

            //Plasmaadapter FT
            if ((adapter_typ_OT == 8 && adapter_typ_UT == 8) || (adapter_typ_OT == 8 && ignor_FT_UT))
            {
                FT = true;
                HFT = false;
            }





        }


        /// <summary>
        /// Returns true only if the file exists under config_dir and one of its lines is exactly
        /// "Debug". A missing file or any read error yields false.
        /// </summary>
        public bool check_version_debug()
        {
            try
            {
                if (System.IO.File.Exists(config_dir + "\\lizenzkeys.shsw"))
                {
                    string[] key = System.IO.File.ReadAllLines(config_dir + "\\lizenzkeys.shsw");
                    for (int i = 0; i < key.Count(); i++)  
                    {
                        if (key[i] == "Debug")
                            return true;
                    }
                }
            }
            catch { }

            return false;
        }

        public string get_laufzeit()
        {
            return laufzeit.ToString();
        }
        public string get_ges_z()
        {
            return ges_teil.ToString();
        }

        /// <summary>
        /// Not a pure getter. In debug mode it switches on the extended plasma view and the hold
        /// button. When not network-deployed it also reports "Debug" and enables the extended view,
        /// but not the hold button. save_txt calls it, so writing a result can change these flags.
        /// </summary>
        public string version()
        {
            try
            {



                // check_version_debug reads the file from disk on every call.
                if (check_version_debug() || debug_infos)
                {
                    plasma_erweiterte_ansicht = true;
                    hold_on_btn = true;
                    return "Debug";
                }
              


               
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    return ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                }
                else
                {
                    plasma_erweiterte_ansicht = true;
                    return "Debug";
                }


            }
            catch
            {
                // If deployment lookup throws, the executing assembly's version is used, and
                // "Fehler" is returned only if that also fails.
                try
                {
                    return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                catch
                {
                    return "Fehler";
                }
            }
        }

        private void TSM_ida100_Click(object sender, EventArgs e)
        {
            TSM_ida100.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The editor gets the form's ida100 instance, so its changes act on that same
                // object.
                frm_edit_ida_100cs ida = new frm_edit_ida_100cs(ida100, this);
                ida.ShowDialog();

            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            TSM_ida100.Enabled = true;
        }

        private void datenbankToolStripMenuItem_Click(object sender, EventArgs e)
        {
            datenbankToolStripMenuItem.Enabled = false;
            frm_passwort pass = new frm_passwort(this, passwd);
            if (pass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frm_database db_editor = new frm_database(this);
                db_editor.ShowDialog();
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            datenbankToolStripMenuItem.Enabled = true;
        }

        private void lbl_suche_Geraete_Click(object sender, EventArgs e)
        {

        }
    }
}
