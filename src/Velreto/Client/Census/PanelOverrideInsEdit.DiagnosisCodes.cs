/*
 * Lets the user pick diagnosis codes for the panel's boxes through modal search dialogs, checks a
 * code against a billable-code table for the panel's date range, and keeps the X4 condition code
 * and its remark in step. Each button click builds a new search dialog, subscribes one OnSet
 * handler and shows the dialog modally; the dialog raises SetDiagnosis and the handler copies the
 * chosen code into its box. The handlers come in overloaded pairs, and the delegate type used at
 * subscription decides which overload is bound, so older-style buttons fill boxes 1 to 10 and the
 * ICD10 buttons fill boxes 101 to 1010. The ICD10 dialogs share one XmlDocument, xdICD10, loaded
 * on first use, and CheckICD10Code shares a DataSet through the application cache. Leaving a
 * condition code box runs EnableX4, which enables btnX4 while a box in groupBox2 holds X4 and
 * discards the remark when a flagged box is emptied.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Common;

namespace Velreto.Client.Census
{
    //UR10374 - 01/11/2016 - ICD10 phase 2
    public partial class PanelOverrideInsEdit : CustomUserControl, iOverridePanel
    {
        /// <summary>
        /// A new FormSearchDiagnosis is built on each click, so the handler subscribed here only
        /// receives events from this one dialog.
        /// </summary>
        private void btnCode1_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            // DiagnosisEventHandler binds the OnSetDiagnosis1 overload that takes
            // DiagnosisEventArgs, so the pick lands in txtDiagCode1 and not in the ICD10 box
            // txtDiagCode101.
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis1);
            // Subscribing before Initialize and ShowDialog means a SetDiagnosis raised at any
            // point during the dialog's life reaches the handler.
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            // Blocks until the dialog closes and is owned by this control; the chosen code is
            // written by the handler, not read back from the dialog here.
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Same flow as btnCode1_Click, routed to txtDiagCode2 through the DiagnosisEventArgs
        /// overload of OnSetDiagnosis2; the pattern repeats through btnCode10_Click.
        /// </summary>
        private void btnCode2_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis2);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnCode3_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis3);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnCode4_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis4);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnCode5_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis5);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnCode6_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis6);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnCode7_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis7);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnCode8_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis8);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnCode9_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis9);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnCode10_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetDiagnosis10);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Reason code buttons use the same search dialog as the diagnosis buttons, but their
        /// handlers write to the txtReasonDiagCode boxes.
        /// </summary>
        private void btnReasonCode1_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetReasonDiagnosis1);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnReasonCode2_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetReasonDiagnosis2);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void btnReasonCode3_Click(object sender, EventArgs e)
        {
            FormSearchDiagnosis dlg = new FormSearchDiagnosis();
            dlg.SetDiagnosis += new DiagnosisEventHandler(OnSetReasonDiagnosis3);
            dlg.Initialize();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// The box text is replaced outright, so if the dialog raises SetDiagnosis more than once
        /// only the last code stays.
        /// </summary>
        private void OnSetDiagnosis1(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode1.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis1(object sender, DiagnosisICD10EventArgs e)
        {
            // ICD10 counterpart, bound only through DiagnosisICD10EventHandler from
            // btnCode101_Click; it writes box 101, whose text is also what that dialog starts
            // with.
            this.txtDiagCode101.Text = e.Code;
        }

        /// <summary>
        /// Overloads differ only by their event argument type; renaming one side of a pair breaks
        /// the binding in the matching click handler.
        /// </summary>
        private void OnSetDiagnosis2(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode2.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis2(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtDiagCode102.Text = e.Code;
        }

        private void OnSetDiagnosis3(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode3.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis3(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtDiagCode103.Text = e.Code;
        }

        private void OnSetDiagnosis4(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode4.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis4(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtDiagCode104.Text = e.Code;
        }

        private void OnSetDiagnosis5(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode5.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis5(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtDiagCode105.Text = e.Code;
        }

        private void OnSetDiagnosis6(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode6.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis6(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtDiagCode106.Text = e.Code;
        }

        private void OnSetDiagnosis7(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode7.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis7(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtDiagCode107.Text = e.Code;
        }

        private void OnSetDiagnosis8(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode8.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis8(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtDiagCode108.Text = e.Code;
        }

        private void OnSetDiagnosis9(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode9.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis9(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtDiagCode109.Text = e.Code;
        }

        private void OnSetDiagnosis10(object sender, DiagnosisEventArgs e)
        {
            this.txtDiagCode10.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetDiagnosis10(object sender, DiagnosisICD10EventArgs e)
        {
            // Box 10's ICD10 counterpart is named txtDiagCode1010, matching btnCode1010_Click, not
            // txtDiagCode110.
            this.txtDiagCode1010.Text = e.Code;
        }

        /// <summary>
        /// Reason handlers follow the same pairing: the DiagnosisEventArgs overload fills
        /// txtReasonDiagCode1, the ICD10 overload fills txtReasonDiagCode101.
        /// </summary>
        private void OnSetReasonDiagnosis1(object sender, DiagnosisEventArgs e)
        {
            this.txtReasonDiagCode1.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetReasonDiagnosis1(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtReasonDiagCode101.Text = e.Code;
        }

        private void OnSetReasonDiagnosis2(object sender, DiagnosisEventArgs e)
        {
            this.txtReasonDiagCode2.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetReasonDiagnosis2(object sender, DiagnosisICD10EventArgs e)
        {
            this.txtReasonDiagCode102.Text = e.Code;
        }

        private void OnSetReasonDiagnosis3(object sender, DiagnosisEventArgs e)
        {
            this.txtReasonDiagCode3.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private void OnSetReasonDiagnosis3(object sender, DiagnosisICD10EventArgs e)
        {
            // Last of the ICD10 handlers; it is bound from btnReasonCode103_Click.
            this.txtReasonDiagCode103.Text = e.Code;
        }

        // UR10374 - 01/11/2016 - ICD10 phase 2
        private string CheckICD10Code(string Code)
        {
            // An empty result means the code matched a row for the period; any other value is the
            // message to show the user.
            string iRet = "";

            // Once dsICD10 holds a DataSet this method does not read it again, and the cache lets
            // another instance reuse the same DataSet instead of rereading the file.
            if (dsICD10 == null)
            {
                if (!Cache.CheckCacheExists("xICD10Billable"))
                {
                    dsICD10 = new DataSet();
                    // Reads the billable table from xICD10Billable.xml in the application folder,
                    // then registers the DataSet in the cache under the same key that the check
                    // above uses.
                    dsICD10.ReadXml(Application.StartupPath + @"\" + "xICD10Billable.xml");
                    Cache.AddtoCache("xICD10Billable", "", -1);
                    Cache.SetCacheObject("xICD10Billable", dsICD10);
                }
                else
                {
                    // Another caller already loaded the table, so the cached DataSet is reused as
                    // is.
                    dsICD10 = (DataSet)Cache.GetCacheObject("xICD10Billable");
                }
            }

            // The period end defaults to the current date and time unless EndDate is later than
            // DateTime.MinValue.
            DateTime dtEnd = DateTime.Now;
            if (EndDate > DateTime.MinValue)
            {
                dtEnd = EndDate;
            }
            // Filters the first table: the code is upper-cased and each single quote doubled so it
            // stays inside the filter's string literal, e.g. a01.1 gives Code='A01.1' and O'X
            // gives Code='O''X'. A row matches when its StartDate equals the fixed literal in the
            // filter or is on or before BeginDate, is also on or before the period end, and its
            // EndDate is null or on or after the period end. Dates are written in MM/dd/yyyy form.
            DataView dvData = new DataView(dsICD10.Tables[0], "Code='" + Code.ToUpper().Replace("'", "''") + "' AND (StartDate = '10/1/2015' OR StartDate <= '" + BeginDate.ToString("MM/dd/yyyy") 
                + "') AND StartDate <= '" + dtEnd.ToString("MM/dd/yyyy") + "' AND (EndDate is null OR EndDate >= '" 
                + dtEnd.ToString("MM/dd/yyyy") + "')", "StartDate DESC", DataViewRowState.CurrentRows);
            // Only whether any row matches is used; the StartDate DESC sort does not change the
            // count.
            if (dvData.Count == 0)
            {
                iRet = "The Diagnosis Code chosen is not a billable code for the dates selected\n";
            }
            return iRet;
        }

        private void LoadDoc()
        {
            // With XmlResolver set to null, XmlDocument resolves no external DTDs or entities
            // while loading.
            xdICD10.XmlResolver = null;
            // Loads icd10Tabular.xml from the application folder into xdICD10, the one document
            // handed to every ICD10 search dialog.
            xdICD10.Load(Application.StartupPath + @"\" + "icd10Tabular.xml");
        }

        /// <summary>
        /// Opens the ICD10 search for box 101; the same steps repeat for every ICD10 button below
        /// with its own box and handler.
        /// </summary>
        private void btnCode101_Click(object sender, EventArgs e)
        {
            // A document with no child nodes is treated as not yet loaded, so the file is read on
            // the first ICD10 click and reused afterwards.
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            // DiagnosisICD10EventHandler selects the OnSetDiagnosis1 overload that takes
            // DiagnosisICD10EventArgs, so the pick is written to txtDiagCode101.
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis1);
            // The dialog receives the shared document together with the code already in the box.
            dlg.Initialize(xdICD10, txtDiagCode101.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog throws on a form that is already visible, so Visible is cleared first.
            dlg.Visible = false;
            // Owned by the panel's parent form, whereas the older search dialogs above are owned
            // by the control itself.
            dlg.ShowDialog(this.ParentForm);
        }
        private void btnCode102_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis2);
            dlg.Initialize(xdICD10, txtDiagCode102.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        private void btnCode103_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis3);
            dlg.Initialize(xdICD10, txtDiagCode103.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        private void btnCode104_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis4);
            dlg.Initialize(xdICD10, txtDiagCode104.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);

        }

        private void btnCode105_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis5);
            dlg.Initialize(xdICD10, txtDiagCode105.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        private void btnCode106_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis6);
            dlg.Initialize(xdICD10, txtDiagCode106.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        private void btnCode107_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis7);
            dlg.Initialize(xdICD10, txtDiagCode107.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        private void btnCode108_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis8);
            dlg.Initialize(xdICD10, txtDiagCode108.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        private void btnCode109_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis9);
            dlg.Initialize(xdICD10, txtDiagCode109.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// Box 10 of the ICD10 set is txtDiagCode1010, filled by the ICD10 overload of
        /// OnSetDiagnosis10.
        /// </summary>
        private void btnCode1010_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis10);
            dlg.Initialize(xdICD10, txtDiagCode1010.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// Reason ICD10 buttons load the same shared document and fill txtReasonDiagCode101 to 103.
        /// </summary>
        private void btnReasonCode101_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetReasonDiagnosis1);
            dlg.Initialize(xdICD10, txtReasonDiagCode101.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);

        }

        private void btnReasonCode102_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetReasonDiagnosis2);
            dlg.Initialize(xdICD10, txtReasonDiagCode102.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        private void btnReasonCode103_Click(object sender, EventArgs e)
        {
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            FormSearchICD10Diagnosis dlg = new FormSearchICD10Diagnosis();
            dlg.SetDiagnosis += new DiagnosisICD10EventHandler(OnSetReasonDiagnosis3);
            dlg.Initialize(xdICD10, txtReasonDiagCode103.Text);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Visible = false;
            dlg.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// Leaving any of the seven condition code boxes re-runs EnableX4 with that box and its
        /// text, so btnX4 follows what the boxes hold after each edit.
        /// </summary>
        private void txtCondCode1_Leave(object sender, EventArgs e)
        {
            EnableX4(txtCondCode1, txtCondCode1.Text);
        }

        private void txtCondCode2_Leave(object sender, EventArgs e)
        {
            EnableX4(txtCondCode2, txtCondCode2.Text);
        }

        private void txtCondCode3_Leave(object sender, EventArgs e)
        {
            EnableX4(txtCondCode3, txtCondCode3.Text);
        }

        private void txtCondCode4_Leave(object sender, EventArgs e)
        {
            EnableX4(txtCondCode4, txtCondCode4.Text);
        }

        private void txtCondCode5_Leave(object sender, EventArgs e)
        {
            EnableX4(txtCondCode5, txtCondCode5.Text);
        }

        private void txtCondCode6_Leave(object sender, EventArgs e)
        {
            EnableX4(txtCondCode6, txtCondCode6.Text);
        }

        private void txtCondCode7_Leave(object sender, EventArgs e)
        {
            EnableX4(txtCondCode7, txtCondCode7.Text);
        }

        /// <summary>
        /// Rejects a second X4 condition code, sets btnX4.Enabled from whether any control in
        /// groupBox2 holds X4, and marks a box holding X4 with Tag 1 so that emptying it later
        /// discards the X4 remark.
        /// </summary>
        private void EnableX4(Control tb, string code)
        {
            bool bFound = false;

            // An emptied box flagged with Tag 1 held X4 before, so the X4 state and both remark
            // fields are reset and the flag cleared.
            if (code.Trim().Length == 0)
            {
                //Enter the cond code first and then delete
                try
                {
                    // Tag is unboxed as int; a box whose Tag is null or not an int throws here and
                    // the empty catch skips the reset, so only boxes tagged by this method trigger
                    // it.
                    if ((int)tb.Tag == 1)
                    {
                        hasX4 = false;
                        // PopulateX4Remark gets the empty code here, whereas btnX4_Click passes
                        // the literal x4.
                        PopulateX4Remark(code);
                        X4Remark = X4RemHold = "";
                        tb.Tag = 0;
                    }
                }
                catch
                {
                }
            }

            // The match ignores case, so x4 counts as X4.
            if (tb.Text.ToUpper() == "X4")
            {
                bFound = true;
            }

            if (bFound)
            {
                // The box being left is excluded so it does not match itself; any other control in
                // groupBox2 holding X4 makes this one a duplicate.
                foreach (Control txt in groupBox2.Controls)
                {
                    try
                    {
                        if (txt != tb && txt.Text.ToUpper() == "X4")
                        {
                            MessageBox.Show("You may only have 1 \"X4\" Condition Code");
                            // The duplicate is cleared but bFound stays true, so btnX4 stays
                            // enabled for the earlier X4 box, and this box is not tagged because
                            // its text is now empty.
                            tb.Text = "";
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // The box being left does not hold X4, so any other box in the group decides the
                // button; e.g. clearing box 1 while box 3 holds X4 keeps btnX4 enabled.
                foreach (Control txt in groupBox2.Controls)
                {
                    try
                    {
                        if (txt.Text.ToUpper() == "X4")
                        {
                            bFound = true;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Example: leaving box 1 with x4 and no other X4 enables btnX4 and tags box 1;
            // emptying box 1 later resets the remark, finds no X4 and disables the button.
            if (bFound)
            {
                btnX4.Enabled = true;
                // The tag is set on the box being left only when that box itself holds X4.
                if (tb.Text.ToUpper() == "X4")
                {
                    tb.Tag = 1;
                }
            }
            else
            {
                btnX4.Enabled = false;
            }
        }

        private void btnX4_Click(object sender, EventArgs e)
        {
            // X4RemHold receives a copy of the remark before the dialog opens; X4Remark changes
            // only when the dialog closes with OK, so Cancel keeps the previous text.
            frmX4Remarks f = new frmX4Remarks();
            X4RemHold = X4Remark;
            f.Initialize(X4Remark);
            f.Visible = false;
            f.ShowDialog(this);
            if (f.DialogResult == DialogResult.OK)
            {
                X4Remark = f.Result;
                // After an accepted edit PopulateX4Remark is passed the lowercase literal x4.
                PopulateX4Remark("x4");
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose call, not from
            // a finalizer, while the base class is called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
