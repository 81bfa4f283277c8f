/*
 * Maps the embedded rptResidentOrderHistory.rpt report onto a ReportClass subclass with fixed
 * resource names. Fifteen Section properties read ReportDefinition.Sections at indexes 0 to 14
 * each time they are accessed. Compared with the order detail report, this layout has one more
 * group level: four group headers and four group footers.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velreto.Client.EMRReport
{
    public class rptResidentOrderHistory : ReportClass
    {
        public rptResidentOrderHistory()
        {
        }

        /// <summary>
        /// This names the embedded file. The setter discards anything assigned to it.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptResidentOrderHistory.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// The getter always returns true, and the setter does nothing.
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
        /// This full manifest name must equal the embedded resource's name for the base to load the
        /// layout.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRReport.rptResidentOrderHistory.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Every accessor below indexes Sections by position only. If the .rpt layout changes,
        /// these indexes must be changed by hand.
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

        /// <summary>
        /// The page headers are swapped relative to their names: PageHeaderSection2 is at index 2
        /// and PageHeaderSection1 is at index 3.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// The group headers at indexes 4 to 7 are GroupHeaderSection4, 1, 2 and 3, in that order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection4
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        /// <summary>
        /// Index 8 is the section between the headers and the footers.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }

        /// <summary>
        /// The footers at indexes 9 to 12 are GroupFooterSection3, 2, 1 and 4. This is exactly the
        /// header order reversed.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[11];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection4
        {
            get
            {
                return ReportDefinition.Sections[12];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[13];
            }
        }

        /// <summary>
        /// Index 14 is the highest one used, so fifteen sections are expected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[14];
            }
        }
    }
}
