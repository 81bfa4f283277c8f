using System;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// Edits a filtered detail: a name and the conditions the detail set's rows must meet (no
    /// grouping); it is saved as summary type 1 with the detail's report fields.
    /// </summary>
    public class frmAddEditFilteredDetail : frmAddEditSummarySet
    {
        public frmAddEditFilteredDetail() : base(true)
        {
        }
    }
}
