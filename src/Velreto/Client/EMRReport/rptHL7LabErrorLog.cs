namespace Velreto.Client.EMRReport
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The rptHL7LabErrorLog report RHL7LabErrorLog fills (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptHL7LabErrorLog : ReportClass
    {
        public rptHL7LabErrorLog()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptHL7LabErrorLog.rpt";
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
