/*
 * Shows and edits the signatures on one MDS record. A read-only grid lists each signature with its
 * completed sections, coordinator flag and date, and the form below shows the selected row.
 * Initialize loads the data set from wsMDS, builds the section checkboxes and grid style on first
 * use, joins each signature's section names into SectionList, then selects the signed-in user's
 * row. Selecting a row runs dgSignature_CurrentCellChanged, which fills the form and sets Add,
 * Edit and Delete. Edit and Add unlock the form through SetReadOnly, which also sets editmode.
 * Save, Cancel and Delete reload through Initialize once they go ahead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	public class PanelTabAA9 : MDSTabBase, iMDSTab
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private VelretoButton btnEdit;
		private VelretoButton btnSave;
		private VelretoButton btnCancel;
		private Label label1;
		private Label lblDate;
		private Label label2;
		private TextBox txtNotes;
		private CheckBoxList cblSections;
		private DateTimePickerCustom dtpDate;
		private Label label3;
		private DataSet ds;
		private DataGridCustom dgSignatures;
		/// <summary>
		/// MDSSignatureID of the signed-in user's own signature, or 0 when the user has none; it
		/// decides which row may be edited, whether Add is offered and which ID Save sends.
		/// </summary>
		private int						iCurrentID = 0;
		private Label label4;
		private CheckBox chkCoordinator;
		/// <summary>
		/// Last row accepted as current, so the grid can be moved back to it when the user refuses
		/// to discard edits.
		/// </summary>
		private int						iIndex = 0;
		/// <summary>
		/// True only while the grid is being moved back to iIndex, so the CurrentCellChanged this
		/// raises is ignored.
		/// </summary>
		private bool					bBack = false;
		private string visitedname = "VisitedAA9";
		private VelretoButton btnAdd;
		private VelretoButton btnDelete;
		/// <summary>
		/// Sections of this MDS's form, sorted by Description; both the checkbox list and the
		/// section rows sent by Save are built from it.
		/// </summary>
		private DataView dv;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelTabAA9()
		{
			InitializeComponent();
		}

		#region override member variables and member methods

		public string[] MDSSections
		{
			get {return new string[] {};}
		}
		public string VisitedName
		{
			get { return this.visitedname; }
		}

		#endregion

		#region windows form designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelTabAA9));
			this.dgSignatures = new Velreto.Client.Common.DataGridCustom();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkCoordinator = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.label3 = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dtpDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblDate = new System.Windows.Forms.Label();
			this.cblSections = new Velreto.Client.Common.CheckBoxList();
			this.label1 = new System.Windows.Forms.Label();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgSignatures)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgSignatures
			// 
			this.dgSignatures.AllowSorting = false;
			this.dgSignatures.BackColor = System.Drawing.Color.White;
			this.dgSignatures.BackgroundColor = System.Drawing.Color.White;
			this.dgSignatures.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgSignatures.CaptionVisible = false;
			this.dgSignatures.DataMember = "";
			this.dgSignatures.EpisodeNumber = "";
			this.dgSignatures.FlatMode = true;
			this.dgSignatures.ForeColor = System.Drawing.Color.Black;
			this.dgSignatures.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSignatures.Location = new System.Drawing.Point(16, 16);
			this.dgSignatures.MultipleEpisodes = false;
			this.dgSignatures.MultiSelect = false;
			this.dgSignatures.Name = "dgSignatures";
			this.dgSignatures.PanelName = "";
			this.dgSignatures.ParentRowsVisible = false;
			this.dgSignatures.ReadOnly = true;
			this.dgSignatures.RowHeadersVisible = false;
			this.dgSignatures.SelectionBackColor = System.Drawing.Color.White;
			this.dgSignatures.SelectionForeColor = System.Drawing.Color.Black;
			this.dgSignatures.Size = new System.Drawing.Size(728, 168);
			this.dgSignatures.TabIndex = 0;
			this.dgSignatures.TabStop = false;
			this.dgSignatures.CurrentCellChanged += new System.EventHandler(this.dgSignature_CurrentCellChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkCoordinator);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.btnCancel);
			this.groupBox1.Controls.Add(this.btnSave);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtNotes);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.dtpDate);
			this.groupBox1.Controls.Add(this.lblDate);
			this.groupBox1.Controls.Add(this.cblSections);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(16, 216);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(728, 445);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// chkCoordinator
			// 
			this.chkCoordinator.AccessibleName = "RN Assessment Coordinator";
			this.chkCoordinator.Location = new System.Drawing.Point(232, 256);
			this.chkCoordinator.Name = "chkCoordinator";
			this.chkCoordinator.Size = new System.Drawing.Size(16, 16);
			this.chkCoordinator.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(248, 256);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "RN Assessment Coordinator";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(632, 407);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(546, 407);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(304, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(400, 200);
			this.label3.TabIndex = 2;
			this.label3.Text = resources.GetString("label3.Text");
			// 
			// txtNotes
			// 
			this.txtNotes.AccessibleName = "Notes";
			this.txtNotes.Location = new System.Drawing.Point(16, 304);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(696, 97);
			this.txtNotes.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 288);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "Notes";
			// 
			// dtpDate
			// 
			this.dtpDate.AccessibleName = "Date";
			this.dtpDate.Location = new System.Drawing.Point(16, 256);
			this.dtpDate.LowCalendar = 0;
			this.dtpDate.MonthOnly = false;
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(176, 24);
			this.dtpDate.TabIndex = 4;
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(16, 240);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(120, 16);
			this.lblDate.TabIndex = 3;
			this.lblDate.Text = "Date";
			// 
			// cblSections
			// 
			this.cblSections.AccessibleName = "Sections";
			this.cblSections.AutoScroll = true;
			this.cblSections.BackColor = System.Drawing.SystemColors.Window;
			this.cblSections.EnableInside = true;
			this.cblSections.HasChanged = false;
			this.cblSections.LabelSize = 3;
			this.cblSections.ListType = Velreto.Client.Common.CheckBoxListType.Checkbox;
			this.cblSections.Location = new System.Drawing.Point(16, 32);
			this.cblSections.Name = "cblSections";
			this.cblSections.Size = new System.Drawing.Size(280, 200);
			this.cblSections.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sections Completed";
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(97, 190);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(16, 190);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleName = "Delete Button";
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(178, 190);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// PanelTabAA9
			// 
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dgSignatures);
			this.Name = "PanelTabAA9";
			this.Size = new System.Drawing.Size(760, 669);
			((System.ComponentModel.ISupportInitialize)(this.dgSignatures)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region MDSTabBase override methods

		/// <summary>
		/// Hides the panel and returns false when the access check returns a value above
		/// READ_WRITE; otherwise reloads everything and returns true. Save, Cancel and Delete call
		/// it again, so the one-time build steps below are guarded.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			base.Initialize(pMDSID);

			// Check panel permission, if user has no access, hide panel
			if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Signatures","",((ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}

			this.Visible = true;
			editmode = false;
			ds = wsMDS.GetMDSSectionAA9(MDSID,((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

			DataTable dt = ds.Tables["MDSSignature"];
			// Keying on UserID lets Rows.Find below look up the signed-in user's signature;
			// setting the key throws if the loaded table holds a UserID twice.
			dt.PrimaryKey = new DataColumn[] {ds.Tables["MDSSignature"].Columns["UserID"]};

			// The checkbox list and grid style are built only on the first load; later calls reuse
			// them with the newly loaded data set.
			if (cblSections.Count == 0)
			{
				cblSections.ListType = CheckBoxListType.BottomLineCheckbox;
				// Keeps the sections whose xMDSFormID matches the first MDS row; for a form ID of
				// 4 the filter reads "xMDSFormID = 4".
				this.dv = new DataView(ds.Tables["xMDSSection"],"xMDSFormID = " + ds.Tables["MDS"].Rows[0]["xMDSFormID"].ToString(),"Description", DataViewRowState.CurrentRows);

				for (int i = 0; i < dv.Count; i++ )
				{
					// Each item is keyed by xMDSSectionID as text, the key PopulateUI passes to
					// SetChecked.
					cblSections.AddItem(dv[i].Row["Description"].ToString(), false , false, dv[i].Row["xMDSSectionID"].ToString(),"");
				}

				// Create the DATA GRID
				if (this.dgSignatures.TableStyles.Count == 0)
				{
					DataGridTableStyle ts = new DataGridTableStyle();
					ts.RowHeadersVisible = false;
					ts.MappingName = "MDSSignature";

					this.dgSignatures.PanelName = "MDS Signatures";
					this.dgSignatures.AllowSorting = false;

					DataGridTextBoxColumnCustom tbc;
			
					tbc = new DataGridTextBoxColumnCustom();
					tbc.MappingName = "UserDesc";
					tbc.HeaderText = "User Name";
					tbc.Width = 150;
					ts.GridColumnStyles.Add(tbc);
					
					tbc = new DataGridTextBoxColumnCustom();
					tbc.MappingName = "SectionList";
					tbc.HeaderText = "Sections";
					tbc.Width = 350;
					ts.GridColumnStyles.Add(tbc);
					
					tbc = new DataGridTextBoxColumnCustom();
					tbc.MappingName = "RNAssessmentCoordinatorDesc";
					tbc.HeaderText = "RN Assessment Coordinator";
					tbc.Width = 150;
					ts.GridColumnStyles.Add(tbc);
					
					tbc = new DataGridTextBoxColumnCustom();
					tbc.MappingName = "SignatureDate";
					tbc.HeaderText = "Date";
					tbc.Format = "MM/dd/yyyy";
					tbc.Width = 100;
					ts.GridColumnStyles.Add(tbc);

					this.dgSignatures.TableStyles.Add(ts);
				}
			}

			// Build section list
			string sList = "";
			// For each signature, the cross-reference rows with the same MDSSignatureID are joined
			// with commas in table order; descriptions A and C give "A,C", and a signature with no
			// sections gets an empty string.
			foreach (DataRow dr in ds.Tables["MDSSignature"].Rows)
			{
				sList = "";
				foreach (DataRow dr2 in ds.Tables["XREFMDSSignatureSection"].Rows)
				{
					if ((int)dr2["MDSSignatureID"] == (int)dr["MDSSignatureID"])
					{
						if (sList.Length == 0)
						{
							sList += dr2["Description"].ToString();
						}
						else 
						{
							sList += "," + dr2["Description"].ToString();
						}
					}
				}
				dr["SectionList"] = sList;
			}

			// Populate Data grid
			this.dgSignatures.DataSource = null;
			// The grid is unbound first and then bound to the table just loaded.
			this.dgSignatures.DataSource = ds.Tables["MDSSignature"];

			DataRow drCurr = ds.Tables["MDSSignature"].Rows.Find(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID);
			
			if (drCurr != null)
			{
				iCurrentID = (int)drCurr["MDSSignatureID"];
			}
			else
			{
				iCurrentID = 0;
			}
			
			// Moving the grid to row 0 may leave the current cell unchanged, so the handler is
			// called directly in that case to fill the form. When the user has no signature, it is
			// called directly for whatever row is current.
			if(iCurrentID != 0)
			{
				for (int i = 0; i < ds.Tables["MDSSignature"].Rows.Count; i++)
				{
					if ((int)ds.Tables["MDSSignature"].Rows[i]["MDSSignatureID"] == iCurrentID)
					{
						this.dgSignatures.CurrentRowIndex = i;
						
						if (i==0) 
						{
							dgSignature_CurrentCellChanged(this,new EventArgs());
						}
					}
				}
			}
			else
			{
				dgSignature_CurrentCellChanged(this,new EventArgs());
			}

			cblSections.AutoScrollPosition = new Point(0,0);
			((TabPage)this.Parent).AutoScrollPosition = new Point(0,0);

			// if mds is in LOCKED mode disable ADD, EDIT, DELETE
			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1) 
			{
				// These run after the row handler, so on a locked MDS they override the button
				// states it chose.
				this.btnAdd.Enabled = false;
				this.btnEdit.Enabled = false;
				this.btnDelete.Enabled = false;
			}

			((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Signatures");

			return true;   
		}

		#endregion

		#region user-defined methods

		/// <summary>
		/// Empties the form. It runs before PopulateUI because PopulateUI only turns checks on, so
		/// boxes left from the previous row would otherwise stay checked.
		/// </summary>
		private void ClearUI()
		{
			cblSections.ClearChecked();
			dtpDate.ClearDate();
			txtNotes.Text = "";
			chkCoordinator.Checked = false;
		}

		/// <summary>
		/// Reads the table row at the grid's current index, which matches the grid order because
		/// sorting is off. An index out of range leaves the form empty, and a missing or non-date
		/// SignatureDate leaves the date blank.
		/// </summary>
		private void PopulateUI()
		{
			DataRow dr = null;

			try
			{
				dr = ds.Tables["MDSSignature"].Rows[this.dgSignatures.CurrentRowIndex];
			}
			catch {}

			if (dr != null)
			{
				try
				{
					dtpDate.Text = ((DateTime)dr["SignatureDate"]).ToString("MM/dd/yyyy");
				}
				catch {}
				
				chkCoordinator.Checked = ((int)dr["RNAssessmentCoordinator"] == 1 ? true : false);

				txtNotes.Text = dr["Notes"].ToString();

				foreach (DataRow dr2 in ds.Tables["XREFMDSSignatureSection"].Rows)
				{
					if ((int)dr["MDSSignatureID"] == (int)dr2["MDSSignatureID"])
					{
						cblSections.SetChecked(dr2["xMDSSectionID"].ToString(),true);
					}
				}
			}
		}

		/// <summary>
		/// Gathers every error into one message box. The date must be present, valid and not in the
		/// future. The coordinator box passes only if no other signature has
		/// RNAssessmentCoordinator 1; a coordinator row with ID 7 passes when iCurrentID is 7 but
		/// fails when it is 0.
		/// </summary>
		private bool IsValid()
		{
			bool bFlag = true;
			string sError = "";

			if (this.dtpDate.Text.Trim().Length == 0) 
			{
				bFlag = false;
				sError += "Date required\n";
			}
			else
			{
				if(this.dtpDate.CheckValidDate() == false || this.dtpDate.IsFuture())
				{
					bFlag = false;
					sError += "Invalid Date\n";
				}
			}

			if (chkCoordinator.Checked)
			{
				foreach (DataRow dr in ds.Tables["MDSSignature"].Rows)
				{
					if ((int)dr["RNAssessmentCoordinator"] == 1 && (int)dr["MDSSignatureID"] != this.iCurrentID)
					{
						bFlag = false;
						sError +="There can only be one assessment coordinator\n";
					}
				}
			}

			if (!bFlag)
			{
				MessageBox.Show(sError, "Error: MDS Signatures");
			}
			return bFlag;
		}

		#endregion

		#region CONTROL event sinks

		/// <summary>
		/// While editing, the user is asked before the form is replaced. On No, the grid returns to
		/// iIndex with bBack set, so the event this raises is skipped.
		/// </summary>
		private void dgSignature_CurrentCellChanged(object sender, EventArgs e)
		{
			if (!bBack)
			{
				if (editmode)
				{
					// Ask to confirm discard changes
					if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?", 
						MessageBoxButtons.YesNo, MessageBoxIcon.Question ))
					{
						this.bBack = true;
						this.dgSignatures.CurrentRowIndex = iIndex;
						this.bBack = false;
						return;
					}
				}

				this.bBack = false;
				this.iIndex = this.dgSignatures.CurrentRowIndex;

				this.ClearUI();
				this.PopulateUI();

				// Locks the form and sets editmode to false; it also turns every button except
				// Save and Cancel on, so the lines below then set Add, Edit and Delete.
				SetReadOnly(this.Controls, true);

				// Only the row matching the user's own MDSSignatureID can be edited or deleted.
				// Add stays disabled once the user has a signature, so each user has at most one.
				// Mono's DataGrid reports row 0 as current on an empty list, so the row count is checked too.
				if (this.dgSignatures.CurrentRowIndex > -1 && this.dgSignatures.CurrentRowIndex < ((DataTable)this.dgSignatures.DataSource).Rows.Count && (int)((DataTable)this.dgSignatures.DataSource).Rows[this.dgSignatures.CurrentRowIndex]["MDSSignatureID"] == iCurrentID)
				{
					this.btnAdd.Enabled = false;
					this.btnEdit.Enabled = true;
					this.btnDelete.Enabled = true;
				}
				else 
				{
					// For a row that is not the user's own, Add is offered only when the user has
					// no signature yet.
					if (iCurrentID != 0)
					{
						this.btnAdd.Enabled = false;
					}
					else
					{
						this.btnAdd.Enabled = true;
					}
					this.btnEdit.Enabled = false;
					this.btnDelete.Enabled = false;
				}
				((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Signatures");
			}
		}

		/// <summary>
		/// Walks the control tree recursively. True locks the input fields, disables Save and
		/// Cancel and enables every other button; false does the reverse. btnDashboard is left
		/// alone. editmode ends up as the opposite of bFlag.
		/// </summary>
		private void SetReadOnly(System.Windows.Forms.Control.ControlCollection coll, bool bFlag)
		{
			foreach (Control ctrl in coll)
			{
				if (ctrl is TextBox)
				{
					((TextBox)ctrl).ReadOnly = bFlag;
					((TextBox)ctrl).TabStop = !bFlag;
				}
				if (ctrl is CustomComboBox)
				{
					((CustomComboBox)ctrl).Enabled = !bFlag;
				}
				if (ctrl is CheckBox)
				{
					((CheckBox)ctrl).Enabled = !bFlag;
				}
				if (ctrl is DateTimePickerCustom)
				{
					((DateTimePickerCustom)ctrl).SetReadOnly(bFlag);
					ctrl.TabStop = !bFlag;
				}
				if (ctrl is Button)
				{
					if (((Button)ctrl).Name == "btnDashboard")
						continue;

					if (((Button)ctrl).Name == "btnSave" || ((Button)ctrl).Name == "btnCancel")
					{
						ctrl.Enabled = !bFlag;
					}
					else
					{
						((Button)ctrl).Enabled = bFlag;
					}
				}
				if (ctrl is CheckBoxList)
				{
					((CheckBoxList)ctrl).EnableInside = !bFlag;
					((CheckBoxList)ctrl).TabStop = !bFlag;
				}
				SetReadOnly(ctrl.Controls,bFlag);
			}
			editmode = !bFlag;
		}

		/// <summary>
		/// Unlocks the form and keeps the selected row's values for editing.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			SetReadOnly(this.Controls, false);
			cblSections.Focus();
			((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Signatures");
		}

		/// <summary>
		/// After IsValid passes, builds a data set with one MDSSignature row and one
		/// XREFMDSSignatureSection row per checked section. The ID sent is iCurrentID, or 0 when
		/// the user has no signature.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (IsValid()) 
			{
				DataSet saveDS = new DataSet();
				DataTable dt = new DataTable("MDSSignature");
				dt.Columns.Add("MDSSignatureID", System.Type.GetType("System.Int32"));
				dt.Columns.Add("SignatureDate", System.Type.GetType("System.DateTime"));
				dt.Columns.Add("RNAssessmentCoordinator", System.Type.GetType("System.Int32"));
				dt.Columns.Add("Notes", System.Type.GetType("System.String"));
				dt.Columns.Add("UserID", System.Type.GetType("System.Int32"));
				dt.Columns.Add("MDSID", System.Type.GetType("System.Int32"));

				saveDS.Tables.Add(dt);

				dt = new DataTable("XREFMDSSignatureSection");
				dt.Columns.Add("xMDSSectionID", System.Type.GetType("System.Int32"));
				dt.Columns.Add("Description", System.Type.GetType("System.String"));

				saveDS.Tables.Add(dt);

				DataRow dr = saveDS.Tables["MDSSignature"].NewRow();

				if (iCurrentID != 0)
				{
					dr["MDSSignatureID"] = iCurrentID;
				}
				else
				{
					 dr["MDSSignatureID"] = 0;
				}
				
				// DateTime.Parse uses the current culture; IsValid has already checked that the
				// text is a valid date.
				dr["SignatureDate"] = DateTime.Parse(this.dtpDate.Text);
				dr["RNAssessmentCoordinator"] = (chkCoordinator.Checked ? 1 : 0);
				dr["Notes"] = txtNotes.Text;
				dr["UserID"] = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID;
				dr["MDSID"] = MDSID;

				saveDS.Tables["MDSSignature"].Rows.Add(dr);

				// Walks dv in the order the checkboxes were built and reads each box by its
				// xMDSSectionID; only checked sections become rows.
				for (int i = 0; i < this.dv.Count; i++)
				{
					if (this.cblSections[(int)this.dv[i].Row["xMDSSectionID"]].Checked)
					{
						dr = saveDS.Tables["XREFMDSSignatureSection"].NewRow();
						dr["xMDSSectionID"] = this.dv[i].Row["xMDSSectionID"];
						dr["Description"] = this.dv[i].Row["Description"].ToString();
						saveDS.Tables["XREFMDSSignatureSection"].Rows.Add(dr);
					}
				}

				int returnvalue = wsMDS.SetMDSSectionAA9(saveDS,((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
	
				// Here a positive return means success; the panel then reloads and the tab is
				// marked visited.
				if (returnvalue > 0)
				{
					Initialize(MDSID);

					TabVisited();
				}
				else
				{
					MessageBox.Show("There was a problem saving your changes.", "Error: MDS Signatures");
				}
			}
		}

		/// <summary>
		/// Asks first only while editing; on Yes, or outside edit mode, it reloads from the service
		/// and drops unsaved input.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (editmode)
			{
				// Ask to confirm discard changes
				if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question ))
				{
					return;
				}
			}

			editmode = false;
			Initialize(MDSID);
		}

		/// <summary>
		/// Unlocks and clears the form for a new signature. The row handler offers Add only while
		/// iCurrentID is 0, so Save then sends 0 as the ID.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			SetReadOnly(this.Controls, false);
			ClearUI();
			cblSections.Focus();
			((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Signatures");
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// Ask to confirm delete
			if (DialogResult.No == MessageBox.Show("Are you sure you want to delete the selected item?","Delete Item?", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question ))
			{
				return;
			}

			// Deletes the signature in the grid's current row by its MDSSignatureID. Here a return
			// of 0 means success, unlike Save, which treats a positive value as success.
			int returnvalue = wsMDS.DeleteMDSSectionAA9((int)((DataTable)this.dgSignatures.DataSource).Rows[this.dgSignatures.CurrentRowIndex]["MDSSignatureID"],((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
	
			if (returnvalue == 0)
			{
				Initialize(MDSID);
			}
			else
			{
				MessageBox.Show("There was a problem deleting the selected item.", "Error: MDS Signatures");
			}
		}

		#endregion
	}
}
