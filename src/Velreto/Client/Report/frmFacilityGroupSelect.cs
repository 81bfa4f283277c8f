/*
 * Shows a dialog for picking one facility group. The caller passes the current ID to Initialize,
 * which loads the groups from the server into dsGroup and fills the check list with an All
 * Facilities entry followed by one entry per row, checking the one that matches. Select takes the
 * first checked value as FacilityGroupID, looks up its name in dsGroup, and closes with OK. Cancel
 * closes with Cancel and leaves both public fields as they were.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Report
{
	/// <summary>
	/// Summary description for frmFacilityGroupSelect.
	/// </summary>
	public class frmFacilityGroupSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// 0 stands for the All Facilities entry. Initialize sets this as the preselected ID, and a
		/// selection overwrites it.
		/// </summary>
		public int FacilityGroupID = 0;
        /// <summary>
        /// Holds the result of the last Initialize call. btnSelect_Click searches its FacilityGroup
        /// table to turn a chosen ID into a description.
        /// </summary>
        private System.Data.DataSet dsGroup;
		private System.ComponentModel.IContainer components;
        private CheckBoxList chkGroup;
        private VelretoButton btnSelect;
        private VelretoButton btnCancel;
        /// <summary>
        /// Only btnSelect_Click sets this, so it stays empty until a selection is made.
        /// </summary>
        public string FacilityGroupName = "";
		
		public frmFacilityGroupSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			CenterToScreen();

		}

		public void Initialize(int FacilityGroupID)
		{
			this.FacilityGroupID = FacilityGroupID;
            Velreto.Server.Report Report = new Velreto.Server.Report();
            // The group list is fetched from the server on every Initialize, using a key from the
            // cached SecurityContext.
            dsGroup = Report.FacilityGroupSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			chkGroup.Clear();
            bool Selected = false;
            if (FacilityGroupID == 0)
            {
                Selected = true;
            }

            // The All Facilities entry carries value 0, so an ID of 0 preselects it.
            chkGroup.AddItem("All Facilities", false, Selected, "0", "");
            foreach (System.Data.DataRow Row in dsGroup.Tables["FacilityGroup"].Rows)
            {
                // Selected is reset for each row, so only rows whose ID equals the argument start
                // checked.
                Selected = false;
                // The unboxing cast throws unless the column holds Int32 values.
                if ((int)Row["FacilityGroupID"] == FacilityGroupID)
                {
                    Selected = true;
                }
                // The ID is stored as the item's value text, so ID 7 becomes "7". btnSelect_Click
                // parses it back with Convert.ToInt32.
                chkGroup.AddItem(Row["Description"].ToString(), false, Selected, Row["FacilityGroupID"].ToString(), "");
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// The list allows several checks, but only the first checked value is used.
			if (chkGroup.GetChecked().Count>0)
            {
                FacilityGroupID = Convert.ToInt32(chkGroup.GetChecked()[0].ToString());
                // Zero needs no lookup because the All Facilities entry comes from no row in
                // dsGroup.
                if (FacilityGroupID == 0)
                {
                    FacilityGroupName = "All Facilities";
                }
                else
                {
                    // If no row matches, FacilityGroupName keeps its previous value.
                    DataRow[] FoundRows = dsGroup.Tables["FacilityGroup"].Select("FacilityGroupID=" + FacilityGroupID.ToString());
                    if (FoundRows.GetLength(0) > 0)
                    {
                        FacilityGroupName = FoundRows[0]["Description"].ToString();
                    }
                }
                // Setting DialogResult before Close lets the caller see OK and then read
                // FacilityGroupID and FacilityGroupName.
                this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
                // The dialog stays open with no result until a group is checked.
                MessageBox.Show ("You must select a group first.");
            }
		}

		#region Windows Form Designer generated code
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
		#endregion
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFacilityGroupSelect));
            this.chkGroup = new Velreto.Client.Common.CheckBoxList();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // chkGroup
            // 
            this.chkGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGroup.AutoScroll = true;
            this.chkGroup.BackColor = System.Drawing.SystemColors.Window;
            this.chkGroup.EnableInside = true;
            this.chkGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGroup.HasChanged = false;
            this.chkGroup.LabelSize = 3;
            this.chkGroup.ListType = Velreto.Client.Common.CheckBoxListType.MultiCheck;
            this.chkGroup.Location = new System.Drawing.Point(12, 12);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(331, 311);
            this.chkGroup.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(177, 329);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(80, 32);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(263, 329);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmFacilityGroupSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 373);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.chkGroup);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFacilityGroupSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select Facility Group";
            this.ResumeLayout(false);
        }
    }
}
