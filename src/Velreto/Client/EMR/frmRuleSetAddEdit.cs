/*
 * A modal dialog that edits the list of rules belonging to one rule set. Initialize takes a shared
 * rule-set table, a rule lookup table and the two ids. BuildDetail filters this set's rows into a
 * DataView, renumbers them and works out the page count, and MoveToPage then fills the panel with
 * a ControlRule for each row on the current page. Add, update and remove handlers change the table
 * and then call BuildDetail before MoveToPage, because paging reads the fresh view. Save checks
 * the view, copies each row's rule id into a new DataSet and passes it to the server; ReturnVal
 * then reads 1, while Cancel leaves it at -1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.EMR
{
    public class frmRuleSetAddEdit : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblProblem;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private System.Windows.Forms.Panel panel1;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.ComponentModel.Container components = null;

        public frmRuleSetAddEdit()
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
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuleSetAddEdit));
            this.lblProblem = new System.Windows.Forms.Label();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // lblProblem
            // 
            this.lblProblem.Location = new System.Drawing.Point(0, 0);
            this.lblProblem.Name = "lblProblem";
            this.lblProblem.Size = new System.Drawing.Size(100, 23);
            this.lblProblem.TabIndex = 5;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_24";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(501, 34);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(100, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add Rule";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(8, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 480);
            this.panel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(521, 558);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(435, 558);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(600, 72);
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(18, 480);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // frmRuleSetAddEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(624, 602);
            this.ControlBox = false;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblProblem);
            this.Controls.Add(this.vScrollBar1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRuleSetAddEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmRuleSetAddEdit";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// With 15 rows there are 3 pages: 15 / 7 gives 2, and the remainder of 1 adds a third
        /// page.
        /// </summary>
        private const int RECORDS_PER_PAGE = 7;
        private const int SPACE_PAD = 1;
        private int NumPages;
        /// <summary>
        /// The page number is 1-based, matching the scroll bar's Minimum of 1.
        /// </summary>
        private int DisplayPage = 1;
        /// <summary>
        /// Starts true, so Cancel closes without asking until an add, or an update or remove from
        /// an editable control, clears it.
        /// </summary>
        private bool bReadOnly = true;
        private int iReturn = -1;
        private int AdminType = 1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private DataTable dtRules;
        private DataTable dtRuleSet;
        private int EMRWFRuleSetID;
        /// <summary>
        /// Set only by BuildDetail, which must run before MoveToPage, IsValid or the save handler
        /// touch this view.
        /// </summary>
        private DataView dv;
        private int StartingPosition;
        private int EMRWFWorkflowID = 0;


        /// <summary>
        /// Callers read this after the dialog closes: 1 after a save, otherwise -1.
        /// </summary>
        public int ReturnVal
        {
            get
            {
                return iReturn;
            }
        }


        /// <summary>
        /// Call this once before showing the form. It adds a RowID column to the table it is given,
        /// and DataTable.Columns.Add throws if a column of that name already exists.
        /// </summary>
        public void Initialize(DataTable dtRuleSet, DataTable dtRules, int EMRWFRuleSetID, int EMRWFWorkflowID)
        {
            this.dtRules = dtRules;
            this.dtRuleSet = dtRuleSet;
            this.EMRWFRuleSetID = EMRWFRuleSetID;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            if (EMRWFRuleSetID == 0)
            {
                this.Text = "Add Rule Set";
            }
            else
            {
                this.Text = "Edit Rule Set";
            }

            // RowID is a working index that links each control back to its row; it is never sent
            // to the server.
            dtRuleSet.Columns.Add("RowID", typeof(int));

            // Controls are removed from the highest index down, so each removal leaves the
            // remaining indexes unchanged.
            for (int i = panel1.Controls.Count; i > 0; i--)
            {
                try
                {
                    Control thisControl = panel1.Controls[i - 1];
                    panel1.Controls.Remove(thisControl);
                    thisControl.Dispose();
                }
                catch { }
            }
            panel1.Controls.Clear();

            vScrollBar1.Enabled = false;
            this.btnSave.Enabled = false;
            BuildDetail();
            DisplayPage = 1;
            MoveToPage();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            DataRow dr = dtRuleSet.NewRow();
            // The 0 is temporary, because BuildDetail renumbers every row straight after. CPRuleID
            // 0 counts as blank in IsValid until a rule is picked.
            dr["RowID"] = 0;
            dr["CPRuleID"] = 0;
            dr["RuleName"] = "";
            dr["EMRWFRuleSetID"] = EMRWFRuleSetID;
            dtRuleSet.Rows.Add(dr);
            this.btnSave.Enabled = true;
            bReadOnly = false;
            BuildDetail();
            // Shows the last page, then moves the scroll bar thumb to match.
            DisplayPage = NumPages;
            MoveToPage();
            vScrollBar1.Value = DisplayPage;
        }

        /// <summary>
        /// RowID is set to each row's position in the view, 0 to Count-1, so a control's id always
        /// matches a view row after a rebuild. Seven rows give one page and keep the scroll bar
        /// disabled; eight rows give two pages.
        /// </summary>
        private void BuildDetail()
        {
            dv = new DataView(dtRuleSet,
                "EMRWFRuleSetID=" + EMRWFRuleSetID.ToString(),
                "EMRWFRuleSetID DESC",
                DataViewRowState.CurrentRows);

            NumPages = dv.Count / RECORDS_PER_PAGE;

            for (int i = 0; i < dv.Count; i++)
            {
                dv[i]["RowID"] = i;
            }

            if (dv.Count % RECORDS_PER_PAGE > 0)
            {
                NumPages++;
            }
            if (NumPages <= 1)
            {
                vScrollBar1.Enabled = false;
            }
            else
            {
                vScrollBar1.Enabled = true;
                vScrollBar1.Maximum = NumPages;
            }

            // Keeps the page in range after a removal: on page 3, going down to 14 rows gives 2
            // pages, so page 2 is shown. An empty view gives 0 pages, which the next check turns
            // back into page 1.
            if (NumPages < DisplayPage)
            {
                DisplayPage = NumPages;
            }
            if (DisplayPage == 0)
            {
                DisplayPage = 1;
            }
        }

        /// <summary>
        /// Page p shows view positions 7*(p-1) to 7*(p-1)+6, stopping at the end of the view; page
        /// 2 shows 7 to 13. Controls are stacked from the top, each SPACE_PAD pixels below the
        /// last.
        /// </summary>
        private void MoveToPage()
        {
            int i;
            for (i = panel1.Controls.Count; i > 0; i--)
            {
                try
                {
                    Control thisControl = panel1.Controls[i - 1];
                    panel1.Controls.Remove(thisControl);
                    thisControl.Dispose();
                }
                catch { }
            }
            panel1.Controls.Clear();

            i = 0;
            StartingPosition = 0;
            if (dv.Count > 0)
            {
                for (i = 0; i < RECORDS_PER_PAGE; i++)
                {
                    if ((RECORDS_PER_PAGE * (DisplayPage - 1) + i) < dv.Count)
                    {
                        DataRowView drv = dv[RECORDS_PER_PAGE * (DisplayPage - 1) + i];


                        ControlRule acr = new ControlRule();
                        // The row's RowID becomes the control's id, which the update and remove
                        // handlers use to find the row again.
                        acr.Initialize((int)drv["CPRuleID"], drv["RuleName"].ToString(), (int)drv["RowID"], this, dtRules, AdminType);
                        acr.OnRemoveRule += new ControlRule.RemoveRuleEventHandler(this.ControlRule_RemoveControl);
                        acr.OnUpdateRule += new ControlRule.UpdateRuleEventHandler(this.ControlRule_UpdateControl);
                        panel1.Controls.Add(acr);
                        acr.Location = new System.Drawing.Point(0, StartingPosition);
                        StartingPosition += SPACE_PAD + acr.Height;
                    }
                }
            }
        }

        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The page is rebuilt only when the scroll ends, not at each step while the thumb is
            // dragged.
            if (e.Type == ScrollEventType.EndScroll
                && DisplayPage != vScrollBar1.Value)
            {
                DisplayPage = vScrollBar1.Value;
                MoveToPage();
            }
        }

        /// <summary>
        /// Finds the row whose RowID equals the control's id and copies in the chosen rule's id and
        /// name. It then rebuilds, so paging and numbering stay current.
        /// </summary>
        public void ControlRule_UpdateControl(object frm, System.EventArgs OnUpdateRule)
        {
            ControlRule acr = (ControlRule)frm;

            DataRow dr = null;
            bool bFound = false;
            // go through the data to find the row.
            foreach (DataRowView drv in dv)
            {
                if ((int)drv["RowID"] == acr.ControlID)
                {
                    dr = drv.Row;
                    bFound = true;
                    break;
                }
            }
            if (bFound)
            {
                dr["CPRuleID"] = acr.CPRuleID;
                dr["RuleName"] = acr.CPRuleName;
            }

            // Only the first change decides: its read-only flag sets Save and bReadOnly, and later
            // read-only changes do not turn Save off again.
            if (!this.btnSave.Enabled)
            {
                this.btnSave.Enabled = !acr.IsReadOnly;
                bReadOnly = acr.IsReadOnly;
            }
            BuildDetail();
            MoveToPage();
        }

        /// <summary>
        /// Deletes the matching row from the table itself. The rebuild that follows renumbers the
        /// remaining rows, so the surviving controls get new ids.
        /// </summary>
        public void ControlRule_RemoveControl(object frm, System.EventArgs OnRemoveRule)
        {
            ControlRule acr = (ControlRule)frm;

            DataRow dr = null;
            bool bFound = false;
            // go through the data to find the row.
            foreach (DataRowView drv in dv)
            {
                if ((int)drv["RowID"] == acr.ControlID)
                {
                    dr = drv.Row;
                    bFound = true;
                    break;
                }
            }
            if (bFound)
            {
                dtRuleSet.Rows.Remove(dr);
            }

            if (!this.btnSave.Enabled)
            {
                this.btnSave.Enabled = !acr.IsReadOnly;
                bReadOnly = acr.IsReadOnly;
            }
            BuildDetail();
            MoveToPage();
        }


        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Asks for confirmation only once something has been edited; either way the return
            // value stays -1.
            if (!bReadOnly)
            {
                if (MessageBox.Show("Are you sure you want to discard your changes?",
                    "Discard Changes?",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    iReturn = -1;
                    this.Close();
                }
            }
            else
            {
                iReturn = -1;
                this.Close();
            }
        }

        /// <summary>
        /// Checks every row in the view, not just the visible page. There must be at least one row,
        /// none with a CPRuleID of 0 or less, and no rule used twice. Any failure shows all reasons
        /// in one message box.
        /// </summary>
        private bool IsValid()
        {
            string Reasons = "";
            bool b = true;

            int iBlank = 0;
            int iTotal = 0;

            // Every row in the view is counted, across all pages, not only the rules shown.
            foreach (DataRowView drv in dv)
            {
                iTotal++;
                if ((int)drv["CPRuleID"] <= 0)
                {
                    iBlank++;
                }
            }

            if (iTotal == 0)
            {
                b = false;
                Reasons += "At least one Rule is required.\n";
            }
            else if (iBlank > 0)
            {
                b = false;
                Reasons += "There are " + iBlank.ToString() + " Rule Set Rules with no Rule selected.\n";
            }
            // The duplicate check runs only when the count checks pass. For rules 5, 8, 5,
            // Hashtable.Add throws on the second 5, and the catch records the duplicate.
            if (b)
            {
                // check for duplicates.
                Hashtable h = new Hashtable();
                try
                {
                    foreach (DataRowView drv in dv)
                    {
                        h.Add((int)drv["CPRuleID"], (int)drv["CPRuleID"]);
                    }
                }
                catch
                {
                    b = false;
                    Reasons += "There are duplicate Rules selected.\n";
                }
            }




            if (!b)
            {
                MessageBox.Show(Reasons);
            }
            return b;
        }

        /// <summary>
        /// Sends only CPRuleID and EMRWFRuleSetID for each view row; RowID and RuleName stay
        /// behind. The org unit and key both come from the cached SecurityContext. If the server
        /// call throws, ReturnVal stays -1 and the dialog stays open.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (IsValid())
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable("RuleSet");
                dt.Columns.Add("CPRuleID", typeof(int));
                dt.Columns.Add("EMRWFRuleSetID", typeof(int));

                ds.Tables.Add(dt);

                foreach (DataRowView drv in dv)
                {
                    DataRow dr = dt.NewRow();
                    dr["CPRuleID"] = (int)drv["CPRuleID"];
                    dr["EMRWFRuleSetID"] = (int)drv["EMRWFRuleSetID"];
                    dt.Rows.Add(dr);
                }

                Velreto.ServerProxy.EMR Procs = new Velreto.Server.EMR();

                Procs.EMRWFRuleSetUpdate(
                    EMRWFRuleSetID,
                    EMRWFWorkflowID,
                    ds,
                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                iReturn = 1;
                this.Close();
            }
        }
    }
}
