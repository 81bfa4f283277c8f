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
    }
}
