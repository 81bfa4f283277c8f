/*
 * Defines a Crystal Reports document tied to the embedded RptMDS3AnswerEvaluation.rpt layout, and
 * a cacheable component that creates it. The report class exposes its nine sections by position.
 * The cached component returns a new report instance on each CreateReport call, passes on its own
 * Site, and reports fixed cache settings.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.ComponentModel;
using System.Drawing;
using Velreto.Server;

namespace Velreto.Client.MDSReport
{
	/// <summary>
	/// ResourceName and FullResourceName name the embedded layout the report loads; their setters
	/// ignore assignments, so these names cannot change at run time.
	/// </summary>
	public class RptMDS3AnswerEvaluation : ReportClass
	{
		public RptMDS3AnswerEvaluation()
		{
		}
		
		public override string ResourceName
		{
			get
			{
				return "RptMDS3AnswerEvaluation.rpt";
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
		
		public override string FullResourceName
		{
			get
			{
				return "Velreto.Client.MDSReport.RptMDS3AnswerEvaluation.rpt";
			}
			set
			{
			}
		}
		
		/// <summary>
		/// Each section property returns the section at a fixed index in ReportDefinition.Sections,
		/// from 0 for Section1 to 8 for Section5, so the mapping follows the section order in the
		/// .rpt layout and shifts if sections are added or reordered there.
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
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section PageHeaderSection3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
	
	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedRptMDS3AnswerEvaluation : Component, ICachedReport
	{
		public CachedRptMDS3AnswerEvaluation()
		{
		}
		
		/// <summary>
		/// Like the other properties of this class, the setter is empty, so the settings stay
		/// fixed: cacheable, no shared database logon, and the default cache timeout.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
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
		/// Each call builds a new report and copies this component's Site onto it, so the report
		/// sits in the same container as the component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			RptMDS3AnswerEvaluation rpt = new RptMDS3AnswerEvaluation();
			rpt.Site = this.Site;
			return rpt;
		}
		
		/// <summary>
		/// Returns null for every request; no key is built from the request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
