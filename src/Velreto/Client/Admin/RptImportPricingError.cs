/*
 * Strongly typed wrapper for the Crystal Reports layout embedded as RptImportPricingError.rpt. The
 * ReportClass base loads that layout through the resource names returned here, and each Section
 * property returns one band of the loaded definition by position.
 */
namespace Velreto.Client.Admin
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;

    public class RptImportPricingError : ReportClass
    {
        public RptImportPricingError()
        {
        }

        /// <summary>
        /// Sections are read by position, not by name. Index 4 here, with Section1 at 0 through
        /// Section5 at 6, follows the band order of the .rpt, so reordering bands in the layout
        /// changes what each property returns.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// The setter discards any value, so this always reports true.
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
        /// Assignments are ignored, so the short resource name cannot be changed at runtime.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptImportPricingError.rpt";
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// This must equal the manifest name the .rpt is embedded under. Moving or renaming the
        /// file or namespace without updating this string stops the layout from loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.Admin.RptImportPricingError.rpt";
            }
            set
            {
            }
        }
    }
}
