/*
 * Wraps the embedded annual days-and-revenue layout as a typed ReportClass, pairing fixed resource
 * names with section properties that index ReportDefinition.Sections from 0 through 10. The
 * section names and indices are the same as in RptARMedicareDaysAndRevenue, so both layouts have
 * to keep the same section order for these properties to line up. Only the resource names
 * distinguish the two classes. Setters on the name and flag properties ignore assignment.
 */
namespace Velreto.Client.BillingReport
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    
    /// <summary>
    /// Apart from the overrides below, behaviour comes from ReportClass.
    /// </summary>
    public class RptARMedicareDaysAndRevenueAnnual : ReportClass
    {
        public override string ResourceName
        {
            get
            {
                // This must match the .rpt embedded in the assembly and the file part of
                // FullResourceName.
                return "RptARMedicareDaysAndRevenueAnnual.rpt";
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
                // The value is fixed at true, and the setter discards assignments.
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
                // The prefix repeats this class's namespace, and the file name is the same as
                // ResourceName.
                return "Velreto.Client.BillingReport.RptARMedicareDaysAndRevenueAnnual.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Each section property is hidden from property grids and excluded from designer
        /// serialization, because it only reads from the loaded definition.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // These are positional lookups, so if the layout's sections change in count or
                // order, the properties point at different sections or fail on an out-of-range
                // index.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                // GroupHeaderSection2 at index 5 is the last header, and Section3 comes next at
                // index 6.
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
                // The footers mirror the headers, with group 2 at index 7 and then group 1 at
                // index 8.
                return ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                // Index 10 is the last mapped position, so the layout must hold at least eleven
                // sections.
                return ReportDefinition.Sections[10];
            }
        }
    }
}
