/*
 * A modal picker that loads care plan meetings for the current org unit from the server and lists
 * them in a read-only grid. The list is sorted by MeetingDateTime, and the notes of the
 * highlighted row are shown below it. Every handler reads the view dv through the form's
 * BindingContext currency manager, and dv is created only by Initialize or ReloadGrid, so
 * Initialize runs before the form is used. The radio buttons reload the list as recent or all
 * meetings. After the form closes, the caller reads iMeetingID, strTitle, MeetingDate and
 * MeetingLocation, and -999 in iMeetingID means no meeting was chosen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Data;

namespace Velreto.Client.CarePlan
{
	public class FormMeetingSelect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		private Velreto.Client.Common.VelretoButton btnSelect;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.GroupBox gpOptions;
		private System.Windows.Forms.RadioButton rbRecent;
		private System.Windows.Forms.RadioButton rbAll;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtNotes;
		private Velreto.Client.Common.DataGridCustom dgMeeting;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the id of the highlighted row while the dialog is open, so CurrentCellChanged acts
		/// only when the row really changes. It is set to -999 on Cancel, or when Select is pressed
		/// with no current row.
		/// </summary>
		public int iMeetingID;
		public string strTitle = "";
		DataSet ds;
		DataView dv;
		/// <summary>
		/// False while ds and dv are being replaced, and true once the grid is bound to the new
		/// view.
		/// </summary>
		bool bInit = false;
		/// <summary>
		/// MeetingDate and MeetingLocation are filled only by btnSelect_Click and are cleared by
		/// btnCancel_Click.
		/// </summary>
		public DateTime MeetingDate;
		public string MeetingLocation;

		public FormMeetingSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.CenterToScreen();

		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMeetingSelect));
            this.dgMeeting = new Velreto.Client.Common.DataGridCustom();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.gpOptions = new System.Windows.Forms.GroupBox();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbRecent = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgMeeting)).BeginInit();
            this.gpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgMeeting
            // 
            this.dgMeeting.AllowSorting = false;
            this.dgMeeting.BackColor = System.Drawing.Color.White;
            this.dgMeeting.BackgroundColor = System.Drawing.Color.White;
            this.dgMeeting.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgMeeting.CaptionVisible = false;
            this.dgMeeting.DataMember = "";
            this.dgMeeting.EpisodeNumber = "";
            this.dgMeeting.FlatMode = true;
            this.dgMeeting.ForeColor = System.Drawing.Color.Black;
            this.dgMeeting.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgMeeting.Location = new System.Drawing.Point(8, 48);
            this.dgMeeting.MultipleEpisodes = false;
            this.dgMeeting.MultiSelect = false;
            this.dgMeeting.Name = "dgMeeting";
            this.dgMeeting.PanelName = "";
            this.dgMeeting.ParentRowsVisible = false;
            this.dgMeeting.ReadOnly = true;
            this.dgMeeting.RowHeadersVisible = false;
            this.dgMeeting.SelectionBackColor = System.Drawing.Color.White;
            this.dgMeeting.SelectionForeColor = System.Drawing.Color.Black;
            this.dgMeeting.Size = new System.Drawing.Size(576, 264);
            this.dgMeeting.TabIndex = 1;
            this.dgMeeting.CurrentCellChanged += new System.EventHandler(this.dgMeeting_CurrentCellChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(418, 422);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(80, 32);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(504, 422);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 320);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Meeting Notes";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(8, 336);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            this.txtNotes.Size = new System.Drawing.Size(576, 80);
            this.txtNotes.TabIndex = 6;
            // 
            // gpOptions
            // 
            this.gpOptions.Controls.Add(this.rbAll);
            this.gpOptions.Controls.Add(this.rbRecent);
            this.gpOptions.Location = new System.Drawing.Point(400, 0);
            this.gpOptions.Name = "gpOptions";
            this.gpOptions.Size = new System.Drawing.Size(184, 40);
            this.gpOptions.TabIndex = 7;
            this.gpOptions.TabStop = false;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(109, 14);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(66, 17);
            this.rbAll.TabIndex = 1;
            this.rbAll.Text = "Show All";
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbRecent
            // 
            this.rbRecent.AutoSize = true;
            this.rbRecent.Checked = true;
            this.rbRecent.Location = new System.Drawing.Point(8, 14);
            this.rbRecent.Name = "rbRecent";
            this.rbRecent.Size = new System.Drawing.Size(90, 17);
            this.rbRecent.TabIndex = 0;
            this.rbRecent.TabStop = true;
            this.rbRecent.Text = "Show Recent";
            this.rbRecent.Click += new System.EventHandler(this.rbRecent_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F);
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 18);
            this.label1.TabIndex = 8;
            this.label1.Text = "Select Meeting";
            // 
            // FormMeetingSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(588, 462);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gpOptions);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.dgMeeting);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMeetingSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Meeting";
            ((System.ComponentModel.ISupportInitialize)(this.dgMeeting)).EndInit();
            this.gpOptions.ResumeLayout(false);
            this.gpOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public void Initialize()
		{
			bInit = false;
			Velreto.Server.Careplan ServerMethods =  new Velreto.Server.Careplan();
			ds = new DataSet();
			ds  = (DataSet) ServerMethods.MeetingSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, 1,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			CommonFunctions.TZProcessDataSet(ds, "server", "facility"); 
			dgMeeting.DataSource = null;
			// Column styles are added only once, so calling Initialize again does not stack
			// duplicate table styles.
			if (dgMeeting.TableStyles.Count == 0)
			{
				DataGridTableStyle dgts = new DataGridTableStyle();  
				dgts.MappingName = "CPMeeting";
				dgts.RowHeadersVisible = false;
				dgts.AllowSorting = false;

				DataGridTextBoxColumnCustom col0 = new DataGridTextBoxColumnCustom();
				col0.MappingName = "MeetingDate"; col0.HeaderText = "Date"; ((DataGridTextBoxColumn) col0).Format = "MM/dd/yyyy"; col0.Width= 73;
				dgts.GridColumnStyles.Add(col0);
				
				DataGridTextBoxColumnCustom col1 = new DataGridTextBoxColumnCustom();
				// The pattern puts a colon before the AM/PM designator, so a time renders like
				// 02:30:PM.
				col1.MappingName = "MeetingTime"; col1.HeaderText = "Time"; ((DataGridTextBoxColumn) col1).Format = "hh:mm:tt"; col1.Width= 75;
				dgts.GridColumnStyles.Add(col1);			

				DataGridTextBoxColumnCustom col2 = new DataGridTextBoxColumnCustom();
				col2.MappingName = "Title"; col2.HeaderText = "Title"; col2.Width= 270;
				dgts.GridColumnStyles.Add(col2);			

				DataGridTextBoxColumnCustom col3 = new DataGridTextBoxColumnCustom();
				col3.MappingName = "Location"; col3.HeaderText = "Location"; col3.Width=150;
				dgts.GridColumnStyles.Add(col3);			
			
				dgMeeting.TableStyles.Add(dgts);
			}
			// The view wraps a copy of the "CPMeeting" table, sorted by MeetingDateTime. The table
			// name must match the table style's MappingName, or the grid ignores the column layout
			// built above.
			dv = new DataView(ds.Tables["CPMeeting"].Copy(), "", "MeetingDateTime", DataViewRowState.CurrentRows);
			dgMeeting.DataSource = dv;
			bInit = true;

			if (dv.Count > 0)
			{
				// This is the currency manager the grid binds to, so setting its Position moves
				// the grid's selected row.
				CurrencyManager cmDE = (CurrencyManager)this.BindingContext[dv];
				// The view sorts ascending, so row 0 is the meeting with the earliest
				// MeetingDateTime.
				cmDE.Position = 0;
				iMeetingID = (int) dv[cmDE.Position]["CPMeetingID"];
				strTitle = dv[cmDE.Position]["Title"].ToString();
				PositionGrid(iMeetingID);

			}
			// This also runs when the view is empty, so notes left from an earlier load are
			// cleared.
			PopulateUI();
		}

		private void dgMeeting_CurrentCellChanged(object sender, System.EventArgs e)
		{
			CurrencyManager cmDE = (CurrencyManager)this.BindingContext[dv];
			// bInit is false while the grid is being rebound. Setting DataSource raises
			// CurrentCellChanged, and this check keeps that event from reading the view or
			// overwriting the current selection.
			if (bInit && (int) dv[cmDE.Position]["CPMeetingID"] != iMeetingID)
			{
				iMeetingID = (int) dv[cmDE.Position]["CPMeetingID"];
				strTitle = dv[cmDE.Position]["Title"].ToString();
				// The currency manager is already on this row, so PositionGrid sets the same
				// position again.
				PositionGrid((int) dv[cmDE.Position]["CPMeetingID"]);
				PopulateUI();
			}
		}

		/// <summary>
		/// Finds MeetingID by a linear scan of dv in its sorted order, which is the same order the
		/// currency manager indexes. For example, with view ids 7, 3, 9 and MeetingID 9, the loop
		/// stops at i = 2, and that becomes the position.
		/// </summary>
		private void PositionGrid(int MeetingID)
		{
			CurrencyManager cmDE = (CurrencyManager)this.BindingContext[dv];
			int i = 0;
			bool found = false;
			foreach (DataRowView row in this.dv)
			{
				if ((int)row["CPMeetingID"] == MeetingID) 
				{
					found = true;
					break;
				}
				i++;
			}
			// If the id is not in the view, the grid position is left unchanged.
			if (found)
			{
				cmDE.Position = i;
			}
		}

		
		/// <summary>
		/// Shows the Notes column of whichever row the currency manager is on.
		/// </summary>
		private void PopulateUI()
		{
			CurrencyManager cmDE = (CurrencyManager)this.BindingContext[dv];
			txtNotes.Text = "";
			// Position is -1 when the view has no rows, so the notes stay blank.
			if (cmDE.Position >= 0)
			{
				DataRowView drv = this.dv[cmDE.Position];
				txtNotes.Text = drv["Notes"].ToString();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// -999 tells the caller that the dialog was cancelled, and the other result fields are
			// reset.
			iMeetingID = -999;
			strTitle = "";
			MeetingLocation = "";
			MeetingDate = new DateTime();
			this.Close();
		}

		private void rbRecent_Click(object sender, System.EventArgs e)
		{
			ReloadGrid(true);
		}

		/// <summary>
		/// Repeats the data load of Initialize but does not build column styles. It relies on the
		/// "CPMeeting" table style that Initialize already added.
		/// </summary>
		private void ReloadGrid(bool Recent)
		{
			Velreto.Server.Careplan ServerMethods =  new Velreto.Server.Careplan();
		
			bInit = false;
			// 1 requests recent meetings and 0 requests all. Initialize passes 1 to match
			// rbRecent, which starts checked.
			ds  = (DataSet)ServerMethods.MeetingSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, (Recent ? 1 : 0),((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			CommonFunctions.TZProcessDataSet(ds, "server", "facility"); 
			dgMeeting.DataSource = null;
			dv = new DataView(ds.Tables["CPMeeting"].Copy(), "", "MeetingDateTime", DataViewRowState.CurrentRows);
			dgMeeting.DataSource = dv;
			bInit = true;
			CurrencyManager cmDE = (CurrencyManager)this.BindingContext[dv];
			cmDE.Position = 0;
			if (dv.Count > 0)
			{
				iMeetingID = (int) dv[cmDE.Position]["CPMeetingID"];
				strTitle = dv[cmDE.Position]["Title"].ToString();
			}
			// If the new view is empty, iMeetingID keeps its value from the previous list.
			// PositionGrid then finds no match, and PopulateUI clears the notes.
			PositionGrid(iMeetingID );
			PopulateUI();
		}
		
		/// <summary>
		/// CheckedChanged also fires when rbAll is unchecked. Clicking rbRecent raises it before
		/// rbRecent_Click, which then reloads the recent list, so that list is what stays shown.
		/// </summary>
		private void rbAll_CheckedChanged(object sender, System.EventArgs e)
		{
			ReloadGrid(false); 
		}

		/// <summary>
		/// Copies the current row into all four result fields before checking the id. When the id
		/// is not positive, those fields still hold that row's values while the dialog stays open.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			CurrencyManager cmDE = (CurrencyManager)this.BindingContext[dv];
			if (cmDE.Position > -1)
			{
				iMeetingID = (int) dv[cmDE.Position]["CPMeetingID"];
				strTitle = dv[cmDE.Position]["Title"].ToString();
				MeetingDate = (DateTime) dv[cmDE.Position]["MeetingDate"];
				MeetingLocation = dv[cmDE.Position]["Location"].ToString();
				// A row whose id is not positive keeps the dialog open and prompts the user.
				if (iMeetingID > 0)
				{
					this.Close();
				}
				else 
				{
					MessageBox.Show("Please select a meeting.");
				}
			}
			else
			{
				// With no current row, the result is marked as cancelled but the dialog does not
				// close.
				iMeetingID = -999;
			}
		}

	}
}
