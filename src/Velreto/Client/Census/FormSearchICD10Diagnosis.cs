/*
 * Lets the user pick an ICD-10 diagnosis from three tabs (a tabular list, an alphabetic index and
 * manual entry) and re-raises the choice through SetDiagnosis. Initialize must run before the form
 * is shown: it drops every tab the current security context does not grant read-write access to,
 * then wires up and loads the first remaining page. Each later tab switch rewires and reloads the
 * selected panel in OnSelectedIndexChanged. A pick in the alphabetic index sends the user back to
 * the tabular page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Data.SqlClient;


namespace Velreto.Client.Census
{
	public class FormSearchICD10Diagnosis : System.Windows.Forms.Form
	{
		/// <summary>
		/// True while Initialize runs, so tab-change events raised by removing pages or setting
		/// SelectedIndex do not reload a panel and overwrite the starting code.
		/// </summary>
		private bool bInitialize;
		private int iTabIndex;
		private bool bBack = false;
		/// <summary>
		/// Alphabetic index document, loaded from disk on the first visit to the alphabetic tab and
		/// kept for later visits.
		/// </summary>
		private XmlDocument xdIndex = new XmlDocument();
		/// <summary>
		/// Tabular ICD-10 document supplied by the caller, shared by the tabular and manual panels.
		/// </summary>
		private XmlDocument xdICD10;
		/// <summary>
		/// Result of the last Initialize, kept in a field so the three-argument overload can return
		/// it.
		/// </summary>
		private bool returnVal;
		public Boolean BillableCodeRequired = true;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tabTabular;
		private System.Windows.Forms.TabPage tabAlpha;
		private PanelTabular panelTabular1;
		private PanelAlphabetic panelAlphabetic1;
		private System.Windows.Forms.TabPage tabPage1;
		private PanelManualICD10 panelManual1;

		public event DiagnosisICD10EventHandler SetDiagnosis;
		
		public FormSearchICD10Diagnosis()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Stores the billable-code flag before running the two-argument Initialize, and returns
		/// the same success value.
		/// </summary>
		public bool Initialize(XmlDocument xd, string Code, Boolean BillableCodeRequired)
		{
			this.BillableCodeRequired = BillableCodeRequired;
			this.Initialize(xd, Code);
			return returnVal;
		}



		public bool Initialize(XmlDocument xd, string Code)
		{
			bInitialize = true;
			xdICD10 = xd;

			// Each page's AccessibleName (all "Diagnosis" here) is the security key checked
			// against READ_WRITE.
			foreach (TabPage p in tabMain.TabPages)
			{
				SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				if (sc.CheckAccess(p.AccessibleName.ToString(), "", 0, false) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
					tabMain.TabPages.Remove(p);
			}

			// The callers show the form with ShowDialog (after Visible = false). Shown here first, Mono
			// keeps the dialog from taking any input, so only the no-page case touches Visible.
			if(tabMain.TabCount == 0)
				this.Visible = false;

			// False tells the caller that no page survived the access check.
			if(tabMain.TabPages.Count > 0)
			{
				// The first page's panel is treated as the tabular panel and is the only one
				// initialized with the caller's Code. The other panels are loaded only when their
				// tab is selected.
				tabMain.TabPages[0].Controls[0].Visible = true;
				((PanelTabular)tabMain.TabPages[0].Controls[0]).tSetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis);
				((PanelTabular)tabMain.TabPages[0].Controls[0]).tClose += new PanelTabular.tCloseEventHandler(OntClose);
				((iSearch)tabMain.TabPages[0].Controls[0]).Initialize(xdICD10, Code);

				tabMain.SelectedIndex = 0;
				bInitialize = false;
				returnVal = true;
			}
			else
			{
				bInitialize = false;
				returnVal = false;
			}
			return returnVal;
		}

		/// <summary>
		/// Reloads the newly selected panel from scratch, passing an empty code.
		/// </summary>
		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!bBack)
			{
				if(tabMain.TabCount > 0 && !bInitialize)
				{
					iTabIndex = tabMain.SelectedIndex;

					// Each handler is removed before it is added, so reselecting a tab never
					// leaves it subscribed twice. Without this, a single pick would raise
					// SetDiagnosis once per visit.
					if(iTabIndex == 0)
					{
						((PanelTabular)tabMain.TabPages[0].Controls[0]).tSetDiagnosis -= new DiagnosisICD10EventHandler(OnSetDiagnosis);
						((PanelTabular)tabMain.TabPages[0].Controls[0]).tClose -= new PanelTabular.tCloseEventHandler(OntClose);
						((PanelTabular)tabMain.TabPages[0].Controls[0]).tSetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis);
						((PanelTabular)tabMain.TabPages[0].Controls[0]).tClose += new PanelTabular.tCloseEventHandler(OntClose);
						((iSearch)tabMain.TabPages[iTabIndex].Controls[0]).Initialize(xdICD10, "");
					}
					else if(iTabIndex == 1)
					{
						// An empty document means the index has not been loaded yet. It is read
						// from icd10Index.xml next to the executable.
						if(xdIndex.ChildNodes.Count == 0)
							xdIndex.Load(Application.StartupPath + "\\icd10Index.xml");

						((PanelAlphabetic)tabMain.TabPages[iTabIndex].Controls[0]).CodeSelected -= new DiagnosisICD10EventHandler(OnCodeSelected);
						((PanelAlphabetic)tabMain.TabPages[iTabIndex].Controls[0]).CodeSelected += new DiagnosisICD10EventHandler(OnCodeSelected);
						((iSearch)tabMain.TabPages[iTabIndex].Controls[0]).Initialize(xdIndex, "");
					}
					else
					{
						((PanelManualICD10)tabMain.TabPages[iTabIndex].Controls[0]).mSetDiagnosis -= new DiagnosisICD10EventHandler(OnSetDiagnosis);
						((PanelManualICD10)tabMain.TabPages[iTabIndex].Controls[0]).mClose -= new PanelManualICD10.mCloseEventHandler(OntClose);
						((PanelManualICD10)tabMain.TabPages[iTabIndex].Controls[0]).mSetDiagnosis += new DiagnosisICD10EventHandler(OnSetDiagnosis);
						((PanelManualICD10)tabMain.TabPages[iTabIndex].Controls[0]).mClose += new PanelManualICD10.mCloseEventHandler(OntClose);
						((iSearch)tabMain.TabPages[iTabIndex].Controls[0]).Initialize(xdICD10, "");
					}
				}
			}
		}

		/// <summary>
		/// Passes the panel's code, description and xPath on in new args with this form as the
		/// sender.
		/// </summary>
		private void OnSetDiagnosis(object sender, DiagnosisICD10EventArgs e)
		{
			SetDiagnosis(this, new DiagnosisICD10EventArgs(e.Code, e.Description, e.xPath));
		}

		private void OntClose(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Selecting tab 0 first raises OnSelectedIndexChanged, which reloads the tabular panel
		/// with an empty code. SelectCode then runs after that reload, so the reload cannot clear
		/// the chosen code.
		/// </summary>
		private void OnCodeSelected(object sender, DiagnosisICD10EventArgs e)
		{
			tabMain.SelectedIndex = 0;
			((PanelTabular)tabMain.TabPages[0].Controls[0]).SelectCode(e.Code);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabTabular = new System.Windows.Forms.TabPage();
			this.panelTabular1 = new Velreto.Client.Census.PanelTabular();
			this.tabAlpha = new System.Windows.Forms.TabPage();
			this.panelAlphabetic1 = new Velreto.Client.Census.PanelAlphabetic();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panelManual1 = new Velreto.Client.Census.PanelManualICD10();
			this.tabMain.SuspendLayout();
			this.tabTabular.SuspendLayout();
			this.tabAlpha.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tabTabular);
			this.tabMain.Controls.Add(this.tabAlpha);
			this.tabMain.Controls.Add(this.tabPage1);
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(974, 562);
			this.tabMain.TabIndex = 0;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// tabTabular
			// 
			this.tabTabular.AccessibleName = "Diagnosis";
			this.tabTabular.Controls.Add(this.panelTabular1);
			this.tabTabular.Location = new System.Drawing.Point(4, 22);
			this.tabTabular.Name = "tabTabular";
			this.tabTabular.Padding = new System.Windows.Forms.Padding(3);
			this.tabTabular.Size = new System.Drawing.Size(966, 536);
			this.tabTabular.TabIndex = 0;
			this.tabTabular.Text = "Tabular";
			this.tabTabular.UseVisualStyleBackColor = true;
			// 
			// panelTabular1
			// 
			// The panel fills its page: under Mono the form scales the page and the panel's controls for its
			// font but not the panel itself, which then cut off its bottom row (Select, Close).
			this.panelTabular1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTabular1.Location = new System.Drawing.Point(0, 0);
			this.panelTabular1.Name = "panelTabular1";
			this.panelTabular1.Size = new System.Drawing.Size(966, 536);
			this.panelTabular1.TabIndex = 0;
			// 
			// tabAlpha
			// 
			this.tabAlpha.AccessibleName = "Diagnosis";
			this.tabAlpha.Controls.Add(this.panelAlphabetic1);
			this.tabAlpha.Location = new System.Drawing.Point(4, 22);
			this.tabAlpha.Name = "tabAlpha";
			this.tabAlpha.Padding = new System.Windows.Forms.Padding(3);
			this.tabAlpha.Size = new System.Drawing.Size(966, 536);
			this.tabAlpha.TabIndex = 1;
			this.tabAlpha.Text = "Alphabetic";
			this.tabAlpha.UseVisualStyleBackColor = true;
			// 
			// panelAlphabetic1
			// 
			this.panelAlphabetic1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAlphabetic1.Location = new System.Drawing.Point(0, 0);
			this.panelAlphabetic1.Name = "panelAlphabetic1";
			this.panelAlphabetic1.Size = new System.Drawing.Size(966, 536);
			this.panelAlphabetic1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleName = "Diagnosis";
			this.tabPage1.Controls.Add(this.panelManual1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(966, 536);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = "Manual";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// panelManual1
			// 
			this.panelManual1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelManual1.Location = new System.Drawing.Point(0, 0);
			this.panelManual1.Name = "panelManual1";
			this.panelManual1.Size = new System.Drawing.Size(966, 536);
			this.panelManual1.TabIndex = 0;
			// 
			// FormSearchICD10Diagnosis
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(973, 562);
			this.Controls.Add(this.tabMain);
			this.DoubleBuffered = true;
			this.MinimumSize = new System.Drawing.Size(989, 587);
			this.Name = "FormSearchICD10Diagnosis";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ICD-10 Tabular Index";
			this.tabMain.ResumeLayout(false);
			this.tabTabular.ResumeLayout(false);
			this.tabAlpha.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
