namespace Velreto.Client.AdminReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The layout of the facility contacts report (RFacilityContacts): the report shows the data set it is given.
    /// </summary>
    public class RptFacilityContacts : ReportClass
    {
        public RptFacilityContacts()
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
                return "RptFacilityContacts.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "Velreto.Client.AdminReport.RptFacilityContacts.rpt";
            }
            set
            {
            }
        }
    }
}
