/*
 * Builds a treatment administration record report from a DataSet with TAR, Detail, Allergy and
 * Diagnosis tables and shows it in an embedded Crystal Reports viewer. The filtered Initialize
 * overload turns the filter flags and dates into fields, then hands off to the single-argument
 * overload. That overload binds the tables to the report and its two subreports, fills the header
 * formula fields from those fields and the cached SecurityContext, and sets the viewer's source.
 * Called on its own, the single-argument overload uses whatever the last filtered call stored, or
 * the field defaults if there was none.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Server;
using System.Collections.Generic;

namespace Velreto.Client.EMROrders
{
    public class panelTar1 : Velreto.Client.Common.CustomUserControl
    {
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        /// <summary>
        /// Labels of the order types checked in the filter. The list is cleared and refilled on
        /// every filtered call, so labels never pile up across refreshes.
        /// </summary>
        private List<String> typeIds = new List<String>();

        /// <summary>
        /// These three fields carry the filter's dates and detail flag from the filtered overload
        /// to the report-building overload.
        /// </summary>
        private DateTime ReportEndDate;
        private DateTime ReportBegDate;
        private Int32 ShowDetail;

        /// <summary>
        /// Comma-separated labels shown in the treatment types field, for example "Scheduled, PRNs"
        /// when only those two flags are set, or an empty string when no flag is set.
        /// </summary>
        private string OrderTypes = "";
        
        public panelTar1()
        {
            InitializeComponent();
        }

        public void Initialize(DataSet tarData, Int32 pShowDetail, AdminHistoryFilterEventArgs e)
        {
            // the chart's TAR tab loads the same panel on each refresh of its filter
            typeIds.Clear();
            // Each flag adds one fixed label, and labels are added in this order whatever order
            // the flags were checked in.
            if (e.Scheduled)
            { typeIds.Add("Scheduled"); }
            if (e.PRN)
            { typeIds.Add("PRNs"); }
            if (e.General)
            { typeIds.Add("General"); }
            if (e.NursingTreatment)
            { typeIds.Add("Treatment-Nursing"); }
            if (e.MedTreatment)
            { typeIds.Add("Treatment-Medication"); }
            if (e.Appointment)
            { typeIds.Add("Treatment-Therapy"); }

            this.ReportEndDate = e.EndDate;
            this.ReportBegDate = e.BeginDate;
            this.ShowDetail = pShowDetail;
            // Join places ", " only between labels, so a single label produces no separator.
            this.OrderTypes = string.Format("{0}", String.Join(", ", typeIds.ToArray()));
            
            Initialize(tarData);
        }

        /// <summary>
        /// Each call creates a new report object, so nothing set on a previous report carries over.
        /// </summary>
        public void Initialize(DataSet tarData)
        {
            Cursor.Current = Cursors.WaitCursor;
            rptTar1 tarReport = new rptTar1();
            tarReport.SetDataSource(tarData);

            // The main report and both subreports each get their own table binding. Setting the
            // report-level data source alone does not cover the subreports.
            tarReport.Database.Tables["TAR"].SetDataSource(tarData.Tables["TAR"]);
            tarReport.Subreports["Signatures"].Database.Tables["TAR"].SetDataSource(tarData.Tables["TAR"]);
            tarReport.Subreports["Instructions"].Database.Tables["Detail"].SetDataSource(tarData.Tables["Detail"]);

            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Treatment Administration Record (TAR)'";
            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.ToString().Replace("'", "''") + "'"; 
            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldShowDetail"]).DataSource).Text = "'" + ShowDetail.ToString() + "'";

            // ToShortDateString follows the current culture, so the printed format depends on the
            // workstation's settings.
            DateTime BegDate = ReportBegDate;
            DateTime EndDate = ReportEndDate;
            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + BegDate.ToShortDateString() + "'";
            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + EndDate.ToShortDateString() + "'";
        
            // Combine all allergies into one comma delimited list
            string allergyValues = "";
            // If either the table or the column is missing, the allergy field is an empty quoted
            // string rather than an error.
            if (tarData.Tables.Contains("Allergy"))
            {
                if (tarData.Tables["Allergy"].Columns.Contains("Allergy"))
                {
                    List<string> allergyArray = new List<string>();

                    // Rows are joined in table order. For example, "Latex" and "Penicillin" give
                    // "Latex, Penicillin", and apostrophes are then doubled because the formula
                    // text is a single-quoted literal.
                    foreach (DataRow dr in tarData.Tables["Allergy"].Rows)
                    {
                        allergyArray.Add(dr["Allergy"].ToString());
                    }

                    allergyValues = String.Join(", ", allergyArray.ToArray());
                }
            }

            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldAllergy"]).DataSource).Text = "'" + allergyValues.Replace("'", "''") + "'";

            // Combine all diagnoses into one comma delimited list
            string diagnosisValues = "";
            if (tarData.Tables.Contains("Diagnosis"))
            {
                if (tarData.Tables["Diagnosis"].Columns.Contains("Diagnosis"))
                {
                    List<string> diagnosisArray = new List<string>();

                    foreach (DataRow dr in tarData.Tables["Diagnosis"].Rows)
                    {
                        // Unlike allergies, apostrophes in diagnoses are removed rather than
                        // doubled, so "Crohn's disease" prints as "Crohns disease".
                        if (dr["Diagnosis"].ToString().Contains("'") == true)
                        {
                            diagnosisArray.Add(dr["Diagnosis"].ToString().Replace("'", ""));
                        }
                        else
                        {
                            diagnosisArray.Add(dr["Diagnosis"].ToString());
                        }
                    }

                    diagnosisValues = String.Join(", ", diagnosisArray.ToArray());
                }
            }

            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldDiagnosis"]).DataSource).Text = "'" + diagnosisValues + "'";
            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " 
                + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'"; 
            ((FormulaFieldDefinition)((FieldObject)tarReport.ReportDefinition.ReportObjects["fldTreatmentTypes"]).DataSource).Text = "'" + OrderTypes.ToString() + "'"; 
            
            // The viewer renders the report only once its source is assigned, after all formula
            // fields above are set.
            crystalReportViewer1.ReportSource = tarReport;
            
            Cursor.Current = Cursors.Default;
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.EnableDrillDown = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(768, 360);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // panelTar1
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "panelTar1";
            this.Size = new System.Drawing.Size(768, 360);
            this.ResumeLayout(false);

        }
        #endregion	
    }
}
