/*
 * Ties the embedded rptTreatmentSchedulingWorklist.rpt layout to a ReportClass subclass. The
 * overridden resource properties name the embedded file for the engine to load, and their setters
 * drop assigned values. Ten read-only properties then pick sections by fixed position, from 0 to
 * 9. The order matches rptTreatmentSchedWorklist, except that the second page header is named
 * PageHeaderSection3 and the section at index 6 is DetailSection2. Every accessor depends on the
 * layout keeping this order.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for rptTreatmentSchedulingWorklist.
	/// </summary>
	public class rptTreatmentSchedulingWorklist : ReportClass
	{
        public rptTreatmentSchedulingWorklist()
		{
		}

        /// <summary>
        /// File name of the layout; writes are ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTreatmentSchedulingWorklist.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Fixed at true; the setter does nothing.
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
        /// Must match the embedded resource's manifest name. It is built from namespace and file
        /// name, so renaming or moving the .rpt file means changing this string.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRReport.rptTreatmentSchedulingWorklist.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Index 0; these accessors go by position, so editing the section order in the layout
        /// changes what each property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
        
        /// <summary>
        /// Index 3, right after PageHeaderSection1; there is no PageHeaderSection2 in this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
        
        /// <summary>
        /// The only group header; its footer sits at index 7.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
        
        /// <summary>
        /// Index 5, between the group header and DetailSection2.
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
        /// Index 6, even though no DetailSection1 exists here.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
        
        /// <summary>
        /// Closes the group that opens at index 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
        
        /// <summary>
        /// Indexes 8 and 9 are the last positions, so adding a section to the layout before them
        /// changes both results.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
	
	}
}
