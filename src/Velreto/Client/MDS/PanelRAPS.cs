/*
 * A WinForms tab panel for one MDS record. Initialize loads the RAP list from the web service into
 * the DataSet ds, which every handler shares, so it must run before any button or grid event.
 * While the record is still open, Initialize recomputes each RAP's Triggered flag from the trigger
 * rules and saves the result back. Changing the grid row refreshes the detail controls through
 * ClearUI and PopulateUI, and iIndex, iValue and bBack keep that selection stable. Edit, Save and
 * Cancel switch between view and edit mode through SetReadOnly and the editmode flag.
 */
namespace Velreto.Client.MDS
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Threading;
	using Velreto.Client;
	using Velreto.Client.Common;
	using Velreto.Client.FileInterface;

	public class PanelRAPS : MDSTabBase, iMDSTab
	{
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnSignatures;
		private System.Windows.Forms.GroupBox grpRAP;
		private System.Windows.Forms.Label lblProblemArea;
		private System.Windows.Forms.TextBox txtProblemArea;
		private System.Windows.Forms.CheckBox chkTriggered;
		private System.Windows.Forms.CheckBox chkDecision;
		private System.Windows.Forms.Label lblDocumentation;
		private Velreto.Client.Common.DateTimePickerCustom dtpDocumentation;
		private System.Windows.Forms.TextBox txtDocumentation;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Data.DataSet ds;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Grid row index that the detail controls currently show. Setting it to -1 forces the next
		/// dgRAPS_CurrentCellChanged call to repopulate even if the row has not moved.
		/// </summary>
		private int iIndex = -1;
		/// <summary>
		/// xRAPSID of the last row shown, kept so that a repeat Initialize can reselect the same
		/// RAP after reloading; 0 means nothing has been shown yet.
		/// </summary>
		private int iValue = 0;
		/// <summary>
		/// True only while the grid is being moved back to the previous row after the user declines
		/// to discard edits, so the nested CurrentCellChanged call is ignored.
		/// </summary>
		private bool bBack = false;

		private string visitedname="VisitedRAPS";
		private Velreto.Client.Common.DataGridCustom dgRAPS;
		private Velreto.Client.Common.VelretoButton btnView;

		public PanelRAPS()
		{
			InitializeComponent();
		}

		#region MDS Tab Properties
		public string[] MDSSections
		{
			get
			{
				return new string[0]; //No Sections
			}
		}

		public string VisitedName
		{
			get
			{
				return visitedname;
			}
		}
		#endregion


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
			this.dgRAPS = new Velreto.Client.Common.DataGridCustom();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.btnSignatures = new Velreto.Client.Common.VelretoButton();
			this.btnView = new Velreto.Client.Common.VelretoButton();
			this.grpRAP = new System.Windows.Forms.GroupBox();
			this.txtDocumentation = new System.Windows.Forms.TextBox();
			this.dtpDocumentation = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblDocumentation = new System.Windows.Forms.Label();
			this.chkDecision = new System.Windows.Forms.CheckBox();
			this.chkTriggered = new System.Windows.Forms.CheckBox();
			this.txtProblemArea = new System.Windows.Forms.TextBox();
			this.lblProblemArea = new System.Windows.Forms.Label();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgRAPS)).BeginInit();
			this.grpRAP.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgRAPS
			// 
			this.dgRAPS.AllowSorting = false;
			this.dgRAPS.BackColor = System.Drawing.Color.White;
			this.dgRAPS.BackgroundColor = System.Drawing.Color.White;
			this.dgRAPS.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgRAPS.CaptionVisible = false;
			this.dgRAPS.DataMember = "";
			this.dgRAPS.EpisodeNumber = "";
			this.dgRAPS.FlatMode = true;
			this.dgRAPS.ForeColor = System.Drawing.Color.Black;
			this.dgRAPS.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgRAPS.Location = new System.Drawing.Point(8, 8);
			this.dgRAPS.MultipleEpisodes = false;
			this.dgRAPS.MultiSelect = false;
			this.dgRAPS.Name = "dgRAPS";
			this.dgRAPS.PanelName = null;
			this.dgRAPS.ParentRowsVisible = false;
			this.dgRAPS.ReadOnly = true;
			this.dgRAPS.RowHeadersVisible = false;
			this.dgRAPS.SelectionBackColor = System.Drawing.Color.White;
			this.dgRAPS.SelectionForeColor = System.Drawing.Color.Black;
			this.dgRAPS.Size = new System.Drawing.Size(744, 216);
			this.dgRAPS.TabIndex = 0;
			this.dgRAPS.TabStop = false;
			this.dgRAPS.CurrentCellChanged += new System.EventHandler(this.dgRAPS_CurrentCellChanged);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit Button";
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_24";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(8, 230);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
			this.btnEdit.Size = new System.Drawing.Size(80, 32);
			this.btnEdit.TabIndex = 0;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnSignatures
			// 
			this.btnSignatures.AccessibleName = "Signatures Button";
			this.btnSignatures.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSignatures.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSignatures.Icon = "edit_24";
			this.btnSignatures.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSignatures.Location = new System.Drawing.Point(556, 230);
			this.btnSignatures.Name = "btnSignatures";
			this.btnSignatures.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnSignatures.Size = new System.Drawing.Size(110, 32);
			this.btnSignatures.TabIndex = 2;
			this.btnSignatures.Text = "Signatures";
			this.btnSignatures.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSignatures.UseVisualStyleBackColor = false;
			this.btnSignatures.Click += new System.EventHandler(this.btnSignatures_Click);
			// 
			// btnView
			// 
			this.btnView.AccessibleName = "View Button";
			this.btnView.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnView.Icon = "view_24";
			this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnView.Location = new System.Drawing.Point(672, 230);
			this.btnView.Name = "btnView";
			this.btnView.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnView.Size = new System.Drawing.Size(80, 32);
			this.btnView.TabIndex = 3;
			this.btnView.Text = "View";
			this.btnView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnView.UseVisualStyleBackColor = false;
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// grpRAP
			// 
			this.grpRAP.Controls.Add(this.txtDocumentation);
			this.grpRAP.Controls.Add(this.dtpDocumentation);
			this.grpRAP.Controls.Add(this.lblDocumentation);
			this.grpRAP.Controls.Add(this.chkDecision);
			this.grpRAP.Controls.Add(this.chkTriggered);
			this.grpRAP.Controls.Add(this.txtProblemArea);
			this.grpRAP.Controls.Add(this.lblProblemArea);
			this.grpRAP.Location = new System.Drawing.Point(8, 263);
			this.grpRAP.Name = "grpRAP";
			this.grpRAP.Size = new System.Drawing.Size(744, 216);
			this.grpRAP.TabIndex = 4;
			this.grpRAP.TabStop = false;
			// 
			// txtDocumentation
			// 
			this.txtDocumentation.AccessibleName = "Documentation";
			this.txtDocumentation.Location = new System.Drawing.Point(8, 104);
			this.txtDocumentation.Multiline = true;
			this.txtDocumentation.Name = "txtDocumentation";
			this.txtDocumentation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDocumentation.Size = new System.Drawing.Size(728, 104);
			this.txtDocumentation.TabIndex = 6;
			// 
			// dtpDocumentation
			// 
			this.dtpDocumentation.AccessibleName = "Date";
			this.dtpDocumentation.Location = new System.Drawing.Point(8, 80);
			this.dtpDocumentation.LowCalendar = 0;
			this.dtpDocumentation.MonthOnly = false;
			this.dtpDocumentation.Name = "dtpDocumentation";
			this.dtpDocumentation.Size = new System.Drawing.Size(112, 24);
			this.dtpDocumentation.TabIndex = 5;
			// 
			// lblDocumentation
			// 
			this.lblDocumentation.Location = new System.Drawing.Point(8, 64);
			this.lblDocumentation.Name = "lblDocumentation";
			this.lblDocumentation.Size = new System.Drawing.Size(304, 16);
			this.lblDocumentation.TabIndex = 4;
			this.lblDocumentation.Text = "Location and Date of RAP Assessment Documentation";
			// 
			// chkDecision
			// 
			this.chkDecision.AccessibleName = "Care Planning Decision";
			this.chkDecision.Location = new System.Drawing.Point(392, 32);
			this.chkDecision.Name = "chkDecision";
			this.chkDecision.Size = new System.Drawing.Size(328, 16);
			this.chkDecision.TabIndex = 3;
			this.chkDecision.Text = "(b) Care Planning Decision-check if addressed in care plan";
			// 
			// chkTriggered
			// 
			this.chkTriggered.AccessibleName = "Triggered";
			this.chkTriggered.Enabled = false;
			this.chkTriggered.Location = new System.Drawing.Point(232, 32);
			this.chkTriggered.Name = "chkTriggered";
			this.chkTriggered.Size = new System.Drawing.Size(136, 16);
			this.chkTriggered.TabIndex = 2;
			this.chkTriggered.Text = "(a) Check if triggered";
			// 
			// txtProblemArea
			// 
			this.txtProblemArea.AccessibleName = "RAP Problem Area";
			this.txtProblemArea.Location = new System.Drawing.Point(8, 32);
			this.txtProblemArea.Name = "txtProblemArea";
			this.txtProblemArea.ReadOnly = true;
			this.txtProblemArea.Size = new System.Drawing.Size(208, 20);
			this.txtProblemArea.TabIndex = 1;
			this.txtProblemArea.TabStop = false;
			// 
			// lblProblemArea
			// 
			this.lblProblemArea.Location = new System.Drawing.Point(8, 16);
			this.lblProblemArea.Name = "lblProblemArea";
			this.lblProblemArea.Size = new System.Drawing.Size(160, 16);
			this.lblProblemArea.TabIndex = 0;
			this.lblProblemArea.Text = "A. RAP Problem Area";
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(586, 482);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(672, 482);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelRAPS
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpRAP);
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.btnSignatures);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.dgRAPS);
			this.Name = "PanelRAPS";
			this.Size = new System.Drawing.Size(760, 522);
			((System.ComponentModel.ISupportInitialize)(this.dgRAPS)).EndInit();
			this.grpRAP.ResumeLayout(false);
			this.grpRAP.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The panel is hidden and false is returned when CheckAccess gives a value numerically
		/// above AccessLevel.READ_WRITE; otherwise the data is loaded, the grid is bound and true
		/// is returned.
		/// </summary>
		public override bool Initialize(int pMDSID)
		{
			base.Initialize (pMDSID);

			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS RAPS", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true)>(int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return false;
			}
			else
			{
				Visible = true;

				string TraceInfo = "";

				// The returned DataSet is read below through its MDS, MDSRAPS, xRAPS, xRAPSTrigger
				// and FacilityAttribute tables; MDS and FacilityAttribute are used only through
				// their first row.
				ds = wsMDS.GetMDSRAPS(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,MDSID,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// These two columns exist only on the client: DocumentationDate is copied from
				// MDSRAPS, and TraceInfo records why a RAP ended with Triggered = -1.
				ds.Tables["xRAPS"].Columns.Add("DocumentationDate", typeof(DateTime));
				ds.Tables["xRAPS"].Columns.Add("TraceInfo", typeof(string));

				DataTable MDSRAPS = ds.Tables["MDSRAPS"];
				// Both keys are needed because Rows.Find(xRAPSID) is used on xRAPS below.
				MDSRAPS.PrimaryKey= new DataColumn[]{ds.Tables["MDSRAPS"].Columns["xRAPSID"]};

				DataTable xRAPS = ds.Tables["xRAPS"];
				xRAPS.PrimaryKey= new DataColumn[]{ds.Tables["xRAPS"].Columns["xRAPSID"]};

				// Initialize can run again on the same panel, so the table style is built only
				// once.
				if(dgRAPS.TableStyles.Count == 0)
				{
					System.Windows.Forms.DataGridTableStyle dgts=new DataGridTableStyle();
					dgts.RowHeadersVisible = false;
					dgts.MappingName="xRAPS";
				
					dgRAPS.PanelName = "MDS RAPS";
					dgRAPS.AllowSorting = false;

					DataGridNotesColumn textCol;
					textCol = new DataGridNotesColumn();
					textCol.MappingName = "HasNotes";
					textCol.HeaderText = "Notes";
					textCol.Width = 35;
					dgts.GridColumnStyles.Add(textCol);

					DataGridTextBoxColumnCustom styleColumn1;
					styleColumn1 = new DataGridTextBoxColumnCustom();
					styleColumn1.MappingName = "FullDescription";
					styleColumn1.HeaderText = "RAP Problem Area";
					styleColumn1.Width = 350;
					dgts.GridColumnStyles.Add(styleColumn1);

					DataGridNotesColumn chk1;
					chk1 = new DataGridNotesColumn();
					chk1.ImageIndex = 1;
					chk1.MappingName = "Triggered";
					chk1.HeaderText = "Triggered";
					chk1.Width = 69;
					dgts.GridColumnStyles.Add(chk1);

					DataGridNotesColumn chk2;
					chk2 = new DataGridNotesColumn();
					chk2.ImageIndex = 1;
					chk2.MappingName = "CarePlanningDecision";
					chk2.HeaderText = "Care Planning Decision";
					chk2.Width = 150;
					dgts.GridColumnStyles.Add(chk2);

					DataGridTextBoxColumnCustom date1;
					date1 = new DataGridTextBoxColumnCustom();
					date1.MappingName = "DocumentationDate";
					date1.HeaderText = "Date";
					date1.Format = "MM/dd/yyyy";
					date1.Width = 120;
					dgts.GridColumnStyles.Add(date1);

					dgRAPS.TableStyles.Add(dgts);
				}

				// Update Selected RAPs:
				DataRow MDSRow = ds.Tables["MDS"].Rows[0];

				// Copies each saved MDSRAPS answer onto its matching xRAPS row. The condition is
				// true only while the record is open: no SubmissionDate, and either no status, a
				// status other than 3, or locking not set to 1. In that case Triggered is reset to
				// 0 so the rule pass below starts fresh; otherwise the stored TriggerStatus is
				// kept.
				foreach(DataRow dr in ds.Tables["MDSRAPS"].Rows)
				{
					DataRow drTemp = dr;
					DataRow drRAPS = ds.Tables["xRAPS"].Rows.Find(new object[]{drTemp["xRAPSID"]});

					if(MDSRow["SubmissionDate"] == System.DBNull.Value &&
                        (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == System.DBNull.Value || (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != 3 || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] != 1))
					{
						drRAPS["Triggered"] = 0;
					}
					else
					{
						drRAPS["Triggered"] = drTemp["TriggerStatus"];
					}
					drRAPS["CarePlanningDecision"] = drTemp["CarePlanningDecision"];
					drRAPS["Documentation"] = drTemp["Documentation"];
					// HasNotes is set to 1 only for non-blank documentation; a blank one leaves
					// the loaded value.
					if(drTemp["Documentation"].ToString().Trim().Length > 0)
						drRAPS["HasNotes"] = 1;
					drRAPS["DocumentationDate"] = drTemp["DocumentationDate"];
				}
				// Marks every row Unchanged, so the RowState test in the rule pass can tell the
				// first rule that touches a RAP.
				ds.AcceptChanges();

				// Update Selections for Triggers:
				// Trigger status  -1,0,1 overrides
				if(MDSRow["SubmissionDate"] == System.DBNull.Value &&
                    (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == System.DBNull.Value || (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != 3 || (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] != 1))
				{
					// Runs for each trigger rule. A rule applies only when the record's reference
					// date falls between BeginDate and EndDate inclusive; a null EndDate is
					// open-ended, and a null BeginDate skips the rule.
					foreach(DataRow drTemp in ds.Tables["xRAPSTrigger"].Rows)
					{
						DateTime tmpGenDate;

						// The reference date column depends on xMDSFormID: 4 or 9 use R4, 5 or 10
						// use A4A, and any other form uses A3A.
						if((int)MDSRow["xMDSFormID"] == 4 || (int)MDSRow["xMDSFormID"] == 9)
						{
							tmpGenDate = (DateTime)MDSRow["R4"];
						}
						else if((int)MDSRow["xMDSFormID"] == 5 || (int)MDSRow["xMDSFormID"] == 10)
						{
							tmpGenDate = (DateTime)MDSRow["A4A"];
						}
						else
						{
							tmpGenDate = (DateTime)MDSRow["A3A"];
						}

						if( drTemp["BeginDate"] != System.DBNull.Value &&
							tmpGenDate >= (DateTime)drTemp["BeginDate"] &&
							(drTemp["EndDate"] == System.DBNull.Value ||
							tmpGenDate <= (DateTime)drTemp["EndDate"]))
						{
							// A rule starts as triggered (1). Each of its two conditions can lower
							// the result to 0 (not met) or -1 (answer missing), and condition 2
							// overwrites condition 1. For example, -1 from condition 1 followed by
							// 0 from condition 2 ends at 0. A QType other than 1 or 2, or a blank
							// AnswerValue, leaves the value unchanged.
							int bTrigger = 1;

							if(drTemp["xMDSAnswerID1"] != System.DBNull.Value)
							{
								switch((int)drTemp["QType1"])
								{
									// A null, -1 or -2 answer gives -1. Otherwise, with
									// DropDownValue1 = 3 and NotSelected1 = 0, an answer of 2
									// gives 0 and an answer of 3 stays 1; NotSelected1 = 1 inverts
									// the match.
									case 1:		// ID Match question
										if (MDSRow[drTemp["Field1"].ToString()] == System.DBNull.Value || (int)MDSRow[drTemp["Field1"].ToString()] == -2 || (int)MDSRow[drTemp["Field1"].ToString()] == -1)
										{
											TraceInfo = "IDMatch1 Trigger=-1 ~~~ " + drTemp["Field1"].ToString() + "=" + MDSRow[drTemp["Field1"].ToString()] + " ~~~ EpisodeID=" + ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID + " ~~~ MDSID=" + MDSRow["MDSID"] + " ~~~ xMDSAnswerID=" + drTemp["xMDSAnswerID1"];
											bTrigger = -1;
										}
										else if (((int)MDSRow[drTemp["Field1"].ToString()] == (int)drTemp["DropDownValue1"] && (int)drTemp["NotSelected1"] == 1) || (int)MDSRow[drTemp["Field1"].ToString()] != (int)drTemp["DropDownValue1"] && (int)drTemp["NotSelected1"] == 0)
										{
											bTrigger = 0;
										}
										break;
									case 2:		// Binary Match question
										// A null field, or a companion "N" column sharing any bit
										// with DropDownValue1, gives -1. Otherwise the field is
										// tested bitwise. With DropDownValue1 = 4 and NotSelected1
										// = 0, a field of 6 (6 & 4 = 4) stays 1 and a field of 3
										// (3 & 4 = 0) gives 0.
										if (MDSRow[drTemp["Field1"].ToString()] == System.DBNull.Value || ((int)MDSRow[drTemp["Field1"].ToString() + "N"] & (int)drTemp["DropDownValue1"]) > 0)
										{
											TraceInfo = "BinaryMatch1 Trigger=-1 ~~~ " + drTemp["Field1"].ToString() + "N=" + MDSRow[drTemp["Field1"].ToString() + "N"] + " ~~~ DropdownValue1=" + drTemp["DropDownValue1"] + " ~~~ EpisodeID=" + ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID + " ~~~ MDSID=" + MDSRow["MDSID"] + " ~~~ xMDSAnswerID=" + drTemp["xMDSAnswerID1"];
											bTrigger = -1;
										}
										else if (((int)MDSRow[drTemp["Field1"].ToString()] & (int)drTemp["DropDownValue1"]) <= 0 && (int)drTemp["NotSelected1"] == 0 || ((int)MDSRow[drTemp["Field1"].ToString()] & (int)drTemp["DropDownValue1"]) > 0 && (int)drTemp["NotSelected1"] == 1)
										{
											bTrigger = 0;
										}
										break;
								}
							}
							else
							{
								// A plain value comparison on trimmed text. A null answer gives -1
								// except for I3A to I3E; for those, the null compares as empty
								// text, so the result becomes 0.
								if(drTemp["AnswerValue1"].ToString().Trim().Length > 0 && MDSRow[drTemp["QDescription1"].ToString()] == System.DBNull.Value &&
									drTemp["QDescription1"].ToString() != "I3A" && drTemp["QDescription1"].ToString() != "I3B" &&
									drTemp["QDescription1"].ToString() != "I3C" && drTemp["QDescription1"].ToString() != "I3D" && drTemp["QDescription1"].ToString() != "I3E")
								{
									TraceInfo = "ValueMatch1 Trigger=-1 ~~~~ " + drTemp["AnswerValue1"] + " Len=" + drTemp["AnswerValue1"].ToString().Trim().Length +
										" ~~~ QDescription1=" + drTemp["QDescription1"] + " ~~~ EpisodeID=" + ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID + " ~~~ MDSID=" + MDSRow["MDSID"] + " ~~~ xMDSAnswerID=" + drTemp["xMDSAnswerID1"];

									bTrigger = -1;
								}
								else if(drTemp["AnswerValue1"].ToString().Trim().Length > 0 && !MDSRow[drTemp["QDescription1"].ToString()].ToString().Trim().Equals(drTemp["AnswerValue1"].ToString().Trim()))
								{
									bTrigger = 0;
								}
							}

							if(drTemp["xMDSAnswerID2"] != System.DBNull.Value)
							{
								switch((int)drTemp["QType2"])
								{
									case 1:		// ID Match question
										if (MDSRow[drTemp["Field2"].ToString()] == System.DBNull.Value || (int)MDSRow[drTemp["Field2"].ToString()] == -2 || (int)MDSRow[drTemp["Field2"].ToString()] == -1)
										{
											TraceInfo = "IDMatch2 Trigger=-1 ~~~ " + drTemp["Field2"].ToString() + "=" + MDSRow[drTemp["Field2"].ToString()] + " ~~~ EpisodeID=" + ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID + " ~~~ MDSID=" + MDSRow["MDSID"] + " ~~~ xMDSAnswerID=" + drTemp["xMDSAnswerID2"];
											bTrigger = -1;
										}
										else if (((int)MDSRow[drTemp["Field2"].ToString()] == (int)drTemp["DropDownValue2"] && (int)drTemp["NotSelected2"] == 1) || (int)MDSRow[drTemp["Field2"].ToString()] != (int)drTemp["DropDownValue2"] && (int)drTemp["NotSelected2"] == 0)
										{
											bTrigger = 0;
										}
										break;
									case 2:		// Binary Match question
										if (MDSRow[drTemp["Field2"].ToString()] == System.DBNull.Value || ((int)MDSRow[drTemp["Field2"].ToString() + "N"] & (int)drTemp["DropDownValue2"]) > 0)
										{
											TraceInfo = "BinaryMatch2 Trigger=-1 ~~~ " + drTemp["Field2"].ToString() + "N=" + MDSRow[drTemp["Field2"].ToString() + "N"] + " ~~~ DropDownValue2=" + drTemp["DropDownValue2"] + " ~~~ EpisodeID=" + ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID + " ~~~ MDSID=" + MDSRow["MDSID"] + " ~~~ xMDSAnswerID=" + drTemp["xMDSAnswerID2"];
											bTrigger = -1;
										}
										else if (((int)MDSRow[drTemp["Field2"].ToString()] & (int)drTemp["DropDownValue2"]) <= 0 && (int)drTemp["NotSelected2"] == 0 || ((int)MDSRow[drTemp["Field2"].ToString()] & (int)drTemp["DropDownValue2"]) > 0 && (int)drTemp["NotSelected2"] == 1)
										{
											bTrigger = 0;
										}
										break;
								}
							}
							else
							{
								if(drTemp["AnswerValue2"].ToString().Trim().Length > 0 && MDSRow[drTemp["QDescription2"].ToString()] == System.DBNull.Value &&
									drTemp["QDescription2"].ToString() != "I3A" && drTemp["QDescription2"].ToString() != "I3B" &&
									drTemp["QDescription2"].ToString() != "I3C" && drTemp["QDescription2"].ToString() != "I3D" && drTemp["QDescription2"].ToString() != "I3E")
								{
									TraceInfo = "ValueMatch2 Trigger=-1 ~~~~ " + drTemp["AnswerValue2"] + " Len=" + drTemp["AnswerValue2"].ToString().Trim().Length +
										" ~~~ QDescription2=" + drTemp["QDescription2"] + " ~~~ EpisodeID=" + ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID + " ~~~ MDSID=" + MDSRow["MDSID"] + " ~~~ xMDSAnswerID=" + drTemp["xMDSAnswerID2"];

									bTrigger = -1;
								}
								else if(drTemp["AnswerValue2"].ToString().Trim().Length > 0 && !MDSRow[drTemp["QDescription2"].ToString()].ToString().Trim().Equals(drTemp["AnswerValue2"].ToString().Trim()))
								{
									bTrigger = 0;
								}
							}

							// Several rules can share one xRAPSID, so their results are merged. A
							// 1 always wins. A 0 or -1 is written on the first rule to touch the
							// RAP (row still Unchanged), or when it is not above the current value
							// and that value is below 1. For example, rules giving 0, then -1,
							// then 0 end at -1, and a later 1 replaces it.
							DataRow drRAPS = ds.Tables["xRAPS"].Rows.Find(new object[]{drTemp["xRAPSID"]});

							if(bTrigger == 1)
							{
								drRAPS["Triggered"] = bTrigger;
							}
							else
							{
								if(drRAPS.RowState == DataRowState.Unchanged || (bTrigger <= (int)drRAPS["Triggered"] && (int)drRAPS["Triggered"] < 1))
								{
									drRAPS["Triggered"] = bTrigger;
									if(bTrigger == -1)
									{
										// TraceInfo is cleared only once it has been stored on a
										// row.
										drRAPS["TraceInfo"] = TraceInfo;
										TraceInfo = "";
									}
								}
							}
						}
					}

					TabVisited();

					// The table is copied because a DataTable can belong to only one DataSet.
					DataSet FinalDS = new DataSet("DSFinal");
					FinalDS.Tables.Add(ds.Tables["xRAPS"].Copy());
					int saveSuccess = wsMDS.SetMDSRAPS(FinalDS, MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					// A failed save only shows a message; the panel keeps loading with the
					// recomputed values.
					if(saveSuccess < 0)
					{
						MessageBox.Show("There was a problem generating the RAPS for this MDS", "Error: MDS RAPS");
					}
				}

				// Accepting here means a later GetChanges in btnSave_Click holds only the user's
				// edits.
				ds.AcceptChanges();

				dgRAPS.DataSource = null;

				dgRAPS.DataSource = ds.Tables["xRAPS"];

				// View mode. It enables Edit, Signatures and View, which the lock checks below may
				// disable again.
				SetReadOnly(true);

				// Reselects the RAP shown before the reload, matched by xRAPSID, which is the
				// primary key and so matches at most one row. If the grid is already on that row
				// there is no cell change to rely on, so the handler is called directly, with
				// iIndex reset so it repopulates.
				if(iValue!=0)
				{
					for(int row=0; row<ds.Tables["xRAPS"].Rows.Count;row++)
					{
						if(iValue==(int)ds.Tables["xRAPS"].Rows[row]["xRAPSID"])
						{
							iIndex = -1;
							if(dgRAPS.CurrentRowIndex == row)
							{
								dgRAPS_CurrentCellChanged(this, new System.EventArgs());
							}
							else
							{
								dgRAPS.CurrentRowIndex = row;
							}
						}
					}

				}
				else
				{
					dgRAPS_CurrentCellChanged(this, new System.EventArgs());
				}

				// An empty table leaves no current row, so all three row buttons are disabled.
				if(dgRAPS.CurrentRowIndex < 0)
				{
					btnEdit.Enabled=false;
					btnSignatures.Enabled = false;
					btnView.Enabled = false;
				}

				// A submitted record, AT2 equal to 2, or a locked status 3 with MDSEnableLocking 1
				// each make the RAPs read-only.
				if(ds.Tables["MDS"].Rows[0]["SubmissionDate"] != System.DBNull.Value)
				{
					btnEdit.Enabled = false;
				}
				if (ds.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
				{
					btnEdit.Enabled = false;
				}
            if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != System.DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
				{
					btnEdit.Enabled = false;
				}
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS RAPS");
				return true;
			}
		}

		/// <summary>
		/// A blank date is accepted. A non-blank one must be a valid date and not in the future.
		/// </summary>
		private bool IsValid()
		{
			bool isValid = true;
			string strError = "";

			if(dtpDocumentation.Text.Trim().Length > 0)
			{
				if(!dtpDocumentation.CheckValidDate() || dtpDocumentation.IsFuture())
				{
					strError += "Invalid Documentation Date\n";
					isValid = false;
				}
			}

			if(!isValid)
			{
				MessageBox.Show(strError, "Error: MDS RAPS");
			}
			return isValid;
		}

		/// <summary>
		/// Writes the detail controls into the current xRAPS row, then sends only the changed rows.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				DataRow xRow = ds.Tables["xRAPS"].Rows[dgRAPS.CurrentRowIndex];

				xRow["CarePlanningDecision"] = (chkDecision.Checked ? 1 : 0);
				// Text that does not parse, such as a cleared picker, is stored as DBNull.
				try{xRow["DocumentationDate"] = DateTime.Parse(dtpDocumentation.Text);}catch{xRow["DocumentationDate"] = System.DBNull.Value;}
				xRow["Documentation"] = txtDocumentation.Text.Trim();
				if(txtDocumentation.Text.Trim().Length > 0)
					xRow["HasNotes"] = 1;
				else
					xRow["HasNotes"] = 0;

				// Defaults to success, so saving with nothing changed still leaves edit mode.
				int saveSuccess = 1;
				if(ds.HasChanges())
					saveSuccess = wsMDS.SetMDSRAPSOne(ds.GetChanges(),
						((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// On success the row is accepted, and resetting iIndex makes the handler reload it
				// in view mode. On failure the edits stay in ds and the panel stays in edit mode.
				if(saveSuccess > 0)
				{
					ds.AcceptChanges();
					editmode = false;
					iIndex = -1;
					dgRAPS_CurrentCellChanged(this, new EventArgs());

				}
				else
				{
					MessageBox.Show("There was a problem saving your changes.", "Error: MDS RAPS");
				}
			}
		}

		/// <summary>
		/// True gives view mode (row buttons on, inputs and Save/Cancel off); false gives edit
		/// mode. txtProblemArea and chkTriggered are never made editable here.
		/// </summary>
		private void SetReadOnly(bool b)
		{
			btnEdit.Enabled = b;
			btnSignatures.Enabled = b;
			btnView.Enabled = b;

			chkDecision.Enabled = !b;
			dtpDocumentation.SetReadOnly(b);
			dtpDocumentation.TabStop = !b;
			txtDocumentation.ReadOnly = b;
			txtDocumentation.TabStop = !b;

			btnSave.Enabled = !b;
			btnCancel.Enabled = !b;

			editmode = !b;
		}

		/// <summary>
		/// SetPanelSecurity runs again after the inputs are enabled so permissions can still
		/// restrict them.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			SetReadOnly(false);
			chkDecision.Focus();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS RAPS");
		}

		private void btnSignatures_Click(object sender, System.EventArgs e)
		{
			FormMDSRAPSSignatures f = new FormMDSRAPSSignatures(MDSID);
			f.StartPosition = FormStartPosition.CenterParent;
			f.ShowDialog(this.ParentForm);
		}

		/// <summary>
		/// Asks the service to build the RAP summary. A non-empty file list is downloaded on a
		/// worker thread while the modal download dialog shows, and the thread is aborted once the
		/// dialog closes.
		/// </summary>
		private void btnView_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			string[] fileInfo = (wsMDS.SetRAPSSummary(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
			Cursor.Current = Cursors.Default;
			if(fileInfo.Length>0)
			{
				FormFileDownload fileDownload = new FormFileDownload(fileInfo,false);
				Thread downLoadFile = new Thread(new ThreadStart(fileDownload.DownloadFile));
				downLoadFile.Start();

				fileDownload.ShowDialog(this);

				downLoadFile.Abort();
			}
		}

		/// <summary>
		/// Acts only in edit mode. Edits live only in the controls until Save, so repopulating from
		/// the untouched row discards them.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure that you wish to discard your changes?","Discard changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					return;
				}
				else
				{
					editmode = false;
					iIndex = -1;
					dgRAPS_CurrentCellChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Ignored while bBack is set, when the row has not changed, or when there is no row. If
		/// the user refuses to discard edits, the grid is moved back to iIndex. AllowSorting is
		/// false, so the grid row index equals the xRAPS row index.
		/// </summary>
		private void dgRAPS_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if(!bBack && dgRAPS.CurrentRowIndex != iIndex && dgRAPS.CurrentRowIndex != -1)
			{
				if(editmode==true)
				{
					if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					{
						bBack = true;
						dgRAPS.CurrentRowIndex = iIndex;
						bBack = false;
						return;
					}
				}
			
				bBack = false;

				iIndex=dgRAPS.CurrentRowIndex;

				iValue = (int)((System.Data.DataTable)dgRAPS.DataSource).Rows[dgRAPS.CurrentRowIndex]["xRAPSID"];

				ClearUI();
				PopulateUI();
				SetReadOnly(true);

				// Here Signatures is also disabled, unlike in Initialize. A locked submission
				// status disables only Edit, as in Initialize.
				if(ds.Tables["MDS"].Rows[0]["SubmissionDate"] != System.DBNull.Value)
				{
					btnEdit.Enabled = false;
					btnSignatures.Enabled = false;
				}
				if(ds.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
				{
					btnEdit.Enabled = false;
					btnSignatures.Enabled = false;
				}
				if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != System.DBNull.Value && (int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3 && (int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
				{
					btnEdit.Enabled = false;
				}
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS RAPS");
			}
		}

		/// <summary>
		/// Blanks every detail control first, so nothing from the previous row remains.
		/// </summary>
		private void ClearUI()
		{
			txtProblemArea.Text = "";
			chkTriggered.Checked = false;
			chkDecision.Checked = false;
			dtpDocumentation.ClearDate();
			txtDocumentation.Text = "";
		}

		/// <summary>
		/// Only Triggered = 1 is shown checked, so 0 and -1 both appear unchecked. A DBNull date
		/// fails the cast and shows as blank.
		/// </summary>
		private void PopulateUI()
		{
			if (dgRAPS.CurrentRowIndex >-1)
			{
				DataRow xRow = ds.Tables["xRAPS"].Rows[dgRAPS.CurrentRowIndex];

				txtProblemArea.Text = xRow["Description"].ToString();
				chkTriggered.Checked = ((int)xRow["Triggered"] == 1 ? true : false);
				chkDecision.Checked = ((int)xRow["CarePlanningDecision"] == 1 ? true : false);
				try{dtpDocumentation.Text = ((DateTime)xRow["DocumentationDate"]).ToString("MM/dd/yyyy");}catch{dtpDocumentation.Text = "";}
				txtDocumentation.Text = xRow["Documentation"].ToString();
			}
		}

	}
}
