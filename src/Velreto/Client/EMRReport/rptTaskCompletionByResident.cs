/*
 * Ties the embedded rptTaskCompletionByResident.rpt layout to a ReportClass subclass. Three
 * overridden properties tell the engine which resource to load, and their setters ignore
 * assignments. Fourteen read-only properties then pick sections out of ReportDefinition.Sections
 * by fixed position, from 0 to 13. Each property is correct only while the loaded layout keeps its
 * sections in that order. The numbers in the property names do not follow the positions:
 * PageHeaderSection3 is at 3 and PageHeaderSection2 at 4; the group headers 2, 3 and 1 are at 5, 6
 * and 7; and the group footers 1, 3 and 2 are at 9, 10 and 11.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for rptTaskCompletionByResident.
	/// </summary>
	public class rptTaskCompletionByResident : ReportClass
	{
        public rptTaskCompletionByResident()
		{
		}

        /// <summary>
        /// Short file name of the layout; the empty setter keeps it from being changed.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTaskCompletionByResident.rpt";
            }
            // Assignments are discarded, so the getter's constant always wins.
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true; the setter ignores any value written to it.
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
        /// Namespace-qualified name that has to match the manifest name of the embedded .rpt file.
        /// If the file is moved to another folder or namespace, or renamed, this string must change
        /// with it.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRReport.rptTaskCompletionByResident.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Position 0 of the section collection; every accessor below reads by index, so a section
        /// added, removed or moved in the layout changes what each one returns.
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
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        
        /// <summary>
        /// Index 3, even though its name suggests it comes after PageHeaderSection2.
        /// </summary>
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
        /// Index 4, the section after PageHeaderSection3; do not renumber this property from its
        /// name alone.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
        
        /// <summary>
        /// Group headers run 2, 3, 1 across indexes 5, 6 and 7, so the nesting order is set by
        /// position, not by the name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
        
        /// <summary>
        /// Index 8 lies between the last group header and the first group footer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
        
        /// <summary>
        /// Group footers run 1, 3, 2 across indexes 9, 10 and 11, again out of name order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
		{
			get
			{
				return ReportDefinition.Sections[10];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
		{
			get
			{
				return ReportDefinition.Sections[11];
			}
		}
        
        /// <summary>
        /// Indexes 12 and 13 are the last two positions in the collection.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[12];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[13];
			}
		}
	
	}
}
