/*
 * Supplies the report engine's caching hooks for the answer evaluation detail report. It reports
 * itself as cacheable with the default timeout and no shared database logon, and it builds a new
 * report instance on request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.MDSReport
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptMDS3AnswerEvaluationDetail : Component, ICachedReport
	{
		public CachedRptMDS3AnswerEvaluationDetail()
		{
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			// Assignments are discarded, so the timeout always stays at the shared default.
			set
			{
			}
		}

		public virtual ReportDocument CreateReport()
		{
			RptMDS3AnswerEvaluationDetail rpt = new RptMDS3AnswerEvaluationDetail();
			// The new report gets this component's Site, so both sit in the same container.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Every request gets null; no per-request key is ever built.
			string key = null;
			return key;
		}
	}
}
