/*
 * Admin panel for viewing, adding, editing and deleting MDS RAPS trigger rules for the current
 * facility. Initialize checks access, loads the trigger table from the server and adds copies of
 * the cached question, answer and RAPS lookup tables to the same DataSet, then binds the grid,
 * combos and RAPS list to it. Selecting a grid row clears, refills and locks the edit fields. Add
 * and Edit unlock them through SetReadOnly, which also sets editmode. Save validates, writes the
 * shared row dr (a null dr means a new row is created), sends only the changes, and reinitializes
 * to reselect the trigger id held in iValue.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Trigger editor hosted through iFacilitySetup; the grid sits above a group box holding the
	/// edit fields and the Save and Cancel buttons.
	/// </summary>
	public class PanelMDSRAPS : CustomUserControl, iFacilitySetup
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.GroupBox groupBox1;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.CheckBox chkGuideline;
		private Velreto.Client.Common.VelretoButton btnDelete;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnAdd;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private Velreto.Client.Common.CheckBoxList lstRAPS;
		private Velreto.Client.Common.CustomComboBox cmbA2;
		private Velreto.Client.Common.CustomComboBox cmbQ2;
		private Velreto.Client.Common.CustomComboBox cmbA1;
		private Velreto.Client.Common.CustomComboBox cmbQ1;
		private Velreto.Client.Common.DataGridCustom dgTriggers;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblBeginDate;
		private System.Windows.Forms.Label lblA2;
		private System.Windows.Forms.Label lblQ2;
		private System.Windows.Forms.Label lblA1;
		private System.Windows.Forms.Label lblQ1;
		/// <summary>
		/// True while the edit fields are unlocked. Only SetReadOnly sets it, to the inverse of its
		/// flag; the grid row change and Cancel ask before discarding work while it is true.
		/// </summary>
		private bool editmode;
		/// <summary>
		/// Holds xRAPSTrigger from the server plus copies of xMDSQuestion, xMDSAnswer and xRAPS;
		/// replaced on every Initialize.
		/// </summary>
		private DataSet ds;
		private Velreto.Server.Maintenance m;
		/// <summary>
		/// Grid row currently shown in the fields, or -1 for none; the row-change handler does
		/// nothing while the grid row equals it.
		/// </summary>
		private int iIndex = -1;
		/// <summary>
		/// xRAPSTriggerID that Initialize reselects after a reload; 0 means no particular row.
		/// </summary>
		private int iValue;
		/// <summary>
		/// Raised while the row-change handler moves the grid back to iIndex, so the event that
		/// move raises is ignored.
		/// </summary>
		private bool bBack;
		private System.Windows.Forms.TextBox txtValue1;
		private System.Windows.Forms.TextBox txtValue2;
		private System.Windows.Forms.CheckBox chkNotSelected1;
		private System.Windows.Forms.CheckBox chkNotSelected2;

		/// <summary>
		/// Row that Save writes into: null after Add, so Save creates a new row; set by Edit to the
		/// selected trigger row.
		/// </summary>
		private DataRow dr;

		public PanelMDSRAPS()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}	
		
		public bool EditMode
		{
			get { return editmode; }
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
		/// Returns false with the panel hidden when access fails; otherwise (re)loads everything
		/// and leaves the fields locked. Save, Delete and Cancel call it again as a reload.
		/// </summary>
		public bool Initialize()
		{
			//Check for access to this page
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS RAPS Administration","",0,true)!=(int)AccessLevel.READ_WRITE)
			{
				// Without READ_WRITE access nothing is loaded and the caller is told the panel
				// cannot be used.
				Visible=false;
				return false;
			}

			// Enable panel for display
			Visible = true;

			// Load the RAPS triggers
			this.editmode = false;
			// A fresh trigger table is fetched on each call, so any unsaved edits to the old ds
			// are discarded here.
			m = new Velreto.Server.Maintenance();
			ds = m.GetMDSTriggers_Admin(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//Add pertinent tables. 
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSQuestion"].Copy());
			// Copies are added because a DataTable can belong to only one DataSet; the cached
			// tables stay attached to their own set.
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xMDSAnswer"].Copy());
			ds.Tables.Add(((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["xRAPS"].Copy());

			//Bind to Q1 combo box
			cmbQ1.DataSource = ds.Tables["xMDSQuestion"];
			cmbQ1.DisplayMember = "Description";
			cmbQ1.ValueMember = "xMDSQuestionID";

			//Bind to Q2 combo box
			cmbQ2.DataSource = ds.Tables["xMDSQuestion"];
			cmbQ2.DisplayMember = "Description";
			cmbQ2.ValueMember = "xMDSQuestionID";
			// Both question combos bind the same table; without a separate BindingContext they
			// would share one currency position, so picking a question in one combo would move the
			// other.
			cmbQ2.BindingContext = new BindingContext();

			//Setup RAPs list.
			lstRAPS.ListType = CheckBoxListType.Exclusive;
			// The list survives between Initialize calls, so it is filled only the first time to
			// avoid duplicate entries.
			if(lstRAPS.Count==0)
			{
				foreach(DataRow r in ds.Tables["xRAPS"].Rows)
				{
					lstRAPS.AddItem(r["Description"].ToString(),false,false,r["xRAPSID"].ToString(),r["Heading"].ToString());
				}
			}

			//Setup data grid
			if(dgTriggers.TableStyles.Count==0)
			{
				// The style is built once for the same reason; its MappingName must equal the
				// bound table name for the grid to use these columns.
				DataGridTableStyle ts1 = new DataGridTableStyle();
				ts1.RowHeadersVisible=false;
				ts1.MappingName="xRAPSTrigger";

				DataGridTextBoxColumnCustom col1 = new DataGridTextBoxColumnCustom();
				col1.MappingName = "Q1Desc";
				col1.HeaderText = "Question";
				col1.Width = 100;
				ts1.GridColumnStyles.Add(col1);

				DataGridTextBoxColumnCustom col2 = new DataGridTextBoxColumnCustom();
				col2.MappingName = "A1Desc";
				col2.HeaderText = "Answer";
				col2.Width = 100;
				ts1.GridColumnStyles.Add(col2);

				DataGridNotesColumn col3 = new DataGridNotesColumn();
				col3.ImageIndex = 1;
				col3.MappingName = "NotSelected1";
				col3.HeaderText = "Not Selected";
				col3.Width = 75;
				col3.Alignment = HorizontalAlignment.Center;
				ts1.GridColumnStyles.Add(col3);

				DataGridTextBoxColumnCustom col4 = new DataGridTextBoxColumnCustom();
				col4.MappingName = "Q2Desc";
				col4.HeaderText = "Related Question";
				col4.Width = 100;
				ts1.GridColumnStyles.Add(col4);

				DataGridTextBoxColumnCustom col5 = new DataGridTextBoxColumnCustom();
				col5.MappingName = "A2Desc";
				col5.HeaderText = "Related Answer";
				col5.Width = 100;
				ts1.GridColumnStyles.Add(col5);

				DataGridNotesColumn col6 = new DataGridNotesColumn();
				col6.ImageIndex = 1;
				col6.MappingName = "NotSelected2";
				col6.HeaderText = "Not Selected";
				col6.Width = 75;
				col6.Alignment = HorizontalAlignment.Center;
				ts1.GridColumnStyles.Add(col6);

				DataGridTextBoxColumnCustom col7 = new DataGridTextBoxColumnCustom();
				col7.MappingName = "RDesc";
				col7.HeaderText = "Trigger";
				col7.Width = 376;
				ts1.GridColumnStyles.Add(col7);

				dgTriggers.TableStyles.Add(ts1);
			}

			dgTriggers.DataSource = ds.Tables["xRAPSTrigger"];

			// Reselect the trigger whose id is in iValue, e.g. after saving or deleting; if no row
			// matches, no row is reselected.
			if(iValue!=0)
			{
				//Find index based on value and select
				for(int i=0; i<ds.Tables["xRAPSTrigger"].Rows.Count; i++)
				{
					if(iValue == (int)ds.Tables["xRAPSTrigger"].Rows[i]["xRAPSTriggerID"])
					{
						// Resetting iIndex makes the handler refresh even when the matching row
						// already sits at the same index.
						iIndex = -1;
						// Assigning the same CurrentRowIndex raises no change event, so in that
						// case the handler is invoked directly.
						if(dgTriggers.CurrentRowIndex == i)
							dgTriggers_CurrentCellChanged(this, new EventArgs());
						else
							dgTriggers.CurrentRowIndex = i;
					}
				}
			}
			else
				dgTriggers_CurrentCellChanged(this, new EventArgs());

			//Disable Controls
			SetReadOnly(Controls, true);
			// SetReadOnly(true) has just enabled Edit and Delete; with no current row there is
			// nothing for them to act on.
			if(dgTriggers.CurrentRowIndex==-1)
			{
				btnEdit.Enabled = false;
				btnDelete.Enabled = false;
			}
			return true;
		}

		/// <summary>
		/// Checks every rule and collects all failures into one message box instead of stopping at
		/// the first; returns false if any rule failed.
		/// </summary>
		public bool IsValid()
		{
			bool bFlag = true;
			string msg = "";


			//Begin Date
			if(dtpBeginDate.Text.Trim().Length==0)
			{
				bFlag = false;
				msg += "Begin Date Required\n";
			}
			else
			{
				try
				{
					// Only tests that the text parses; btnSave_Click parses it again to store the
					// value.
					DateTime.Parse(dtpBeginDate.Text);
				}
				catch
				{
					bFlag = false;
					msg += "Invalid Begin Date\n";
				}
			}

			//End Date
			if(dtpEndDate.Text.Trim().Length>0)
			{
				try
				{
					DateTime.Parse(dtpEndDate.Text);
				}
				catch
				{
					bFlag = false;
					msg += "Invalid End Date\n";
				}
			}

			//First Question
			if(cmbQ1.SelectedIndex == 0)
			{
				// Index 0 of the question list counts as no question chosen here, as in ClearUI.
				bFlag = false;
				msg += "First Question Required\n";
			}
			else
			{
				// The first question needs exactly one of a dropdown answer or a typed value; the
				// next check rejects having both.
				if(cmbA1.SelectedIndex<0 && txtValue1.Text.Trim().Length==0)
				{
					bFlag = false;
					msg += "Valid drop down answer or entered value required for first question\n";
				}
				if(cmbA1.SelectedIndex>-1 && txtValue1.Text.Trim().Length>0)
				{
					bFlag = false;
					msg += "Can only have valid drop down answer OR entered value for first question\n";
				}
				// Not Selected applies to a dropdown answer, so it cannot stand with a typed value
				// alone.
				if(chkNotSelected1.Checked && cmbA1.SelectedIndex<0)
				{
					bFlag = false;
					msg += "Drop down answer is required when the Not Selected option is selected\n";
				}
			}


			//Related Question
			if(cmbA2.SelectedIndex>-1 || txtValue2.Text.Trim().Length>0)
			{
				// An answer or value for the related question is meaningless unless a related
				// question is chosen.
				if(cmbQ2.SelectedIndex==0)
				{
					bFlag = false;
					msg += "Question 2 required when answer selected or value entered for first question\n";
				}
			}

			//Related Answer/Value
			if(cmbQ2.SelectedIndex==0 && chkNotSelected2.Checked)
			{
				bFlag = false;
				msg += "Not Selected for question 2 is not valid since no question or answer is selected\n";
			}
			// Same exactly-one-answer rules as for the first question, applied only when a related
			// question is chosen.
			if(cmbQ2.SelectedIndex>0)
			{
				if(cmbA2.SelectedIndex<0 && txtValue2.Text.Trim().Length==0)
				{
					bFlag = false;
					msg += "Valid drop down answer or entered value required for second question\n";
				}
				if(cmbA2.SelectedIndex>-1 && txtValue2.Text.Trim().Length>0)
				{
					bFlag = false;
					msg += "Can only have valid drop down answer OR entered value for second question\n";
				}
				if(chkNotSelected2.Checked && cmbA2.SelectedIndex<0)
				{
					bFlag = false;
					msg += "Drop down answer is required when the Not Selected option is selected for second question\n";
				}
			}

			//RAP
			if(lstRAPS.GetChecked().Count==0)
			{
				// Save stores the first checked RAPS entry, so at least one must be checked.
				bFlag = false;
				msg += "RAP selection required\n";
			}
			if(!bFlag)
				MessageBox.Show(msg,"Error: MDS RAPS");
			return bFlag;
		}

		public bool SaveChanges()
		{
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
			this.chkNotSelected2 = new System.Windows.Forms.CheckBox();
			this.chkNotSelected1 = new System.Windows.Forms.CheckBox();
			this.txtValue2 = new System.Windows.Forms.TextBox();
			this.txtValue1 = new System.Windows.Forms.TextBox();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.lstRAPS = new Velreto.Client.Common.CheckBoxList();
			this.lblA2 = new System.Windows.Forms.Label();
			this.cmbA2 = new Velreto.Client.Common.CustomComboBox();
			this.cmbQ2 = new Velreto.Client.Common.CustomComboBox();
			this.lblQ2 = new System.Windows.Forms.Label();
			this.cmbA1 = new Velreto.Client.Common.CustomComboBox();
			this.lblA1 = new System.Windows.Forms.Label();
			this.cmbQ1 = new Velreto.Client.Common.CustomComboBox();
			this.lblQ1 = new System.Windows.Forms.Label();
			this.chkGuideline = new System.Windows.Forms.CheckBox();
			this.btnDelete = new Velreto.Client.Common.VelretoButton();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.dgTriggers = new Velreto.Client.Common.DataGridCustom();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgTriggers)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.chkNotSelected2);
			this.groupBox1.Controls.Add(this.chkNotSelected1);
			this.groupBox1.Controls.Add(this.txtValue2);
			this.groupBox1.Controls.Add(this.txtValue1);
			this.groupBox1.Controls.Add(this.dtpEndDate);
			this.groupBox1.Controls.Add(this.btnSave);
			this.groupBox1.Controls.Add(this.lblEndDate);
			this.groupBox1.Controls.Add(this.btnCancel);
			this.groupBox1.Controls.Add(this.dtpBeginDate);
			this.groupBox1.Controls.Add(this.lblBeginDate);
			this.groupBox1.Controls.Add(this.lstRAPS);
			this.groupBox1.Controls.Add(this.lblA2);
			this.groupBox1.Controls.Add(this.cmbA2);
			this.groupBox1.Controls.Add(this.cmbQ2);
			this.groupBox1.Controls.Add(this.lblQ2);
			this.groupBox1.Controls.Add(this.cmbA1);
			this.groupBox1.Controls.Add(this.lblA1);
			this.groupBox1.Controls.Add(this.cmbQ1);
			this.groupBox1.Controls.Add(this.lblQ1);
			this.groupBox1.Controls.Add(this.chkGuideline);
			this.groupBox1.Location = new System.Drawing.Point(8, 192);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(776, 365);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			// 
			// chkNotSelected2
			// 
			this.chkNotSelected2.AutoSize = true;
			this.chkNotSelected2.Location = new System.Drawing.Point(288, 176);
			this.chkNotSelected2.Name = "chkNotSelected2";
			this.chkNotSelected2.Size = new System.Drawing.Size(87, 17);
			this.chkNotSelected2.TabIndex = 8;
			this.chkNotSelected2.Text = "Not Selected";
			// 
			// chkNotSelected1
			// 
			this.chkNotSelected1.AutoSize = true;
			this.chkNotSelected1.Location = new System.Drawing.Point(288, 80);
			this.chkNotSelected1.Name = "chkNotSelected1";
			this.chkNotSelected1.Size = new System.Drawing.Size(87, 17);
			this.chkNotSelected1.TabIndex = 4;
			this.chkNotSelected1.Text = "Not Selected";
			// 
			// txtValue2
			// 
			this.txtValue2.Location = new System.Drawing.Point(288, 200);
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(128, 21);
			this.txtValue2.TabIndex = 9;
			// 
			// txtValue1
			// 
			this.txtValue1.Location = new System.Drawing.Point(288, 104);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(128, 21);
			this.txtValue1.TabIndex = 5;
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Location = new System.Drawing.Point(288, 16);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(136, 24);
			this.dtpEndDate.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(604, 327);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 12;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = true;
			this.lblEndDate.Location = new System.Drawing.Point(224, 19);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(50, 13);
			this.lblEndDate.TabIndex = 15;
			this.lblEndDate.Text = "End date";
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(690, 327);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.Location = new System.Drawing.Point(72, 16);
			this.dtpBeginDate.LowCalendar = 0;
			this.dtpBeginDate.MonthOnly = false;
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(128, 24);
			this.dtpBeginDate.TabIndex = 0;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.AutoSize = true;
			this.lblBeginDate.Location = new System.Drawing.Point(8, 19);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(58, 13);
			this.lblBeginDate.TabIndex = 14;
			this.lblBeginDate.Text = "Begin date";
			// 
			// lstRAPS
			// 
			this.lstRAPS.AutoScroll = true;
			this.lstRAPS.BackColor = System.Drawing.SystemColors.Window;
			this.lstRAPS.EnableInside = true;
			this.lstRAPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstRAPS.HasChanged = false;
			this.lstRAPS.LabelSize = 3;
			this.lstRAPS.ListType = Velreto.Client.Common.CheckBoxListType.Standard;
			this.lstRAPS.Location = new System.Drawing.Point(440, 16);
			this.lstRAPS.Name = "lstRAPS";
			this.lstRAPS.Size = new System.Drawing.Size(330, 305);
			this.lstRAPS.TabIndex = 11;
			// 
			// lblA2
			// 
			this.lblA2.AutoSize = true;
			this.lblA2.Location = new System.Drawing.Point(224, 155);
			this.lblA2.Name = "lblA2";
			this.lblA2.Size = new System.Drawing.Size(43, 13);
			this.lblA2.TabIndex = 19;
			this.lblA2.Text = "Answer";
			// 
			// cmbA2
			// 
			this.cmbA2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbA2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbA2.Location = new System.Drawing.Point(288, 152);
			this.cmbA2.Name = "cmbA2";
			this.cmbA2.Size = new System.Drawing.Size(128, 22);
			this.cmbA2.TabIndex = 7;
			// 
			// cmbQ2
			// 
			this.cmbQ2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbQ2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbQ2.Location = new System.Drawing.Point(72, 152);
			this.cmbQ2.Name = "cmbQ2";
			this.cmbQ2.Size = new System.Drawing.Size(128, 22);
			this.cmbQ2.TabIndex = 6;
			this.cmbQ2.SelectionChangeCommitted += new System.EventHandler(this.cmbQ2_OnSelectionChangeCommitted);
			// 
			// lblQ2
			// 
			this.lblQ2.AutoSize = true;
			this.lblQ2.Location = new System.Drawing.Point(8, 155);
			this.lblQ2.Name = "lblQ2";
			this.lblQ2.Size = new System.Drawing.Size(50, 13);
			this.lblQ2.TabIndex = 18;
			this.lblQ2.Text = "Question";
			// 
			// cmbA1
			// 
			this.cmbA1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbA1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbA1.Location = new System.Drawing.Point(288, 56);
			this.cmbA1.Name = "cmbA1";
			this.cmbA1.Size = new System.Drawing.Size(128, 22);
			this.cmbA1.TabIndex = 3;
			// 
			// lblA1
			// 
			this.lblA1.AutoSize = true;
			this.lblA1.Location = new System.Drawing.Point(224, 59);
			this.lblA1.Name = "lblA1";
			this.lblA1.Size = new System.Drawing.Size(43, 13);
			this.lblA1.TabIndex = 17;
			this.lblA1.Text = "Answer";
			// 
			// cmbQ1
			// 
			this.cmbQ1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbQ1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbQ1.Location = new System.Drawing.Point(72, 56);
			this.cmbQ1.Name = "cmbQ1";
			this.cmbQ1.Size = new System.Drawing.Size(128, 22);
			this.cmbQ1.TabIndex = 2;
			this.cmbQ1.SelectionChangeCommitted += new System.EventHandler(this.cmbQ1_OnSelectionChangeCommitted);
			// 
			// lblQ1
			// 
			this.lblQ1.AutoSize = true;
			this.lblQ1.Location = new System.Drawing.Point(8, 59);
			this.lblQ1.Name = "lblQ1";
			this.lblQ1.Size = new System.Drawing.Size(50, 13);
			this.lblQ1.TabIndex = 16;
			this.lblQ1.Text = "Question";
			// 
			// chkGuideline
			// 
			this.chkGuideline.AutoSize = true;
			this.chkGuideline.Location = new System.Drawing.Point(8, 248);
			this.chkGuideline.Name = "chkGuideline";
			this.chkGuideline.Size = new System.Drawing.Size(108, 17);
			this.chkGuideline.TabIndex = 10;
			this.chkGuideline.Text = "Federal Guideline";
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDelete.Icon = "del_16";
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(170, 162);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.btnDelete.ReadOnlyDisabled = false;
			this.btnDelete.Size = new System.Drawing.Size(75, 26);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnEdit.Icon = "edit_16";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(89, 162);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnEdit.ReadOnlyDisabled = false;
			this.btnEdit.Size = new System.Drawing.Size(75, 26);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(8, 162);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.ReadOnlyDisabled = false;
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// dgTriggers
			// 
			this.dgTriggers.AllowSorting = false;
			this.dgTriggers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgTriggers.BackColor = System.Drawing.Color.White;
			this.dgTriggers.BackgroundColor = System.Drawing.Color.White;
			this.dgTriggers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgTriggers.CaptionVisible = false;
			this.dgTriggers.DataMember = "";
			this.dgTriggers.EpisodeNumber = "";
			this.dgTriggers.FlatMode = true;
			this.dgTriggers.ForeColor = System.Drawing.Color.Black;
			this.dgTriggers.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dgTriggers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTriggers.Location = new System.Drawing.Point(8, 8);
			this.dgTriggers.MultipleEpisodes = false;
			this.dgTriggers.MultiSelect = false;
			this.dgTriggers.Name = "dgTriggers";
			this.dgTriggers.PanelName = null;
			this.dgTriggers.ParentRowsVisible = false;
			this.dgTriggers.ReadOnly = true;
			this.dgTriggers.RowHeadersVisible = false;
			this.dgTriggers.SelectionBackColor = System.Drawing.Color.White;
			this.dgTriggers.SelectionForeColor = System.Drawing.Color.Black;
			this.dgTriggers.Size = new System.Drawing.Size(776, 144);
			this.dgTriggers.TabIndex = 0;
			this.dgTriggers.TabStop = false;
			this.dgTriggers.CurrentCellChanged += new System.EventHandler(this.dgTriggers_CurrentCellChanged);
			// 
			// PanelMDSRAPS
			// 
			this.AccessibleName = "MDS RAPS Administration";
			this.Controls.Add(this.dgTriggers);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "PanelMDSRAPS";
			this.Size = new System.Drawing.Size(795, 560);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgTriggers)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Resets every edit field: question combos to entry 0 (no question), answer combos to no
		/// selection, dates cleared, checkboxes off, RAPS list unchecked.
		/// </summary>
		public void ClearUI()
		{
			dtpBeginDate.ClearDate();
			dtpEndDate.ClearDate();
			cmbQ1.SelectedIndex = 0;
			cmbA1.SelectedIndex = -1;
			txtValue1.Text = "";
			cmbQ2.SelectedIndex = 0;
			cmbA2.SelectedIndex = -1;
			txtValue2.Text = "";
			chkGuideline.Checked = false;
			chkNotSelected1.Checked = false;
			chkNotSelected2.Checked = false;
			lstRAPS.ClearChecked();

		}

		/// <summary>
		/// Copies the grid's current row into the edit fields; does nothing when no row is current.
		/// Expects ClearUI to have run first.
		/// </summary>
		public void PopulateUI()
		{
			if(dgTriggers.CurrentRowIndex>-1)
			{
				//Retrieve current row
				DataRow r = ((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex];

				// Dates go into the picker as MM/dd/yyyy text.
				dtpBeginDate.Text = ((DateTime)r["BeginDate"]).ToString("MM/dd/yyyy");
				// A DBNull EndDate fails the cast and is skipped, leaving the picker cleared.
				try
				{
					dtpEndDate.Text = ((DateTime)r["EndDate"]).ToString("MM/dd/yyyy");
				}
				catch
				{}
				cmbQ1.SelectedValue = r["xMDSQuestionID1"];
				cmbA1.DataSource = null;
				// The answer list is rebound to a view filtered on the row's question, e.g.
				// question 12 gives the filter "xMDSQuestionID = 12".
				cmbA1.DataSource = new DataView(ds.Tables["xMDSAnswer"],"xMDSQuestionID = "+r["xMDSQuestionID1"].ToString(),"",DataViewRowState.CurrentRows);
				cmbA1.DisplayMember = "Description";
				cmbA1.ValueMember = "xMDSAnswerID";
				try
				{
					// If the stored answer cannot be selected, the combo falls back to no
					// selection.
					cmbA1.SelectedValue = r["xMDSAnswerID1"];
				}
				catch
				{cmbA1.SelectedIndex = -1;}

				try
				{
					cmbQ2.SelectedValue = r["xMDSQuestionID2"];
				}
				catch
				{}
				// The related question is optional; when it is DBNull, cmbA2 keeps whatever answer
				// list it already had.
				if(r["xMDSQuestionID2"]!=System.DBNull.Value)
				{
					cmbA2.DataSource = null;
					cmbA2.DataSource = new DataView(ds.Tables["xMDSAnswer"],"xMDSQuestionID = "+r["xMDSQuestionID2"].ToString(),"",DataViewRowState.CurrentRows);
					cmbA2.DisplayMember = "Description";
					cmbA2.ValueMember = "xMDSAnswerID";
				}

				try
				{
					cmbA2.SelectedValue = r["xMDSAnswerID2"];
				}
				catch
				{
					cmbA2.SelectedIndex = -1;
				}

				txtValue1.Text = r["AnswerValue1"].ToString();
				txtValue2.Text = r["AnswerValue2"].ToString();

				// Flags are stored as ints; any nonzero value checks the box.
				chkNotSelected1.Checked = ((int)r["NotSelected1"]==0?false:true);
				chkNotSelected2.Checked = ((int)r["NotSelected2"]==0?false:true);
				chkGuideline.Checked = ((int)r["FederalGuideline"]==0?false:true);

				// The list is Exclusive, so this leaves only the row's RAPS entry checked.
				lstRAPS.SetChecked(r["xRAPSID"].ToString(), true);

			}
		}

		public void SetDataChanged(bool b)
		{
		}

		/// <summary>
		/// Reports edit mode rather than tracking actual edits, so merely unlocking the fields
		/// counts as changed.
		/// </summary>
		public bool GetDataChanged()
		{
			//return true if control is in edit mode
			return editmode;
		}

		/// <summary>
		/// Walks the control tree recursively, locking (true) or unlocking (false) inputs and
		/// toggling the buttons the other way.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
		{
			//Recursive routine
			foreach(Control c in coll)
			{
				//set flag based on class
				if(c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}
				if(c is CustomComboBox)
				{
					((CustomComboBox)c).Enabled = !bFlag;
				}
				if(c is DateTimePickerCustom)
				{
					((DateTimePickerCustom)c).SetReadOnly(bFlag);
					c.TabStop = !bFlag;
				}
				// Save and Cancel are usable only while editing; every other Button (Add, Edit,
				// Delete) only while locked.
				if(c is Button)
				{
					if(((Button)c).Name=="btnSave" || ((Button)c).Name=="btnCancel")
						c.Enabled = !bFlag;
					else
						((Button)c).Enabled = bFlag;
				}
				if(c is CheckBoxList)
				{
					((CheckBoxList)c).EnableInside=!bFlag;
					((CheckBoxList)c).TabStop = !bFlag;
				}
				if(c is CheckBox)
				{
					((CheckBox)c).Enabled = !bFlag;
					((CheckBox)c).TabStop = !bFlag;
				}

				//Search in control for subcontrol
				SetReadOnly(c.Controls, bFlag);
			}
			// Runs at every level of recursion, but always ends equal to !bFlag.
			editmode = !bFlag;
		}
	
		#endregion

		#region Events and Delegates

		/// <summary>
		/// Fires on cell moves too; it only acts when the row index really changed to a valid row.
		/// </summary>
		private void dgTriggers_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if(!bBack)
			{
				if(dgTriggers.CurrentRowIndex != iIndex && dgTriggers.CurrentRowIndex != -1)
				{
					//Check for editmode
					if(editmode)
					{
						// Declining moves the grid back to the previous row, with bBack set so the
						// event this raises is ignored.
						if(DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
						{
							bBack = true;
							dgTriggers.CurrentRowIndex = iIndex;
							bBack=false;
							return;
						}
					}
					bBack = false;
					iIndex = dgTriggers.CurrentRowIndex;

					// Remember the trigger id so a later Initialize can reselect this row.
					iValue = (int)((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["xRAPSTriggerID"];
					ClearUI();
					PopulateUI();
					// Showing a row always ends edit mode.
					SetReadOnly(Controls, true);
				}
			}
		}
	
		/// <summary>
		/// Rebinds the first answer list to the chosen question and switches between dropdown and
		/// typed answer by question type.
		/// </summary>
		private void cmbQ1_OnSelectionChangeCommitted(object sender, System.EventArgs e)
		{
			//Reload answers based on question
			cmbA1.DataSource = null;
			cmbA1.DataSource = new DataView(ds.Tables["xMDSAnswer"],"xMDSQuestionID = "+cmbQ1.SelectedValue.ToString(),"",DataViewRowState.CurrentRows);
			cmbA1.DisplayMember = "Description";
			cmbA1.ValueMember = "xMDSAnswerID";
			cmbA1.SelectedIndex = -1;

			if(cmbQ1.SelectedIndex>-1)
			{
				//Comboboxes
				if((int)((DataTable)cmbQ1.DataSource).Rows[cmbQ1.SelectedIndex]["xMDSQuestionTypeID"]<3)
				{
					cmbA1.Enabled = true;
                    //Clear text box
                    txtValue1.Text = "";
					txtValue1.Enabled = false;
					chkNotSelected1.Enabled = true;
				}
				else
				{
					cmbA1.Enabled = false;
					chkNotSelected1.Enabled = false;
					// When editing an existing row and the original question is picked again, its
					// stored typed value is restored.
					if(dr != null && (int)cmbQ1.SelectedValue==(int)((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["xMDSQuestionID1"])
						txtValue1.Text = ((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["AnswerValue1"].ToString();
					txtValue1.Enabled = true;
				}
			}
		}
	
		/// <summary>
		/// Same as the first-question handler, for the related question and its controls.
		/// </summary>
		private void cmbQ2_OnSelectionChangeCommitted(object sender, System.EventArgs e)
		{
			//Reload answers based on question
			cmbA2.DataSource = null;
			cmbA2.DataSource = new DataView(ds.Tables["xMDSAnswer"],"xMDSQuestionID = "+cmbQ2.SelectedValue.ToString(),"",DataViewRowState.CurrentRows);
			cmbA2.DisplayMember = "Description";
			cmbA2.ValueMember = "xMDSAnswerID";
			cmbA2.SelectedIndex = -1;

			if(cmbQ2.SelectedIndex >-1)
			{
				//Comboboxes
				if((int)((DataTable)cmbQ2.DataSource).Rows[cmbQ2.SelectedIndex]["xMDSQuestionTypeID"]<3)
				{
					cmbA2.Enabled = true;
                    //Clear text box
                    txtValue2.Text = "";
					txtValue2.Enabled = false;
					chkNotSelected2.Enabled = true;
				}
				else
				{
					cmbA2.Enabled = false;
					chkNotSelected2.Enabled = false;
					// The DBNull test must come before the cast, because a row may have no related
					// question.
					if(dr!=null && ((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["xMDSQuestionID2"]!=System.DBNull.Value && (int)cmbQ2.SelectedValue==(int)((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["xMDSQuestionID2"])
						txtValue2.Text = ((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["AnswerValue2"].ToString();
					txtValue2.Enabled = true;
				}
			}
		}
	
		/// <summary>
		/// Starts a new trigger: clears and unlocks the fields, and a null dr tells Save to create
		/// a row.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			ClearUI();
			SetReadOnly(this.Controls, false);
			dtpBeginDate.Focus();
			dr = null;
			//Reload answers based on question
			try
			{
				((DataView)cmbA1.DataSource).RowFilter = "xMDSQuestionID = -1";
			}
			catch{}
			// Empties the answer lists by filtering on id -1; before any answers were bound,
			// DataSource is null and the resulting exception is ignored.
			try
			{
				((DataView)cmbA2.DataSource).RowFilter = "xMDSQuestionID = -1";
			}
			catch{}
		}

		/// <summary>
		/// Only acts in edit mode; after confirmation Initialize reloads from the server,
		/// discarding the unsaved edits.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			//Check for editmode
			if(editmode)
			{
				if(DialogResult.No == MessageBox.Show("Are you sure that you wish to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					return;
				}
				//Reinitialize control
				Initialize();
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				// No row from Edit means a new row is added to the trigger table with the facility
				// id filled in.
				if(dr==null)
				{
					//Create a new row for the rule
					dr = ds.Tables["xRAPSTrigger"].NewRow();

					//Set indentity and foreign keys
					dr["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
					// The new row carries id 0 until the server's result supplies the saved id.
					dr["xRAPSTriggerID"] = 0; //messy but necessary

					//Add the new row
					ds.Tables["xRAPSTrigger"].Rows.Add(dr);
				}

				//Setup New Row(
				dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text);
				// A blank or unparseable end date is stored as DBNull.
				try
				{
					dr["EndDate"] = DateTime.Parse(dtpEndDate.Text);
				}
				catch{dr["EndDate"]=System.DBNull.Value;}
				//Setup new row
				try
				{
					// With no answer selected, SelectedValue is null and DBNull is stored instead.
					// The try leaves the column's previous value in place if the assignment is rejected.
					dr["xMDSAnswerID1"] = cmbA1.SelectedValue ?? System.DBNull.Value;
				}
				catch{}
				try
				{
					dr["xMDSAnswerID2"] = cmbA2.SelectedValue ?? System.DBNull.Value;
				}
				catch{}
				// With no related question, whatever value list entry 0 holds is stored.
				dr["xMDSQuestionID1"] = cmbQ1.SelectedValue;
				dr["xMDSQuestionID2"] = cmbQ2.SelectedValue;
				dr["AnswerValue1"] = txtValue1.Text;
				dr["AnswerValue2"] = txtValue2.Text;
				dr["NotSelected1"] = (chkNotSelected1.Checked?1:0);
				dr["NotSelected2"] = (chkNotSelected2.Checked?1:0);
				dr["FederalGuideline"] = (chkGuideline.Checked?1:0);
				// IsValid guarantees at least one checked entry.
				dr["xRAPSID"] = lstRAPS.GetChecked()[0];
				// Type is 1 when the first question was answered with a typed value, otherwise 0.
				dr["xRAPSTriggerType"] = (txtValue1.Text.Trim().Length>0?1:0);

				//Convert any time zones in data set.
				CommonFunctions.TZProcessDataSet(ds, "server", "server");

				//Save
				m = new Velreto.Server.Maintenance();
				// If nothing changed, i keeps the current id, so the panel still reloads and
				// reselects the same row.
				int i = iValue;
				// Only added or modified rows are sent.
				if(ds.HasChanges())
					i = m.SetMDSTriggers_Admin(ds.GetChanges(),((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				
				// A result of 0 or less skips the reload and leaves the fields in edit mode.
				if(i>0)
				{
					//Succsessful save
					iValue = i;
					Initialize();
				}
			}
		}

		/// <summary>
		/// Unlocks the selected trigger for editing, warning first when it is a federal guideline.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Grid sorting is off, so the grid row index also indexes the table row.
			if((int)ds.Tables["xRAPSTrigger"].Rows[dgTriggers.CurrentRowIndex]["FederalGuideline"]==1)
				if(DialogResult.No==MessageBox.Show("The rule you are about to edit/delete is a federal guideline.  Would you like to proceed?","Proceed?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					return;

			//Enable Controls
			SetReadOnly(this.Controls, false);

			//Current row;
			dr = ds.Tables["xRAPSTrigger"].Rows[dgTriggers.CurrentRowIndex];

			//Question 1
			if(cmbQ1.SelectedIndex>-1)
			{
				//Comboboxes
				if((int)((DataTable)cmbQ1.DataSource).Rows[cmbQ1.SelectedIndex]["xMDSQuestionTypeID"]<3)
				{
					cmbA1.Enabled = true;
                    //Clear text box
                    txtValue1.Text = "";
					txtValue1.Enabled = false;
					chkNotSelected1.Enabled = true;
				}
				else
				{
					cmbA1.Enabled = false;
					chkNotSelected1.Enabled = false;
					if((int)cmbQ1.SelectedValue==(int)((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["xMDSQuestionID1"])
						txtValue1.Text = ((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["AnswerValue1"].ToString();
					txtValue1.Enabled = true;
				}
			}


			//Question 2
			if(cmbQ2.SelectedIndex >-1)
			{
				//Comboboxes
				if((int)((DataTable)cmbQ2.DataSource).Rows[cmbQ2.SelectedIndex]["xMDSQuestionTypeID"]<3)
				{
					cmbA2.Enabled = true;
                    //Clear text box
                    txtValue2.Text = "";
					txtValue2.Enabled = false;
					chkNotSelected2.Enabled = true;
				}
				else
				{
					cmbA2.Enabled = false;
					chkNotSelected2.Enabled = false;
					if((int)cmbQ2.SelectedValue==(int)((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["xMDSQuestionID2"])
						txtValue2.Text = ((DataTable)dgTriggers.DataSource).Rows[dgTriggers.CurrentRowIndex]["AnswerValue2"].ToString();
					txtValue2.Enabled = true;
				}
			}
			dtpBeginDate.Focus();
		}

		/// <summary>
		/// Deletes the selected trigger on the server after confirmations, then reloads.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if((int)ds.Tables["xRAPSTrigger"].Rows[dgTriggers.CurrentRowIndex]["FederalGuideline"]==1)
				if(DialogResult.No==MessageBox.Show("The rule you are about to edit/delete is a federal guideline.  Would you like to proceed?","Proceed?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					return;

			//Delete confirm
			if(DialogResult.No  == MessageBox.Show("Are you sure you wish to delete the selected item?","Delete Item?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				return;
			m = new Velreto.Server.Maintenance();
			// A return of 0 is treated as success.
			if(m.DeleteMDSTrigger((int)ds.Tables["xRAPSTrigger"].Rows[dgTriggers.CurrentRowIndex]["xRAPSTriggerID"],((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey())==0)
			{
				// Picks the row above for reselection, e.g. deleting index 3 reselects the trigger
				// at index 2; deleting index 0 or 1 sets iValue to 0.
				if(dgTriggers.CurrentRowIndex>1)
					iValue = (int)ds.Tables["xRAPSTrigger"].Rows[dgTriggers.CurrentRowIndex-1]["xRAPSTriggerID"];
				else
					iValue = 0;
				
				//Reload
				Initialize();
			}
			else
				MessageBox.Show("There was a problem saving your changes.","Error: MDS RAPS");
		}

		#endregion

	}
}
