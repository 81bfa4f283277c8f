using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The "Link-Label Document Mapping" tab of the EMR global requirements: the document types whose
    /// layout holds link labels, and for the chosen type the dialog that maps each link label to
    /// the document it opens (frmEMRLinkLabelFieldAssign, which saves each mapping itself).
    /// </summary>
    public class PanelLinkLabelMapping : PanelDocumentTypeFieldMapping
    {
        public PanelLinkLabelMapping() : base("Document types with link labels:")
        {
        }

        protected override string SecurityName
        {
            get { return "EMR LinkLabel Mapping"; }
        }

        protected override string FieldsColumn
        {
            get { return "LLFields"; }
        }

        protected override Form CreateAssign(int EMRDocumentTypeID, DataRowView drType, DataView dvDocs)
        {
            frmEMRLinkLabelFieldAssign frm = new frmEMRLinkLabelFieldAssign();
            frm.Initialize(EMRDocumentTypeID, drType, dvDocs, null);
            return frm;
        }
    }
}
