/*
 * Provides a report-parameter control that shows one chosen insurance entry as "master / payor"
 * text, lets the user pick or clear it through a selection dialog, and saves it to or restores it
 * from an XML Parameter element. Initialize reads the caption and option flags from a report
 * definition node. The Select button copies those flags into frmInsurancePayorSelection and reads
 * the result back from it. The Clear button and the InsuranceID setter both pass through
 * SetInsuranceName, which keeps the label and PayorName in step. The value int.MinValue in the
 * insurance ID field means "nothing selected" throughout, and GetResult writes it as 0, which
 * SetResult reads back as int.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;

namespace Velreto.Client.Report
{
    public class CtrlInsurancePayorDisplay : UserControl, iReportParm
    {
        System.Int32 Required;
        /// <summary>
        /// int.MinValue is the "no selection" marker tested by the setter, the Select and Clear
        /// handlers, IsValid and GetResult.
        /// </summary>
        private int mintInsuranceID = int.MinValue;
        private int mintFacilityID = int.MinValue;

        private bool mblnAllowInsuranceSelection = true;
        private bool mblnAllowPayorSelection = true;
        private bool mblnAllowPlanSelection = true;
        private bool mblnAllowSubPlanSelection = true;
        /// <summary>
        /// Created on first read by the AllowedInsuranceIDSelections getter, so callers always get
        /// a list, never null.
        /// </summary>
        private List<int> mlstAllowedInsuranceIDSelections;
        private List<int> mintSelectedInsuranceIDs;
        private bool mShowListPrice = false;

        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("Insurance Details")]
        private bool requirePayorSelection = false;

        /// <summary>
        /// Decides what an empty selection shows: "… / All" when true, or a grey italic "Select..."
        /// prompt when false.
        /// </summary>
        private bool mblnDefaultToAll = true;
        private System.Data.DataTable mdtPayorsDeprecated = null;
        private string mstrMasterName = "";
        private int mintMasterID = 0;
        private string mstrPayorName = "";

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private GroupBox groupBox1;
        private VelretoButton btnClear;
        private VelretoButton btnSelect;
        private Label lblInsuranceName;

        public event IntegerValueEventHandler InsuranceSelected;

        public CtrlInsurancePayorDisplay()
        {
            InitializeComponent();
            // With MasterName still empty, this shows "All / All" by default, or "Select..." when
            // DefaultToAll is false.
            SetInsuranceName(String.Empty);
        }

        public void Initialize(System.Xml.XmlNode Node)
        {
            // This read sits outside any try block, so a node without @name throws out of
            // Initialize.
            this.groupBox1.Text = Node.SelectSingleNode("@name").Value;
            // Each optional attribute has its own try block. A missing attribute makes
            // SelectSingleNode return null, the .Value access throws, and the catch leaves the
            // current setting unchanged, so one absent flag does not stop the rest.
            try
            {
                Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
            }
            catch { }

            try
            {
                System.String s = Node.SelectSingleNode("@default").Value;
            }
            catch { }

            try
            {
                System.String s = Node.SelectSingleNode("@all").Value;
            }
            catch { }

            try
            {
                // Only the exact string "1" turns a flag on. Any other value present, such as
                // "true", turns it off.
                this.AllowSubPlanSelection = Node.SelectSingleNode("@showsubplan").Value == "1";
			}
            catch { }

            try
            {
                this.AllowPlanSelection = Node.SelectSingleNode("@showplan").Value == "1";
			}
            catch { }

            try
            {
                this.AllowInsuranceSelection = Node.SelectSingleNode("@allowmaster").Value == "1";
			}
            catch { }
            try
            {
                this.RequirePayorSelection = Node.SelectSingleNode("@requirepayor").Value == "1";
            }
            catch { }
            try
            {
                this.ShowListPrice = Node.SelectSingleNode("@showlistprice").Value == "1";
            }
            catch { }
		}

        public bool ShowListPrice
        {
            get { return mShowListPrice; }
            set { mShowListPrice = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Insurance Details")]
        public int InsuranceID
        {
            get
            {
                return this.mintInsuranceID;
            }
            set
            {
                // The field is stored first because rBuildNamePath and the checks below read it. A
                // later SetInsuranceName call also rewrites PayorName from the looked-up path.
                this.mintInsuranceID = value;
                string InsuranceName = "";

                if (mintInsuranceID > int.MinValue)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Four slots, one per hierarchy level. rBuildNamePath fills the slot at the
                    // row's level, minus one, and then each ancestor's slot.
                    System.String[] pathNames = new System.String[4] { "", "", "", "" };
                    rBuildNamePath(this.mintInsuranceID, ref pathNames);
                    // Slot 0 (the top level) is blanked because the master name is shown
                    // separately by SetInsuranceName as the prefix.
                    pathNames[0] = "";
                    System.Int32 cnt = 0;
                    foreach (System.String s in pathNames)
                    {
                        if (s.Length > 0)
                        {
                            cnt++;
                        }
                    }
                    if (cnt > 0)
                    {
                        // Joins cnt entries starting at slot 1, which assumes the filled levels
                        // are contiguous. Example: levels 1–3 give ["M","Payor","Plan",""], then
                        // ["","Payor","Plan",""], so cnt=2 and the result is "Payor / Plan". A
                        // level-1 ID leaves cnt=0 and an empty name.
                        InsuranceName = string.Join(" / ", pathNames, 1, cnt);
                    }
                    Cursor.Current = Cursors.Default;
                }
                SetInsuranceName(InsuranceName);
            }
        }

        public string Text
        {
            get { return lblInsuranceName.Text; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Insurance Details")]
        public int FacilityID
        {
            get
            {
                return this.mintFacilityID;
            }
            set
            {
                this.mintFacilityID = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Insurance Details")]
        public List<int> AllowedInsuranceIDSelections
        {
            get
            {
                if (mlstAllowedInsuranceIDSelections == null)
                {
                    mlstAllowedInsuranceIDSelections = new List<int>();
                }
                return mlstAllowedInsuranceIDSelections;
            }
            set
            {
                mlstAllowedInsuranceIDSelections = value;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Insurance Details")]
        public bool AllowInsuranceSelection
        {
            get
            {
                return this.mblnAllowInsuranceSelection;
            }
            set
            {
                this.mblnAllowInsuranceSelection = value;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Insurance Details")]
        public bool AllowPayorSelection
        {
            get
            {
                return this.mblnAllowPayorSelection;
            }
            set
            {
                this.mblnAllowPayorSelection = value;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Insurance Details")]
        public bool AllowPlanSelection
        {
            get
            {
                return this.mblnAllowPlanSelection;
            }
            set
            {
                this.mblnAllowPlanSelection = value;
            }
        }

        public bool RequirePayorSelection
        {
            get
            {
                return this.requirePayorSelection;
            }
            set
            {
                this.requirePayorSelection = value;
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Insurance Details")]
        public bool AllowSubPlanSelection
        {
            get
            {
                return this.mblnAllowSubPlanSelection;
            }
            set
            {
                this.mblnAllowSubPlanSelection = value;
            }
        }

        public bool DefaultToAll
        {
            get
            {
                return this.mblnDefaultToAll;
            }
            set
            {
                this.mblnDefaultToAll = value;
            }
        }

        public DataTable PayorsDeprecated
        {
            get
            {
                return mdtPayorsDeprecated;
            }
            set
            {
                mdtPayorsDeprecated = value;
            }
        }

        public int MasterID
        {
            get { return mintMasterID; }
            set { mintMasterID = value; }
        }

        public string MasterName
        {
            get { return mstrMasterName; }
            set { mstrMasterName = value; }
        }

        public string PayorName
        {
            get { return mstrPayorName; }
            set { mstrPayorName = value; }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new Velreto.Client.Common.VelretoButton();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.lblInsuranceName = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.lblInsuranceName);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 58);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Icon = "del_16";
            this.btnClear.Location = new System.Drawing.Point(712, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.ReadOnlyDisabled = false;
            this.btnClear.Size = new System.Drawing.Size(32, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(679, 24);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(32, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblInsuranceName
            // 
            this.lblInsuranceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInsuranceName.AutoEllipsis = true; 
            this.lblInsuranceName.Location = new System.Drawing.Point(23, 24);
            this.lblInsuranceName.Name = "lblInsuranceName";
            this.lblInsuranceName.Size = new System.Drawing.Size(650, 23);
            this.lblInsuranceName.TabIndex = 3;
            this.lblInsuranceName.Text = "value";
            this.lblInsuranceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtrlInsurancePayorDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "CtrlInsurancePayorDisplay";
            this.Size = new System.Drawing.Size(778, 58);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region Function handlers

        /// <summary>
        /// Recursively walks the cached "Insurance" table from a row up through ParentID links,
        /// writing each row's Name at the index given by its xInsuranceID level. An ID with no
        /// matching row leaves the array untouched.
        /// </summary>
        private void rBuildNamePath(System.Int32 pID, ref System.String[] pPathNames)
        {
            DataSet oCache = (DataSet)(Cache.GetCacheObject("InsuranceSupport"));
            DataRow[] Rows = oCache.Tables["Insurance"].Select("InsuranceID = " + pID);
            if (Rows.Length > 0)
            {
                // The level must be between 1 and 4 to index the four-slot array. Recursion stops
                // at level 1, so each call moves one level toward the root.
                System.Int32 r = Convert.ToInt32(Rows[0]["xInsuranceID"]);
                pPathNames[r - 1] = Rows[0]["Name"].ToString();
                if (r > 1)
                {
                    rBuildNamePath(Convert.ToInt32(Rows[0]["ParentID"]), ref pPathNames);
                }
            }
        }
        #endregion

        #region Event handlers
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            frmInsurancePayorSelection ofrmSelect = new frmInsurancePayorSelection();
            ofrmSelect.ShowListPrice = ShowListPrice;
            // Initialize is called with the facility before the selection flags are assigned.
            ofrmSelect.Initialize(this.FacilityID);
            ofrmSelect.AllowedInsuranceIDSelections = AllowedInsuranceIDSelections;
            ofrmSelect.AllowInsuranceSelection = AllowInsuranceSelection;
            ofrmSelect.AllowPayorSelection = AllowPayorSelection;
            ofrmSelect.RequirePayorSelection = RequirePayorSelection;
            ofrmSelect.AllowPlanSelection = AllowPlanSelection;
            ofrmSelect.AllowSubPlanSelection = AllowSubPlanSelection;

            // Preselects the current entry in the dialog only when one is set.
            if (mintInsuranceID != int.MinValue)
            {
                ofrmSelect.SelectedID = mintInsuranceID;
            }
            ofrmSelect.StartPosition = FormStartPosition.CenterParent;
            if (ofrmSelect.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                // The field is written directly, bypassing the InsuranceID setter and its cache
                // lookup, because the dialog supplies the display name itself.
                this.mintInsuranceID = ofrmSelect.SelectedID;
                mintMasterID = ofrmSelect.MasterID;
                // The master name is updated before SetInsuranceName so the label's prefix shows
                // the newly chosen master.
                mstrMasterName = ofrmSelect.MasterText;
                SetInsuranceName(ofrmSelect.SelectedName);
                mintSelectedInsuranceIDs = ofrmSelect.SelectedInsuranceIDs;
                if (InsuranceSelected != null)
                {
                    InsuranceSelected(this, new Velreto.Client.Common.IntegerValueEventArgs(mintInsuranceID));
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // These names are set before the InsuranceID assignment, whose setter calls
            // SetInsuranceName(""). With DefaultToAll true, the label becomes "All / All" because
            // MasterName is now "All".
            mstrMasterName = "All";
            mstrPayorName = "All";
            this.InsuranceID = int.MinValue;
            mintMasterID = 0;
            // Subscribers receive int.MinValue, which signals that the selection was cleared.
            if (InsuranceSelected != null)
            {
                InsuranceSelected(this, new Velreto.Client.Common.IntegerValueEventArgs(mintInsuranceID));
            }
        }
        #endregion

        /// <summary>
        /// Non-empty text is shown after the master name and stored as PayorName. Empty text falls
        /// back to "All" or the "Select..." prompt, depending on mblnDefaultToAll. Font and color
        /// are reset in the first two branches to undo the italic grey style of the prompt.
        /// </summary>
        private void SetInsuranceName(string pText)
        {
            if (pText.Length > 0)
            {
                lblInsuranceName.Font = this.Font;
                lblInsuranceName.ForeColor = this.ForeColor;
                lblInsuranceName.Text = MasterName + " / " + pText;
                mstrPayorName = pText;
            }
            else
            {
                if (mblnDefaultToAll)
                {
                    lblInsuranceName.Font = this.Font;
                    lblInsuranceName.ForeColor = this.ForeColor;
                    if (MasterName.Length == 0)
                    {
                        // An empty master name is shown as "All", just as GetResult writes it.
                        lblInsuranceName.Text = "All / All";
                        mstrPayorName = "All";
                    }
                    else
                    {
                        lblInsuranceName.Text = MasterName + " / All";
                        mstrPayorName = "All";
                    }
                }
                else
                {
                    lblInsuranceName.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Italic); 
                    lblInsuranceName.ForeColor = System.Drawing.Color.DimGray;
                    // PayorName is left unchanged in this branch.
                    lblInsuranceName.Text = "Select...";
                }
            }
        }

        #region iReportParm Members

        /// <summary>
        /// Returns an empty string when the parameter is acceptable. Otherwise it returns a message
        /// built from the group box caption, for example "Payor required".
        /// </summary>
        public string IsValid()
        {
            string Msg = "";

            if (Required == 1)
            {
                if (this.InsuranceID == int.MinValue)
                {
                    Msg = this.groupBox1.Text + " required";
                }
            }
            return Msg;
        }

        public string GetResult()
        {
            // Produces one self-closing Parameter element. SecurityElement.Escape encodes the
            // characters that are special in XML, such as & and ". Example: with no selection and
            // no master, this gives MasterID="0" MasterText="All" PayorID="0" PayorText="All".
            return String.Format(
                "<Parameter name=\"{0}\" MasterID=\"{1}\" MasterText=\"{2}\" PayorID=\"{3}\" PayorText=\"{4}\" />",
                System.Security.SecurityElement.Escape(this.groupBox1.Text),
                MasterID,
                System.Security.SecurityElement.Escape(MasterName.Length == 0 ? "All" : MasterName),
                (this.InsuranceID == int.MinValue ? 0 : this.InsuranceID),
                System.Security.SecurityElement.Escape(this.InsuranceID == int.MinValue ? "All" : PayorName)
            );
        }

        /// <summary>
        /// Reads back the element format written by GetResult. Any missing attribute, malformed XML
        /// or non-numeric ID is swallowed, and the properties assigned before the failure keep
        /// their new values.
        /// </summary>
        public void SetResult(string Node)
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // Wrapping the fragment in a root element lets LoadXml parse it as a full
                // document.
                doc.LoadXml("<Parameters>" + Node + "</Parameters>");
                System.Xml.XmlNode node = doc.SelectSingleNode("Parameters/Parameter");
                this.groupBox1.Text = node.Attributes["name"].Value;
                this.MasterID = Convert.ToInt32(node.Attributes["MasterID"].Value);
                // MasterName is restored before InsuranceID so that the setter's label uses the
                // saved master. The setter then rebuilds PayorName from the cache for a non-zero
                // ID.
                this.MasterName = node.Attributes["MasterText"].Value;
                this.PayorName = node.Attributes["PayorText"].Value;
                // PayorID 0 is the form GetResult uses for "no selection", so it maps back to
                // int.MinValue.
                if (Convert.ToInt32(node.Attributes["PayorID"].Value) == 0)
                {
                    this.InsuranceID = int.MinValue;
                }
                else
                {
                    this.InsuranceID = Convert.ToInt32(node.Attributes["PayorID"].Value);
                }
            }
            catch { }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
            // Only a managed dispose releases the designer's component container. The base class
            // then disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose( );
                }
            }
            base.Dispose(disposing);
        }
    }

}
