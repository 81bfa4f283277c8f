/*
 * Shows one row of a close form: an icon, a title, a date picker and two drop-down lists for
 * clinician and close reason. The caller constructs it, then calls Initialize with the lookup
 * tables and ids, and later calls IsValid, which reads the same controls and returns any error
 * text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Velreto.Client.Common;
using System.Windows.Forms;



namespace Velreto.Client.CarePlan
{
	/// <summary>
	/// Summary description for CloseControl.
	/// </summary>
	public class CloseControl : CustomUserControl
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblTitle;
		public Velreto.Client.Common.DateTimePickerCustom dtpcModifyDate;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public Velreto.Client.Common.CustomComboBox cmbClinician;
		public Velreto.Client.Common.CustomComboBox cmbCloseReason;
		public int CPSetID;
		public int TypeID;
		public int CPID;
        
		public CloseControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Must run before IsValid, since it fills both lists from the lookup set; it expects
		/// tables named Clinician and xCPCloseReason and sets the date to today in month/day/year
		/// form.
		/// </summary>
		public void Initialize(System.Drawing.Image icon, string Title, int CPSetID, DataSet dsLookup, int TypeID, int CPID)
		{
			this.CPSetID = CPSetID;
			pictureBox1.Image = icon; 
			lblTitle.Text = Title;
			this.TypeID = TypeID;
			this.CPID = CPID;
			this.dtpcModifyDate.Text = DateTime.Now.ToString("MM/dd/yyyy");

			// Active clinicians come first, then by name; the empty filter keeps every current
			// row.
			DataView viewClinician = new DataView(dsLookup.Tables["Clinician"], "", "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			cmbClinician.DataSource = viewClinician;
			cmbClinician.DisplayMember = "ClinicianName"; 		
			cmbClinician.ValueMember = "ClinicianID";
			// Moving to row 0 and then setting index -1 leaves nothing chosen, so the user has to
			// pick a clinician.
			cmbClinician.BindingContext[cmbClinician.DataSource].Position = 0;
			cmbClinician.SelectedIndex = -1;
            
			cmbCloseReason.DataSource = dsLookup.Tables["xCPCloseReason"];
			cmbCloseReason.DisplayMember = "Description"; 		
			cmbCloseReason.ValueMember = "xCPCloseReasonID";
		}

		/// <summary>
		/// Returns an empty string when all checks pass; otherwise one line per failed check, each
		/// starting with the title, so a title T with an empty date gives "T Date required".
		/// </summary>
		public string IsValid()
		{
			string validity = "";

			if( dtpcModifyDate.Text.Length > 0)
			{
				if (!dtpcModifyDate.CheckValidDate())
				{
					validity = validity + lblTitle.Text + " Invalid Date" + System.Environment.NewLine;
				}
			}
			else
			{
				validity = validity + lblTitle.Text + " Date required" + System.Environment.NewLine;
			}

			// SelectedIndex is -1 when nothing is chosen; index 0 is the list's blank entry, so it
			// is no choice either.
			if(cmbClinician.SelectedIndex <= 0)
			{
				validity = validity + lblTitle.Text + " Clinician required" + System.Environment.NewLine;
			}

			// The close reason list is bound straight to the table and starts on its row 0, the
			// blank entry, which is no choice.
			if(cmbCloseReason.SelectedIndex <= 0)
			{
				validity = validity + lblTitle.Text + " Reason required" + System.Environment.NewLine;
			}

            return validity;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed designer components are released, and only when disposing is true.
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dtpcModifyDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
            this.cmbCloseReason = new Velreto.Client.Common.CustomComboBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(24, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(208, 16);
            this.lblTitle.TabIndex = 1;
            // 
            // dtpcModifyDate
            // 
            this.dtpcModifyDate.AccessibleName = "Date";
            this.dtpcModifyDate.Location = new System.Drawing.Point(232, 0);
            this.dtpcModifyDate.MonthOnly = false;
            this.dtpcModifyDate.Name = "dtpcModifyDate";
            this.dtpcModifyDate.Size = new System.Drawing.Size(96, 24);
            this.dtpcModifyDate.TabIndex = 2;
            // 
            // cmbClinician
            // 
            this.cmbClinician.AccessibleName = "Clinician";
            this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClinician.Location = new System.Drawing.Point(336, 0);
            this.cmbClinician.Name = "cmbClinician";
            this.cmbClinician.Size = new System.Drawing.Size(160, 21);
            this.cmbClinician.TabIndex = 3;
            // 
            // cmbCloseReason
            // 
            this.cmbCloseReason.AccessibleName = "Close Reason";
            this.cmbCloseReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCloseReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCloseReason.Location = new System.Drawing.Point(504, 0);
            this.cmbCloseReason.Name = "cmbCloseReason";
            this.cmbCloseReason.Size = new System.Drawing.Size(160, 21);
            this.cmbCloseReason.TabIndex = 4;
            // 
            // CloseControl
            // 
            this.Controls.Add(this.cmbCloseReason);
            this.Controls.Add(this.cmbClinician);
            this.Controls.Add(this.dtpcModifyDate);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pictureBox1);
            this.Name = "CloseControl";
            this.Size = new System.Drawing.Size(672, 24);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
