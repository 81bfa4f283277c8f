/*
 * Shows and saves the scoring for one assessment, identified by MDSID. Initialize checks access
 * and loads a DataSet from the web service. It keys the xCMI table by (xAcuityID, Urban), fills
 * the labels from row 0 of the MDS table, and sets whether Score is enabled. Clicking Score binds
 * the range-check errors to the grid, and only when there are none does it go on. It computes
 * ADLScore, then gathers candidate category codes from Score. It keeps the code whose xCMI row has
 * the highest value in the date-chosen column, saves through SetMDSScore and calls Initialize
 * again. ADLScore must be assigned before Score runs, because every threshold in Score reads it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Summary description for PanelTabScoring.
	/// </summary>
	public class PanelTabScoring : MDSTabBase, iMDSTab
	{
		#region Private Members
		private Velreto.Client.Common.VelretoButton btnScore;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblADLScore;
		/// <summary>
		/// The DataSet loaded by Initialize, holding the MDS, xCMI, FacilityAttribute and
		/// Errors-independent tables; every reader uses MDS row 0, so at least one row is assumed.
		/// </summary>
		private System.Data.DataSet ds;
		private System.Windows.Forms.Label lblAcuity;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblCMI;
		private System.Windows.Forms.GroupBox grpErrors;
		private Velreto.Client.Common.DataGridCustom dgErrors;
		private System.Windows.Forms.Label lblH;
		private System.Windows.Forms.Label lblHIPPS;

		/// <summary>
		/// Written by btnScore_Click from ScoreADL just before Score and GetNursingCount-based
		/// branches read it; a stale value would pick categories from the wrong ADL bands.
		/// </summary>
		private int							ADLScore					= 0;
		/// <summary>
		/// Category code chosen by the selection loop in btnScore_Click and passed to SetMDSScore.
		/// </summary>
		private int							xAcuityID					= 0;
		/// <summary>
		/// xCMIID of the row matching xAcuityID, sent together with it to SetMDSScore.
		/// </summary>
		private int							xCMIID						= 0;
		private string							visitedname					= "VisitedScoring";
		private System.ComponentModel.Container components = null;
		#endregion

		public PanelTabScoring()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region iMDSTab Members

		public string[] MDSSections
		{
			// Returns an empty array, so this tab reports no sections.
			get	{ return new string[0]; }
		}

		public string VisitedName
		{
			get { return visitedname;}
		}

		#endregion

		#region Disposal Code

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
		#endregion

		#region Initialization
		public override Boolean Initialize(System.Int32 pMDSID)
		{
			base.Initialize (pMDSID);
	
			// The access level is compared numerically; any result greater than READ_WRITE hides
			// the panel and returns false before any data is fetched.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Scoring", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			else
			{
				this.Visible = true;
				// Re-enabled on every call so the AT2 and locking checks below decide afresh after
				// each reload.
				btnScore.Enabled = true;
			}

			// Replaces ds on each call, including the call made after a score is saved.
			ds = wsMDS.GetMDSScoring(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//Set a primary key in xCMI, as composite of xAcuityID and Urban
			System.Data.DataColumn[] PrimaryKeyColumns = new System.Data.DataColumn[2];
			// The key lets btnScore_Click call Rows.Find with a (category, MDSCMICalculation)
			// pair; DataRowCollection.Find throws when the table has no primary key.
			PrimaryKeyColumns[0] = ds.Tables["xCMI"].Columns["xAcuityID"] ;
			PrimaryKeyColumns[1] = ds.Tables["xCMI"].Columns["Urban"] ;
			ds.Tables["xCMI"].PrimaryKey = PrimaryKeyColumns;
			
			//Populate the score panel
			if (ds.Tables["MDS"].Rows[0]["ADLScore"] != System.DBNull.Value)
			{
				// A non-null ADLScore is taken to mean the assessment has been scored; otherwise
				// all four labels show the placeholder.
				lblADLScore.Text = ds.Tables["MDS"].Rows[0]["ADLScore"].ToString();
				lblAcuity.Text = ds.Tables["MDS"].Rows[0]["Description"].ToString();
				
				// Chooses the date column that selects the CMI column: A3A by default, R4 for form
				// IDs 4 or 9, A4A for 5 or 10. For example, form 9 with an R4 earlier than the
				// cutoff uses "CMI", while a null R4 leaves AfterDate true and uses "CMI53".
				string tempdate = "A3A";
				System.Data.DataRow dr = ds.Tables["MDS"].Rows[0];

				bool AfterDate = true;

				if ((int)dr["xMDSFormID"] == 4 || (int)dr["xMDSFormID"] == 9)
				{
					tempdate = "R4";
				}

				if ((int)dr["xMDSFormID"] == 5 || (int)dr["xMDSFormID"] == 10)
				{
					tempdate = "A4A";
				}

				// Both sides go through DateTime.Parse with the current culture; only a date
				// strictly earlier than the cutoff clears AfterDate.
				if (dr[tempdate] != System.DBNull.Value && System.DateTime.Compare(System.DateTime.Parse(dr[tempdate].ToString()) , System.DateTime.Parse("11/22/2005")) < 0 )
				{
					AfterDate = false;
				}

				string column = "CMI";

				if (AfterDate)
				{
					column = "CMI53";
				}
				
				// "##.000" always gives three decimals but drops a zero integer part, so 0.85
				// shows as ".850" and 1.2 as "1.200".
				lblCMI.Text = System.Convert.ToDecimal(ds.Tables["MDS"].Rows[0][column]).ToString("##.000");
				lblHIPPS.Text = ds.Tables["MDS"].Rows[0]["HIPPS"].ToString();
			}
			else
			{
				// Chained assignment sets all four labels to the same placeholder.
				lblHIPPS.Text = lblCMI.Text = lblAcuity.Text = lblADLScore.Text = "<Score>";
			}

			//Setup the grids
			if (dgErrors.TableStyles.Count == 0)
			{
				System.Windows.Forms.DataGridTableStyle ts = new System.Windows.Forms.DataGridTableStyle();
				ts.RowHeadersVisible = false;

				// The style is applied only when the bound table's name matches this mapping name.
				ts.MappingName = "Errors";

				MDSErrorColumn csErrorType = new MDSErrorColumn();
				csErrorType.MappingName = "Type";
				csErrorType.HeaderText = "Type";
				csErrorType.Width = 100;

				MDSErrorColumn csDescription = new MDSErrorColumn();
				csDescription.MappingName = "Description";
				csDescription.HeaderText = "Description";
				// The widths 100 and 628 add up to 728, the width of the grid itself.
				csDescription.Width = 628;


				AddGridColumn(csErrorType,ts);
				AddGridColumn(csDescription,ts);
				
				dgErrors.TableStyles.Add(ts);
			}
			// Clears errors from an earlier click; the grid is filled again only by IsValid.
			dgErrors.DataSource = null;

			// A null AT2 skips the check; only the value 2 disables scoring.
			if (ds.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value && (int) ds.Tables["MDS"].Rows[0]["AT2"] == 2)
			{
				btnScore.Enabled = false;
			}

			if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != System.DBNull.Value && (int) ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3)
			{
				// FacilityAttribute row 0 is read only when SubmissionStatus is 3; scoring is
				// disabled only if MDSEnableLocking is also 1.
				if ((int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
				{
					btnScore.Enabled = false;
				}
			}

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"MDS Scoring");

			return true;

		}
		#endregion

		#region Designer auto-generated code
		private void InitializeComponent()
		{
			this.btnScore = new Velreto.Client.Common.VelretoButton();
			this.lblADLScore = new System.Windows.Forms.Label();
			this.lblAcuity = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblHIPPS = new System.Windows.Forms.Label();
			this.lblH = new System.Windows.Forms.Label();
			this.lblCMI = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.grpErrors = new System.Windows.Forms.GroupBox();
			this.dgErrors = new Velreto.Client.Common.DataGridCustom();
			this.groupBox1.SuspendLayout();
			this.grpErrors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgErrors)).BeginInit();
			this.SuspendLayout();
			// 
			// btnScore
			// 
			this.btnScore.AccessibleName = "Score Button";
			this.btnScore.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnScore.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnScore.Icon = "";
			this.btnScore.Location = new System.Drawing.Point(320, 112);
			this.btnScore.Name = "btnScore";
			this.btnScore.Size = new System.Drawing.Size(75, 23);
			this.btnScore.TabIndex = 6;
			this.btnScore.Text = "Score";
			this.btnScore.UseVisualStyleBackColor = false;
			this.btnScore.Click += new System.EventHandler(this.btnScore_Click);
			// 
			// lblADLScore
			// 
			this.lblADLScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblADLScore.Location = new System.Drawing.Point(312, 16);
			this.lblADLScore.Name = "lblADLScore";
			this.lblADLScore.Size = new System.Drawing.Size(200, 23);
			this.lblADLScore.TabIndex = 1;
			this.lblADLScore.Text = "<Score>";
			// 
			// lblAcuity
			// 
			this.lblAcuity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAcuity.Location = new System.Drawing.Point(312, 40);
			this.lblAcuity.Name = "lblAcuity";
			this.lblAcuity.Size = new System.Drawing.Size(200, 23);
			this.lblAcuity.TabIndex = 3;
			this.lblAcuity.Text = "<Score>";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblHIPPS);
			this.groupBox1.Controls.Add(this.lblH);
			this.groupBox1.Controls.Add(this.lblCMI);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.lblADLScore);
			this.groupBox1.Controls.Add(this.lblAcuity);
			this.groupBox1.Controls.Add(this.btnScore);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(744, 144);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "MDS Scoring";
			// 
			// lblHIPPS
			// 
			this.lblHIPPS.Location = new System.Drawing.Point(312, 88);
			this.lblHIPPS.Name = "lblHIPPS";
			this.lblHIPPS.Size = new System.Drawing.Size(200, 16);
			this.lblHIPPS.TabIndex = 8;
			this.lblHIPPS.Text = "<Score>";
			// 
			// lblH
			// 
			this.lblH.Location = new System.Drawing.Point(208, 88);
			this.lblH.Name = "lblH";
			this.lblH.Size = new System.Drawing.Size(96, 16);
			this.lblH.TabIndex = 7;
			this.lblH.Text = "HIPPS:";
			// 
			// lblCMI
			// 
			this.lblCMI.Location = new System.Drawing.Point(312, 64);
			this.lblCMI.Name = "lblCMI";
			this.lblCMI.Size = new System.Drawing.Size(200, 16);
			this.lblCMI.TabIndex = 5;
			this.lblCMI.Text = "<Score>";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(208, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "Case Mix Index";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(208, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "ADL Score:";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(208, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "RUGS:";
			// 
			// grpErrors
			// 
			this.grpErrors.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.grpErrors.Controls.Add(this.dgErrors);
			this.grpErrors.Location = new System.Drawing.Point(8, 152);
			this.grpErrors.Name = "grpErrors";
			this.grpErrors.Size = new System.Drawing.Size(744, 352);
			this.grpErrors.TabIndex = 1;
			this.grpErrors.TabStop = false;
			this.grpErrors.Text = "Fatal/Non-Fatal Errors";
			// 
			// dgErrors
			// 
			this.dgErrors.AllowSorting = false;
			this.dgErrors.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dgErrors.BackColor = System.Drawing.Color.White;
			this.dgErrors.BackgroundColor = System.Drawing.Color.White;
			this.dgErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgErrors.CaptionVisible = false;
			this.dgErrors.DataMember = "";
			this.dgErrors.EpisodeNumber = "";
			this.dgErrors.FlatMode = true;
			this.dgErrors.ForeColor = System.Drawing.Color.Black;
			this.dgErrors.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgErrors.Location = new System.Drawing.Point(8, 16);
			this.dgErrors.MultipleEpisodes = false;
			this.dgErrors.MultiSelect = false;
			this.dgErrors.Name = "dgErrors";
			this.dgErrors.PanelName = null;
			this.dgErrors.ParentRowsVisible = false;
			this.dgErrors.ReadOnly = true;
			this.dgErrors.RowHeadersVisible = false;
			this.dgErrors.SelectionBackColor = System.Drawing.Color.White;
			this.dgErrors.SelectionForeColor = System.Drawing.Color.Black;
			this.dgErrors.Size = new System.Drawing.Size(728, 328);
			this.dgErrors.TabIndex = 0;
			// 
			// PanelTabScoring
			// 
			this.Controls.Add(this.grpErrors);
			this.Controls.Add(this.groupBox1);
			this.Name = "PanelTabScoring";
			this.Size = new System.Drawing.Size(760, 512);
			this.groupBox1.ResumeLayout(false);
			this.grpErrors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgErrors)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods
		private void AddGridColumn(System.Windows.Forms.DataGridColumnStyle cs, System.Windows.Forms.DataGridTableStyle ts)
		{
			ts.GridColumnStyles.Add(cs);
		}

		/// <summary>
		/// Binds the validator result to the grid whether or not it is empty. Any row at all makes
		/// the assessment invalid, and those rows stay visible until the next Initialize.
		/// </summary>
		private Boolean IsValid()
		{
			Boolean retVal = true;

			DataTable dt = MDSValidator.CheckItemRanges_Scoring(MDSID);

			if (dt.Rows.Count > 0) {retVal = false;}
			
			dgErrors.DataSource = dt;
			
			return retVal;
		}
		/// <summary>
		/// Sums four parts. Eating, toileting and ambulation each give 0, 1, 3, 4 or 5, and
		/// dressing gives 1 to 3. Example: G1AA=2 gives 3, G1BA=3 with G1BB=3 gives 5, G1IA=0 gives
		/// 1, and G1HA=2 gives dressing 2, for a total of 11.
		/// </summary>
		private int ScoreADL()
		{
			int eating = 0;
			int toilet = 0;
			int ambulates = 0;
			int dressing = 0;

			//Score for eating
			eating = ScoreADL_ABandI((int)ds.Tables["MDS"].Rows[0]["G1AA"],(int)ds.Tables["MDS"].Rows[0]["G1AB"]);

			//Score for toileting
			toilet = ScoreADL_ABandI((int)ds.Tables["MDS"].Rows[0]["G1BA"],(int)ds.Tables["MDS"].Rows[0]["G1BB"]);

			//Score for ambulates
			ambulates = ScoreADL_ABandI((int)ds.Tables["MDS"].Rows[0]["G1IA"],(int)ds.Tables["MDS"].Rows[0]["G1IB"]);

			// K5 bit 0 forces dressing to 3. Bit 1 does the same when K6A>2, or when K6A>1 and
			// K6B>1; for example, K6A=2 and K6B=2 gives 3.
			if (BinaryFormat.IsSetB((int)(ds.Tables["MDS"].Rows[0]["K5"]),0))
			{
				dressing = 3;
			}
			else if (BinaryFormat.IsSetB((int)(ds.Tables["MDS"].Rows[0]["K5"]),1) && ((int)ds.Tables["MDS"].Rows[0]["K6A"] > 2 || ( (int)ds.Tables["MDS"].Rows[0]["K6A"] > 1 && (int)ds.Tables["MDS"].Rows[0]["K6B"] > 1)))
			{
				dressing = 3;
			}

			//Score for Dressing		
			if (dressing == 0) 
			{
				// Reached only when neither K5 rule applied: G1HA of 1 or less gives 1, 2 gives 2,
				// and anything higher gives 3.
				if ((int)ds.Tables["MDS"].Rows[0]["G1HA"] <= 1 )
					dressing = 1;
				else if ((int)ds.Tables["MDS"].Rows[0]["G1HA"] == 2 )
					dressing = 2;
				else 
					dressing = 3;
			}

			return eating + toilet + ambulates + dressing;
	
		}
		/// <summary>
		/// Maps column A and column B to points: A in {-2,0,1} gives 1 and A=2 gives 3. When
		/// A&gt;2, B in {-2,0,1,2} gives 4 and B of 3 or 8 gives 5. Any other combination, such as
		/// A=-1 or A=3 with B=4, stays 0.
		/// </summary>
		private int ScoreADL_ABandI (int intColA, int intColB)
		{
			//helper for the ADLScoring, so I don't have to repeat code
			int retVal = 0;

			if (intColA == -2 || intColA == 0 || intColA == 1)
			{
				retVal = 1;
			}
			else if (intColA == 2) 
			{
				retVal = 3;
			}
			else if (intColA > 2) 
			{
				if (intColB == -2 || intColB == 0 || intColB == 1 || intColB == 2)
				{
					retVal = 4;
				}
				else if (intColB == 3 || intColB == 8)
				{
					retVal = 5;
				}
			}
			
			return retVal;
		}

		/// <summary>
		/// Returns every category code whose condition matches, in test order, and a code can
		/// appear twice (36 from two blocks, for example). The block at the end always adds one
		/// code from 36 to 45, so the list is never empty.
		/// </summary>
		private System.Collections.ArrayList Score()
		{
			//the bulk of what this method does is to score the RUGS codes from the assessment

			System.Collections.ArrayList CMI_Codes	= new System.Collections.ArrayList();
			
			DataRow dr								= ds.Tables["MDS"].Rows[0];

			Boolean bHasEarlyLongCath				= false;
			Boolean bHasEarlyInconOrUrinCath		= false;
			Boolean bHasEarlyOccUrin				= false;

			// Step 1 needs the three B columns to total at least 720. It also needs one A column
			// above 4, and a different A column at 3 or 4, because the else-if skips the
			// occasional check for a column already above 4. Example: P1BAA=5, P1BBA=3, B total
			// 720 and ADL 16 adds 2.
			bHasEarlyLongCath	= (int)dr["P1BAB"] + (int)dr["P1BBB"] + (int)dr["P1BCB"] >= 720;

			if ((int)dr["P1BAA"] > 4 && !bHasEarlyInconOrUrinCath)
			{
				bHasEarlyInconOrUrinCath = true;
			}
			else if ((int)dr["P1BAA"] > 2 && !bHasEarlyOccUrin)
			{
				bHasEarlyOccUrin = true;
			}

			if ((int)dr["P1BBA"] > 4 && !bHasEarlyInconOrUrinCath)
			{
				bHasEarlyInconOrUrinCath = true;
			}
			else if ((int)dr["P1BBA"] > 2 && !bHasEarlyOccUrin)
			{
				bHasEarlyOccUrin = true;
			}

			if ((int)dr["P1BCA"] > 4 && !bHasEarlyInconOrUrinCath)
			{
				bHasEarlyInconOrUrinCath = true;
			}
			else if ((int)dr["P1BCA"] > 2 && !bHasEarlyOccUrin)
			{
				bHasEarlyOccUrin = true;
			}

			//Side Step #1
			if (bHasEarlyLongCath && bHasEarlyInconOrUrinCath && bHasEarlyOccUrin)
			{
				if (ADLScore > 15)
				{
					CMI_Codes.Add(2);
				}
				else if (ADLScore > 8)
				{
					CMI_Codes.Add(3);
				}
				else
				{
					CMI_Codes.Add(4);
				}
			}

			//Side Step #2
			bHasEarlyLongCath = (int)dr["P1BAB"] + (int)dr["P1BBB"] + (int)dr["P1BCB"] >= 500;

			if (bHasEarlyLongCath && bHasEarlyInconOrUrinCath)
			{
				if (ADLScore > 15)
				{
					CMI_Codes.Add(5);
				}
				else if (ADLScore > 8)
				{
					CMI_Codes.Add(6);
				}
				else
				{
					CMI_Codes.Add(7);
				}
			}

			//Side Step #3
			bHasEarlyLongCath = (int)dr["P1BAB"] + (int)dr["P1BBB"] + (int)dr["P1BCB"] >= 325;

			if (bHasEarlyLongCath && bHasEarlyInconOrUrinCath)
			{
				if (ADLScore > 12)
				{
					CMI_Codes.Add(8);
				}
				else if (ADLScore > 7)
				{
					CMI_Codes.Add(9);
				}
				else
				{
					CMI_Codes.Add(10);
				}
			}
			else if ((int)dr["xMDSAssessmentTypeID"] == 1 || (int)dr["xMDSAssessmentTypeID"] == 5 )
			{
				bHasEarlyLongCath = (int)dr["P1BAB"] + (int)dr["P1BBB"] + (int)dr["P1BCB"] >= 65;

				if (dr["T1B"] != System.DBNull.Value && dr["T1C"] != System.DBNull.Value && dr["T1D"] != System.DBNull.Value)
				{
					if ((int)dr["T1B"] == 1 && bHasEarlyLongCath && (int)dr["T1D"] >= 520 && (int)dr["T1C"] >= 8)
					{
						if (ADLScore > 12)
						{
							CMI_Codes.Add(8);
						}
						else if (ADLScore > 7)
						{
							CMI_Codes.Add(9);
						}
						else
						{
							CMI_Codes.Add(10);
						}
					}
				}
			}

			//Side Step #4
			bHasEarlyLongCath	= (int)dr["P1BAB"] + (int)dr["P1BBB"] + (int)dr["P1BCB"] >= 150;
			// From step 4 on, the flag becomes a plain total of the three A columns (at least 5),
			// replacing the per-column test.
			bHasEarlyInconOrUrinCath = (int)dr["P1BAA"] + (int)dr["P1BBA"] + (int)dr["P1BCA"] >= 5;

			if (bHasEarlyLongCath && bHasEarlyInconOrUrinCath)
			{
				if (ADLScore > 14)
				{
					CMI_Codes.Add(11);
				}
				else if (ADLScore > 7)
				{
					CMI_Codes.Add(12);
				}
				else
				{
					CMI_Codes.Add(13);
				}
			}
			else if ((int)dr["xMDSAssessmentTypeID"] == 1 || (int)dr["xMDSAssessmentTypeID"] == 5 )
			{
				if  (dr["T1B"] != System.DBNull.Value && dr["T1C"] != System.DBNull.Value && dr["T1D"] != System.DBNull.Value)
				{
					if ((int)dr["T1B"] == 1 && (int)dr["T1D"] >= 240 && (int)dr["T1C"] >= 8)
					{
						if (ADLScore > 14)
						{
							CMI_Codes.Add(11);
						}
						else if (ADLScore > 7)
						{
							CMI_Codes.Add(12);
						}
						else
						{
							CMI_Codes.Add(13);
						}
					}
				}
			}

			//Side Step #5
			bHasEarlyLongCath	= (int)dr["P1BAB"] + (int)dr["P1BBB"] + (int)dr["P1BCB"] >= 45;
			bHasEarlyOccUrin = (int)dr["P1BAA"] + (int)dr["P1BBA"] + (int)dr["P1BCA"] >= 3;
			// The default path counts nursing items at six or more days; the type 1/5 fallback
			// below counts at two days.
			Boolean bHasNursingScore2plus	= GetNursingCount(6) >= 2;

			if (bHasEarlyLongCath && bHasEarlyOccUrin && bHasNursingScore2plus)
			{
				if (ADLScore > 13)
				{
					CMI_Codes.Add(14);
				}
				else
				{
					CMI_Codes.Add(15);
				}
			}
			else if ((int)dr["xMDSAssessmentTypeID"] == 1 || (int)dr["xMDSAssessmentTypeID"] == 5 )
			{
				bHasNursingScore2plus = GetNursingCount(2) >= 2;

				if  (dr["T1B"] != System.DBNull.Value && dr["T1C"] != System.DBNull.Value && dr["T1D"] != System.DBNull.Value)
				{
					if ((int)dr["T1B"] == 1 && (int)dr["T1D"] >= 75 && (int)dr["T1C"] >= 5 && bHasNursingScore2plus)
					{
						if (ADLScore > 13)
						{
							CMI_Codes.Add(14);
						}
						else
						{
							CMI_Codes.Add(15);
						}
					}
				}
			}

			// When K5 bit 0 or P1A bit 2, 8, 9 or 11 is set and ADL is at least 7, the flag is set
			// and the counter starts at 0 to 2. That is one point for K5 bit 0 and one for P1A bit
			// 2. With ADL below 7, code 21 is added instead.
			Boolean AdminFeeding_Or_AirformedSore	= false;
			int shtAdminFeeding_Or_AirformedSore	= 0;
			int iP1A								= (int)dr["P1A"];
			int iK5									= (int)dr["K5"];

			if (BinaryFormat.IsSetB(iK5,0) || BinaryFormat.IsSetB(iP1A,2) || BinaryFormat.IsSetB(iP1A,8) || BinaryFormat.IsSetB(iP1A,9) || BinaryFormat.IsSetB(iP1A,11))
			{
				if (ADLScore >= 7)
				{
					AdminFeeding_Or_AirformedSore = true;

					if (BinaryFormat.IsSetB(iK5,0))
					{
						shtAdminFeeding_Or_AirformedSore ++;
					}

					if (BinaryFormat.IsSetB(iP1A,2))
					{
						shtAdminFeeding_Or_AirformedSore ++;
					}
				}
				else
				{
					CMI_Codes.Add(21);
				}
			}

			// Set only when the next condition matches, the flag is off and ADL is 6 or less; it
			// then makes the following block match too.
			Boolean bHasGrooming					= false;

			if ((BinaryFormat.IsSetB((int)dr["I1A"],18) && ADLScore >= 10)
				|| (BinaryFormat.IsSetB((int)dr["I1A"],22) && ADLScore >= 10)
				|| (BinaryFormat.IsSetB((int)dr["I1A"],25) && ADLScore >= 10)
				|| (BinaryFormat.IsSetB((int)dr["J1"],7) && (BinaryFormat.IsSetB((int)dr["I2"],4) || BinaryFormat.IsSetB((int)dr["J1"],2) || BinaryFormat.IsSetB((int)dr["J1"],14) || BinaryFormat.IsSetB((int)dr["K3A"],0) || (BinaryFormat.IsSetB((int)dr["K5"],1) && ((int)dr["K6A"] > 2 || ((int)dr["K6A"] == 2 && (int)dr["K6B"] > 1)))))
				|| (BinaryFormat.IsSetB((int)dr["K5"],1) && ((int)dr["K6A"] > 2 || ((int)dr["K6A"] == 2 && (int)dr["K6B"] > 1)) && BinaryFormat.IsSetB((int)dr["I1A"],17))
				|| ((int)dr["M1A"] + (int)dr["M1B"] + (int)dr["M1C"] + (int)dr["M1D"] >= 2 && ((BinaryFormat.IsSetB((int)dr["M5"],0) || BinaryFormat.IsSetB((int)dr["M5"],1)) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],2) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],3) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],4) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],6) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],7) ? 1 : 0) >= 2)
				|| ((int)dr["M2A"] >= 3 && ((BinaryFormat.IsSetB((int)dr["M5"],0) || BinaryFormat.IsSetB((int)dr["M5"],1)) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],2) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],3) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],4) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],6) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],7) ? 1 : 0) >= 2)
				|| ((BinaryFormat.IsSetB((int)dr["M4"],2) || BinaryFormat.IsSetB((int)dr["M4"],6)) && (BinaryFormat.IsSetB((int)dr["M5"],5) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],6) ? 1 : 0) + (BinaryFormat.IsSetB((int)dr["M5"],7) ? 1 : 0) >= 1)
				|| BinaryFormat.IsSetB((int)dr["P1A"],7)
				|| (int)dr["P1BDA"] == 7)
			{
				// While the flag is set, this block and the two after it add a point to the
				// counter instead of adding their own codes.
				if (AdminFeeding_Or_AirformedSore)
				{
					shtAdminFeeding_Or_AirformedSore ++;
				}
				else
				{
					if (ADLScore > 16)
					{
						CMI_Codes.Add(19);
					}
					else if (ADLScore > 14)
					{
						CMI_Codes.Add(20);
					}
					else if (ADLScore > 6)
					{
						CMI_Codes.Add(21);
					}
					else
					{
						bHasGrooming = true;
					}
				}
			}

			if (((int)dr["B1"] == 1 && !BinaryFormat.IsSetB((int)dr["N1"],0) && !BinaryFormat.IsSetB((int)dr["N1"],1) && !BinaryFormat.IsSetB((int)dr["N1"],2) && (int)dr["G1AA"] >= 4 && (int)dr["G1BA"] >= 4 && (int)dr["G1HA"] >= 4 && (int)dr["G1IA"] >= 4)
				|| (BinaryFormat.IsSetB((int)dr["I1A"],0) && (int)dr["O3"] == 7 && (int)dr["P8"] >= 2)
				|| (BinaryFormat.IsSetB((int)dr["I1A"],21) && ADLScore >= 10)
				|| BinaryFormat.IsSetB((int)dr["I2"],4) || BinaryFormat.IsSetB((int)dr["I2"],6) || BinaryFormat.IsSetB((int)dr["J1"],2) || BinaryFormat.IsSetB((int)dr["J1"],9)
				|| (BinaryFormat.IsSetB((int)dr["K5"],1) && ((int)dr["K6A"] >= 3 || ((int)dr["K6A"] >= 2 && (int)dr["K6B"] >= 2)))
				|| BinaryFormat.IsSetB((int)dr["M4"],1)
				|| ((BinaryFormat.IsSetB((int)dr["M6"],1) || BinaryFormat.IsSetB((int)dr["M6"],2)) && BinaryFormat.IsSetB((int)dr["M6"],5))
				|| BinaryFormat.IsSetB((int)dr["P1A"],0) || BinaryFormat.IsSetB((int)dr["P1A"],1) || BinaryFormat.IsSetB((int)dr["P1A"],6) || BinaryFormat.IsSetB((int)dr["P1A"],10)
				|| ((int)dr["P7"] >= 1 && (int)dr["P8"] >= 4)
				|| ((int)dr["P7"] >= 2 && (int)dr["P8"] >= 2)
				|| bHasGrooming)
			{
				if (AdminFeeding_Or_AirformedSore)
				{
					shtAdminFeeding_Or_AirformedSore ++;
				}
				else
				{
					// Counts how many of E1A to E1P are above 0; three or more selects 22/24/26,
					// and fewer selects 23/25/27.
					bool btemp = (
						((int)dr["E1A"] > 0 ? 1 : 0) 
						+ ((int)dr["E1B"] > 0 ? 1 : 0) 
						+ ((int)dr["E1C"] > 0 ? 1 : 0) 
						+ ((int)dr["E1D"] > 0 ? 1 : 0) 
						+ ((int)dr["E1E"] > 0 ? 1 : 0) 
						+ ((int)dr["E1F"] > 0 ? 1 : 0) 
						+ ((int)dr["E1G"] > 0 ? 1 : 0) 
						+ ((int)dr["E1H"] > 0 ? 1 : 0) 
						+ ((int)dr["E1I"] > 0 ? 1 : 0) 
						+ ((int)dr["E1J"] > 0 ? 1 : 0) 
						+ ((int)dr["E1K"] > 0 ? 1 : 0) 
						+ ((int)dr["E1L"] > 0 ? 1 : 0) 
						+ ((int)dr["E1M"] > 0 ? 1 : 0) 
						+ ((int)dr["E1N"] > 0 ? 1 : 0) 
						+ ((int)dr["E1O"] > 0 ? 1 : 0) 
						+ ((int)dr["E1P"] > 0 ? 1 : 0))
						>= 3;

					if (btemp)
					{
						if (ADLScore > 16)
						{
							CMI_Codes.Add(22);
						}
						else if (ADLScore > 11)
						{
							CMI_Codes.Add(24);
						}
						else 
						{
							CMI_Codes.Add(26);
						}
					}
					else
					{
						if (ADLScore > 16)
						{
							CMI_Codes.Add(23);
						}
						else if (ADLScore > 11)
						{
							CMI_Codes.Add(25);
						}
						else 
						{
							CMI_Codes.Add(27);
						}
					}
				}
			}

			if (((int)dr["B1"] == 1 && !BinaryFormat.IsSetB((int)dr["N1"],0) && !BinaryFormat.IsSetB((int)dr["N1"],1) && !BinaryFormat.IsSetB((int)dr["N1"],2) && (int)dr["G1AA"] >= 4 && (int)dr["G1BA"] >= 4 && (int)dr["G1HA"] >= 4 && (int)dr["G1IA"] >= 4 && (int)dr["B4"] == -1)
				|| (int)dr["B4"] == 3
				|| (((int)dr["B2A"] == 1 ? 1 : 0) + ((int)dr["B4"] > 0 ? 1 : 0) + ((int)dr["C4"] > 0 ? 1 : 0) >= 2 && ((int)dr["B4"] >= 2 || (int)dr["C4"] >= 2)))
			{
				if (AdminFeeding_Or_AirformedSore)
				{
					shtAdminFeeding_Or_AirformedSore ++;
				}
				else
				{
					// ADL 10 or less uses the 28 to 31 codes, split by a nursing count of at least
					// 2 at six days and by ADL above 5. Higher ADL uses the 36 to 45 bands.
					if (ADLScore <= 10)
					{
						if (GetNursingCount(6) >= 2)
						{
							if (ADLScore > 5)
							{
								CMI_Codes.Add(28);
							}
							else
							{
								CMI_Codes.Add(30);
							}
						}
						else
						{
							if (ADLScore > 5)
							{
								CMI_Codes.Add(29);
							}
							else
							{
								CMI_Codes.Add(31);
							}
						}
					}
					else
					{
						if (GetNursingCount(6) >= 2)
						{
							if (ADLScore > 15)
							{
								CMI_Codes.Add(36);
							}
							else if (ADLScore > 10)
							{
								CMI_Codes.Add(38);
							}
							else if (ADLScore > 8)
							{
								CMI_Codes.Add(40);
							}
							else if (ADLScore > 5)
							{
								CMI_Codes.Add(40);
							}
							else 
							{
								CMI_Codes.Add(42);
							}
						}
						else
						{
							if (ADLScore > 15)
							{
								CMI_Codes.Add(37);
							}
							else if (ADLScore > 10)
							{
								CMI_Codes.Add(39);
							}
							else if (ADLScore > 8)
							{
								CMI_Codes.Add(41);
							}
							else if (ADLScore > 5)
							{
								CMI_Codes.Add(43);
							}
							else 
							{
								CMI_Codes.Add(45);
							}
						}
					}
				}
			}

			// The counter selects the code: above 3 gives 16, 2 or 3 gives 17, 0 or 1 gives 18.
			// Example: K5 bit 0 and P1A bit 2 with ADL 9 start at 2; two later matching blocks
			// make 4, giving 16.
			if (AdminFeeding_Or_AirformedSore)
			{
				if (shtAdminFeeding_Or_AirformedSore > 3)
				{
					CMI_Codes.Add(16);
				}
				else if (shtAdminFeeding_Or_AirformedSore > 1)
				{
					CMI_Codes.Add(17);
				}
				else
				{
					CMI_Codes.Add(18);
				}
			}

			// Applies only with ADL 10 or less, and adds 32 to 35 by nursing count and by ADL
			// above 5.
			if (((int)dr["E4AA"] >= 2 || (int)dr["E4BA"] >= 2 || (int)dr["E4CA"] >= 2 || (int)dr["E4DA"] >= 2 || (int)dr["E4EA"] >= 2 || BinaryFormat.IsSetB((int)dr["J1"],4) || BinaryFormat.IsSetB((int)dr["J1"],8)) && ADLScore <= 10)
			{
				if (GetNursingCount(6) >= 2)
				{
					if (ADLScore > 5)
					{
						CMI_Codes.Add(32);
					}
					else
					{
						CMI_Codes.Add(34);
					}
				}
				else
				{
					if (ADLScore > 5)
					{
						CMI_Codes.Add(33);
					}
					else
					{
						CMI_Codes.Add(35);
					}
				}
			}

			if (GetNursingCount(6) >= 2)
			{
				if (ADLScore > 15)
				{
					CMI_Codes.Add(36);
				}
				else if (ADLScore > 10)
				{
					CMI_Codes.Add(38);
				}
				else if (ADLScore > 8)
				{
					CMI_Codes.Add(40);
				}
				else if ( ADLScore > 5 )
				{
					CMI_Codes.Add(42);
				}
				else 
				{
					CMI_Codes.Add(44); 
				}
			}
			else
			{
				if (ADLScore > 15)
				{
					CMI_Codes.Add(37);
				}
				else if (ADLScore > 10)
				{
					CMI_Codes.Add(39);
				}
				else if (ADLScore > 8)
				{
					CMI_Codes.Add(41);
				}
				else if ( ADLScore > 5 )
				{
					CMI_Codes.Add(43);
				}
				else 
				{
					CMI_Codes.Add(45);
				}
			}
			
			//Category assignments for the adjusted CMI's
			if (AdminFeeding_Or_AirformedSore)
			{
				if (CMI_Codes.Contains(2) || CMI_Codes.Contains(3) || CMI_Codes.Contains(4))
				{
					if (ADLScore > 15)
					{
						CMI_Codes.Add(46);
					}
					else if (ADLScore > 6)
					{
						CMI_Codes.Add(47);
					}
				}

				if (CMI_Codes.Contains(5) || CMI_Codes.Contains(6) || CMI_Codes.Contains(7))
				{
					if (ADLScore > 15)
					{
						CMI_Codes.Add(48);
					}
					else if (ADLScore > 6)
					{
						CMI_Codes.Add(49);
					}
				}

				if (CMI_Codes.Contains(8) || CMI_Codes.Contains(9) || CMI_Codes.Contains(10))
				{
					if (ADLScore > 12)
					{
						CMI_Codes.Add(50);
					}
					else if (ADLScore > 6)
					{
						CMI_Codes.Add(51);
					}
				}

				if (CMI_Codes.Contains(11) || CMI_Codes.Contains(12) || CMI_Codes.Contains(13))
				{
					if (ADLScore > 14)
					{
						CMI_Codes.Add(52);
					}
					else if (ADLScore > 6)
					{
						CMI_Codes.Add(53);
					}
				}

				if (CMI_Codes.Contains(14) || CMI_Codes.Contains(15))
				{
					if (ADLScore > 6)
					{
						CMI_Codes.Add(54);
					}
				}
			}

			return CMI_Codes;
		}
		

		/// <summary>
		/// Returns 0 to 9 points. H3 bit 0 or 1 gives one point, P3A or P3B gives one, P3D or P3F
		/// gives one, and each of P3C, P3E, P3G, P3H, P3I and P3J gives one when it reaches
		/// iMinDays. Example with 6: P3A=7 and P3C=6 give 2.
		/// </summary>
		private int GetNursingCount(int iMinDays)
		{
			DataRow dr									= ds.Tables["MDS"].Rows[0];

			int temp								= 0;

			//Elements P3A, P3B, P3C, P3D, P3E, P3F, P3G, P3H, P3I, P3J 

			if (BinaryFormat.IsSetB((int)dr["H3"], 0) || BinaryFormat.IsSetB((int)dr["H3"], 1))
			{
				temp++;
			}

			if ((int)dr["P3A"] >= iMinDays || (int)dr["P3B"] >= iMinDays)
			{
				temp++;
			}

			if ((int)dr["P3C"] >= iMinDays)
			{
				temp++;
			}

			if ((int)dr["P3D"] >= iMinDays || (int)dr["P3F"] >= iMinDays)
			{
				temp++;
			}

			if ((int)dr["P3E"] >= iMinDays)
			{
				temp++;
			}

			if ((int)dr["P3G"] >= iMinDays)
			{
				temp++;
			}

			if ((int)dr["P3H"] >= iMinDays)
			{
				temp++;
			}

			if ((int)dr["P3I"] >= iMinDays)
			{
				temp++;
			}

			if ((int)dr["P3J"] >= iMinDays)
			{
				temp++;
			}

			return temp;
		}

		#endregion

		private void btnScore_Click(object sender, System.EventArgs e)
		{
			System.Int32 strErrorMessage;
			if (IsValid())
			{
				// ADLScore must be set here, before Score reads it.
				ADLScore = ScoreADL();

				System.Collections.ArrayList CMIArray = Score();

				// Same column choice as in Initialize: a date before the cutoff uses "CMI", and
				// otherwise "CMI53".
				string tempdate = "A3A"; 
				System.Data.DataRow dr=ds.Tables["MDS"].Rows[0]; 
 
				bool AfterDate = true; 
 
				if ((int)dr["xMDSFormID"] == 4 || (int)dr["xMDSFormID"] == 9) 
				{ 
					tempdate = "R4"; 
				} 
 
				if ((int)dr["xMDSFormID"] == 5 || (int)dr["xMDSFormID"] == 10) 
				{ 
					tempdate = "A4A"; 
				} 
 
				if (dr[tempdate] != System.DBNull.Value && System.DateTime.Compare(System.DateTime.Parse(dr[tempdate].ToString()) , System.DateTime.Parse("11/22/2005")) < 0 ) 
				{ 
					AfterDate = false; 
				} 
 
				string column = "CMI"; 
 
				if (AfterDate) 
				{ 
					column = "CMI53"; 
				} 

				DataRow xCMIRow;
				// Starts at 1.000, so a code replaces the default only when its value is at least
				// 1.000. Because of >=, a later code with an equal value wins; with [36, 40] both
				// at 1.2, 40 is kept.
				decimal CMI = new decimal(1.000);

				//Calculate RIC
				xCMIRow = ds.Tables["xCMI"].Rows.Find(new object[] {1,ds.Tables["FacilityAttribute"].Rows[0]["MDSCMICalculation"]});
				// The category 1 row sets the default xCMIID and xAcuityID kept when no listed
				// code reaches the starting index.
				xCMIID = (int)xCMIRow["xCMIID"];
				xAcuityID = 1;
				for (int i = 0; i < CMIArray.Count; i++)
				{
					//Before the cutoff date, skip the adjusted categories
					if (! (! AfterDate && (int)CMIArray[i] > 45))
					{
						//Find the CMI
						xCMIRow = ds.Tables["xCMI"].Rows.Find(new object[] {CMIArray[i],ds.Tables["FacilityAttribute"].Rows[0]["MDSCMICalculation"]});

						if (System.Convert.ToDecimal(xCMIRow[column]) >= CMI)
						{
							CMI = System.Convert.ToDecimal(xCMIRow[column]);
							xCMIID = (int)xCMIRow["xCMIID"];
							xAcuityID = (int)CMIArray[i];
						}
					}
				}

				// Saves the ADL score, category and xCMIID. Initialize then reloads ds and the
				// labels from the saved values before the tab is marked visited.
				strErrorMessage = wsMDS.SetMDSScore(MDSID, ADLScore, xAcuityID, xCMIID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());		
				
				Initialize(MDSID);
				TabVisited();
			}
		}

	}
}
