/*
 * A modal editor for one drug order. Initialize loads the unit, frequency and PRN choices for the
 * drug and fills the controls from the passed values. OK validates the entries and copies them
 * into the public fields, which the caller reads after DialogResult.OK. Initialize keeps only
 * FULL_ORDER_ID and ORD_MED_ID, so after Cancel the public fields still hold their defaults or
 * earlier results.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Customizes a drug's full order: the order sentence, dose amount and unit, frequency, PRN
	/// reason and extra instructions; the unit, frequency and PRN lists come from the drug database
	/// (FDB.CustomizeOrderSelect: DOSE_UOM, FREQ_INT, PRN_TEXT). A dose above 0 and a frequency are
	/// required. frmAdjustment asks the same for a renal or hepatic dose adjustment.
	/// </summary>
	public class frmCustomOrder : Form
	{
		public string OrderSentence = "";
		public decimal DOSE_AMOUNT;
		public decimal DOSE_UOM_ID;
		public decimal FREQ_INT_ID;
		public string FREQ_INT = "";
		public string EXTRA_MSG = "";
		public int PATIENT_PARAM_REQ_CD;
		public int PRN_ID;
		public string PRN_TEXT = "";

		protected int FULL_ORDER_ID;
		protected int ORD_MED_ID;
		private TextBox txtSentence = new TextBox();
		private NumericUpDown numDose = new NumericUpDown();
		private ComboBox cmbUnit = new ComboBox();
		private ComboBox cmbFreq = new ComboBox();
		private ComboBox cmbPRN = new ComboBox();
		private TextBox txtExtra = new TextBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public frmCustomOrder()
		{
			Text = "Customize Order";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Controls.Add(new Label { Text = "Order", Left = 10, Top = 13, AutoSize = true });
			txtSentence.Name = "txtSentence";
			txtSentence.Multiline = true;
			txtSentence.SetBounds(110, 10, 360, 44);
			Controls.Add(new Label { Text = "Dose", Left = 10, Top = 65, AutoSize = true });
			numDose.Name = "numDose";
			// Three decimal places and a ceiling of 100000; the floor stays at the NumericUpDown
			// default of 0.
			numDose.DecimalPlaces = 3;
			numDose.Maximum = 100000;
			numDose.SetBounds(110, 62, 100, 20);
			cmbUnit.Name = "cmbUnit";
			cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbUnit.SetBounds(220, 62, 120, 21);
			Controls.Add(new Label { Text = "Frequency", Left = 10, Top = 95, AutoSize = true });
			cmbFreq.Name = "cmbFreq";
			cmbFreq.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbFreq.SetBounds(110, 92, 230, 21);
			Controls.Add(new Label { Text = "PRN", Left = 10, Top = 125, AutoSize = true });
			cmbPRN.Name = "cmbPRN";
			cmbPRN.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPRN.SetBounds(110, 122, 230, 21);
			Controls.Add(new Label { Text = "Instructions", Left = 10, Top = 155, AutoSize = true });
			txtExtra.Name = "txtExtra";
			txtExtra.SetBounds(110, 152, 360, 20);
			btnOK.Name = "btnOK";
			btnOK.Text = "OK";
			btnOK.SetBounds(290, 186, 85, 25);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(385, 186, 85, 25);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { txtSentence, numDose, cmbUnit, cmbFreq, cmbPRN, txtExtra, btnOK, btnCancel });
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(485, 222);
		}

		public void Initialize(string OrderSentence, int FULL_ORDER_ID, int ORD_MED_ID, bool bOrderSet, decimal DOSE_AMOUNT, decimal DOSE_UOM_ID,
							   decimal FREQ_INT_ID, string EXTRA_MSG, int PRN_ID)
		{
			this.FULL_ORDER_ID = FULL_ORDER_ID;
			this.ORD_MED_ID = ORD_MED_ID;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// Both IDs and the current unit go to the lookup; Convert.ToInt32 rounds the decimal
			// unit ID to a whole number.
			DataSet ds = new Velreto.Server.FDB().CustomizeOrderSelect(ORD_MED_ID, FULL_ORDER_ID, Convert.ToInt32(DOSE_UOM_ID), sContext.OVVersion, sContext.GenerateKey());
			txtSentence.Text = OrderSentence;
			txtExtra.Text = EXTRA_MSG;
			// Clamped to the maximum because NumericUpDown.Value throws outside its range; for
			// example, 250000 is shown as 100000.
			numDose.Value = Math.Min(DOSE_AMOUNT, numDose.Maximum);
			// DisplayMember and ValueMember are set before DataSource, so the bind uses them from
			// the start.
			cmbUnit.DisplayMember = "DOSE_UOM_ABBR";
			cmbUnit.ValueMember = "DOSE_UOM_ID";
			cmbUnit.DataSource = ds.Tables["DOSE_UOM"];
			cmbUnit.SelectedValue = Convert.ToInt32(DOSE_UOM_ID);
			cmbFreq.DisplayMember = "FREQ_INT_TEXT_LONG";
			cmbFreq.ValueMember = "FREQ_INT_ID";
			cmbFreq.DataSource = ds.Tables["FREQ_INT"];
			cmbFreq.SelectedValue = Convert.ToInt32(FREQ_INT_ID);
			// A frequency ID of 0 leaves no frequency selected, which forces a choice before OK is
			// accepted.
			if (FREQ_INT_ID == 0)
				cmbFreq.SelectedIndex = -1;
			// The PRN table is copied, so the blank row is added to the copy and not to the table
			// in the lookup's data set.
			DataTable dtPRN = ds.Tables["PRN_TEXT"].Copy();
			DataRow none = dtPRN.NewRow();
			none["PRN_ID"] = 0;
			none["PRN_ID_TEXT"] = "";
			// The blank row with ID 0 goes first, so PRN_ID 0 selects an empty entry that stands
			// for no PRN reason.
			dtPRN.Rows.InsertAt(none, 0);
			cmbPRN.DisplayMember = "PRN_ID_TEXT";
			cmbPRN.ValueMember = "PRN_ID";
			cmbPRN.DataSource = dtPRN;
			cmbPRN.SelectedValue = PRN_ID;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The unit index is below 0 when the passed unit is not in the list. The PRN reason
			// and instructions are optional.
			if (txtSentence.Text.Trim().Length == 0 || numDose.Value <= 0 || cmbUnit.SelectedIndex < 0 || cmbFreq.SelectedIndex < 0)
			{
				MessageBox.Show(this, "Please enter the order, its dose and unit and its frequency.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			OrderSentence = txtSentence.Text.Trim();
			DOSE_AMOUNT = numDose.Value;
			DOSE_UOM_ID = Convert.ToDecimal(cmbUnit.SelectedValue);
			FREQ_INT_ID = Convert.ToDecimal(cmbFreq.SelectedValue);
			// Takes the text shown in the list, which is the long frequency text column.
			FREQ_INT = cmbFreq.Text;
			EXTRA_MSG = txtExtra.Text.Trim();
			PRN_ID = cmbPRN.SelectedValue == null ? 0 : Convert.ToInt32(cmbPRN.SelectedValue);
			// PRN text is kept only for a real PRN choice; the blank row gives 0 and an empty
			// text.
			PRN_TEXT = PRN_ID > 0 ? cmbPRN.Text : "";
			DialogResult = DialogResult.OK;
		}
	}
}
