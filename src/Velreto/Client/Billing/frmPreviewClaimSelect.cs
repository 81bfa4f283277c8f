/*
 * Dialog that lists claim forms by description and leaves the chosen ID in the public field
 * xClaimFormID. Initialize must run before the dialog is shown. It builds one choice row per
 * incoming xClaimFormID, naming each from the cached InsuranceSupport xClaimForm table and falling
 * back to the ID's own text. OK copies the selected value, while Cancel leaves the field at 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Asks which claim form to preview when a billing run uses more than one
	/// (PanelProcessBillingPost.btnPreview_Click). xClaimFormID stays 0 when the user cancels.
	/// </summary>
	public class frmPreviewClaimSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// 0 means no claim form was picked.
		/// </summary>
		public int xClaimFormID = 0;
		private System.Windows.Forms.Label label1;
		private CustomComboBox cmbClaimForm;
		private VelretoButton btnOK;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;

		public frmPreviewClaimSelect()
		{
			InitializeComponent();
		}

		/// <summary>
		/// dtClaimForms holds the run's xClaimFormID values; each is named from the cached
		/// InsuranceSupport claim form list.
		/// </summary>
		public void Initialize(DataTable dtClaimForms)
		{
			DataTable dtChoices = new DataTable("ClaimForms");
			dtChoices.Columns.Add("xClaimFormID", typeof(int));
			dtChoices.Columns.Add("Description", typeof(string));
			// The cache must already hold the InsuranceSupport DataSet with its xClaimForm table.
			DataSet dsInsuranceSupport = (DataSet)Cache.GetCacheObject("InsuranceSupport");
			foreach (DataRow dr in dtClaimForms.Rows)
			{
				// The ID's text is the fallback name, e.g. ID 7 shows as "7" when the cached table
				// has no row for it.
				string Description = dr["xClaimFormID"].ToString();
				DataRow[] drForm = dsInsuranceSupport.Tables["xClaimForm"].Select("xClaimFormID=" + dr["xClaimFormID"].ToString());
				if (drForm.Length > 0)
				{
					Description = drForm[0]["Description"].ToString();
				}
				// The (int) cast needs the incoming column to hold Int32 values.
				dtChoices.Rows.Add(new object[] { (int)dr["xClaimFormID"], Description });
			}
			// DisplayMember and ValueMember are set before DataSource, so the first binding
			// already uses them.
			this.cmbClaimForm.DisplayMember = "Description";
			this.cmbClaimForm.ValueMember = "xClaimFormID";
			this.cmbClaimForm.DataSource = dtChoices;
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cmbClaimForm = new Velreto.Client.Common.CustomComboBox();
			this.btnOK = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Text = "Claim Form:";
			// 
			// cmbClaimForm
			// 
			this.cmbClaimForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClaimForm.Location = new System.Drawing.Point(90, 12);
			this.cmbClaimForm.Name = "cmbClaimForm";
			this.cmbClaimForm.Size = new System.Drawing.Size(200, 21);
			this.cmbClaimForm.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(130, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 28);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(215, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 28);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmPreviewClaimSelect
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(304, 88);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbClaimForm);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPreviewClaimSelect";
			this.ShowInTaskbar = false;
			this.Text = "Preview Claim";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With an empty list SelectedIndex is -1, so OK still returns OK but xClaimFormID
			// stays 0.
			if (this.cmbClaimForm.SelectedIndex >= 0)
			{
				this.xClaimFormID = (int)this.cmbClaimForm.SelectedValue;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
