using Velreto.Client.MDSReport;

namespace Velreto.Client.MDS
{
    public partial class MDSValidator
    {
        /// <summary>
        /// Empty constructor; field initializers in other parts of this partial class still run.
        /// </summary>
        public MDSValidator() 
        { 

        }

        /// <summary>
        /// Item range checks run before an assessment is scored (PanelTabScoring): the CMS item
        /// ranges of the record, as a table (Type, Description) of the errors found.
        /// </summary>
        public static System.Data.DataTable CheckItemRanges_Scoring(int MDSID)
        {
            return CheckItemRanges_Submission(MDSID);
        }
    }
}
