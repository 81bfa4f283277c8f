/*
 * Builds the criteria step of a report flow. It loads a report's parameter definition XML, from a
 * web service when the session is online and from a local caller otherwise, then stacks one input
 * control per Parameter node down a scrolling panel, keeping each control in htControls under its
 * parameter name. On Next, every control's IsValid and GetResult are called by reflection, and the
 * results are wrapped in a Report element together with report and session attributes. That XML is
 * logged and then either handed to a PanelViewReport or, in interface display mode, passed to a
 * dynamically loaded GetReport on a BackgroundWorker whose returned file locations are then
 * downloaded. Cancel and the view path both swap panels through the shared "PanelList" cache, and
 * one of the Initialize overloads must run before Next or Cancel, because it sets BaseDoc,
 * htControls and ParentPanel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Xml;

using Velreto.Server;
using Velreto;
using Velreto.Client.Common;
using Velreto.Client.ClientCaller;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Report
{
    /// <summary>
    /// A wizard step that sits between PanelSelectReport, which it returns to on Cancel, and
    /// PanelViewReport or a downloaded file on Next; every field below is filled by Initialize and
    /// read again by the button handlers.
    /// </summary>
    public class PanelCriteria : CustomUserControl
    {
        private VelretoButton btnNext;
        private VelretoButton btnCancel;
        /// <summary>
        /// The selection panel shown again on Cancel, where it is re-initialized with ReportType;
        /// it is null until Initialize has run.
        /// </summary>
        public PanelSelectReport ParentPanel;

        /// <summary>
        /// The value 17 makes Initialize add a facility group control ahead of the defined
        /// parameters; the value is also passed back to ParentPanel, to the viewer and to
        /// GetReport.
        /// </summary>
        int ReportType;
        /// <summary>
        /// The parameter definition returned by the server or the local caller; btnNext_Click reads
        /// its /Report attributes again, so it must stay loaded after Initialize.
        /// </summary>
        XmlDocument BaseDoc;
        /// <summary>
        /// Compared with ReportDisplayModes.InterfaceReport in btnNext_Click; Initialize does not
        /// reset it, so when the DisplayMode attribute is missing or unparsable the value from the
        /// previous Initialize on this instance remains, or 0 on the first call.
        /// </summary>
        int DisplayMode;
        private System.ComponentModel.Container components;
        private Panel panel1;
        int ReportID;

        /// <summary>
        /// Maps each parameter name to its control. Hashtable enumeration order is not insertion
        /// order, so validation messages and result fragments may come out in a different order
        /// from the controls on screen.
        /// </summary>
        Hashtable htControls;
        /// <summary>
        /// Copied into the TypeSecurity attribute of the generated XML and forwarded to the viewer.
        /// </summary>
        string TypeSecurity;
        /// <summary>
        /// Key for the offline criteria lookup, and also copied into the generated XML and
        /// forwarded to the viewer.
        /// </summary>
        string ReportSecurity;
        /// <summary>
        /// Wait form shown while the background report runs; bw_RunWorkerCompleted closes it.
        /// </summary>
        frmTestWait fWait;

        public PanelCriteria()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Removes and disposes every generated control in panel1, because removing a control from
        /// its parent does not dispose it.
        /// </summary>
        private void ClearControls()
        {
            // Walks from the last index down so each removal never shifts a control not yet
            // visited; with 3 controls it removes index 2, then 1, then 0.
            for (int ctrl = panel1.Controls.Count; ctrl > 0; ctrl--)
            {
                Control o = panel1.Controls[ctrl - 1];
                panel1.Controls.Remove(o);
                o.Dispose();
            }

        }

        /// <summary>
        /// Always reports that nothing is being edited, so callers never have unsaved changes to
        /// guard here.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base control releases its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: an 800x600 control whose panel1 (800x544, anchored on all sides,
        /// AutoScroll on) holds the generated criteria, so long parameter lists scroll, while Next
        /// and Cancel stay anchored at the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnNext = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.BackColor = SystemColors.ButtonFace;
            this.btnNext.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "arrow_fwd_vista_24";
            this.btnNext.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNext.Location = new Point(626, 558);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new Padding(0, 0, 12, 0);
            this.btnNext.Size = new Size(80, 32);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.TextAlign = ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(712, 558);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(0, 0, 1, 0);
            this.btnCancel.Size = new Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.Location = new Point(0, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(800, 544);
            this.panel1.TabIndex = 3;
            // 
            // PanelCriteria
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Name = "PanelCriteria";
            this.Size = new Size(800, 600);
            this.ResumeLayout(false);
        }

        // method to initialize the report criteria information down a level from the previous selection
        // used for reruns of a report
        public void Initialize(int ReportType, int ReportID, PanelSelectReport ParentPanel, string TypeSecurity, string ReportSecurity, string Params)
        {
            // Runs the full build first, so htControls holds fresh controls before any saved
            // values are pushed into them.
            Initialize(ReportType, ReportID, ParentPanel, TypeSecurity, ReportSecurity);

            XmlDocument doc = new XmlDocument();
            // Params must be well-formed XML with a Report root; LoadXml throws otherwise, and
            // that exception is not caught here.
            doc.LoadXml(Params);

            // Each saved Parameter child is matched to a control through its name attribute, and
            // the control receives the node's entire outer XML to restore its own state.
            foreach (XmlNode nd in doc.SelectNodes("Report/Parameter"))
            {
                // The catch skips any parameter whose lookup or restore fails: a name with no
                // control yields null and a NullReferenceException, and a missing name attribute
                // or a throwing SetResult is skipped the same way, so the remaining parameters are
                // still restored.
                try
                {
                    (htControls[nd.SelectSingleNode("@name").Value.ToString()] as iReportParm).SetResult(nd.OuterXml);
                }
                catch
                {
                    // assume the control doesn't exist anymore
                }
            }
        }


        /// <summary>
        /// Rebuilds the whole criteria panel for one report, laying controls out top to bottom in
        /// the order of the definition's Parameter nodes.
        /// </summary>
        public void Initialize(int ReportType, int ReportID, PanelSelectReport ParentPanel, string TypeSecurity, string ReportSecurity)
        {
            // clear old controls
            ClearControls();

            // These values are kept for btnNext_Click, btnCancel_Click and the rerun overload,
            // which all run after this method returns.
            this.ReportID = ReportID;
            this.ParentPanel = ParentPanel;
            this.ReportType = ReportType;
            this.ReportSecurity = ReportSecurity;
            this.TypeSecurity = TypeSecurity;
            // A new document on each call, so nothing from a previous report's definition
            // survives.
            BaseDoc = new XmlDocument();

            Visible = true;

            // LastPosition is the running y offset inside panel1 for the next control, and Update
            // is the 3-pixel gap added below each one.
            int LastPosition;
            int Update;
            // get the base criteria controls

            if ((Cache.GetCacheObject("SecurityContext") as SecurityContext).AppOnline == 1)
            {
                // Online path: the web service looks the definition up by ReportID and
                // authenticates with a key generated from the cached SecurityContext.
                Velreto.Server.Report wsReport = new Velreto.Server.Report();
                BaseDoc.LoadXml(wsReport.GetReportParms(this.ReportID, (Cache.GetCacheObject("SecurityContext") as SecurityContext).GenerateKey()));
            }
            else
            {
                // Offline path: the local caller looks the criteria up by ReportSecurity instead
                // of ReportID.
                ClientCaller.GetData cSetup = new ClientCaller.GetData();
                string Result = cSetup.GetReportCriteria(ReportSecurity);
                BaseDoc.LoadXml(Result);
            }

            LastPosition = 0;
            Update = 3;
            // A fresh table on each call; the controls it held before were already disposed by
            // ClearControls.
            htControls = new Hashtable();

            Label lbl = new Label();
            panel1.Controls.Add(lbl);
            // The title comes from the DisplayName attribute; if it is missing, SelectSingleNode
            // returns null and the uncaught exception stops the build here.
            lbl.Text = BaseDoc.SelectSingleNode("/Report/@DisplayName").Value.ToString();
            try
            {
                // DisplayMode is optional: a missing attribute (null node) or a non-numeric value
                // throws, and the empty catch leaves the field as it was.
                DisplayMode = Convert.ToInt32(BaseDoc.SelectSingleNode("/Report/@DisplayMode").Value.ToString());
            }
            catch 
            { 
                // assume the value doesn't exist
            }

            lbl.Location = new Point(8, LastPosition);
            lbl.Width = 700;
            lbl.Font = new Font(this.Font, FontStyle.Bold);

            // Moves the cursor below the title; for example, a title label 23 pixels high takes
            // LastPosition from 0 to 26.
            LastPosition += lbl.Height + Update;

            // Report type 17 gets a facility group control first, with no definition node,
            // registered under the fixed key "Facility Group" so that it is validated and
            // contributes a result like any other parameter.
            if (this.ReportType == 17)
            {
                CtrlFacilityGroup ctrlFacilityGrp = new CtrlFacilityGroup();
                panel1.Controls.Add(ctrlFacilityGrp);
                ctrlFacilityGrp.Initialize(null);
                ctrlFacilityGrp.Location = new Point(0, LastPosition);
                LastPosition += ctrlFacilityGrp.Height + Update;
                htControls.Add("Facility Group", ctrlFacilityGrp);
            }

            // The type attribute picks the control class and name becomes its key; a node without
            // either attribute throws, and a duplicate name makes Hashtable.Add throw after that
            // control has already been added to the panel.
            foreach (XmlNode nd in BaseDoc.SelectNodes("/Report/ReportParameters/Parameter"))
            {
                string type = nd.SelectSingleNode("@type").Value;
                string name = nd.SelectSingleNode("@name").Value;
                // Matching is exact and case-sensitive, so each case label must equal the
                // definition's type text character for character. Every case adds its control to
                // the panel, initializes it from the node, and only then reads Height, so any
                // resizing done by Initialize is counted when the cursor advances.
                switch (type)
                {
                    case "OrgUnit":
                        {
                            OrgUnitSelect c = new OrgUnitSelect();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "Dropdown":
                        {
                            CtrlDropDown c = new CtrlDropDown();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "Gender":
                        {
                            CtrlGender c = new CtrlGender();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "AddressType":
                        {
                            CtrlAddressType c = new CtrlAddressType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "Payor":
                        {
                            CtrlPayor c = new CtrlPayor();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "AdmissionType":
                        {
                            CtrlAdmissionType c = new CtrlAdmissionType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "LevelofCare":
                        {
                            CtrlLevelofCare c = new CtrlLevelofCare();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ResidentStatus":
                        {
                            CtrlResidentStatus c = new CtrlResidentStatus();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "DiagnosisType":
                        {
                            CtrlDiagnosisType c = new CtrlDiagnosisType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "Diagnosis":
                        {
                            CtrlDiagnosis c = new CtrlDiagnosis();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "FundType":
                        {
                            CtrlFundType c = new CtrlFundType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "TransactionType":
                        {
                            CtrlTransactionType c = new CtrlTransactionType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    // Each case follows the same five steps; a new type only needs its own case
                    // when its class name differs from "Ctrl" plus the type text, otherwise the
                    // default branch finds it.
                    case "Date":
                        {
                            CtrlDate c = new CtrlDate();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "Textbox":
                        {
                            CtrlTextbox c = new CtrlTextbox();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "Checkbox":
                        {
                            CtrlCheckbox c = new CtrlCheckbox();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "EpisodeSearch":
                        {
                            CtrlEpisodeSearch c = new CtrlEpisodeSearch();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    // The type "RangeSetup" maps to CtrlRange, which the naming convention would
                    // not find.
                    case "RangeSetup":
                        {
                            CtrlRange c = new CtrlRange();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "PendingDenial":
                        {
                            CtrlPendingDenial c = new CtrlPendingDenial();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "MDSQuestion":
                        {
                            CtrlMDSQuestion c = new CtrlMDSQuestion();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "MDS3Question":
                        {
                            CtrlMDS3Question c = new CtrlMDS3Question();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "PaymentTransaction":
                        {
                            CtrlPaymentTransaction c = new CtrlPaymentTransaction();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "MultipleEpisodeSearch":
                        {
                            CtrlMultipleEpisodeSearch c = new CtrlMultipleEpisodeSearch() ;
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "GroupAttendanceSession":
                        {
                            CtrlGroupAttendanceSession c = new CtrlGroupAttendanceSession();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "User":
                        {
                            CtrlUser c = new CtrlUser();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ServiceGroup":
                        {
                            CtrlServiceGroup c = new CtrlServiceGroup();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "MDSAssessmentType":
                        {
                            CtrlMDSAssessmentType c = new CtrlMDSAssessmentType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "Religion":
                        {
                            CtrlReligion c = new CtrlReligion();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "TransportationCompany":
                        {
                            CtrlTransportationCompany c = new CtrlTransportationCompany();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ResidentStatusMultiSelect":
                        {
                            CtrlResidentStatusMultiSelect c = new CtrlResidentStatusMultiSelect();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "LabelsAddressType":
                        {
                            CtrlLabelsAddressType c = new CtrlLabelsAddressType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "Clinician":
                        {
                            CtrlClinician c = new CtrlClinician();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ClaimFormType":
                        {
                            CtrlClaimFormType c = new CtrlClaimFormType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "County":
                        {
                            CtrlCounty c = new CtrlCounty();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "MDSFormType":
                        {
                            CtrlMDSFormType c = new CtrlMDSFormType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    // The singular type "FacilityDefinedField" maps to the plural class
                    // CtrlFacilityDefinedFields.
                    case "FacilityDefinedField":
                        {
                            CtrlFacilityDefinedFields c = new CtrlFacilityDefinedFields();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ClientStatus":
                        {
                            CtrlClientStatus c = new CtrlClientStatus();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ClientStatusDischarge":
                        {
                            CtrlClientStatusDischarge c = new CtrlClientStatusDischarge();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ContactType":
                        {
                            CtrlContactType c = new CtrlContactType();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ContactRelationship":
                        {
                            CtrlContactRelationship c = new CtrlContactRelationship();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    // This class name starts with a lowercase "ctrl", so the naming convention
                    // lookup in the default branch would not find it.
                    case "MonthYearDropdown":
                        {
                            ctrlMonthYear c = new ctrlMonthYear();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    // The type "CPMeetingSelect" maps to CtrlCPMeetingSelector.
                    case "CPMeetingSelect":
                        {
                            CtrlCPMeetingSelector c = new CtrlCPMeetingSelector();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "Label":
                        {
                            CtrlLabel c = new CtrlLabel();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    // The type "IncludeItems" maps to CtrlIncludeClosed.
                    case "IncludeItems":
                        {
                            CtrlIncludeClosed c = new CtrlIncludeClosed();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    // The type "ARAccount" maps to CtrlARAccountSelect, and "ARAccountMulti" below
                    // maps to CtrlARAccountMultiSelect.
                    case "ARAccount":
                        {
                            CtrlARAccountSelect c = new CtrlARAccountSelect();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "ARAccountMulti":
                        {
                            CtrlARAccountMultiSelect c = new CtrlARAccountMultiSelect();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "Program":
                        {
                            CtrlProgramSelect c = new CtrlProgramSelect();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    case "ProgramMulti":
                        {
                            CtrlProgramMultiSelect c = new CtrlProgramMultiSelect();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "TwoDates":
                        {
                            CtrlTwoDates c = new CtrlTwoDates();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "ThreeDates":
                        {
                            CtrlThreeDates c = new CtrlThreeDates();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }


                    case "TwoDropdown":
                        {
                            CtrlTwoDropdown c = new CtrlTwoDropdown();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "ThreeDropdown":
                        {
                            CtrlThreeDropdown c = new CtrlThreeDropdown();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }


                    // "Payor1" is a separate type from "Payor" and maps to
                    // CtrlInsurancePayorDisplay instead of CtrlPayor.
                    case "Payor1":
                        {
                            CtrlInsurancePayorDisplay c = new CtrlInsurancePayorDisplay();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "CollectionAccountStatus":
                        {
                            CtrlAccountStatus c = new CtrlAccountStatus();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "ResidentSearch":
                        {
                            CtrlResidentSearch c = new CtrlResidentSearch();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "SubPlan":
                        {
                            CtrlSubplan c = new CtrlSubplan();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    // The case text "IncudeAfterDate" is matched exactly as written, so
                    // definitions must use that spelling to reach CtrlIncludeAfterDate.
                    case "IncudeAfterDate":
                        {
                            CtrlIncludeAfterDate c = new CtrlIncludeAfterDate();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }

                    case "MultiResidentOrStatus":
                        {
                            CtrlMultiResidentOrStatus c = new CtrlMultiResidentOrStatus();
                            panel1.Controls.Add(c);
                            c.Initialize(nd);
                            c.Location = new Point(0, LastPosition);
                            LastPosition += c.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                    // Any type without a case of its own is found by naming convention: the class
                    // "Velreto.Client.Report.Ctrl" followed by the type, in this assembly.
                    case "CheckboxList":
                    case "AdvanceDirectiveType":
                    // These two named labels and every unmatched type all share this reflection
                    // branch.
                    default:
                        {
                            // look for new control type - this will support checkboxlist and AdvanceDirectiveType

                            Assembly ReportAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                            // The lookup searches only the executing assembly. For type
                            // "CheckboxList" it asks for Velreto.Client.Report.CtrlCheckboxList;
                            // an unknown type makes GetType return null, so CreateInstance throws
                            // and the build stops with the earlier controls already on the panel.
                            // The class also needs a public parameterless constructor and must
                            // implement iReportParm.
                            iReportParm c = (iReportParm)Activator.CreateInstance(ReportAssembly.GetType("Velreto.Client.Report.Ctrl" + type));
                            // The same object is also cast to CustomUserControl so it can be
                            // placed in panel1; a class that implements iReportParm without
                            // deriving from CustomUserControl throws here.
                            CustomUserControl ctrl = (CustomUserControl)c;

                            panel1.Controls.Add(ctrl);
                            c.Initialize(nd);
                            ctrl.Location = new Point(0, LastPosition);
                            LastPosition += ctrl.Height + Update;
                            htControls.Add(name, c);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Throws away the generated controls and returns to the selection panel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ClearControls();

            // Pop / Push for the active panels
            ArrayList arrPanelCache = (ArrayList)Cache.GetCacheObject("PanelList");
            // Hides the panel at index 0 of the shared list and drops it, if there is one, before
            // appending the selection panel; with an empty list nothing is hidden.
            if (arrPanelCache.Count > 0)
            {
                (arrPanelCache[0] as Control).Visible = false;
                arrPanelCache.RemoveAt(0);
            }
            arrPanelCache.Add(ParentPanel);

            // Relies on ParentPanel having been set by Initialize; before that it is null.
            ParentPanel.Initialize(ReportType);
        }

        /// <summary>
        /// Collects every control's complaint before reporting, so the user sees all problems in
        /// one message rather than the first one only.
        /// </summary>
        bool IsValid()
        {
            string error = "";
            foreach (object o in htControls.Keys)
            {
                // IsValid is found by name through reflection, not through iReportParm, so any
                // control with a public instance IsValid taking no arguments works. A control
                // without one throws MissingMethodException, and a null return throws on ToString.
                string s = htControls[o].GetType().InvokeMember("IsValid", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance
                                | System.Reflection.BindingFlags.InvokeMethod, null, htControls[o],
                                null).ToString();
                // An empty string means valid. For example, results of "Start date required" and
                // "" produce one error line, and the method returns false.
                if (s.Length > 0)
                {
                    error = error + s + System.Environment.NewLine;
                }
            }
            if (error.Length > 0)
            {
                MessageBox.Show(error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates first; nothing is built, logged or run when any control reports an error.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");

                StringBuilder Params = new StringBuilder();

                // Each report-level attribute is copied from BaseDoc and escaped. Unlike
                // Initialize, which tolerates a missing DisplayMode, every lookup here throws
                // NullReferenceException if its attribute is absent from the definition.
                Params.Append("<Report DisplayName=\"" + XmlAttr(BaseDoc.SelectSingleNode("/Report/@DisplayName").Value) + "\"");
                Params.Append(" DisplayMode=\"" + XmlAttr(BaseDoc.SelectSingleNode("/Report/@DisplayMode").Value) + "\"");
                Params.Append(" SecurityName=\"" + XmlAttr(BaseDoc.SelectSingleNode("/Report/@SecurityName").Value) + "\"");
                Params.Append(" TypeDisplayName=\"" + XmlAttr(BaseDoc.SelectSingleNode("/Report/@TypeDisplayName").Value) + "\"");
                Params.Append(" TypeSecurityName=\"" + XmlAttr(BaseDoc.SelectSingleNode("/Report/@TypeSecurityName").Value) + "\"");
                Params.Append(" ModuleName=\"" + XmlAttr(BaseDoc.SelectSingleNode("/Report/@ModuleName").Value) + "\"");
                Params.Append(" ClassName=\"" + XmlAttr(BaseDoc.SelectSingleNode("/Report/@ClassName").Value) + "\"");
                // Facility, user and time zone come from the cached session; XmlAttr accepts any
                // object, so non-string values are converted with Convert.ToString first.
                Params.Append(" FacilityName=\"" + XmlAttr(sc.OrgUnitName) + "\"");
                Params.Append(" UserName=\"" + XmlAttr(sc.UserName) + "\"");
                Params.Append(" FacilityID=\"" + XmlAttr(sc.OrgUnitID) + "\"");
                Params.Append(" TimeZone=\"" + XmlAttr(sc.TimeZone) + "\"");
                Params.Append(" TypeSecurity=\"" + XmlAttr(TypeSecurity) + "\"");
                Params.Append(" ReportSecurity=\"" + XmlAttr(ReportSecurity) + "\"");
                Params.Append(">");

                // GetResult is also invoked by name through reflection. Its text is appended raw
                // and unescaped, so each control must return an already well-formed XML fragment,
                // and empty results are left out.
                foreach (object o in htControls.Keys)
                {
                    string s = htControls[o].GetType().InvokeMember("GetResult", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance
                                    | System.Reflection.BindingFlags.InvokeMethod, null, htControls[o], null).ToString();
                    if (s.Length > 0)
                    {
                        Params.Append(s);
                    }
                }

                Params.Append("</Report>");

                // log report activity
                sc.LogUsage(SecurityContext.UsageAction.ViewReport, ReportID, Params.ToString());


                // Interface reports are generated in the background and delivered as files instead
                // of being shown in the viewer panel.
                if (DisplayMode == (int)ReportDisplayModes.InterfaceReport)
                {

                    XmlDocument d = new XmlDocument();
                    // Reparsing the assembled string confirms it is well-formed XML, throwing here
                    // if any control fragment was not, and reads back ModuleName and ClassName
                    // unescaped.
                    d.LoadXml(Params.ToString());

                    string moduleName = d.SelectSingleNode("/Report/@ModuleName").Value;
                    string className = d.SelectSingleNode("/Report/@ClassName").Value;

                    fWait = new frmTestWait();
                    // bw_DoWork unpacks these five slots by position, so the order type, ID, XML,
                    // module, class must match on both sides.
                    object[] args = new object[5];
                    args[0] = this.ReportType;
                    args[1] = this.ReportID;
                    args[2] = Params.ToString();
                    args[3] = moduleName;
                    args[4] = className;

                    BackgroundWorker bw = new BackgroundWorker();

                    bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

                    // The wait form is modeless and owned by this control, so the UI stays
                    // responsive while the worker runs; the completed handler closes it.
                    fWait.Show(this);
                    bw.RunWorkerAsync(args);
                }
                else
                {
                    // The viewer is added to this control's own parent, so it takes the same
                    // container slot, filled with DockStyle.Fill.
                    PanelViewReport vr = new PanelViewReport();
                    vr.Dock = DockStyle.Fill;

                    Parent.Controls.Add(vr);

                    // Clearing is done only after Params has been fully built, because the
                    // disposed controls can no longer report results.
                    ClearControls();

                    // Pop / Push for the active panels
                    ArrayList arrPanelCache = (ArrayList)Cache.GetCacheObject("PanelList");
                    // The same PanelList swap as Cancel, except that the new viewer is appended in
                    // place of the selection panel.
                    if (arrPanelCache.Count > 0)
                    {
                        (arrPanelCache[0] as Control).Visible = false;
                        arrPanelCache.RemoveAt(0);
                    }
                    arrPanelCache.Add(vr);

                    // Passes this panel as a back-reference together with the finished XML, so the
                    // viewer has both the parameters and a way back to this step.
                    vr.Initialize(this.ReportType, this.ReportID, Params.ToString(), this, this.TypeSecurity, this.ReportSecurity);
                }
            }

        }

        /// <summary>
        /// SecurityElement.Escape replaces &amp;, &lt;, &gt;, " and ' with entity references, so "A
        /// &amp; B" becomes "A &amp;amp; B". A null value becomes an empty string through
        /// Convert.ToString.
        /// </summary>
        internal static string XmlAttr(object value)
        {
            return System.Security.SecurityElement.Escape(Convert.ToString(value));
        }

        /// <summary>
        /// Raised on the thread that started the worker, so the message boxes and dialogs below run
        /// on the UI thread.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

                // Closing is best-effort; any exception from Close is swallowed so that the result
                // handling still runs.
                try
                {
                    fWait.Close();
                }
                catch { }
                // Any exception thrown in bw_DoWork, including a class that is not found or a
                // GetReport failure, arrives here as e.Error and stops processing after the
                // message.
                if (e.Error != null)
                {
                    MessageBox.Show("Error creating form using parameters specified." + System.Environment.NewLine + e.Error.Message);
                    return;
                }
                if (!e.Cancelled)
                {

                    // A worker that threw was reported above. When it succeeds, the array holds
                    // the locations of the produced files.
                    string[] URLToOpen = (string[])e.Result;

                    // An empty array counts as a failed generation.
                    if (URLToOpen.Length == 0)
                    {
                        MessageBox.Show("Error creating form using parameters specified.");
                        return;
                    }

                    // A first element equal to "NOROWS" signals that the criteria matched nothing,
                    // and no download is attempted.
                    if (URLToOpen[0] == "NOROWS")
                    {
                        MessageBox.Show("There were no items matching the criteria you specified.");
                        return;
                    }


                    // The download runs on its own thread, started before the modal dialog opens,
                    // so the dialog can show progress while the files arrive.
                    FormFileDownload ffd = new FormFileDownload(URLToOpen, false);
                    System.Threading.Thread dlg = new System.Threading.Thread(new System.Threading.ThreadStart(ffd.DownloadFile));
                    dlg.Start();

                    ffd.StartPosition = FormStartPosition.CenterParent;
                    // Modal to the hosting form; control returns here only after the user closes
                    // the dialog.
                    ffd.ShowDialog(this.ParentForm);
                    // The download thread is aborted once the dialog closes, whether or not it has
                    // finished.
                    dlg.Abort();



                }

        }
        /// <summary>
        /// Runs on a thread-pool thread and touches no controls; it only creates the report class
        /// and calls GetReport with the first three arguments.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] MyArgs = new object[5];
            object[] invokeArgs = new object[3];
            MyArgs = (object[])e.Argument;
            // GetReport receives report type, report ID and the parameter XML, in that order.
            invokeArgs[0] = MyArgs[0];
            invokeArgs[1] = MyArgs[1];
            invokeArgs[2] = MyArgs[2];
            string moduleName = MyArgs[3].ToString();
            string className = MyArgs[4].ToString();

            object ci;
            Assembly callerAssembly;
            // An empty ModuleName means the class lives in this control's own assembly; any other
            // value is a path loaded with Assembly.LoadFrom, which throws if the file cannot be
            // loaded.
            if (moduleName.Length == 0)
                callerAssembly = this.GetType().Assembly;
            else
                callerAssembly = System.Reflection.Assembly.LoadFrom(moduleName);
            // CreateInstance returns null when the class name is not found, which makes the next
            // line throw NullReferenceException; the worker reports that through e.Error.
            ci = callerAssembly.CreateInstance(className);

            // GetReport must be a public instance method taking the three arguments and returning
            // a string array. An exception inside it reaches e.Error wrapped in a
            // TargetInvocationException, whose message is the one the completed handler displays.
            e.Result = (string[])ci.GetType().InvokeMember("GetReport", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, ci, invokeArgs);


        }
    }
}
