/*
 * Shows one field as a row: its name on the left, an access-level drop-down on the right and a
 * thin line underneath. The three-argument constructor stores the field id, name and level. It
 * then binds the drop-down to a fixed table of levels 0 to 3 and selects the level it was given.
 * When the user commits a new choice, the handler copies that value into the stored level, so
 * xSecurityLevel then returns the edited value.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
    public class PanelFieldSecurityControl : UserControl
    {
        private Label lblFieldName;

        private string fieldname;
        public string FieldName { get { return fieldname; } set { fieldname = value; } }

        private int xsecuritylevel;
        public int xSecurityLevel { get { return xsecuritylevel; } set { xsecuritylevel = value; } }

        private int xfieldid;
        public int xFieldID { get { return xfieldid; } set { xfieldid = value; } }
        
        private CustomComboBox cmbAccessLevel;
        private ctlLine ctlLine1;
        private System.ComponentModel.Container components;



        public PanelFieldSecurityControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
          
        }
        /// <summary>
        /// The parameterless constructor leaves the drop-down unbound and the label showing its
        /// designer text; this one fills both.
        /// </summary>
        public PanelFieldSecurityControl(int xFieldID,  string FieldName, int xSecurityLevel)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            fieldname = FieldName;
            xsecuritylevel=xSecurityLevel;
            xfieldid=xFieldID;

            //Create the SecurityLevel DataTable
            DataTable dt = new DataTable("xSecurityLevel");
            // The id column is typed int, so the handler's direct (int) cast of SelectedValue
            // succeeds.
            dt.Columns.Add("xSecurityLevelID", typeof(int));
            dt.Columns.Add("Description", typeof(string));
            dt.Rows.Add(0, "None Set");
            dt.Rows.Add(1, "Read Only");
            dt.Rows.Add(2, "Read Write");            
            dt.Rows.Add(3, "No Access");
            //Set the Combo box to the new security level table.
            cmbAccessLevel.DataSource = dt;
            cmbAccessLevel.DisplayMember = "Description";
            cmbAccessLevel.ValueMember = "xSecurityLevelID";
            
            //Set the field name label
            lblFieldName.Text = fieldname;
            //Select the correct security level
            cmbAccessLevel.SelectedValue = xSecurityLevel;
        }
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

        private void cmbAccessLevel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            xsecuritylevel=(int)((CustomComboBox)sender).SelectedValue;
        }

        private void InitializeComponent()
        {
            this.lblFieldName = new System.Windows.Forms.Label();
            this.cmbAccessLevel = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.SuspendLayout();
            // 
            // lblFieldName
            // 
            this.lblFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFieldName.Location = new System.Drawing.Point(0, 1);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(272, 20);
            this.lblFieldName.TabIndex = 0;
            this.lblFieldName.Text = "label1";
            this.lblFieldName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbAccessLevel
            // 
            this.cmbAccessLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccessLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAccessLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccessLevel.Location = new System.Drawing.Point(280, 0);
            this.cmbAccessLevel.Name = "cmbAccessLevel";
            this.cmbAccessLevel.Size = new System.Drawing.Size(152, 21);
            this.cmbAccessLevel.TabIndex = 1;
            this.cmbAccessLevel.SelectionChangeCommitted += new System.EventHandler(this.cmbAccessLevel_SelectionChangeCommitted);
            // 
            // ctlLine1
            // 
            this.ctlLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(0, 23);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(440, 1);
            this.ctlLine1.TabIndex = 2;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // PanelFieldSecurityControl
            // 
            this.Controls.Add(this.ctlLine1);
            this.Controls.Add(this.cmbAccessLevel);
            this.Controls.Add(this.lblFieldName);
            this.Name = "PanelFieldSecurityControl";
            this.Size = new System.Drawing.Size(440, 24);
            this.ResumeLayout(false);

        }
    }
}
