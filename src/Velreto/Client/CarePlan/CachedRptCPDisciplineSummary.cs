/*
 * Wraps the discipline summary report as a designer component that implements ICachedReport. A
 * report cache can ask it whether to cache, whether to share logon info and how long to keep the
 * report, and all three answers are fixed. CreateReport builds a fresh report and passes this
 * component's Site to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace Velreto.Client.CarePlan{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptCPDisciplineSummary : Component, ICachedReport
	{
		public CachedRptCPDisciplineSummary(){}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get{ return true;}
			// The setter discards the value, so IsCacheable stays true whatever is assigned; the
			// two properties below behave the same way.
			set{}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get{ return false;}
			set{}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get{ return CachedReportConstants.DEFAULT_TIMEOUT;}
			set{}
		}

		public virtual ReportDocument CreateReport()
		{
			RptCPDisciplineSummary rptCPDisciplineSummary = new RptCPDisciplineSummary();
			rptCPDisciplineSummary.Site = Site;
			return rptCPDisciplineSummary;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Null is returned on every call, so no request-specific cache key is supplied.
			string key = null;

			return key;
		}
	}
}
