/*
 * Builds a criteria screen for one report, fills it with parameter controls, and on Next turns the
 * user's choices into a request document for the report viewer. Initialize fetches the report's
 * parameter definition from the server into BaseDoc and stacks one control per parameter down
 * panel1, after a header label and a facility group control. It records each control in htControls
 * by parameter name. The Params overload then pushes saved values back into those controls.
 * IsValid and btnNext_Click call IsValid and GetResult on every control by reflection, and both
 * buttons move between panels through the cached "PanelList".
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Server;


namespace Velreto.Client.Report
{
	/// <summary>
	/// Hosts the generated parameter controls inside the scrolling panel1, with Next and Cancel
	/// buttons anchored bottom right beneath it.
	/// </summary>
	public class PanelCriteriaMulti : CustomUserControl
	{
		private Panel panel1;
		private VelretoButton btnNext;
		private VelretoButton btnCancel;
		/// <summary>
		/// This is the selection panel that Cancel, and DisplayMode 1 on Next, return to; it is
		/// re-initialized with ReportType when that happens.
		/// </summary>
		public PanelSelectReportMulti ParentPanel;
		private int ReportType;
		private int ReportID;
		/// <summary>
		/// Holds the server's parameter definition for the current report. Initialize reads it to
		/// build controls, and btnNext_Click reads it again to copy the report's attributes onto
		/// the request root.
		/// </summary>
		private XmlDocument BaseDoc;
		/// <summary>
		/// Parsed from the report's DisplayMode attribute. It is not reset between Initialize
		/// calls, so a report without a parsable value keeps whatever the previous report set, or 0
		/// on first use.
		/// </summary>
		private int DisplayMode;
		/// <summary>
		/// Maps each parameter name to its control. It also holds the facility group control under
		/// the key "Facility Group". Its enumeration order is not the order the controls were
		/// added, so validation messages and result fragments do not follow the on-screen order.
		/// </summary>
		private Hashtable htControls;
		/// <summary>
		/// Together with ReportSecurity, this is only stored here and handed on to
		/// PanelViewReportMulti when the report is shown.
		/// </summary>
		private string TypeSecurity;
		private string ReportSecurity;
		private System.ComponentModel.Container components;

		public PanelCriteriaMulti()
		{
			InitializeComponent();
		}
		private void ClearControls()
		{
			// Runs from the last control down to the first, because removing a control shifts the
			// indexes of those after it. Each control is disposed as well as removed. htControls
			// is left as it is; Initialize replaces it with a new table after calling this.
			for (int i = panel1.Controls.Count; i > 0; i--)
			{
				Control ctrl = panel1.Controls[i - 1];
				panel1.Controls.Remove(ctrl);
				ctrl.Dispose();
			}
		}

		public bool CheckEditMode()
		{
			// Always reports that the panel is not in edit mode.
			return false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnNext = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "arrow_fwd_vista_24";
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(626, 558);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnNext.Size = new System.Drawing.Size(80, 32);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 558);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(0, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 544);
            this.panel1.TabIndex = 3;
            // 
            // PanelCriteriaMulti
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Name = "PanelCriteriaMulti";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Rebuilds the controls for the report and then restores earlier choices from Params.
		/// Params must hold well-formed XML with Report/Parameter elements. LoadXml sits outside
		/// the try, so malformed Params throws to the caller.
		/// </summary>
		public void Initialize(int ReportType, int ReportID, PanelSelectReportMulti ParentPanel, string TypeSecurity, string ReportSecurity, string Params)
		{
			Initialize(ReportType, ReportID, ParentPanel, TypeSecurity, ReportSecurity);

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Params);
			// Each saved Parameter element is handed whole, as its OuterXml, to the control
			// registered under its name attribute. A saved entry named "Facility Group" restores
			// the facility control the same way.
			foreach (XmlNode node in doc.SelectNodes("Report/Parameter"))
			{
				try
				{
					// An unknown name makes the Hashtable lookup return null, and the following
					// SetResult call then throws. A missing name attribute throws here. Both cases
					// land in the empty catch, so that parameter is skipped and the loop goes on.
					iReportParm item = (iReportParm)htControls[node.SelectSingleNode("@name").Value.ToString()];
					item.SetResult(node.OuterXml);
				}
				catch
				{
					//ok to not care about a parameter that changed names or doesn't exist anymore
				}
			}

		}

		/// <summary>
		/// The controls for a previous report are discarded first, so calling this again for
		/// another report starts from an empty panel.
		/// </summary>
		public void Initialize(int ReportType, int ReportID, PanelSelectReportMulti ParentPanel, string TypeSecurity,string ReportSecurity)
		{
			ClearControls();
			
			this.ReportID=ReportID;
			this.ParentPanel = ParentPanel;
			this.ReportType=ReportType;
			this.TypeSecurity = TypeSecurity;
			this.ReportSecurity = ReportSecurity;
			BaseDoc = new XmlDocument();
			this.Visible=true;

			Velreto.Server.Report svrReport = new Velreto.Server.Report();

			// The parameter definition comes from the server for this ReportID, using a key from
			// the cached "SecurityContext". The cache entry must be a SecurityContext, or the cast
			// throws.
			BaseDoc.LoadXml(svrReport.GetReportParms(this.ReportID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
			
			// yLocation is the top edge for the next control. Each control is placed there, and
			// then yLocation moves down by that control's height plus Spacer. For example, a
			// 23-pixel header puts the facility control at 26. If that control is 100 high, the
			// first parameter control starts at 129.
			int yLocation = 0;
			int Spacer = 3;
			htControls = new Hashtable();

			//display text
			Label lblReportHeader = new Label();
			this.panel1.Controls.Add(lblReportHeader);

			// The report's DisplayName attribute must be present. SelectSingleNode returns null
			// for a missing attribute, and reading Value from it throws.
			lblReportHeader.Text = BaseDoc.SelectSingleNode("/Report/@DisplayName").Value.ToString();
			try
			{
				// A missing or non-numeric DisplayMode is ignored by the empty catch. The field
				// then keeps its earlier value.
				DisplayMode = Convert.ToInt32(BaseDoc.SelectSingleNode("/Report/@DisplayMode").Value.ToString());
			}
			catch{}
			lblReportHeader.Location = new Point(8, yLocation);
			lblReportHeader.Width = 700;
			lblReportHeader.Font = new Font(this.Font, FontStyle.Bold);
			yLocation += (lblReportHeader.Height + Spacer);

			//add facility selection
			CtrlFacilityGroup ctrlFac = new CtrlFacilityGroup();
			this.panel1.Controls.Add(ctrlFac);
			// The facility group control is initialized without a parameter node. It is placed
			// before every report-specific parameter on every report.
			ctrlFac.Initialize(null);
			ctrlFac.Location = new Point(0, yLocation);
			yLocation += (ctrlFac.Height + Spacer);
			// Because this key is added first, a report parameter also named "Facility Group"
			// would make a later Add throw.
			htControls.Add("Facility Group", ctrlFac);

			//add report specific parameter controls
			foreach (XmlNode node in BaseDoc.SelectNodes("/Report/ReportParameters/Parameter"))
			{
				string control = node.SelectSingleNode("@type").Value;
				string parmName = node.SelectSingleNode("@name").Value;

				// The match is exact and case-sensitive. Every branch follows the same order:
				// create the control, add it to panel1, initialize it from its node, position it,
				// then advance yLocation by its height. Reading Height after Initialize means any
				// resizing done by Initialize counts in the stacking. Hashtable.Add throws
				// ArgumentException on a duplicate parameter name, so names must be unique within
				// a report.
				switch (control)
				{
					case "OrgUnit":
						OrgUnitSelect ctrlOrg = new OrgUnitSelect();
						this.panel1.Controls.Add(ctrlOrg);
						ctrlOrg.Initialize(node);
						ctrlOrg.Location = new Point(0, yLocation);
						yLocation += (ctrlOrg.Height + Spacer);
						htControls.Add(parmName, ctrlOrg);
						break;
					case "Dropdown":
						CtrlDropDown ctrlDropDown = new CtrlDropDown();
						this.panel1.Controls.Add(ctrlDropDown);
						ctrlDropDown.Initialize(node);
						ctrlDropDown.Location = new Point(0, yLocation);
						yLocation += (ctrlDropDown.Height + Spacer);
						htControls.Add(parmName, ctrlDropDown);
						break;
					case "Gender":
						CtrlGender ctrlGender = new CtrlGender();
						this.panel1.Controls.Add(ctrlGender);
						ctrlGender.Initialize(node);
						ctrlGender.Location = new Point(0, yLocation);
						yLocation += (ctrlGender.Height + Spacer);
						htControls.Add(parmName, ctrlGender);
						break;
					case "AddressType":
						CtrlAddressType ctrlAddressType = new CtrlAddressType();
						this.panel1.Controls.Add(ctrlAddressType);
						ctrlAddressType.Initialize(node);
						ctrlAddressType.Location = new Point(0, yLocation);
						yLocation += (ctrlAddressType.Height + Spacer);
						htControls.Add(parmName, ctrlAddressType);
						break;
					case "Payor":
						CtrlPayor ctrlPayor = new CtrlPayor();
						this.panel1.Controls.Add(ctrlPayor);
						ctrlPayor.Initialize(node);
						ctrlPayor.Location = new Point(0, yLocation);
						yLocation += (ctrlPayor.Height + Spacer);
						htControls.Add(parmName, ctrlPayor);
						break;
					case "AdmissionType":
						CtrlAdmissionType ctrlAdmissionType = new CtrlAdmissionType();
						this.panel1.Controls.Add(ctrlAdmissionType);
						ctrlAdmissionType.Initialize(node);
						ctrlAdmissionType.Location = new Point(0, yLocation);
						yLocation += (ctrlAdmissionType.Height + Spacer);
						htControls.Add(parmName, ctrlAdmissionType);
						break;
					case "LevelofCare":
						CtrlLevelofCare ctrlLevelofCare = new CtrlLevelofCare();
						this.panel1.Controls.Add(ctrlLevelofCare);
						ctrlLevelofCare.Initialize(node);
						ctrlLevelofCare.Location = new Point(0, yLocation);
						yLocation += (ctrlLevelofCare.Height + Spacer);
						htControls.Add(parmName, ctrlLevelofCare);
						break;
					case "ResidentStatus":
						CtrlResidentStatus ctrlResidentStatus = new CtrlResidentStatus();
						this.panel1.Controls.Add(ctrlResidentStatus);
						ctrlResidentStatus.Initialize(node);
						ctrlResidentStatus.Location = new Point(0, yLocation);
						yLocation += (ctrlResidentStatus.Height + Spacer);
						htControls.Add(parmName, ctrlResidentStatus);
						break;
					case "DiagnosisType":
						CtrlDiagnosisType ctrlDiagnosisType = new CtrlDiagnosisType();
						this.panel1.Controls.Add(ctrlDiagnosisType);
						ctrlDiagnosisType.Initialize(node);
						ctrlDiagnosisType.Location = new Point(0, yLocation);
						yLocation += (ctrlDiagnosisType.Height + Spacer);
						htControls.Add(parmName, ctrlDiagnosisType);
						break;
					case "Diagnosis":
						CtrlDiagnosis ctrlDiagnosis = new CtrlDiagnosis();
						this.panel1.Controls.Add(ctrlDiagnosis);
						ctrlDiagnosis.Initialize(node);
						ctrlDiagnosis.Location = new Point(0, yLocation);
						yLocation += (ctrlDiagnosis.Height + Spacer);
						htControls.Add(parmName, ctrlDiagnosis);
						break;
					case "FundType":
						CtrlFundType ctrlFundType = new CtrlFundType();
						this.panel1.Controls.Add(ctrlFundType);
						ctrlFundType.Initialize(node);
						ctrlFundType.Location = new Point(0, yLocation);
						yLocation += (ctrlFundType.Height + Spacer);
						htControls.Add(parmName, ctrlFundType);
						break;
					case "TransactionType":
						CtrlTransactionType ctrlTransactionType = new CtrlTransactionType();
						this.panel1.Controls.Add(ctrlTransactionType);
						ctrlTransactionType.Initialize(node);
						ctrlTransactionType.Location = new Point(0, yLocation);
						yLocation += (ctrlTransactionType.Height + Spacer);
						htControls.Add(parmName, ctrlTransactionType);
						break;
					case "Date":
						CtrlDate ctrlDate = new CtrlDate();
						this.panel1.Controls.Add(ctrlDate);
						ctrlDate.Initialize(node);
						ctrlDate.Location = new Point(0, yLocation);
						yLocation += (ctrlDate.Height + Spacer);
						htControls.Add(parmName, ctrlDate);
						break;
					case "Textbox":
						CtrlTextbox ctrlTextbox = new CtrlTextbox();
						this.panel1.Controls.Add(ctrlTextbox);
						ctrlTextbox.Initialize(node);
						ctrlTextbox.Location = new Point(0, yLocation);
						yLocation += (ctrlTextbox.Height + Spacer);
						htControls.Add(parmName, ctrlTextbox);
						break;
					case "Checkbox":
						CtrlCheckbox ctrlCheckbox = new CtrlCheckbox();
						this.panel1.Controls.Add(ctrlCheckbox);
						ctrlCheckbox.Initialize(node);
						ctrlCheckbox.Location = new Point(0, yLocation);
						yLocation += (ctrlCheckbox.Height + Spacer);
						htControls.Add(parmName, ctrlCheckbox);
						break;
					case "EpisodeSearch":
						CtrlEpisodeSearch ctrlEpisode = new CtrlEpisodeSearch();
						this.panel1.Controls.Add(ctrlEpisode);
						ctrlEpisode.Initialize(node);
						ctrlEpisode.Location = new Point(0, yLocation);
						yLocation += (ctrlEpisode.Height + Spacer);
						htControls.Add(parmName, ctrlEpisode);
						break;
					// This branch maps the type string to a class whose name is not Ctrl plus the
					// string, so the reflection fallback would not build it.
					case "RangeSetup":
						CtrlRange ctrlRange = new CtrlRange();
						this.panel1.Controls.Add(ctrlRange);
						ctrlRange.Initialize(node);
						ctrlRange.Location = new Point(0, yLocation);
						yLocation += (ctrlRange.Height + Spacer);
						htControls.Add(parmName, ctrlRange);
						break;
					case "PendingDenial":
						CtrlPendingDenial ctrlPendingDenial = new CtrlPendingDenial();
						this.panel1.Controls.Add(ctrlPendingDenial);
						ctrlPendingDenial.Initialize(node);
						ctrlPendingDenial.Location = new Point(0, yLocation);
						yLocation += (ctrlPendingDenial.Height + Spacer);
						htControls.Add(parmName, ctrlPendingDenial);
						break;
					case "MDSQuestion":
						CtrlMDSQuestion ctrlMDSQuestion = new CtrlMDSQuestion();
						this.panel1.Controls.Add(ctrlMDSQuestion);
						ctrlMDSQuestion.Initialize(node);
						ctrlMDSQuestion.Location = new Point(0, yLocation);
						yLocation += (ctrlMDSQuestion.Height + Spacer);
						htControls.Add(parmName, ctrlMDSQuestion);
						break;
					case "PaymentTransaction":
						CtrlPaymentTransaction ctrlPayment = new CtrlPaymentTransaction();
						this.panel1.Controls.Add(ctrlPayment);
						ctrlPayment.Initialize(node);
						ctrlPayment.Location = new Point(0, yLocation);
						yLocation += (ctrlPayment.Height + Spacer);
						htControls.Add(parmName, ctrlPayment);
						break;
					case "MultipleEpisodeSearch":
						CtrlMultipleEpisodeSearch ctrlMultipleEpisode = new CtrlMultipleEpisodeSearch();
						this.panel1.Controls.Add(ctrlMultipleEpisode);
						ctrlMultipleEpisode.Initialize(node);
						ctrlMultipleEpisode.Location = new Point(0, yLocation);
						yLocation += (ctrlMultipleEpisode.Height + Spacer);
						htControls.Add(parmName, ctrlMultipleEpisode);
						break;
					case "GroupAttendanceSession":
						CtrlGroupAttendanceSession ctrlGroupAttendanceSession = new CtrlGroupAttendanceSession();
						this.panel1.Controls.Add(ctrlGroupAttendanceSession);
						ctrlGroupAttendanceSession.Initialize(node);
						ctrlGroupAttendanceSession.Location = new Point(0, yLocation);
						yLocation += (ctrlGroupAttendanceSession.Height + Spacer);
						htControls.Add(parmName, ctrlGroupAttendanceSession);
						break;
					case "User":
						CtrlUser ctrlUser = new CtrlUser();
						this.panel1.Controls.Add(ctrlUser);
						ctrlUser.Initialize(node);
						ctrlUser.Location = new Point(0, yLocation);
						yLocation += (ctrlUser.Height + Spacer);
						htControls.Add(parmName, ctrlUser);
						break;
					case "ServiceGroup":
						CtrlServiceGroup ctrlServiceGroup = new CtrlServiceGroup();
						this.panel1.Controls.Add(ctrlServiceGroup);
						ctrlServiceGroup.Initialize(node);
						ctrlServiceGroup.Location = new Point(0, yLocation);
						yLocation += (ctrlServiceGroup.Height + Spacer);
						htControls.Add(parmName, ctrlServiceGroup);
						break;
					case "MDSAssessmentType":
						CtrlMDSAssessmentType ctrlMDSAssessmentType = new CtrlMDSAssessmentType();
						this.panel1.Controls.Add(ctrlMDSAssessmentType);
						ctrlMDSAssessmentType.Initialize(node);
						ctrlMDSAssessmentType.Location = new Point(0, yLocation);
						yLocation += (ctrlMDSAssessmentType.Height + Spacer);
						htControls.Add(parmName, ctrlMDSAssessmentType);
						break;
					case "Religion":
						CtrlReligion ctrlReligion = new CtrlReligion();
						this.panel1.Controls.Add(ctrlReligion);
						ctrlReligion.Initialize(node);
						ctrlReligion.Location = new Point(0, yLocation);
						yLocation += (ctrlReligion.Height + Spacer);
						htControls.Add(parmName, ctrlReligion);
						break;
					case "TransportationCompany":
						CtrlTransportationCompany ctrlTransportationCompany = new CtrlTransportationCompany();
						this.panel1.Controls.Add(ctrlTransportationCompany);
						ctrlTransportationCompany.Initialize(node);
						ctrlTransportationCompany.Location = new Point(0, yLocation);
						yLocation += (ctrlTransportationCompany.Height + Spacer);
						htControls.Add(parmName, ctrlTransportationCompany);
						break;
					case "ResidentStatusMultiSelect":
						CtrlResidentStatusMultiSelect ctrlResidentStatusMultiSelect = new CtrlResidentStatusMultiSelect();
						this.panel1.Controls.Add(ctrlResidentStatusMultiSelect);
						ctrlResidentStatusMultiSelect.Initialize(node);
						ctrlResidentStatusMultiSelect.Location = new Point(0, yLocation);
						yLocation += (ctrlResidentStatusMultiSelect.Height + Spacer);
						htControls.Add(parmName, ctrlResidentStatusMultiSelect);
						break;
					case "LabelsAddressType":
						CtrlLabelsAddressType ctrlLabelsAddressType = new CtrlLabelsAddressType();
						this.panel1.Controls.Add(ctrlLabelsAddressType);
						ctrlLabelsAddressType.Initialize(node);
						ctrlLabelsAddressType.Location = new Point(0, yLocation);
						yLocation += (ctrlLabelsAddressType.Height + Spacer);
						htControls.Add(parmName, ctrlLabelsAddressType);
						break;
					case "Clinician":
						CtrlClinician ctrlClinician = new CtrlClinician();
						this.panel1.Controls.Add(ctrlClinician);
						ctrlClinician.Initialize(node);
						ctrlClinician.Location = new Point(0, yLocation);
						yLocation += (ctrlClinician.Height + Spacer);
						htControls.Add(parmName, ctrlClinician);
						break;
					case "ClaimFormType":
						CtrlClaimFormType ctrlClaimFormType = new CtrlClaimFormType();
						this.panel1.Controls.Add(ctrlClaimFormType);
						ctrlClaimFormType.Initialize(node);
						ctrlClaimFormType.Location = new Point(0, yLocation);
						yLocation += (ctrlClaimFormType.Height + Spacer);
						htControls.Add(parmName, ctrlClaimFormType);
						break;
					case "County":
						CtrlCounty ctrlCounty = new CtrlCounty();
						this.panel1.Controls.Add(ctrlCounty);
						ctrlCounty.Initialize(node);
						ctrlCounty.Location = new Point(0, yLocation);
						yLocation += (ctrlCounty.Height + Spacer);
						htControls.Add(parmName, ctrlCounty);
						break;
					case "MDSFormType":
						CtrlMDSFormType ctrlMDSFormType = new CtrlMDSFormType();
						this.panel1.Controls.Add(ctrlMDSFormType);
						ctrlMDSFormType.Initialize(node);
						ctrlMDSFormType.Location = new Point(0, yLocation);
						yLocation += (ctrlMDSFormType.Height + Spacer);
						htControls.Add(parmName, ctrlMDSFormType);
						break;
					case "FacilityDefinedField":
						CtrlFacilityDefinedFields ctrlFacilityDefinedFields = new CtrlFacilityDefinedFields();
						this.panel1.Controls.Add(ctrlFacilityDefinedFields);
						ctrlFacilityDefinedFields.Initialize(node);
						ctrlFacilityDefinedFields.Location = new Point(0, yLocation);
						yLocation += (ctrlFacilityDefinedFields.Height + Spacer);
						htControls.Add(parmName, ctrlFacilityDefinedFields);
						break;
					case "ClientStatus":
						CtrlClientStatus ctrlClientStatus = new CtrlClientStatus();
						this.panel1.Controls.Add(ctrlClientStatus);
						ctrlClientStatus.Initialize(node);
						ctrlClientStatus.Location = new Point(0, yLocation);
						yLocation += (ctrlClientStatus.Height + Spacer);
						htControls.Add(parmName, ctrlClientStatus);
						break;
					case "ClientStatusDischarge":
						CtrlClientStatusDischarge ctrlClientStatusDischarge = new CtrlClientStatusDischarge();
						this.panel1.Controls.Add(ctrlClientStatusDischarge);
						ctrlClientStatusDischarge.Initialize(node);
						ctrlClientStatusDischarge.Location = new Point(0, yLocation);
						yLocation += (ctrlClientStatusDischarge.Height + Spacer);
						htControls.Add(parmName, ctrlClientStatusDischarge);
						break;
					case "ContactType":
						CtrlContactType ctrlContactType = new CtrlContactType();
						this.panel1.Controls.Add(ctrlContactType);
						ctrlContactType.Initialize(node);
						ctrlContactType.Location = new Point(0, yLocation);
						yLocation += (ctrlContactType.Height + Spacer);
						htControls.Add(parmName, ctrlContactType);
						break;
					case "ContactRelationship":
						CtrlContactRelationship ctrlContactRelationship = new CtrlContactRelationship();
						this.panel1.Controls.Add(ctrlContactRelationship);
						ctrlContactRelationship.Initialize(node);
						ctrlContactRelationship.Location = new Point(0, yLocation);
						yLocation += (ctrlContactRelationship.Height + Spacer);
						htControls.Add(parmName, ctrlContactRelationship);
						break;
					case "MonthYearDropdown":
						// The class name starts with lower-case ctrl, so it is created only
						// through this explicit branch, not through the naming rule in the default
						// case.
						ctrlMonthYear ctrlmonthyear = new ctrlMonthYear();
						this.panel1.Controls.Add(ctrlmonthyear);
						ctrlmonthyear.Initialize(node);
						ctrlmonthyear.Location = new Point(0, yLocation);
						yLocation += (ctrlmonthyear.Height + Spacer);
						htControls.Add(parmName, ctrlmonthyear);
						break;
					case "CPMeetingSelect":
						CtrlCPMeetingSelector ctrlCPMeetingSelector = new CtrlCPMeetingSelector();
						this.panel1.Controls.Add(ctrlCPMeetingSelector);
						ctrlCPMeetingSelector.Initialize(node);
						ctrlCPMeetingSelector.Location = new Point(0, yLocation);
						yLocation += (ctrlCPMeetingSelector.Height + Spacer);
						htControls.Add(parmName, ctrlCPMeetingSelector);
						break;
					case "Label":
						CtrlLabel ctrlLabel = new CtrlLabel();
						this.panel1.Controls.Add(ctrlLabel);
						ctrlLabel.Initialize(node);
						ctrlLabel.Location = new Point(0, yLocation);
						yLocation += (ctrlLabel.Height + Spacer);
						htControls.Add(parmName, ctrlLabel);
						break;
					// The type string and the class name differ, so this mapping exists only here.
					case "IncludeItems":
						CtrlIncludeClosed ctrlIncludeClosed = new CtrlIncludeClosed();
						this.panel1.Controls.Add(ctrlIncludeClosed);
						ctrlIncludeClosed.Initialize(node);
						ctrlIncludeClosed.Location = new Point(0, yLocation);
						yLocation += (ctrlIncludeClosed.Height + Spacer);
						htControls.Add(parmName, ctrlIncludeClosed);
						break;
					case "CheckboxList":
						CtrlCheckboxList ctrlCheckboxList = new CtrlCheckboxList();
						this.panel1.Controls.Add(ctrlCheckboxList);
						ctrlCheckboxList.Initialize(node);
						ctrlCheckboxList.Location = new Point(0, yLocation);
						yLocation += (ctrlCheckboxList.Height + Spacer);
						htControls.Add(parmName, ctrlCheckboxList);
						break;
					case "AdvanceDirectiveType":
						CtrlAdvanceDirectiveType ctrlAdvanceDirectiveType = new CtrlAdvanceDirectiveType();
						this.panel1.Controls.Add(ctrlAdvanceDirectiveType);
						ctrlAdvanceDirectiveType.Initialize(node);
						ctrlAdvanceDirectiveType.Location = new Point(0, yLocation);
						yLocation += (ctrlAdvanceDirectiveType.Height + Spacer);
						htControls.Add(parmName, ctrlAdvanceDirectiveType);
						break;
					case "ARAccount":
						CtrlARAccountSelect ctrlARAccountSelect = new CtrlARAccountSelect();
						this.panel1.Controls.Add(ctrlARAccountSelect);
						ctrlARAccountSelect.Initialize(node);
						ctrlARAccountSelect.Location = new Point(0, yLocation);
						yLocation += (ctrlARAccountSelect.Height + Spacer);
						htControls.Add(parmName, ctrlARAccountSelect);
						break;
					case "ARAccountMulti":
						CtrlARAccountMultiSelect ctrlAccountMultiSelect = new CtrlARAccountMultiSelect();
						this.panel1.Controls.Add(ctrlAccountMultiSelect);
						ctrlAccountMultiSelect.Initialize(node);
						ctrlAccountMultiSelect.Location = new Point(0, yLocation);
						yLocation += (ctrlAccountMultiSelect.Height + Spacer);
						htControls.Add(parmName, ctrlAccountMultiSelect);
						break;
					case "Program":
						CtrlProgramSelect ctrlProgramSelect = new CtrlProgramSelect();
						this.panel1.Controls.Add(ctrlProgramSelect);
						ctrlProgramSelect.Initialize(node);
						ctrlProgramSelect.Location = new Point(0, yLocation);
						yLocation += (ctrlProgramSelect.Height + Spacer);
						htControls.Add(parmName, ctrlProgramSelect);
						break;
					case "ProgramMulti":
						CtrlProgramMultiSelect ctrlProgramMultiSelect = new CtrlProgramMultiSelect();
						this.panel1.Controls.Add(ctrlProgramMultiSelect);
						ctrlProgramMultiSelect.Initialize(node);
						ctrlProgramMultiSelect.Location = new Point(0, yLocation);
						yLocation += (ctrlProgramMultiSelect.Height + Spacer);
						htControls.Add(parmName, ctrlProgramMultiSelect);
						break;
					case "TwoDates":
						CtrlTwoDates ctrlTwoDates = new CtrlTwoDates();
						this.panel1.Controls.Add(ctrlTwoDates);
						ctrlTwoDates.Initialize(node);
						ctrlTwoDates.Location = new Point(0, yLocation);
						yLocation += (ctrlTwoDates.Height + Spacer);
						htControls.Add(parmName, ctrlTwoDates);
						break;
					case "ThreeDates":
						CtrlThreeDates ctrlThreeDates = new CtrlThreeDates();
						this.panel1.Controls.Add(ctrlThreeDates);
						ctrlThreeDates.Initialize(node);
						ctrlThreeDates.Location = new Point(0, yLocation);
						yLocation += (ctrlThreeDates.Height + Spacer);
						htControls.Add(parmName, ctrlThreeDates);
						break;
					case "TwoDropdown":
						CtrlTwoDropdown ctrlTwoDropdown = new CtrlTwoDropdown();
						this.panel1.Controls.Add(ctrlTwoDropdown);
						ctrlTwoDropdown.Initialize(node);
						ctrlTwoDropdown.Location = new Point(0, yLocation);
						yLocation += (ctrlTwoDropdown.Height + Spacer);
						htControls.Add(parmName, ctrlTwoDropdown);
						break;
					case "ThreeDropdown":
						CtrlThreeDropdown ctrlThreeDropdown = new CtrlThreeDropdown();
						this.panel1.Controls.Add(ctrlThreeDropdown);
						ctrlThreeDropdown.Initialize(node);
						ctrlThreeDropdown.Location = new Point(0, yLocation);
						yLocation += (ctrlThreeDropdown.Height + Spacer);
						htControls.Add(parmName, ctrlThreeDropdown);
						break;

				    // The type string "Payor1" builds an insurance payor display control, a
				    // different class from the one the "Payor" branch builds.
				    case "Payor1":
				        CtrlInsurancePayorDisplay ctrlPayor1 = new CtrlInsurancePayorDisplay();
				        this.panel1.Controls.Add(ctrlPayor1);
				        ctrlPayor1.Initialize(node);
				        ctrlPayor1.Location = new Point(0, yLocation);
				        yLocation += (ctrlPayor1.Height + Spacer);
				        htControls.Add(parmName, ctrlPayor1);
				        break;
					case "CollectionAccountStatus":
						CtrlAccountStatus ctrlAccountStatus = new CtrlAccountStatus();
						this.panel1.Controls.Add(ctrlAccountStatus);
						ctrlAccountStatus.Initialize(node);
						ctrlAccountStatus.Location = new Point(0, yLocation);
						yLocation += (ctrlAccountStatus.Height + Spacer);
						htControls.Add(parmName, ctrlAccountStatus);
						break;
					case "ResidentSearch":
						CtrlResidentSearch ctrlResidentSearch = new CtrlResidentSearch();
						this.panel1.Controls.Add(ctrlResidentSearch);
						ctrlResidentSearch.Initialize(node);
						ctrlResidentSearch.Location = new Point(0, yLocation);
						yLocation += (ctrlResidentSearch.Height + Spacer);
						htControls.Add(parmName, ctrlResidentSearch);
						break;
					case "SubPlan":
						CtrlSubplan ctrlSubPlan = new CtrlSubplan();
						this.panel1.Controls.Add(ctrlSubPlan);
						ctrlSubPlan.Initialize(node);
						ctrlSubPlan.Location = new Point(0, yLocation);
						yLocation += (ctrlSubPlan.Height + Spacer);
						htControls.Add(parmName, ctrlSubPlan);
						break;
					// The type string must be spelled exactly as written here to reach
					// CtrlIncludeAfterDate.
					case "IncudeAfterDate":
						CtrlIncludeAfterDate ctrlIncludeAfterDate = new CtrlIncludeAfterDate();
						this.panel1.Controls.Add(ctrlIncludeAfterDate);
						ctrlIncludeAfterDate.Initialize(node);
						ctrlIncludeAfterDate.Location = new Point(0, yLocation);
						yLocation += (ctrlIncludeAfterDate.Height + Spacer);
						htControls.Add(parmName, ctrlIncludeAfterDate);
						break;
					case "MultiResidentOrStatus":
						CtrlMultiResidentOrStatus ctrlMultiResidentOrStatus = new CtrlMultiResidentOrStatus();
						this.panel1.Controls.Add(ctrlMultiResidentOrStatus);
						ctrlMultiResidentOrStatus.Initialize(node);
						ctrlMultiResidentOrStatus.Location = new Point(0, yLocation);
						yLocation += (ctrlMultiResidentOrStatus.Height + Spacer);
						htControls.Add(parmName, ctrlMultiResidentOrStatus);
						break;

					// Any other type is resolved by name as Velreto.Client.Report.Ctrl plus the
					// type string, in this assembly. If no such class exists, GetType returns null
					// and CreateInstance throws. The class must implement iReportParm and derive
					// from CustomUserControl, or one of the casts throws.
					default:
						// use reflection to build the object that is necessary - this basically does the same logic in
						// the case statements above but using the string that is passed in instead of hardwiring the object
						// into the statement.  We can do it this way because of our naming convention for the user controls
						// that we display for reports.
						iReportParm userCtrlDefaultItem = (iReportParm)Activator.CreateInstance(System.Reflection.Assembly.GetExecutingAssembly().GetType("Velreto.Client.Report.Ctrl" + control));
						// As in the explicit branches, the control is added to the panel before it
						// is initialized, and it is positioned afterwards.
						this.panel1.Controls.Add((CustomUserControl)userCtrlDefaultItem);
						userCtrlDefaultItem.Initialize(node);
						((CustomUserControl)userCtrlDefaultItem).Location = new Point(0, yLocation);
						yLocation += (((CustomUserControl)userCtrlDefaultItem).Height + Spacer);
						// The control is stored under its interface reference. IsValid and
						// btnNext_Click call it by reflection, so the stored type does not matter
						// to them.
						htControls.Add(parmName, userCtrlDefaultItem);
						break;
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel throws away this report's controls and hands the screen back to the report
			// selection panel.
			ClearControls();
			// The cache must hold an ArrayList under "PanelList". The first entry is treated as
			// the panel now on screen: it is hidden and dropped. The panel being shown is then
			// appended.
			ArrayList PanelList = (ArrayList) Cache.GetCacheObject("PanelList");
			
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(ParentPanel);
			// The parent rebuilds its list for the same report type, so the user returns to the
			// list they chose this report from.
			ParentPanel.Initialize(ReportType);
		}

		/// <summary>
		/// Collects validation text from every control and shows it all in one message box. For
		/// example, if one control returns "Start date required" and the others return empty
		/// strings, the box shows that one line and the method returns false. If every control
		/// returns an empty string, nothing is shown and the method returns true.
		/// </summary>
		private bool IsValid()
		{
			string message = "";
			foreach (object key in htControls.Keys)
			{
				// Called late-bound, so each stored control must have a public parameterless
				// instance method named IsValid. A missing method throws MissingMethodException. A
				// null return throws at ToString.
				string response = htControls[key].GetType().InvokeMember("IsValid",
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
				null,
				htControls[key],
				null).ToString();

				if (response.Length > 0)
				{
					// Each non-empty response ends with a CR LF pair, so each message gets its own
					// line in the box.
					message += response + "\r\n";
				}
			}

			if (message.Length > 0)
			{
				MessageBox.Show(message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// As long as the parms are valid, aggregate the results and fire off the report
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Nothing is built or shown unless every control passes validation.
			if (IsValid())
			{
				StringBuilder sbXml = new StringBuilder();

				// The request root copies the report's attributes from BaseDoc and adds the
				// current user and facility from the security context. Values are escaped for use
				// as XML attribute text.
				sbXml.Append("<Report DisplayName=\"" + PanelCriteria.XmlAttr(BaseDoc.SelectSingleNode("/Report/@DisplayName").Value) + "\"");
				// The raw DisplayMode text is copied through unchanged. The parsed DisplayMode
				// field is used only for the check further down. Like DisplayName, this attribute
				// and the others read here must exist in BaseDoc, or reading Value throws.
				sbXml.Append(" DisplayMode=\"" + PanelCriteria.XmlAttr(BaseDoc.SelectSingleNode("/Report/@DisplayMode").Value) + "\"");
				sbXml.Append(" SecurityName=\"" + PanelCriteria.XmlAttr(BaseDoc.SelectSingleNode("/Report/@SecurityName").Value) + "\"");
				sbXml.Append(" TypeDisplayName=\"" + PanelCriteria.XmlAttr(BaseDoc.SelectSingleNode("/Report/@TypeDisplayName").Value) + "\"");
				sbXml.Append(" TypeSecurityName=\"" + PanelCriteria.XmlAttr(BaseDoc.SelectSingleNode("/Report/@TypeSecurityName").Value) + "\"");
				sbXml.Append(" ModuleName=\"" + PanelCriteria.XmlAttr(BaseDoc.SelectSingleNode("/Report/@ModuleName").Value) + "\"");
				sbXml.Append(" ClassName=\"" + PanelCriteria.XmlAttr(BaseDoc.SelectSingleNode("/Report/@ClassName").Value) + "\"");
				// The facility, user and time zone come from the cached SecurityContext at the
				// moment Next is pressed, not from when the controls were built.
				sbXml.Append(" FacilityName=\"" + PanelCriteria.XmlAttr(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName) + "\"");
				sbXml.Append(" UserName=\"" + PanelCriteria.XmlAttr(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName) + "\"");
				sbXml.Append(" FacilityID=\"" + PanelCriteria.XmlAttr(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID) + "\"");
				sbXml.Append(" TimeZone=\"" + PanelCriteria.XmlAttr(((SecurityContext)Cache.GetCacheObject("SecurityContext")).TimeZone) + "\"");
				sbXml.Append(">");
				// Each control contributes its own XML fragment through a public GetResult method,
				// again called by reflection. A control that returns an empty string adds nothing,
				// so that parameter is left out of the request.
				foreach (object key in htControls.Keys)
				{
					string results = htControls[key].GetType().InvokeMember("GetResult",
						BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod,
						null,
						htControls[key],
						null).ToString();

					if (results.Length > 0)
					{
						sbXml.Append(results);
					}
				}
				// The result is a single Report element holding the copied attributes, with the
				// parameter fragments as its children, in Hashtable order.
				sbXml.Append("</Report>");

				// Mode 1 is refused for this multi-facility screen. The request that has just been
				// built is discarded, and the Cancel path runs, which clears the controls and
				// returns to the selection panel.
				if (DisplayMode == 1)
				{
					MessageBox.Show("Forms are not currently supported for Multi-Facility reporting.");
					btnCancel_Click(this, new System.EventArgs());
					return;
				}
				else
				{
					// The viewer fills this panel's parent, so Parent must be set when Next is
					// pressed.
					PanelViewReportMulti PanelViewReport = new PanelViewReportMulti();
					PanelViewReport.Dock = System.Windows.Forms.DockStyle.Fill;
					this.Parent.Controls.Add(PanelViewReport);

					// This screen's controls are disposed before the viewer takes over. The viewer
					// receives this panel as a back-reference, so this panel's report settings
					// stay available to it.
					this.ClearControls();
					ArrayList PanelList = (ArrayList) Cache.GetCacheObject("PanelList");
			
					// The same swap as in Cancel: the panel now at the head of the list is hidden
					// and dropped, and the viewer is appended in its place.
					if (PanelList.Count > 0)
					{
						((Control)PanelList[0]).Visible = false;
						PanelList.RemoveAt(0);
					}
					PanelList.Add(PanelViewReport);
					// The viewer gets the finished request XML together with the report type,
					// report ID and both security strings stored by Initialize.
					PanelViewReport.Initialize(ReportType, ReportID, sbXml.ToString(), this, TypeSecurity, ReportSecurity);
				}
			}
		}
	}
}
