/*
 * Fills a read-only dialog with a patient's paid-day history, the upcoming assessments and a
 * timeline of scheduled assessments. The caller constructs the form and then calls Initialize
 * once, passing a policy name, a begin date, an acuity document of date rows and a schedule
 * document whose assessments are grouped under parent elements. Initialize first edits the acuity
 * rows in place, so the caller's document is changed. It marks transition rows, hides some
 * end-of-therapy rows and pairs skip days with their return days, then draws one row per remaining
 * node into pnlPaid through AddAcuityDetailLine. After that it flattens and sorts the schedule,
 * lists the open VELLABEX items in pnlSchedule and loads every scheduled assessment into
 * ctlTimeline. The row helpers share mintCurrentY as a vertical cursor, and each cell is placed
 * under the header label of its column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
    public partial class FormAcuityView : Form
    {
        /// <summary>
        /// Vertical cursor for the next row in whichever panel is being filled; the paid rows rely
        /// on its initial zero, since Initialize resets it only before the schedule rows.
        /// </summary>
        private int mintCurrentY;

        public FormAcuityView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the first acuity child as the admission date, so pAcuity must have at least one
        /// child element whose text parses as a date.
        /// </summary>
        public void Initialize(string pPolicyName, DateTime pPolicyBeginDate, XmlDocument pAcuity, XmlDocument pSchedule)
        {
            lblPolicyName.Text = pPolicyName;
            pnlPaid.SuspendLayout();

            DateTime dteAcuityBegin = Convert.ToDateTime(pAcuity.DocumentElement.FirstChild.InnerText);
            XmlNode objNode;

            // The synthetic row has no payoutDay or MDS3AssessmentID, so AddAcuityDetailLine gives
            // it the "1 - N" day range and a description in place of an MDS name.
            if (pPolicyBeginDate != dteAcuityBegin)
            { // The policy starts before the first acuity date, add a non-covered row at the beginning
                XmlDocument objPolDoc = new XmlDocument();
                objPolDoc.LoadXml("<policy><date assessment='Coverage prior to admission' spanEndDate='" + dteAcuityBegin.AddDays(-1).ToShortDateString() + "'>" + pPolicyBeginDate.ToShortDateString() + "</date></policy>");
                AddAcuityDetailLine(objPolDoc.DocumentElement.FirstChild);
            }
            // Starting at the first transition row, each following sibling is stamped too, until a
            // row carrying an assessment attribute is reached; every one of those rows must
            // already have an MDS3AssessmentID attribute, because the code only overwrites it.
            objNode = pAcuity.DocumentElement.SelectSingleNode("date[@assessment='MDS TRANSITION PERIOD']");
            while (objNode != null)
            { // Transitional MDS records have no assessment ID of their own.  Make a dummy value
                objNode.Attributes["MDS3AssessmentID"].Value = "-1";
                objNode = objNode.NextSibling;
                if (objNode != null && objNode.Attributes["assessment"] != null)
                    break;
            }
            
            XmlNode objAssessmentNode = null;
            List<XmlNode> lstHiddenNodes = new List<XmlNode>();
            // This pass only rewrites attributes and fills lstHiddenNodes; nothing is drawn until
            // the selection below, which picks up the attributes added here.
            foreach (XmlNode objChildNode in pAcuity.DocumentElement.ChildNodes)
            {
                if (objChildNode.Attributes["assessment"] == null && objChildNode.Attributes["transferReason"] == null)
                    continue;   // Only want MDS3 (assessment) and transfer non-coverage rows
                // The XPath inlines the ID value unquoted, so the compare is numeric; an EOT row
                // is hidden only if some non-EOT assessment row shares its ID.
                if (objChildNode.Attributes["isEOT"] != null
                    && Convert.ToBoolean(objChildNode.Attributes["isEOT"].Value) == true
                    && pAcuity.DocumentElement.SelectSingleNode("date[@MDS3AssessmentID = " + objChildNode.Attributes["MDS3AssessmentID"].Value + " and @assessment and not(@isEOT)]") != null)
                {
                    lstHiddenNodes.Add(objChildNode);
                    continue;   // Don't show isEOTs that are associated with other visible assessments (they are used merely to raise the payout day)
                }
                // Remembers the latest visible assessment so a later skip-return row can copy its
                // name, span end and EOT flag; a return row given an assessment here also becomes
                // that latest assessment when the loop reaches it.
                if (objChildNode.Attributes["assessment"] != null)
                    objAssessmentNode = objChildNode;
                // Example: a transfer row with payoutDay 12 followed by a row with payoutDay 12
                // gets isSkipDay, and its follower gets isSkipReturn plus the copied assessment
                // data, so both pass the @assessment or @transferReason selection below.
                if ((objChildNode.Attributes["transferReason"] != null)
                    && (objChildNode.NextSibling != null)
                    && (objChildNode.Attributes["payoutDay"].Value == objChildNode.NextSibling.Attributes["payoutDay"].Value))
                { // In a skip day, the next day (which is the return day) will be the same as the skip day
                    objChildNode.Attributes.Append(pAcuity.CreateAttribute("isSkipDay")).Value = "True";
                    objChildNode.NextSibling.Attributes.Append(pAcuity.CreateAttribute("assessment"));
                    objChildNode.NextSibling.Attributes.Append(pAcuity.CreateAttribute("spanEndDate"));
                    objChildNode.NextSibling.Attributes.Append(pAcuity.CreateAttribute("isSkipReturn"));
                    if (objAssessmentNode != null)
                    {
                        objChildNode.NextSibling.Attributes["assessment"].Value = objAssessmentNode.Attributes["assessment"].Value;
                        objChildNode.NextSibling.Attributes["spanEndDate"].Value = objAssessmentNode.Attributes["spanEndDate"].Value;
                        if (objAssessmentNode.Attributes["isEOT"] != null)
                        {
                            objChildNode.NextSibling.Attributes.Append(pAcuity.CreateAttribute("isEOT"));
                            objChildNode.NextSibling.Attributes["isEOT"].Value = objAssessmentNode.Attributes["isEOT"].Value;
                        }
                        // The walk only checks that some earlier non-transfer row exists; the
                        // value written is always the date of the row directly before the transfer
                        // row, which then ends the assessment's span.
                        for (XmlNode objWalkNode = objChildNode.PreviousSibling; objWalkNode != null; objWalkNode = objWalkNode.PreviousSibling)
                        {
                            if (objWalkNode.Attributes["transferReason"] == null)
                            {
                                objAssessmentNode.Attributes["spanEndDate"].Value = Convert.ToDateTime(objChildNode.PreviousSibling.InnerText).ToShortDateString();
                                break;
                            }
                        }
                    }
                    objChildNode.NextSibling.Attributes["isSkipReturn"].Value = "True";
                }
            }

            // Rows are drawn in document order; hidden EOT rows and rows without an assessment or
            // transferReason produce no line.
            foreach (System.Xml.XmlNode objChildNode in pAcuity.DocumentElement.SelectNodes("date[@assessment or @transferReason]"))
                if (!lstHiddenNodes.Contains(objChildNode))
                    AddAcuityDetailLine(objChildNode);
            pnlPaid.ResumeLayout(true);

            XmlDocument xmlSortableSchedule = new XmlDocument();
            xmlSortableSchedule.LoadXml("<assessments />");
            // Assessments from every group are flattened into one list so one sort key applies.
            // isVELLABEX keeps whether the parent was "VELLABEX", which decides the list below and the
            // timeline row.
            foreach (XmlNode objScheduleNode in pSchedule.DocumentElement.SelectNodes("*/assessment"))
            {
                XmlNode objNewNode = xmlSortableSchedule.DocumentElement.AppendChild(xmlSortableSchedule.CreateElement(objScheduleNode.Name));
                objNewNode.Attributes.Append(xmlSortableSchedule.CreateAttribute("isVELLABEX")).Value = Convert.ToBoolean(objScheduleNode.ParentNode.Name == "VELLABEX").ToString();
                foreach(XmlAttribute objScheduleAttribute in objScheduleNode.Attributes)
                    objNewNode.Attributes.Append(xmlSortableSchedule.CreateAttribute(objScheduleAttribute.Name)).Value = objScheduleAttribute.Value;
            }
            // The timeline code below reads FirstChild and LastChild of this result, so its begin
            // and end dates depend on this sort order.
            xmlSortableSchedule = CommonXml.SortDocument(xmlSortableSchedule, "@scheduledDateSort");
            mintCurrentY = 0;
            pnlSchedule.SuspendLayout();
            // Only VELLABEX items are listed; rows with a parseable submissionDate are skipped, as
            // are rows whose ID already has a row in pAcuity.
            foreach (XmlNode objScheduleNode in xmlSortableSchedule.DocumentElement.SelectNodes("assessment[@isVELLABEX='True']"))
            {
                DateTime dteSubmissionDate;
                if (objScheduleNode.Attributes["submissionDate"] != null && DateTime.TryParse(objScheduleNode.Attributes["submissionDate"].Value, out dteSubmissionDate))
                    continue;
                if (objScheduleNode.Attributes["MDS3AssessmentID"] != null
                    && objScheduleNode.Attributes["MDS3AssessmentID"].Value.Length > 0
                    && pAcuity.DocumentElement.SelectNodes("date[@MDS3AssessmentID=" + objScheduleNode.Attributes["MDS3AssessmentID"].Value.Trim() + "]").Count > 0)
                    // Currently in progress and won't be processed until the patient is discharged, there will already be an entry in pAcuity
                    continue;
                AddScheduleDetailLine(objScheduleNode);
            }
            pnlSchedule.ResumeLayout(true);
            // The timeline starts at the first acuity date if one exists, otherwise at the first
            // item's windowOpen, otherwise at its scheduledDate.
            if (xmlSortableSchedule.DocumentElement.ChildNodes.Count > 0)
            {
                ctlTimeline.Reset();
                if (pAcuity.DocumentElement.ChildNodes.Count > 0) // Patient has at least been here
                    ctlTimeline.BeginDate = Convert.ToDateTime(pAcuity.DocumentElement.FirstChild.InnerText);
                else if (xmlSortableSchedule.DocumentElement.FirstChild.Attributes["windowOpen"].Value.Length > 0) // New admission, 14d before admission starts
                    ctlTimeline.BeginDate = Convert.ToDateTime(xmlSortableSchedule.DocumentElement.FirstChild.Attributes["windowOpen"].Value);
                else // New admission, admission date starts
                    ctlTimeline.BeginDate = Convert.ToDateTime(xmlSortableSchedule.DocumentElement.FirstChild.Attributes["scheduledDate"].Value);
                // Default span of 100 days, used when the last item has neither coverageEnd nor
                // windowClose.
                DateTime dteEndDate = ctlTimeline.BeginDate.AddDays(100);

                if (xmlSortableSchedule.DocumentElement.LastChild.Attributes["coverageEnd"].Value.Length > 0) // last date of scheduled coverage
                    dteEndDate = Convert.ToDateTime(xmlSortableSchedule.DocumentElement.LastChild.Attributes["coverageEnd"].Value);
                else if (xmlSortableSchedule.DocumentElement.LastChild.Attributes["windowClose"].Value.Length > 0) // 14d from last covered day, if there's no discharge or death
                    dteEndDate = Convert.ToDateTime(xmlSortableSchedule.DocumentElement.LastChild.Attributes["windowClose"].Value);
                // Example: a coverageEnd 150 days after BeginDate gives 151 days; one 40 days
                // after gives 41, raised to the 100-day minimum.
                ctlTimeline.DaysDisplayed = Math.Max(100, dteEndDate.Subtract(ctlTimeline.BeginDate).Days + 1);

                // Unlike the list above, every sorted item goes onto the timeline, both VELLABEX
                // and other groups, including submitted ones.
                foreach (XmlNode objScheduleNode in xmlSortableSchedule.DocumentElement.ChildNodes)
                {
                    DateTime dteARD;
                    // A missing, empty or unparseable ARD falls back to scheduledDate, and an
                    // empty window edge then collapses to that day.
                    if (objScheduleNode.Attributes["ARD"] == null || objScheduleNode.Attributes["ARD"].Value.Length <= 0 || !DateTime.TryParse(objScheduleNode.Attributes["ARD"].Value, out dteARD))
                        dteARD = Convert.ToDateTime(objScheduleNode.Attributes["scheduledDate"].Value);
                    DateTime dteWindowOpen = (objScheduleNode.Attributes["windowOpen"].Value.Length > 0) ? Convert.ToDateTime(objScheduleNode.Attributes["windowOpen"].Value) : dteARD;
                    DateTime dteWindowClose = (objScheduleNode.Attributes["windowClose"].Value.Length > 0) ? Convert.ToDateTime(objScheduleNode.Attributes["windowClose"].Value) : dteARD;
                    // Checks run from most to least advanced: a submission date wins over a
                    // completion date, which wins over a bare assessment ID; with none of these
                    // the status keeps the enum's default value.
                    MDSEvent.AssessmentStatus enuAssessmentStatus = new MDSEvent.AssessmentStatus();
                    if (objScheduleNode.Attributes["submissionDate"] != null && objScheduleNode.Attributes["submissionDate"].Value.Length > 0)
                        enuAssessmentStatus = MDSEvent.AssessmentStatus.Submitted;
                    else if (objScheduleNode.Attributes["completionDate"] != null && objScheduleNode.Attributes["completionDate"].Value.Length > 0)
                        enuAssessmentStatus = MDSEvent.AssessmentStatus.Complete;
                    else if (objScheduleNode.Attributes["MDS3AssessmentID"] != null && objScheduleNode.Attributes["MDS3AssessmentID"].Value.Length > 0)
                        enuAssessmentStatus = MDSEvent.AssessmentStatus.InProgress;
                    ctlTimeline.MDSEvents.Add(new MDSEvent(
                        Convert.ToBoolean(objScheduleNode.Attributes["isVELLABEX"].Value),
                        objScheduleNode.Attributes["shortDesc"].Value,
                        dteARD, dteWindowOpen, dteWindowClose, enuAssessmentStatus,
                        Convert.ToBoolean(objScheduleNode.Attributes["canCombine"].Value)));
                }
                // Called once all events are added, so the control can size itself to the final
                // DaysDisplayed and event set.
                ctlTimeline.AutoSize();
            }
        }

        /// <summary>
        /// Builds one paid-day row of up to five labels at mintCurrentY, then advances the cursor
        /// and adds a divider; the Days column reads sibling rows, so pNode must still be attached
        /// to its document.
        /// </summary>
        private void AddAcuityDetailLine(XmlNode pNode)
        {
            // int.TryParse writes 0 when it fails, so the MinValue sentinel survives only when the
            // attribute is missing.
            int intAssessmentID = int.MinValue;
            if (pNode.Attributes["MDS3AssessmentID"] != null)
                int.TryParse(pNode.Attributes["MDS3AssessmentID"].Value, out intAssessmentID);
            Label objLabel = CreateLineItemLabel(lblDates.Left, ref pnlPaid);
            if (pNode.Attributes["transferReason"] != null)
            { // Transfer skip day, don't show span dates
                objLabel.Text = pNode.InnerText;
                DateTime dteEnd;
                // Example: a transfer on day D whose next row falls on D+3 shows "D - D+2"; if the
                // next row is the following day, only D is shown.
                if (pNode.NextSibling != null && DateTime.TryParse(pNode.NextSibling.InnerText, out dteEnd))
                {
                    if (Convert.ToDateTime(pNode.InnerText).CompareTo(dteEnd.AddDays(-1)) != 0)
                        objLabel.Text += " - " + dteEnd.AddDays(-1).ToShortDateString();
                }
            }
            else // Assessment row with span dates
                objLabel.Text = pNode.InnerText + " - " + pNode.Attributes["spanEndDate"].Value;

            objLabel = CreateLineItemLabel(lblDays.Left, ref pnlPaid);
            if (pNode.Attributes["payoutDay"] != null)
            {
                if (pNode.Attributes["isSkipDay"] != null)
                    objLabel.Text = "Skip";
                else
                {
                    string strPayoutDay = objLabel.Text = pNode.Attributes["payoutDay"].Value;
                    XmlNode objScanNode = pNode.NextSibling;
                    // A transfer row runs up to one less than the next row's payoutDay, e.g. 20
                    // followed by 25 shows "20 - 24".
                    if (pNode.Attributes["transferReason"] != null && objScanNode != null)
                    {
                        int intPayoutDay;
                        if (int.TryParse(objScanNode.Attributes["payoutDay"].Value, out intPayoutDay))
                            strPayoutDay = Convert.ToString(intPayoutDay - 1);
                    }
                    else
                    {
                        // An assessment's range extends over following rows until a new
                        // assessment, an empty acuityZ0100A, a transfer or a different parseable
                        // ID; e.g. payoutDay 1 followed by rows 2 through 14 with the same ID
                        // shows "1 - 14".
                        while (objScanNode != null)
                        {
                            int intORSAssessmentID;
                            if (objScanNode.Attributes["assessment"] != null
                                || objScanNode.Attributes["acuityZ0100A"].Value == string.Empty
                                || objScanNode.Attributes["transferReason"] != null
                                || (int.TryParse(objScanNode.Attributes["MDS3AssessmentID"].Value, out intORSAssessmentID) && intORSAssessmentID != intAssessmentID)
                                )
                                break;
                            strPayoutDay = objScanNode.Attributes["payoutDay"].Value;
                            objScanNode = objScanNode.NextSibling;
                        }
                    }
                    if (strPayoutDay != pNode.Attributes["payoutDay"].Value)
                        objLabel.Text += (" - " + strPayoutDay);
                }
            }
            else if (pNode.ParentNode.Name == "policy")
                objLabel.Text = "1 - " + (Convert.ToDateTime(pNode.Attributes["spanEndDate"].Value).Subtract(Convert.ToDateTime(pNode.InnerText)).Days + 1);

            objLabel = CreateLineItemLabel(lblMDS.Left, ref pnlPaid);
            // Tag and Name carry the ID for later lookup by label; transition rows carry -1 from
            // the stamping in Initialize.
            if (intAssessmentID > int.MinValue)
            {
                objLabel.Tag = intAssessmentID;
                objLabel.Name = intAssessmentID.ToString();
            }
            objLabel.Text = "N/A";
            if (pNode.Attributes["assessment"] != null)
            {
                string strAssessment = pNode.Attributes["assessment"].Value;
                // "VELLABEX OMRA - X" shows "VELLABEX OMRA" in MDS and X in Description. "A + B" shows A in
                // MDS and "Combined with B" in Description. "Coverage prior" rows keep "N/A" in
                // MDS.
                if (strAssessment.StartsWith("VELLABEX OMRA"))
                {
                    objLabel.Text = "VELLABEX OMRA";
                    objLabel = CreateLineItemLabel(lblDescription.Left, ref pnlPaid);
                    objLabel.Text = strAssessment.Substring(strAssessment.IndexOf(" - ") + 3);
                }
                else if (strAssessment.StartsWith("Coverage prior"))
                {
                    objLabel = CreateLineItemLabel(lblDescription.Left, ref pnlPaid);
                    objLabel.Text = strAssessment;
                }
                else if (strAssessment.Contains(" + "))
                {
                    objLabel.Text = strAssessment.Substring(0, strAssessment.IndexOf(" + "));
                    objLabel = CreateLineItemLabel(lblDescription.Left, ref pnlPaid);
                    objLabel.Text = "Combined with " + strAssessment.Substring(strAssessment.IndexOf(" + ") + 3);
                }
                else
                    objLabel.Text = strAssessment;
            }
            else if (pNode.Attributes["transferReason"] != null)
            {
                objLabel = CreateLineItemLabel(lblDescription.Left, ref pnlPaid);
                objLabel.Text = "Transfer - Non Covered Days";
            }

            // Anchored right so the HIPPS column follows the panel's right edge, as its header
            // label does.
            objLabel = CreateLineItemLabel(lblHIPPS.Left, ref pnlPaid);
            objLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // EOT rows show acuityZ0150A; other rows show acuityZ0100A unless they are skip-day or
            // transfer rows or the value is empty.
            if (pNode.Attributes["isEOT"] != null && pNode.Attributes["isEOT"].Value.ToLower() == "true")
                objLabel.Text = pNode.Attributes["acuityZ0150A"].Value;
            else if (pNode.Attributes["acuityZ0100A"] != null && pNode.Attributes["acuityZ0100A"].Value.Length > 0
                && pNode.Attributes["isSkipDay"] == null && pNode.Attributes["transferReason"] == null)
                objLabel.Text = pNode.Attributes["acuityZ0100A"].Value;
            else
                objLabel.Text = "N/A";

            // The row height is taken from the last label, the HIPPS cell; the divider then adds
            // its own gap.
            mintCurrentY += objLabel.Height + 1;
            AddLineItemDivider(ref pnlPaid);
        }

        /// <summary>
        /// Builds one upcoming-assessment row; the node must carry coverageStart, coverageEnd,
        /// description, dayFrom, dayThrough, windowOpen and windowClose.
        /// </summary>
        private void AddScheduleDetailLine(XmlNode pNode)
        {
            Label objLabel = CreateLineItemLabel(lblUpcomingDates.Left, ref pnlSchedule);
            objLabel.Text = pNode.Attributes["coverageStart"].Value + " - " + pNode.Attributes["coverageEnd"].Value;

            objLabel = CreateLineItemLabel(lblUpcomingMDS.Left, ref pnlSchedule);
            objLabel.Text = pNode.Attributes["description"].Value;

            objLabel = CreateLineItemLabel(lblUpcomingDays.Left, ref pnlSchedule);
            objLabel.Text = pNode.Attributes["dayFrom"].Value;
            // A single-day range, where dayFrom equals dayThrough, shows just one number; the
            // window column below follows the same rule.
            if (pNode.Attributes["dayThrough"].Value != pNode.Attributes["dayFrom"].Value)
                objLabel.Text += " - " + pNode.Attributes["dayThrough"].Value;

            objLabel = CreateLineItemLabel(lblUpcomingWindow.Left, ref pnlSchedule);
            objLabel.Text = pNode.Attributes["windowOpen"].Value;
            if (pNode.Attributes["windowOpen"].Value != pNode.Attributes["windowClose"].Value)
                objLabel.Text += " - " + pNode.Attributes["windowClose"].Value;

            objLabel = CreateLineItemLabel(lblUpcomingStatus.Left, ref pnlSchedule);
            // Without an assessment ID the status label stays blank but still sets the row height.
            if (pNode.Attributes["MDS3AssessmentID"] != null && pNode.Attributes["MDS3AssessmentID"].Value.Length > 0)
                objLabel.Text = "In progress, not yet processed";
            
            mintCurrentY += objLabel.Height;
            AddLineItemDivider(ref pnlSchedule);
        }

        /// <summary>
        /// Header labels are placed relative to the form, so subtracting the panel's Left aligns
        /// the cell with its header; lblDays at 139 lands at 127 inside a panel at 12.
        /// </summary>
        private Label CreateLineItemLabel(int pLeft, ref Panel pPanel)
        {
            Label objLabel = new Label();
            objLabel.Location = new Point(pLeft - pPanel.Left, mintCurrentY);
            objLabel.AutoSize = true;
            pPanel.Controls.Add(objLabel);
            return objLabel;
        }

        private void AddLineItemDivider(ref Panel pPanel)
        {
            ctlLine objLine = new ctlLine();
            objLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            objLine.ForeColor = Color.Gainsboro;
            objLine.Location = new Point(0, mintCurrentY);
            objLine.Width = pnlPaid.Width;
            objLine.Height = 1;
            pPanel.Controls.Add(objLine);
            // Brought to the front so the divider draws over any label that overlaps it.
            objLine.BringToFront();
            // Leaves a five-pixel gap before the next row.
            mintCurrentY += 5;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before closing lets a caller that used ShowDialog receive OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
