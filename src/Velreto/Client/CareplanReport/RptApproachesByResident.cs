namespace Velreto.Client.CareplanReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the Approaches By Resident report (RApproachesByResident): the report shows the data set it is given.
    /// </summary>
    public class RptApproachesByResident : ReportClass
    {
        public RptApproachesByResident()
        {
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

        public override string ResourceName
        {
            get
            {
                return "RptApproachesByResident.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.CareplanReport.RptApproachesByResident.rpt";
            }
            set
            {
            }
        }
    }
}
