/*
 * Binds the rptResidentMedicationAnalysis.rpt layout to a strongly typed Crystal Reports class.
 * The resource names tell the ReportClass base which embedded definition to load. Each Section
 * property is a positional lookup into ReportDefinition.Sections. Nothing is stored in this class,
 * so every property read goes back to the loaded definition. Indexes 0 to 12 assume the layout
 * holds at least thirteen sections in this order.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velreto.Client.EMRReport
{
    public class rptResidentMedicationAnalysis : ReportClass
    {
        public rptResidentMedicationAnalysis()
        {
        }

        /// <summary>
        /// This is the short name of the embedded layout. The setter ignores assignments, so the
        /// name cannot be changed at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptResidentMedicationAnalysis.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// The value is fixed at true for the base class. As with the other overrides here, setting
        /// it has no effect.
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
        /// This is the namespace-qualified manifest name of the same .rpt file. It has to match the
        /// embedded resource name exactly for the base class to locate the layout.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRReport.rptResidentMedicationAnalysis.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Section accessors return sections by position, not by name. If sections in the .rpt file
        /// are added, removed or reordered, every property below silently points at a different
        /// section. This class does no bounds check.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Group headers are named as in the designer, not by depth. Index 4 is
        /// GroupHeaderSection3, index 5 is GroupHeaderSection1 and index 6 is GroupHeaderSection4.
        /// The footers at indexes 8 to 10 repeat these in reverse order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection4
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Index 7 lies between the innermost group header and the first group footer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection4
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection3
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[11];
            }
        }

        /// <summary>
        /// Index 12 is the highest one used, so the layout must have thirteen sections.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[12];
            }
        }
    }
}
