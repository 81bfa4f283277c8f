using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// How frmComments is used: Normal (the episode's progress notes), SingleTypeVisit (notes of
    /// one type written during one visit, e.g. a PRN administration, which takes them as
    /// dtSelected).
    /// </summary>
    public enum CommentMode
    {
        Normal,
        SingleTypeVisit
    }

    // frmComments for the order dialogs (frmTreatmentPRN): in SingleTypeVisit mode the notes
    // added while the dialog is open are handed back in dtSelected (the columns the caller's note
    // list keeps: CPCommentSetID, CommentRTF, ModifyDate, Clinician, Type, Source, OrderType).
    public partial class frmComments
    {
        public DataTable dtSelected;
        private List<int> mlstShownSetIDs = new List<int>();

        public void Initialize(int SourceContextID, ClientContext cContext, bool ReadOnly, CommentMode Mode, string Source)
        {
            Initialize(SourceContextID, cContext, ReadOnly);
            dtSelected = new DataTable("CommentTab");
            dtSelected.Columns.Add("CPCommentSetID", typeof(int));
            dtSelected.Columns.Add("CommentRTF", typeof(string));
            dtSelected.Columns.Add("ModifyDate", typeof(DateTime));
            dtSelected.Columns.Add("Clinician", typeof(string));
            dtSelected.Columns.Add("Type", typeof(string));
            dtSelected.Columns.Add("Source", typeof(string));
            dtSelected.Columns.Add("OrderType", typeof(string));
            if (Mode != CommentMode.SingleTypeVisit)
                return;
            if (mdsComments == null || !mdsComments.Tables.Contains("CPComments"))
                return;
            foreach (DataRow dr in mdsComments.Tables["CPComments"].Rows)
                mlstShownSetIDs.Add(Convert.ToInt32(dr["CPCommentSetID"]));
            this.FormClosed += delegate(object sender, FormClosedEventArgs e)
            {
                foreach (DataRow dr in mdsComments.Tables["CPComments"].Rows)
                {
                    int intSetID = Convert.ToInt32(dr["CPCommentSetID"]);
                    if (mlstShownSetIDs.Contains(intSetID) || dtSelected.Select("CPCommentSetID = " + intSetID).Length > 0)
                        continue;
                    DataRow drNew = dtSelected.NewRow();
                    drNew["CPCommentSetID"] = intSetID;
                    drNew["CommentRTF"] = dr["CommentRTF"];
                    drNew["ModifyDate"] = dr["Date"];
                    drNew["Clinician"] = JoinRows("XREFCPCommentsClinician", Convert.ToInt32(dr["CPCommentsID"]), "ClinicianLastName");
                    drNew["Type"] = dr.Table.Columns.Contains("TypeText") ? dr["TypeText"] : "";
                    drNew["Source"] = Source;
                    dtSelected.Rows.Add(drNew);
                }
            };
        }
    }
}
