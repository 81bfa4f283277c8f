/*
 * Loads the facility's templates into mdtTemplates on each Initialize, binds them to the list
 * sorted by description, and shows the selected one in the description box and the rich text
 * editor. ShowItem decodes the stored Base64 back into RTF, and SaveItem encodes the editor's RTF
 * the same way. mintTemplateID is the shared state: ShowItem, ClearItem, SaveItem and the delete
 * all set it, and Initialize uses it to reselect a template after a reload.
 */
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
	public class PanelCPTemplateAdmin : Velreto.Client.EMR.PanelFacilitySetupEdit
	{
		private Velreto.Server.EMROrder mobjEMROrder;
		private DataTable mdtTemplates;
		/// <summary>
		/// ID of the template in the editor, or 0 when nothing is selected or a new template is
		/// being entered.
		/// </summary>
		private int mintTemplateID;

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

		public override void Initialize()
		{
			context = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// The server object is created once and reused on every later Initialize.
			if (mobjEMROrder == null)
				mobjEMROrder = new Velreto.Server.EMROrder();
			mdtTemplates = mobjEMROrder.CPCommentTemplateAdminSelect(context.OrgUnitID, context.GenerateKey()).Tables[0];
			// Stays true while the list is rebound and its selection is set, and is cleared just
			// before ShowSelected runs once for the final selection.
			mblnLoading = true;
			lstTemplates.DataSource = new DataView(mdtTemplates, "", "Description", DataViewRowState.CurrentRows);
			lstTemplates.DisplayMember = "Description";
			lstTemplates.ValueMember = "CPCommentTemplateID";
			// the template shown before a save stays selected
			if (mintTemplateID > 0)
				lstTemplates.SelectedValue = mintTemplateID;
			// If the remembered ID is no longer in the list, or none was remembered, the first
			// template by description is picked; an empty list keeps no selection.
			if (lstTemplates.SelectedIndex < 0 && lstTemplates.Items.Count > 0)
				lstTemplates.SelectedIndex = 0;
			mblnLoading = false;
			ShowSelected();
			// As a menu page the main window hides the page when leaving and reuses it.
			this.Visible = true;
		}

		protected override void ShowItem()
		{
			DataRowView row = lstTemplates.SelectedItem as DataRowView;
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
				// An empty column gives empty text without decoding; otherwise the Base64 is
				// decoded to bytes and read as ASCII.
				string rtf = coded.Length == 0 ? "" : Encoding.ASCII.GetString(Convert.FromBase64String(coded));
				// Only text that starts with an RTF header goes to the Rtf property, because the
				// RichTextBox Rtf setter rejects text that is not RTF; any other text is shown as
				// plain text.
				if (rtf.StartsWith("{\\rtf"))
					rtfTemplate.Rtf = rtf;
				else
					rtfTemplate.Text = rtf;
			}
		}

		protected override void ClearItem()
		{
			lstTemplates.ClearSelected();
			mintTemplateID = 0;
			txtDescription.Text = "";
			rtfTemplate.Clear();
			txtDescription.Focus();
		}

		protected override bool SaveItem()
		{
			if (txtDescription.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter a description for the template.");
				return false;
			}
			// the inverse of the notes' DecodeRTF (frmAddEditComments.EncodeRTF)
			string coded = Convert.ToBase64String(Encoding.ASCII.GetBytes(rtfTemplate.Rtf));
			// The returned ID replaces mintTemplateID, so a newly inserted template keeps its ID
			// and is reselected by the following Initialize.
			mintTemplateID = mobjEMROrder.CPCommentTemplateAdminUpdate(mintTemplateID, context.OrgUnitID, txtDescription.Text.Trim(), coded,
				context.UserName, context.GenerateKey());
			return true;
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// A new or cleared template (ID 0) has nothing to delete, so the click does nothing.
			if (mintTemplateID > 0)
				DeleteAfterYes("delete the selected template", delegate
				{
					mobjEMROrder.CPCommentTemplateAdminDelete(mintTemplateID, context.GenerateKey());
					// Zeroing the ID after the delete stops a later Initialize from trying to
					// reselect the removed row.
					mintTemplateID = 0;
				});
		}

		private void InitializeComponent()
		{
			this.lstTemplates = new ListBox();
			this.pnlDetail = new Panel();
			this.lblDescription = new Label();
			this.txtDescription = new TextBox();
			this.rtfTemplate = new RichTextBox();
			this.pnlButtons = new Panel();
			this.pnlDetail.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.lstTemplates.Dock = DockStyle.Left;
			this.lstTemplates.Name = "lstTemplates";
			this.lstTemplates.Width = 250;
			this.lstTemplates.SelectedIndexChanged += new EventHandler(this.OnSelectionChanged);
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
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Height = 36;
			this.pnlButtons.Name = "pnlButtons";
			this.btnNew = AddButton(this.pnlButtons, "btnNew", "New", 10, 6, new EventHandler(this.btnNew_Click));
			this.btnSave = AddButton(this.pnlButtons, "btnSave", "Save", 95, 6, new EventHandler(this.btnSave_Click));
			this.btnCancel = AddButton(this.pnlButtons, "btnCancel", "Cancel", 180, 6, new EventHandler(this.btnCancel_Click));
			this.btnDelete = AddButton(this.pnlButtons, "btnDelete", "Delete", 265, 6, new EventHandler(this.btnDelete_Click));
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
