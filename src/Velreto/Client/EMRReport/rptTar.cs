/*
 * Connects the embedded rptTar.rpt layout to a typed ReportClass. It returns constant resource
 * names and a NewGenerator value of true, and its setters discard assignments. Nineteen Section
 * properties index ReportDefinition.Sections from 0 to 18 on each read, so the layout must keep
 * that many sections in this order. It has more group sections than the other reports here. Only
 * one page header is exposed, PageHeaderSection2. There are five group headers and eight group
 * footers.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Velreto.Client.EMRReport
{
    public class rptTar : ReportClass
    {
        public rptTar()
        {
        }

        /// <summary>
        /// This is the short file name of the embedded layout. Assignments are ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTar.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// The value is fixed at true, and setting it changes nothing.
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
        /// This qualified manifest name has to match the embedded .rpt resource exactly, or the
        /// base cannot load the layout.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRReport.rptTar.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Properties resolve sections by ordinal, not by name. If a section is inserted or removed
        /// in the .rpt file, every later index shifts, and each property would then return a
        /// different section.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        /// <summary>
        /// Index 2 is the only page header exposed. No PageHeaderSection1 property exists in this
        /// class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// The group headers at indexes 3 to 7 are GroupHeaderSection1, 4, 2, 6 and 5, in that
        /// order. Header numbers 3, 7 and 8 have no property.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection4
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection6
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection5
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        /// <summary>
        /// Index 8 separates the five group headers from the eight group footers.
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
        /// The footers at indexes 9 to 16 are GroupFooterSection3, 5, 2, 8, 7, 6, 4 and 1. They do
        /// not mirror the header order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection3
        {
            get
            {
                return ReportDefinition.Sections[9];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection5
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection2
        {
            get
            {
                return ReportDefinition.Sections[11];
            }
        }

        /// <summary>
        /// GroupFooterSection8 at index 12 and GroupFooterSection7 at index 13 have no header
        /// property with the same number.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection8
        {
            get
            {
                return ReportDefinition.Sections[12];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection7
        {
            get
            {
                return ReportDefinition.Sections[13];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection6
        {
            get
            {
                return ReportDefinition.Sections[14];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection4
        {
            get
            {
                return ReportDefinition.Sections[15];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[16];
            }
        }

        /// <summary>
        /// Indexes 17 and 18 are the two closing sections after the last group footer.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[17];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // The top index is 18, so the layout needs nineteen sections for every accessor
                // here to resolve.
                return ReportDefinition.Sections[18];
            }
        }
    }
}
