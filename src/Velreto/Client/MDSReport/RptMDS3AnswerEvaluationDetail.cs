/*
 * Binds an embedded Crystal Reports layout for the answer evaluation detail report and exposes its
 * sections by position. The resource name properties tell the base report class which .rpt to
 * load. Each Section property indexes ReportDefinition.Sections, so the names only match the
 * layout while it keeps these eleven sections in this order.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Velreto.Client.MDSReport
{
	public class RptMDS3AnswerEvaluationDetail : ReportClass
	{
		public RptMDS3AnswerEvaluationDetail()
		{
		}

		/// <summary>
		/// Setters on the resource and generator properties discard assigned values, so these names
		/// stay fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "RptMDS3AnswerEvaluationDetail.rpt";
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
		/// This is the namespace-qualified form of ResourceName; both must name the same layout
		/// file.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "Velreto.Client.MDSReport.RptMDS3AnswerEvaluationDetail.rpt";
			}
			set
			{
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				// Index 0 is the layout's first section; an index beyond the layout's section
				// count throws when read.
				return ReportDefinition.Sections[0];
			}
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Section GroupFooterSection2
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}

		[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Section Section5
		{
			get
			{
				// Index 10, the eleventh section, is the last position mapped here.
				return ReportDefinition.Sections[10];
			}
		}
	}
}
