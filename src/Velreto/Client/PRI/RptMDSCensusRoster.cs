/*
 * Provides a strongly typed handle on the embedded MDS census roster report and a cacheable
 * factory for it. The report class names its embedded .rpt resource and exposes its sections by
 * position. The cached class tells the report cache it may cache this report with the default
 * timeout, and creates new report instances on request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.PRI
{
	public class RptMDSCensusRoster : ReportClass
	{
		public RptMDSCensusRoster()
		{
		}

		/// <summary>
		/// Setters on these overrides discard the assigned value, so the resource names stay fixed.
		/// </summary>
		public override string ResourceName 
		{
			get
			{
				return "RptMDSCensusRoster.rpt";
			}
			set
			{
			}
		}

		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// This full name must match the embedded resource name for the report to load.
		/// </summary>
		public override string FullResourceName 
		{
			get
			{
				return "Velreto.Client.PRI.RptMDSCensusRoster.rpt";
			}
			set
			{
			}
		}


		/// <summary>
		/// Each section accessor is bound to a fixed index in ReportDefinition.Sections. If
		/// sections in the .rpt are reordered or removed, these properties return a different
		/// section or throw.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
				
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
				
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection2
		{
			get
			{
				return this.ReportDefinition.Sections[2];
				
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection1
		{
			get
			{
				return this.ReportDefinition.Sections[3];
				
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[4];
				
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[5];
				
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
				
			}
		}

	}

	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedRptMDSCensusRoster : System.ComponentModel.Component, ICachedReport
	{
		public CachedRptMDSCensusRoster()
		{
			
		}

		#region  ICachedReport Members 

		/// <summary>
		/// Always reports true, and assignments are ignored.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				
				return true;
			}
			set { }
		}

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Always false; database logon info is not shared across cached instances.
			get { return false; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			// Uses the shared default timeout; the setter does not change it.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}

		/// <summary>
		/// Each call builds a new report and gives it this component's Site, so it belongs to the
		/// same designer container.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			RptMDSCensusRoster rpt = new RptMDSCensusRoster();
			rpt.Site = this.Site;

			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returning null selects the report manager's own key.
			string key = null;

			// The default cache key created by the ReportManager will suffice.
			return key;
		}

		#endregion
	}
}
