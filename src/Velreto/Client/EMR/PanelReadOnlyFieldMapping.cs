using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The "Read-Only Field Mapping" tab of the EMR global requirements: the document types whose
    /// schema names read-only fields, and for the chosen type the dialog that maps each of them to
    /// a field of a source form (frmEMRReadOnlyFieldAssign, which saves each mapping itself).
    /// </summary>
    public class PanelReadOnlyFieldMapping : PanelDocumentTypeFieldMapping
    {
        public PanelReadOnlyFieldMapping() : base("Document types with read-only fields:")
        {
        }

        protected override string SecurityName
        {
            get { return "EMR Read-Only Fields"; }
        }

        protected override string FieldsColumn
        {
            get { return "ROFields"; }
        }

        protected override Form CreateAssign(int EMRDocumentTypeID, DataRowView drType, DataView dvDocs)
        {
            frmEMRReadOnlyFieldAssign frm = new frmEMRReadOnlyFieldAssign();
            frm.Initialize(EMRDocumentTypeID, drType, dvDocs, null);
            return frm;
        }
    }
}
