/*
 * Defines the strongly typed rptMar report on top of the Crystal Reports ReportClass. The
 * overridden resource properties tell the engine which embedded .rpt layout to load, and the
 * Section properties give named access to that layout's sections by position. Every setter is
 * empty, so each member behaves as read-only: getters return constants or index into
 * ReportDefinition.Sections. CachedrptMar creates instances of this class through its CreateReport
 * factory.
 */
namespace Velreto.Client.EMROrders
{
    using System.ComponentModel;

    public class rptMar : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptMar()
        {
        }
        
        /// <summary>
        /// Short file name of the report layout; the empty setter means no base-class or designer
        /// assignment can change it.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptMar.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Constant true reported to the base ReportClass; as with the other overrides, setting it
        /// does nothing.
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
        /// Namespace-qualified manifest resource name for rptMar.rpt; both this string and
        /// ResourceName must stay in step with how the layout is embedded in the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMROrders.rptMar.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Each Section property maps a fixed index into ReportDefinition.Sections, so it depends
        /// on the order of sections in the .rpt layout: Section1 is index 0, Section2 index 1, and
        /// so on up to Section5 at index 14. Adding, removing or reordering sections in the layout
        /// shifts these mappings silently.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Indexes 2 and 3 are the two page header sections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// The single group header is index 4, followed by Section3 at index 5 before the group
        /// footers.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
            get
            {
                return base.ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        /// Names do not follow index order: GroupFooterSection8 is index 9, then 7, 5 and 4 take
        /// indexes 10 to 12, and this class has no GroupFooterSection6. Find a section by its
        /// index, not its number suffix.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection8
        {
            get
            {
                return base.ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection7
        {
            get
            {
                return base.ReportDefinition.Sections[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection5
        {
            get
            {
                return base.ReportDefinition.Sections[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4
        {
            get
            {
                return base.ReportDefinition.Sections[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[13];
            }
        }
        
        /// <summary>
        /// Last mapped section; the highest index used is 14, so the layout needs at least 15
        /// sections for every getter to resolve.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[14];
            }
        }
    }
}
