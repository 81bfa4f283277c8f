/*
 * Wraps the embedded Crystal layout RptMDS3Acuity.rpt as a typed report class, together with a
 * cacheable component that creates it. RptMDS3Acuity names its resource and exposes nine report
 * sections by position. CachedRptMDS3Acuity returns a new RptMDS3Acuity from each CreateReport
 * call, passing on its own Site. Every property setter in both classes is empty, so assigning to
 * these properties leaves the getter result unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
namespace Velreto.Client.MDSReport
{
	public class RptMDS3Acuity : ReportClass
	{
	  public RptMDS3Acuity() {}

	  /// <summary>
	  /// The engine loads the layout by resource name, so a renamed .rpt file needs this string and
	  /// FullResourceName changed with it.
	  /// </summary>
	  public override string ResourceName
	  {
		get
		{
		  return "RptMDS3Acuity.rpt";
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
	  /// This must match the namespace-qualified manifest name of the embedded .rpt. Moving the
	  /// class to another namespace or renaming the file requires updating it.
	  /// </summary>
	  public override string FullResourceName
	  {
	    get
	    {
	      return "Velreto.Client.MDSReport.RptMDS3Acuity.rpt";
	    }
        set
        {	
		}
    }

		/// <summary>
		/// Each section property indexes ReportDefinition.Sections by position, from 0 to 8.
		/// Reordering sections in the .rpt changes which section each name returns, and a layout
		/// with fewer than nine sections throws when the missing index is read.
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
		public Section PageHeaderSection1
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection2
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}

	}

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedRptMDS3Acuity : System.ComponentModel.Component, 
			ICachedReport        
	{
		public CachedRptMDS3Acuity()        
		{
		}

		/// <summary>
		/// The getter always returns true, whatever is assigned.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		/// <summary>
		/// The timeout always comes from CachedReportConstants.DEFAULT_TIMEOUT; an assigned value
		/// is discarded.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
        {
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
            } 
            set 
            { 
            }
        }

		/// <summary>
		/// Each call builds a new report instance and gives it this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			RptMDS3Acuity rpt = new RptMDS3Acuity();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// This returns null for every request, so no request-specific key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
		    return key;
		}
	}

}
