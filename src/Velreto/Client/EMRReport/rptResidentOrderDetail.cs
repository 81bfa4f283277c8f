/*
 * Ties the embedded rptResidentOrderDetail.rpt definition to a typed ReportClass. Fixed resource
 * names let the base load the layout. Thirteen Section properties each read
 * ReportDefinition.Sections at a hard-coded index from 0 to 12 on every access. The index list
 * follows the same order as the medication analysis report: two leading sections, two page
 * headers, three group headers, a middle section, three group footers and two closing sections.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velreto.Client.EMRReport
{
    public class rptResidentOrderDetail : ReportClass
    {
        public rptResidentOrderDetail()
        {
        }

        /// <summary>
        /// This short file name pairs with FullResourceName below. An assigned value is dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptResidentOrderDetail.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// This always returns true. A set is accepted and ignored.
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
        /// The base class uses this fully qualified name to find the .rpt inside the assembly's
        /// manifest resources. If the file or its namespace is renamed, this string must be changed
        /// to match.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRReport.rptResidentOrderDetail.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Lookups here are by ordinal. If the .rpt sections are edited in the designer, these
        /// indexes have to be changed to match, because nothing ties a property's name to the
        /// section it returns.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
        /// The headers at indexes 4, 5 and 6 are GroupHeaderSection3, 1 and 4, in that order. Their
        /// designer numbers do not follow their position.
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
        /// Index 7 falls between the last group header and the first group footer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        /// <summary>
        /// The footers at indexes 8, 9 and 10 are GroupFooterSection4, 1 and 3. This is the header
        /// order reversed.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection4
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[11];
            }
        }

        /// <summary>
        /// The last index used is 12, so the layout must hold thirteen sections.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[12];
            }
        }
    }
}
