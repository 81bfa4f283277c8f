/*
 * Edits a workflow event's conditions, held as XML of the form <Conditions><Condition
 * .../></Conditions>, which come either from the server by workflow ID or from a document the
 * caller passes in (workflow ID -1). Each Condition whose Test does not mention GroupFlag becomes
 * a ctrlEMRWFCondition row in panel1. Edits live in those row controls until RebuildConditionsXml
 * copies them back into BaseDoc, and adding or deleting a row does that before redrawing. Save
 * checks every row, builds a new document that adds a GroupFlag twin after each document test, and
 * either sends it to the server or leaves it in Conditions for the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client;
using Velreto.Client.Common;
using System.Collections;

namespace Velreto.Client.EMR
{
    public partial class frmEMRWFEventCondtional : Form
    {
        /// <summary>
        /// Result read by the caller. RebuildConditionsXml points it at BaseDoc. In caller-supplied
        /// mode, Save sets it to the newly built document and Cancel points it at BaseDoc again. In
        /// server mode Save leaves it as it was.
        /// </summary>
        public XmlDocument Conditions;
        public DataSet dsEventFields;
        /// <summary>
        /// Fetched once per Initialize and passed to every row control on each redraw.
        /// </summary>
        private DataSet dsEpisodeTokens;
        private DataRow drEvent;
        private int EMRWFWorkflowID;
        /// <summary>
        /// Working document. Every redraw reads its /Conditions/Condition nodes, so it must already
        /// hold the rows' latest edits before DisplayPanels runs.
        /// </summary>
        private XmlDocument BaseDoc;
        /// <summary>
        /// Maps the "condN" names to their row controls; a new table replaces it on every redraw.
        /// </summary>
        private Hashtable htControls;

        #region Initialization

        public frmEMRWFEventCondtional()
        {
            InitializeComponent();
        }

        public void Initialize(int EMRWFWorkflowID, DataRow drEvent, DataSet dsEventFields)
        {
            // Kept hidden while the document is loaded and the rows are built, then shown again at
            // the end.
            Visible = false;
            BaseDoc = new XmlDocument();
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.dsEventFields = dsEventFields;
            this.drEvent = drEvent;
            Server.EMR cOrder = new Server.EMR();

            // Get Conditions
            try
            {
                BaseDoc.LoadXml(cOrder.EMRWFConditionSelect(EMRWFWorkflowID,
                                                            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                                                            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
            }
            catch (Exception ex)
            {
                // A load that fails (the call, or text that is not XML) opens as an empty root.
                MessageBox.Show("The workflow's conditions could not be loaded.\n" + ex.Message);
                BaseDoc.LoadXml("<Conditions />");
            }
            // An empty root is replaced by one blank Condition with all seven attributes empty, so
            // the dialog opens with one row to fill in rather than none.
            if (!BaseDoc.ChildNodes[0].HasChildNodes)
            {
                BaseDoc.LoadXml("<Conditions><Condition TestType=\"\" Test=\"\" TestDesc=\"\" Operator=\"\" Value=\"\" ValueType=\"\" ValueDesc=\"\" /></Conditions>");
            }

            // Get Episode Tokens
            dsEpisodeTokens = cOrder.EMRWFEpisodeTokensSelect(1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // DisplayPanels needs both BaseDoc and dsEpisodeTokens set, so it runs last.
            DisplayPanels();
            Visible = true;
        }

        /// <summary>
        /// Caller-supplied mode: BaseDoc is a copy of the caller's XmlDocument, so adding and
        /// deleting rows leave the caller's own document as it was. The -1 workflow ID keeps Save
        /// away from the server.
        /// </summary>
        public void Initialize(XmlDocument inConditions, DataRow drEvent, DataSet dsEventFields)
        {
            Visible = false;
            BaseDoc = (XmlDocument)inConditions.Clone();
            this.dsEventFields = dsEventFields;
            this.drEvent = drEvent;
            this.EMRWFWorkflowID = -1;

            // Same blank-row substitution as the server overload; LoadXml replaces the content of
            // the copy.
            if (!BaseDoc.ChildNodes[0].HasChildNodes)
            {
                BaseDoc.LoadXml("<Conditions><Condition TestType=\"\" Test=\"\" TestDesc=\"\" Operator=\"\" Value=\"\" ValueType=\"\" ValueDesc=\"\" /></Conditions>");
            }

            // Get Episode Tokens
            Server.EMR cOrder = new Server.EMR();
            dsEpisodeTokens = cOrder.EMRWFEpisodeTokensSelect(1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            DisplayPanels();
            Visible = true;
        }

        #endregion

        #region General

        private void btnConditionRemove_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The row number is the button name after its first character, so "x3" gives 3. That
            // number indexes the root's child nodes, which include hidden GroupFlag rows as well
            // as shown ones.
            int index = Convert.ToInt32(btn.Name.Substring(1, btn.Name.Length - 1));
            XmlDocument BaseDocNoDelete = BaseDoc;

            XmlNode BaseDocNode = BaseDoc.FirstChild;
            XmlNode NodeToRemove = BaseDoc.ChildNodes[0].ChildNodes[index];

            BaseDocNode.RemoveChild(NodeToRemove);
            panel1.Controls.Remove(btn);

            BaseDoc = BaseDocNoDelete;
            DisplayPanels();
        }

        /// <summary>
        /// Clears panel1 and builds one row control per shown Condition, stacked from top to
        /// bottom. Anything typed into the old controls is lost here, so callers that must keep
        /// edits copy them into BaseDoc first.
        /// </summary>
        private void DisplayPanels()
        {
            // Disposes from last to first so that removing a control never shifts the index of one
            // still to be visited.
            for (int i = panel1.Controls.Count; i > 0; i--)
            {
                try
                {
                    Control control = panel1.Controls[i - 1];
                    panel1.Controls.Remove(control);
                    control.Dispose();
                }
                catch { }
            }
            panel1.Controls.Clear();
            htControls = new Hashtable();
            int y = 0;
            int ySpace = 3;
            int index = 0;
            // Names count only shown rows: for conditions A, a GroupFlag row, then B, the controls
            // are cond0 for A and cond1 for B.
            foreach (XmlNode n in BaseDoc.SelectNodes("/Conditions/Condition"))
            {
                if (!n.Attributes["Test"].Value.Contains("GroupFlag"))
                {
                    ctrlEMRWFCondition conditions = new ctrlEMRWFCondition();
                    // The delete handler is attached, and the control is added to panel1, before
                    // Initialize fills it from the node.
                    conditions.OnDelete += new Velreto.Client.EMR.ctrlEMRWFCondition.DeleteHandler(_OnDelete);
                    conditions.Name = "cond" + index.ToString();
                    panel1.Controls.Add(conditions);
                    conditions.Initialize(n, drEvent, dsEventFields, dsEpisodeTokens);
                    // With ySpace 3 and rows 30 pixels high, the rows sit at y 0, 33 and 66.
                    conditions.Location = new Point(0, y);
                    y += conditions.Height + ySpace;

                    htControls.Add(conditions.Name, conditions);
                    index++;
                }
            }
        }

        #endregion

        #region Conditions

        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            // First rebuild Xml doc from current form to set it as base doc
            RebuildConditionsXml();

            // NewXml is the same object as BaseDoc, so the new element goes straight into the
            // working document.
            XmlDocument NewXml = BaseDoc;
            XmlNode ConditionNode = NewXml.ChildNodes[0];
            XmlNode SelectedNode = NewXml.ChildNodes[0].SelectSingleNode("Condition");
            XmlDocument AddXml = new XmlDocument();
            AddXml.LoadXml("<Condition TestType=\"\" Test=\"\" TestDesc=\"\" Operator=\"\" Value=\"\" ValueType=\"\" ValueDesc=\"\" />");
            XmlElement NewNode = (XmlElement)AddXml.ChildNodes[0];
            // The blank template is parsed in a separate document, so its attributes are copied
            // onto an element that BaseDoc creates; a node owned by another document cannot be
            // inserted directly.
            XmlElement CopyNode = NewXml.CreateElement("Condition");

            foreach (XmlAttribute Attribute in NewNode.Attributes)
            {
                CopyNode.SetAttribute(Attribute.Name, Attribute.Value);
            }
            // Appends the blank row at the end. On an empty root LastChild is null, and
            // InsertAfter then puts the node first, which is the only position.
            ConditionNode.InsertAfter(CopyNode, ConditionNode.LastChild);

            BaseDoc = NewXml;
            DisplayPanels();
            
        }

        /// <summary>
        /// Removes the row's control, then copies the remaining rows back into BaseDoc and redraws.
        /// When the last row is removed, the root is emptied but no redraw follows, so panel1 stays
        /// empty.
        /// </summary>
        private void _OnDelete(object ctrlCondition, EventArgs RefreshArgs)
        {
            ctrlEMRWFCondition condition = (ctrlEMRWFCondition)ctrlCondition;
            panel1.Controls.Remove(condition);
            RebuildConditionsXml();
        }

        /// <summary>
        /// Replaces every child of the Conditions root with one Condition per control in panel1, in
        /// panel order. Each control first refreshes its ConditionNode, then that node's seven
        /// attributes and inner XML are copied onto a new element. Hidden GroupFlag rows have no
        /// control, so they drop out here, and Save writes them again.
        /// </summary>
        private void RebuildConditionsXml()
        {
            Conditions = BaseDoc;
            XmlDocument doc = Conditions;
            XmlNode root = doc.SelectSingleNode("Conditions");
            // RemoveAll also removes any attributes on the root itself.
            root.RemoveAll();

            if (panel1.Controls.Count > 0)
            {
                // Every control in panel1 is cast to ctrlEMRWFCondition, so the panel must hold
                // only row controls when this runs.
                foreach (ctrlEMRWFCondition conditions in panel1.Controls)
                {
                    conditions.RebuildNode();
                    XmlNode ConditionCaraBeleh = conditions.ConditionNode;
                    root.AppendChild(doc.CreateElement("Condition"));

                    XmlNode newChild = root.LastChild;

                    XmlAttribute attr = doc.CreateAttribute("TestType");
                    attr.Value = ConditionCaraBeleh.Attributes["TestType"].Value;
                    newChild.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Test");
                    attr.Value = ConditionCaraBeleh.Attributes["Test"].Value;
                    newChild.Attributes.Append(attr);

                    attr = doc.CreateAttribute("TestDesc");
                    attr.Value = ConditionCaraBeleh.Attributes["TestDesc"].Value;
                    newChild.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Operator");
                    attr.Value = ConditionCaraBeleh.Attributes["Operator"].Value;
                    newChild.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Value");
                    attr.Value = ConditionCaraBeleh.Attributes["Value"].Value;
                    newChild.Attributes.Append(attr);

                    attr = doc.CreateAttribute("ValueType");
                    attr.Value = ConditionCaraBeleh.Attributes["ValueType"].Value;
                    newChild.Attributes.Append(attr);

                    attr = doc.CreateAttribute("ValueDesc");
                    attr.Value = ConditionCaraBeleh.Attributes["ValueDesc"].Value;
                    newChild.Attributes.Append(attr);

                    // Inner XML is copied after the attributes, so child content of the row node
                    // is kept as well.
                    newChild.InnerXml = conditions.ConditionNode.InnerXml;
                }
                BaseDoc = doc;
                DisplayPanels();
            }
        }

        #endregion

        #region Screen Operation

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Becomes true only if at least one row control is found and every row checked passes
            // isValid; the loop stops at the first invalid row. With no controls at all, the Count
            // test below still allows an empty list to be saved.
            bool isValid = false;
            // Check if any error
            foreach (Control control in panel1.Controls)
            {
                if (control.GetType().ToString().Contains("ctrlEMRWFCondition"))
                {
                    ctrlEMRWFCondition condition = (ctrlEMRWFCondition)control;
                    if (!condition.isValid())
                    {
                        isValid = false;
                        break;
                    }
                    else
                    {
                        isValid = true;
                    }
                }
            }

            if (isValid || panel1.Controls.Count == 0)
            {
                // The saved document is built fresh from the row controls, copying only the
                // attributes of each ConditionNode.
                XmlDocument NewDoc = new XmlDocument();
                NewDoc.LoadXml("<Conditions />");
                
                foreach (Control control in panel1.Controls)
                {
                    if (control.GetType().ToString().Contains("ctrlEMRWFCondition"))
                    {
                        ctrlEMRWFCondition conditions = (ctrlEMRWFCondition)control;
                        XmlElement NewConditions = NewDoc.CreateElement("Condition");
                        XmlElement existing = (XmlElement)conditions.ConditionNode;
                        foreach (XmlAttribute attrib in existing.Attributes)
                        {
                            NewConditions.SetAttribute(attrib.Name, attrib.Value);
                        }
                        NewDoc.ChildNodes[0].AppendChild(NewConditions);

                        // Building Group Flag used for groups (actually document scanning)
                        if (existing.Attributes["Test"].Value.Contains("DocumentTypeID") ||
                            existing.Attributes["Test"].Value.Contains("DocumentID"))
                        {
                            // A row whose Test mentions DocumentTypeID or DocumentID is followed
                            // by a twin row with the same attributes, except that Test is set to
                            // "/EventData/GroupFlag/text()".
                            NewConditions = NewDoc.CreateElement("Condition");
                            foreach (XmlAttribute attrib in existing.Attributes)
                            {
                                if (attrib.Name == "Test")
                                {
                                    NewConditions.SetAttribute(attrib.Name, "/EventData/GroupFlag/text()");
                                }
                                else if (attrib.Name == "Value")
                                {
                                    if (existing.Attributes["TestDesc"].Value == "Document Type")
                                    {
                                        // For "Document Type", the twin's Value is the third
                                        // pipe-separated field of ValueDesc, so "a|b|c" gives "c".
                                        // ValueDesc needs at least three fields, or the index
                                        // throws.
                                        string[] arrValues = existing.Attributes["ValueDesc"].Value.Split('|');
                                        NewConditions.SetAttribute(attrib.Name, arrValues[2].ToString()); 
                                    }
                                    else if (existing.Attributes["TestDesc"].Value == "Document ID")
                                    {
                                        // For "Document ID", the twin's Value has every
                                        // "DocumentID" replaced with "GroupFlag", and its
                                        // ValueDesc below becomes fixed marker text.
                                        NewConditions.SetAttribute(attrib.Name, attrib.Value.Replace("DocumentID", "GroupFlag"));
                                    }
                                    else
                                    {
                                        NewConditions.SetAttribute(attrib.Name, attrib.Value);
                                    }
                                }
                                else if (attrib.Name == "ValueDesc")
                                {
                                    if (existing.Attributes["TestDesc"].Value == "Document ID")
                                    {
                                        NewConditions.SetAttribute(attrib.Name, "~#~GroupFlag~#~");
                                    }
                                    else
                                    {
                                        NewConditions.SetAttribute(attrib.Name, attrib.Value);
                                    }
                                }
                                else
                                {
                                    NewConditions.SetAttribute(attrib.Name, attrib.Value);
                                }
                            }
                            NewDoc.ChildNodes[0].AppendChild(NewConditions);
                        }
                    }
                }

                // -1 marks caller-supplied mode, set by the second Initialize: the document is
                // handed back in Conditions and no server call is made.
                if (this.EMRWFWorkflowID == -1)
                {
                    Conditions = NewDoc;                    
                }
                else
                {
                    Server.EMR cOrder = new Server.EMR();
                    cOrder.EMRWFConditionUpdate(EMRWFWorkflowID, NewDoc.OuterXml.ToString(),
                                                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                                                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());                   
                }
                // Setting DialogResult closes a modally shown dialog. When validation fails it
                // stays unset and the dialog stays open.
                DialogResult = DialogResult.OK;        
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Answering No leaves the dialog open with every edit in place.
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Cancel Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (this.EMRWFWorkflowID == -1)
                {
                    // BaseDoc is this dialog's copy as it stands after any add or delete made in
                    // it; the caller's own document is left as it was.
                    Conditions = BaseDoc;
                }
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
    }
}
