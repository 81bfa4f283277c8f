/*
 * Wraps the rptAgingbyMonth12CT report for Crystal's cached report source. Caching is reported as
 * always on, database logon sharing as off, and the timeout comes from
 * CachedReportConstants.DEFAULT_TIMEOUT; every setter discards its value, so these answers cannot
 * be changed at run time. CreateReport builds the report document that the cache stores.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.Drawing;


namespace Velreto.Client.BillingReport
{
[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedrptAgingbyMonth12CT : System.ComponentModel.Component, ICachedReport
{
	public CachedrptAgingbyMonth12CT()
	{
	}
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)] 
	public virtual bool IsCacheable
	{
		get
		{
			return true;
		} 
		set 
		{
			// do nothing, since caching must be on
		} 
	}
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]         
	public virtual bool ShareDBLogonInfo
	{
		get
		{
			return false;
		} 
		set 
		{
			// do nothing, since sharing db logon info is off by default
		} 
	}

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)] 
	public virtual System.TimeSpan CacheTimeOut
	{
		get
		{
			return CachedReportConstants.DEFAULT_TIMEOUT;
		} 
		set 
		{
			// do nothing, since time out value is fetched from 
			// CachedReportConstants.DEFAULT_TIMEOUT
		} 
	}
	
	/// <summary>
	/// Each call builds a new rptAgingbyMonth12CT and hands it this component's Site, so the report
	/// sits in the same container as its wrapper.
	/// </summary>
	public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
	{
        rptAgingbyMonth12CT rptObj = null;
        rptObj = new rptAgingbyMonth12CT();
        rptObj.Site = Site;
		return rptObj;
	}
	/// <summary>
	/// Always returns null whatever the request holds, so the request adds nothing to the cache key
	/// here.
	/// </summary>
	public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
}
}
