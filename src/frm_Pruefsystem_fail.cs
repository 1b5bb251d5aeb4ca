/*
 * Drives a three-label result indicator on the test-system form. Each fail method shows only
 * lbl_fail. Each pass method shows only lbl_pass, unless the shared ignore_error flag is set, in
 * which case it shows lbl_fail instead; pass6 shows lbl_pass without checking that flag. lbl_work
 * is hidden in every case, so exactly one label stays visible afterwards. The nested save_date
 * class holds one measurement and its outcome and can render itself as text.
 */
using System.Windows.Forms;

namespace Prüfsystem
{
    public partial class frm_pruefsystem : Form
    {

        /// <summary>
        /// Hides the working and pass labels so only the failure indicator remains; fail2 to fail5
        /// do the same.
        /// </summary>
        private void fail()
        {
            lbl_fail.Visible = true;
            lbl_work.Visible = false;
            lbl_pass.Visible = false;
        }

        private void pass()
        {
            lbl_pass.Visible = true;
            lbl_work.Visible = false;
            lbl_fail.Visible = false;

            // With ignore_error set, the pass shown just above is overridden, so fail is what
            // stays on screen; pass2 to pass5 repeat this check.
            if (ignore_error)
            {
                lbl_pass.Visible = false;
                lbl_work.Visible = false;
                lbl_fail.Visible = true;
            }
        }

        private void fail2()
        {
            lbl_fail.Visible = true;
            lbl_work.Visible = false;
            lbl_pass.Visible = false;
        }

        private void pass2()
        {
            lbl_pass.Visible = true;
            lbl_work.Visible = false;
            lbl_fail.Visible = false;

            if (ignore_error)
            {
                lbl_pass.Visible = false;
                lbl_work.Visible = false;
                lbl_fail.Visible = true;
            }
        }

        private void fail3()
        {
            lbl_fail.Visible = true;
            lbl_work.Visible = false;
            lbl_pass.Visible = false;
        }

        private void pass3()
        {
            lbl_pass.Visible = true;
            lbl_work.Visible = false;
            lbl_fail.Visible = false;

            if (ignore_error)
            {
                lbl_pass.Visible = false;
                lbl_work.Visible = false;
                lbl_fail.Visible = true;
            }
        }

        private void fail4()
        {
            lbl_fail.Visible = true;
            lbl_work.Visible = false;
            lbl_pass.Visible = false;
        }

        private void pass4()
        {
            lbl_pass.Visible = true;
            lbl_work.Visible = false;
            lbl_fail.Visible = false;

            if (ignore_error)
            {
                lbl_pass.Visible = false;
                lbl_work.Visible = false;
                lbl_fail.Visible = true;
            }
        }

        private void fail5()
        {
            lbl_fail.Visible = true;
            lbl_work.Visible = false;
            lbl_pass.Visible = false;
        }

        private void pass5()
        {
            lbl_pass.Visible = true;
            lbl_work.Visible = false;
            lbl_fail.Visible = false;

            if (ignore_error)
            {
                lbl_pass.Visible = false;
                lbl_work.Visible = false;
                lbl_fail.Visible = true;
            }
        }

        /// <summary>
        /// Unlike pass to pass5, no ignore_error check follows, so this always ends with lbl_pass
        /// visible.
        /// </summary>
        private void pass6()
        {
            lbl_pass.Visible = true;
            lbl_work.Visible = false;
            lbl_fail.Visible = false;
        }

        /// <summary>
        /// One measurement record: name and unit, the actual value ist against the min and max
        /// limits (all kept as strings), plus the ok outcome, an error code and text, and datentyp.
        /// </summary>
        public class save_date
        {
            public string name { get; set; }
            public string einheit { get; set; }
            public string ist { get; set; }
            public string min { get; set; }
            public string max { get; set; }

            public bool ok { get; set; }

            public int error_code { get; set; }

            public string error_text { get; set; }

            public string datentyp { get; set; }

            public override string ToString()
            {
                // Joins every property into one labelled line, e.g. "Name: U1, einheit: V, IST: 5,
                // ..."; null strings concatenate as empty, and ok prints as True or False.
                return "Name: " + name + ", einheit: " + einheit + ", IST: " + ist 
                    + ", Min: " + min + ", Max:" + max + ",ok: " + ok + ",error_code: " + error_code 
                    +",error_text: "+ error_text+ ",datentyp: "+ datentyp;
            }
        }

    }
}
