using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The facility's progress note templates (Facility Requirements tab "Progress Note Templates"):
	/// the templates a care plan note loads through frmSelectCPTemplate (EMROrder.CPCommentTemplateSelect,
	/// CPCommentTemplateGetRTF). A template is a description and its RTF text, stored as the notes
	/// store theirs (frmAddEditComments.EncodeRTF / DecodeRTF: Base64 of the ASCII RTF). Read with
	/// EMROrder.CPCommentTemplateAdminSelect, saved with CPCommentTemplateAdminUpdate (a new template
	/// has ID 0), removed with CPCommentTemplateAdminDelete.
	/// </summary>
	public class PanelCPTemplateAdmin : CustomUserControl, Velreto.Client.EMR.iFacilitySetup
	{
		private Velreto.Server.EMROrder mobjEMROrder;
		private SecurityContext context;
		private DataTable mdtTemplates;
		private int mintTemplateID;
		private bool mblnLoading;
		private bool mblnEditMode;

		private ListBox lstTemplates;
		private Panel pnlDetail;
		private Label lblDescription;
		private TextBox txtDescription;
		private RichTextBox rtfTemplate;
		private Panel pnlButtons;
		private Button btnNew;
		private Button btnSave;
		private Button btnCancel;
		private Button btnDelete;

		public PanelCPTemplateAdmin()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (mobjEMROrder == null)
				mobjEMROrder = new Velreto.Server.EMROrder();
			mdtTemplates = mobjEMROrder.CPCommentTemplateAdminSelect(context.OrgUnitID, context.GenerateKey()).Tables[0];
			mblnLoading = true;
			lstTemplates.DataSource = new DataView(mdtTemplates, "", "Description", DataViewRowState.CurrentRows);
			lstTemplates.DisplayMember = "Description";
			lstTemplates.ValueMember = "CPCommentTemplateID";
			// the template shown before a save stays selected
			if (mintTemplateID > 0)
				lstTemplates.SelectedValue = mintTemplateID;
			if (lstTemplates.SelectedIndex < 0 && lstTemplates.Items.Count > 0)
				lstTemplates.SelectedIndex = 0;
			mblnLoading = false;
			ShowTemplate();
			// As a menu page the main window hides the page when leaving and reuses it.
			this.Visible = true;
		}

		private void ShowTemplate()
		{
			DataRowView row = lstTemplates.SelectedItem as DataRowView;
			mblnLoading = true;
			if (row == null)
			{
				mintTemplateID = 0;
				txtDescription.Text = "";
				rtfTemplate.Clear();
			}
			else
			{
				mintTemplateID = Convert.ToInt32(row["CPCommentTemplateID"]);
				txtDescription.Text = Convert.ToString(row["Description"]);
				string coded = Convert.ToString(row["TemplateRTF"]);
				string rtf = coded.Length == 0 ? "" : Encoding.ASCII.GetString(Convert.FromBase64String(coded));
				if (rtf.StartsWith("{\\rtf"))
					rtfTemplate.Rtf = rtf;
				else
					rtfTemplate.Text = rtf;
			}
			mblnLoading = false;
			mblnEditMode = false;
		}

		private void lstTemplates_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mblnLoading)
				return;
			if (mblnEditMode && MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			ShowTemplate();
		}

		private void OnChanged(object sender, EventArgs e)
		{
			if (!mblnLoading)
				mblnEditMode = true;
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			mblnLoading = true;
			lstTemplates.ClearSelected();
			mintTemplateID = 0;
			txtDescription.Text = "";
			rtfTemplate.Clear();
			mblnLoading = false;
			mblnEditMode = true;
			txtDescription.Focus();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (txtDescription.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter a description for the template.");
				return;
			}
			// the inverse of the notes' DecodeRTF (frmAddEditComments.EncodeRTF)
			string coded = Convert.ToBase64String(Encoding.ASCII.GetBytes(rtfTemplate.Rtf));
			mintTemplateID = mobjEMROrder.CPCommentTemplateAdminUpdate(mintTemplateID, context.OrgUnitID, txtDescription.Text.Trim(), coded,
				context.UserName, context.GenerateKey());
			mblnEditMode = false;
			Initialize();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			mblnEditMode = false;
			Initialize();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (mintTemplateID > 0 && MessageBox.Show("Are you sure you want to delete the selected template?", "Delete?",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				mobjEMROrder.CPCommentTemplateAdminDelete(mintTemplateID, context.GenerateKey());
				mintTemplateID = 0;
				mblnEditMode = false;
				Initialize();
			}
		}

		#region iFacilitySetup Members
		public bool EditMode
		{
			get { return mblnEditMode; }
		}
		#endregion

		/// <summary>Asked by the main window before it leaves the page.</summary>
		public bool CheckEditMode()
		{
			return EditMode;
		}

		private void InitializeComponent()
		{
			this.lstTemplates = new ListBox();
			this.pnlDetail = new Panel();
			this.lblDescription = new Label();
			this.txtDescription = new TextBox();
			this.rtfTemplate = new RichTextBox();
			this.pnlButtons = new Panel();
			this.btnNew = new Button();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.btnDelete = new Button();
			this.pnlDetail.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.lstTemplates.Dock = DockStyle.Left;
			this.lstTemplates.Name = "lstTemplates";
			this.lstTemplates.Width = 250;
			this.lstTemplates.SelectedIndexChanged += new EventHandler(this.lstTemplates_SelectedIndexChanged);
			this.pnlDetail.Controls.Add(this.rtfTemplate);
			this.pnlDetail.Controls.Add(this.txtDescription);
			this.pnlDetail.Controls.Add(this.lblDescription);
			this.pnlDetail.Dock = DockStyle.Fill;
			this.pnlDetail.Name = "pnlDetail";
			this.lblDescription.Location = new System.Drawing.Point(10, 12);
			this.lblDescription.Size = new System.Drawing.Size(80, 20);
			this.lblDescription.Text = "Description:";
			this.txtDescription.Location = new System.Drawing.Point(95, 9);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(350, 20);
			this.txtDescription.TextChanged += new EventHandler(this.OnChanged);
			this.rtfTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rtfTemplate.Location = new System.Drawing.Point(10, 40);
			this.rtfTemplate.Name = "rtfTemplate";
			this.rtfTemplate.Size = new System.Drawing.Size(520, 480);
			this.rtfTemplate.TextChanged += new EventHandler(this.OnChanged);
			this.pnlButtons.Controls.Add(this.btnNew);
			this.pnlButtons.Controls.Add(this.btnSave);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnDelete);
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Height = 36;
			this.pnlButtons.Name = "pnlButtons";
			this.btnNew.Location = new System.Drawing.Point(10, 6);
			this.btnNew.Name = "btnNew";
			this.btnNew.Text = "New";
			this.btnNew.Click += new EventHandler(this.btnNew_Click);
			this.btnSave.Location = new System.Drawing.Point(95, 6);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Location = new System.Drawing.Point(180, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnDelete.Location = new System.Drawing.Point(265, 6);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.Controls.Add(this.pnlDetail);
			this.Controls.Add(this.lstTemplates);
			this.Controls.Add(this.pnlButtons);
			this.Name = "PanelCPTemplateAdmin";
			this.Size = new System.Drawing.Size(792, 574);
			this.pnlDetail.ResumeLayout(false);
			this.pnlDetail.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
