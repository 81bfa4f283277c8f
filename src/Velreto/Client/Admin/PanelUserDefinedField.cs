/*
 * A WinForms admin panel for user-defined fields: the top grid lists the org unit's fields, and
 * the group box below edits one field's name and its answer choices. The list lives in
 * dsUserDefinedFields. The field being edited lives in dsUserDefinedField, which is either loaded
 * by GetUserDefinedFieldSingle or built empty by ClearForm. EnableUI and DisableUI switch EditMode
 * and the buttons between browsing and editing. Saves, deletes and drag reorders call the server
 * Maintenance object, then reload the list with ResetDataGrid before DisableUI and PopulateUI.
 * Changing the grid selection reloads the detail, and asks first if edits would be lost.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using Telerik.WinControls.UI;

namespace Velreto.Client.Admin
{
	public class PanelUserDefinedField : Common.CustomUserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFieldName;
		private Velreto.Client.Common.VelretoButton btnAddAnswer;
		private Velreto.Client.Common.VelretoButton btnDeleteAnswer;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.DataGridCustom dgAnswer;
		private System.Data.DataSet dsUserDefinedFields;
		private System.Data.DataSet dsUserDefinedField;
		/// <summary>
		/// Id of the field shown in the detail area; 0 after ClearForm. It is stamped on new choice
		/// rows, passed to UserDefinedFieldUpdate, and skipped by the duplicate-name check in save.
		/// </summary>
		private int EditID;
		private Velreto.Client.Admin.FormUserDefinedFieldAnswer frmAnswer;
		/// <summary>
		/// Grid row index under the pointer at drop time; -1 when the pointer is not over a row.
		/// </summary>
		private int intRowDragEnd;
		/// <summary>
		/// Grid row index captured on mouse-down, before the drag starts.
		/// </summary>
		private int intRowDragBegin;
        private Velreto.Client.Common.DataGridCustom dgUDF;
        private GroupBox groupBox1;
		/// <summary>
		/// True between EnableUI and DisableUI; dgUDF_CurrentCellChanged uses it to decide whether
		/// a selection change must ask before discarding edits.
		/// </summary>
		private bool EditMode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public bool CheckEditMode()
        {
            // True while the detail group box is unlocked for editing.
            return EditMode;
        }

		public PanelUserDefinedField()
		{
			InitializeComponent();
		}
		
		public void Initialize()
		{
			// Only READ_WRITE access shows the panel; any other level hides it and returns before
			// any server call or grid setup.
			if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("User-Defined Field Admin", "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}

			// ResetDataGrid must run first: DisableUI reads the list's row count, and PopulateUI
			// reads the list's current position.
			ResetDataGrid();
			DisableUI();
			PopulateUI();
			this.Visible = true;
		}

        private void ResetDataGrid()
        {
            Velreto.Server.Maintenance objServer = new Velreto.Server.Maintenance();
            dsUserDefinedFields = objServer.GetUserDefinedFields(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dgUDF.AllowDrop = true;
            // The table style is built only on the first call; later calls after save, delete or
            // reorder only rebind the DataSource.
            if (dgUDF.TableStyles.Count == 0) {
                DataGridTableStyle ts = new DataGridTableStyle();
                ts.RowHeadersVisible = false;
                ts.GridLineStyle = DataGridLineStyle.None;
                // The style applies only because this matches the name of the table bound below.
                ts.MappingName = "UserDefinedField";

                DataGridColumnStyle csOrder = new Common.DataGridTextBoxColumnCustom();
                csOrder.MappingName = "SortOrder";
                csOrder.HeaderText = "Order";
                csOrder.Width = 40;

                DataGridColumnStyle csFieldName = new Common.DataGridTextBoxColumnCustom();
                csFieldName.MappingName = "FieldName";
                csFieldName.HeaderText = "Field Name";
                // The name column fills what is left. For example, with the grid 335 wide and a
                // 17-pixel scroll bar it gets 335 - 40 - 17 = 278.
                csFieldName.Width = dgUDF.Width - csOrder.Width - SystemInformation.VerticalScrollBarWidth;

                AddGridColumn(csOrder, ts);
                AddGridColumn(csFieldName, ts);

                dgUDF.TableStyles.Add(ts);
            }
            dgUDF.DataSource = this.dsUserDefinedFields.Tables["UserDefinedField"];
        }

        private void ResetDataGridBottom()
        {
            // Built once, like the upper grid's style.
            if (dgAnswer.TableStyles.Count == 0)
            {
                DataGridTableStyle ts = new DataGridTableStyle();
                ts.RowHeadersVisible = false;
                ts.GridLineStyle = DataGridLineStyle.None;
                ts.MappingName = "UserDefinedFieldChoice";

                DataGridColumnStyle csFieldName = new Common.DataGridTextBoxColumnCustom();
                csFieldName.MappingName = "Name";
                csFieldName.HeaderText = "Answer Responses";
                csFieldName.Width = dgAnswer.Width - SystemInformation.VerticalScrollBarWidth;

                AddGridColumn(csFieldName, ts);

                dgAnswer.TableStyles.Add(ts);
            }
            // Rebinding runs on every call because ClearForm and the server loads replace
            // dsUserDefinedField with a new DataSet.
            dgAnswer.DataSource = this.dsUserDefinedField.Tables["UserDefinedFieldChoice"];
        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        private void ClearForm()
        {
            // Builds an empty single-field dataset with the table and column names the rest of
            // this class reads, so a new field can collect choices before it is saved.
            this.dsUserDefinedField = new System.Data.DataSet("UserDefinedFieldSingleDS");

            this.dsUserDefinedField.Tables.Add(new System.Data.DataTable("UserDefinedFieldChoice"));
            this.dsUserDefinedField.Tables["UserDefinedFieldChoice"].Columns.Add("UserDefinedFieldChoiceID", typeof(int));
            this.dsUserDefinedField.Tables["UserDefinedFieldChoice"].Columns.Add("Name", typeof(string));
            this.dsUserDefinedField.Tables["UserDefinedFieldChoice"].Columns.Add("UserDefinedFieldID", typeof(int));
            this.dsUserDefinedField.Tables.Add(new System.Data.DataTable("UserDefinedField"));
            this.dsUserDefinedField.Tables["UserDefinedField"].Columns.Add("FieldName", typeof(string));
            this.dsUserDefinedField.Tables["UserDefinedField"].Columns.Add("UserDefinedFieldID", typeof(int));

            EditID = 0;
            ResetDataGridBottom();
            txtFieldName.Text = "";
        }

        private void EnableUI()
        {
            EditMode = true;
            btnAdd.Enabled = false;
            btnDelete.Enabled = false;
            btnEdit.Enabled = false;
            txtFieldName.ReadOnly = false;
            txtFieldName.TabStop = true;
            btnAddAnswer.Enabled = true;
            btnDeleteAnswer.Enabled = true;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void DisableUI()
        {
            EditMode = false;
            btnAdd.Enabled = true;
            btnDelete.Enabled = true;
            btnEdit.Enabled = true;
            txtFieldName.ReadOnly = true;
            txtFieldName.TabStop = false;
            btnDeleteAnswer.Enabled = false;
            btnAddAnswer.Enabled = false;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            // Edit and Delete both read the current list row, so they stay off when the list is
            // empty.
            if (this.dsUserDefinedFields.Tables["UserDefinedField"].Rows.Count == 0)
            {
                btnDelete.Enabled = false;
                btnEdit.Enabled = false;
            }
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.txtFieldName = new System.Windows.Forms.TextBox();
            this.dgAnswer = new Velreto.Client.Common.DataGridCustom();
            this.btnAddAnswer = new Velreto.Client.Common.VelretoButton();
            this.btnDeleteAnswer = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.dgUDF = new Velreto.Client.Common.DataGridCustom();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUDF)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Field Name";
            // 
            // txtFieldName
            // 
            this.txtFieldName.Location = new System.Drawing.Point(20, 41);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.Size = new System.Drawing.Size(217, 20);
            this.txtFieldName.TabIndex = 0;
            // 
            // dgAnswer
            // 
            this.dgAnswer.AllowSorting = false;
            this.dgAnswer.BackColor = System.Drawing.Color.White;
            this.dgAnswer.BackgroundColor = System.Drawing.Color.White;
            this.dgAnswer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgAnswer.CaptionVisible = false;
            this.dgAnswer.DataMember = "";
            this.dgAnswer.EpisodeNumber = "";
            this.dgAnswer.FlatMode = true;
            this.dgAnswer.ForeColor = System.Drawing.Color.Black;
            this.dgAnswer.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgAnswer.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgAnswer.Location = new System.Drawing.Point(261, 41);
            this.dgAnswer.MultipleEpisodes = false;
            this.dgAnswer.MultiSelect = false;
            this.dgAnswer.Name = "dgAnswer";
            this.dgAnswer.PanelName = "";
            this.dgAnswer.ParentRowsVisible = false;
            this.dgAnswer.ReadOnly = true;
            this.dgAnswer.RowHeadersVisible = false;
            this.dgAnswer.SelectionBackColor = System.Drawing.Color.White;
            this.dgAnswer.SelectionForeColor = System.Drawing.Color.Black;
            this.dgAnswer.Size = new System.Drawing.Size(214, 104);
            this.dgAnswer.TabIndex = 11;
            this.dgAnswer.TabStop = false;
            // 
            // btnAddAnswer
            // 
            this.btnAddAnswer.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddAnswer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAnswer.Icon = "add_16";
            this.btnAddAnswer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddAnswer.Location = new System.Drawing.Point(261, 153);
            this.btnAddAnswer.Name = "btnAddAnswer";
            this.btnAddAnswer.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAddAnswer.Size = new System.Drawing.Size(75, 26);
            this.btnAddAnswer.TabIndex = 1;
            this.btnAddAnswer.Text = "Add";
            this.btnAddAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddAnswer.UseVisualStyleBackColor = false;
            this.btnAddAnswer.Click += new System.EventHandler(this.btnAddAnswer_Click);
            // 
            // btnDeleteAnswer
            // 
            this.btnDeleteAnswer.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteAnswer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAnswer.Icon = "del_16";
            this.btnDeleteAnswer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteAnswer.Location = new System.Drawing.Point(342, 153);
            this.btnDeleteAnswer.Name = "btnDeleteAnswer";
            this.btnDeleteAnswer.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDeleteAnswer.Size = new System.Drawing.Size(75, 26);
            this.btnDeleteAnswer.TabIndex = 2;
            this.btnDeleteAnswer.Text = "Delete";
            this.btnDeleteAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteAnswer.UseVisualStyleBackColor = false;
            this.btnDeleteAnswer.Click += new System.EventHandler(this.btnDeleteAnswer_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(613, 162);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(699, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(8, 358);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(89, 358);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 358);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgUDF
            // 
            this.dgUDF.AllowSorting = false;
            this.dgUDF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgUDF.BackColor = System.Drawing.Color.White;
            this.dgUDF.BackgroundColor = System.Drawing.Color.White;
            this.dgUDF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgUDF.CaptionVisible = false;
            this.dgUDF.DataMember = "";
            this.dgUDF.EpisodeNumber = "";
            this.dgUDF.FlatMode = true;
            this.dgUDF.ForeColor = System.Drawing.Color.Black;
            this.dgUDF.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgUDF.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgUDF.Location = new System.Drawing.Point(8, 8);
            this.dgUDF.MultipleEpisodes = false;
            this.dgUDF.MultiSelect = false;
            this.dgUDF.Name = "dgUDF";
            this.dgUDF.PanelName = "";
            this.dgUDF.ParentRowsVisible = false;
            this.dgUDF.ReadOnly = true;
            this.dgUDF.RowHeadersVisible = false;
            this.dgUDF.SelectionBackColor = System.Drawing.Color.White;
            this.dgUDF.SelectionForeColor = System.Drawing.Color.Black;
            this.dgUDF.Size = new System.Drawing.Size(335, 344);
            this.dgUDF.TabIndex = 8;
            this.dgUDF.TabStop = false;
            this.dgUDF.DragOver += new System.Windows.Forms.DragEventHandler(this.dgUDF_DragOver);
            this.dgUDF.CurrentCellChanged += new System.EventHandler(this.dgUDF_CurrentCellChanged);
            this.dgUDF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgUDF_MouseDown);
            this.dgUDF.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgUDF_DragDrop);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgAnswer);
            this.groupBox1.Controls.Add(this.btnAddAnswer);
            this.groupBox1.Controls.Add(this.btnDeleteAnswer);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.txtFieldName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 392);
            this.groupBox1.MaximumSize = new System.Drawing.Size(785, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(785, 200);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // PanelUserDefinedField
            // 
            this.Controls.Add(this.dgUDF);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelUserDefinedField";
            this.Size = new System.Drawing.Size(800, 600);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgUDF_DragDrop);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgUDF_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUDF)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void btnAddAnswer_Click(object sender, System.EventArgs e)
		{
			frmAnswer = new Velreto.Client.Admin.FormUserDefinedFieldAnswer();
			frmAnswer.StartPosition = FormStartPosition.CenterParent;
			// Only an OK result from the modal dialog adds an answer.
			if (frmAnswer.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				foreach (DataRow dr in dsUserDefinedField.Tables["UserDefinedFieldChoice"].Rows)
				{
					// Deleted rows are skipped because reading their values throws, and this lets
					// a removed answer be entered again. The comparison ignores case, so "Yes" and
					// "yes" count as duplicates.
					if (dr.RowState != DataRowState.Deleted && String.Compare(frmAnswer.txtAnswer.Text,dr["Name"].ToString(),true) == 0)
					{
						MessageBox.Show("You can not enter a duplicate Answer.");
						return;
					}
				}
				DataRow drAnswer = dsUserDefinedField.Tables["UserDefinedFieldChoice"].NewRow();
				// New choices get id 0 and the current EditID, which is also 0 for a field not yet
				// saved.
				drAnswer["UserDefinedFieldChoiceID"] = 0;
				drAnswer["UserDefinedFieldID"] = EditID;
				drAnswer["Name"] = frmAnswer.txtAnswer.Text;
				dsUserDefinedField.Tables["UserDefinedFieldChoice"].Rows.Add(drAnswer);
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			EnableUI();
			ClearForm();
			ResetDataGridBottom();
			txtFieldName.Focus();
		}

		private void PopulateUI()
		{
			// This CurrencyManager is bound to the same table as dgUDF, so its Position is the
			// grid's selected row, or -1 when the table is empty.
			CurrencyManager cm =(CurrencyManager)this.BindingContext[this.dsUserDefinedFields.Tables["UserDefinedField"]];
			ClearForm();
			if (cm.Position >= 0)
			{
				// Rows are indexed by grid position; sorting is off on dgUDF, so grid order and
				// row order agree.
				EditID = (int)this.dsUserDefinedFields.Tables["UserDefinedField"].Rows[cm.Position]["UserDefinedFieldID"];
				Velreto.Server.Maintenance objServer = new Velreto.Server.Maintenance();
				this.dsUserDefinedField = objServer.GetUserDefinedFieldSingle(EditID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				ResetDataGridBottom();
				// The name is read from the first row of the single-field dataset returned by the
				// server.
				txtFieldName.Text = this.dsUserDefinedField.Tables["UserDefinedField"].Rows[0]["FieldName"].ToString();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// On Yes, the local changes in dsUserDefinedField are thrown away by reloading the
			// selected field from the server.
			if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				DisableUI();
				PopulateUI();
			}
		}

		private bool IsValid()
		{
			string msg = "";
			// Only an empty name fails; a name made of spaces passes.
			if (txtFieldName.Text.Length == 0)
			{
				msg += "Field Name required\r\n";
			}
			if (msg.Length > 0)
			{
				MessageBox.Show(msg);
				return false;
			}
			return true;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				foreach (DataRow dr in dsUserDefinedFields.Tables["UserDefinedField"].Rows)
				{
					// The name check ignores case and covers every listed field except the one
					// being edited. With EditID 0, any match blocks the save.
					if (String.Compare(txtFieldName.Text,dr["FieldName"].ToString(),true) == 0 && (int)dr["UserDefinedFieldID"] != EditID)
					{
						MessageBox.Show("You can not enter a duplicate Field.");
						return;
					}
				}
				Velreto.Server.Maintenance objServer = new Velreto.Server.Maintenance();
				// The whole single-field dataset goes to the server, including added and deleted
				// choice rows. The returned id is used to reselect the saved field.
				int UDFID = objServer.UserDefinedFieldUpdate(EditID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, txtFieldName.Text, dsUserDefinedField, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				ResetDataGrid();
				DisableUI();
				// The grid is positioned on the saved field before PopulateUI, so the detail shows
				// that field rather than whatever row ended up selected after the reload.
				PositionGrid(UDFID);
				PopulateUI();
			}
		}

		private void PositionGrid(int UDFID)
		{
			CurrencyManager cm =(CurrencyManager)this.BindingContext[this.dsUserDefinedFields.Tables["UserDefinedField"]];
			int i = 0;
			bool Found = false;
			// This scan gives the row index that matches the grid position because the grid does
			// not sort. If the id is not found, the position is left unchanged.
			foreach (DataRow dr in this.dsUserDefinedFields.Tables["UserDefinedField"].Rows)
			{
				if ((int)dr["UserDefinedFieldID"] == UDFID)
				{
					Found = true;
					break;
				}
				i++;
			}
			if (Found)
			{
				cm.Position = i;
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			CurrencyManager cm =(CurrencyManager)this.BindingContext[this.dsUserDefinedFields.Tables["UserDefinedField"]];
			if (cm.Position >= 0)
			{
				if (MessageBox.Show("Are you sure you want to delete the selected item?", "Delete Field", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// The delete goes straight to the server; the list is then reloaded and the
					// detail refilled from the new current row.
					int UDFID = (int)dsUserDefinedFields.Tables["UserDefinedField"].Rows[cm.Position]["UserDefinedFieldID"];
					Velreto.Server.Maintenance objServer = new Velreto.Server.Maintenance();
					objServer.UserDefinedFieldDelete(UDFID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					ResetDataGrid();
					DisableUI();
					PopulateUI();
				}
			}
			else
			{
				MessageBox.Show("You must select a field to delete.");
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			CurrencyManager cm =(CurrencyManager)this.BindingContext[this.dsUserDefinedFields.Tables["UserDefinedField"]];
			if (cm.Position >= 0)
			{
				ClearForm();
				EditID = (int)dsUserDefinedFields.Tables["UserDefinedField"].Rows[cm.Position]["UserDefinedFieldID"];
				Velreto.Server.Maintenance objServer = new Velreto.Server.Maintenance();
				// Edit loads a fresh copy from the server instead of reusing the list row, so the
				// choices come with it.
				this.dsUserDefinedField = objServer.GetUserDefinedFieldSingle(EditID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				ResetDataGridBottom();
				EnableUI();
				this.txtFieldName.Text = this.dsUserDefinedField.Tables["UserDefinedField"].Rows[0]["FieldName"].ToString();
			}
			else
			{
				MessageBox.Show("You must select a field to edit.");
			}
		}

		private void btnDeleteAnswer_Click(object sender, System.EventArgs e)
		{
			// This manager tracks the answer grid, which is bound to the choice table. Deleting
			// through it only changes the local dataset; the server sees the change on Save.
			CurrencyManager cm =(CurrencyManager)this.BindingContext[this.dsUserDefinedField.Tables["UserDefinedFieldChoice"]];
			if (cm.Position >= 0)
			{
				if (MessageBox.Show("Are you sure you want to delete the selected item?", "Delete Answer", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					((DataRowView)cm.Current).Delete();
				}
			}
			else
			{
				MessageBox.Show("You must select an answer to delete.");
			}
		}

		private void dgUDF_MouseDown(object obj, MouseEventArgs mea)
		{
			DataGrid.HitTestInfo hti = dgUDF.HitTest(mea.X, mea.Y);
			// A hit test gives Row -1 for headers and empty space, so only a press on a row starts
			// a drag.
			if (hti.Row > -1)
			{
				intRowDragBegin = hti.Row;
				DataRow drCurrent = dsUserDefinedFields.Tables["UserDefinedField"].Rows[dgUDF.CurrentRowIndex];
				// The dragged data is the row at the grid's current row index.
				DoDragDrop(drCurrent, DragDropEffects.Move);
			}
		}

		private void dgUDF_DragDrop(object obj, DragEventArgs drd)
		{
			DataRow myNode = (DataRow)drd.Data.GetData(typeof(DataRow));
			Point tp = new Point(drd.X-dgUDF.Location.X, drd.Y-dgUDF.Location.Y);
			// The hit-tested row under the drop point becomes the insertion target; the dragged
			// row goes before it.
			intRowDragEnd = dgUDF.HitTest(PointToClient(tp)).Row;

			int distance = intRowDragBegin - intRowDragEnd;
			// A distance of 0 or -1 means the row was dropped on itself or on the row just below.
			// Inserting before either leaves the order unchanged. For example, begin 2 and end 3
			// give -1.
			if (distance != 0 && distance != -1)
			{
				if (intRowDragEnd == -1)
				{
					// A drop on empty space below the last row moves the field to the end, by
					// using the row count as the target.
					if (dgUDF.HitTest(this.PointToClient(tp)).Type.ToString() == "None")
					{
						intRowDragEnd = dsUserDefinedFields.Tables["UserDefinedField"].Rows.Count;
					}
				}
				if (intRowDragEnd != -1)
				{
					Velreto.Server.Maintenance objServer = new Velreto.Server.Maintenance();
					if (intRowDragBegin < intRowDragEnd)
					{
						// Moving down, the target is end - 1 because taking out the dragged row
						// shifts later rows up by one. For example, begin 1 and end 4 move the
						// field to index 3.
						objServer.UserDefinedFieldRankUpdate(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, intRowDragBegin, intRowDragEnd - 1, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					}
					else
					{
						objServer.UserDefinedFieldRankUpdate(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, intRowDragBegin, intRowDragEnd, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					}
				}
				// Reloads the list and resets the UI after every drop that was not a no-op, even
				// when no rank update was sent.
				Initialize();
			}
		}

		private void dgUDF_DragOver(object obj, DragEventArgs dro)
		{
			// Setting Move here is what allows the drop, so DragDrop can fire.
			dro.Effect = DragDropEffects.Move;
		}

		private void dgUDF_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (EditMode)
			{
				CurrencyManager cm =(CurrencyManager)this.BindingContext[this.dsUserDefinedFields.Tables["UserDefinedField"]];
				// Only a move to a different field asks for confirmation. Answering No calls
				// PositionGrid to put the selection back; if that raises this handler again, the
				// ids then match and no second prompt appears.
				if (EditID != (int)dsUserDefinedFields.Tables["UserDefinedField"].Rows[cm.Position]["UserDefinedFieldID"])
				{
					if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						DisableUI();
						PopulateUI();
					}
					else
					{
						PositionGrid(EditID);
					}
				}
			}
			else
			{
				// While browsing, every selection change reloads the detail area from the server.
				PopulateUI();
			}
		}
	}
}
