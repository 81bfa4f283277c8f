using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.CensusReport
{
    /// <summary>
    /// Design-time wrapper that hands the report cache a fresh roster report instance on each
    /// request; it builds the layout only, with no data bound.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptResidentContactAdmissionReferralPreAdmitList : Component, ICachedReport
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public CachedRptResidentContactAdmissionReferralPreAdmitList()
		{
		}
		/// <summary>
		/// Gets a value indicating whether data needs to be refreshed when the page is viewed multiple times. 
		/// </summary>
		/// <value></value>
		/// <returns>
		/// true if data should remain inside the cache; otherwise, false.
		/// </returns>
		/// <PermissionSet>
		/// <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode"/>
		/// </PermissionSet>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// Always cacheable; the setter is a no-op, so assigned values are ignored.
			get { return true; }
			set { ; }
		}

		/// <summary>
		/// Gets a value indicating whether the report"s current data should be discarded whenever the user navigates from a page. 
		/// </summary>
		/// <value></value>
		/// <returns>
		/// true if the cache should be shared between client sessions; otherwise, false.
		/// </returns>
		/// <PermissionSet>
		/// <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode"/>
		/// </PermissionSet>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Always false, so logon info is never shared between sessions; assignments are
			// discarded.
			get { return false; }
			set { ; }
		}

		/// <summary>
		/// Gets how long the report is stored inside the cache.<br></br>
		///  If DefaultTimeout is returned as the TimeSpan, then the cache"s default logic for timing out reports is used.<br></br>
		///  If Zero is returned, then the report never expires.
		/// </summary>
		/// <value></value>
		/// <returns>
		/// The length of time to store the report inside the cache.
		/// </returns>
		/// <PermissionSet>
		/// <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode"/>
		/// </PermissionSet>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			// Uses the shared default timeout constant; changing it affects every report that
			// returns it.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { ; }
		}

		/// <summary>
		/// This method is called when ever a new instance of the report is needed.
		/// </summary>
		/// <returns>
		/// An instance of the ReportDocument class.
		/// </returns>
		/// <PermissionSet>
		/// <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode"/>
		/// </PermissionSet>
		public virtual ReportDocument CreateReport()
		{
			RptResidentContactAdmissionReferralPreAdmitList rpt = new RptResidentContactAdmissionReferralPreAdmitList();
			// The report takes this component's site so it resolves services such as localization
			// from the same container.
			rpt.Site = this.Site; //propigate site for localizations 
			return rpt; 
		}
		/// <summary>
		/// This method is called whenever Report Cache Server needs to find out the unique identifier of a report.
		/// </summary>
		/// <param name="request">Information about the request for which caller wants an uniquie identifier.</param>
		/// <returns>
		/// Arbitrary string that is a unique identifier.
		/// </returns>
		/// <PermissionSet>
		/// <IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode"/>
		/// </PermissionSet>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// A null key gives no per-request cache key, so requests are not told apart by this
			// method.
			return null; 
		}
	}
}
