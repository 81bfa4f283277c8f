/*
 * Wraps the embedded summary layout as a typed ReportClass, pairing fixed resource names with
 * properties that read sections from ReportDefinition.Sections by position. Thirteen positions, 0
 * through 12, are mapped, and setters on the name and flag properties ignore any assignment. This
 * class has no GroupHeaderSection4 or GroupFooterSection4, so every index from Section3 onward is
 * one lower than in RptARInvoiceDetailAnalysis. Properties with the same name therefore do not
 * share an index across the two classes.
 */
namespace Velreto.Client.BillingReport
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    
    /// <summary>
    /// Apart from the overrides below, all behaviour is inherited from ReportClass.
    /// </summary>
    public class RptARInvoiceSummaryAnalysis : ReportClass
    {
        public override string ResourceName
        {
            get
            {
                // This must name the same .rpt that is embedded in the assembly, matching the file
                // part of FullResourceName.
                return "RptARInvoiceSummaryAnalysis.rpt";
            }
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // The value is fixed at true, and assignments through the setter are dropped.
                return true;
            }
            set
            {
                // Do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                // The prefix repeats this class's namespace, followed by the same file name as
                // ResourceName.
                return "Velreto.Client.BillingReport.RptARInvoiceSummaryAnalysis.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Each section property is hidden from property grids and from designer serialization,
        /// because it only reads from the loaded definition.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Lookups go by index, so any change to the number or order of the layout's
                // sections shifts what every property here returns.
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section PageHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section PageHeaderSection4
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
            get
            {
                // The group headers sit at positions 4, 5 and 6 in plain 1, 2, 3 order, unlike the
                // detail report's 1, 2, 4, 3.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                // Section3 sits at index 7, between GroupHeaderSection3 at index 6 and
                // GroupFooterSection3 at index 8.
                return ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get
            {
                // The footers at positions 8 to 10 run 3, 2, 1, the reverse of the header order.
                return ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
                // Index 12 is the last mapped position, so the layout must hold at least thirteen
                // sections.
                return ReportDefinition.Sections[12];
            }
        }
    }
}
