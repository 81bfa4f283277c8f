/*
 * Ties the embedded rptTaskCompletionSummaryByUnit.rpt layout to a ReportClass subclass.
 * Overridden resource properties tell the engine which embedded file to load and ignore
 * assignments. Nine read-only properties then hand out sections by fixed position, from 0 to 8, in
 * ReportDefinition.Sections. The layout has one pair of group sections, named with suffix 2:
 * GroupHeaderSection2 is at 4, Section3 at 5 and GroupFooterSection2 at 6. There is no group
 * section with suffix 1. The accessors are correct only while the layout keeps this section order.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for rptTaskCompletionSummaryByUnit.
	/// </summary>
	public class rptTaskCompletionSummaryByUnit : ReportClass
	{
        public rptTaskCompletionSummaryByUnit()
		{
		}

        /// <summary>
        /// File name of the layout; the setter is empty, so the name cannot be changed at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTaskCompletionSummaryByUnit.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Fixed at true; writes are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Must match the embedded resource's manifest name, which is the namespace plus the file
        /// name, so moving or renaming the .rpt file means updating this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRReport.rptTaskCompletionSummaryByUnit.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Index 0; each accessor here reads by position, so reordering the sections in the layout
        /// silently changes which section every property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
        
        /// <summary>
        /// The only group header in this layout; its suffix 2 does not mean a group 1 exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
        
        /// <summary>
        /// Index 5, between the group header at 4 and its footer at 6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
        
        /// <summary>
        /// Closes the group opened at index 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
        
        /// <summary>
        /// Indexes 7 and 8 are the last positions; a layout with fewer than nine sections would not
        /// line up with these accessors.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
	
	}
}
