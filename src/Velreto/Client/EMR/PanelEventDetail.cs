/*
 * Lets a user choose the detail for an event in one of several modes: a dated document tree, a
 * document type list, or an MDS record tree with an optional section. Initialize reads any saved
 * XML to get the date range and sets which controls are visible. It then calls ResetData to load
 * options from the server and restores the saved choice. The GO button rereads the dates and
 * reloads the options. GetDetails validates the choice through IsValid and turns it back into the
 * same XML shape that Initialize reads, so Initialize must run first to set DetailType, EpisodeID
 * and the dates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public partial class PanelEventDetail : CustomUserControl
    {
        /// <summary>
        /// Mode selector, per the branches below: 0 is the tx plan document tree, 1 the document
        /// type combo, 2 the MDS tree, 3 the MDS tree plus a section combo; any other value hides
        /// the control.
        /// </summary>
        int DetailType;
        int EpisodeID;
        /// <summary>
        /// Default range runs from two months back to today; Initialize, saved details and
        /// btnGo_Click overwrite it, and ResetData sends it to the server.
        /// </summary>
        DateTime dtBeginDate = DateTime.Today.AddMonths(-2);
        DateTime dtEndDate = DateTime.Today;
        /// <summary>
        /// Server result; ResetData reads the tables xEMRDocumentType, DocumentInfo and xMDSSection
        /// from it, depending on the mode.
        /// </summary>
        DataSet dsData;

        public PanelEventDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Details may be empty, but when it is not it must be well-formed XML, because LoadXml is
        /// not inside a try. Each missing node makes SelectSingleNode return null, and the
        /// resulting exception is swallowed, so the default value stays.
        /// </summary>
        public void Initialize(int DetailType, int EpisodeID, string Details)
        {
            this.DetailType = DetailType;
            this.EpisodeID = EpisodeID;

            // Reset here so a range from an earlier Initialize call does not carry over to this
            // one.
            this.dtBeginDate = DateTime.Today.AddMonths(-2);
            this.dtEndDate = DateTime.Today;

            //grab default values for date ranges from the details, if there are any
            XmlDocument xdDetails = new XmlDocument();
            // With no resolver, external entities or DTDs named in the string are not fetched
            // while loading.
            xdDetails.XmlResolver = null;
            if (Details.Length > 0)
            {
                xdDetails.LoadXml(Details);

                try
                {
                    dtBeginDate = DateTime.Parse(
                        xdDetails.SelectSingleNode("/Details/BeginDate/text()").Value.ToString());
                }
                catch { }
                try
                {
                    dtEndDate = DateTime.Parse(
                        xdDetails.SelectSingleNode("/Details/EndDate/text()").Value.ToString());
                }
                catch { }
            }

            //make visible/invisible based on type
            if (DetailType == 0)//tx plan
            {
                dtpcStart.Visible = true;
                dtpcEnd.Visible = true;
                btnGo.Visible = true;
                cmbType.Visible = false;
                lblTop.Text = "Date Range";
                // Written as MM/dd/yyyy, the same form btnGo_Click parses back and GetDetails
                // stores.
                dtpcStart.Text = dtBeginDate.ToString("MM/dd/yyyy");
                dtpcEnd.Text = dtEndDate.ToString("MM/dd/yyyy");
                treeView1.Visible = true;
                cmbSection.Visible = false;
                lblSection.Visible = false;
            }
            else if (DetailType == 1) //doc type
            {
                btnGo.Visible = false;
                dtpcStart.Visible = false;
                dtpcEnd.Visible = false;
                cmbType.Visible = true;
                lblTop.Text = "Document Type";
                treeView1.Visible = false;
                cmbSection.Visible = false;
                lblSection.Visible = false;
            }
            else if (DetailType == 2) //mds
            {
                dtpcStart.Visible = true;
                dtpcEnd.Visible = true;
                btnGo.Visible = true;
                cmbType.Visible = false;
                lblTop.Text = "Date Range";
                dtpcStart.Text = dtBeginDate.ToString("MM/dd/yyyy");
                dtpcEnd.Text = dtEndDate.ToString("MM/dd/yyyy");
                treeView1.Visible = true;
                cmbSection.Visible = false;
                lblSection.Visible = false;
            }
            else if (DetailType == 3)//mds with section
            {
                dtpcStart.Visible = true;
                dtpcEnd.Visible = true;
                btnGo.Visible = true;
                cmbType.Visible = false;
                lblTop.Text = "Date Range";
                dtpcStart.Text = dtBeginDate.ToString("MM/dd/yyyy");
                dtpcEnd.Text = dtEndDate.ToString("MM/dd/yyyy");
                treeView1.Visible = true;
                cmbSection.Visible = true;
                lblSection.Visible = true;
            }
            else
                this.Visible = false;

            // Must follow the mode and date setup because it loads data with them, and must
            // precede the restore below because it fills the combo and the tree.
            ResetData();

            if (Details.Length > 0)
            {
                //select the doc from the details
                if (DetailType == 1)
                {
                    //doc type id
                    int DocumentTypeID = -1;
                    try
                    {
                        // For example, a DocumentTypeID node holding 5 gives 5; a missing or
                        // non-numeric node leaves -1, and the first type that ResetData chose
                        // stays selected.
                        DocumentTypeID = Convert.ToInt32(xdDetails.SelectSingleNode("/Details/DocumentTypeID/text()").Value.ToString());
                    }
                    catch { }

                    if (DocumentTypeID > 0)
                    {
                        try
                        {
                            cmbType.SelectedValue = DocumentTypeID;
                        }
                        catch { }
                    }
                }
                else
                {
                    //document id
                    int DocumentID = -1;
                    try
                    {
                        DocumentID = Convert.ToInt32(xdDetails.SelectSingleNode("/Details/DocumentID/text()").Value.ToString());
                    }
                    catch { }

                    //highlight it in the tree view
                    if (DocumentID > 0)
                    {
                        // Only the document nodes one level under each parent are searched. Every
                        // match is selected, so the last one wins, and its parent is expanded so
                        // the selection shows.
                        foreach (NodeChart nc in treeView1.Nodes)
                        {
                            foreach (NodeChart nc2 in nc.Nodes)
                            {
                                if (nc2.DocumentID == DocumentID)
                                {
                                    nc.Expand();
                                    treeView1.SelectedNode = nc2;
                                }
                            }
                        }
                    }

                    if (DetailType == 3)
                    {
                        //section
                        int Section = -1;
                        try
                        {
                            // Restored only in mode 3 and only for positive ids; failures leave
                            // the combo's default.
                            Section = Convert.ToInt32(xdDetails.SelectSingleNode("/Details/Section/text()").Value.ToString());
                        }
                        catch { }

                        if (Section > 0)
                        {
                            try
                            {
                                cmbSection.SelectedValue = Section;
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches options for the current mode, date range and episode, using the org unit and a
        /// key from the cached security context, then rebuilds the tree or combo. A mode outside 0
        /// to 3 still fetches, but nothing is built from the result.
        /// </summary>
        public void ResetData()
        {
            Velreto.Server.EMR s = new Velreto.Server.EMR();

            dsData = s.TaskDetailOptionsSelect(
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, DetailType, dtBeginDate, dtEndDate, EpisodeID,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            if (DetailType == 0)
            {
                // Cleared first so repeated GO clicks do not stack duplicate nodes.
                treeView1.Nodes.Clear();
                //build nodes
                foreach (DataRowView drvDT in new DataView(dsData.Tables["xEMRDocumentType"], "", "Description", DataViewRowState.CurrentRows))
                {
                    NodeChart ncParent = new NodeChart(drvDT["Description"].ToString());
                    ncParent.DocumentTypeID = (int)drvDT["xEMRDocumentTypeID"];
                    // A parent's DocumentID of 0 makes IsValid reject a type node picked in place
                    // of a document.
                    ncParent.DocumentID = 0;
                    ncParent.xEMRDocumentStatusID = 0;
                    ncParent.ImageIndex = 0;
                    ncParent.SelectedImageIndex = 0;

                    foreach (DataRowView drvDocs in new DataView(dsData.Tables["DocumentInfo"],
                        "DocumentTypeID=" + drvDT["xEMRDocumentTypeID"].ToString(), 
                        "ModifyDate DESC", DataViewRowState.CurrentRows))
                    {
                        // The label uses a 12-hour clock with AM/PM, so a time of 14:05 shows as
                        // 02:05PM.
                        NodeChart ncDoc = new NodeChart(
                            DateTime.Parse(
                                drvDocs["ModifyDate"].ToString()).ToString("MM/dd/yyyy hh:mmtt"));

                        ncDoc.DocumentID = (int)drvDocs["DocumentID"];
                        ncDoc.DocumentTypeID = (int)drvDocs["DocumentTypeID"];
                        ncDoc.xEMRDocumentStatusID = (int)drvDocs["xEMRDocumentStatusID"];
                        ncDoc.ModifyDate = DateTime.Parse(drvDocs["ModifyDate"].ToString());
                        ncDoc.ImageIndex = 1;
                        ncDoc.SelectedImageIndex = 1;
                        ncDoc.EpisodeID = EpisodeID;

                        ncParent.Nodes.Add(ncDoc);
                    }

                    treeView1.Nodes.Add(ncParent);
                }
            }
            else if (DetailType == 1)
            {
                //combo box doc types
                DataView dvComboBox = new DataView(dsData.Tables["xEMRDocumentType"], "", "Description", DataViewRowState.CurrentRows);

                cmbType.ValueMember = "xEMRDocumentTypeID";
                cmbType.DisplayMember = "Description";
                cmbType.DataSource = dvComboBox;
                // Preselects the first type alphabetically, so a value exists even if the user
                // never opens the list.
                cmbType.SelectedIndex = 0;
            }
            else if (DetailType == 2 || DetailType == 3)
            {
                treeView1.Nodes.Clear();
                //build nodes
                NodeChart ncParent = new NodeChart("MDS");
                ncParent.DocumentTypeID = 1;
                ncParent.DocumentID = 0;
                ncParent.xEMRDocumentStatusID = 0;
                ncParent.ImageIndex = 0;
                ncParent.SelectedImageIndex = 0;

                foreach (DataRowView drvDocs in new DataView(dsData.Tables["DocumentInfo"],
                    "",
                    "MDSDate DESC", DataViewRowState.CurrentRows))
                {
                    // Label is the MDS date followed by TDesc and PDesc joined by a slash.
                    NodeChart ncDoc = new NodeChart(
                        DateTime.Parse(
                            drvDocs["MDSDate"].ToString()).ToString("MM/dd/yyyy") + " " +
                        drvDocs["TDesc"].ToString() + "/" + drvDocs["PDesc"].ToString());

                    ncDoc.DocumentID = (int)drvDocs["MDSID"];
                    ncDoc.DocumentTypeID = 1;
                    ncDoc.xEMRDocumentStatusID = 1;
                    ncDoc.ModifyDate = DateTime.Parse(drvDocs["MDSDate"].ToString());
                    ncDoc.ImageIndex = 1;
                    ncDoc.SelectedImageIndex = 1;
                    ncDoc.EpisodeID = EpisodeID;

                    ncParent.Nodes.Add(ncDoc);
                }

                treeView1.Nodes.Add(ncParent);

                if (DetailType == 3)
                {
                    //fill the section dropdown
                    cmbSection.DisplayMember = "Description";
                    cmbSection.ValueMember = "xMDSSectionID";
                    // Bound in server order, without the sorting the other lists get.
                    cmbSection.DataSource = dsData.Tables["xMDSSection"];
                }
            }
        }
        
        /// <summary>
        /// Only the tree modes are checked, so mode 1 always passes. A failure shows a message box,
        /// so any caller, GetDetails included, can pop up a dialog.
        /// </summary>
        public bool IsValid()
        {
            string strError = "";

            //validation of user input
            if (DetailType == 0 || DetailType == 2 || DetailType == 3)
            {
                if (treeView1.SelectedNode == null ||
                    ((NodeChart)treeView1.SelectedNode).DocumentID <= 0)
                {
                    strError = "You must select a document.";
                }
            }
            
            if (strError.Length > 0)
            {
                MessageBox.Show(strError);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Unparseable picker text keeps the previous date. The pickers are then rewritten with the
        /// dates actually used, and the reload clears the tree and any selection.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                dtBeginDate = DateTime.Parse(dtpcStart.Text);
            }
            catch { }
            try
            {
                dtEndDate = DateTime.Parse(dtpcEnd.Text);
            }
            catch { }

            dtpcStart.Text = dtBeginDate.ToString("MM/dd/yyyy");
            dtpcEnd.Text = dtEndDate.ToString("MM/dd/yyyy");

            ResetData();
        }

        /// <summary>
        /// Returns an empty string when IsValid fails or the mode is negative. Otherwise it returns
        /// a Details element whose child names match the nodes Initialize reads, so the result can
        /// be fed back to restore the same choice.
        /// </summary>
        public string GetDetails()
        {
            string strDetails = "";

            if (IsValid() && DetailType > -1)
            {
                strDetails += "<Details>";
                if (DetailType == 1)
                {
                    strDetails += "<DocumentTypeID>" +
                        cmbType.SelectedValue.ToString() +
                        "</DocumentTypeID>";
                }
                else
                {
                    // Tree modes store the range used to build the tree with the chosen
                    // DocumentID, which is the MDSID in modes 2 and 3.
                    strDetails +=
                        "<BeginDate>" +
                        dtBeginDate.ToString("MM/dd/yyyy") +
                        "</BeginDate>" +
                        "<EndDate>" +
                        dtEndDate.ToString("MM/dd/yyyy") +
                        "</EndDate>" +
                        "<DocumentID>" +
                        ((NodeChart)treeView1.SelectedNode).DocumentID.ToString() +
                        "</DocumentID>";

                    // Section is added only in mode 3 and only when an item is selected; otherwise
                    // Initialize leaves the combo at its default on reload.
                    if (DetailType == 3 && cmbSection.SelectedIndex >= 0)
                    {
                        strDetails +=
                            "<Section>" + 
                            cmbSection.SelectedValue.ToString() +
                            "</Section>";
                    }
                }
                strDetails += "</Details>";
            }

            return strDetails;
        }

        /// <summary>
        /// Handler signatures for save and cancel notifications; a save carries the detail string
        /// in DetailSaveArgs.
        /// </summary>
        public delegate void DetailSaveHandler(object PanelEventDetail, DetailSaveArgs SaveArgs);
        public delegate void DetailCancelHandler(object PanelEventDetail, EventArgs CancelArgs);
    }

    /// <summary>
    /// Event data holding one detail string, set once in the constructor and read-only afterwards.
    /// </summary>
    public class DetailSaveArgs : EventArgs
    {
        public readonly string Detail;

        public DetailSaveArgs(string Detail)
        {
            this.Detail = Detail;
        }
    }
}
