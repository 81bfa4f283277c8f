/*
 * Exposes an embedded Crystal report layout as a typed report class. The resource-name properties
 * tell the Crystal engine which embedded .rpt to load, and their setters discard any value so the
 * names stay fixed. The section properties give named access to the layout's ten sections by
 * position in ReportDefinition.Sections. They are hidden from designers and from serialization.
 */
using System.ComponentModel;

namespace Velreto.Client.EMRBackUpReport
{
    /// <summary>
    /// Inheriting ReportClass lets callers create the report, call SetDataSource and set formula
    /// fields, as the report builders in this namespace do with their own report classes.
    /// </summary>
    public class RptProgressNote : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptProgressNote()
        {
        }

        /// <summary>
        /// Short resource file name; assignments are ignored, so the layout cannot be redirected at
        /// run time through this property.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptProgressNote.rpt";
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Always returns true and ignores assignment.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Namespace-qualified resource name, which must match the name under which the .rpt is
        /// embedded in the assembly; assignments are ignored.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.EMRBackUpReport.RptProgressNote.rpt";
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Browsable(false) hides each section property from property grids, and the Hidden
        /// serialization setting keeps designers from writing it into generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Each section getter indexes Sections by a fixed position, so indices 0 through 9
                // must follow the section order in the .rpt. Reordering or adding sections in the
                // layout changes what these properties return.
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            // The names do not follow the indices: group header 2 sits at 4, Section3 at 5, then
            // group footer 2 at 6 before group footer 1 at 7, so the second group's header and
            // footer lie inside the first group's.
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Section5 is the last section, at index 9.
                return this.ReportDefinition.Sections[9];
            }
        }
    }
}
