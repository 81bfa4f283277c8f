/*
 * Shows one named parameter as a label over a drop-down list whose items come from tables in a
 * DataSet given to Initialize. Initialize must run before CheckBlank, GetValue or SetValue,
 * because it binds the combo and sets the Type and ID they read. An ID above zero lists CPParms
 * rows for that ID plus a shared blank row. An ID of -100 lists document ages in numeric order,
 * and -200 lists rule date types by Name. GetValue and SetValue act only when Type is 1, 2 or 3,
 * and both go through the combo's ValueMember column.
 */
using System.Data;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Summary description for ControlDocParm.
	/// </summary>
	public class ControlDocParm : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblName;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Only values 1, 2 and 3 let GetValue and SetValue read or set the combo.
		/// </summary>
		public int Type;
		private Velreto.Client.Common.CustomComboBox cmbValue;
		/// <summary>
		/// Initialize stores this, but no method here reads it.
		/// </summary>
		public string Value;
		/// <summary>
		/// Chooses the source list in Initialize and the blank rule in CheckBlank.
		/// </summary>
		private int ID;

        public ControlDocParm()
        {
            InitializeComponent();
        }

        public void Initialize(int Type, int ID, string Name, string Value, DataSet dsPage)
        {
            this.lblName.Text = Name;
            this.Type = Type;
            this.Value = Value;
            this.ID = ID;

            // The blank row (-99) is added only once per DataSet, so controls that share dsPage
            // reuse it instead of adding copies.
            if (dsPage.Tables["CPParms"].Select("xCPRuleDocParmID = -99").GetLength(0) == 0)
            {
                DataRow drBlank = dsPage.Tables["CPParms"].NewRow();
                drBlank["xCPRuleDocParmID"] = -99;
                drBlank["Description"] = "";
                drBlank["Value"] = -99;
                dsPage.Tables["CPParms"].Rows.Add(drBlank);
            }
            if (ID > 0)
            {
                // The list keeps this ID's described rows plus the blank row. Sorting by ID puts
                // -99 ahead of the positive ID, so the blank sits at index 0.
                DataView dv = new DataView(dsPage.Tables["CPParms"],
                    "(Description <> '' AND xCPRuleDocParmID = " + ID.ToString() + ") OR xCPRuleDocParmID = -99",
                    "xCPRuleDocParmID, Description", DataViewRowState.CurrentRows);
                this.cmbValue.DataSource = dv;
                this.cmbValue.DisplayMember = "Description";
                this.cmbValue.ValueMember = "Value";
            }
            else if (ID == -100)
            {
                // Copies Value into an int column once per DataSet so the list sorts by number: as
                // text "10" would come before "2". A Value that will not parse becomes 0.
                if (!dsPage.Tables["xCPDocumentAge"].Columns.Contains("ValueInt"))
                {
                    dsPage.Tables["xCPDocumentAge"].Columns.Add(new DataColumn("ValueInt", typeof(int)));
                    foreach (DataRow drr in dsPage.Tables["xCPDocumentAge"].Rows)
                    {
                        int i = 0;
                        try
                        {
                            i = Convert.ToInt32(drr["Value"].ToString());
                        }
                        catch { }
                        drr["ValueInt"] = i;
                    }
                }
                DataView dv = new DataView(dsPage.Tables["xCPDocumentAge"],
                    "Description <> ''",
                    "ValueInt", DataViewRowState.CurrentRows);
                this.cmbValue.DataSource = dv;
                this.cmbValue.DisplayMember = "Description";
                this.cmbValue.ValueMember = "xCPDocumentAgeID";
            }
            else if (ID == -200)
            {
                // An empty filter keeps every current row.
                DataView dv = new DataView(dsPage.Tables["xCPRuleTypeDate"],
                    "",
                    "Name", DataViewRowState.CurrentRows);
                this.cmbValue.DataSource = dv;
                this.cmbValue.DisplayMember = "Name";
                this.cmbValue.ValueMember = "xCPRuleTypeDateID";
            }
        }

        public bool CheckBlank()
        {
            // The age list has no blank row, so here only "no selection" (-1) counts as blank. The
            // other lists also count index 0 as blank.
            if (this.ID == -100)
            {
                if (this.cmbValue.SelectedIndex <= -1) return true;
            }
            else
            {
                if (this.cmbValue.SelectedIndex <= 0) return true;
            }
            return false;
        }

        public string GetValue()
        {
            string str = "";
            if (Type == 1 || Type == 2 || Type == 3)
            {
                // Returns the ValueMember value as text. For example, the blank row gives "-99".
                // Any other Type returns "".
                str = this.cmbValue.SelectedValue.ToString();
            }
            return str;
        }

        /// <summary>
        /// The value is given the type of the list's value column (the age and date IDs are
        /// numbers). A value the combo rejects is ignored without an error.
        /// </summary>
        public void SetValue(string Value)
        {
            if (Type == 1 || Type == 2 || Type == 3)
            {
                try
                {
                    // Converting to the column's type lets the value match the bound items. For
                    // example, with an int column "5" becomes 5. The cast expects the DataView
                    // that Initialize binds for IDs above zero, -100 and -200.
                    this.cmbValue.SelectedValue = Convert.ChangeType(Value, ((DataView)this.cmbValue.DataSource).Table.Columns[this.cmbValue.ValueMember].DataType);
                }
                catch { }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.cmbValue = new Velreto.Client.Common.CustomComboBox();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(8, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(224, 16);
            this.lblName.TabIndex = 0;
            // 
            // cmbValue
            // 
            this.cmbValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValue.Location = new System.Drawing.Point(8, 24);
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.Size = new System.Drawing.Size(224, 21);
            this.cmbValue.TabIndex = 1;
            // 
            // ControlDocParm
            // 
            this.Controls.Add(this.cmbValue);
            this.Controls.Add(this.lblName);
            this.Name = "ControlDocParm";
            this.Size = new System.Drawing.Size(376, 56);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
