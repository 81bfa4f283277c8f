/*
 * A typed Crystal Reports wrapper over the rptEMRLabAdministratioByResident.rpt layout. The
 * resource name properties tell ReportClass which embedded layout to load. Each Section property
 * returns the report definition's section at a fixed position, from 0 through 12. Every setter is
 * empty, so assigning the names or NewGenerator has no effect.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Velreto.Client.EMRReport
{
    /// <summary>
    /// CachedrptEMRLabAdministratioByResident.CreateReport creates instances of this class. The
    /// fields, formulas and sections come from the layout, not from code here.
    /// </summary>
    public class rptEMRLabAdministratioByResident : ReportClass
    {
        // 
        // Constructor
        // 
        public rptEMRLabAdministratioByResident()
        {
        }
        
        // 
        // Properties
        // 
        public override string ResourceName
        {
            get
            {
                // The short resource name, paired with FullResourceName below; both refer to the
                // same .rpt file.
                return "rptEMRLabAdministratioByResident.rpt";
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
                // A namespace-qualified name that must match the embedded .rpt's resource name, so
                // moving the file or namespace means updating this string.
                return "Velreto.Client.EMRReport.rptEMRLabAdministratioByResident.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Sections are looked up by position, not by name. Adding, removing or reordering sections
        /// in the .rpt changes which section each property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
        /// PageHeaderSection2 is at index 2, before PageHeaderSection1 at index 3, so the numbers
        /// in these names do not follow layout order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section PageHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection1
        {
            // Three group headers fill indexes 4 to 6 and Section3 is at 7. The footers then close
            // in reverse: GroupFooterSection3 at 8, 2 at 9, 1 at 10.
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupFooterSection3
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            // Section4 and Section5, at indexes 11 and 12, are the last two of the thirteen
            // positions used here.
            get
            {
                return ReportDefinition.Sections[11];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[12];
            }
        }
    }
}
