/*
 * Strongly typed Crystal report class for the discipline summary layout. It names the embedded
 * report resource that the ReportClass base loads. It also exposes the layout's fifteen sections
 * as properties by position, from index 0 to 14. The resource and generator overrides ignore any
 * assigned value.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.CarePlan {
    public class RptCPDisciplineSummary : ReportClass {
        
        public RptCPDisciplineSummary() {
        }

        /// <summary>
        /// The setter is empty, so the resource name cannot be changed at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptCPDisciplineSummary.rpt";
            }
			set {
				// do nothing
			}
		}

		/// <summary>
		/// NewGenerator always reports true, and assigning it has no effect.
		/// </summary>
		public override bool NewGenerator {
			get {
				return true;
			}
			set {
				// do nothing
			}
		}

		/// <summary>
		/// The full name includes the namespace prefix and is used to locate the embedded .rpt
		/// resource in the assembly.
		/// </summary>
		public override string FullResourceName {
			get {
				return "Velreto.Client.CarePlan.RptCPDisciplineSummary.rpt";
			}
			set {
				// do nothing
			}
		}

		/// <summary>
		/// Each section property reads ReportDefinition.Sections by index, so it follows the
		/// layout's section order. If the .rpt gains or loses sections, these positions shift, and
		/// an index past the end throws.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1 {
			get {
				return ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2 {
			get {
				return ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection3 {
			get {
				return ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection4 {
			get {
				return ReportDefinition.Sections[3];
			}
		}
		
		/// <summary>
		/// Group headers 1 to 4 sit at indexes 4 to 7. Their footers come back in reverse order, 4
		/// down to 1, at indexes 9 to 12, with Section3 at index 8 between them.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1 {
			get {
				return ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2 {
			get {
				return ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3 {
			get {
				return ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection4 {
			get {
				return ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 {
			get {
				return ReportDefinition.Sections[8];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection4 {
			get {
				return ReportDefinition.Sections[9];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3 {
			get {
				return ReportDefinition.Sections[10];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2 {
			get {
				return ReportDefinition.Sections[11];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1 {
			get {
				return ReportDefinition.Sections[12];
			}
		}
		
		/// <summary>
		/// Section4 and Section5 are the last two sections, at indexes 13 and 14.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4 {
			get {
				return ReportDefinition.Sections[13];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5 {
			get {
				return ReportDefinition.Sections[14];
			}
		}
	}
}
