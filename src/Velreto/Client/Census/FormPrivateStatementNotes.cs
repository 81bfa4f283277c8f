using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Shows and edits the note printed on the current resident's private pay statement at the
	/// facility the user works in. OK stores it; Cancel leaves it as it was.
	/// </summary>
	public class FormPrivateStatementNotes : FormNoteEdit
	{
		private int ClientID;
		private int FacilityID;

		public FormPrivateStatementNotes()
			: base("FormPrivateStatementNotes", "Private Statement Note", 160)
		{
		}

		/// <summary>
		/// Loads the statement note of the resident in the client context.
		/// </summary>
		public void Initialize()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
			ClientID = cContext.ID;
			FacilityID = sContext.OrgUnitID;
			this.Text = "Private Statement Note - " + cContext.LastName + ", " + cContext.FirstName;
			DataSet ds = new Velreto.Server.Client().ResInsPrivateStatementNoteSelect(ClientID, FacilityID, sContext.GenerateKey());
			txtNote.Text = "";
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Contains("Note"))
				txtNote.Text = ds.Tables[0].Rows[0]["Note"].ToString();
		}

		protected override void SaveNote()
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			new Velreto.Server.Client().ResInsurancePrivateNoteUpdate(ClientID, FacilityID, txtNote.Text.Trim(), sContext.GenerateKey());
		}
	}
}
