/*
 * Holds the chosen payors as an XmlDocument and shows their names joined by commas. Choosing in
 * frmInsuranceMultiSelect, clearing, and setting PayorsXml from code all go through the PayorsXml
 * setter, which refreshes the box. The current document is passed to the form as the starting
 * selection and is replaced by the form's result only on OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Shows the payors chosen for a billing schedule by name, with buttons to choose them in
    /// frmInsuranceMultiSelect, list them, or clear them. PayorsXml is the Insurances document
    /// frmInsuranceMultiSelect builds (one Insurance element per payor, with InsuranceID,
    /// xInsuranceID and Name).
    /// </summary>
    public class ctlInsuranceMultiDisplay : UserControl
    {
        private TextBox txtPayors;
        public Button btnSelect;
        public Button btnDisplayPayors;
        public Button btnClear;

        private XmlDocument mxdPayors;
        private int mintFacilityID = int.MinValue;
        private bool mblnDefaultToAll;
        private bool mblnForceSubplansVisible;
        private DataTable mdtPayorsDeprecated;

        /// <summary>The ID of the schedule whose payors are shown; 0 for a new one.</summary>
        public int editMode;

        public ctlInsuranceMultiDisplay()
        {
            InitializeComponent();
        }

        public int FacilityID
        {
            get { return mintFacilityID; }
            set { mintFacilityID = value; }
        }

        public bool DefaultToAll
        {
            get { return mblnDefaultToAll; }
            set
            {
                mblnDefaultToAll = value;
                ShowNames();
            }
        }

        public bool ForceSubplansVisible
        {
            get { return mblnForceSubplansVisible; }
            set { mblnForceSubplansVisible = value; }
        }

        public DataTable PayorsDeprecated
        {
            get { return mdtPayorsDeprecated; }
            set { mdtPayorsDeprecated = value; }
        }

        public XmlDocument PayorsXml
        {
            get { return mxdPayors; }
            set
            {
                mxdPayors = value;
                ShowNames();
            }
        }

        /// <summary>
        /// Joins the Name attribute of each child of the root in document order, skipping nodes
        /// without one, such as comments or text. The separator goes only between names, so payors
        /// A and B give "A, B", and a null or empty document gives an empty string.
        /// </summary>
        private string Names(string separator)
        {
            string names = "";
            if (mxdPayors != null && mxdPayors.DocumentElement != null)
                foreach (XmlNode xn in mxdPayors.DocumentElement.ChildNodes)
                    if (xn.Attributes != null && xn.Attributes["Name"] != null)
                        names += (names.Length > 0 ? separator : "") + xn.Attributes["Name"].Value;
            return names;
        }

        private void ShowNames()
        {
            string names = Names(", ");
            // Empty text becomes "All" only when DefaultToAll is set.
            txtPayors.Text = names.Length == 0 && mblnDefaultToAll ? "All" : names;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (frmInsuranceMultiSelect frm = new frmInsuranceMultiSelect())
            {
                frm.FacilityID = mintFacilityID;
                frm.ForceSubplansVisible = mblnForceSubplansVisible;
                frm.Initialize(mxdPayors);
                frm.StartPosition = FormStartPosition.CenterParent;
                // On Cancel the current document and text stay as they were.
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    PayorsXml = frm.xdInsurance;
            }
        }

        private void btnDisplayPayors_Click(object sender, EventArgs e)
        {
            // Lists one payor per line; with no payors chosen, the message is empty.
            MessageBox.Show(this.FindForm(), Names("\r\n"), "Payors");
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing stores an empty Insurances root rather than null, so PayorsXml stays a
            // readable document. The box then shows "All" or nothing.
            XmlDocument xd = new XmlDocument();
            xd.LoadXml("<Insurances />");
            PayorsXml = xd;
        }

        private void InitializeComponent()
        {
            this.txtPayors = new TextBox();
            this.btnSelect = new Button();
            this.btnDisplayPayors = new Button();
            this.btnClear = new Button();
            this.SuspendLayout();
            this.txtPayors.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPayors.BackColor = System.Drawing.SystemColors.Window;
            this.txtPayors.Location = new System.Drawing.Point(0, 1);
            this.txtPayors.Name = "txtPayors";
            this.txtPayors.ReadOnly = true;
            this.txtPayors.Size = new System.Drawing.Size(285, 21);
            this.txtPayors.TabStop = false;
            this.btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelect.Location = new System.Drawing.Point(288, 0);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(30, 23);
            this.btnSelect.Text = "...";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnDisplayPayors.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDisplayPayors.Location = new System.Drawing.Point(320, 0);
            this.btnDisplayPayors.Name = "btnDisplayPayors";
            this.btnDisplayPayors.Size = new System.Drawing.Size(30, 23);
            this.btnDisplayPayors.Text = "?";
            this.btnDisplayPayors.Click += new EventHandler(this.btnDisplayPayors_Click);
            this.btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClear.Location = new System.Drawing.Point(352, 0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(30, 23);
            this.btnClear.Text = "X";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.Controls.Add(this.txtPayors);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnDisplayPayors);
            this.Controls.Add(this.btnClear);
            this.Name = "ctlInsuranceMultiDisplay";
            this.Size = new System.Drawing.Size(382, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
