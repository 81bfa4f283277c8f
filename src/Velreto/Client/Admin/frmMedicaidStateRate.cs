/*
 * Edits the Medicaid average rates of one state by overriding the hooks of the FormGridEdit base.
 * SelectRows loads the rows for the state stored by Initialize, CheckRows validates rows and
 * stamps new ones, and SaveRows sends the changes. Initialize stores the state before calling
 * LoadRows, so SelectRows queries the right state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// The average Medicaid rates of a state by effective date (Maintenance.GetMedicaidAverageStateRate
	/// and SetMedicaidAverageStateRate).
	/// </summary>
	public class frmMedicaidStateRate : FormGridEdit
	{
		private int xStateID;

		protected override string Title { get { return "Medicaid State Average Rate"; } }
		protected override Size GridSize { get { return new Size(440, 240); } }

		public void Initialize(int xStateID)
		{
			this.xStateID = xStateID;
			LoadRows();
		}

		protected override DataSet SelectRows(Velreto.Server.Maintenance m, string key)
		{
			return m.GetMedicaidAverageStateRate(xStateID, key);
		}

		protected override void SaveRows(Velreto.Server.Maintenance m, DataSet changes, string key)
		{
			m.SetMedicaidAverageStateRate(changes, key);
		}

		protected override bool IsShown(string column)
		{
			// Hides every column whose name ends in ID, such as xStateID, so the state link is not
			// edited by hand.
			return !column.EndsWith("ID");
		}

		protected override bool CheckRows(DataTable dt)
		{
			foreach (DataRow row in dt.Rows)
			{
				// Deleted rows are skipped because reading their fields throws
				// DeletedRowInaccessibleException.
				if (row.RowState == DataRowState.Deleted) continue;
				if (row["EffectiveDate"] == DBNull.Value || row["Rate"] == DBNull.Value)
				{
					MessageBox.Show("Every rate needs an effective date and a rate.", "State Rate");
					return false;
				}
				// New rows take their state from Initialize. A single row missing a date or a rate
				// fails the whole check.
				if (row.RowState == DataRowState.Added) row["xStateID"] = xStateID;
			}
			return true;
		}
	}
}
