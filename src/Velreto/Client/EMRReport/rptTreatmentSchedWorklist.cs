/*
 * Ties the embedded rptTreatmentSchedWorklist.rpt layout to a ReportClass subclass. The overridden
 * resource properties name the embedded file for the engine to load, and their setters ignore
 * assignments. Ten read-only properties then pick sections by fixed position, from 0 to 9, in
 * ReportDefinition.Sections. The order is: two page headers at 2 and 3, a single group header at
 * 4, Section3 at 5, DetailSection1 at 6 and the matching group footer at 7. Every accessor depends
 * on the layout keeping exactly this order.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for rptTreatmentSchedWorklist.
	/// </summary>
	public class rptTreatmentSchedWorklist : ReportClass
	{
        public rptTreatmentSchedWorklist()
		{
		}

        /// <summary>
        /// Short file name of the layout; the setter discards changes.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTreatmentSchedWorklist.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true, whatever is assigned.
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
        /// Manifest name of the embedded .rpt file. It is namespace plus file name and must be kept
        /// in step if the file is renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRReport.rptTreatmentSchedWorklist.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Index 0; all accessors below read by position rather than by section name.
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
        
        /// <summary>
        /// The page headers sit at 2 and 3, and here their name suffixes match their order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
        
        /// <summary>
        /// Opens the only group; its footer is at index 7.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
        
        /// <summary>
        /// Index 5, directly after the group header and before DetailSection1.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
        
        /// <summary>
        /// Index 6, between Section3 and the group footer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
        
        /// <summary>
        /// Closes the group opened at index 4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
        
        /// <summary>
        /// Indexes 8 and 9 finish the collection; adding a section to the layout ahead of them
        /// shifts both.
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
	
	}
}
