/*
 * Wraps one Crystal Reports layout that is embedded in the assembly as a typed ReportClass. Fixed
 * resource names tell the base class which .rpt file belongs to this class. Read-only properties
 * return that layout's sections by their position in ReportDefinition.Sections, covering fifteen
 * positions from 0 through 14. The setters on the name and flag properties discard whatever is
 * assigned, so those values stay fixed at run time.
 */
namespace Velreto.Client.BillingReport
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    
    /// <summary>
    /// Everything beyond the name overrides and the section lookups below is inherited from
    /// ReportClass.
    /// </summary>
    public class RptARInvoiceDetailAnalysis : ReportClass
    {
        public override string ResourceName
        {
            get
            {
                // This is the short file name of the embedded layout, and it must stay in step
                // with the .rpt actually built into the assembly.
                return "RptARInvoiceDetailAnalysis.rpt";
            }
            // Assignments are ignored, so the name keeps this value whatever a caller or a
            // designer tries to set.
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // This always returns true, and because the setter below discards assignments the
                // flag cannot be switched off.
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
                // The prefix repeats this class's namespace, and the file part must name the same
                // .rpt as ResourceName above.
                return "Velreto.Client.BillingReport.RptARInvoiceDetailAnalysis.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Every section property is hidden from property grids and skipped by designer
        /// serialization, because it only reads from the loaded definition and holds no state of
        /// its own to save.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Sections are found by position, not by name, so adding, removing or reordering
                // sections in the layout makes these indices point at the wrong section or run
                // past the end of the collection.
                return ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                // The group headers fill positions 4 to 7 in the order 1, 2, 4, 3, so the number
                // in a property's name does not give its place, and only the index does.
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection4
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get
            {
                // Section3 is the single position between the last group header at index 7 and the
                // first group footer at index 9.
                return ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get
            {
                // The footers fill positions 9 to 12 in the order 3, 4, 2, 1, which is the header
                // order 1, 2, 4, 3 reversed.
                return ReportDefinition.Sections[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection4
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[11];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[12];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[13];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // Index 14 is the highest mapped position, so the layout needs at least fifteen
                // sections for every property here to resolve.
                return ReportDefinition.Sections[14];
            }
        }
    }
}
