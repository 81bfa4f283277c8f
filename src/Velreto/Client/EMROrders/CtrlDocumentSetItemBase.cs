/*
 * A Windows Forms row that shows whether one document set for an episode passed, failed, is
 * incomplete or has no document. Initialize builds an XML summary of the set in mxdSetInfo and,
 * when a document row is given, checks each required field against the document's XML to choose
 * the state. The SetState setter swaps the icon, toggles the add-new button and repaints, so
 * OnPaintBackground draws a border in the matching color. Clicking the icon opens the condition
 * detail dialog for Failed or Incomplete sets, and otherwise opens the document. Clicking the link
 * always opens the document viewer, which reuses chart data cached per episode in the caller's
 * hashtable. Initialize must run before any click or IsIgnored read, because mxdSetInfo and
 * mhtRoundsCharts are only set there.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	public class CtrlDocumentSetItemBase : CustomUserControl
	{
		/// <summary>
		/// Raised whenever the detail dialog's ConditionIgnored fires, passing on the dialog's own
		/// event args.
		/// </summary>
		public event EventHandler FailedConditionSetIgnored;
		public event DocumentSavedEventHandler DocumentSaved;
		
		private IContainer components;
		private ImageList imgStates;
		private PictureBox picState;
		private LinkLabel lnkSetDesc;
		private VelretoButton btnNewDoc;

		/// <summary>
		/// Raised after the detail dialog closes with DialogResult.Ignore, once the ignored
		/// attribute has been written.
		/// </summary>
		public event EventHandler ConditionsIgnored;

		protected SecurityContext					sContext;
		protected EMROrder							mobjEMROrder;
		protected DataSet							mdsSetData;
		/// <summary>
		/// Shared with the caller through Initialize and keyed by episode ID, so every row for an
		/// episode reuses one EMRChartData.
		/// </summary>
		protected Hashtable							mhtRoundsCharts;
		/// <summary>
		/// Root is a single set element carrying episodeId, id, documentId, isConditional,
		/// isComplete and, once written, ignored; Initialize appends one requiredField child per
		/// required field row.
		/// </summary>
		protected XmlDocument						mxdSetInfo;

		protected EMRDocumentSetState				mSetState = EMRDocumentSetState.NoDocument;
		/// <summary>
		/// int.MinValue marks an ID as not set; for mintDocID it means the set has no document yet.
		/// </summary>
		protected int								mintSetID = int.MinValue;
		protected int								mintDocTypeID = int.MinValue;
		protected int								mintDocID = int.MinValue;
		protected string							mstrDocSchema = string.Empty;
		protected int								mintEpisodeID = int.MinValue;
		/// <summary>
		/// True when the functional security check returns more than 2; it blocks OpenDocument and
		/// turns a colored border orange.
		/// </summary>
		protected bool								mblnIsSecurityDenied;

		public CtrlDocumentSetItemBase()
		{
			InitializeComponent();
		}
		public override string Text
		{
			get{return lnkSetDesc.Text;}
			set{lnkSetDesc.Text = value;}
		}
		[Description("Sets the control to display Passed, Failed, Incomplete, or NoDocument states.")]
		public EMRDocumentSetState SetState
		{
			get{return mSetState;}
			set
			{
				mSetState = value;
				// The state's numeric value indexes imgStates directly, so it must stay within the
				// four images loaded in InitializeComponent.
				picState.Image = imgStates.Images[(int)mSetState];
                // The button shows only when a document exists and the state's numeric value is
                // not 0.
                btnNewDoc.Visible = DocumentID > int.MinValue && (int)mSetState != 0;

				// triggers a painting for transparent controls (IgnoreConditionsSet)
				this.Refresh();
				base.InvokePaintBackground(this, new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));
				this.Refresh();
			}
		}
		[Browsable(false)]
		public int SetID
		{
			get{return mintSetID;}
			set{mintSetID = value;}
		}
		[Browsable(false)]
		public int DocumentTypeID
		{
			get{return mintDocTypeID;}
			set{mintDocTypeID = value;}
		}
		[Browsable(false)]
		public int DocumentID
		{
			get{return mintDocID;}
			set{mintDocID = value;}
		}
		[Browsable(false)]
		public string DocumentSchema
		{
			get{return mstrDocSchema;}
			set{mstrDocSchema = value;}
		}
		[Browsable(false)]
		public XmlDocument SetInfoXml
		{
			get{return mxdSetInfo;}
			set{mxdSetInfo = value;}
		}
		[Browsable(false)]
		public bool IsIgnored
		{
			get
			{
				// The attribute holds "0" or "1", as written by SetIgnoredState; a missing
				// attribute reads as false.
				return mxdSetInfo.DocumentElement.Attributes["ignored"] != null && 
					Convert.ToBoolean(Convert.ToInt32(mxdSetInfo.DocumentElement.Attributes["ignored"].Value));
			}
		}
		public void Initialize(int pintEpisodeID, int pintSetID, DataRow prowSet, DataRow[] prowFields, 
			int pintDocID, DataRow prowDoc, ref Hashtable htRoundsCharts)
		{
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			mobjEMROrder = new EMROrder();
			mintEpisodeID = pintEpisodeID;
			mintSetID = pintSetID;
			this.Text = Convert.ToString(prowSet["Description"]);
			mintDocTypeID = Convert.ToInt32(prowSet["DocumentTypeID"]);
			mintDocID = pintDocID;
			mhtRoundsCharts = htRoundsCharts;

			// Must run after the episode and set IDs are assigned, because it copies them into the
			// XML, and before the loop below, which appends to its root and reads @isComplete.
			CreateSetInfoXml(prowDoc);

			mblnIsSecurityDenied = ((EMRSecurity.EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).
				CheckFunctionalSecurity("Document Types", "Document Type", mintDocTypeID.ToString(), "", "") > 2;

			// When a document ID is given but prowDoc is null, none of the branches below runs, so
			// SetState is left as it was.
			if (mintDocID == int.MinValue) 
			{
				SetState = EMRDocumentSetState.NoDocument;
			}
			else 
			{
				if (prowDoc != null) 
				{
					bool blnHasIncompleteRequiredRows = false;

					// find the xml for required fields in the document and compare the value
					XmlDocument xdDoc = new XmlDocument();
					xdDoc.LoadXml(Convert.ToString(prowDoc["DocumentXml"]));

					// Each field row yields one requiredField element recording the field name,
					// its display label, the raw value and a display value.
					foreach(DataRow drwField in prowFields) 
					{
                        XmlElement xeField = null;
                        // A field absent from the document, or one without a Value attribute,
                        // throws here; the row then counts as incomplete, and the partly filled
                        // element is still appended.
                        try
                        {
                            xeField = mxdSetInfo.CreateElement("requiredField");
                            xeField.Attributes.Append(mxdSetInfo.CreateAttribute("name"));
                            xeField.Attributes.Append(mxdSetInfo.CreateAttribute("fieldDisplay"));
                            xeField.Attributes.Append(mxdSetInfo.CreateAttribute("value"));
                            xeField.Attributes.Append(mxdSetInfo.CreateAttribute("valueDisplay"));

                            string strRequiredFieldName = Convert.ToString(drwField["FieldName"]).Trim();

                            xeField.Attributes["name"].Value = strRequiredFieldName;
                            xeField.Attributes["fieldDisplay"].Value = Convert.ToString(drwField["FieldDisplay"]).Trim();

                            // Only the first direct Field child whose Name equals the trimmed
                            // field name is used.
                            XmlNode xnRequiredField = xdDoc.DocumentElement.SelectSingleNode(string.Format("Field [ @Name='{0}' ]", strRequiredFieldName));

                            string strValue = xnRequiredField.Attributes["Value"].Value.Trim();
                            xeField.Attributes["value"].Value = strValue;

                            if (xnRequiredField.Attributes["TextValue"] != null)
                            {
                                xeField.Attributes["valueDisplay"].Value = xnRequiredField.Attributes["TextValue"].Value.Trim();
                            }
                            else
                            {
                                // the text value may be held by a matching child node instead of an attribute
                                XmlNode xnReferenceField = xnRequiredField.SelectSingleNode("Field[@Value=" + Velreto.Client.Charting.FieldContainer.ToXPathLiteral(strValue) + "]");
                                if (xnReferenceField != null && xnReferenceField.Attributes["TextValue"] != null)
                                {
                                    xeField.Attributes["valueDisplay"].Value = xnReferenceField.Attributes["TextValue"].Value.Trim();
                                }
                            }
                            // Falls back to the raw value, so a Value of "3" with no TextValue
                            // anywhere displays as "3".
                            if (xeField.Attributes["valueDisplay"].Value.Length == 0)
                            {
                                xeField.Attributes["valueDisplay"].Value = strValue;
                            }

                            // The |= keeps the flag true once any required field has been found
                            // empty.
                            blnHasIncompleteRequiredRows |= (strValue == string.Empty);
                        }
                        catch 
                        {
                            blnHasIncompleteRequiredRows = true;
                        }

						if (xeField != null) 
						{
							mxdSetInfo.DocumentElement.AppendChild(xeField);
						}
					}
					// Incomplete takes precedence: a document below the complete status is
					// Incomplete even when every required field is filled, and Failed applies only
					// to complete documents with an empty or unreadable required field.
					if (!Convert.ToBoolean(mxdSetInfo.DocumentElement.SelectSingleNode("@isComplete").Value))
					{
						SetState = EMRDocumentSetState.Incomplete;
					}
					else if (blnHasIncompleteRequiredRows) 
					{
						SetState = EMRDocumentSetState.Failed;
					}
					else 
					{
						SetState = EMRDocumentSetState.Passed;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds mxdSetInfo from scratch, which discards any requiredField children or ignored
		/// flag it held before.
		/// </summary>
		protected void CreateSetInfoXml(DataRow prowDoc) 
		{
			string strDocID = string.Empty;
			bool blnIsComplete = false;

			if (prowDoc != null) 
			{
				strDocID = Convert.ToString(prowDoc["DocumentID"]);
				// Status IDs of 20 or more count as complete; without a document row, documentId
				// stays empty and isComplete stays "False".
				blnIsComplete = Convert.ToInt32(prowDoc["xEMRDocumentStatusID"]) >= 20;
			}

			// create the setInfoXml for this set
			mxdSetInfo = new XmlDocument();
			mxdSetInfo.LoadXml(string.Format(@"<set episodeId=""{0}"" id=""{1}"" documentId=""{2}"" isConditional=""false"" isComplete=""{3}"" />", 
				mintEpisodeID, mintSetID, strDocID, blnIsComplete.ToString()));
		}
		protected virtual void OpenDetail() 
		{
			if (mSetState == EMRDocumentSetState.Failed || mSetState == EMRDocumentSetState.Incomplete)
			{
				frmInstructionSetConditionDetail frmDetail = new frmInstructionSetConditionDetail();

				frmDetail.Initialize(this.mxdSetInfo.DocumentElement);
				frmDetail.ConditionIgnored += new EventHandler(frmInstructionSetConditionDetail_ConditionIgnored);

				// The dialog is modal, so its DialogResult is read only after the user closes it.
				frmDetail.ShowDialog(this.ParentForm);

				if (frmDetail.DialogResult == DialogResult.Ignore) 
				{
					// The flag is recorded before the event fires, so handlers that read IsIgnored
					// already see true.
					SetIgnoredState(true);
                    if (ConditionsIgnored != null)
                    {
                        ConditionsIgnored(this, new EventArgs());
                    }
				}
			}
			else 
			{
				OpenDocument();
			}
		}
		protected virtual void OpenDocument() 
		{
			if (mblnIsSecurityDenied) 
			{
				MessageBox.Show("You do not have sufficient permissions to complete the type of document that this condition requires.  Please have the document completed by someone who has permission to do so and return.");
			}
			else 
			{
				EMR.frmDocView frmView = new EMR.frmDocView();
				EMR.EMRChartData rChart = null;

				// The Hashtable indexer returns null for a missing key, so a first open for an
				// episode falls through to build the chart.
				if (mhtRoundsCharts[mintEpisodeID] != null) 
				{
					rChart = (EMR.EMRChartData)mhtRoundsCharts[mintEpisodeID];
				}

				if (rChart == null) 
				{
					ClientContext ctx = new ClientContext();
					ctx.Set(mintEpisodeID, 1);
					rChart = new EMR.EMRChartData(ctx);
					rChart.Initialize(true);
					rChart.RefreshTaskData();
					// The null checks above guarantee the key is absent, so Add cannot hit a
					// duplicate key.
					mhtRoundsCharts.Add(mintEpisodeID, rChart);
				}

				// Math.Max turns the int.MinValue no-document marker into 0; the last-but-one flag
				// is true only for a Passed set.
				frmView.Initialize(mintDocTypeID, Math.Max(0, mintDocID), 0, 0, (SetState == EMRDocumentSetState.Passed), 0, rChart, 0);

				// The viewer's Initialize may already have set Cancel, in which case it is never
				// shown.
				if (frmView.DialogResult != DialogResult.Cancel)
				{
					frmView.StartPosition = FormStartPosition.CenterParent;
					frmView.ShowDialog(this.ParentForm);

					if (frmView.DialogResult == DialogResult.OK)
					{
						// The earlier ID is kept unless the viewer reports a positive one, and
						// DocumentSaved still fires on OK even when the ID did not change.
						if (frmView.DocumentID > 0)
						{
							mintDocID = frmView.DocumentID;
						}
						if (DocumentSaved != null)
						{
							DocumentSaved(this, new EMR.DocUpdateEventArgs(mintDocID, this.mintDocTypeID, 0));
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the flag as "1" or "0", creating the attribute on the first call.
		/// </summary>
		private void SetIgnoredState(bool pIsIgnored)
		{
			if (mxdSetInfo.DocumentElement.Attributes["ignored"] == null) 
			{
				XmlAttribute xa = mxdSetInfo.CreateAttribute("ignored");
				mxdSetInfo.DocumentElement.Attributes.Append(xa);
			}
			mxdSetInfo.DocumentElement.Attributes["ignored"].Value = Convert.ToString(Convert.ToInt32(pIsIgnored));
		}
		/// <summary>
		/// Passed sets, disabled controls and any state not listed in the switch keep BackColor, so
		/// the border blends in.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground (e);

			// Define border color for control
			Color ControlState = this.BackColor;

			if (this.Enabled)
			{
				switch (mSetState) 
				{
					case EMRDocumentSetState.NoDocument:
						ControlState = Color.Silver;
						break;
					case EMRDocumentSetState.Incomplete:
						ControlState = Color.Blue;
						break;
					case EMRDocumentSetState.Failed:
						ControlState = Color.Crimson;
						break;
				}
			}

			// Orange replaces only a visible color, so denied access shows on NoDocument,
			// Incomplete or Failed sets only while the control is enabled.
			if (ControlState != this.BackColor && mblnIsSecurityDenied)
			{
				ControlState = Color.Orange;
			}
		
			// Paints control border.
			ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, ControlState, ButtonBorderStyle.Solid);
		}
		private void picState_Click(object sender, EventArgs e)
		{
			// The icon click branches on the state, while the link below always opens the
			// document.
			OpenDetail();
		}
		private void lnkSetDesc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenDocument();
		}

		/// <summary>
		/// DocumentID is cleared so the viewer gets 0 and starts a new document; if it is still
		/// int.MinValue afterwards (cancelled, or no positive ID returned), the earlier ID is
		/// restored.
		/// </summary>
		private void btnNewDoc_Click(object sender, EventArgs e)
		{
			int intDocRef = DocumentID;
			DocumentID = int.MinValue;
			OpenDocument();
			if (DocumentID == int.MinValue)
			{
				DocumentID = intDocRef;
			}
		}

		private void frmInstructionSetConditionDetail_ConditionIgnored(object sender, EventArgs e)
		{
			if (FailedConditionSetIgnored != null)
			{
				FailedConditionSetIgnored(this, e);
			}
		}

		/// <summary>
		/// Keeps the children's enabled state in step, and repaints because a disabled control
		/// draws its border in BackColor.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);

			picState.Enabled = this.Enabled;
			lnkSetDesc.Enabled = this.Enabled;

			// triggers a painting for transparent controls
			this.Refresh();
			base.InvokePaintBackground(this, new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));
			this.Refresh();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDocumentSetItemBase));
            this.imgStates = new System.Windows.Forms.ImageList(this.components);
            this.picState = new System.Windows.Forms.PictureBox();
            this.lnkSetDesc = new System.Windows.Forms.LinkLabel();
            this.btnNewDoc = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.picState)).BeginInit();
            this.SuspendLayout();
            // 
            // imgStates
            // 
            this.imgStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgStates.ImageStream")));
            this.imgStates.TransparentColor = System.Drawing.Color.Transparent;
            this.imgStates.Images.SetKeyName(0, "check_green_24.gif");
            this.imgStates.Images.SetKeyName(1, "alert_r_24.gif");
            this.imgStates.Images.SetKeyName(2, "document_24.gif");
            this.imgStates.Images.SetKeyName(3, "view_24.gif");
            // 
            // picState
            // 
            this.picState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picState.Location = new System.Drawing.Point(1, 1);
            this.picState.Name = "picState";
            this.picState.Size = new System.Drawing.Size(24, 24);
            this.picState.TabIndex = 0;
            this.picState.TabStop = false;
            this.picState.Click += new System.EventHandler(this.picState_Click);
            // 
            // lnkSetDesc
            // 
            this.lnkSetDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkSetDesc.Location = new System.Drawing.Point(27, 5);
            this.lnkSetDesc.Name = "lnkSetDesc";
            this.lnkSetDesc.Size = new System.Drawing.Size(451, 16);
            this.lnkSetDesc.TabIndex = 1;
            this.lnkSetDesc.TabStop = true;
            this.lnkSetDesc.Text = "Set Description";
            this.lnkSetDesc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSetDesc_LinkClicked);
            // 
            // btnNewDoc
            // 
            this.btnNewDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewDoc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNewDoc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewDoc.Icon = "add_16";
            this.btnNewDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewDoc.Location = new System.Drawing.Point(484, 1);
            this.btnNewDoc.Name = "btnNewDoc";
            this.btnNewDoc.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnNewDoc.ReadOnlyDisabled = false;
            this.btnNewDoc.Size = new System.Drawing.Size(85, 24);
            this.btnNewDoc.TabIndex = 2;
            this.btnNewDoc.Text = "Add New";
            this.btnNewDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewDoc.UseVisualStyleBackColor = false;
            this.btnNewDoc.Click += new System.EventHandler(this.btnNewDoc_Click);
            // 
            // CtrlDocumentSetItemBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNewDoc);
            this.Controls.Add(this.lnkSetDesc);
            this.Controls.Add(this.picState);
            this.DoubleBuffered = true;
            this.Name = "CtrlDocumentSetItemBase";
            this.Size = new System.Drawing.Size(571, 26);
            ((System.ComponentModel.ISupportInitialize)(this.picState)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion
        /// <summary>
        /// Handler type for DocumentSaved; it carries the document ID and document type ID in
        /// DocUpdateEventArgs.
        /// </summary>
        public delegate void DocumentSavedEventHandler(object sender, Velreto.Client.EMR.DocUpdateEventArgs e);
	}
}
