/*
 * Collects the criteria for a 1099-INT batch (year, minimum interest amount, fund type and sort
 * order), checks them, asks the server to build the batch and then hands off to
 * PanelProcess1099IntPost. Initialize must run before the panel is used. It checks access, reads
 * the facility's electronic filing setting into iElecFile and builds the tables the three combo
 * boxes bind to. btnNext_Click relies on those bound tables when it casts the selected values. The
 * post panel's Cancel hands control back to this same instance by calling Initialize again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;

namespace Velreto.Client.ResidentFund
{
	public class PanelProcess1099Int : CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.CustomComboBox cmbYear;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtMinIntAmt;
		private System.Windows.Forms.Label label3;
		private Velreto.Client.Common.CustomComboBox cmbFund;
		private System.Windows.Forms.Label label4;
		private Velreto.Client.Common.CustomComboBox cmbSortOrder;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtElectronicSubmission;
		private System.ComponentModel.Container components = null;
		private Velreto.Client.Common.VelretoButton btnHelp;
		/// <summary>
		/// Set only by Initialize, to 1 when the facility setting is 1 and to 0 otherwise. It is
		/// passed to PanelProcess1099IntPost, which builds the electronic file only when the value
		/// is 1.
		/// </summary>
		private int iElecFile;

		public PanelProcess1099Int()
		{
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
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Runs on first show and again when the post step is cancelled. Each call rebinds every
		/// combo box to a newly built table and clears the amount, so earlier picks are not kept.
		/// </summary>
		public void Initialize()  
		{
			// Access levels above 2 hide the whole panel and skip all loading.
			if ( ((SecurityContext) Cache.GetCacheObject("SecurityContext")).CheckAccess("1099 Reporting", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}
			((SecurityContext) Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "1099 Reporting");

			// The row filter is built from the current org unit, for example "FacilityID=12" when
			// OrgUnitID is 12.
			DataView dv = new DataView(((DataSet) Cache.GetCacheObject("OrgUnitSupport")).Tables["FacilityAttribute"], "FacilityID=" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, "", DataViewRowState.CurrentRows);

			// Reads only the first matching row, so the facility must have exactly one
			// FacilityAttribute row or this throws. A value of 1 turns on electronic filing, and
			// any other value is treated as off.
			if ((int)dv[0]["RF1099CreateElectronicFile"] == 1)
			{
				txtElectronicSubmission.Text = "\"Yes\"";
				iElecFile = 1;
			}
			else
			{
				txtElectronicSubmission.Text = "Facility Setting is \"No\"\r\n"+
					"If you would like to send an electronic submission file, go to the Resident Fund portion of the Facility Requirements " +
					"to set the Electronic Filing option.";
				iElecFile = 0;
			}

			DataRow dr;
			// The year list runs from three years ahead back to seven years ago: in 2024 that is
			// 2017 through 2027, eleven entries after the blank row.
			int yearMax = int.Parse(System.DateTime.Now.ToString("yyyy")) + 3;
			int yearMin = yearMax - 10;

			DataTable dtYear = new DataTable("xYear");
			dtYear.Columns.Add("xYearID", typeof(int));
			dtYear.Columns.Add("Description", typeof(string));

			// The blank row at index 0 is a placeholder, and IsValid rejects SelectedIndex <= 0 so
			// a year must be picked.
			dr = dtYear.NewRow();
			dr["xYearID"] = 0;
			dr["Description"] = "";
			dtYear.Rows.Add(dr);

			for(int i=yearMin; i<=yearMax; i++)
			{
				dr = dtYear.NewRow();
				dr["xYearID"] = i;
				dr["Description"] = i.ToString();
				dtYear.Rows.Add(dr);
			}

			this.cmbYear.DataSource = dtYear;
			this.cmbYear.DisplayMember = "Description";
			this.cmbYear.ValueMember = "xYearID";

			// The fund table is copied so the combo box binds to its own table, not the one inside
			// the returned DataSet.
			DataSet dsFund = new Velreto.Server.ResidentFund().GetResidentFund_FundType(((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.cmbFund.DataSource = dsFund.Tables["FundType"].Copy();
			this.cmbFund.DisplayMember = "FullDesc";
			this.cmbFund.ValueMember = "FundID";

			// Values 1 to 3 are sent to Process1099IntInsert as the sort order. The blank row with
			// value 0 is never sent, because IsValid rejects index 0.
			DataTable dtOrder = new DataTable("SortOrder");
			dtOrder.Columns.Add("Value", typeof(int));
			dtOrder.Columns.Add("Description", typeof(string));

			dr = dtOrder.NewRow();
			dr["Value"] = 0;
			dr["Description"] = "";
			dtOrder.Rows.Add(dr);

			dr = dtOrder.NewRow();
			dr["Value"] = 1;
			dr["Description"] = "Resident #";
			dtOrder.Rows.Add(dr);

			dr = dtOrder.NewRow();
			dr["Value"] = 2;
			dr["Description"] = "Resident Name";
			dtOrder.Rows.Add(dr);

			dr = dtOrder.NewRow();
			dr["Value"] = 3;
			dr["Description"] = "Zip Code";
			dtOrder.Rows.Add(dr);


			this.cmbSortOrder.DataSource = dtOrder;
			this.cmbSortOrder.DisplayMember = "Description";
			this.cmbSortOrder.ValueMember = "Value";

			this.txtMinIntAmt.Text = "";
			this.Visible = true;
		}

		/// <summary>
		/// Always false: the panel tracks no unsaved edits, so a caller can leave it without asking
		/// the user.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Gathers every failing rule into one message instead of stopping at the first. For
		/// example, no year picked and a blank amount produce two lines in a single box. Returns
		/// true only when no rule added text.
		/// </summary>
		private bool IsValid()
		{
			string sErr = "";
			if (cmbYear.SelectedIndex <= 0)
			{
				sErr += "Year is required.\r\n";
			}
			if (txtMinIntAmt.Text.Trim().Length == 0)
			{
				sErr += "Minimum Interest Amount is required.\r\n";
			}
			else
			{
				try
				{
					// This only checks that the text parses as a double, while btnNext_Click
					// parses it again as decimal. Text that passes here can still fail there, for
					// example a value beyond decimal range.
					double.Parse(txtMinIntAmt.Text.ToString());
				}
				catch
				{
					sErr += "Invalid Minimum Interest Amount.\r\n";
				}
			}
			// The fund list has no blank row, so only "no selection" (-1) is rejected here, unlike
			// year and sort order.
			if (cmbFund.SelectedIndex < 0)
			{
				sErr += "Fund Type is required.\r\n";
			}
			if (cmbSortOrder.SelectedIndex <= 0)
			{
				sErr += "Sort Order is required.\r\n";
			}
			if (sErr.Length > 0)
			{
				MessageBox.Show(sErr);
				return false;
			}
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnHelp = new Velreto.Client.Common.VelretoButton();
			this.txtElectronicSubmission = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbSortOrder = new Velreto.Client.Common.CustomComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbFund = new Velreto.Client.Common.CustomComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtMinIntAmt = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbYear = new Velreto.Client.Common.CustomComboBox();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnHelp);
			this.groupBox1.Controls.Add(this.txtElectronicSubmission);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cmbSortOrder);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cmbFund);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtMinIntAmt);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cmbYear);
			this.groupBox1.Controls.Add(this.btnNext);
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(784, 352);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnHelp.Icon = "help_24";
			this.btnHelp.Location = new System.Drawing.Point(550, 264);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.ReadOnlyDisabled = false;
			this.btnHelp.Size = new System.Drawing.Size(32, 32);
			this.btnHelp.TabIndex = 11;
			this.btnHelp.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.btnHelp.Anchor = AnchorStyles.Top;
			this.btnHelp.UseVisualStyleBackColor = false;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// txtElectronicSubmission
			// 
			this.txtElectronicSubmission.AccessibleName = "Electronic Submission";
			this.txtElectronicSubmission.Location = new System.Drawing.Point(240, 264);
			this.txtElectronicSubmission.Multiline = true;
			this.txtElectronicSubmission.Name = "txtElectronicSubmission";
			this.txtElectronicSubmission.ReadOnly = true;
			this.txtElectronicSubmission.Size = new System.Drawing.Size(304, 64);
			this.txtElectronicSubmission.TabIndex = 10;
			this.txtElectronicSubmission.Anchor = AnchorStyles.Top;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(240, 248);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(144, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "Electronic File Creation";
			this.label5.Anchor = AnchorStyles.Top;
			// 
			// cmbSortOrder
			// 
			this.cmbSortOrder.AccessibleName = "Sort Order";
			this.cmbSortOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortOrder.Location = new System.Drawing.Point(240, 208);
			this.cmbSortOrder.Name = "cmbSortOrder";
			this.cmbSortOrder.Size = new System.Drawing.Size(176, 21);
			this.cmbSortOrder.TabIndex = 8;
			this.cmbSortOrder.Anchor = AnchorStyles.Top;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(240, 192);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Sort Order";
			this.label4.Anchor = AnchorStyles.Top;
			// 
			// cmbFund
			// 
			this.cmbFund.AccessibleName = "Fund Type";
			this.cmbFund.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbFund.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFund.Location = new System.Drawing.Point(240, 152);
			this.cmbFund.Name = "cmbFund";
			this.cmbFund.Size = new System.Drawing.Size(176, 21);
			this.cmbFund.TabIndex = 6;
			this.cmbFund.Anchor = AnchorStyles.Top;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(240, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Fund Type";
			this.label3.Anchor = AnchorStyles.Top;
			// 
			// txtMinIntAmt
			// 
			this.txtMinIntAmt.AccessibleName = "Minimum Interest Amount";
			this.txtMinIntAmt.Location = new System.Drawing.Point(240, 96);
			this.txtMinIntAmt.Name = "txtMinIntAmt";
			this.txtMinIntAmt.Size = new System.Drawing.Size(120, 20);
			this.txtMinIntAmt.TabIndex = 4;
			this.txtMinIntAmt.Anchor = AnchorStyles.Top;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(240, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(160, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Minimum Interest Amount";
			this.label2.Anchor = AnchorStyles.Top;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(240, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Year";
			this.label1.Anchor = AnchorStyles.Top;
			// 
			// cmbYear
			// 
			this.cmbYear.AccessibleName = "Year Dropdown";
			this.cmbYear.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYear.Location = new System.Drawing.Point(240, 40);
			this.cmbYear.Name = "cmbYear";
			this.cmbYear.Size = new System.Drawing.Size(120, 21);
			this.cmbYear.TabIndex = 1;
			this.cmbYear.Anchor = AnchorStyles.Top;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(698, 314);
			this.btnNext.Name = "btnNext";
			this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.ReadOnlyDisabled = true;
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = "Next";
			this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnNext.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// PanelProcess1099Int
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "PanelProcess1099Int";
			this.Size = new System.Drawing.Size(800, 600);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// The year and sort order casts to int depend on the int value columns that Initialize
			// bound. Both are non-blank at this point because IsValid has rejected index 0.
			if (IsValid())
			{
				// The five-minute timeout leaves room for the server-side insert to finish. The
				// returned code is passed to the results panel as is.
				int iErr = new Velreto.Server.ResidentFund() { Timeout = 300000 }.Process1099IntInsert((int) cmbYear.SelectedValue, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, (int) cmbFund.SelectedValue, decimal.Parse(txtMinIntAmt.Text), (int) cmbSortOrder.SelectedValue, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

				PanelProcess1099IntPost pnl = new PanelProcess1099IntPost();
				pnl.Dock = System.Windows.Forms.DockStyle.Fill;
				// The next panel is added to this panel's parent so it fills the same area. This
				// panel stays among the parent's controls and is only hidden through PanelList, so
				// Cancel on the next step can show it again.
				this.Parent.Controls.Add(pnl);

				// PanelList holds the current panel at index 0. The old one is hidden and replaced
				// by the new panel, and this panel is passed along so the results step can refer
				// back to it.
				ArrayList arr = (ArrayList) Cache.GetCacheObject("PanelList");
				if (arr.Count > 0)
				{
					((Control)arr[0]).Visible = false;
					arr.RemoveAt(0);
				}
				arr.Add(pnl);
				// Initialize runs after the panel is added to the parent and to PanelList, so it
				// starts out attached.
				pnl.Initialize(iErr, this, iElecFile);
			}
		}

		/// <summary>
		/// Opens the help topic on the electronic 1099 file. The button sits beside the read-only
		/// text that shows the facility's electronic filing setting.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,"help/6NHelp.chm", HelpNavigator.Topic, "Create_Electronic_1099_File.htm#ElecFile");
		}

	}
}
