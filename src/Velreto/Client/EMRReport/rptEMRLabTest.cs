/*
 * A typed Crystal Reports wrapper over the rptEMRLabTest.rpt layout. The resource names tell
 * ReportClass which embedded layout to load. Each Section property returns the section at a fixed
 * position, from 0 through 10. The setters are empty, so assignments have no effect.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Velreto.Client.EMRReport
{
    /// <summary>
    /// CachedrptEMRLabTest.CreateReport creates instances of this class. It has two group levels,
    /// compared with three in rptEMRLabAdministratioByResident, so its indexes differ from that
    /// class's.
    /// </summary>
    public class rptEMRLabTest : ReportClass
    {
        // 
        // Constructor
        // 
        public rptEMRLabTest()
        {
        }
        
        // 
        // Properties
        // 
        public override string ResourceName
        {
            get
            {
                return "rptEMRLabTest.rpt";
            }
            set
            {
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                // Returns true whatever is assigned.
                return true;
            }
            set
            {
            }
        }
        
        // ISupportResourceName
        public override string FullResourceName
        {
            get
            {
                // Must match the embedded .rpt's resource name, so renaming the namespace or file
                // means updating this string.
                return "Velreto.Client.EMRReport.rptEMRLabTest.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Sections are fetched by position, so any reordering of sections in the .rpt shifts every
        /// property below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Here PageHeaderSection1 (index 2) comes before PageHeaderSection2 (index 3), the reverse
        /// of the administration report.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Two group headers fill indexes 4 and 5 and Section3 is at 6. The footers close in
        /// reverse: GroupFooterSection2 at 7, then GroupFooterSection1 at 8.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        /// Section4 and Section5, at indexes 9 and 10, are the last of the eleven positions used
        /// here.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }
    }
}
