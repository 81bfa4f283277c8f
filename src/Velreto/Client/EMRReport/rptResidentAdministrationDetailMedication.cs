/*
 * Names the rptResidentAdministrationDetailMedication.rpt resource from which this typed
 * ReportClass loads its layout.
 */
namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptResidentAdministrationDetailMedication report RResidentAdministrationDetailMedication fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptResidentAdministrationDetailMedication : ReportClass
    {
        public rptResidentAdministrationDetailMedication()
        {
        }

        /// <summary>
        /// The setters discard any value. ResourceName always returns this name and NewGenerator
        /// always returns true.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptResidentAdministrationDetailMedication.rpt";
            }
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
            set
            {
            }
        }
    }
}
