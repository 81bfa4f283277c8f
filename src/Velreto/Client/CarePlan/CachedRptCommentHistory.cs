/*
 * Wraps the comment history report as a designer component that implements ICachedReport. The
 * cache settings are fixed: it is cacheable, it does not share DB logon info, and it uses the
 * default timeout, while the setters ignore any value. CreateReport builds a new report that
 * carries this component's Site.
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
	public class CachedRptCommentHistory : Component, ICachedReport
	{
		public CachedRptCommentHistory(){}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get{ return true;}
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
            RptCommentHistory rptCommentHistory = new RptCommentHistory();
			rptCommentHistory.Site = Site;
			return rptCommentHistory;
		}

		/// <summary>
		/// The key is null on every call, so no request-specific cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;

			return key;
		}
	}
}
