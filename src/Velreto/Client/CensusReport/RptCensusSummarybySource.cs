/*
 * Wraps a Crystal Reports layout stored as an embedded .rpt resource, which the ReportClass base
 * locates through the resource-name properties below. Its nine section properties read
 * ReportDefinition.Sections by fixed position, so they stay correct only while the section order
 * in the .rpt matches indices 0 through 8. The property setters are empty, so assigning to them
 * has no effect.
 */
namespace Velreto.Client.CensusReport
{
    using CrystalDecisions.CrystalReports.Engine;
    
    
    public class RptCensusSummarybySource : ReportClass
    {
        
        /// <summary>
        /// Empty constructor; the base class handles finding and loading the layout through the
        /// overridden name properties.
        /// </summary>
        public RptCensusSummarybySource()
        {
        }
        
        /// <summary>
        /// Bare file name of the layout; the empty setter discards any assignment, so the name
        /// cannot be changed at runtime.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptCensusSummarybySource.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Always reports true to the base class; assignments are ignored.
        /// </summary>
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
        /// Namespace-qualified name that has to match the manifest name of the embedded .rpt, so
        /// renaming the file or moving its namespace stops the layout from loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CensusReport.RptCensusSummarybySource.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Both attributes hide this accessor from property grids and designer serialization; it
        /// returns the first section, index 0.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
        {
            get
            {
                // Names do not follow position: this returns index 2, while Section3 returns index
                // 4.
                return base.ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3
        {
            get
            {
                // Returns index 6, the seventh section; like every accessor here it reads the live
                // definition on each call.
                return base.ReportDefinition.Sections[6];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Returns index 8, the last position used, so the .rpt needs at least nine
                // sections for this accessor to work.
                return base.ReportDefinition.Sections[8];
            }
        }
    }
}
