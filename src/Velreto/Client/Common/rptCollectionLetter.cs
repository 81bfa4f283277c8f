namespace Velreto.Client.Common
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The collection letter report CachedrptCollectionLetter creates (its .rpt layout is not
    /// in this repository).
    /// </summary>
    public class rptCollectionLetter : ReportClass
    {
        public rptCollectionLetter()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCollectionLetter.rpt";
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
