/*
 * Binds the embedded RptMedicaidPendingAnalysis.rpt layout to a typed ReportClass, which locates
 * the layout through the overridden resource names. The section properties expose eleven sections,
 * indexes 0 through 10 of ReportDefinition.Sections. The property names are not in index order, so
 * the index in each getter is what determines which section is returned.
 */
namespace Velreto.Client.BillingReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    /// <summary>
    /// Summary description for RptMedicaidPendingAnalysis.
    /// </summary>
    public class RptMedicaidPendingAnalysis : ReportClass
    {
        /// <summary>
        /// Empty constructor; the base class works from the resource names below.
        /// </summary>
        public RptMedicaidPendingAnalysis()
        {
        }

        /// <summary>
        /// Short name of the embedded layout file; assignments are discarded.
        /// </summary>
        public override string ResourceName
        {
            get { return "RptMedicaidPendingAnalysis.rpt"; }
            set {}
        }

        /// <summary>
        /// Always true; the setter ignores its value.
        /// </summary>
        public override bool NewGenerator
        {
            get{return true;}
            set {}
        }

        /// <summary>
        /// The namespace-qualified resource name has to match how the .rpt is embedded. A rename of
        /// the namespace or the file must be reflected here.
        /// </summary>
        public override string FullResourceName
        { 
            get{return "Velreto.Client.BillingReport.RptMedicaidPendingAnalysis.rpt";}
            set{}
        }

        /// <summary>
        /// Index 0. Every getter reads ReportDefinition live, so a change to the section order in
        /// the layout changes what each property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get{return ReportDefinition.Sections[0];}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get{return ReportDefinition.Sections[1];}
        }

        /// <summary>
        /// The page headers are reversed by name: PageHeaderSection2 is at 2 and PageHeaderSection1
        /// is at 3.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get{return ReportDefinition.Sections[2];}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get{return ReportDefinition.Sections[3];}
        }

        /// <summary>
        /// Two group headers sit at indexes 4 and 5.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get{return ReportDefinition.Sections[4];}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get{return ReportDefinition.Sections[5];}
        }

        /// <summary>
        /// Section3 at index 6 separates the group headers from the group footers.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get{return ReportDefinition.Sections[6];}
        }

        /// <summary>
        /// The footers mirror the headers in reverse: GroupFooterSection2 at 7, then
        /// GroupFooterSection1 at 8.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get{return ReportDefinition.Sections[7];}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get{return ReportDefinition.Sections[8];}
        }

        /// <summary>
        /// Section4 and Section5 close the list at 9 and 10; fewer than eleven sections in the
        /// layout leaves at least Section5 without a section to return.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get{return ReportDefinition.Sections[9];}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get{return ReportDefinition.Sections[10];}
        }

    }
}
