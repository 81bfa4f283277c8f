/*
 * A typed wrapper around an embedded Crystal Reports definition. The resource name properties tell
 * the ReportClass base which .rpt resource to load. The section properties give named access to
 * entries of ReportDefinition.Sections at fixed positions. The names do not follow index order, so
 * each property's index is what counts.
 */
namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class RptUserGroupAssignments : ReportClass
    {
        public RptUserGroupAssignments()
        {
        }

        /// <summary>
        /// Sections are read by position, so the .rpt must keep at least nine sections in this
        /// layout: Section1 0, Section2 1, PageHeaderSection2 2, GroupHeaderSection1 3,
        /// GroupHeaderSection4 4, Section3 5, GroupFooterSection1 6, Section4 7, Section5 8. Adding
        /// or removing a section in the designer shifts these indexes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Fixed at true; the setter ignores any value assigned to it.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// The short resource file name; the setter is empty, so it cannot be changed at run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptUserGroupAssignments.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Must match the embedded resource's name, which is the namespace plus the file name.
        /// Renaming the namespace or the .rpt without updating this string leaves it pointing at a
        /// resource that does not exist.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.RptUserGroupAssignments.rpt";
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[8];
            }
        }
    }
}
