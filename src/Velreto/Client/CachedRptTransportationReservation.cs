/*
 * Exposes the transportation reservation report as a designer component for a report cache: each
 * CreateReport call builds a fresh RptTransportationReservation. The caching settings are fixed
 * values, and their setters discard whatever is assigned.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Velreto.Client
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptTransportationReservation : Component, ICachedReport
	{
		public CachedRptTransportationReservation()
		{}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true;}
			set {}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set {}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT;}
			set {}
		}
		
		public virtual ReportDocument CreateReport()
		{
			
			RptTransportationReservation rptDoc = new RptTransportationReservation();
			// Handing over this component's Site gives the new report the same site as this
			// component; when the component is not sited, Site is null and so is the report's.
			rptDoc.Site=Site;
			
			return rptDoc;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			//The default cache key is produced from 
			//information within the ReportDocument.
			string key = null;
			
			//if key = null, then the key is derived 
			//from information within the ReportDocument
			return key;
		}
	}

}
