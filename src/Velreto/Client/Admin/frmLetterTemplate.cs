/*
 * Provides a form for creating or editing one collection letter template and sending it to the
 * billing server proxy. The caller constructs it and then calls Initialize with a mode, the
 * template row, the existing templates, the collection account statuses and facility details.
 * LoadTree builds a checkable status tree, and PopulateUI fills the controls when an existing row
 * is edited. Preview runs isValid, ReadUI and createPreviewData, then opens a sample letter and
 * enables Save. Save validates again, copies the controls into snapshot fields and sends them to
 * the server, keeping the returned ID. The header image bytes, the status XML string that ReadUI
 * builds, and the option XML that LoadTree builds are shared between these steps through fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Velreto.ServerProxy;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
    /// <summary>
    /// Creates or edits one collection letter template. Save starts disabled and is enabled only
    /// after a preview that passes validation.
    /// </summary>
    public class frmLetterTemplate : System.Windows.Forms.Form
    {
        #region private fields
		/// <summary>
		/// Set by Initialize. 1 makes Initialize call PopulateUI, and 0 lets the Enter handlers
		/// clear placeholder text. Any other value does neither.
		/// </summary>
		private int mode;
        /// <summary>
        /// Existing templates, read only by isValid to check that the name is unique.
        /// createPreviewData declares a local table with the same name that hides this field.
        /// </summary>
        private System.Data.DataTable dt;
        /// <summary>
        /// The row passed to Initialize. PopulateUI reads it only in mode 1, but Initialize reads
        /// its ID column in every mode.
        /// </summary>
        private System.Data.DataRow drTemplate;
        /// <summary>
        /// Replaced in Initialize by the cached context. btnSave_Click reads its OrgUnitID, UserID
        /// and GenerateKey.
        /// </summary>
        private SecurityContext sc = new SecurityContext();
        /// <summary>
        /// Public so the caller can read the ID after a save, when it holds the value the server
        /// returned.
        /// </summary>
        public int CollectionLetterTemplateID;
        /// <summary>
        /// Preview data handed to the preview form. createPreviewData rebuilds it from scratch on
        /// every preview.
        /// </summary>
        private DataSet ds;
        private DataTable dtCollectionAccountStatuses;
        /// <summary>
        /// Logo bytes. An empty array means no logo, and isValid relies on that length. Initialize
        /// sets the array, so it is not null afterwards.
        /// </summary>
        private byte[] bHeaderImage;
        /// <summary>
        /// HeaderType through CloseText are snapshots that ReadUI copies from the controls and
        /// btnSave_Click sends, so they are current only right after ReadUI runs.
        /// </summary>
        private int HeaderType;
        private string TemplateName = "";
        private string Note1 = "";
        /// <summary>
        /// Holds the XML string of checked choices that ReadUI builds. PopulateUI parses the same
        /// shape back from the saved row.
        /// </summary>
        private string Statuses = "";
        private string Note2 = "";
        private string CloseText = "";
         #endregion
        /// <summary>
        /// The option XML built by LoadTree. createPreviewData queries it later for each status's
        /// code and aging days, which the tree nodes themselves do not carry.
        /// </summary>
        private XmlDocument xdxCollectionAccountStatus;
        /// <summary>
        /// Facility details. Only its first row is read, to fill the facility header in the
        /// preview.
        /// </summary>
        private DataTable dtFacilityInfo;

        #region designer fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.TextBox txtTemplateName;
        private Velreto.Client.Common.VelretoButton btnSelect;
        private Velreto.Client.Common.CustomComboBox cmbHeaderType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNote1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNote2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtClose;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnPreview;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        #endregion
    
        /// <summary>
        /// Builds the controls only. Initialize must run before the form is used, because
        /// validation, preview and save all read the data it stores.
        /// </summary>
        public frmLetterTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once after construction. It stores the inputs, builds the status tree and, for mode
        /// 1, loads the saved values into the controls.
        /// </summary>
        public void Initialize(int mode, System.Data.DataRow dr, System.Data.DataTable dtTemplates, System.Data.DataTable dtCollectionAccountStatuses, DataTable dtFacilityInfo)
        {
            // Takes the security context cached under the key "SecurityContext". The cast requires
            // that cached object to be a SecurityContext.
            sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            
            this.mode = mode;
            this.dt = dtTemplates;
            this.drTemplate = dr;
            // Starts as an empty array, so isValid's length check works and save can send an empty
            // image when no logo is chosen.
            bHeaderImage = new byte[0];
            // Read in both modes, so dr must carry an integer CollectionLetterTemplateID even for
            // a new template. isValid uses this ID to let a template keep its own name.
            CollectionLetterTemplateID = (int)dr["CollectionLetterTemplateID"];
            this.dtCollectionAccountStatuses = dtCollectionAccountStatuses;
            this.dtFacilityInfo = dtFacilityInfo;

            // The tree must exist before PopulateUI, which checks the saved statuses by finding
            // their nodes.
            LoadTree();
            // In edit mode, PopulateUI sets cmbHeaderType.SelectedIndex, which raises
            // SelectedIndexChanged and enables this button again when the saved header is a logo.
            btnSelect.Enabled = false;

            // Mode 1 edits an existing row. In mode 0 the notes and closing keep their placeholder
            // text until first focused.
            if (mode == 1)
            {
                PopulateUI();
            }
        }

        /// <summary>
        /// Fills the controls from drTemplate in a fixed order: name, header and image, notes, then
        /// the checked statuses.
        /// </summary>
        private void PopulateUI()
        {
            txtTemplateName.Text = drTemplate["Template"].ToString();
            // The index is saved as HeaderType as is: 0 is the blank entry, 1 is Upload Logo, 2 is
            // Facility Information.
            cmbHeaderType.SelectedIndex = Convert.ToInt32(drTemplate["HeaderType"]);
            // Only the Upload Logo header loads an image. For that header the saved HeaderImage
            // must be a byte array, because the cast fails on any other value.
            if (cmbHeaderType.SelectedIndex == 1)
            {
                //Image
                bHeaderImage = (byte[])drTemplate["HeaderImage"];
                // The stream is left open because an Image built with Image.FromStream needs its
                // stream for as long as the image is in use.
                MemoryStream ms = new MemoryStream(bHeaderImage);
                pictureBox1.Image = Image.FromStream(ms);
            }
            else
            {
                // Other header types clear the bytes, so a save of this template sends an empty
                // image.
                bHeaderImage = new byte[0];
            }

            // Saved notes replace the designer placeholders. Because mode is 1 here, the Enter
            // handlers leave these texts untouched.
            txtNote1.Text = drTemplate["Note1"].ToString();
            txtNote2.Text = drTemplate["Note2"].ToString();
            txtClose.Text = drTemplate["Closing"].ToString();

            //Statuses
            XmlDocument xdoc = new XmlDocument();
            // Expects the shape ReadUI writes: a choices root holding choice elements with an
            // xCollectionStatusID attribute. IDs with no matching node are skipped.
            xdoc.LoadXml(drTemplate["Statuses"].ToString());
            // Each saved choice checks and expands its node. The last node found stays as the
            // tree's SelectedNode.
            foreach (XmlNode xn in xdoc.SelectNodes(@"choices/choice"))
            {
                SelectNodeInTree(xn.Attributes["xCollectionStatusID"].Value.ToString());
                
            }

            
        }

        /// <summary>
        /// Looks up the node by its Tag and checks it. A saved Total (-99) or All (0) choice is
        /// matched the same way as a status ID, and an ID with no node is ignored.
        /// </summary>
        private void SelectNodeInTree(string xCollectionStatusID)
        {
            Telerik.WinControls.UI.RadTreeNode tn = FindTreeNodeCode(radTreeView1.Nodes, xCollectionStatusID);
            if (tn != null)
            {
                radTreeView1.SelectedNode = tn;
                tn.Checked = true;
                tn.Expand();
                tn.EnsureVisible();
            }
        }

        #region Facility Trees, treeview start select, facility trees

        /// <summary>
        /// Depth-first search over node Tags. The first match wins, and null is returned when
        /// nothing matches.
        /// </summary>
        private Telerik.WinControls.UI.RadTreeNode FindTreeNodeCode(Telerik.WinControls.UI.RadTreeNodeCollection Nodes, string xCollectionStatusID)
        {
            // Stays null when the collection is empty.
            Telerik.WinControls.UI.RadTreeNode FoundNode = null;
            foreach (Telerik.WinControls.UI.RadTreeNode tn in Nodes)
            {
                //compare code on node
                if (tn.Tag != null && tn.Tag.ToString() == xCollectionStatusID)
                {
                    FoundNode = tn;
                    break;
                }
                // Recurses into the children when the node itself does not match. For Tag "7"
                // under All, Total has no children and returns null, All's own tag "0" fails, and
                // the recursion into All's children finds "7".
                FoundNode = FindTreeNodeCode(tn.Nodes, xCollectionStatusID);
                if (FoundNode != null)
                    break;
            }
            return FoundNode;
        }

        private void LoadTree()
        {
            // Shows the wait cursor while the XML and the tree are rebuilt, and restores the
            // default cursor at the end.
            Cursor.Current = Cursors.WaitCursor;

            #region XML
            // Builds two top-level options, Total (-99) and All (0), with every status nested
            // under All. Two statuses A and B give Total, All > A, All > B. With no statuses, All
            // is closed with no children.
            string xml = "<Options><Option choice=\"Total\" value=\"-99\" /><Option choice=\"All\" value=\"0\"";
            // The row count decides whether All is written as an open element holding the statuses
            // or as a self-closing one.
            if (dtCollectionAccountStatuses.Rows.Count > 0)
            {
                xml += " >";
                foreach (DataRow dr in dtCollectionAccountStatuses.Rows)
                {
                    // The status Code becomes the node text and the status ID becomes the value.
                    // Aging days are kept only in the XML, for the preview lookup.
                    string subXml = "<Option choice=\"" + dr["Code"].ToString() + "\" value=\"" + dr["xCollectionAccountStatusID"].ToString() + "\" agingdays=\"" + dr["AgingDays"].ToString() + "\" />";
                    xml += subXml;
                }
                // Closes the All option first, then the Options root.
                xml += "</Option></Options>";

            }
            else
            {
                xml += " /></Options>";
            }

            #endregion

            // Stored in a field rather than a local because createPreviewData queries it long
            // after the tree is built.
            xdxCollectionAccountStatus = new XmlDocument();
            xdxCollectionAccountStatus.LoadXml(xml);

            // Clears the tree first so that rebuilding it does not duplicate nodes.
            radTreeView1.Nodes.Clear();
            // Matches only the top-level Total and All options. Their children are added by the
            // inner loop.
            foreach (XmlNode xn in xdxCollectionAccountStatus.SelectNodes("/Options/Option"))
            {
                Telerik.WinControls.UI.RadTreeNode tn = new Telerik.WinControls.UI.RadTreeNode(xn.Attributes["choice"].Value.ToString());
                // The Tag holds the option value as a string. ReadUI saves it and FindTreeNodeCode
                // matches against it.
                tn.Tag = xn.Attributes["value"].Value.ToString();
                //create child nodes
                foreach (XmlNode xnChild in xn.SelectNodes("Option"))
                {
                    Telerik.WinControls.UI.RadTreeNode tnChild = new Telerik.WinControls.UI.RadTreeNode(xnChild.Attributes["choice"].Value.ToString());
                    tnChild.Tag = xnChild.Attributes["value"].Value.ToString();
                    // AddOpt is given the child so it can add any options nested under it.
                    AddOpt(tnChild, xnChild);
                    tn.Nodes.Add(tnChild);
                }
                radTreeView1.Nodes.Add(tn);
            }
            // The designer hides the expand and collapse glyphs, so expanding every node here is
            // what makes the statuses under All visible.
            radTreeView1.ExpandAll();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds a third level of options. The XML built in LoadTree nests only two levels, so
        /// nothing is found here.
        /// </summary>
        private void AddOpt(Telerik.WinControls.UI.RadTreeNode tn, XmlNode xn)
        {
            foreach (XmlNode xnChild in xn.SelectNodes("Option"))
            {
                Telerik.WinControls.UI.RadTreeNode tnChild = new Telerik.WinControls.UI.RadTreeNode(xnChild.SelectSingleNode("choice").Value.ToString());
                tn.Nodes.Add(tnChild);
            }
        }
        #endregion

        /// <summary>
        /// Wired in the designer, so every node is drawn without a fill or a border.
        /// </summary>
        private void radTreeView1_NodeFormatting(object sender, Telerik.WinControls.UI.TreeNodeFormattingEventArgs e)
        {
            //remove node fill and border
            e.NodeElement.DrawFill = false;
            e.NodeElement.DrawBorder = false;	
        }

        /// <summary>
        /// Closes without setting DialogResult, and nothing the form collected is sent to the
        /// server.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reachable only while Upload Logo is selected, because btnSelect is enabled by
        /// cmbHeaderType_SelectedIndexChanged.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "png files (*.png)|*.png|bitmap file (*.bmp)|*.bmp|jpeg file (*.jpg)|*.jpg";
            fd.FilterIndex = 1;
            fd.RestoreDirectory = true;
            if (fd.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                string filename = fd.FileName;
                // Checks the extension with Contains on the lowercased path, so a name like
                // x.png.txt passes. Image.FromStream inside the try decides whether the file
                // really decodes.
                if (filename.ToLowerInvariant().Contains(".png") || filename.ToLowerInvariant().Contains(".jpg") || filename.ToLowerInvariant().Contains(".bmp"))
                {
                    try
                    {
                        //Get Pic
                        bHeaderImage = new byte[0];
                        bHeaderImage = File.ReadAllBytes(filename);
                        txtFile.Text = filename;
                        MemoryStream ms = new MemoryStream(bHeaderImage);
                        pictureBox1.Image = Image.FromStream(ms);
                    }
                    catch
                    {
                        // Every exception, whether from reading or from decoding, shows this same
                        // message.
                        MessageBox.Show("Invalid Image format");
                    }
                    
                }
                else
                {
                    MessageBox.Show("Invalid Image format");
                }
            }

        }

        /// <summary>
        /// Collects every error into one message box. The name lookup doubles single quotes so the
        /// text stays a valid DataTable.Select literal.
        /// </summary>
        private bool isValid()
        {
            // Each failed check appends a line here, so the user sees all errors at once.
            string sb = "";
            //Template Name is Required
            if (txtTemplateName.Text.Length == 0)
                sb += "Template Name is required.\r\n";
            else
            {
                //Template Name must be unique
                DataRow[] drs = dt.Select("Template= '" + txtTemplateName.Text.Replace("'", "''") + "'");
                if (drs.Length != 0)
                {
                    foreach (DataRow dr in drs)
                    {
                        // A row with the same ID is the template being edited and does not count
                        // as a duplicate.
                        if ((int)dr["CollectionLetterTemplateID"] != CollectionLetterTemplateID)
                        {
                            sb += "Template Name must be unique.\r\n";
                            break;
                        }
                    }
                }
            }
            //Header Type is Required
            if (cmbHeaderType.SelectedIndex < 1)
                sb += "Header Type is required\r\n";
            else if (cmbHeaderType.SelectedIndex == 1)
            {
                // In edit mode the stored image bytes satisfy this check without a new file.
                if (bHeaderImage.Length == 0)
                    sb += "if Header Type is set to Upload Logo, you must specify the filename of the logo\r\n";
            }
            //Note is required
            if (txtNote1.Text.Length == 0)
                sb += "Note 1 is required\r\n";
            //Status is required
            if (radTreeView1.CheckedNodes.Count < 1)
                sb += "At least 1 Status is required\r\n";
            //Closing
            if (txtClose.Text.Length == 0)
                sb += "Closing is required\r\n";

            // Returning false keeps ReadUI and the server call from running in both Preview and
            // Save.
            if (sb.Length > 0)
            {
                MessageBox.Show(sb, "Please correct the following errors");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Copies the controls into the snapshot fields. Callers run it only after isValid
        /// succeeds, so at least one node is checked.
        /// </summary>
        private void ReadUI()
        {
            TemplateName = txtTemplateName.Text;
            HeaderType = cmbHeaderType.SelectedIndex;
            Note1 = txtNote1.Text;
            
            //Statuses
            Statuses = "";
            // With tri-state checking, Total and All appear here when checked, and All brings its
            // checked children with it. createPreviewData skips -99 and 0.
            foreach (Telerik.WinControls.UI.RadTreeNode trn in radTreeView1.CheckedNodes)
            {
                // Writes the Tag as-is, in CheckedNodes order. With Total and status 7 checked,
                // the result can be <choices><choice xCollectionStatusID="-99" /><choice
                // xCollectionStatusID="7" /></choices>.
                Statuses += "<choice xCollectionStatusID=\"" + trn.Tag.ToString() + "\" />";
            }
            Statuses = "<choices>" + Statuses + "</choices>";
            
            Note2 = txtNote2.Text;
            CloseText = txtClose.Text;
        }
        
        /// <summary>
        /// Validates again because the fields can still be edited after a preview has enabled Save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //Save
            if (isValid())
            {
                ReadUI();
                Velreto.ServerProxy.Billing bAdmin = new Velreto.Server.Billing();
                // The returned ID replaces the one passed in. This form always sends Active as 1
                // and Default as 0.
                CollectionLetterTemplateID = bAdmin.CollectionLetterTemplate_Update(CollectionLetterTemplateID, 
                                                                                sc.OrgUnitID, 
                                                                                "", 
                                                                                sc.UserID, 
                                                                                1, //Template Active
                                                                                HeaderType, 
                                                                                bHeaderImage, 
                                                                                Note1, 
                                                                                Note2, 
                                                                                CloseText, 
                                                                                Statuses, 
                                                                                0, //Template Default
                                                                                TemplateName, 
                                                                                sc.GenerateKey());
                // OK lets the caller tell a save from Cancel, which closes without setting it.
                DialogResult = DialogResult.OK;
                // Closes only after the server call returns, so an exception from the proxy leaves
                // the form open.
                Close();
            }
        }

        /// <summary>
        /// Validates, snapshots the fields, builds the sample data and opens the preview.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            //Preview Letter
            if (isValid())
            {
                ReadUI();
                // ReadUI has to run first because createPreviewData parses the Statuses string it
                // builds.
                createPreviewData();

                // The preview form is hidden until Initialize has given it the dataset. It is then
                // shown modeless and owned by this form.
                Velreto.Client.Common.frmPreviewLetter frm = new Velreto.Client.Common.frmPreviewLetter();
                frm.Visible = false;
                frm.Initialize(ds, "Letter Template - Preview");
                frm.Show(this);
                // Hides the hint telling the user that a preview is needed before saving.
                label9.Visible = false;
                // Any preview that passes isValid enables Save. Later edits do not disable it
                // again.
                btnSave.Enabled = true;

            } 

        }

        /// <summary>
        /// Builds ds with one templateinfo row that mixes the current control values, the first
        /// facility row, fixed sample contact and resident text, and random amounts for each
        /// checked status.
        /// </summary>
        private void createPreviewData()
        {
            ds = new DataSet();
            DataTable dt = new DataTable("templateinfo");
            #region Table Columns
            //GLOBAL Template Info
            dt.Columns.Add("TemplateType", typeof(int));
            dt.Columns.Add("HeaderType", typeof(int));//Logo, Facility Info
            dt.Columns.Add("HeaderImage", typeof(byte[]));
            dt.Columns.Add("Note1", typeof(string));
            dt.Columns.Add("Note2", typeof(string));
            dt.Columns.Add("Statuses", typeof(string));
            dt.Columns.Add("Closing", typeof(string));
            //Address, 
            dt.Columns.Add("FacilityName", typeof(string));
            dt.Columns.Add("FacilityAddress1", typeof(string));
            dt.Columns.Add("FacilityAddress2", typeof(string));
            dt.Columns.Add("FacilityCityStateZip", typeof(string));
            dt.Columns.Add("FacilityPhone", typeof(string));
            dt.Columns.Add("FacilityFax", typeof(string));
            dt.Columns.Add("ContactName", typeof(string));
            dt.Columns.Add("ContactAddress1", typeof(string));
            dt.Columns.Add("ContactAddress2", typeof(string));
            dt.Columns.Add("ContactCityStateZip", typeof(string));
            //Resident Info
            dt.Columns.Add("ResidentName", typeof(string));
            dt.Columns.Add("ResidentID", typeof(string));
            dt.Columns.Add("ResidentEpisode", typeof(string));
            //Custom Note
            dt.Columns.Add("CustomNote", typeof(string));
            //Status Levels
            dt.Columns.Add("StatusLevel1", typeof(string));
            dt.Columns.Add("StatusLevel1Aging", typeof(string));
            dt.Columns.Add("StatusLevel1Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel2", typeof(string));
            dt.Columns.Add("StatusLevel2Aging", typeof(string));
            dt.Columns.Add("StatusLevel2Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel3", typeof(string));
            dt.Columns.Add("StatusLevel3Aging", typeof(string));
            dt.Columns.Add("StatusLevel3Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel4", typeof(string));
            dt.Columns.Add("StatusLevel4Aging", typeof(string));
            dt.Columns.Add("StatusLevel4Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel5", typeof(string));
            dt.Columns.Add("StatusLevel5Aging", typeof(string));
            dt.Columns.Add("StatusLevel5Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel6", typeof(string));
            dt.Columns.Add("StatusLevel6Aging", typeof(string));
            dt.Columns.Add("StatusLevel6Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel7", typeof(string));
            dt.Columns.Add("StatusLevel7Aging", typeof(string));
            dt.Columns.Add("StatusLevel7Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel8", typeof(string));
            dt.Columns.Add("StatusLevel8Aging", typeof(string));
            dt.Columns.Add("StatusLevel8Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel9", typeof(string));
            dt.Columns.Add("StatusLevel9Aging", typeof(string));
            dt.Columns.Add("StatusLevel9Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel10", typeof(string));
            dt.Columns.Add("StatusLevel10Aging", typeof(string));
            dt.Columns.Add("StatusLevel10Amount", typeof(decimal));
            dt.Columns.Add("StatusLevel11", typeof(string));
            dt.Columns.Add("StatusLevel11Aging", typeof(string));
            dt.Columns.Add("StatusLevel11Amount", typeof(decimal));
            #endregion
            // The table joins ds before it is filled, and the preview form receives the whole
            // dataset.
            ds.Tables.Add(dt);

            // dtFacilityInfo must hold at least one row. Only the first row feeds the facility
            // header.
            DataRow dri = dtFacilityInfo.Rows[0];

            DataRow dr = dt.NewRow();
            dr["TemplateType"] = 2;
            // Reads the combo directly, which gives the same value HeaderType holds because ReadUI
            // has just run.
            dr["HeaderType"] = cmbHeaderType.SelectedIndex;
            dr["HeaderImage"] = bHeaderImage;
            dr["Note1"] = txtNote1.Text;
            dr["Note2"] = txtNote2.Text;
            dr["Closing"] = txtClose.Text;
            //Address info
            dr["FacilityName"] = dri["Name"].ToString();
            dr["FacilityAddress1"] = dri["FacilityAddress1"].ToString();
            dr["FacilityAddress2"] = dri["FacilityAddress2"].ToString(); 
            dr["FacilityCityStateZip"] = dri["StateLine"].ToString(); 
            dr["FacilityPhone"] = dri["Phone"].ToString(); 
            dr["FacilityFax"] = dri["Fax"].ToString(); 
            // Fixed sample text fills the contact and resident fields, so the preview shows the
            // layout without reading any real account.
            dr["ContactName"] = "John Sample";
            dr["ContactAddress1"] = "100 Example Ave.";
            dr["ContactAddress2"] = "Suite 1";
            dr["ContactCityStateZip"] = "Sampletown, ST  00000";
            //Resident Info
            dr["ResidentName"] = "Resident: Mary Example";
            dr["ResidentID"] = "Account: 3057095";
            dr["ResidentEpisode"] = "Episode: 102006412";
            //Custom Note
            dr["CustomNote"] = "this is where any additional notes would be displayed, these are entered through the collection letter creation interface ";

            //Status Details
            //Analyze status amounts
            XmlDocument xdoc = new XmlDocument();
            // A new decimal is zero, so the total starts at 0.
            decimal totalAmt;
            totalAmt = new decimal();
            // Parses the string ReadUI built, so the order of the choices here is their order in
            // CheckedNodes.
            xdoc.LoadXml(Statuses);
            int intStatus = 0;
            //Add Total
            bool bStatusTotal = true;
            // StatusLevel11 is kept for the total row. It is filled only when Total is checked,
            // however few levels are used.
            XmlNode xn = xdoc.SelectSingleNode("//choices/choice[@xCollectionStatusID='-99']");
            if (xn == null)
                bStatusTotal = false;
            //foreach with up to 10 status choices
            XmlNode xnc = xdoc.SelectSingleNode("choices");
            // Fills StatusLevel1 to StatusLevel10 in checked order and ignores any status past the
            // tenth. With Total, All, A and B checked, A goes to StatusLevel1, B to StatusLevel2
            // and Total to StatusLevel11.
            for (int i = 0; i < xnc.ChildNodes.Count; i++)
            {
                // intStatus counts the slots filled so far. Once it reaches 10, later choices are
                // skipped and add nothing to the total.
                if (intStatus < 10)
                {
                    // The tree runs in tri-state mode, so checking All also checks every status
                    // under it. Total (-99) and All (0) are grouping choices, not statuses, and
                    // never take a StatusLevel slot.
                    if (xnc.ChildNodes[i].Attributes["xCollectionStatusID"].Value != "-99" && xnc.ChildNodes[i].Attributes["xCollectionStatusID"].Value != "0")
                    {
                        // For example, intStatus 0 fills StatusLevel1, StatusLevel1Aging and
                        // StatusLevel1Amount, and then intStatus becomes 1.
                        string status = "StatusLevel" + (intStatus + 1).ToString();
                        string agingCol = status + "Aging";
                        string amtCol = status + "Amount";
                        // Sample amount from 125 to 4999, since the upper bound of Next is
                        // exclusive. The total is the sum of these sample amounts, not real
                        // balances.
                        decimal amt = Convert.ToDecimal((new Random()).Next(125, 5000));
                        totalAmt += amt;
                        // Only second-level options are searched, which are the statuses LoadTree
                        // placed under All. Every checked status came from that tree, so a match
                        // is found.
                        XmlNode xnInfo = xdxCollectionAccountStatus.SelectSingleNode("//Options/Option/Option[@value='" + xnc.ChildNodes[i].Attributes["xCollectionStatusID"].Value + "']");
                        // Shows the status Code and aging days that LoadTree stored as XML
                        // attributes.
                        dr[status] = xnInfo.Attributes["choice"].Value;
                        dr[agingCol] = xnInfo.Attributes["agingdays"].Value.ToString();
                        dr[amtCol] = amt;
                        intStatus++;
                    }
                }
            }
            // Slots that were not filled keep their default of DBNull, and slot 11 stays DBNull
            // when Total is not checked.
            if (bStatusTotal)
            {
                dr["StatusLevel11"] = "Total";
                dr["StatusLevel11Aging"] = "";
                dr["StatusLevel11Amount"] = totalAmt;
            }
            // The row is added only after all its columns have been set.
            dt.Rows.Add(dr);
            // Marks the single row as unchanged. The dataset is rebuilt on every preview.
            ds.AcceptChanges();
        }

        /// <summary>
        /// Also raised when PopulateUI sets SelectedIndex, which is how edit mode enables the file
        /// picker for a saved logo.
        /// </summary>
        private void cmbHeaderType_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Leaving Upload Logo does not clear bHeaderImage, so bytes already loaded are still
            // sent on save.
            if (cmbHeaderType.SelectedIndex == 1)
            {
                //logo
                btnSelect.Enabled = true;
            }
            else
            {
                btnSelect.Enabled = false;
            }
        }

        #region Notes Textbox Example Section
        /// <summary>
        /// Tag "Cleared" makes the placeholder go only on the first focus. A field that is never
        /// focused keeps the placeholder, and isValid accepts it as non-empty.
        /// </summary>
        private void txtNote1_Enter(object sender, EventArgs e)
        {
            //delete the contents, only when new, not in Edit
            if (mode == 0 && (txtNote1.Tag == null || txtNote1.Tag.ToString() != "Cleared"))
            {
                txtNote1.Clear();
                txtNote1.Tag = "Cleared";
            }
        }

        /// <summary>
        /// Uses the same first-focus placeholder rule as txtNote1_Enter, applied to Note 2.
        /// </summary>
        private void txtNote2_Enter(object sender, EventArgs e)
        {
            //delete the contents, only when new, not in Edit
            if (mode == 0 && (txtNote2.Tag == null || txtNote2.Tag.ToString() != "Cleared"))
            {
                txtNote2.Clear();
                txtNote2.Tag = "Cleared";
            }
        }

        /// <summary>
        /// Uses the same first-focus placeholder rule as txtNote1_Enter, applied to the closing
        /// text.
        /// </summary>
        private void txtClose_Enter(object sender, EventArgs e)
        {
            //delete the contents, only when new, not in Edit
            if (mode == 0 && (txtClose.Tag == null || txtClose.Tag.ToString() != "Cleared"))
            {
                txtClose.Clear();
                txtClose.Tag = "Cleared";
            }
        }
        # endregion

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Among its settings, Save starts disabled, the tree uses checkboxes in
        /// tri-state mode, and the header list is blank, Upload Logo and Facility Information in
        /// that order, which matches the saved HeaderType.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLetterTemplate));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.txtTemplateName = new System.Windows.Forms.TextBox();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.cmbHeaderType = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNote1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNote2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtClose = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnPreview = new Velreto.Client.Common.VelretoButton();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(302, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "File Name";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Template Name";
            // 
            // txtFile
            // 
            this.txtFile.AccessibleName = "File Name";
            this.txtFile.Location = new System.Drawing.Point(302, 33);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(205, 20);
            this.txtFile.TabIndex = 7;
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.AccessibleName = "txtTemplateName";
            this.txtTemplateName.Location = new System.Drawing.Point(17, 33);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(154, 20);
            this.txtTemplateName.TabIndex = 10;
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleName = "File Name";
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(513, 31);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ReadOnlyDisabled = true;
            this.btnSelect.Size = new System.Drawing.Size(31, 23);
            this.btnSelect.TabIndex = 9;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // cmbHeaderType
            // 
            this.cmbHeaderType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHeaderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeaderType.Items.AddRange(new object[] {
            "",
            "Upload Logo",
            "Facility Information"});
            this.cmbHeaderType.Location = new System.Drawing.Point(175, 33);
            this.cmbHeaderType.Name = "cmbHeaderType";
            this.cmbHeaderType.Size = new System.Drawing.Size(121, 21);
            this.cmbHeaderType.TabIndex = 21;
            this.cmbHeaderType.SelectedIndexChanged += new System.EventHandler(this.cmbHeaderType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(172, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 22;
            this.label3.Text = "Header Type";
            // 
            // txtNote1
            // 
            this.txtNote1.AccessibleName = "";
            this.txtNote1.Location = new System.Drawing.Point(17, 200);
            this.txtNote1.Multiline = true;
            this.txtNote1.Name = "txtNote1";
            this.txtNote1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote1.Size = new System.Drawing.Size(527, 77);
            this.txtNote1.TabIndex = 23;
            this.txtNote1.Text = "[Enter details about status of the account here, ie. your account is past due as outlined below, amount of days, amount of contact attempts etc.]";
            this.txtNote1.Enter += new System.EventHandler(this.txtNote1_Enter);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 183);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "Note 1";
            // 
            // txtNote2
            // 
            this.txtNote2.AccessibleName = "txtTemplateName";
            this.txtNote2.Location = new System.Drawing.Point(17, 435);
            this.txtNote2.Multiline = true;
            this.txtNote2.Name = "txtNote2";
            this.txtNote2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote2.Size = new System.Drawing.Size(527, 77);
            this.txtNote2.TabIndex = 25;
            this.txtNote2.Text = resources.GetString("txtNote2.Text");
            this.txtNote2.Enter += new System.EventHandler(this.txtNote2_Enter);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 418);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 26;
            this.label5.Text = "Note 2";
            // 
            // txtClose
            // 
            this.txtClose.AccessibleName = "txtTemplateName";
            this.txtClose.Location = new System.Drawing.Point(17, 532);
            this.txtClose.Multiline = true;
            this.txtClose.Name = "txtClose";
            this.txtClose.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtClose.Size = new System.Drawing.Size(527, 52);
            this.txtClose.TabIndex = 27;
            this.txtClose.Text = "[Enter details about contact information here, ie. Sincerely, Accounts Receivable Clerk 555-555-5555]";
            this.txtClose.Enter += new System.EventHandler(this.txtClose_Enter);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(14, 515);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 28;
            this.label6.Text = "Closing";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.radTreeView1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.txtClose);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtNote2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTemplateName);
            this.groupBox1.Controls.Add(this.txtNote1);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Controls.Add(this.cmbHeaderType);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 612);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(17, 75);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(527, 105);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(14, 280);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 30;
            this.label7.Text = "Statuses";
            // 
            // radTreeView1
            // 
            this.radTreeView1.BackColor = System.Drawing.SystemColors.Window;
            this.radTreeView1.CheckBoxes = true;
            this.radTreeView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radTreeView1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radTreeView1.ForeColor = System.Drawing.Color.Black;
            this.radTreeView1.Location = new System.Drawing.Point(17, 297);
            this.radTreeView1.Margin = new System.Windows.Forms.Padding(10);
            this.radTreeView1.MultiSelect = true;
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Padding = new System.Windows.Forms.Padding(10);
            this.radTreeView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radTreeView1.ShowExpandCollapse = false;
            this.radTreeView1.Size = new System.Drawing.Size(527, 118);
            this.radTreeView1.SpacingBetweenNodes = -1;
            this.radTreeView1.TabIndex = 29;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ToggleMode = Telerik.WinControls.UI.ToggleMode.SingleClick;
            this.radTreeView1.TriStateMode = true;
            this.radTreeView1.NodeFormatting += new Telerik.WinControls.UI.TreeNodeFormattingEventHandler(this.radTreeView1_NodeFormatting);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(17, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(527, 16);
            this.label8.TabIndex = 32;
            this.label8.Text = "Header Image (Preview - not actual size) the image will look best on the letter if it is 7.5\" wide by 1.5\" tall";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(492, 618);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(406, 618);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = true;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.AccessibleName = "Preview";
            this.btnPreview.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPreview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Icon = "view_24";
            this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreview.Location = new System.Drawing.Point(8, 618);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnPreview.ReadOnlyDisabled = true;
            this.btnPreview.Size = new System.Drawing.Size(100, 32);
            this.btnPreview.TabIndex = 32;
            this.btnPreview.Text = "Preview";
            this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(114, 628);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(167, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Letter must be Previewed to Save";
            // 
            // frmLetterTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(584, 662);
            this.ControlBox = false;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmLetterTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Letter Template";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
