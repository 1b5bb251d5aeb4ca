namespace Prüfsystem
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	
	public partial class frm_edit_aktualisierungszeiten : System.Windows.Forms.Form
	{
		
		//Das Form überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		

		//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
		//Das Bearbeiten mit dem Code-Editor ist nicht möglich.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_edit_aktualisierungszeiten));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.num_mvk_p_1_0_x = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvk_p_1_0_x = new System.Windows.Forms.Label();
			this.num_p_2_0_2 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvk_p_2_0_2 = new System.Windows.Forms.Label();
			this.num_p_2_0_1_2 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvk_p_2_0_1_2 = new System.Windows.Forms.Label();
			this.num_p_2_0_1_1 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvk_p_2_0_1_1 = new System.Windows.Forms.Label();
			this.num_mvk_aktuzeit = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvk_allgemein = new System.Windows.Forms.Label();
			this.num_p_2_0_4 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvk_p_2_0_4 = new System.Windows.Forms.Label();
			this.num_p_2_0_3 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvk_p_2_0_3 = new System.Windows.Forms.Label();
			this.num_p_4_2_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_4_1_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_4_0_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_3_4_0 = new System.Windows.Forms.NumericUpDown();
			this.num_p_3_2_0 = new System.Windows.Forms.NumericUpDown();
			this.num_p_2_2_3 = new System.Windows.Forms.NumericUpDown();
			this.num_p_2_2_2 = new System.Windows.Forms.NumericUpDown();
			this.num_p_2_2_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_2_1_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_14_0 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_13_2 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_13_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_11_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_10_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_6_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_5_3 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_5_2 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_5_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_4_3 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_4_2 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_4_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_3_2 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_3_1 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_1_2 = new System.Windows.Forms.NumericUpDown();
			this.num_p_1_1_1 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvk_p_4_2_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_11_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_4_1_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_4_0_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_14_0 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_3_4_0 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_3_2_0 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_2_2_3 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_2_2_2 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_2_2_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_2_1_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_13_2 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_13_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_10_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_6_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_5_3 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_5_2 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_5_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_4_3 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_4_2 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_4_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_3_2 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_3_1 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_1_2 = new System.Windows.Forms.Label();
			this.lbl_mvk_p_1_1_1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.num_mvkpush_p_1_0_x = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvkpush_p_1_0_x = new System.Windows.Forms.Label();
			this.num_mvkpush_p_2_0_2 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvkpush_p_2_0_2 = new System.Windows.Forms.Label();
			this.num_mvkpush_p_2_0_1_2 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvkpush_p_2_0_1_2 = new System.Windows.Forms.Label();
			this.num_mvkpush_p_2_0_1_1 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvkpush_p_2_0_1_1 = new System.Windows.Forms.Label();
			this.num_push_aktuzeit = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvkpush_allgemein = new System.Windows.Forms.Label();
			this.num_mvkpush_p_2_0_4 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvkpush_p_2_0_4 = new System.Windows.Forms.Label();
			this.num_mvkpush_p_2_0_3 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvkpush_p_2_0_3 = new System.Windows.Forms.Label();
			this.num_mvkpush_p_4_2_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_4_1_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_4_0_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_3_4_0 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_3_2_0 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_2_2_3 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_2_2_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_2_2_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_2_1_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_14_0 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_13_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_13_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_11_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_10_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_6_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_5_3 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_5_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_5_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_4_3 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_4_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_4_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_3_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_3_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_1_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mvkpush_p_1_1_1 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mvkpush_p_4_2_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_11_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_4_1_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_4_0_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_14_0 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_3_4_0 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_3_2_0 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_2_2_3 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_2_2_2 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_2_2_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_2_1_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_13_2 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_13_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_10_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_6_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_5_3 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_5_2 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_5_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_4_3 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_4_2 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_4_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_3_2 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_3_1 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_1_2 = new System.Windows.Forms.Label();
			this.lbl_mvkpush_p_1_1_1 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.num_mpnio_p_1_0_x = new System.Windows.Forms.NumericUpDown();
			this.lbl_mpnio_p_1_0_x = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_4_2_1 = new System.Windows.Forms.Label();
			this.num_mpnio_p_2_0_2 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mpnio_p_2_0_2 = new System.Windows.Forms.Label();
			this.num_mpnio_p_2_0_1_2 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mpnio_p_2_0_1_2 = new System.Windows.Forms.Label();
			this.num_mpnio_p_2_0_1_1 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mpnio_p_2_0_1_1 = new System.Windows.Forms.Label();
			this.num_mpnio_aktuzeit = new System.Windows.Forms.NumericUpDown();
			this.lbl_mpnio_allgemein = new System.Windows.Forms.Label();
			this.num_mpnio_p_2_0_4 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mpnio_p_2_0_4 = new System.Windows.Forms.Label();
			this.num_mpnio_p_2_0_3 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mpnio_p_2_0_3 = new System.Windows.Forms.Label();
			this.num_mpnio_p_4_2_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_4_1_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_4_0_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_3_4_0 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_3_2_0 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_2_2_3 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_2_2_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_2_2_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_2_1_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_14_0 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_13_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_13_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_11_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_10_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_6_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_5_3 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_5_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_5_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_4_3 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_4_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_4_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_3_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_3_1 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_1_2 = new System.Windows.Forms.NumericUpDown();
			this.num_mpnio_p_1_1_1 = new System.Windows.Forms.NumericUpDown();
			this.lbl_mpnio_p_1_11_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_4_1_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_4_0_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_14_0 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_3_4_0 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_3_2_0 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_2_2_3 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_2_2_2 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_2_2_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_2_1_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_13_2 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_13_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_10_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_6_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_5_3 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_5_2 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_5_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_4_3 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_4_2 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_4_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_3_2 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_3_1 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_1_2 = new System.Windows.Forms.Label();
			this.lbl_mpnio_p_1_1_1 = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_abbrechen = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.num_mvk_p_1_0_x).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_1_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvk_aktuzeit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_4_2_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_4_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_4_0_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_3_4_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_3_2_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_2_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_2_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_2_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_14_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_13_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_13_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_11_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_10_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_6_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_5_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_5_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_5_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_4_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_4_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_4_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_3_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_3_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_1_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_1_1).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_0_x).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_1_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_push_aktuzeit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_4_2_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_4_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_4_0_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_3_4_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_3_2_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_2_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_2_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_2_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_14_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_13_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_13_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_11_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_10_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_6_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_5_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_5_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_5_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_4_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_4_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_4_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_3_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_3_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_1_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_1_1).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_0_x).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_1_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_aktuzeit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_4_2_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_4_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_4_0_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_3_4_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_3_2_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_2_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_2_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_2_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_1_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_14_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_13_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_13_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_11_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_10_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_6_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_5_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_5_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_5_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_4_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_4_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_4_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_3_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_3_1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_1_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_1_1).BeginInit();
			this.SuspendLayout();
			//
			//tabControl1
			//
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(653, 484);
			this.tabControl1.TabIndex = 25;
			//
			//tabPage1
			//
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Controls.Add(this.num_mvk_p_1_0_x);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_0_x);
			this.tabPage1.Controls.Add(this.num_p_2_0_2);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_0_2);
			this.tabPage1.Controls.Add(this.num_p_2_0_1_2);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_0_1_2);
			this.tabPage1.Controls.Add(this.num_p_2_0_1_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_0_1_1);
			this.tabPage1.Controls.Add(this.num_mvk_aktuzeit);
			this.tabPage1.Controls.Add(this.lbl_mvk_allgemein);
			this.tabPage1.Controls.Add(this.num_p_2_0_4);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_0_4);
			this.tabPage1.Controls.Add(this.num_p_2_0_3);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_0_3);
			this.tabPage1.Controls.Add(this.num_p_4_2_1);
			this.tabPage1.Controls.Add(this.num_p_4_1_1);
			this.tabPage1.Controls.Add(this.num_p_4_0_1);
			this.tabPage1.Controls.Add(this.num_p_3_4_0);
			this.tabPage1.Controls.Add(this.num_p_3_2_0);
			this.tabPage1.Controls.Add(this.num_p_2_2_3);
			this.tabPage1.Controls.Add(this.num_p_2_2_2);
			this.tabPage1.Controls.Add(this.num_p_2_2_1);
			this.tabPage1.Controls.Add(this.num_p_2_1_1);
			this.tabPage1.Controls.Add(this.num_p_1_14_0);
			this.tabPage1.Controls.Add(this.num_p_1_13_2);
			this.tabPage1.Controls.Add(this.num_p_1_13_1);
			this.tabPage1.Controls.Add(this.num_p_1_11_1);
			this.tabPage1.Controls.Add(this.num_p_1_10_1);
			this.tabPage1.Controls.Add(this.num_p_1_6_1);
			this.tabPage1.Controls.Add(this.num_p_1_5_3);
			this.tabPage1.Controls.Add(this.num_p_1_5_2);
			this.tabPage1.Controls.Add(this.num_p_1_5_1);
			this.tabPage1.Controls.Add(this.num_p_1_4_3);
			this.tabPage1.Controls.Add(this.num_p_1_4_2);
			this.tabPage1.Controls.Add(this.num_p_1_4_1);
			this.tabPage1.Controls.Add(this.num_p_1_3_2);
			this.tabPage1.Controls.Add(this.num_p_1_3_1);
			this.tabPage1.Controls.Add(this.num_p_1_1_2);
			this.tabPage1.Controls.Add(this.num_p_1_1_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_4_2_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_11_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_4_1_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_4_0_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_14_0);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_3_4_0);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_3_2_0);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_2_3);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_2_2);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_2_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_2_1_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_13_2);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_13_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_10_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_6_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_5_3);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_5_2);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_5_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_4_3);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_4_2);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_4_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_3_2);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_3_1);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_1_2);
			this.tabPage1.Controls.Add(this.lbl_mvk_p_1_1_1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(645, 458);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "MVK";
			this.tabPage1.UseVisualStyleBackColor = true;
			//
			//num_mvk_p_1_0_x
			//
			this.num_mvk_p_1_0_x.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvk_p_1_0_x.Location = new System.Drawing.Point(492, 41);
			this.num_mvk_p_1_0_x.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvk_p_1_0_x.Name = "num_mvk_p_1_0_x";
			this.num_mvk_p_1_0_x.Size = new System.Drawing.Size(120, 20);
			this.num_mvk_p_1_0_x.TabIndex = 171;
			this.num_mvk_p_1_0_x.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvk_p_1_0_x
			//
			this.lbl_mvk_p_1_0_x.AutoSize = true;
			this.lbl_mvk_p_1_0_x.Location = new System.Drawing.Point(6, 43);
			this.lbl_mvk_p_1_0_x.Name = "lbl_mvk_p_1_0_x";
			this.lbl_mvk_p_1_0_x.Size = new System.Drawing.Size(380, 13);
			this.lbl_mvk_p_1_0_x.TabIndex = 170;
			this.lbl_mvk_p_1_0_x.Text = "P1.0.1 und P1.0.2 - Stromaufnahme des Moduls ohne Last -> Sensor und Aktor";
			//
			//num_p_2_0_2
			//
			this.num_p_2_0_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_0_2.Location = new System.Drawing.Point(492, 535);
			this.num_p_2_0_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_0_2.Name = "num_p_2_0_2";
			this.num_p_2_0_2.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_0_2.TabIndex = 169;
			this.num_p_2_0_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvk_p_2_0_2
			//
			this.lbl_mvk_p_2_0_2.AutoSize = true;
			this.lbl_mvk_p_2_0_2.Location = new System.Drawing.Point(6, 537);
			this.lbl_mvk_p_2_0_2.Name = "lbl_mvk_p_2_0_2";
			this.lbl_mvk_p_2_0_2.Size = new System.Drawing.Size(360, 13);
			this.lbl_mvk_p_2_0_2.TabIndex = 168;
			this.lbl_mvk_p_2_0_2.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave";
			//
			//num_p_2_0_1_2
			//
			this.num_p_2_0_1_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_0_1_2.Location = new System.Drawing.Point(492, 509);
			this.num_p_2_0_1_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_0_1_2.Name = "num_p_2_0_1_2";
			this.num_p_2_0_1_2.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_0_1_2.TabIndex = 167;
			this.num_p_2_0_1_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvk_p_2_0_1_2
			//
			this.lbl_mvk_p_2_0_1_2.AutoSize = true;
			this.lbl_mvk_p_2_0_1_2.Location = new System.Drawing.Point(6, 511);
			this.lbl_mvk_p_2_0_1_2.Name = "lbl_mvk_p_2_0_1_2";
			this.lbl_mvk_p_2_0_1_2.Size = new System.Drawing.Size(271, 13);
			this.lbl_mvk_p_2_0_1_2.TabIndex = 166;
			this.lbl_mvk_p_2_0_1_2.Text = "P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)";
			//
			//num_p_2_0_1_1
			//
			this.num_p_2_0_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_0_1_1.Location = new System.Drawing.Point(492, 483);
			this.num_p_2_0_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_0_1_1.Name = "num_p_2_0_1_1";
			this.num_p_2_0_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_0_1_1.TabIndex = 165;
			this.num_p_2_0_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvk_p_2_0_1_1
			//
			this.lbl_mvk_p_2_0_1_1.AutoSize = true;
			this.lbl_mvk_p_2_0_1_1.Location = new System.Drawing.Point(6, 485);
			this.lbl_mvk_p_2_0_1_1.Name = "lbl_mvk_p_2_0_1_1";
			this.lbl_mvk_p_2_0_1_1.Size = new System.Drawing.Size(268, 13);
			this.lbl_mvk_p_2_0_1_1.TabIndex = 164;
			this.lbl_mvk_p_2_0_1_1.Text = "P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)";
			//
			//num_mvk_aktuzeit
			//
			this.num_mvk_aktuzeit.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvk_aktuzeit.Location = new System.Drawing.Point(492, 6);
			this.num_mvk_aktuzeit.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvk_aktuzeit.Name = "num_mvk_aktuzeit";
			this.num_mvk_aktuzeit.Size = new System.Drawing.Size(120, 20);
			this.num_mvk_aktuzeit.TabIndex = 105;
			this.num_mvk_aktuzeit.Value = new decimal(new int[] { 200, 0, 0, 0 });
			//
			//lbl_mvk_allgemein
			//
			this.lbl_mvk_allgemein.AutoSize = true;
			this.lbl_mvk_allgemein.Location = new System.Drawing.Point(6, 8);
			this.lbl_mvk_allgemein.Name = "lbl_mvk_allgemein";
			this.lbl_mvk_allgemein.Size = new System.Drawing.Size(132, 13);
			this.lbl_mvk_allgemein.TabIndex = 104;
			this.lbl_mvk_allgemein.Text = "Modul - Aktualisierungszeit";
			//
			//num_p_2_0_4
			//
			this.num_p_2_0_4.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_0_4.Location = new System.Drawing.Point(492, 587);
			this.num_p_2_0_4.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_0_4.Name = "num_p_2_0_4";
			this.num_p_2_0_4.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_0_4.TabIndex = 103;
			this.num_p_2_0_4.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvk_p_2_0_4
			//
			this.lbl_mvk_p_2_0_4.AutoSize = true;
			this.lbl_mvk_p_2_0_4.Location = new System.Drawing.Point(6, 589);
			this.lbl_mvk_p_2_0_4.Name = "lbl_mvk_p_2_0_4";
			this.lbl_mvk_p_2_0_4.Size = new System.Drawing.Size(299, 13);
			this.lbl_mvk_p_2_0_4.TabIndex = 102;
			this.lbl_mvk_p_2_0_4.Text = "P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave";
			//
			//num_p_2_0_3
			//
			this.num_p_2_0_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_0_3.Location = new System.Drawing.Point(492, 561);
			this.num_p_2_0_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_0_3.Name = "num_p_2_0_3";
			this.num_p_2_0_3.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_0_3.TabIndex = 101;
			this.num_p_2_0_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvk_p_2_0_3
			//
			this.lbl_mvk_p_2_0_3.AutoSize = true;
			this.lbl_mvk_p_2_0_3.Location = new System.Drawing.Point(6, 563);
			this.lbl_mvk_p_2_0_3.Name = "lbl_mvk_p_2_0_3";
			this.lbl_mvk_p_2_0_3.Size = new System.Drawing.Size(304, 13);
			this.lbl_mvk_p_2_0_3.TabIndex = 100;
			this.lbl_mvk_p_2_0_3.Text = "P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master";
			//
			//num_p_4_2_1
			//
			this.num_p_4_2_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_4_2_1.Location = new System.Drawing.Point(492, 821);
			this.num_p_4_2_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_4_2_1.Name = "num_p_4_2_1";
			this.num_p_4_2_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_4_2_1.TabIndex = 99;
			this.num_p_4_2_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_4_1_1
			//
			this.num_p_4_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_4_1_1.Location = new System.Drawing.Point(492, 795);
			this.num_p_4_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_4_1_1.Name = "num_p_4_1_1";
			this.num_p_4_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_4_1_1.TabIndex = 98;
			this.num_p_4_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_4_0_1
			//
			this.num_p_4_0_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_4_0_1.Location = new System.Drawing.Point(492, 769);
			this.num_p_4_0_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_4_0_1.Name = "num_p_4_0_1";
			this.num_p_4_0_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_4_0_1.TabIndex = 97;
			this.num_p_4_0_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_3_4_0
			//
			this.num_p_3_4_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_3_4_0.Location = new System.Drawing.Point(492, 743);
			this.num_p_3_4_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_3_4_0.Name = "num_p_3_4_0";
			this.num_p_3_4_0.Size = new System.Drawing.Size(120, 20);
			this.num_p_3_4_0.TabIndex = 96;
			this.num_p_3_4_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_3_2_0
			//
			this.num_p_3_2_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_3_2_0.Location = new System.Drawing.Point(492, 717);
			this.num_p_3_2_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_3_2_0.Name = "num_p_3_2_0";
			this.num_p_3_2_0.Size = new System.Drawing.Size(120, 20);
			this.num_p_3_2_0.TabIndex = 95;
			this.num_p_3_2_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_2_2_3
			//
			this.num_p_2_2_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_2_3.Location = new System.Drawing.Point(492, 691);
			this.num_p_2_2_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_2_3.Name = "num_p_2_2_3";
			this.num_p_2_2_3.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_2_3.TabIndex = 94;
			this.num_p_2_2_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_2_2_2
			//
			this.num_p_2_2_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_2_2.Location = new System.Drawing.Point(492, 665);
			this.num_p_2_2_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_2_2.Name = "num_p_2_2_2";
			this.num_p_2_2_2.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_2_2.TabIndex = 93;
			this.num_p_2_2_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_2_2_1
			//
			this.num_p_2_2_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_2_1.Location = new System.Drawing.Point(492, 639);
			this.num_p_2_2_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_2_1.Name = "num_p_2_2_1";
			this.num_p_2_2_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_2_1.TabIndex = 92;
			this.num_p_2_2_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_2_1_1
			//
			this.num_p_2_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_2_1_1.Location = new System.Drawing.Point(492, 613);
			this.num_p_2_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_2_1_1.Name = "num_p_2_1_1";
			this.num_p_2_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_2_1_1.TabIndex = 91;
			this.num_p_2_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_14_0
			//
			this.num_p_1_14_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_14_0.Location = new System.Drawing.Point(492, 457);
			this.num_p_1_14_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_14_0.Name = "num_p_1_14_0";
			this.num_p_1_14_0.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_14_0.TabIndex = 90;
			this.num_p_1_14_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_13_2
			//
			this.num_p_1_13_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_13_2.Location = new System.Drawing.Point(492, 431);
			this.num_p_1_13_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_13_2.Name = "num_p_1_13_2";
			this.num_p_1_13_2.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_13_2.TabIndex = 89;
			this.num_p_1_13_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_13_1
			//
			this.num_p_1_13_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_13_1.Location = new System.Drawing.Point(492, 405);
			this.num_p_1_13_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_13_1.Name = "num_p_1_13_1";
			this.num_p_1_13_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_13_1.TabIndex = 88;
			this.num_p_1_13_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_11_1
			//
			this.num_p_1_11_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_11_1.Location = new System.Drawing.Point(492, 379);
			this.num_p_1_11_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_11_1.Name = "num_p_1_11_1";
			this.num_p_1_11_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_11_1.TabIndex = 87;
			this.num_p_1_11_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_10_1
			//
			this.num_p_1_10_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_10_1.Location = new System.Drawing.Point(492, 353);
			this.num_p_1_10_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_10_1.Name = "num_p_1_10_1";
			this.num_p_1_10_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_10_1.TabIndex = 86;
			this.num_p_1_10_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_6_1
			//
			this.num_p_1_6_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_6_1.Location = new System.Drawing.Point(492, 327);
			this.num_p_1_6_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_6_1.Name = "num_p_1_6_1";
			this.num_p_1_6_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_6_1.TabIndex = 85;
			this.num_p_1_6_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_5_3
			//
			this.num_p_1_5_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_5_3.Location = new System.Drawing.Point(492, 301);
			this.num_p_1_5_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_5_3.Name = "num_p_1_5_3";
			this.num_p_1_5_3.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_5_3.TabIndex = 84;
			this.num_p_1_5_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_5_2
			//
			this.num_p_1_5_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_5_2.Location = new System.Drawing.Point(492, 275);
			this.num_p_1_5_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_5_2.Name = "num_p_1_5_2";
			this.num_p_1_5_2.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_5_2.TabIndex = 83;
			this.num_p_1_5_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_5_1
			//
			this.num_p_1_5_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_5_1.Location = new System.Drawing.Point(492, 249);
			this.num_p_1_5_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_5_1.Name = "num_p_1_5_1";
			this.num_p_1_5_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_5_1.TabIndex = 82;
			this.num_p_1_5_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_4_3
			//
			this.num_p_1_4_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_4_3.Location = new System.Drawing.Point(492, 223);
			this.num_p_1_4_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_4_3.Name = "num_p_1_4_3";
			this.num_p_1_4_3.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_4_3.TabIndex = 81;
			this.num_p_1_4_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_4_2
			//
			this.num_p_1_4_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_4_2.Location = new System.Drawing.Point(492, 197);
			this.num_p_1_4_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_4_2.Name = "num_p_1_4_2";
			this.num_p_1_4_2.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_4_2.TabIndex = 80;
			this.num_p_1_4_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_4_1
			//
			this.num_p_1_4_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_4_1.Location = new System.Drawing.Point(492, 171);
			this.num_p_1_4_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_4_1.Name = "num_p_1_4_1";
			this.num_p_1_4_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_4_1.TabIndex = 79;
			this.num_p_1_4_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_3_2
			//
			this.num_p_1_3_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_3_2.Location = new System.Drawing.Point(492, 145);
			this.num_p_1_3_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_3_2.Name = "num_p_1_3_2";
			this.num_p_1_3_2.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_3_2.TabIndex = 78;
			this.num_p_1_3_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_3_1
			//
			this.num_p_1_3_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_3_1.Location = new System.Drawing.Point(492, 119);
			this.num_p_1_3_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_3_1.Name = "num_p_1_3_1";
			this.num_p_1_3_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_3_1.TabIndex = 77;
			this.num_p_1_3_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_1_2
			//
			this.num_p_1_1_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_1_2.Location = new System.Drawing.Point(492, 93);
			this.num_p_1_1_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_1_2.Name = "num_p_1_1_2";
			this.num_p_1_1_2.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_1_2.TabIndex = 76;
			this.num_p_1_1_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_p_1_1_1
			//
			this.num_p_1_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_p_1_1_1.Location = new System.Drawing.Point(492, 67);
			this.num_p_1_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_p_1_1_1.Name = "num_p_1_1_1";
			this.num_p_1_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_p_1_1_1.TabIndex = 75;
			this.num_p_1_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvk_p_4_2_1
			//
			this.lbl_mvk_p_4_2_1.AutoSize = true;
			this.lbl_mvk_p_4_2_1.Location = new System.Drawing.Point(6, 823);
			this.lbl_mvk_p_4_2_1.Name = "lbl_mvk_p_4_2_1";
			this.lbl_mvk_p_4_2_1.Size = new System.Drawing.Size(198, 13);
			this.lbl_mvk_p_4_2_1.TabIndex = 74;
			this.lbl_mvk_p_4_2_1.Text = "P4.2.1 - Prüfung MAC-Adresse-Vergleich";
			//
			//lbl_mvk_p_1_11_1
			//
			this.lbl_mvk_p_1_11_1.AutoSize = true;
			this.lbl_mvk_p_1_11_1.Location = new System.Drawing.Point(6, 381);
			this.lbl_mvk_p_1_11_1.Name = "lbl_mvk_p_1_11_1";
			this.lbl_mvk_p_1_11_1.Size = new System.Drawing.Size(371, 13);
			this.lbl_mvk_p_1_11_1.TabIndex = 73;
			this.lbl_mvk_p_1_11_1.Text = "P1.11.1 - Prüfung Netzwerkbuchsen - Verbindungen, Geschwindigkeit, Mode";
			//
			//lbl_mvk_p_4_1_1
			//
			this.lbl_mvk_p_4_1_1.AutoSize = true;
			this.lbl_mvk_p_4_1_1.Location = new System.Drawing.Point(6, 797);
			this.lbl_mvk_p_4_1_1.Name = "lbl_mvk_p_4_1_1";
			this.lbl_mvk_p_4_1_1.Size = new System.Drawing.Size(193, 13);
			this.lbl_mvk_p_4_1_1.TabIndex = 72;
			this.lbl_mvk_p_4_1_1.Text = "P4.1.1 - Prüfung Software-Stand Safety";
			//
			//lbl_mvk_p_4_0_1
			//
			this.lbl_mvk_p_4_0_1.AutoSize = true;
			this.lbl_mvk_p_4_0_1.Location = new System.Drawing.Point(6, 771);
			this.lbl_mvk_p_4_0_1.Name = "lbl_mvk_p_4_0_1";
			this.lbl_mvk_p_4_0_1.Size = new System.Drawing.Size(187, 13);
			this.lbl_mvk_p_4_0_1.TabIndex = 71;
			this.lbl_mvk_p_4_0_1.Text = "P4.0.1 - Prüfung Software-Stand NetX";
			//
			//lbl_mvk_p_1_14_0
			//
			this.lbl_mvk_p_1_14_0.AutoSize = true;
			this.lbl_mvk_p_1_14_0.Location = new System.Drawing.Point(6, 459);
			this.lbl_mvk_p_1_14_0.Name = "lbl_mvk_p_1_14_0";
			this.lbl_mvk_p_1_14_0.Size = new System.Drawing.Size(135, 13);
			this.lbl_mvk_p_1_14_0.TabIndex = 70;
			this.lbl_mvk_p_1_14_0.Text = "P1.14.0 - AD-Wandler Test";
			//
			//lbl_mvk_p_3_4_0
			//
			this.lbl_mvk_p_3_4_0.AutoSize = true;
			this.lbl_mvk_p_3_4_0.Location = new System.Drawing.Point(6, 745);
			this.lbl_mvk_p_3_4_0.Name = "lbl_mvk_p_3_4_0";
			this.lbl_mvk_p_3_4_0.Size = new System.Drawing.Size(125, 13);
			this.lbl_mvk_p_3_4_0.TabIndex = 69;
			this.lbl_mvk_p_3_4_0.Text = "P3.4.0 - Rücklesepin DO";
			//
			//lbl_mvk_p_3_2_0
			//
			this.lbl_mvk_p_3_2_0.AutoSize = true;
			this.lbl_mvk_p_3_2_0.Location = new System.Drawing.Point(6, 719);
			this.lbl_mvk_p_3_2_0.Name = "lbl_mvk_p_3_2_0";
			this.lbl_mvk_p_3_2_0.Size = new System.Drawing.Size(210, 13);
			this.lbl_mvk_p_3_2_0.TabIndex = 68;
			this.lbl_mvk_p_3_2_0.Text = "P3.2.0 & P3.3.0 - Strommesseinrichtung Last";
			//
			//lbl_mvk_p_2_2_3
			//
			this.lbl_mvk_p_2_2_3.AutoSize = true;
			this.lbl_mvk_p_2_2_3.Location = new System.Drawing.Point(6, 693);
			this.lbl_mvk_p_2_2_3.Name = "lbl_mvk_p_2_2_3";
			this.lbl_mvk_p_2_2_3.Size = new System.Drawing.Size(376, 13);
			this.lbl_mvk_p_2_2_3.TabIndex = 67;
			this.lbl_mvk_p_2_2_3.Text = "P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave";
			//
			//lbl_mvk_p_2_2_2
			//
			this.lbl_mvk_p_2_2_2.AutoSize = true;
			this.lbl_mvk_p_2_2_2.Location = new System.Drawing.Point(6, 667);
			this.lbl_mvk_p_2_2_2.Name = "lbl_mvk_p_2_2_2";
			this.lbl_mvk_p_2_2_2.Size = new System.Drawing.Size(381, 13);
			this.lbl_mvk_p_2_2_2.TabIndex = 66;
			this.lbl_mvk_p_2_2_2.Text = "P2.2.2 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Master";
			//
			//lbl_mvk_p_2_2_1
			//
			this.lbl_mvk_p_2_2_1.AutoSize = true;
			this.lbl_mvk_p_2_2_1.Location = new System.Drawing.Point(6, 641);
			this.lbl_mvk_p_2_2_1.Name = "lbl_mvk_p_2_2_1";
			this.lbl_mvk_p_2_2_1.Size = new System.Drawing.Size(366, 13);
			this.lbl_mvk_p_2_2_1.TabIndex = 65;
			this.lbl_mvk_p_2_2_1.Text = "P2.2.1 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, nicht gebrückt";
			//
			//lbl_mvk_p_2_1_1
			//
			this.lbl_mvk_p_2_1_1.AutoSize = true;
			this.lbl_mvk_p_2_1_1.Location = new System.Drawing.Point(6, 615);
			this.lbl_mvk_p_2_1_1.Name = "lbl_mvk_p_2_1_1";
			this.lbl_mvk_p_2_1_1.Size = new System.Drawing.Size(295, 13);
			this.lbl_mvk_p_2_1_1.TabIndex = 64;
			this.lbl_mvk_p_2_1_1.Text = "P2.1.1 - Funktion digitaler Eingänge bei unterer Aus-Schwelle";
			//
			//lbl_mvk_p_1_13_2
			//
			this.lbl_mvk_p_1_13_2.AutoSize = true;
			this.lbl_mvk_p_1_13_2.Location = new System.Drawing.Point(6, 433);
			this.lbl_mvk_p_1_13_2.Name = "lbl_mvk_p_1_13_2";
			this.lbl_mvk_p_1_13_2.Size = new System.Drawing.Size(281, 13);
			this.lbl_mvk_p_1_13_2.TabIndex = 63;
			this.lbl_mvk_p_1_13_2.Text = "P1.13.2 - Interne Überwachung von UA (24V) - Netx-seitig";
			//
			//lbl_mvk_p_1_13_1
			//
			this.lbl_mvk_p_1_13_1.AutoSize = true;
			this.lbl_mvk_p_1_13_1.Location = new System.Drawing.Point(6, 407);
			this.lbl_mvk_p_1_13_1.Name = "lbl_mvk_p_1_13_1";
			this.lbl_mvk_p_1_13_1.Size = new System.Drawing.Size(281, 13);
			this.lbl_mvk_p_1_13_1.TabIndex = 62;
			this.lbl_mvk_p_1_13_1.Text = "P1.13.1 - Interne Überwachung von US (24V) - Netx-seitig";
			//
			//lbl_mvk_p_1_10_1
			//
			this.lbl_mvk_p_1_10_1.AutoSize = true;
			this.lbl_mvk_p_1_10_1.Location = new System.Drawing.Point(6, 355);
			this.lbl_mvk_p_1_10_1.Name = "lbl_mvk_p_1_10_1";
			this.lbl_mvk_p_1_10_1.Size = new System.Drawing.Size(146, 13);
			this.lbl_mvk_p_1_10_1.TabIndex = 61;
			this.lbl_mvk_p_1_10_1.Text = "P1.10.1 - PROFIsafe Adresse";
			//
			//lbl_mvk_p_1_6_1
			//
			this.lbl_mvk_p_1_6_1.AutoSize = true;
			this.lbl_mvk_p_1_6_1.Location = new System.Drawing.Point(6, 329);
			this.lbl_mvk_p_1_6_1.Name = "lbl_mvk_p_1_6_1";
			this.lbl_mvk_p_1_6_1.Size = new System.Drawing.Size(237, 13);
			this.lbl_mvk_p_1_6_1.TabIndex = 60;
			this.lbl_mvk_p_1_6_1.Text = "P1.6.1 - Temperaturüberwachung -  Master-seitig";
			//
			//lbl_mvk_p_1_5_3
			//
			this.lbl_mvk_p_1_5_3.AutoSize = true;
			this.lbl_mvk_p_1_5_3.Location = new System.Drawing.Point(6, 303);
			this.lbl_mvk_p_1_5_3.Name = "lbl_mvk_p_1_5_3";
			this.lbl_mvk_p_1_5_3.Size = new System.Drawing.Size(280, 13);
			this.lbl_mvk_p_1_5_3.TabIndex = 59;
			this.lbl_mvk_p_1_5_3.Text = "P1.5.3 - Interne Überwachung von UA (30V) - Slave-seitig";
			//
			//lbl_mvk_p_1_5_2
			//
			this.lbl_mvk_p_1_5_2.AutoSize = true;
			this.lbl_mvk_p_1_5_2.Location = new System.Drawing.Point(6, 277);
			this.lbl_mvk_p_1_5_2.Name = "lbl_mvk_p_1_5_2";
			this.lbl_mvk_p_1_5_2.Size = new System.Drawing.Size(280, 13);
			this.lbl_mvk_p_1_5_2.TabIndex = 58;
			this.lbl_mvk_p_1_5_2.Text = "P1.5.2 - Interne Überwachung von UA (24V) - Slave-seitig";
			//
			//lbl_mvk_p_1_5_1
			//
			this.lbl_mvk_p_1_5_1.AutoSize = true;
			this.lbl_mvk_p_1_5_1.Location = new System.Drawing.Point(6, 251);
			this.lbl_mvk_p_1_5_1.Name = "lbl_mvk_p_1_5_1";
			this.lbl_mvk_p_1_5_1.Size = new System.Drawing.Size(289, 13);
			this.lbl_mvk_p_1_5_1.TabIndex = 57;
			this.lbl_mvk_p_1_5_1.Text = "P1.5.1 - Interne Überwachung von UA (17,5V) - Slave-seitig";
			//
			//lbl_mvk_p_1_4_3
			//
			this.lbl_mvk_p_1_4_3.AutoSize = true;
			this.lbl_mvk_p_1_4_3.Location = new System.Drawing.Point(6, 225);
			this.lbl_mvk_p_1_4_3.Name = "lbl_mvk_p_1_4_3";
			this.lbl_mvk_p_1_4_3.Size = new System.Drawing.Size(285, 13);
			this.lbl_mvk_p_1_4_3.TabIndex = 56;
			this.lbl_mvk_p_1_4_3.Text = "P1.4.3 - Interne Überwachung von US (30V) - Master-seitig";
			//
			//lbl_mvk_p_1_4_2
			//
			this.lbl_mvk_p_1_4_2.AutoSize = true;
			this.lbl_mvk_p_1_4_2.Location = new System.Drawing.Point(6, 199);
			this.lbl_mvk_p_1_4_2.Name = "lbl_mvk_p_1_4_2";
			this.lbl_mvk_p_1_4_2.Size = new System.Drawing.Size(285, 13);
			this.lbl_mvk_p_1_4_2.TabIndex = 55;
			this.lbl_mvk_p_1_4_2.Text = "P1.4.2 - Interne Überwachung von US (24V) - Master-seitig";
			//
			//lbl_mvk_p_1_4_1
			//
			this.lbl_mvk_p_1_4_1.AutoSize = true;
			this.lbl_mvk_p_1_4_1.Location = new System.Drawing.Point(6, 173);
			this.lbl_mvk_p_1_4_1.Name = "lbl_mvk_p_1_4_1";
			this.lbl_mvk_p_1_4_1.Size = new System.Drawing.Size(294, 13);
			this.lbl_mvk_p_1_4_1.TabIndex = 54;
			this.lbl_mvk_p_1_4_1.Text = "P1.4.1 - Interne Überwachung von US (17,5V) - Master-seitig";
			//
			//lbl_mvk_p_1_3_2
			//
			this.lbl_mvk_p_1_3_2.AutoSize = true;
			this.lbl_mvk_p_1_3_2.Location = new System.Drawing.Point(6, 147);
			this.lbl_mvk_p_1_3_2.Name = "lbl_mvk_p_1_3_2";
			this.lbl_mvk_p_1_3_2.Size = new System.Drawing.Size(332, 13);
			this.lbl_mvk_p_1_3_2.TabIndex = 53;
			this.lbl_mvk_p_1_3_2.Text = "P1.3.2 - Interne kreuzweise Spannungsüberwachung AD-Wert Slave";
			//
			//lbl_mvk_p_1_3_1
			//
			this.lbl_mvk_p_1_3_1.AutoSize = true;
			this.lbl_mvk_p_1_3_1.Location = new System.Drawing.Point(6, 121);
			this.lbl_mvk_p_1_3_1.Name = "lbl_mvk_p_1_3_1";
			this.lbl_mvk_p_1_3_1.Size = new System.Drawing.Size(337, 13);
			this.lbl_mvk_p_1_3_1.TabIndex = 52;
			this.lbl_mvk_p_1_3_1.Text = "P1.3.1 - Interne kreuzweise Spannungsüberwachung AD-Wert Master";
			//
			//lbl_mvk_p_1_1_2
			//
			this.lbl_mvk_p_1_1_2.AutoSize = true;
			this.lbl_mvk_p_1_1_2.Location = new System.Drawing.Point(6, 95);
			this.lbl_mvk_p_1_1_2.Name = "lbl_mvk_p_1_1_2";
			this.lbl_mvk_p_1_1_2.Size = new System.Drawing.Size(179, 13);
			this.lbl_mvk_p_1_1_2.TabIndex = 51;
			this.lbl_mvk_p_1_1_2.Text = "P1.1.2 - Produkt-Typ AD-Wert Slave";
			//
			//lbl_mvk_p_1_1_1
			//
			this.lbl_mvk_p_1_1_1.AutoSize = true;
			this.lbl_mvk_p_1_1_1.Location = new System.Drawing.Point(6, 69);
			this.lbl_mvk_p_1_1_1.Name = "lbl_mvk_p_1_1_1";
			this.lbl_mvk_p_1_1_1.Size = new System.Drawing.Size(184, 13);
			this.lbl_mvk_p_1_1_1.TabIndex = 50;
			this.lbl_mvk_p_1_1_1.Text = "P1.1.1 - Produkt-Typ AD-Wert Master";
			//
			//tabPage2
			//
			this.tabPage2.AutoScroll = true;
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_0_x);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_0_x);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_0_2);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_0_2);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_0_1_2);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_0_1_2);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_0_1_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_0_1_1);
			this.tabPage2.Controls.Add(this.num_push_aktuzeit);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_allgemein);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_0_4);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_0_4);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_0_3);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_0_3);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_4_2_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_4_1_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_4_0_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_3_4_0);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_3_2_0);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_2_3);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_2_2);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_2_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_2_1_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_14_0);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_13_2);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_13_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_11_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_10_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_6_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_5_3);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_5_2);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_5_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_4_3);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_4_2);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_4_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_3_2);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_3_1);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_1_2);
			this.tabPage2.Controls.Add(this.num_mvkpush_p_1_1_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_4_2_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_11_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_4_1_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_4_0_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_14_0);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_3_4_0);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_3_2_0);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_2_3);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_2_2);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_2_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_2_1_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_13_2);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_13_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_10_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_6_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_5_3);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_5_2);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_5_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_4_3);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_4_2);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_4_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_3_2);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_3_1);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_1_2);
			this.tabPage2.Controls.Add(this.lbl_mvkpush_p_1_1_1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(645, 458);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "MVK-PushPull ";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			//num_mvkpush_p_1_0_x
			//
			this.num_mvkpush_p_1_0_x.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_0_x.Location = new System.Drawing.Point(492, 48);
			this.num_mvkpush_p_1_0_x.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_0_x.Name = "num_mvkpush_p_1_0_x";
			this.num_mvkpush_p_1_0_x.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_0_x.TabIndex = 173;
			this.num_mvkpush_p_1_0_x.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvkpush_p_1_0_x
			//
			this.lbl_mvkpush_p_1_0_x.AutoSize = true;
			this.lbl_mvkpush_p_1_0_x.Location = new System.Drawing.Point(6, 50);
			this.lbl_mvkpush_p_1_0_x.Name = "lbl_mvkpush_p_1_0_x";
			this.lbl_mvkpush_p_1_0_x.Size = new System.Drawing.Size(380, 13);
			this.lbl_mvkpush_p_1_0_x.TabIndex = 172;
			this.lbl_mvkpush_p_1_0_x.Text = "P1.0.1 und P1.0.2 - Stromaufnahme des Moduls ohne Last -> Sensor und Aktor";
			//
			//num_mvkpush_p_2_0_2
			//
			this.num_mvkpush_p_2_0_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_0_2.Location = new System.Drawing.Point(492, 542);
			this.num_mvkpush_p_2_0_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_0_2.Name = "num_mvkpush_p_2_0_2";
			this.num_mvkpush_p_2_0_2.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_0_2.TabIndex = 171;
			this.num_mvkpush_p_2_0_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvkpush_p_2_0_2
			//
			this.lbl_mvkpush_p_2_0_2.AutoSize = true;
			this.lbl_mvkpush_p_2_0_2.Location = new System.Drawing.Point(6, 544);
			this.lbl_mvkpush_p_2_0_2.Name = "lbl_mvkpush_p_2_0_2";
			this.lbl_mvkpush_p_2_0_2.Size = new System.Drawing.Size(360, 13);
			this.lbl_mvkpush_p_2_0_2.TabIndex = 170;
			this.lbl_mvkpush_p_2_0_2.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave";
			//
			//num_mvkpush_p_2_0_1_2
			//
			this.num_mvkpush_p_2_0_1_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_0_1_2.Location = new System.Drawing.Point(492, 516);
			this.num_mvkpush_p_2_0_1_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_0_1_2.Name = "num_mvkpush_p_2_0_1_2";
			this.num_mvkpush_p_2_0_1_2.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_0_1_2.TabIndex = 163;
			this.num_mvkpush_p_2_0_1_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvkpush_p_2_0_1_2
			//
			this.lbl_mvkpush_p_2_0_1_2.AutoSize = true;
			this.lbl_mvkpush_p_2_0_1_2.Location = new System.Drawing.Point(6, 518);
			this.lbl_mvkpush_p_2_0_1_2.Name = "lbl_mvkpush_p_2_0_1_2";
			this.lbl_mvkpush_p_2_0_1_2.Size = new System.Drawing.Size(271, 13);
			this.lbl_mvkpush_p_2_0_1_2.TabIndex = 162;
			this.lbl_mvkpush_p_2_0_1_2.Text = "P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)";
			//
			//num_mvkpush_p_2_0_1_1
			//
			this.num_mvkpush_p_2_0_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_0_1_1.Location = new System.Drawing.Point(492, 490);
			this.num_mvkpush_p_2_0_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_0_1_1.Name = "num_mvkpush_p_2_0_1_1";
			this.num_mvkpush_p_2_0_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_0_1_1.TabIndex = 161;
			this.num_mvkpush_p_2_0_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvkpush_p_2_0_1_1
			//
			this.lbl_mvkpush_p_2_0_1_1.AutoSize = true;
			this.lbl_mvkpush_p_2_0_1_1.Location = new System.Drawing.Point(6, 492);
			this.lbl_mvkpush_p_2_0_1_1.Name = "lbl_mvkpush_p_2_0_1_1";
			this.lbl_mvkpush_p_2_0_1_1.Size = new System.Drawing.Size(268, 13);
			this.lbl_mvkpush_p_2_0_1_1.TabIndex = 160;
			this.lbl_mvkpush_p_2_0_1_1.Text = "P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)";
			//
			//num_push_aktuzeit
			//
			this.num_push_aktuzeit.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_push_aktuzeit.Location = new System.Drawing.Point(492, 6);
			this.num_push_aktuzeit.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_push_aktuzeit.Name = "num_push_aktuzeit";
			this.num_push_aktuzeit.Size = new System.Drawing.Size(120, 20);
			this.num_push_aktuzeit.TabIndex = 159;
			this.num_push_aktuzeit.Value = new decimal(new int[] { 250, 0, 0, 0 });
			this.num_push_aktuzeit.ValueChanged += new System.EventHandler(num_push_aktuzeit_ValueChanged);
			//
			//lbl_mvkpush_allgemein
			//
			this.lbl_mvkpush_allgemein.AutoSize = true;
			this.lbl_mvkpush_allgemein.Location = new System.Drawing.Point(6, 8);
			this.lbl_mvkpush_allgemein.Name = "lbl_mvkpush_allgemein";
			this.lbl_mvkpush_allgemein.Size = new System.Drawing.Size(132, 13);
			this.lbl_mvkpush_allgemein.TabIndex = 158;
			this.lbl_mvkpush_allgemein.Text = "Modul - Aktualisierungszeit";
			//
			//num_mvkpush_p_2_0_4
			//
			this.num_mvkpush_p_2_0_4.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_0_4.Location = new System.Drawing.Point(492, 594);
			this.num_mvkpush_p_2_0_4.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_0_4.Name = "num_mvkpush_p_2_0_4";
			this.num_mvkpush_p_2_0_4.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_0_4.TabIndex = 157;
			this.num_mvkpush_p_2_0_4.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvkpush_p_2_0_4
			//
			this.lbl_mvkpush_p_2_0_4.AutoSize = true;
			this.lbl_mvkpush_p_2_0_4.Location = new System.Drawing.Point(6, 596);
			this.lbl_mvkpush_p_2_0_4.Name = "lbl_mvkpush_p_2_0_4";
			this.lbl_mvkpush_p_2_0_4.Size = new System.Drawing.Size(299, 13);
			this.lbl_mvkpush_p_2_0_4.TabIndex = 156;
			this.lbl_mvkpush_p_2_0_4.Text = "P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave";
			//
			//num_mvkpush_p_2_0_3
			//
			this.num_mvkpush_p_2_0_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_0_3.Location = new System.Drawing.Point(492, 568);
			this.num_mvkpush_p_2_0_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_0_3.Name = "num_mvkpush_p_2_0_3";
			this.num_mvkpush_p_2_0_3.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_0_3.TabIndex = 155;
			this.num_mvkpush_p_2_0_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvkpush_p_2_0_3
			//
			this.lbl_mvkpush_p_2_0_3.AutoSize = true;
			this.lbl_mvkpush_p_2_0_3.Location = new System.Drawing.Point(6, 570);
			this.lbl_mvkpush_p_2_0_3.Name = "lbl_mvkpush_p_2_0_3";
			this.lbl_mvkpush_p_2_0_3.Size = new System.Drawing.Size(304, 13);
			this.lbl_mvkpush_p_2_0_3.TabIndex = 154;
			this.lbl_mvkpush_p_2_0_3.Text = "P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master";
			//
			//num_mvkpush_p_4_2_1
			//
			this.num_mvkpush_p_4_2_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_4_2_1.Location = new System.Drawing.Point(492, 828);
			this.num_mvkpush_p_4_2_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_4_2_1.Name = "num_mvkpush_p_4_2_1";
			this.num_mvkpush_p_4_2_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_4_2_1.TabIndex = 153;
			this.num_mvkpush_p_4_2_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_4_1_1
			//
			this.num_mvkpush_p_4_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_4_1_1.Location = new System.Drawing.Point(492, 802);
			this.num_mvkpush_p_4_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_4_1_1.Name = "num_mvkpush_p_4_1_1";
			this.num_mvkpush_p_4_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_4_1_1.TabIndex = 152;
			this.num_mvkpush_p_4_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_4_0_1
			//
			this.num_mvkpush_p_4_0_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_4_0_1.Location = new System.Drawing.Point(492, 776);
			this.num_mvkpush_p_4_0_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_4_0_1.Name = "num_mvkpush_p_4_0_1";
			this.num_mvkpush_p_4_0_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_4_0_1.TabIndex = 151;
			this.num_mvkpush_p_4_0_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_3_4_0
			//
			this.num_mvkpush_p_3_4_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_3_4_0.Location = new System.Drawing.Point(492, 750);
			this.num_mvkpush_p_3_4_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_3_4_0.Name = "num_mvkpush_p_3_4_0";
			this.num_mvkpush_p_3_4_0.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_3_4_0.TabIndex = 150;
			this.num_mvkpush_p_3_4_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_3_2_0
			//
			this.num_mvkpush_p_3_2_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_3_2_0.Location = new System.Drawing.Point(492, 724);
			this.num_mvkpush_p_3_2_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_3_2_0.Name = "num_mvkpush_p_3_2_0";
			this.num_mvkpush_p_3_2_0.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_3_2_0.TabIndex = 149;
			this.num_mvkpush_p_3_2_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_2_2_3
			//
			this.num_mvkpush_p_2_2_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_2_3.Location = new System.Drawing.Point(492, 698);
			this.num_mvkpush_p_2_2_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_2_3.Name = "num_mvkpush_p_2_2_3";
			this.num_mvkpush_p_2_2_3.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_2_3.TabIndex = 148;
			this.num_mvkpush_p_2_2_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_2_2_2
			//
			this.num_mvkpush_p_2_2_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_2_2.Location = new System.Drawing.Point(492, 672);
			this.num_mvkpush_p_2_2_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_2_2.Name = "num_mvkpush_p_2_2_2";
			this.num_mvkpush_p_2_2_2.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_2_2.TabIndex = 147;
			this.num_mvkpush_p_2_2_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_2_2_1
			//
			this.num_mvkpush_p_2_2_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_2_1.Location = new System.Drawing.Point(492, 646);
			this.num_mvkpush_p_2_2_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_2_1.Name = "num_mvkpush_p_2_2_1";
			this.num_mvkpush_p_2_2_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_2_1.TabIndex = 146;
			this.num_mvkpush_p_2_2_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_2_1_1
			//
			this.num_mvkpush_p_2_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_2_1_1.Location = new System.Drawing.Point(492, 620);
			this.num_mvkpush_p_2_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_2_1_1.Name = "num_mvkpush_p_2_1_1";
			this.num_mvkpush_p_2_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_2_1_1.TabIndex = 145;
			this.num_mvkpush_p_2_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_14_0
			//
			this.num_mvkpush_p_1_14_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_14_0.Location = new System.Drawing.Point(492, 464);
			this.num_mvkpush_p_1_14_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_14_0.Name = "num_mvkpush_p_1_14_0";
			this.num_mvkpush_p_1_14_0.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_14_0.TabIndex = 144;
			this.num_mvkpush_p_1_14_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_13_2
			//
			this.num_mvkpush_p_1_13_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_13_2.Location = new System.Drawing.Point(492, 438);
			this.num_mvkpush_p_1_13_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_13_2.Name = "num_mvkpush_p_1_13_2";
			this.num_mvkpush_p_1_13_2.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_13_2.TabIndex = 143;
			this.num_mvkpush_p_1_13_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_13_1
			//
			this.num_mvkpush_p_1_13_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_13_1.Location = new System.Drawing.Point(492, 412);
			this.num_mvkpush_p_1_13_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_13_1.Name = "num_mvkpush_p_1_13_1";
			this.num_mvkpush_p_1_13_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_13_1.TabIndex = 142;
			this.num_mvkpush_p_1_13_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_11_1
			//
			this.num_mvkpush_p_1_11_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_11_1.Location = new System.Drawing.Point(492, 386);
			this.num_mvkpush_p_1_11_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_11_1.Name = "num_mvkpush_p_1_11_1";
			this.num_mvkpush_p_1_11_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_11_1.TabIndex = 141;
			this.num_mvkpush_p_1_11_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_10_1
			//
			this.num_mvkpush_p_1_10_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_10_1.Location = new System.Drawing.Point(492, 360);
			this.num_mvkpush_p_1_10_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_10_1.Name = "num_mvkpush_p_1_10_1";
			this.num_mvkpush_p_1_10_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_10_1.TabIndex = 140;
			this.num_mvkpush_p_1_10_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_6_1
			//
			this.num_mvkpush_p_1_6_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_6_1.Location = new System.Drawing.Point(492, 334);
			this.num_mvkpush_p_1_6_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_6_1.Name = "num_mvkpush_p_1_6_1";
			this.num_mvkpush_p_1_6_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_6_1.TabIndex = 139;
			this.num_mvkpush_p_1_6_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_5_3
			//
			this.num_mvkpush_p_1_5_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_5_3.Location = new System.Drawing.Point(492, 308);
			this.num_mvkpush_p_1_5_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_5_3.Name = "num_mvkpush_p_1_5_3";
			this.num_mvkpush_p_1_5_3.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_5_3.TabIndex = 138;
			this.num_mvkpush_p_1_5_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_5_2
			//
			this.num_mvkpush_p_1_5_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_5_2.Location = new System.Drawing.Point(492, 282);
			this.num_mvkpush_p_1_5_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_5_2.Name = "num_mvkpush_p_1_5_2";
			this.num_mvkpush_p_1_5_2.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_5_2.TabIndex = 137;
			this.num_mvkpush_p_1_5_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_5_1
			//
			this.num_mvkpush_p_1_5_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_5_1.Location = new System.Drawing.Point(492, 256);
			this.num_mvkpush_p_1_5_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_5_1.Name = "num_mvkpush_p_1_5_1";
			this.num_mvkpush_p_1_5_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_5_1.TabIndex = 136;
			this.num_mvkpush_p_1_5_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_4_3
			//
			this.num_mvkpush_p_1_4_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_4_3.Location = new System.Drawing.Point(492, 230);
			this.num_mvkpush_p_1_4_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_4_3.Name = "num_mvkpush_p_1_4_3";
			this.num_mvkpush_p_1_4_3.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_4_3.TabIndex = 135;
			this.num_mvkpush_p_1_4_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_4_2
			//
			this.num_mvkpush_p_1_4_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_4_2.Location = new System.Drawing.Point(492, 204);
			this.num_mvkpush_p_1_4_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_4_2.Name = "num_mvkpush_p_1_4_2";
			this.num_mvkpush_p_1_4_2.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_4_2.TabIndex = 134;
			this.num_mvkpush_p_1_4_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_4_1
			//
			this.num_mvkpush_p_1_4_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_4_1.Location = new System.Drawing.Point(492, 178);
			this.num_mvkpush_p_1_4_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_4_1.Name = "num_mvkpush_p_1_4_1";
			this.num_mvkpush_p_1_4_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_4_1.TabIndex = 133;
			this.num_mvkpush_p_1_4_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_3_2
			//
			this.num_mvkpush_p_1_3_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_3_2.Location = new System.Drawing.Point(492, 152);
			this.num_mvkpush_p_1_3_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_3_2.Name = "num_mvkpush_p_1_3_2";
			this.num_mvkpush_p_1_3_2.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_3_2.TabIndex = 132;
			this.num_mvkpush_p_1_3_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_3_1
			//
			this.num_mvkpush_p_1_3_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_3_1.Location = new System.Drawing.Point(492, 126);
			this.num_mvkpush_p_1_3_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_3_1.Name = "num_mvkpush_p_1_3_1";
			this.num_mvkpush_p_1_3_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_3_1.TabIndex = 131;
			this.num_mvkpush_p_1_3_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_1_2
			//
			this.num_mvkpush_p_1_1_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_1_2.Location = new System.Drawing.Point(492, 100);
			this.num_mvkpush_p_1_1_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_1_2.Name = "num_mvkpush_p_1_1_2";
			this.num_mvkpush_p_1_1_2.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_1_2.TabIndex = 130;
			this.num_mvkpush_p_1_1_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mvkpush_p_1_1_1
			//
			this.num_mvkpush_p_1_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mvkpush_p_1_1_1.Location = new System.Drawing.Point(492, 74);
			this.num_mvkpush_p_1_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mvkpush_p_1_1_1.Name = "num_mvkpush_p_1_1_1";
			this.num_mvkpush_p_1_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_mvkpush_p_1_1_1.TabIndex = 129;
			this.num_mvkpush_p_1_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mvkpush_p_4_2_1
			//
			this.lbl_mvkpush_p_4_2_1.AutoSize = true;
			this.lbl_mvkpush_p_4_2_1.Location = new System.Drawing.Point(6, 830);
			this.lbl_mvkpush_p_4_2_1.Name = "lbl_mvkpush_p_4_2_1";
			this.lbl_mvkpush_p_4_2_1.Size = new System.Drawing.Size(198, 13);
			this.lbl_mvkpush_p_4_2_1.TabIndex = 128;
			this.lbl_mvkpush_p_4_2_1.Text = "P4.2.1 - Prüfung MAC-Adresse-Vergleich";
			//
			//lbl_mvkpush_p_1_11_1
			//
			this.lbl_mvkpush_p_1_11_1.AutoSize = true;
			this.lbl_mvkpush_p_1_11_1.Location = new System.Drawing.Point(6, 388);
			this.lbl_mvkpush_p_1_11_1.Name = "lbl_mvkpush_p_1_11_1";
			this.lbl_mvkpush_p_1_11_1.Size = new System.Drawing.Size(371, 13);
			this.lbl_mvkpush_p_1_11_1.TabIndex = 127;
			this.lbl_mvkpush_p_1_11_1.Text = "P1.11.1 - Prüfung Netzwerkbuchsen - Verbindungen, Geschwindigkeit, Mode";
			//
			//lbl_mvkpush_p_4_1_1
			//
			this.lbl_mvkpush_p_4_1_1.AutoSize = true;
			this.lbl_mvkpush_p_4_1_1.Location = new System.Drawing.Point(6, 804);
			this.lbl_mvkpush_p_4_1_1.Name = "lbl_mvkpush_p_4_1_1";
			this.lbl_mvkpush_p_4_1_1.Size = new System.Drawing.Size(193, 13);
			this.lbl_mvkpush_p_4_1_1.TabIndex = 126;
			this.lbl_mvkpush_p_4_1_1.Text = "P4.1.1 - Prüfung Software-Stand Safety";
			//
			//lbl_mvkpush_p_4_0_1
			//
			this.lbl_mvkpush_p_4_0_1.AutoSize = true;
			this.lbl_mvkpush_p_4_0_1.Location = new System.Drawing.Point(6, 778);
			this.lbl_mvkpush_p_4_0_1.Name = "lbl_mvkpush_p_4_0_1";
			this.lbl_mvkpush_p_4_0_1.Size = new System.Drawing.Size(187, 13);
			this.lbl_mvkpush_p_4_0_1.TabIndex = 125;
			this.lbl_mvkpush_p_4_0_1.Text = "P4.0.1 - Prüfung Software-Stand NetX";
			//
			//lbl_mvkpush_p_1_14_0
			//
			this.lbl_mvkpush_p_1_14_0.AutoSize = true;
			this.lbl_mvkpush_p_1_14_0.Location = new System.Drawing.Point(6, 466);
			this.lbl_mvkpush_p_1_14_0.Name = "lbl_mvkpush_p_1_14_0";
			this.lbl_mvkpush_p_1_14_0.Size = new System.Drawing.Size(135, 13);
			this.lbl_mvkpush_p_1_14_0.TabIndex = 124;
			this.lbl_mvkpush_p_1_14_0.Text = "P1.14.0 - AD-Wandler Test";
			//
			//lbl_mvkpush_p_3_4_0
			//
			this.lbl_mvkpush_p_3_4_0.AutoSize = true;
			this.lbl_mvkpush_p_3_4_0.Location = new System.Drawing.Point(6, 752);
			this.lbl_mvkpush_p_3_4_0.Name = "lbl_mvkpush_p_3_4_0";
			this.lbl_mvkpush_p_3_4_0.Size = new System.Drawing.Size(125, 13);
			this.lbl_mvkpush_p_3_4_0.TabIndex = 123;
			this.lbl_mvkpush_p_3_4_0.Text = "P3.4.0 - Rücklesepin DO";
			//
			//lbl_mvkpush_p_3_2_0
			//
			this.lbl_mvkpush_p_3_2_0.AutoSize = true;
			this.lbl_mvkpush_p_3_2_0.Location = new System.Drawing.Point(6, 726);
			this.lbl_mvkpush_p_3_2_0.Name = "lbl_mvkpush_p_3_2_0";
			this.lbl_mvkpush_p_3_2_0.Size = new System.Drawing.Size(210, 13);
			this.lbl_mvkpush_p_3_2_0.TabIndex = 122;
			this.lbl_mvkpush_p_3_2_0.Text = "P3.2.0 & P3.3.0 - Strommesseinrichtung Last";
			//
			//lbl_mvkpush_p_2_2_3
			//
			this.lbl_mvkpush_p_2_2_3.AutoSize = true;
			this.lbl_mvkpush_p_2_2_3.Location = new System.Drawing.Point(6, 700);
			this.lbl_mvkpush_p_2_2_3.Name = "lbl_mvkpush_p_2_2_3";
			this.lbl_mvkpush_p_2_2_3.Size = new System.Drawing.Size(376, 13);
			this.lbl_mvkpush_p_2_2_3.TabIndex = 121;
			this.lbl_mvkpush_p_2_2_3.Text = "P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave";
			//
			//lbl_mvkpush_p_2_2_2
			//
			this.lbl_mvkpush_p_2_2_2.AutoSize = true;
			this.lbl_mvkpush_p_2_2_2.Location = new System.Drawing.Point(6, 674);
			this.lbl_mvkpush_p_2_2_2.Name = "lbl_mvkpush_p_2_2_2";
			this.lbl_mvkpush_p_2_2_2.Size = new System.Drawing.Size(381, 13);
			this.lbl_mvkpush_p_2_2_2.TabIndex = 120;
			this.lbl_mvkpush_p_2_2_2.Text = "P2.2.2 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Master";
			//
			//lbl_mvkpush_p_2_2_1
			//
			this.lbl_mvkpush_p_2_2_1.AutoSize = true;
			this.lbl_mvkpush_p_2_2_1.Location = new System.Drawing.Point(6, 648);
			this.lbl_mvkpush_p_2_2_1.Name = "lbl_mvkpush_p_2_2_1";
			this.lbl_mvkpush_p_2_2_1.Size = new System.Drawing.Size(366, 13);
			this.lbl_mvkpush_p_2_2_1.TabIndex = 119;
			this.lbl_mvkpush_p_2_2_1.Text = "P2.2.1 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, nicht gebrückt";
			//
			//lbl_mvkpush_p_2_1_1
			//
			this.lbl_mvkpush_p_2_1_1.AutoSize = true;
			this.lbl_mvkpush_p_2_1_1.Location = new System.Drawing.Point(6, 622);
			this.lbl_mvkpush_p_2_1_1.Name = "lbl_mvkpush_p_2_1_1";
			this.lbl_mvkpush_p_2_1_1.Size = new System.Drawing.Size(295, 13);
			this.lbl_mvkpush_p_2_1_1.TabIndex = 118;
			this.lbl_mvkpush_p_2_1_1.Text = "P2.1.1 - Funktion digitaler Eingänge bei unterer Aus-Schwelle";
			//
			//lbl_mvkpush_p_1_13_2
			//
			this.lbl_mvkpush_p_1_13_2.AutoSize = true;
			this.lbl_mvkpush_p_1_13_2.Location = new System.Drawing.Point(6, 440);
			this.lbl_mvkpush_p_1_13_2.Name = "lbl_mvkpush_p_1_13_2";
			this.lbl_mvkpush_p_1_13_2.Size = new System.Drawing.Size(281, 13);
			this.lbl_mvkpush_p_1_13_2.TabIndex = 117;
			this.lbl_mvkpush_p_1_13_2.Text = "P1.13.2 - Interne Überwachung von UA (24V) - Netx-seitig";
			//
			//lbl_mvkpush_p_1_13_1
			//
			this.lbl_mvkpush_p_1_13_1.AutoSize = true;
			this.lbl_mvkpush_p_1_13_1.Location = new System.Drawing.Point(6, 414);
			this.lbl_mvkpush_p_1_13_1.Name = "lbl_mvkpush_p_1_13_1";
			this.lbl_mvkpush_p_1_13_1.Size = new System.Drawing.Size(281, 13);
			this.lbl_mvkpush_p_1_13_1.TabIndex = 116;
			this.lbl_mvkpush_p_1_13_1.Text = "P1.13.1 - Interne Überwachung von US (24V) - Netx-seitig";
			//
			//lbl_mvkpush_p_1_10_1
			//
			this.lbl_mvkpush_p_1_10_1.AutoSize = true;
			this.lbl_mvkpush_p_1_10_1.Location = new System.Drawing.Point(6, 362);
			this.lbl_mvkpush_p_1_10_1.Name = "lbl_mvkpush_p_1_10_1";
			this.lbl_mvkpush_p_1_10_1.Size = new System.Drawing.Size(146, 13);
			this.lbl_mvkpush_p_1_10_1.TabIndex = 115;
			this.lbl_mvkpush_p_1_10_1.Text = "P1.10.1 - PROFIsafe Adresse";
			//
			//lbl_mvkpush_p_1_6_1
			//
			this.lbl_mvkpush_p_1_6_1.AutoSize = true;
			this.lbl_mvkpush_p_1_6_1.Location = new System.Drawing.Point(6, 336);
			this.lbl_mvkpush_p_1_6_1.Name = "lbl_mvkpush_p_1_6_1";
			this.lbl_mvkpush_p_1_6_1.Size = new System.Drawing.Size(237, 13);
			this.lbl_mvkpush_p_1_6_1.TabIndex = 114;
			this.lbl_mvkpush_p_1_6_1.Text = "P1.6.1 - Temperaturüberwachung -  Master-seitig";
			//
			//lbl_mvkpush_p_1_5_3
			//
			this.lbl_mvkpush_p_1_5_3.AutoSize = true;
			this.lbl_mvkpush_p_1_5_3.Location = new System.Drawing.Point(6, 310);
			this.lbl_mvkpush_p_1_5_3.Name = "lbl_mvkpush_p_1_5_3";
			this.lbl_mvkpush_p_1_5_3.Size = new System.Drawing.Size(280, 13);
			this.lbl_mvkpush_p_1_5_3.TabIndex = 113;
			this.lbl_mvkpush_p_1_5_3.Text = "P1.5.3 - Interne Überwachung von UA (30V) - Slave-seitig";
			//
			//lbl_mvkpush_p_1_5_2
			//
			this.lbl_mvkpush_p_1_5_2.AutoSize = true;
			this.lbl_mvkpush_p_1_5_2.Location = new System.Drawing.Point(6, 284);
			this.lbl_mvkpush_p_1_5_2.Name = "lbl_mvkpush_p_1_5_2";
			this.lbl_mvkpush_p_1_5_2.Size = new System.Drawing.Size(280, 13);
			this.lbl_mvkpush_p_1_5_2.TabIndex = 112;
			this.lbl_mvkpush_p_1_5_2.Text = "P1.5.2 - Interne Überwachung von UA (24V) - Slave-seitig";
			//
			//lbl_mvkpush_p_1_5_1
			//
			this.lbl_mvkpush_p_1_5_1.AutoSize = true;
			this.lbl_mvkpush_p_1_5_1.Location = new System.Drawing.Point(6, 258);
			this.lbl_mvkpush_p_1_5_1.Name = "lbl_mvkpush_p_1_5_1";
			this.lbl_mvkpush_p_1_5_1.Size = new System.Drawing.Size(289, 13);
			this.lbl_mvkpush_p_1_5_1.TabIndex = 111;
			this.lbl_mvkpush_p_1_5_1.Text = "P1.5.1 - Interne Überwachung von UA (17,5V) - Slave-seitig";
			//
			//lbl_mvkpush_p_1_4_3
			//
			this.lbl_mvkpush_p_1_4_3.AutoSize = true;
			this.lbl_mvkpush_p_1_4_3.Location = new System.Drawing.Point(6, 232);
			this.lbl_mvkpush_p_1_4_3.Name = "lbl_mvkpush_p_1_4_3";
			this.lbl_mvkpush_p_1_4_3.Size = new System.Drawing.Size(285, 13);
			this.lbl_mvkpush_p_1_4_3.TabIndex = 110;
			this.lbl_mvkpush_p_1_4_3.Text = "P1.4.3 - Interne Überwachung von US (30V) - Master-seitig";
			//
			//lbl_mvkpush_p_1_4_2
			//
			this.lbl_mvkpush_p_1_4_2.AutoSize = true;
			this.lbl_mvkpush_p_1_4_2.Location = new System.Drawing.Point(6, 206);
			this.lbl_mvkpush_p_1_4_2.Name = "lbl_mvkpush_p_1_4_2";
			this.lbl_mvkpush_p_1_4_2.Size = new System.Drawing.Size(285, 13);
			this.lbl_mvkpush_p_1_4_2.TabIndex = 109;
			this.lbl_mvkpush_p_1_4_2.Text = "P1.4.2 - Interne Überwachung von US (24V) - Master-seitig";
			//
			//lbl_mvkpush_p_1_4_1
			//
			this.lbl_mvkpush_p_1_4_1.AutoSize = true;
			this.lbl_mvkpush_p_1_4_1.Location = new System.Drawing.Point(6, 180);
			this.lbl_mvkpush_p_1_4_1.Name = "lbl_mvkpush_p_1_4_1";
			this.lbl_mvkpush_p_1_4_1.Size = new System.Drawing.Size(294, 13);
			this.lbl_mvkpush_p_1_4_1.TabIndex = 108;
			this.lbl_mvkpush_p_1_4_1.Text = "P1.4.1 - Interne Überwachung von US (17,5V) - Master-seitig";
			//
			//lbl_mvkpush_p_1_3_2
			//
			this.lbl_mvkpush_p_1_3_2.AutoSize = true;
			this.lbl_mvkpush_p_1_3_2.Location = new System.Drawing.Point(6, 154);
			this.lbl_mvkpush_p_1_3_2.Name = "lbl_mvkpush_p_1_3_2";
			this.lbl_mvkpush_p_1_3_2.Size = new System.Drawing.Size(332, 13);
			this.lbl_mvkpush_p_1_3_2.TabIndex = 107;
			this.lbl_mvkpush_p_1_3_2.Text = "P1.3.2 - Interne kreuzweise Spannungsüberwachung AD-Wert Slave";
			//
			//lbl_mvkpush_p_1_3_1
			//
			this.lbl_mvkpush_p_1_3_1.AutoSize = true;
			this.lbl_mvkpush_p_1_3_1.Location = new System.Drawing.Point(6, 128);
			this.lbl_mvkpush_p_1_3_1.Name = "lbl_mvkpush_p_1_3_1";
			this.lbl_mvkpush_p_1_3_1.Size = new System.Drawing.Size(337, 13);
			this.lbl_mvkpush_p_1_3_1.TabIndex = 106;
			this.lbl_mvkpush_p_1_3_1.Text = "P1.3.1 - Interne kreuzweise Spannungsüberwachung AD-Wert Master";
			//
			//lbl_mvkpush_p_1_1_2
			//
			this.lbl_mvkpush_p_1_1_2.AutoSize = true;
			this.lbl_mvkpush_p_1_1_2.Location = new System.Drawing.Point(6, 102);
			this.lbl_mvkpush_p_1_1_2.Name = "lbl_mvkpush_p_1_1_2";
			this.lbl_mvkpush_p_1_1_2.Size = new System.Drawing.Size(179, 13);
			this.lbl_mvkpush_p_1_1_2.TabIndex = 105;
			this.lbl_mvkpush_p_1_1_2.Text = "P1.1.2 - Produkt-Typ AD-Wert Slave";
			//
			//lbl_mvkpush_p_1_1_1
			//
			this.lbl_mvkpush_p_1_1_1.AutoSize = true;
			this.lbl_mvkpush_p_1_1_1.Location = new System.Drawing.Point(6, 76);
			this.lbl_mvkpush_p_1_1_1.Name = "lbl_mvkpush_p_1_1_1";
			this.lbl_mvkpush_p_1_1_1.Size = new System.Drawing.Size(184, 13);
			this.lbl_mvkpush_p_1_1_1.TabIndex = 104;
			this.lbl_mvkpush_p_1_1_1.Text = "P1.1.1 - Produkt-Typ AD-Wert Master";
			//
			//tabPage3
			//
			this.tabPage3.AutoScroll = true;
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_0_x);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_0_x);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_4_2_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_0_2);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_0_2);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_0_1_2);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_0_1_2);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_0_1_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_0_1_1);
			this.tabPage3.Controls.Add(this.num_mpnio_aktuzeit);
			this.tabPage3.Controls.Add(this.lbl_mpnio_allgemein);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_0_4);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_0_4);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_0_3);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_0_3);
			this.tabPage3.Controls.Add(this.num_mpnio_p_4_2_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_4_1_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_4_0_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_3_4_0);
			this.tabPage3.Controls.Add(this.num_mpnio_p_3_2_0);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_2_3);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_2_2);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_2_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_2_1_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_14_0);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_13_2);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_13_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_11_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_10_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_6_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_5_3);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_5_2);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_5_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_4_3);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_4_2);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_4_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_3_2);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_3_1);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_1_2);
			this.tabPage3.Controls.Add(this.num_mpnio_p_1_1_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_11_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_4_1_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_4_0_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_14_0);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_3_4_0);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_3_2_0);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_2_3);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_2_2);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_2_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_2_1_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_13_2);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_13_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_10_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_6_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_5_3);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_5_2);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_5_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_4_3);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_4_2);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_4_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_3_2);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_3_1);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_1_2);
			this.tabPage3.Controls.Add(this.lbl_mpnio_p_1_1_1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(645, 458);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "MPNIO";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
			//num_mpnio_p_1_0_x
			//
			this.num_mpnio_p_1_0_x.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_0_x.Location = new System.Drawing.Point(492, 45);
			this.num_mpnio_p_1_0_x.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_0_x.Name = "num_mpnio_p_1_0_x";
			this.num_mpnio_p_1_0_x.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_0_x.TabIndex = 235;
			this.num_mpnio_p_1_0_x.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mpnio_p_1_0_x
			//
			this.lbl_mpnio_p_1_0_x.AutoSize = true;
			this.lbl_mpnio_p_1_0_x.Location = new System.Drawing.Point(6, 47);
			this.lbl_mpnio_p_1_0_x.Name = "lbl_mpnio_p_1_0_x";
			this.lbl_mpnio_p_1_0_x.Size = new System.Drawing.Size(380, 13);
			this.lbl_mpnio_p_1_0_x.TabIndex = 234;
			this.lbl_mpnio_p_1_0_x.Text = "P1.0.1 und P1.0.2 - Stromaufnahme des Moduls ohne Last -> Sensor und Aktor";
			//
			//lbl_mpnio_p_4_2_1
			//
			this.lbl_mpnio_p_4_2_1.AutoSize = true;
			this.lbl_mpnio_p_4_2_1.Location = new System.Drawing.Point(6, 827);
			this.lbl_mpnio_p_4_2_1.Name = "lbl_mpnio_p_4_2_1";
			this.lbl_mpnio_p_4_2_1.Size = new System.Drawing.Size(198, 13);
			this.lbl_mpnio_p_4_2_1.TabIndex = 233;
			this.lbl_mpnio_p_4_2_1.Text = "P4.2.1 - Prüfung MAC-Adresse-Vergleich";
			//
			//num_mpnio_p_2_0_2
			//
			this.num_mpnio_p_2_0_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_0_2.Location = new System.Drawing.Point(492, 539);
			this.num_mpnio_p_2_0_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_0_2.Name = "num_mpnio_p_2_0_2";
			this.num_mpnio_p_2_0_2.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_0_2.TabIndex = 232;
			this.num_mpnio_p_2_0_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mpnio_p_2_0_2
			//
			this.lbl_mpnio_p_2_0_2.AutoSize = true;
			this.lbl_mpnio_p_2_0_2.Location = new System.Drawing.Point(6, 541);
			this.lbl_mpnio_p_2_0_2.Name = "lbl_mpnio_p_2_0_2";
			this.lbl_mpnio_p_2_0_2.Size = new System.Drawing.Size(360, 13);
			this.lbl_mpnio_p_2_0_2.TabIndex = 231;
			this.lbl_mpnio_p_2_0_2.Text = "P2.0.2 - Spannungsmessung DI-Versorgung X0-X7 Aktiv (Ein-Pegel), Slave";
			//
			//num_mpnio_p_2_0_1_2
			//
			this.num_mpnio_p_2_0_1_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_0_1_2.Location = new System.Drawing.Point(492, 513);
			this.num_mpnio_p_2_0_1_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_0_1_2.Name = "num_mpnio_p_2_0_1_2";
			this.num_mpnio_p_2_0_1_2.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_0_1_2.TabIndex = 230;
			this.num_mpnio_p_2_0_1_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mpnio_p_2_0_1_2
			//
			this.lbl_mpnio_p_2_0_1_2.AutoSize = true;
			this.lbl_mpnio_p_2_0_1_2.Location = new System.Drawing.Point(6, 515);
			this.lbl_mpnio_p_2_0_1_2.Name = "lbl_mpnio_p_2_0_1_2";
			this.lbl_mpnio_p_2_0_1_2.Size = new System.Drawing.Size(271, 13);
			this.lbl_mpnio_p_2_0_1_2.TabIndex = 229;
			this.lbl_mpnio_p_2_0_1_2.Text = "P2.0.1 - Spannungsmessung DI-Versorgung (Aus-Pegel)";
			//
			//num_mpnio_p_2_0_1_1
			//
			this.num_mpnio_p_2_0_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_0_1_1.Location = new System.Drawing.Point(492, 487);
			this.num_mpnio_p_2_0_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_0_1_1.Name = "num_mpnio_p_2_0_1_1";
			this.num_mpnio_p_2_0_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_0_1_1.TabIndex = 228;
			this.num_mpnio_p_2_0_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mpnio_p_2_0_1_1
			//
			this.lbl_mpnio_p_2_0_1_1.AutoSize = true;
			this.lbl_mpnio_p_2_0_1_1.Location = new System.Drawing.Point(6, 489);
			this.lbl_mpnio_p_2_0_1_1.Name = "lbl_mpnio_p_2_0_1_1";
			this.lbl_mpnio_p_2_0_1_1.Size = new System.Drawing.Size(268, 13);
			this.lbl_mpnio_p_2_0_1_1.TabIndex = 227;
			this.lbl_mpnio_p_2_0_1_1.Text = "P2.0.1 - Spannungsmessung DI-Versorgung (Ein-Pegel)";
			//
			//num_mpnio_aktuzeit
			//
			this.num_mpnio_aktuzeit.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_aktuzeit.Location = new System.Drawing.Point(492, 1);
			this.num_mpnio_aktuzeit.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_aktuzeit.Name = "num_mpnio_aktuzeit";
			this.num_mpnio_aktuzeit.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_aktuzeit.TabIndex = 226;
			this.num_mpnio_aktuzeit.Value = new decimal(new int[] { 200, 0, 0, 0 });
			//
			//lbl_mpnio_allgemein
			//
			this.lbl_mpnio_allgemein.AutoSize = true;
			this.lbl_mpnio_allgemein.Location = new System.Drawing.Point(6, 3);
			this.lbl_mpnio_allgemein.Name = "lbl_mpnio_allgemein";
			this.lbl_mpnio_allgemein.Size = new System.Drawing.Size(132, 13);
			this.lbl_mpnio_allgemein.TabIndex = 225;
			this.lbl_mpnio_allgemein.Text = "Modul - Aktualisierungszeit";
			//
			//num_mpnio_p_2_0_4
			//
			this.num_mpnio_p_2_0_4.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_0_4.Location = new System.Drawing.Point(492, 591);
			this.num_mpnio_p_2_0_4.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_0_4.Name = "num_mpnio_p_2_0_4";
			this.num_mpnio_p_2_0_4.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_0_4.TabIndex = 224;
			this.num_mpnio_p_2_0_4.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mpnio_p_2_0_4
			//
			this.lbl_mpnio_p_2_0_4.AutoSize = true;
			this.lbl_mpnio_p_2_0_4.Location = new System.Drawing.Point(6, 593);
			this.lbl_mpnio_p_2_0_4.Name = "lbl_mpnio_p_2_0_4";
			this.lbl_mpnio_p_2_0_4.Size = new System.Drawing.Size(299, 13);
			this.lbl_mpnio_p_2_0_4.TabIndex = 223;
			this.lbl_mpnio_p_2_0_4.Text = "P2.0.4 - Funktion Rückleseeingänge an DI-Versorgung, Slave";
			//
			//num_mpnio_p_2_0_3
			//
			this.num_mpnio_p_2_0_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_0_3.Location = new System.Drawing.Point(492, 565);
			this.num_mpnio_p_2_0_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_0_3.Name = "num_mpnio_p_2_0_3";
			this.num_mpnio_p_2_0_3.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_0_3.TabIndex = 222;
			this.num_mpnio_p_2_0_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mpnio_p_2_0_3
			//
			this.lbl_mpnio_p_2_0_3.AutoSize = true;
			this.lbl_mpnio_p_2_0_3.Location = new System.Drawing.Point(6, 567);
			this.lbl_mpnio_p_2_0_3.Name = "lbl_mpnio_p_2_0_3";
			this.lbl_mpnio_p_2_0_3.Size = new System.Drawing.Size(304, 13);
			this.lbl_mpnio_p_2_0_3.TabIndex = 221;
			this.lbl_mpnio_p_2_0_3.Text = "P2.0.3 - Funktion Rückleseeingänge an DI-Versorgung, Master";
			//
			//num_mpnio_p_4_2_1
			//
			this.num_mpnio_p_4_2_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_4_2_1.Location = new System.Drawing.Point(492, 825);
			this.num_mpnio_p_4_2_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_4_2_1.Name = "num_mpnio_p_4_2_1";
			this.num_mpnio_p_4_2_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_4_2_1.TabIndex = 220;
			this.num_mpnio_p_4_2_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_4_1_1
			//
			this.num_mpnio_p_4_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_4_1_1.Location = new System.Drawing.Point(492, 799);
			this.num_mpnio_p_4_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_4_1_1.Name = "num_mpnio_p_4_1_1";
			this.num_mpnio_p_4_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_4_1_1.TabIndex = 219;
			this.num_mpnio_p_4_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_4_0_1
			//
			this.num_mpnio_p_4_0_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_4_0_1.Location = new System.Drawing.Point(492, 773);
			this.num_mpnio_p_4_0_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_4_0_1.Name = "num_mpnio_p_4_0_1";
			this.num_mpnio_p_4_0_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_4_0_1.TabIndex = 218;
			this.num_mpnio_p_4_0_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_3_4_0
			//
			this.num_mpnio_p_3_4_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_3_4_0.Location = new System.Drawing.Point(492, 747);
			this.num_mpnio_p_3_4_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_3_4_0.Name = "num_mpnio_p_3_4_0";
			this.num_mpnio_p_3_4_0.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_3_4_0.TabIndex = 217;
			this.num_mpnio_p_3_4_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_3_2_0
			//
			this.num_mpnio_p_3_2_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_3_2_0.Location = new System.Drawing.Point(492, 721);
			this.num_mpnio_p_3_2_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_3_2_0.Name = "num_mpnio_p_3_2_0";
			this.num_mpnio_p_3_2_0.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_3_2_0.TabIndex = 216;
			this.num_mpnio_p_3_2_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_2_2_3
			//
			this.num_mpnio_p_2_2_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_2_3.Location = new System.Drawing.Point(492, 695);
			this.num_mpnio_p_2_2_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_2_3.Name = "num_mpnio_p_2_2_3";
			this.num_mpnio_p_2_2_3.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_2_3.TabIndex = 215;
			this.num_mpnio_p_2_2_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_2_2_2
			//
			this.num_mpnio_p_2_2_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_2_2.Location = new System.Drawing.Point(492, 669);
			this.num_mpnio_p_2_2_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_2_2.Name = "num_mpnio_p_2_2_2";
			this.num_mpnio_p_2_2_2.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_2_2.TabIndex = 214;
			this.num_mpnio_p_2_2_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_2_2_1
			//
			this.num_mpnio_p_2_2_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_2_1.Location = new System.Drawing.Point(492, 643);
			this.num_mpnio_p_2_2_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_2_1.Name = "num_mpnio_p_2_2_1";
			this.num_mpnio_p_2_2_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_2_1.TabIndex = 213;
			this.num_mpnio_p_2_2_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_2_1_1
			//
			this.num_mpnio_p_2_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_2_1_1.Location = new System.Drawing.Point(492, 617);
			this.num_mpnio_p_2_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_2_1_1.Name = "num_mpnio_p_2_1_1";
			this.num_mpnio_p_2_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_2_1_1.TabIndex = 212;
			this.num_mpnio_p_2_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_14_0
			//
			this.num_mpnio_p_1_14_0.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_14_0.Location = new System.Drawing.Point(492, 461);
			this.num_mpnio_p_1_14_0.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_14_0.Name = "num_mpnio_p_1_14_0";
			this.num_mpnio_p_1_14_0.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_14_0.TabIndex = 211;
			this.num_mpnio_p_1_14_0.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_13_2
			//
			this.num_mpnio_p_1_13_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_13_2.Location = new System.Drawing.Point(492, 435);
			this.num_mpnio_p_1_13_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_13_2.Name = "num_mpnio_p_1_13_2";
			this.num_mpnio_p_1_13_2.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_13_2.TabIndex = 210;
			this.num_mpnio_p_1_13_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_13_1
			//
			this.num_mpnio_p_1_13_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_13_1.Location = new System.Drawing.Point(492, 409);
			this.num_mpnio_p_1_13_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_13_1.Name = "num_mpnio_p_1_13_1";
			this.num_mpnio_p_1_13_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_13_1.TabIndex = 209;
			this.num_mpnio_p_1_13_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_11_1
			//
			this.num_mpnio_p_1_11_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_11_1.Location = new System.Drawing.Point(492, 383);
			this.num_mpnio_p_1_11_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_11_1.Name = "num_mpnio_p_1_11_1";
			this.num_mpnio_p_1_11_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_11_1.TabIndex = 208;
			this.num_mpnio_p_1_11_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_10_1
			//
			this.num_mpnio_p_1_10_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_10_1.Location = new System.Drawing.Point(492, 357);
			this.num_mpnio_p_1_10_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_10_1.Name = "num_mpnio_p_1_10_1";
			this.num_mpnio_p_1_10_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_10_1.TabIndex = 207;
			this.num_mpnio_p_1_10_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_6_1
			//
			this.num_mpnio_p_1_6_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_6_1.Location = new System.Drawing.Point(492, 331);
			this.num_mpnio_p_1_6_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_6_1.Name = "num_mpnio_p_1_6_1";
			this.num_mpnio_p_1_6_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_6_1.TabIndex = 206;
			this.num_mpnio_p_1_6_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_5_3
			//
			this.num_mpnio_p_1_5_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_5_3.Location = new System.Drawing.Point(492, 305);
			this.num_mpnio_p_1_5_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_5_3.Name = "num_mpnio_p_1_5_3";
			this.num_mpnio_p_1_5_3.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_5_3.TabIndex = 205;
			this.num_mpnio_p_1_5_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_5_2
			//
			this.num_mpnio_p_1_5_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_5_2.Location = new System.Drawing.Point(492, 279);
			this.num_mpnio_p_1_5_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_5_2.Name = "num_mpnio_p_1_5_2";
			this.num_mpnio_p_1_5_2.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_5_2.TabIndex = 204;
			this.num_mpnio_p_1_5_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_5_1
			//
			this.num_mpnio_p_1_5_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_5_1.Location = new System.Drawing.Point(492, 253);
			this.num_mpnio_p_1_5_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_5_1.Name = "num_mpnio_p_1_5_1";
			this.num_mpnio_p_1_5_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_5_1.TabIndex = 203;
			this.num_mpnio_p_1_5_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_4_3
			//
			this.num_mpnio_p_1_4_3.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_4_3.Location = new System.Drawing.Point(492, 227);
			this.num_mpnio_p_1_4_3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_4_3.Name = "num_mpnio_p_1_4_3";
			this.num_mpnio_p_1_4_3.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_4_3.TabIndex = 202;
			this.num_mpnio_p_1_4_3.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_4_2
			//
			this.num_mpnio_p_1_4_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_4_2.Location = new System.Drawing.Point(492, 201);
			this.num_mpnio_p_1_4_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_4_2.Name = "num_mpnio_p_1_4_2";
			this.num_mpnio_p_1_4_2.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_4_2.TabIndex = 201;
			this.num_mpnio_p_1_4_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_4_1
			//
			this.num_mpnio_p_1_4_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_4_1.Location = new System.Drawing.Point(492, 175);
			this.num_mpnio_p_1_4_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_4_1.Name = "num_mpnio_p_1_4_1";
			this.num_mpnio_p_1_4_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_4_1.TabIndex = 200;
			this.num_mpnio_p_1_4_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_3_2
			//
			this.num_mpnio_p_1_3_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_3_2.Location = new System.Drawing.Point(492, 149);
			this.num_mpnio_p_1_3_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_3_2.Name = "num_mpnio_p_1_3_2";
			this.num_mpnio_p_1_3_2.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_3_2.TabIndex = 199;
			this.num_mpnio_p_1_3_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_3_1
			//
			this.num_mpnio_p_1_3_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_3_1.Location = new System.Drawing.Point(492, 123);
			this.num_mpnio_p_1_3_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_3_1.Name = "num_mpnio_p_1_3_1";
			this.num_mpnio_p_1_3_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_3_1.TabIndex = 198;
			this.num_mpnio_p_1_3_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_1_2
			//
			this.num_mpnio_p_1_1_2.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_1_2.Location = new System.Drawing.Point(492, 97);
			this.num_mpnio_p_1_1_2.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_1_2.Name = "num_mpnio_p_1_1_2";
			this.num_mpnio_p_1_1_2.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_1_2.TabIndex = 197;
			this.num_mpnio_p_1_1_2.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//num_mpnio_p_1_1_1
			//
			this.num_mpnio_p_1_1_1.Increment = new decimal(new int[] { 50, 0, 0, 0 });
			this.num_mpnio_p_1_1_1.Location = new System.Drawing.Point(492, 71);
			this.num_mpnio_p_1_1_1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
			this.num_mpnio_p_1_1_1.Name = "num_mpnio_p_1_1_1";
			this.num_mpnio_p_1_1_1.Size = new System.Drawing.Size(120, 20);
			this.num_mpnio_p_1_1_1.TabIndex = 196;
			this.num_mpnio_p_1_1_1.Value = new decimal(new int[] { 250, 0, 0, 0 });
			//
			//lbl_mpnio_p_1_11_1
			//
			this.lbl_mpnio_p_1_11_1.AutoSize = true;
			this.lbl_mpnio_p_1_11_1.Location = new System.Drawing.Point(6, 385);
			this.lbl_mpnio_p_1_11_1.Name = "lbl_mpnio_p_1_11_1";
			this.lbl_mpnio_p_1_11_1.Size = new System.Drawing.Size(371, 13);
			this.lbl_mpnio_p_1_11_1.TabIndex = 195;
			this.lbl_mpnio_p_1_11_1.Text = "P1.11.1 - Prüfung Netzwerkbuchsen - Verbindungen, Geschwindigkeit, Mode";
			//
			//lbl_mpnio_p_4_1_1
			//
			this.lbl_mpnio_p_4_1_1.AutoSize = true;
			this.lbl_mpnio_p_4_1_1.Location = new System.Drawing.Point(6, 801);
			this.lbl_mpnio_p_4_1_1.Name = "lbl_mpnio_p_4_1_1";
			this.lbl_mpnio_p_4_1_1.Size = new System.Drawing.Size(193, 13);
			this.lbl_mpnio_p_4_1_1.TabIndex = 194;
			this.lbl_mpnio_p_4_1_1.Text = "P4.1.1 - Prüfung Software-Stand Safety";
			//
			//lbl_mpnio_p_4_0_1
			//
			this.lbl_mpnio_p_4_0_1.AutoSize = true;
			this.lbl_mpnio_p_4_0_1.Location = new System.Drawing.Point(6, 775);
			this.lbl_mpnio_p_4_0_1.Name = "lbl_mpnio_p_4_0_1";
			this.lbl_mpnio_p_4_0_1.Size = new System.Drawing.Size(187, 13);
			this.lbl_mpnio_p_4_0_1.TabIndex = 193;
			this.lbl_mpnio_p_4_0_1.Text = "P4.0.1 - Prüfung Software-Stand NetX";
			//
			//lbl_mpnio_p_1_14_0
			//
			this.lbl_mpnio_p_1_14_0.AutoSize = true;
			this.lbl_mpnio_p_1_14_0.Location = new System.Drawing.Point(6, 463);
			this.lbl_mpnio_p_1_14_0.Name = "lbl_mpnio_p_1_14_0";
			this.lbl_mpnio_p_1_14_0.Size = new System.Drawing.Size(135, 13);
			this.lbl_mpnio_p_1_14_0.TabIndex = 192;
			this.lbl_mpnio_p_1_14_0.Text = "P1.14.0 - AD-Wandler Test";
			//
			//lbl_mpnio_p_3_4_0
			//
			this.lbl_mpnio_p_3_4_0.AutoSize = true;
			this.lbl_mpnio_p_3_4_0.Location = new System.Drawing.Point(6, 749);
			this.lbl_mpnio_p_3_4_0.Name = "lbl_mpnio_p_3_4_0";
			this.lbl_mpnio_p_3_4_0.Size = new System.Drawing.Size(125, 13);
			this.lbl_mpnio_p_3_4_0.TabIndex = 191;
			this.lbl_mpnio_p_3_4_0.Text = "P3.4.0 - Rücklesepin DO";
			//
			//lbl_mpnio_p_3_2_0
			//
			this.lbl_mpnio_p_3_2_0.AutoSize = true;
			this.lbl_mpnio_p_3_2_0.Location = new System.Drawing.Point(6, 723);
			this.lbl_mpnio_p_3_2_0.Name = "lbl_mpnio_p_3_2_0";
			this.lbl_mpnio_p_3_2_0.Size = new System.Drawing.Size(210, 13);
			this.lbl_mpnio_p_3_2_0.TabIndex = 190;
			this.lbl_mpnio_p_3_2_0.Text = "P3.2.0 & P3.3.0 - Strommesseinrichtung Last";
			//
			//lbl_mpnio_p_2_2_3
			//
			this.lbl_mpnio_p_2_2_3.AutoSize = true;
			this.lbl_mpnio_p_2_2_3.Location = new System.Drawing.Point(6, 697);
			this.lbl_mpnio_p_2_2_3.Name = "lbl_mpnio_p_2_2_3";
			this.lbl_mpnio_p_2_2_3.Size = new System.Drawing.Size(376, 13);
			this.lbl_mpnio_p_2_2_3.TabIndex = 189;
			this.lbl_mpnio_p_2_2_3.Text = "P2.2.3 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Slave";
			//
			//lbl_mpnio_p_2_2_2
			//
			this.lbl_mpnio_p_2_2_2.AutoSize = true;
			this.lbl_mpnio_p_2_2_2.Location = new System.Drawing.Point(6, 671);
			this.lbl_mpnio_p_2_2_2.Name = "lbl_mpnio_p_2_2_2";
			this.lbl_mpnio_p_2_2_2.Size = new System.Drawing.Size(381, 13);
			this.lbl_mpnio_p_2_2_2.TabIndex = 188;
			this.lbl_mpnio_p_2_2_2.Text = "P2.2.2 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, gebrückt - Master";
			//
			//lbl_mpnio_p_2_2_1
			//
			this.lbl_mpnio_p_2_2_1.AutoSize = true;
			this.lbl_mpnio_p_2_2_1.Location = new System.Drawing.Point(6, 645);
			this.lbl_mpnio_p_2_2_1.Name = "lbl_mpnio_p_2_2_1";
			this.lbl_mpnio_p_2_2_1.Size = new System.Drawing.Size(366, 13);
			this.lbl_mpnio_p_2_2_1.TabIndex = 187;
			this.lbl_mpnio_p_2_2_1.Text = "P2.2.1 - Funktion digitaler Eingänge bei unterer Ein-Schwelle, nicht gebrückt";
			//
			//lbl_mpnio_p_2_1_1
			//
			this.lbl_mpnio_p_2_1_1.AutoSize = true;
			this.lbl_mpnio_p_2_1_1.Location = new System.Drawing.Point(6, 619);
			this.lbl_mpnio_p_2_1_1.Name = "lbl_mpnio_p_2_1_1";
			this.lbl_mpnio_p_2_1_1.Size = new System.Drawing.Size(295, 13);
			this.lbl_mpnio_p_2_1_1.TabIndex = 186;
			this.lbl_mpnio_p_2_1_1.Text = "P2.1.1 - Funktion digitaler Eingänge bei unterer Aus-Schwelle";
			//
			//lbl_mpnio_p_1_13_2
			//
			this.lbl_mpnio_p_1_13_2.AutoSize = true;
			this.lbl_mpnio_p_1_13_2.Location = new System.Drawing.Point(6, 437);
			this.lbl_mpnio_p_1_13_2.Name = "lbl_mpnio_p_1_13_2";
			this.lbl_mpnio_p_1_13_2.Size = new System.Drawing.Size(281, 13);
			this.lbl_mpnio_p_1_13_2.TabIndex = 185;
			this.lbl_mpnio_p_1_13_2.Text = "P1.13.2 - Interne Überwachung von UA (24V) - Netx-seitig";
			//
			//lbl_mpnio_p_1_13_1
			//
			this.lbl_mpnio_p_1_13_1.AutoSize = true;
			this.lbl_mpnio_p_1_13_1.Location = new System.Drawing.Point(6, 411);
			this.lbl_mpnio_p_1_13_1.Name = "lbl_mpnio_p_1_13_1";
			this.lbl_mpnio_p_1_13_1.Size = new System.Drawing.Size(281, 13);
			this.lbl_mpnio_p_1_13_1.TabIndex = 184;
			this.lbl_mpnio_p_1_13_1.Text = "P1.13.1 - Interne Überwachung von US (24V) - Netx-seitig";
			//
			//lbl_mpnio_p_1_10_1
			//
			this.lbl_mpnio_p_1_10_1.AutoSize = true;
			this.lbl_mpnio_p_1_10_1.Location = new System.Drawing.Point(6, 359);
			this.lbl_mpnio_p_1_10_1.Name = "lbl_mpnio_p_1_10_1";
			this.lbl_mpnio_p_1_10_1.Size = new System.Drawing.Size(146, 13);
			this.lbl_mpnio_p_1_10_1.TabIndex = 183;
			this.lbl_mpnio_p_1_10_1.Text = "P1.10.1 - PROFIsafe Adresse";
			//
			//lbl_mpnio_p_1_6_1
			//
			this.lbl_mpnio_p_1_6_1.AutoSize = true;
			this.lbl_mpnio_p_1_6_1.Location = new System.Drawing.Point(6, 333);
			this.lbl_mpnio_p_1_6_1.Name = "lbl_mpnio_p_1_6_1";
			this.lbl_mpnio_p_1_6_1.Size = new System.Drawing.Size(237, 13);
			this.lbl_mpnio_p_1_6_1.TabIndex = 182;
			this.lbl_mpnio_p_1_6_1.Text = "P1.6.1 - Temperaturüberwachung -  Master-seitig";
			//
			//lbl_mpnio_p_1_5_3
			//
			this.lbl_mpnio_p_1_5_3.AutoSize = true;
			this.lbl_mpnio_p_1_5_3.Location = new System.Drawing.Point(6, 307);
			this.lbl_mpnio_p_1_5_3.Name = "lbl_mpnio_p_1_5_3";
			this.lbl_mpnio_p_1_5_3.Size = new System.Drawing.Size(280, 13);
			this.lbl_mpnio_p_1_5_3.TabIndex = 181;
			this.lbl_mpnio_p_1_5_3.Text = "P1.5.3 - Interne Überwachung von UA (30V) - Slave-seitig";
			//
			//lbl_mpnio_p_1_5_2
			//
			this.lbl_mpnio_p_1_5_2.AutoSize = true;
			this.lbl_mpnio_p_1_5_2.Location = new System.Drawing.Point(6, 281);
			this.lbl_mpnio_p_1_5_2.Name = "lbl_mpnio_p_1_5_2";
			this.lbl_mpnio_p_1_5_2.Size = new System.Drawing.Size(280, 13);
			this.lbl_mpnio_p_1_5_2.TabIndex = 180;
			this.lbl_mpnio_p_1_5_2.Text = "P1.5.2 - Interne Überwachung von UA (24V) - Slave-seitig";
			//
			//lbl_mpnio_p_1_5_1
			//
			this.lbl_mpnio_p_1_5_1.AutoSize = true;
			this.lbl_mpnio_p_1_5_1.Location = new System.Drawing.Point(6, 255);
			this.lbl_mpnio_p_1_5_1.Name = "lbl_mpnio_p_1_5_1";
			this.lbl_mpnio_p_1_5_1.Size = new System.Drawing.Size(289, 13);
			this.lbl_mpnio_p_1_5_1.TabIndex = 179;
			this.lbl_mpnio_p_1_5_1.Text = "P1.5.1 - Interne Überwachung von UA (17,5V) - Slave-seitig";
			//
			//lbl_mpnio_p_1_4_3
			//
			this.lbl_mpnio_p_1_4_3.AutoSize = true;
			this.lbl_mpnio_p_1_4_3.Location = new System.Drawing.Point(6, 229);
			this.lbl_mpnio_p_1_4_3.Name = "lbl_mpnio_p_1_4_3";
			this.lbl_mpnio_p_1_4_3.Size = new System.Drawing.Size(285, 13);
			this.lbl_mpnio_p_1_4_3.TabIndex = 178;
			this.lbl_mpnio_p_1_4_3.Text = "P1.4.3 - Interne Überwachung von US (30V) - Master-seitig";
			//
			//lbl_mpnio_p_1_4_2
			//
			this.lbl_mpnio_p_1_4_2.AutoSize = true;
			this.lbl_mpnio_p_1_4_2.Location = new System.Drawing.Point(6, 203);
			this.lbl_mpnio_p_1_4_2.Name = "lbl_mpnio_p_1_4_2";
			this.lbl_mpnio_p_1_4_2.Size = new System.Drawing.Size(285, 13);
			this.lbl_mpnio_p_1_4_2.TabIndex = 177;
			this.lbl_mpnio_p_1_4_2.Text = "P1.4.2 - Interne Überwachung von US (24V) - Master-seitig";
			//
			//lbl_mpnio_p_1_4_1
			//
			this.lbl_mpnio_p_1_4_1.AutoSize = true;
			this.lbl_mpnio_p_1_4_1.Location = new System.Drawing.Point(6, 177);
			this.lbl_mpnio_p_1_4_1.Name = "lbl_mpnio_p_1_4_1";
			this.lbl_mpnio_p_1_4_1.Size = new System.Drawing.Size(294, 13);
			this.lbl_mpnio_p_1_4_1.TabIndex = 176;
			this.lbl_mpnio_p_1_4_1.Text = "P1.4.1 - Interne Überwachung von US (17,5V) - Master-seitig";
			//
			//lbl_mpnio_p_1_3_2
			//
			this.lbl_mpnio_p_1_3_2.AutoSize = true;
			this.lbl_mpnio_p_1_3_2.Location = new System.Drawing.Point(6, 151);
			this.lbl_mpnio_p_1_3_2.Name = "lbl_mpnio_p_1_3_2";
			this.lbl_mpnio_p_1_3_2.Size = new System.Drawing.Size(332, 13);
			this.lbl_mpnio_p_1_3_2.TabIndex = 175;
			this.lbl_mpnio_p_1_3_2.Text = "P1.3.2 - Interne kreuzweise Spannungsüberwachung AD-Wert Slave";
			//
			//lbl_mpnio_p_1_3_1
			//
			this.lbl_mpnio_p_1_3_1.AutoSize = true;
			this.lbl_mpnio_p_1_3_1.Location = new System.Drawing.Point(6, 125);
			this.lbl_mpnio_p_1_3_1.Name = "lbl_mpnio_p_1_3_1";
			this.lbl_mpnio_p_1_3_1.Size = new System.Drawing.Size(337, 13);
			this.lbl_mpnio_p_1_3_1.TabIndex = 174;
			this.lbl_mpnio_p_1_3_1.Text = "P1.3.1 - Interne kreuzweise Spannungsüberwachung AD-Wert Master";
			//
			//lbl_mpnio_p_1_1_2
			//
			this.lbl_mpnio_p_1_1_2.AutoSize = true;
			this.lbl_mpnio_p_1_1_2.Location = new System.Drawing.Point(6, 99);
			this.lbl_mpnio_p_1_1_2.Name = "lbl_mpnio_p_1_1_2";
			this.lbl_mpnio_p_1_1_2.Size = new System.Drawing.Size(179, 13);
			this.lbl_mpnio_p_1_1_2.TabIndex = 173;
			this.lbl_mpnio_p_1_1_2.Text = "P1.1.2 - Produkt-Typ AD-Wert Slave";
			//
			//lbl_mpnio_p_1_1_1
			//
			this.lbl_mpnio_p_1_1_1.AutoSize = true;
			this.lbl_mpnio_p_1_1_1.Location = new System.Drawing.Point(6, 73);
			this.lbl_mpnio_p_1_1_1.Name = "lbl_mpnio_p_1_1_1";
			this.lbl_mpnio_p_1_1_1.Size = new System.Drawing.Size(184, 13);
			this.lbl_mpnio_p_1_1_1.TabIndex = 172;
			this.lbl_mpnio_p_1_1_1.Text = "P1.1.1 - Produkt-Typ AD-Wert Master";
			//
			//btn_ok
			//
			this.btn_ok.Image = (System.Drawing.Image)Properties.Resources.OK;
			this.btn_ok.Location = new System.Drawing.Point(491, 508);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(174, 42);
			this.btn_ok.TabIndex = 172;
			this.btn_ok.Text = "Ok";
			this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			//
			//btn_abbrechen
			//
			this.btn_abbrechen.Image = (System.Drawing.Image)Properties.Resources.Cancel;
			this.btn_abbrechen.Location = new System.Drawing.Point(12, 508);
			this.btn_abbrechen.Name = "btn_abbrechen";
			this.btn_abbrechen.Size = new System.Drawing.Size(174, 42);
			this.btn_abbrechen.TabIndex = 171;
			this.btn_abbrechen.Text = "Abbrechen";
			this.btn_abbrechen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_abbrechen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_abbrechen.UseVisualStyleBackColor = true;
			this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
			//
			//frm_edit_aktualisierungszeiten
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(676, 580);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_abbrechen);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_edit_aktualisierungszeiten";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Aktualisierungszeit für Laufzeitdaten und Modulreaktionen";
			this.Load += new System.EventHandler(this.frm_edit_aktualisierungszeiten_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.num_mvk_p_1_0_x).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_1_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvk_aktuzeit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_0_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_4_2_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_4_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_4_0_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_3_4_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_3_2_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_2_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_2_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_2_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_2_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_14_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_13_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_13_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_11_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_10_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_6_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_5_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_5_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_5_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_4_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_4_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_4_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_3_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_3_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_1_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_p_1_1_1).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_0_x).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_1_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_push_aktuzeit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_0_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_4_2_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_4_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_4_0_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_3_4_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_3_2_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_2_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_2_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_2_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_2_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_14_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_13_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_13_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_11_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_10_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_6_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_5_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_5_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_5_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_4_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_4_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_4_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_3_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_3_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_1_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mvkpush_p_1_1_1).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_0_x).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_1_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_aktuzeit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_0_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_4_2_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_4_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_4_0_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_3_4_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_3_2_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_2_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_2_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_2_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_2_1_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_14_0).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_13_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_13_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_11_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_10_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_6_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_5_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_5_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_5_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_4_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_4_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_4_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_3_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_3_1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_1_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.num_mpnio_p_1_1_1).EndInit();
			this.ResumeLayout(false);
		}
		internal System.Windows.Forms.TabControl tabControl1;
		internal System.Windows.Forms.TabPage tabPage1;
		internal System.Windows.Forms.TabPage tabPage2;
		internal System.Windows.Forms.TabPage tabPage3;
		internal System.Windows.Forms.NumericUpDown num_mvk_aktuzeit;
		internal System.Windows.Forms.Label lbl_mvk_allgemein;
		internal System.Windows.Forms.NumericUpDown num_p_2_0_4;
		internal System.Windows.Forms.Label lbl_mvk_p_2_0_4;
		internal System.Windows.Forms.NumericUpDown num_p_2_0_3;
		internal System.Windows.Forms.Label lbl_mvk_p_2_0_3;
		internal System.Windows.Forms.NumericUpDown num_p_4_2_1;
		internal System.Windows.Forms.NumericUpDown num_p_4_1_1;
		internal System.Windows.Forms.NumericUpDown num_p_4_0_1;
		internal System.Windows.Forms.NumericUpDown num_p_3_4_0;
		internal System.Windows.Forms.NumericUpDown num_p_3_2_0;
		internal System.Windows.Forms.NumericUpDown num_p_2_2_3;
		internal System.Windows.Forms.NumericUpDown num_p_2_2_2;
		internal System.Windows.Forms.NumericUpDown num_p_2_2_1;
		internal System.Windows.Forms.NumericUpDown num_p_2_1_1;
		internal System.Windows.Forms.NumericUpDown num_p_1_14_0;
		internal System.Windows.Forms.NumericUpDown num_p_1_13_2;
		internal System.Windows.Forms.NumericUpDown num_p_1_13_1;
		internal System.Windows.Forms.NumericUpDown num_p_1_11_1;
		internal System.Windows.Forms.NumericUpDown num_p_1_10_1;
		internal System.Windows.Forms.NumericUpDown num_p_1_6_1;
		internal System.Windows.Forms.NumericUpDown num_p_1_5_3;
		internal System.Windows.Forms.NumericUpDown num_p_1_5_2;
		internal System.Windows.Forms.NumericUpDown num_p_1_5_1;
		internal System.Windows.Forms.NumericUpDown num_p_1_4_3;
		internal System.Windows.Forms.NumericUpDown num_p_1_4_2;
		internal System.Windows.Forms.NumericUpDown num_p_1_4_1;
		internal System.Windows.Forms.NumericUpDown num_p_1_3_2;
		internal System.Windows.Forms.NumericUpDown num_p_1_3_1;
		internal System.Windows.Forms.NumericUpDown num_p_1_1_2;
		internal System.Windows.Forms.NumericUpDown num_p_1_1_1;
		internal System.Windows.Forms.Label lbl_mvk_p_4_2_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_11_1;
		internal System.Windows.Forms.Label lbl_mvk_p_4_1_1;
		internal System.Windows.Forms.Label lbl_mvk_p_4_0_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_14_0;
		internal System.Windows.Forms.Label lbl_mvk_p_3_4_0;
		internal System.Windows.Forms.Label lbl_mvk_p_3_2_0;
		internal System.Windows.Forms.Label lbl_mvk_p_2_2_3;
		internal System.Windows.Forms.Label lbl_mvk_p_2_2_2;
		internal System.Windows.Forms.Label lbl_mvk_p_2_2_1;
		internal System.Windows.Forms.Label lbl_mvk_p_2_1_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_13_2;
		internal System.Windows.Forms.Label lbl_mvk_p_1_13_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_10_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_6_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_5_3;
		internal System.Windows.Forms.Label lbl_mvk_p_1_5_2;
		internal System.Windows.Forms.Label lbl_mvk_p_1_5_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_4_3;
		internal System.Windows.Forms.Label lbl_mvk_p_1_4_2;
		internal System.Windows.Forms.Label lbl_mvk_p_1_4_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_3_2;
		internal System.Windows.Forms.Label lbl_mvk_p_1_3_1;
		internal System.Windows.Forms.Label lbl_mvk_p_1_1_2;
		internal System.Windows.Forms.Label lbl_mvk_p_1_1_1;
		internal System.Windows.Forms.NumericUpDown num_push_aktuzeit;
		internal System.Windows.Forms.Label lbl_mvkpush_allgemein;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_0_4;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_0_4;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_0_3;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_0_3;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_4_2_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_4_1_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_4_0_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_3_4_0;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_3_2_0;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_2_3;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_2_2;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_2_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_1_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_14_0;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_13_2;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_13_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_11_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_10_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_6_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_5_3;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_5_2;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_5_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_4_3;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_4_2;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_4_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_3_2;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_3_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_1_2;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_1_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_4_2_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_11_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_4_1_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_4_0_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_14_0;
		internal System.Windows.Forms.Label lbl_mvkpush_p_3_4_0;
		internal System.Windows.Forms.Label lbl_mvkpush_p_3_2_0;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_2_3;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_2_2;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_2_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_1_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_13_2;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_13_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_10_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_6_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_5_3;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_5_2;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_5_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_4_3;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_4_2;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_4_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_3_2;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_3_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_1_2;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_1_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_aktuzeit;
		internal System.Windows.Forms.Label lbl_mpnio_allgemein;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_0_4;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_0_4;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_0_3;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_0_3;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_4_2_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_4_1_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_4_0_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_3_4_0;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_3_2_0;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_2_3;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_2_2;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_2_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_1_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_14_0;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_13_2;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_13_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_11_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_10_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_6_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_5_3;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_5_2;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_5_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_4_3;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_4_2;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_4_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_3_2;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_3_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_1_2;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_1_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_11_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_4_1_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_4_0_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_14_0;
		internal System.Windows.Forms.Label lbl_mpnio_p_3_4_0;
		internal System.Windows.Forms.Label lbl_mpnio_p_3_2_0;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_2_3;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_2_2;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_2_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_1_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_13_2;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_13_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_10_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_6_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_5_3;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_5_2;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_5_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_4_3;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_4_2;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_4_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_3_2;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_3_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_1_2;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_1_1;
		internal System.Windows.Forms.Button btn_ok;
		internal System.Windows.Forms.Button btn_abbrechen;
		internal System.Windows.Forms.NumericUpDown num_mvk_p_1_0_x;
		internal System.Windows.Forms.Label lbl_mvk_p_1_0_x;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_1_0_x;
		internal System.Windows.Forms.Label lbl_mvkpush_p_1_0_x;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_1_0_x;
		internal System.Windows.Forms.Label lbl_mpnio_p_1_0_x;
		internal System.Windows.Forms.NumericUpDown num_p_2_0_2;
		internal System.Windows.Forms.Label lbl_mvk_p_2_0_2;
		internal System.Windows.Forms.NumericUpDown num_p_2_0_1_2;
		internal System.Windows.Forms.Label lbl_mvk_p_2_0_1_2;
		internal System.Windows.Forms.NumericUpDown num_p_2_0_1_1;
		internal System.Windows.Forms.Label lbl_mvk_p_2_0_1_1;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_0_2;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_0_2;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_0_1_2;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_0_1_2;
		internal System.Windows.Forms.NumericUpDown num_mvkpush_p_2_0_1_1;
		internal System.Windows.Forms.Label lbl_mvkpush_p_2_0_1_1;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_0_2;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_0_2;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_0_1_2;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_0_1_2;
		internal System.Windows.Forms.NumericUpDown num_mpnio_p_2_0_1_1;
		internal System.Windows.Forms.Label lbl_mpnio_p_2_0_1_1;
	}
}
