/*
 * Wraps a Crystal Reports report definition stored as an embedded .rpt resource and exposes it as
 * a typed ReportClass. The resource-name properties tell the base class which resource to read,
 * and their setters drop any assigned value, so the names stay fixed. Each Section property reads
 * ReportDefinition.Sections at a fixed position, so each one depends on the section order in that
 * loaded definition.
 */
namespace Velreto.Client.BillingReport
{
    
    
    /// <summary>
    /// Gets its loading and rendering behaviour from ReportClass and adds only fixed names and
    /// section accessors.
    /// </summary>
    public class RptARBDWOTransactionDetail : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        /// <summary>
        /// Adds no setup beyond the base ReportClass constructor.
        /// </summary>
        public RptARBDWOTransactionDetail()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                return "RptARBDWOTransactionDetail.rpt";
            }
            // The setter body is empty, so assigning a new name has no effect and the getter keeps
            // returning the constant.
            set
            {
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            // Assignments are ignored, so this property always reports true.
            set
            {
            }
        }
        
        /// <summary>
        /// This is the namespace-qualified form of ResourceName. Renaming the .rpt file or moving
        /// the namespace means editing both strings together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.BillingReport.RptARBDWOTransactionDetail.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// These two attributes hide the section from property grids and stop designer
        /// serialization from writing it out.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                // The index order does not follow the names: PageHeaderSection2 reads position 2,
                // ahead of PageHeaderSection1 at position 3.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // This is the last accessor, at position 6, so all seven accessors resolve only if
                // the definition holds at least seven sections.
                return this.ReportDefinition.Sections[6];
            }
        }
    }
}
