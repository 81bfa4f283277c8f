using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Shows and edits the notes of one saved insurance span. OK stores the note on the server
	/// and hands the whole text back in FullNote, which the insurance panel shows in the span's
	/// detail and flags in its grid.
	/// </summary>
	public class FormInsuranceNotes : FormNoteEdit
	{
		private int XREFInsuranceSpanID;
		public string FullNote = "";

		public FormInsuranceNotes()
			: base("FormInsuranceNotes", "Insurance Notes", 220)
		{
		}

		/// <summary>
		/// Loads the span's current notes.
		/// </summary>
		public void Initialize(int XREFInsuranceSpanID)
		{
			this.XREFInsuranceSpanID = XREFInsuranceSpanID;
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet ds = new Velreto.Server.Client().ResInsNoteSelect(XREFInsuranceSpanID, sContext.GenerateKey());
			txtNote.Text = "";
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Contains("Notes"))
				txtNote.Text = ds.Tables[0].Rows[0]["Notes"].ToString();
			FullNote = txtNote.Text;
		}

		protected override void SaveNote()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			new Velreto.Server.Client().ResInsuranceNoteUpdate(XREFInsuranceSpanID, txtNote.Text.Trim(), sContext.GenerateKey());
			FullNote = txtNote.Text.Trim();
		}
	}
}
