/*
 * Shows a printable Crystal report of EMR orders in one of three forms: a single order, the
 * history of a single order, or a list of orders. After constructing the form, the caller must
 * call one of the Initialize overloads. The single-order and history paths first load a typed
 * dataset from the server into a field, then a fill method reads that field. Every fill method
 * builds a report, binds its data source and sets header formula fields from the cached security
 * context and a client context. The window size is saved through AppConfiguration when the form
 * closes and restored in the constructor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMROrders
{
	// ************************************************************************
	public class frmPrintOrder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Looked up in the cache on every access rather than stored, so each report header uses
		/// whatever security context is cached at that moment.
		/// </summary>
		private SecurityContext SecurityContext {get {return (SecurityContext)Cache.GetCacheObject("SecurityContext");}}
		
		/// <summary>
		/// Replaced by PopulateOrderData on each single-order load and read by GetFilledReport,
		/// which needs at least one row in its Order table.
		/// </summary>
		private dsOrderDetails orderDetails;
		/// <summary>
		/// Replaced by PopulateOrderHistory on each history load and read by
		/// GetFilledHistoryReport.
		/// </summary>
		private dsOrderHistory orderHistory;
		private System.ComponentModel.IContainer components;
		protected CrystalReportViewer reportViewer;

		#region Constructor & Destructor
		// --------------------------------------------------------------------
		public frmPrintOrder()
		{
			InitializeComponent();

			// Expects the "width,height" text that frmPrintOrder_FormClosing writes, e.g.
			// "900,700" sets Width 900 and Height 700; an empty value keeps the designer size of
			// 737 by 561.
			string _dimensions = AppConfiguration.ReadConfigurationValue("EMROrders.frmPrintOrder.WindowSize");
			if (_dimensions.Length > 0)
			{
				// Convert.ToInt32 throws on non-numeric text, and a value with no comma makes the
				// [1] index throw.
				this.Width = Convert.ToInt32(_dimensions.Split(',')[0]);
				this.Height = Convert.ToInt32(_dimensions.Split(',')[1]);
			}
		}
		// --------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not during finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The viewer fills the form with drill-down, the group tree and the parameter panel off,
		/// and the FormClosing handler that saves the window size is attached here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintOrder));
			this.reportViewer = new CrystalReportViewer();
			this.SuspendLayout();
			// 
			// reportViewer
			// 
			this.reportViewer.ActiveViewIndex = -1;
			this.reportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.reportViewer.Cursor = System.Windows.Forms.Cursors.Default;
			this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportViewer.EnableDrillDown = false;
			this.reportViewer.Location = new System.Drawing.Point(0, 0);
			this.reportViewer.Name = "reportViewer";
			this.reportViewer.ShowGroupTreeButton = false;
			this.reportViewer.ShowParameterPanelButton = false;
			this.reportViewer.Size = new System.Drawing.Size(737, 561);
			this.reportViewer.TabIndex = 0;
			this.reportViewer.ToolPanelView = ToolPanelViewType.None;
			// 
			// frmPrintOrder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(737, 561);
			this.Controls.Add(this.reportViewer);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPrintOrder";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Order Details";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintOrder_FormClosing);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public Methods
		// --------------------------------------------------------------------
		public void Initialize(int pOrderID, int pEpisodeID, bool bHistory)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Builds a fresh context for the given episode instead of using the cached one, so the
			// header shows that episode's client.
			ClientContext _cContext = new ClientContext();
			_cContext.Set(pEpisodeID, 1);
			// Each branch must populate its dataset before filling, because the fill method reads
			// the field the populate call just set.
			if (bHistory)
			{
				PopulateOrderHistory(pOrderID);
				reportViewer.ReportSource = GetFilledHistoryReport(_cContext);
			}
			else
			{
				PopulateOrderData(pOrderID);
				reportViewer.ReportSource = GetFilledReport(_cContext);
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		// --------------------------------------------------------------------
		public void Initialize(DataView dvOrderList, string AllergyList, string DiagnosisList)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// The order-list path loads nothing from the server: it uses the caller's view and
			// list texts plus the ClientContext already in the cache.
			reportViewer.ReportSource = GetFilledOrderListReport(dvOrderList, (ClientContext)Cache.GetCacheObject("ClientContext"), AllergyList, DiagnosisList);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		// --------------------------------------------------------------------
		private rptOrderList GetFilledOrderListReport(DataView dvOrderList, ClientContext cContext, string AllergyList, string DiagnosisList)
		{
			// Header values are written into formula fields as Crystal string literals in single
			// quotes, so embedded quotes are doubled, e.g. O'Brien becomes 'O''Brien'.
			rptOrderList _oOrderList = new rptOrderList();
			// The resident name is built as last, comma, first, space, middle. For "Smith", "Ann"
			// and "Lee" that gives 'Smith, Ann Lee'. With an empty last name the comma is dropped.
			// Trim cannot remove the space before an empty middle name, because that space sits
			// inside the closing quote.
			_oOrderList.SetDataSource(dvOrderList);
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Order List View'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = string.Format("'{0}'", SecurityContext.OrgUnitName.Replace("'", "''"));
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = string.Format("'{0}'", SecurityContext.UserName.Replace("'", "''"));
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldResidentName"]).DataSource).Text = string.Format("'{0}{1}{2} {3}'", cContext.LastName.Replace("'", "''"), cContext.LastName != string.Empty ? ", " : "", cContext.FirstName.Replace("'", "''"), cContext.MiddleName.Replace("'", "''")).Trim();

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldDOB"]).DataSource).Text = "'" + (!cContext.DOB.IsNull ? cContext.DOB.Value.ToString("MM/dd/yyyy") : "") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldResidentNumber"]).DataSource).Text = "'" + cContext.ClientNumber + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldEpisodeNumber"]).DataSource).Text = "'" + cContext.EpisodeNumber + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldAdmitDate"]).DataSource).Text = "'" + cContext.EpisodeBegin.Value.ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldMedRec"]).DataSource).Text = "'" + cContext.MedicalRecordNumber + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldRoom"]).DataSource).Text = string.Format("'{0}/{1}/{2}'", (object)cContext.LocationUnit.Replace("'", "''"), (object)cContext.LocationRoom.Replace("'", "''"), (object)cContext.LocationBed);
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldAllergyList"]).DataSource).Text = "'" + AllergyList.Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrderList.ReportDefinition.ReportObjects["fldDiagnosisList"]).DataSource).Text = "'" + DiagnosisList.Replace("'", "''") + "'";
			// The returned report is ready to assign to reportViewer.ReportSource.
			return _oOrderList;
		}
		// --------------------------------------------------------------------
		private rptSingleOrderView GetFilledReport(ClientContext cContext)
		{
			// Bound to the orderDetails loaded by PopulateOrderData, so that call must come first.
			rptSingleOrderView _oOrdersFilled = new rptSingleOrderView();
			_oOrdersFilled.SetDataSource(orderDetails);
			// Only the first subreport, if one exists, is bound to the same dataset; any further
			// subreports are left unbound.
			if (_oOrdersFilled.Subreports.Count > 0)
			{
				_oOrdersFilled.Subreports[0].SetDataSource(orderDetails);
			}

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Order View'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = string.Format("'{0}'", SecurityContext.OrgUnitName.Replace("'", "''"));
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = string.Format("'{0}'", SecurityContext.UserName.Replace("'", "''"));
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldResidentName"]).DataSource).Text = string.Format("'{0}{1}{2} {3}'", cContext.LastName.Replace("'", "''"), cContext.LastName != string.Empty ? ", " : "", cContext.FirstName.Replace("'", "''"), cContext.MiddleName.Replace("'", "''")).Trim();

			// Only the first Order row is read. A DBNull value converts to an empty string, so a
			// null column counts as absent. A discontinue date takes priority over a modify date.
			// With neither date, the row is shown as "Created" and both other fields read "Not
			// Modified".
			if (orderDetails.Tables["Order"].Rows[0]["DiscontinueRecordDate"].ToString().Length > 0)
			{
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
					((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldModifiedBy"]).DataSource).Text = string.Format("'{0}'", orderDetails.Tables["Order"].Rows[0]["DiscontinueUser"].ToString().Replace("'", "''"));
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
					((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldModifiedDate"]).DataSource).Text = string.Format("'{0}'", orderDetails.Tables["Order"].Rows[0]["DiscontinueRecordDate"].ToString());
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
					((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldAction"]).DataSource).Text = string.Format("'{0}'", "Discontinued");
			}
			else
			{
				// This branch is reached only when there is no discontinue date; it then fills the
				// same three fields from the modify columns with the action "Schedule Changed".
				if (orderDetails.Tables["Order"].Rows[0]["ModifyDate"].ToString().Length > 0)
				{
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
						((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldModifiedBy"]).DataSource).Text = string.Format("'{0}'", orderDetails.Tables["Order"].Rows[0]["ModifyUserFull"].ToString().Replace("'", "''"));
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
						((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldModifiedDate"]).DataSource).Text = string.Format("'{0}'", orderDetails.Tables["Order"].Rows[0]["ModifyDate"].ToString());
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
						((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldAction"]).DataSource).Text = string.Format("'{0}'", "Schedule Changed");
				}
				else
				{
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
						((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldModifiedBy"]).DataSource).Text = string.Format("'{0}'", "Not Modified");
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
						((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldModifiedDate"]).DataSource).Text = string.Format("'{0}'", "Not Modified");
					((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)
						((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldAction"]).DataSource).Text = string.Format("'{0}'", "Created");
				}
			}

			// The service group and service come from the XML document that GetOrderInfo returns,
			// not from dataset columns.
			XmlDocument _xDoc = orderDetails.GetOrderInfo(0);
			string _sServiceGroup = "";
			// If the node is missing, SelectSingleNode returns null and .Value throws; the empty
			// catch swallows this and leaves the text empty, so the report shows ''.
			try{_sServiceGroup = _xDoc.SelectSingleNode("/OrderInfo/ServiceGroup/text()").Value.ToString(); } catch{}
			string _sService = "";
			try{_sService = _xDoc.SelectSingleNode("/OrderInfo/Service/text()").Value.ToString(); } catch{}

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldServiceGroup"]).DataSource).Text = string.Format("'{0}'", _sServiceGroup.Replace("'", "''"));
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldService"]).DataSource).Text = string.Format("'{0}'", _sService.Replace("'", "''"));

			// The returned report has its data source, audit fields and service fields set.
			return _oOrdersFilled;
		}
		// --------------------------------------------------------------------
		private rptSingleOrderHistory GetFilledHistoryReport(ClientContext cContext)
		{
			// Bound to the orderHistory loaded by PopulateOrderHistory. This header has fewer
			// fields than the other two reports: no DOB, episode or location.
			rptSingleOrderHistory _oOrdersFilled = new rptSingleOrderHistory();
			_oOrdersFilled.SetDataSource(orderHistory);

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Order History'";

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldResidentName"]).DataSource).Text = string.Format("'{0}{1}{2} {3}'", cContext.LastName.Replace("'", "''"), cContext.LastName != string.Empty ? ", " : "", cContext.FirstName.Replace("'", "''"), cContext.MiddleName.Replace("'", "''")).Trim();

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldResidentNumber"]).DataSource).Text = "'" + cContext.ClientNumber + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = string.Format("'{0}'", SecurityContext.OrgUnitName.Replace("'", "''"));
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = string.Format("'{0}'", SecurityContext.UserName.Replace("'", "''"));
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)_oOrdersFilled.ReportDefinition.ReportObjects["fldOrderDescription"]).DataSource).Text = string.Format("'{0}'", orderHistory.Tables[0].Rows[0]["Description"].ToString().Replace("'", "''"));

			// The order description is read from the first row of the first history table, so the
			// history must hold at least one row to get here.
			return _oOrdersFilled;
		}
		#endregion


		#region Private Methods
		// --------------------------------------------------------------------
		private void PopulateOrderData(int orderID)
		{
			// A new typed dataset on each call keeps rows from an earlier load from building up.
			orderDetails = new dsOrderDetails();
			// Fetches the order from the server with a key from SecurityContext.GenerateKey. Merge
			// copies the returned tables into the typed dataset by table name, so the report's
			// Order table and columns resolve.
			DataSet ds = new Velreto.Server.EMROrder().OrderSelectSingle(orderID, SecurityContext.GenerateKey());
			orderDetails.Merge(ds);

		}
		/// <summary>
		/// Mirrors PopulateOrderData for the history report, filling orderHistory instead of
		/// orderDetails.
		/// </summary>
		private void PopulateOrderHistory(int orderID)
		{
			orderHistory = new dsOrderHistory();
			// Same server object and key scheme as PopulateOrderData, but it calls the
			// single-history select and merges into dsOrderHistory.
			DataSet ds = new Velreto.Server.EMROrder().EMROrderSingleHistorySelect(orderID, SecurityContext.GenerateKey());
			orderHistory.Merge(ds);

		}
		#endregion

		/// <summary>
		/// Attached in InitializeComponent, so every close saves the current size.
		/// </summary>
		private void frmPrintOrder_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Writes the "width,height" text that the constructor splits on the comma and parses
			// back into Width and Height.
			AppConfiguration.WriteConfigurationValue("EMROrders.frmPrintOrder.WindowSize", this.Width.ToString() + "," + this.Height.ToString());
		}
	}
	// ************************************************************************
}
