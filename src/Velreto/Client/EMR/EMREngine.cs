/*
 * Builds a Windows Forms data-entry form from two XML strings per document type: a layout and a
 * schema. Both are kept in one cached "EMRForms" DataSet, and a schema DataClass can fill a
 * DataSet through reflection. Initialize must run first: it creates the control tree and registers
 * schema fields in htControls and read-only fields in htROControls. SetDocument then loads saved
 * field XML into those controls. GetChanged gathers each control's result XML into newDoc,
 * compares it with the loaded document and stamps ModifyUser, and the validation methods,
 * SetReadOnlyFields and the IScriptHost methods for button scripts all work through the same two
 * control tables.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Xml;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using Velreto.Client.EMR.EMRScripting;


namespace Velreto.Client.EMR
{
#region EMR Documnet

    internal class EMRDoc : IScriptHost
    {
        /// <summary>
        /// OnEMRLinkClick is raised from EMRDoc_LinkClicked with this document's type ID and the
        /// Name of the link label that was clicked.
        /// </summary>
        public delegate void EMRLinkClickEventHandler(object EMRDoc, EMRLinkClickEventArgs EventArgs);
        public event EMRLinkClickEventHandler OnEMRLinkClick;

        /// <summary>
        /// Set by Initialize from the schema's DisplayName attribute, falling back to "Assessment
        /// Form"; used as the heading of grouped validation messages.
        /// </summary>
        public string strDisplayName;
        /// <summary>
        /// Root of the built form, created from the layout's CtrlEMRUserControl element; null until
        /// Initialize has run.
        /// </summary>
        public Control MainControl;
        public int DocumentTypeID;
        /// <summary>
        /// Shown in the heading of grouped validation messages; the default of 1 is replaced by
        /// each Initialize call.
        /// </summary>
        public int Page = 1;
        /// <summary>
        /// Rebuilt by every GetChanged call; GetDocument and GetDocumentXml return whatever the
        /// last GetChanged produced, or an empty document before the first call.
        /// </summary>
        XmlDocument newDoc = new XmlDocument();
        /// <summary>
        /// Keyed by the layout element's Name and filled only for elements that have a matching
        /// /Schema/Field; each value is used both as a Control and as an iEMRControl, and a
        /// repeated Name makes Hashtable.Add throw while building.
        /// </summary>
        Hashtable htControls = new Hashtable();
        /// <summary>
        /// Baseline for change detection; SetDocument replaces it and ClearDocument resets it to an
        /// empty document.
        /// </summary>
        XmlDocument OriginalDoc = new XmlDocument();
        public int DocumentID;
        public int EMRDocumentID;
        public bool bReadOnlyFields;
        public bool DocumentChanged;
        /// <summary>
        /// Loaded by Initialize before BuildControls runs, because BuildChildren looks up Field and
        /// ROField entries in it while creating each control.
        /// </summary>
        XmlDocument xSchema = new XmlDocument();
        /// <summary>
        /// Filled only when the schema names both a DataClass and a DataMethod; otherwise it keeps
        /// its current contents, which after an earlier Initialize call are that call's data. It is
        /// passed to every field control's Initialize.
        /// </summary>
        DataSet dsData = new DataSet();
        /// <summary>
        /// Layout elements with a /Schema/ROField entry; the same control can also be in htControls
        /// if the schema lists it under both.
        /// </summary>
        Hashtable htROControls = new Hashtable();
        /// <summary>
        /// Its public properties are read by name through reflection when a DataParm has Type
        /// "ClientContext".
        /// </summary>
        ClientContext cc;

        public EMRDoc(ClientContext cc)
        {
            this.cc = cc;
        }

        /// <summary>
        /// Matches on the full runtime type name, so only objects whose type is exactly one of
        /// these two classes upload; other controls are skipped.
        /// </summary>
        public void UploadFiles()
        {
            foreach (object o in htControls.Keys)
            {
                if (htControls[o].GetType().ToString() == "Velreto.Client.EMR.CtrlEMRFileAttachment")
                    ((CtrlEMRFileAttachment)htControls[o]).UploadFile();
                else if (htControls[o].GetType().ToString() == "Velreto.Client.EMR.CtrlEMRDrawing")
                    ((CtrlEMRDrawing)htControls[o]).UploadFile();
            }
        }

        /// <summary>
        /// Asks every registered field for its message, keeps the non-empty ones, orders them by
        /// TabIndex and joins them with CRLF. Example: "B" at TabIndex 2 and "A" at TabIndex 5 give
        /// "B\r\nA\r\n"; with GroupFlag 1, display name "Intake" and Page 2 the result is "Intake
        /// (Page 2):\r\nB\r\nA\r\n". No messages give an empty string.
        /// </summary>
        public string IsWarningBefore(int GroupFlag)
        {
            string result = "";
            // The table only serves as a sortable buffer: Hashtable enumeration order is
            // arbitrary, so sorting by TabIndex makes the messages follow the on-screen field
            // order.
            DataTable dtErrors = new DataTable("ErrorTab");
            dtErrors.Columns.Add(new DataColumn("ErrorMessage", typeof(string)));
            dtErrors.Columns.Add(new DataColumn("TabOrder", typeof(int)));
            foreach (object o in htControls.Keys)
            {
                // Each control's returned string is read with Length, so it is treated as never
                // null.
                string e = ((iEMRControl)htControls[o]).IsWarningBefore();
                if (e.Length > 0)
                {
                    DataRow r = dtErrors.NewRow();
                    r["ErrorMessage"] = e;
                    r["TabOrder"] = ((Control)htControls[o]).TabIndex;
                    dtErrors.Rows.Add(r);
                }
            }
            DataView dv = new DataView(dtErrors);
            dv.RowFilter = "";
            dv.Sort = "TabOrder";
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            foreach (DataRowView m in dv)
            {
                result += (string)m["ErrorMessage"] + "\r\n";
            }
            // Any GroupFlag other than 1 returns the bare message list without the heading.
            if (result.Length > 0 && GroupFlag == 1)
                result = strDisplayName + " (Page " + Page.ToString() + "):\r\n" + result;
            return result;
        }

        /// <summary>
        /// Same gathering, sorting and heading as IsWarningBefore, but it asks each control's
        /// IsWarningAfter.
        /// </summary>
        public string IsWarningAfter(int GroupFlag)
        {
            string result = "";
            DataTable dtErrors = new DataTable("ErrorTab");
            dtErrors.Columns.Add(new DataColumn("ErrorMessage", typeof(string)));
            dtErrors.Columns.Add(new DataColumn("TabOrder", typeof(int)));
            foreach (object o in htControls.Keys)
            {
                string e = ((iEMRControl)htControls[o]).IsWarningAfter();
                if (e.Length > 0)
                {
                    DataRow r = dtErrors.NewRow();
                    r["ErrorMessage"] = e;
                    r["TabOrder"] = ((Control)htControls[o]).TabIndex;
                    dtErrors.Rows.Add(r);
                }
            }
            DataView dv = new DataView(dtErrors);
            dv.RowFilter = "";
            dv.Sort = "TabOrder";
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            foreach (DataRowView m in dv)
            {
                result += (string)m["ErrorMessage"] + "\r\n";
            }
            if (result.Length > 0 && GroupFlag == 1)
                result = strDisplayName + " (Page " + Page.ToString() + "):\r\n" + result;
            return result;
        }

        /// <summary>
        /// Same gathering, sorting and heading as IsWarningBefore, but it asks each control's
        /// IsValidBefore.
        /// </summary>
        public string IsValidBefore(int GroupFlag)
        {
            string result = "";
            DataTable dtErrors = new DataTable("ErrorTab");
            dtErrors.Columns.Add(new DataColumn("ErrorMessage", typeof(string)));
            dtErrors.Columns.Add(new DataColumn("TabOrder", typeof(int)));
            foreach (object o in htControls.Keys)
            {
                string e = ((iEMRControl)htControls[o]).IsValidBefore();
                if (e.Length > 0)
                {
                    DataRow r = dtErrors.NewRow();
                    r["ErrorMessage"] = e;
                    r["TabOrder"] = ((Control)htControls[o]).TabIndex;
                    dtErrors.Rows.Add(r);
                }
            }
            DataView dv = new DataView(dtErrors);
            dv.RowFilter = "";
            dv.Sort = "TabOrder";
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            foreach (DataRowView m in dv)
            {
                result += (string)m["ErrorMessage"] + "\r\n";
            }
            if (result.Length > 0 && GroupFlag == 1)
                result = strDisplayName + " (Page " + Page.ToString() + "):\r\n" + result;
            return result;
        }

        /// <summary>
        /// Same gathering, sorting and heading as IsWarningBefore, but it asks each control's
        /// IsValidAfter.
        /// </summary>
        public string IsValidAfter(int GroupFlag)
        {
            string result = "";
            DataTable dtErrors = new DataTable("ErrorTab");
            dtErrors.Columns.Add(new DataColumn("ErrorMessage", typeof(string)));
            dtErrors.Columns.Add(new DataColumn("TabOrder", typeof(int)));
            foreach (object o in htControls.Keys)
            {
                string e = ((iEMRControl)htControls[o]).IsValidAfter();
                if (e.Length > 0)
                {
                    DataRow r = dtErrors.NewRow();
                    r["ErrorMessage"] = e;
                    r["TabOrder"] = ((Control)htControls[o]).TabIndex;
                    dtErrors.Rows.Add(r);
                }
            }
            DataView dv = new DataView(dtErrors);
            dv.RowFilter = "";
            dv.Sort = "TabOrder";
            dv.RowStateFilter = DataViewRowState.CurrentRows;
            foreach (DataRowView m in dv)
            {
                result += (string)m["ErrorMessage"] + "\r\n";
            }
            if (result.Length > 0 && GroupFlag == 1)
                result = strDisplayName + " (Page " + Page.ToString() + "):\r\n" + result;
            return result;
        }

        /// <summary>
        /// Clears the control tables, loads layout and schema from cache or server, optionally fills
        /// dsData through reflection, builds the controls and applies field security.
        /// </summary>
        public void Initialize(int DocumentTypeID, int Page)
        {
            // Stored before BuildControls because BuildChildren reads this.DocumentTypeID for its
            // per-field security checks.
            this.DocumentTypeID = DocumentTypeID;
            this.Page = Page;

            // Clearing both tables lets Initialize run again for another type or page without
            // duplicate-key failures from Hashtable.Add.
            htControls.Clear();
            htROControls.Clear();

            // The layout lookup always uses DisplayType 0 and DocumentPart 0. The schema lookup
            // below uses DocumentPart 1 and ignores DisplayType.
            int DisplayType = 0;

            Velreto.Server.EMR svcEMR = new Velreto.Server.EMR();
            DataSet dsForms = new DataSet("EMRFormsDS");

            // On first use an empty EMRForms table is created and registered under the cache key.
            // Rows fetched later are added to the dsForms object obtained here, and nothing writes
            // it back to the cache afterwards.
            if (!Cache.CheckCacheExists("EMRForms"))
            {
                DataTable dtForms = new DataTable("EMRForms");
                dtForms.Columns.Add(new DataColumn("DocumentTypeID", typeof(int)));
                dtForms.Columns.Add(new DataColumn("DisplayType", typeof(int)));
                dtForms.Columns.Add(new DataColumn("DocumentPart", typeof(int)));
                dtForms.Columns.Add(new DataColumn("Form", typeof(string)));
                dsForms.Tables.Add(dtForms);
                Cache.AddtoCache("EMRForms", "", -1);
                Cache.SetCacheObject("EMRForms", dsForms);
            }
            else
            {
                dsForms = (DataSet)Cache.GetCacheObject("EMRForms");
            }

            string strDisplay = "";
            // The filter is built by concatenating the two integers. Only the first matching row
            // is used.
            DataRow[] fRows = dsForms.Tables["EMRForms"].Select("DocumentTypeID=" + DocumentTypeID.ToString() + " AND DisplayType=" + DisplayType.ToString() + " AND DocumentPart=0");

            if (fRows.GetLength(0) > 0)
            {
                strDisplay = fRows[0]["Form"].ToString();
            }
            else
            {
                // On a cache miss the layout comes from the server and is appended as a row, so
                // later Initialize calls for the same type find it locally.
                strDisplay = new Velreto.Client.ClientCaller.GetData().GetPresentation(DocumentTypeID, DisplayType);
                DataRow fRow = dsForms.Tables["EMRForms"].NewRow();
                fRow["DocumentTypeID"] = DocumentTypeID;
                fRow["DisplayType"] = DisplayType;
                fRow["DocumentPart"] = 0;
                fRow["Form"] = strDisplay;
                dsForms.Tables["EMRForms"].Rows.Add(fRow);
            }

            string strSchema = "";
            DataRow[] sRows = dsForms.Tables["EMRForms"].Select("DocumentTypeID=" + DocumentTypeID.ToString() + " AND DocumentPart=1");
            if (sRows.GetLength(0) > 0)
            {
                strSchema = sRows[0]["Form"].ToString();
            }
            else
            {
                // On a miss the schema is fetched and stored with DisplayType 0 and DocumentPart
                // 1, matching the lookup above.
                strSchema = new Velreto.Client.ClientCaller.GetData().GetSchema(DocumentTypeID);
                DataRow sRow = dsForms.Tables["EMRForms"].NewRow();
                sRow["DocumentTypeID"] = DocumentTypeID;
                sRow["DisplayType"] = 0;
                sRow["DocumentPart"] = 1;
                sRow["Form"] = strSchema;
                dsForms.Tables["EMRForms"].Rows.Add(sRow);
            }
            xSchema.LoadXml(strSchema);

            strDisplayName = "Assessment Form";
            try
            {
                // SelectSingleNode returns null for a missing attribute and .Value then throws.
                // The empty catch keeps the default, and the same pattern is used for DataClass,
                // DataMethod and DataModule.
                strDisplayName = xSchema.SelectSingleNode("/Schema/@DisplayName").Value;
            }
            catch { }

            string DataClass = "";
            try
            {
                DataClass = xSchema.SelectSingleNode("/Schema/@DataClass").Value;
            }
            catch { }

            // An empty DataClass skips all reflection, leaving dsData as it was.
            if (DataClass.Length > 0)
            {
                string DataMethod = "";
                try
                {
                    DataMethod = xSchema.SelectSingleNode("/Schema/@DataMethod").Value;
                }
                catch { }
                string DataModule = "";
                try
                {
                    DataModule = xSchema.SelectSingleNode("/Schema/@DataModule").Value;
                }
                catch { }
                // Without a DataModule attribute the class is loaded from this relative path.
                if (DataModule.Length == 0)
                    DataModule = "dlls/Velreto.Client.dll";


                Assembly a = Assembly.LoadFrom(DataModule);
                // CreateInstance(string) uses the public parameterless constructor and returns
                // null if the assembly has no type with that full name.
                object o = a.CreateInstance(DataClass);
                // Each DataParm element, in document order, becomes one positional argument of
                // DataMethod.
                XmlNodeList parameters = xSchema.SelectNodes("/Schema/DataParm");
                if (DataMethod.Length > 0)
                {
                    if (parameters.Count > 0)
                    {
                        object[] args = new object[parameters.Count];
                        int c = 0;
                        foreach (XmlNode xn in parameters)
                        {
                            // @Type decides how @Value is read: "SecurityContext" or
                            // "ClientContext" name a property to read from that object, and
                            // anything else is a type name that @Value is converted to. Example:
                            // Type="System.Int32", Value="42" gives the int 42.
                            string pType = xn.SelectSingleNode("@Type").Value;
                            string pValue = xn.SelectSingleNode("@Value").Value;

                            if (pType == "SecurityContext")
                            {
                                SecurityContext sc;
                                sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                                PropertyInfo pi = sc.GetType().GetProperty(pValue);
                                args[c] = pi.GetValue(sc, null);
                            }
                            else if (pType == "ClientContext")
                            {
                                PropertyInfo pi = cc.GetType().GetProperty(pValue);
                                args[c] = pi.GetValue(cc, null);
                            }
                            else
                            {
                                // Type.GetType with a namespace-qualified name alone finds only
                                // core library types or types in the calling assembly; other types
                                // need an assembly-qualified name.
                                Type t = Type.GetType(pType);
                                // Convert.ChangeType parses with the current culture, so decimal
                                // separators in Value must match it.
                                args[c] = Convert.ChangeType(pValue, t);
                            }
                            c++;
                        }
                        // InvokeMember picks a public instance method named DataMethod whose
                        // parameters fit the argument types. The result is cast to DataSet, so the
                        // method must return one.
                        dsData = (DataSet)o.GetType().InvokeMember(DataMethod, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, o, args);
                    }
                    else
                    {
                        // A null argument array invokes the parameterless overload.
                        dsData = (DataSet)o.GetType().InvokeMember(DataMethod, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, o, null);
                    }
                }
            }
            // Built only after dsData is filled, so every field control's Initialize receives the
            // loaded data.
            BuildControls(strDisplay);

            // Runs after building and overrides any level set from SecurityName in BuildChildren.
            // When AppOnline is 1 the check uses the field's Name key rather than its
            // SecurityName; otherwise every field gets level 1.
            foreach (object o in htControls.Keys)
            {
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
                    ((iEMRControl)htControls[o]).SetSecurity(((Velreto.Client.EMRSecurity.EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFieldSecurity(DocumentTypeID, o.ToString()));
                else
                    ((iEMRControl)htControls[o]).SetSecurity(1);
            }
        }

        /// <summary>
        /// Walks the new document recursively and marks each named element as changed or unchanged
        /// against OriginalDoc. It sets DocumentChanged for any change and writes a ModifyUser
        /// attribute on every named element it visits.
        /// </summary>
        private void CheckNodes(XmlNodeList xnNodes)
        {
            foreach (XmlNode xn in xnNodes)
            {
                // The path covers only two depths: a top-level Field, or a Field under any
                // top-level Field with that Name, whatever its actual parent is.
                string xp = "/Document/";
                // Elements without a Name attribute, such as value or option nodes, are neither
                // compared on their own nor recursed into; their content counts through
                // NonFieldXml of their parent.
                if (xn.NodeType == XmlNodeType.Element && xn.Attributes["Name"] != null)
                {
                    if (xn.ParentNode.Name == "Field")
                        xp += "Field/Field[@Name='";
                    else
                        xp += "Field[@Name='";
                    xp += xn.SelectSingleNode("@Name").Value + "']";

                    XmlNode matchingNode = OriginalDoc.SelectSingleNode(xp);

                    bool bChanged = false;

                    //See if this node has been added or modified.
                    if (matchingNode == null)
                    {
                        bChanged = true;
                    }
                    else
                    {
                        // Only attributes on the new node are checked. A missing counterpart makes
                        // SelectSingleNode return null, and the resulting exception counts as a
                        // change. Attributes that exist only in the original are not noticed.
                        foreach (XmlAttribute xa in xn.Attributes)
                        {
                            try
                            {
                                if (matchingNode.SelectSingleNode("@" + xa.Name).Value != xa.Value)
                                    bChanged = true;
                            }
                            catch
                            {
                                bChanged = true;
                            }
                        }

                        //Now check to see if anything in the node has changed (including subnodes such as Values and Options
                        if (!bChanged)
                        {
                            // Only the first non-Field child decides; one comparison of the
                            // non-Field children then covers all non-Field content, and nested
                            // Fields are judged separately by the recursive call.
                            foreach (XmlNode xm in xn.ChildNodes)
                            {
                                if (xm.Name != "Field")
                                {
                                    // Compares serialized markup, so any textual difference,
                                    // including attribute order or whitespace inside non-Field
                                    // children, counts as a change.
                                    if (NonFieldXml(xn) != NonFieldXml(matchingNode))
                                    {
                                        bChanged = true;
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    // ModifyUser is written only after the comparison, so stamping it cannot make
                    // the node look changed. Changed nodes get the current user, and unchanged
                    // ones keep the original's user, or get the current user if the original had
                    // none.
                    if (bChanged)
                    {
                        DocumentChanged = true;
                        ((XmlElement)xn).SetAttribute("ModifyUser", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName);
                    }
                    else
                    {
                        if (matchingNode.SelectSingleNode("@ModifyUser") == null)
                            ((XmlElement)xn).SetAttribute("ModifyUser", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName);
                        else
                            ((XmlElement)xn).SetAttribute("ModifyUser", matchingNode.SelectSingleNode("@ModifyUser").Value);
                    }

                    //Get children
                    CheckNodes(xn.ChildNodes);
                }
            }
        }

        /// <summary>
        /// Concatenates the OuterXml of every child not named Field. Example: &lt;Field
        /// Name="A"&gt;&lt;Value&gt;1&lt;/Value&gt;&lt;Field Name="B"/&gt;&lt;/Field&gt; yields
        /// "&lt;Value&gt;1&lt;/Value&gt;", so edits inside B never mark A as changed.
        /// </summary>
        private static string NonFieldXml(XmlNode n)
        {
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode ch in n.ChildNodes)
            {
                if (ch.Name != "Field")
                    sb.Append(ch.OuterXml);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Wraps every field control's GetResults fragment in one Document element, in arbitrary
        /// Hashtable order, then runs CheckNodes and the deletion check. It returns true if any
        /// field was added, modified or removed at the top level. Each fragment must be well-formed
        /// XML or LoadXml throws.
        /// </summary>
        public bool GetChanged()
        {
            // Reset first because CheckNodes and the deletion loop only ever set the flag to true.
            DocumentChanged = false;
            StringBuilder sb = new StringBuilder();
            sb.Append("<Document>");
            foreach (object o in htControls.Keys)
            {
                sb.Append(((iEMRControl)htControls[o]).GetResults());
            }
            sb.Append("</Document>");

            newDoc = new XmlDocument();
            newDoc.LoadXml(sb.ToString());


            CheckNodes(newDoc.SelectNodes("/Document/Field"));

            //check for deleted nodes (only checks for nodes on the top tier)
            foreach (XmlNode xn in OriginalDoc.SelectNodes("/Document/Field"))
            {
                // A top-level original Field with no same-named top-level Field in newDoc counts
                // as deleted; the first one found is enough.
                if (newDoc.SelectSingleNode("/Document/Field[@Name='" + xn.SelectSingleNode("@Name").Value + "']") == null)
                {
                    DocumentChanged = true;
                    break;
                }
            }

            return DocumentChanged;
        }

        /// <summary>
        /// Reflects only the last GetChanged call; before that it is an empty string.
        /// </summary>
        public string GetDocumentXml()
        {
            return newDoc.InnerXml;
        }

        public XmlDocument GetDocument()
        {
            return newDoc;
        }

        /// <summary>
        /// After this, OriginalDoc has no nodes, so the next GetChanged treats every field as new
        /// and stamps each with the current user.
        /// </summary>
        public void ClearDocument()
        {
            OriginalDoc = new XmlDocument();
            foreach (object o in htControls.Keys)
            {
                ((iEMRControl)htControls[o]).SetValue(null);
            }
        }

        /// <summary>
        /// Keeps the passed document as the change-detection baseline and hands each field control
        /// its top-level Field element by Name, or null when absent. Read-only controls are not set
        /// here; SetReadOnlyFields does that, using the DocumentID stored here.
        /// </summary>
        public void SetDocument(XmlDocument xdDocument, int DocumentID, int EMRDocumentID)
        {
            OriginalDoc = xdDocument;
            this.DocumentID = DocumentID;
            this.EMRDocumentID = EMRDocumentID;
            foreach (object o in htControls.Keys)
            {
                ((iEMRControl)htControls[o]).SetValue(xdDocument.SelectSingleNode("/Document/Field[@Name='" + o.ToString() + "']"));
            }
        }

        /// <summary>
        /// Takes the first top-level node whose LocalName is CtrlEMRUserControl as the root. The
        /// layout must contain one, because a null node fails in GetControl.
        /// </summary>
        private void BuildControls(string strXaml)
        {
            XmlDocument leftXaml = new XmlDocument();
            leftXaml.LoadXml(strXaml);
            XmlNode xMainControl = null;
            foreach (XmlNode chNode in leftXaml.ChildNodes)
            {
                if (chNode.LocalName == "CtrlEMRUserControl")
                {
                    xMainControl = chNode;
                    break;
                }
            }

            MainControl = GetControl(xMainControl);
            // Any background image set from the layout's attributes is discarded after properties
            // are applied.
            MainControl.BackgroundImage = null;
            BuildChildren(xMainControl.ChildNodes, MainControl);
        }


        /// <summary>
        /// Applies the same text to the control and all its current descendants. At GetControl time
        /// these are only child controls the control itself already contains, because layout
        /// children are added later.
        /// </summary>
        private void SetToolTip(Control c, ToolTip t, string Text)
        {
            t.SetToolTip(c, Text);
            foreach (Control cc in c.Controls)
            {
                SetToolTip(cc, t, Text);
            }
        }

        /// <summary>
        /// Creates a control from the element's LocalName, does per-type preparation, then maps
        /// each attribute onto a property of the same name. Location and size attributes are
        /// collected and applied last; unset values are 0, except the root's default size.
        /// </summary>
        private Control GetControl(XmlNode xn)
        {
            Control c = Common.GetControlInstance(xn.LocalName);
            int lx = 0;
            int ly = 0;
            int sh = 0;
            int sw = 0;

            if (c is CtrlEMRUserControl)
            {
                // Default root size; Size.Height and Size.Width attributes still override it.
                sh = 1272;
                sw = 983;
            }
            else if (c is CtrlEMRMedicalRecordHeader)
            {
                ((CtrlEMRMedicalRecordHeader)c).ClearText();
            }
            else if (c is CtrlEMRFacilityName)
            {
                ((CtrlEMRFacilityName)c).ClearText();
            }
            else if (c is CtrlEMRLinkLabel)
            {
                ((CtrlEMRLinkLabel)c).LinkClicked +=new LinkLabelLinkClickedEventHandler(EMRDoc_LinkClicked);
            }
            else if (c is CtrlEMRScriptButton)
            {
                CtrlEMRScriptButton b = (CtrlEMRScriptButton)c;
                // InnerText joins the text of every descendant node, so the whole element content
                // becomes the script.
                b.ScriptSource = xn.InnerText;
                b.Click += new EventHandler(btnExecuteScript_Click);

            }

            foreach (XmlAttribute xa in xn.Attributes)
            {
                string name = xa.Name;
                // Attribute values always stay strings; the new object() is replaced at once.
                object value = new object();
                value = xa.Value;
                //Handle Location
                if (name == "Location.X") { lx = Convert.ToInt32(value); continue; }
                if (name == "Location.Y") { ly = Convert.ToInt32(value); continue; }
                if (name == "Size.Height") { sh = Convert.ToInt32(value); continue; }
                if (name == "Size.Width") { sw = Convert.ToInt32(value); continue; }
                if (name == "ToolTip")
                {
                    // Each ToolTip attribute creates its own ToolTip component.
                    ToolTip stt = new ToolTip();
                    SetToolTip(c, stt, value.ToString());
                    continue;
                }

                //evaluate for sub properties (contained in the Element using a . 
                // ie: value = "Location.X", Element.Location.X = (value)
                object o = c;
                PropertyInfo pi = null;
                // An unknown plain name leaves pi null, so the attribute is skipped.
                if (name.IndexOf(".") < 0)      //No Subproperties
                    pi = c.GetType().GetProperty(name);
                else
                {
                    //Contains Subproperties, so we need to parse using the period as a delimiter
                    int p1 = name.IndexOf(".", 0);
                    int p2 = 0;
                    bool bMore = true;

                    while (bMore)
                    {
                        if (p1 < 0)
                        {
                            bMore = false;
                            p1 = name.Length;
                        }
                        string p = name.Substring(p2, p1 - p2);
                        pi = o.GetType().GetProperty(p);
                        if (bMore)
                            o = pi.GetValue(o, null);
                        if (bMore)
                        {
                            p2 = p1 + 1;
                            p1 = name.IndexOf(".", p2);
                        }
                    }
                }
                //If we found a match, Process and Set the Property Value
                //Otherwise ignore it.
                if (pi != null)
                {
                    object val = null;
                    // The getter's return type name picks the parser. Enums are parsed
                    // case-insensitively, and other types go through Convert.ChangeType.
                    switch (pi.GetGetMethod().ReturnType.ToString())
                    {
                        case "System.Windows.Forms.Appearance":
                            val = System.Enum.Parse(typeof(Appearance), value.ToString(), true);
                            break;
                        case "System.Drawing.Color":
                            // FromHtml accepts values such as "#FF0000" or a known colour name.
                            val = ColorTranslator.FromHtml(value.ToString());
                            break;
                        case "System.Drawing.Image":
                            if (value.ToString().Length > 0)
                            {
                                // Image attributes hold base64 image bytes; an empty value clears
                                // the image.
                                val = Image.FromStream(new MemoryStream(Convert.FromBase64String(value.ToString())));
                            }
                            else
                                val = null;
                            break;
                        case "System.Drawing.Font":
                            try
                            {
                                // Expected form is "Name, Size[pt], style=Style, Style...".
                                // Example: "Arial, 9.75pt, style=Bold, Italic" gives Arial at 9.75
                                // with Bold | Italic. Any parse failure falls back to generic
                                // sans-serif 8.25.
                                string[] fc = value.ToString().Split(',');
                                FontStyle fs = FontStyle.Regular;
                                if (fc.GetLength(0) > 2)
                                {
                                    try
                                    {
                                       fs = GetFontStyle(fc[2].Replace("style=","").Trim());
                                    }
                                    catch { }
                                    for (int x = 3; x < fc.GetLength(0); x++)
                                    {
                                        try
                                        {
                                            fs |= GetFontStyle(fc[x].Trim());
                                        }
                                        catch { }
                                    }
                                }
                                // Convert.ToDecimal parses the size with the current culture.
                                val = new System.Drawing.Font(fc[0].Trim(), (float)Convert.ToDecimal(fc[1].Trim().Replace("pt","")), fs);
                            }
                            catch
                            {
                                val = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F);
                            }
                            break;
                        case "System.Windows.Forms.ScrollBars":
                            val = System.Enum.Parse(typeof(ScrollBars), value.ToString(), true);
                            break;
                        case "System.Drawing.ContentAlignment":
                            val = System.Enum.Parse(typeof(ContentAlignment), value.ToString(), true);
                            break;
                        case "Velreto.Client.Common.CheckBoxListType":
                            val = System.Enum.Parse(typeof(Velreto.Client.Common.CheckBoxListType), value.ToString(), true);
                            break;
                        case "System.Windows.Forms.FlatStyle":
                            val = System.Enum.Parse(typeof(FlatStyle), value.ToString(), true);
                            break;
                        case "Velreto.Client.EMR.ImageType":
                            val = System.Enum.Parse(typeof(ImageType), value.ToString(), true);
                            break;
                        case "Velreto.Client.Common.SpellcheckLevels":
                            val = System.Enum.Parse(typeof(Velreto.Client.Common.SpellcheckLevels), value.ToString(), true);
                            break;
                        case "System.Windows.Forms.Padding":
                            int top = 0;
                            int right = 0;
                            int bottom = 0;
                            int left = 0;
                            try
                            {
                                // One number applies to all four values. With commas, four parts
                                // are read in order; fewer than four parts throw inside the try,
                                // leaving the parts parsed so far and 0 for the rest. Example:
                                // "2,4" gives top 2, left 4 and 0 for bottom and right.
                                string[] fc = value.ToString().Split(',');
                                if (fc.Length > 1)
                                {
                                    top = Convert.ToInt32(fc[0].Trim());
                                    left = Convert.ToInt32(fc[1].Trim());
                                    bottom = Convert.ToInt32(fc[2].Trim());
                                    right = Convert.ToInt32(fc[3].Trim());
                                }
                                else
                                {
                                    top = Convert.ToInt32(fc[0].Trim());
                                    left = Convert.ToInt32(fc[0].Trim());
                                    bottom = Convert.ToInt32(fc[0].Trim());
                                    right = Convert.ToInt32(fc[0].Trim());
                                }
                            }
                            catch
                            {
                            }
                            val = new Padding(top, left , bottom , right);
                            break;
                        case "System.Windows.Forms.BorderStyle":
                            val = System.Enum.Parse(typeof(BorderStyle), value.ToString(), true);
                            break;
                        default:
                            // Covers strings, numbers and booleans, such as "True" for a bool
                            // property or "12" for an int property.
                            val = Convert.ChangeType(value, pi.GetGetMethod().ReturnType);
                            break;
                    }
                    // o is the control itself for plain names, or the last intermediate object for
                    // dotted names.
                    pi.SetValue(o, val, null);
                }
            }

            c.Size = new Size(sw, sh);
            c.Location = new Point(lx, ly);
            return c;
        }

        /// <summary>
        /// With no subscribers a click is ignored; otherwise the label's Name is passed as the
        /// field name.
        /// </summary>
        private void EMRDoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OnEMRLinkClick != null)
                OnEMRLinkClick(this, new EMRLinkClickEventArgs(this.DocumentTypeID, ((CtrlEMRLinkLabel)sender).Name));
        }

        /// <summary>
        /// Creates a control for every child node except text nodes, attaches it to parentControl,
        /// and recursively builds its children. It then registers the control in the schema and
        /// read-only tables as the schema directs.
        /// </summary>
        private void BuildChildren(XmlNodeList childNodes, Control parentControl)
        {
            foreach (XmlNode xn in childNodes)
            {
                if (xn.LocalName != "#text")
                {
                    Control c = GetControl(xn);
                    int lx = c.Location.X;
                    int ly = c.Location.Y;
                    int sw = c.Size.Width;
                    int sh = c.Size.Height;


                    // The location and size read from the control before adding are applied again
                    // after it is parented.
                    parentControl.Controls.Add(c);


                    c.Parent = parentControl;
                    c.Location = new Point(lx, ly);
                    c.Size = new Size(sw, sh);

                    try
                    {
                        if (c is CheckBox)
                            ((CheckBox)c).UseVisualStyleBackColor = true;
                    }
                    catch
                    {
                    }
                    // The placeholder Name is used when the element has none, so the schema
                    // lookups below find nothing for it.
                    string strName = "~~NOTFOUND~~";
                    try
                    {
                        strName = xn.SelectSingleNode("@Name").Value;
                    }
                    catch { }
                    // Children are built and registered before this control, so its Initialize
                    // receives htControls already containing its descendant fields.
                    BuildChildren(xn.ChildNodes, c);

                    XmlNode schemaNode = xSchema.SelectSingleNode("/Schema/Field[@Name='" + strName + "']");

                    if (schemaNode != null)
                    {
                        Velreto.Client.EMRSecurity.EMRSecurityContext esc = (Velreto.Client.EMRSecurity.EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");
                        string id = "";
                        // SecurityName is optional; when it is missing the exception is swallowed
                        // and the level is left to Initialize's later pass.
                        try
                        {
                            id = schemaNode.SelectSingleNode("@SecurityName").Value;
                            int i = esc.CheckFieldSecurity(this.DocumentTypeID, id);
                            ((iEMRControl)c).SetSecurity(i);
                        }
                        catch { }

                        // Hashtable.Add throws if two layout elements share a Name listed in the
                        // schema.
                        htControls.Add(strName, c);
                        ((iEMRControl)c).Initialize(schemaNode, htControls, htROControls, dsData);
                    }

                    XmlNode schemaROFieldNode = xSchema.SelectSingleNode("/Schema/ROField[@Name='" + strName + "']");
                    if (schemaROFieldNode != null)
                    {
                        // Marks that SetReadOnlyFields has controls to fill.
                        htROControls.Add(strName, c);
                        bReadOnlyFields = true;
                    }
                }
            }
        }

        /// <summary>
        /// Rows.Find needs a primary key on the RODoc table and looks up DocumentID, so SetDocument
        /// must run first. The row's Document column holds /ROFields/ROField entries keyed by
        /// ROFieldName; each read-only control gets its entry or null. Each control is used both as
        /// iEMRROField and as iEMRControl.
        /// </summary>
        public void SetReadOnlyFields(DataSet dsReadOnly)
        {
            if (bReadOnlyFields)
            {
                DataRow drDoc = dsReadOnly.Tables["RODoc"].Rows.Find(DocumentID);
                if (drDoc != null)
                {
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(drDoc["Document"].ToString());
                    foreach (object o in htROControls.Keys)
                    {
                        ((iEMRROField)htROControls[o]).SetROField(xd.SelectSingleNode("/ROFields/ROField[@ROFieldName='" + o.ToString() + "']"));
                        string sourceField = "";
                        int sourceDocumentTypeID = 0;
                        try
                        {
                            sourceDocumentTypeID = Convert.ToInt32(xd.SelectSingleNode("/ROFields/ROField[@ROFieldName='" + o.ToString() + "']/@SourceDocumentTypeID").Value);
                        }
                        catch { }
                        try
                        {
                            sourceField = xd.SelectSingleNode("/ROFields/ROField[@ROFieldName='" + o.ToString() + "']/@SourceFieldName").Value;
                        }
                        catch { }
                        // Security follows the source document type and field only when a positive
                        // source type is given and the field name lacks the system prefix; other
                        // read-only controls keep their earlier level.
                        if (sourceDocumentTypeID > 0 && !sourceField.StartsWith("~~*SYSTEM*~~"))
                        {
                            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
                                ((iEMRControl)htROControls[o]).SetSecurity(((Velreto.Client.EMRSecurity.EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFieldSecurity(sourceDocumentTypeID, sourceField));
                            else
                                ((iEMRControl)htROControls[o]).SetSecurity(1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps one style word to a FontStyle. Unknown or differently cased words give Regular,
        /// which adds nothing when ORed in.
        /// </summary>
        private FontStyle GetFontStyle(string Name)
            {
            FontStyle f = FontStyle.Regular;
            
            switch (Name )
            {
            case "Bold":  f= FontStyle .Bold;break;
            case "Italic":f= FontStyle .Italic;break;
            case "Underline" :f= FontStyle .Underline;break;
            case "Strikeout":f= FontStyle .Strikeout;break;
            }
            
            return f;
        }

        #region Script Execution & Query Engine

        /// <summary>
        /// Runs the button's trimmed script with this document as the script host. Success is
        /// silent; errors are listed one per line with their script line numbers. Example: two
        /// errors produce "The following 2 errors occured…".
        /// </summary>
        private void btnExecuteScript_Click(object sender, EventArgs e)
        {
            CtrlEMRScriptButton c = (CtrlEMRScriptButton)sender;
            ExecutionResults results = Velreto.Client.EMR.EMRScripting.Scripting.ExecuteScript(this, c.ScriptSource.Trim());

            if (results.ErrorCount > 0)
            {
                StringBuilder sbErrors = new StringBuilder();
                sbErrors.Append("The following " + results.ErrorCount
                                                    + " error" + (results.ErrorCount > 1 ? "s" : "")
                                                    + " occured when executing this button's script:"
                                                    + Environment.NewLine + Environment.NewLine);
                for (int i = 0; i < results.ErrorCount; i++)
                {
                    sbErrors.Append("(" + results.ErrorLines[i] + ") "
                                    + results.ErrorMessages[i]
                                    + Environment.NewLine);
                }

                MessageBox.Show(sbErrors.ToString(), "SCRIPT EXECUTION ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// If every selected value parses as an int, their sum is returned. Example: ["1","4"]
        /// gives "5". The first non-numeric value stops the loop and returns the first item, so
        /// ["2","x"] gives "2". An unknown control or an empty selection gives an empty string.
        /// </summary>
        public string getSelectedValue(string ControlName)
        {
            iEMRControl ctrl = GetElementById(ControlName);
            if (ctrl != null)
            {
                string[] result = ctrl.GetValue();
                if (result.Length != 0)
                {
                    int converted, iValue = 0;
                    foreach (string selected in result)
                    {
                        if (int.TryParse(selected, out converted))
                            iValue += converted; // Accumulate values; this for Checkbox lists
                        else
                            return result[0]; // Not a number, so return the first selected item (for non-checkbox lists)
                    }
                    return iValue.ToString();
                }
            }
            return string.Empty;
        }


        /// <summary>
        /// Returns a string array containing the selected (or current) values of an element
        /// </summary>

        public string[] getSelectedValueArray(string ControlName)
        {
            iEMRControl ctrl = GetElementById(ControlName);
            if (ctrl != null)
            {
                return ctrl.GetValue();
            }
            return new string[0];
        }


        /// <summary>
        /// Sets the value of a given control element with a value.
        /// </summary>

        public void setValue(string ControlName, object value)
        {
            iEMRControl ctrl = GetElementById(ControlName);
            if (ctrl != null)
            {

                XmlDocument xd = new XmlDocument();
                xd.LoadXml(ctrl.GetResults());
                xd.DocumentElement.Attributes["Value"].Value = value.ToString();
                ctrl.SetValue(xd.DocumentElement);
            }

        }


        /// <summary>
        /// Returns a reference to a control with the specified ID or null
        /// if there is no control corresponding to the given ID.
        /// Searches the document's writable field controls first, then the read-only controls.
        /// </summary>

        private iEMRControl GetElementById(string pstrName)
        {
            if (htControls[pstrName] != null)
                return (iEMRControl)htControls[pstrName];
            if (htROControls[pstrName] != null)
                return (iEMRControl)htROControls[pstrName];
            return null;
        }

        #endregion
    }

    #endregion

    #region EMR Event Arg Classes

    /// <summary>
    /// Carries the document type and the link label's Name; both fields are set once in the
    /// constructor.
    /// </summary>
    public class EMRLinkClickEventArgs : EventArgs
    {
        public readonly int DocumentTypeID;
        public readonly string FieldName;

        public EMRLinkClickEventArgs(int DocumentTypeID, string FieldName)
        {
            this.DocumentTypeID = DocumentTypeID;
            this.FieldName      =   FieldName;
        }
    }

    #endregion
}
