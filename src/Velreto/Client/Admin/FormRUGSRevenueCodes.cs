/*
 * Lists the subplans of one insurance in a grid, each with the revenue code linked to it, and lets
 * the user pick or clear a code per row before saving every row to the server. Initialize must run
 * before the form is shown, because it builds the table the grid binds to, and its column names
 * match the grid columns' DataPropertyName values. The Select button opens a chooser that is given
 * this form and the row index. SetTextbox takes a row index and writes the same three cells, so
 * anything holding this form can fill or clear one row.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Xml.XPath;

namespace Velreto.Client.Admin
{
    public partial class FormRUGSRevenueCodes : Form
    {
        public FormRUGSRevenueCodes()
        {
            InitializeComponent();            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The prompt appears even when nothing was edited; answering No leaves the form open
            // with its edits.
            if (DialogResult.Yes == MessageBox.Show("Are you sure that you want to discard your changes?",
                                                    "Lose Changes?",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Exclamation))
            {
                Close();
            }
        }
        /// <summary>
        /// Adds one row for each Insurance row whose ParentID equals InsuranceID, copying its id,
        /// parent and name. If SubPlanRevCodes has rows for that subplan, only the first one's code
        /// fields are copied; otherwise they stay DBNull. For example, insurance 5 with subplans 7
        /// and 9, where only 7 has a code, gives two rows, and row 9's code cells are empty.
        /// </summary>
        public void Initialize(int InsuranceID,DataSet dsInsurance)
        {
            DataTable dt=new DataTable();
            dt.Columns.Add(new System.Data.DataColumn("SubPlanID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("ParentID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("SubPlanName", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("xRevenueCodeID", typeof(int)));
            dt.Columns.Add(new System.Data.DataColumn("RevCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("RevCodeName", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("xREFSubplanOrgUnit", typeof(int)));
            DataView dv = new DataView(dsInsurance.Tables["Insurance"], "ParentID=" + InsuranceID.ToString(), "", DataViewRowState.CurrentRows);
            DataTable dtInsurance = dv.ToTable().Copy();
            foreach (DataRow item in dtInsurance.Rows)
            {
                DataRow dr = dt.NewRow();
                dr["SubPlanID"] =item["InsuranceID"];
                dr["ParentID"] = item["ParentID"];
                dr["SubPlanName"] = item["Name"];
                // This check uses the same filter as the view below, so Rows[0] is read only when
                // a match exists.
                if (dsInsurance.Tables["SubPlanRevCodes"].Select("SubplanID=" + item["InsuranceID"].ToString()).Length > 0)
                {
                    DataView dvDesc = new DataView(dsInsurance.Tables["SubPlanRevCodes"], "SubplanID=" + item["InsuranceID"].ToString(), "", DataViewRowState.CurrentRows);
                    DataTable dtRev = dvDesc.ToTable().Copy();
                    DataRow drRev = dtRev.Rows[0];
                    dr["xRevenueCodeID"] = drRev["xRevenueCodeID"];
                    dr["RevCode"] = drRev["RevCode"];
                    dr["RevCodeName"] = drRev["Description"];
                    dr["xREFSubplanOrgUnit"] = drRev["xREFSubplanOrgUnit"];
                }
                dt.Rows.Add(dr);
            }
            dgvRUGSRevCodes.DataSource = dt;            
        }
        /// <summary>
        /// Only the exact, case-sensitive value "revenue" writes the given code; any other FileName
        /// clears the row the same way Delete does. RowIndex must be a valid grid row, or the Rows
        /// indexer throws.
        /// </summary>
        public void SetTextbox(string Code, string Description, string FileName,int RevenueCodeID, int RowIndex)
        {
            if (FileName == "revenue")
            {
                dgvRUGSRevCodes.Rows[RowIndex].Cells["RevCode"].Value = Code;
                // "RevenueCode" is the grid column bound to RevCodeName, which holds the
                // description.
                dgvRUGSRevCodes.Rows[RowIndex].Cells["RevenueCode"].Value = Description;
                dgvRUGSRevCodes.Rows[RowIndex].Cells["xRevenueCodeID"].Value = RevenueCodeID;
            }
            else
            {
                dgvRUGSRevCodes.Rows[RowIndex].Cells["RevCode"].Value = "";
                dgvRUGSRevCodes.Rows[RowIndex].Cells["RevenueCode"].Value ="";
                dgvRUGSRevCodes.Rows[RowIndex].Cells["xRevenueCodeID"].Value = 0;
            }
        }

        private void dgvRUGSRevCodes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.dgvRUGSRevCodes.Columns.IndexOf(this.dgvRUGSRevCodes.Columns["SelectButton"]))
            {
                FormServiceCodeChoose frmServiceCodeChoose =
                new FormServiceCodeChoose(this, e.RowIndex)
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                frmServiceCodeChoose.ShowDialog(this);
            }
            // Delete only blanks the shown code and sets the id to 0. xREFSubplanOrgUnit is kept,
            // so saving still sends that link with a RevenueCodeID of 0.
            if (e.ColumnIndex == this.dgvRUGSRevCodes.Columns.IndexOf(this.dgvRUGSRevCodes.Columns["Delete"]))
            {
                dgvRUGSRevCodes.Rows[e.RowIndex].Cells["RevCode"].Value = "";
                dgvRUGSRevCodes.Rows[e.RowIndex].Cells["RevenueCode"].Value = "";
                dgvRUGSRevCodes.Rows[e.RowIndex].Cells["xRevenueCodeID"].Value = 0;
            }

        }

        /// <summary>
        /// Each row's hidden id cells are turned into ints, and an empty cell counts as 0, since
        /// DBNull turns into an empty string. The server is then called once per row with a newly
        /// generated key. Because the rows are sent one by one, an exception stops the loop part
        /// way through.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                Velreto.Server.Maintenance objMaintenance = new Velreto.Server.Maintenance();
                int RevenueCodeID = 0;
                // The org unit is read once from the cached security context and is the same for
                // every row.
                int OrgUnitID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                int SubplanID = 0;
                int xREFSubplanOrgUnit = 0;
                foreach (DataGridViewRow row in dgvRUGSRevCodes.Rows)
                {
                    if (row.Cells["xREFSubplanOrgUnit"].Value.ToString().Length > 0)
                    {
                        xREFSubplanOrgUnit = Convert.ToInt32(row.Cells["xREFSubplanOrgUnit"].Value);
                    }
                    else { xREFSubplanOrgUnit = 0; }
                    if (row.Cells["SubplanID"].Value.ToString().Length > 0)
                    {
                        SubplanID = Convert.ToInt32(row.Cells["SubplanID"].Value);
                    }
                    else { SubplanID = 0; }
                    if (row.Cells["xRevenueCodeID"].Value.ToString().Length > 0)
                    {
                        RevenueCodeID = Convert.ToInt32(row.Cells["xRevenueCodeID"].Value);
                    }
                    else { RevenueCodeID = 0; }
                       ((Velreto.ServerProxy.Maintenance)objMaintenance).SetxREFSubplanOrgUnit(xREFSubplanOrgUnit, OrgUnitID, SubplanID, RevenueCodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
                // OK is set only after every row has been sent, so the caller can tell a full save
                // apart from a cancel or a failure.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("The revenue codes could not be saved. Some rows may already have been saved.\n\n" + ex.Message,
                                "Save Failed",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
    }
}
