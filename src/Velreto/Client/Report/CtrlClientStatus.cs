/*
 * Builds a report parameter panel that lists client statuses from the cached "StatusSupport"
 * DataSet as a checkbox list. Initialize filters and sorts a copy of the xClientStatus table,
 * optionally adds a synthetic "Active" status, and fills chklStatus from the resulting view, which
 * is kept in dvStatus. GetResult later uses that view to turn the first checked status ID back
 * into its description, so Initialize must run before it. SetResult restores a single checked
 * status from the value attribute that GetResult writes.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Data.SqlClient;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for CtrlClientStatus.
	/// </summary>
	public class CtrlClientStatus : CustomUserControl, iReportParm
	{
		#region Designer Variables
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		private int Required;
		private DataView dvStatus;
        private System.Windows.Forms.GroupBox gpStatus;
        private int showDischarge;
        private CheckBoxList chklStatus;
        private int Active;

		public CtrlClientStatus()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region iReportParm Members

		public void Initialize(XmlNode Node) {
			this.gpStatus.Text = Node.SelectSingleNode("@name").Value;
			try {this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);} catch {}
			// When an attribute is missing or not an integer, the catch sets the value to 0, which
			// hides discharged statuses and the Active entry.
			try {this.showDischarge = int.Parse(Node.SelectSingleNode("@showdischarged").Value);} catch {this.showDischarge = 0;}
			try {this.Active = int.Parse(Node.SelectSingleNode("@showactive").Value);} catch {this.Active = 0;}

			string exp = "";

			// Status 100 is left out unless @showdischarged is nonzero. Either way, the second
			// step keeps only IDs above 0, so the default filter is "xClientStatusID<>100 AND
			// xClientStatusID > 0".
			if (this.showDischarge == 0)
			{
				if (exp.Length == 0) 
					exp = "xClientStatusID<>100";
				else
					exp = exp + "AND xClientStatusID<>100";
			}

			if (exp.Length == 0)
				exp = "xClientStatusID > 0";
			else
                exp = exp + " AND xClientStatusID > 0";

            // Copy keeps the added Active row out of the cached table shared with other users of
            // the cache.
            DataTable dtStatus = ((DataSet)Cache.GetCacheObject("StatusSupport")).Tables["xClientStatus"].Copy();

            if (this.Active == 1)
            {
                DataRow dr = dtStatus.NewRow();
                // With ID 999, the Active row comes after the ordinary statuses in the view, which
                // is sorted by ID.
                dr["xClientStatusID"] = 999;
                dr["Description"] = "Active";
                dr["ShortDesc"] = "Active";
                dtStatus.Rows.Add(dr);
            }
            dvStatus = new DataView(dtStatus, exp, "xClientStatusID", DataViewRowState.CurrentRows);
            
			foreach(DataRowView drv in dvStatus)
			{
				chklStatus.AddItem(drv["Description"].ToString(), false, false, drv["xClientStatusID"].ToString(), "");
			}
		}
		
		public string IsValid() {
			string result = "";
			if (Required == 1 && this.chklStatus.GetChecked().Count == 0)
				result =	result + this.gpStatus.Text.ToString() + " required";
			return result;
		}

		public string GetResult() {
			string textvalue = "";
			string value = "";
			// The value and the description are filled only for required controls; otherwise both
			// attributes are written empty.
			if (this.Required == 1)
			{
                foreach (DataRowView dr in dvStatus)
                    if (int.Parse(dr["xClientStatusID"].ToString()) == int.Parse(this.chklStatus.GetChecked()[0].ToString()))
                        textvalue = dr["Description"].ToString();

				value = chklStatus.GetChecked()[0].ToString();
			}
			return "<Parameter name=\"" + System.Security.SecurityElement.Escape(this.gpStatus.Text) + "\" value=\"" + value + "\" textvalue=\"" + System.Security.SecurityElement.Escape(textvalue) + "\" />";
		}

        public void SetResult(string Node)
        {
            try
            {
                XmlDocument n = new XmlDocument();
                n.LoadXml("<Parameters>" + Node + "</Parameters>");

                // Only the first Parameter's @value is read, and an empty value leaves every item
                // unchecked.
                String val = n.SelectSingleNode("Parameters/Parameter/@value").Value.ToString();
                if (val.Length > 0) this.chklStatus.SetChecked(val, true);
            }
            catch { } // Fail gracefully
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpStatus = new System.Windows.Forms.GroupBox();
            this.chklStatus = new CheckBoxList();
            this.gpStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpStatus
            // 
            this.gpStatus.Controls.Add(this.chklStatus);
            this.gpStatus.Location = new System.Drawing.Point(8, 0);
            this.gpStatus.Name = "gpStatus";
            this.gpStatus.Size = new System.Drawing.Size(768, 168);
            this.gpStatus.TabIndex = 0;
            this.gpStatus.TabStop = false;
            // 
            // chklStatus
            // 
            this.chklStatus.AutoScroll = true;
            this.chklStatus.BackColor = System.Drawing.SystemColors.Window;
            this.chklStatus.EnableInside = true;
            this.chklStatus.LabelSize = 3;
            this.chklStatus.ListType = CheckBoxListType.SingleColSortByValue;
            this.chklStatus.Location = new System.Drawing.Point(8, 24);
            this.chklStatus.Name = "chklStatus";
            this.chklStatus.Size = new System.Drawing.Size(240, 136);
            this.chklStatus.TabIndex = 0;
            // 
            // CtrlClientStatus
            // 
            this.Controls.Add(this.gpStatus);
            this.Name = "CtrlClientStatus";
            this.Size = new System.Drawing.Size(778, 176);
            this.gpStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
