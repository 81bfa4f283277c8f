/*
 * Binds the RptIncomeJournal.rpt layout, embedded in the assembly, to a strongly typed
 * ReportClass. ReportClass locates the layout through the resource names returned by the overrides
 * below. The section properties give typed access to the layout's thirteen sections by their
 * position in ReportDefinition.Sections, indexes 0 through 12. The property names do not follow
 * index order, so the index in each getter, not the name, determines which section is returned.
 */
namespace Velreto.Client.BillingReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    /// <summary>
    /// Summary description for RptIncomeJournal.
    /// </summary>
    public class RptIncomeJournal : ReportClass
    {
        /// <summary>
        /// Empty constructor; the layout is found through the resource-name overrides, not loaded
        /// here.
        /// </summary>
        public RptIncomeJournal()
        {
        }

        /// <summary>
        /// Short file name of the embedded layout. The setter discards assignments, so the name
        /// cannot be redirected at run time.
        /// </summary>
        public override string ResourceName
        {
            get { return "RptIncomeJournal.rpt"; }
            set {}
        }

        /// <summary>
        /// Always true; assignments are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get{return true;}
            set {}
        }

        /// <summary>
        /// Namespace-qualified resource name, which must match the name under which the .rpt is
        /// embedded in the assembly. Renaming the namespace or the file without updating this
        /// string leaves the layout unresolvable.
        /// </summary>
        public override string FullResourceName
        { 
            get{return "Velreto.Client.BillingReport.RptIncomeJournal.rpt";}
            set{}
        }

        /// <summary>
        /// Index 0. Every section getter reads ReportDefinition on each call, so inserting or
        /// removing a section in the layout shifts which Section each property returns.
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
        /// PageHeaderSection2 sits at index 2, ahead of PageHeaderSection1 at index 3.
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
        /// The three group headers occupy indexes 4, 5 and 6, in ascending name order.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get{return ReportDefinition.Sections[6];}
        }

        /// <summary>
        /// Section3 at index 7 falls between the last group header and the first group footer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get{return ReportDefinition.Sections[7];}
        }

        /// <summary>
        /// The footers run in reverse name order: GroupFooterSection3 at 8, GroupFooterSection2 at
        /// 9 and GroupFooterSection1 at 10.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get{return ReportDefinition.Sections[8];}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get{return ReportDefinition.Sections[9];}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get{return ReportDefinition.Sections[10];}
        }

        /// <summary>
        /// Section4 and Section5 take indexes 11 and 12. Index 12 is the highest this class reads,
        /// so the layout needs at least thirteen sections for every getter to resolve.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get{return ReportDefinition.Sections[11];}
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get{return ReportDefinition.Sections[12];}
        }

    }
}
