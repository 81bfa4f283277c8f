/*
 * Runs five validator checks and lists their merged messages in a read-only grid, with a count in
 * a label above it. The assessment checks use MDSID after base initialization, and the episode
 * checks use the episode ID from the cached client context. Errors exposes the table bound by the
 * last Initialize.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Validation tab of the MDS forms: runs the MDSValidator checks for the open assessment
	/// (item ranges, date sequencing and spans) and for its episode (record sequencing and
	/// timing) and lists every message found.
	/// </summary>
	public class PanelTabValidate : MDSTabBase, iMDSTab
	{
		private DataGrid dgErrors;
		private Label lblResult;

		public PanelTabValidate()
		{
			this.lblResult = new Label();
			this.lblResult.Dock = DockStyle.Top;
			this.lblResult.Name = "lblResult";
			this.dgErrors = new DataGrid();
			this.dgErrors.Dock = DockStyle.Fill;
			this.dgErrors.Name = "dgErrors";
			this.dgErrors.ReadOnly = true;
			this.dgErrors.CaptionVisible = false;
			// The table style's MappingName applies these headers and widths only when the bound
			// table is named Errors.
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.RowHeadersVisible = false;
			ts.MappingName = "Errors";
			MDSErrorColumn csErrorType = new MDSErrorColumn();
			csErrorType.MappingName = "Type";
			csErrorType.HeaderText = "Type";
			csErrorType.Width = 100;
			MDSErrorColumn csDescription = new MDSErrorColumn();
			csDescription.MappingName = "Description";
			csDescription.HeaderText = "Description";
			csDescription.Width = 628;
			ts.GridColumnStyles.Add(csErrorType);
			ts.GridColumnStyles.Add(csDescription);
			this.dgErrors.TableStyles.Add(ts);
			// In WinForms the control added last is docked first, so the label takes the top edge
			// and the grid fills the rest.
			this.Controls.Add(this.dgErrors);
			this.Controls.Add(this.lblResult);
			this.Name = "PanelTabValidate";
		}

		public string[] MDSSections
		{
			get { return new string[0]; }
		}

		public string VisitedName
		{
			get { return "VisitedValidate"; }
		}

		/// <summary>The messages the last Initialize found (table "Errors": Type, Description).</summary>
		public DataTable Errors
		{
			// Null until Initialize binds a table.
			get { return dgErrors.DataSource as DataTable; }
		}

		public override bool Initialize(int pMDSID)
		{
			base.Initialize(pMDSID);

			// The first check's table collects the rows, and Merge adds the rows of each later
			// table into it.
			DataTable dtErrors = MDSValidator.CheckItemRanges_Submission(MDSID);
			dtErrors.Merge(MDSValidator.CheckDateSequencing(MDSID));
			dtErrors.Merge(MDSValidator.CheckDateSpans(MDSID));

			int iEpisodeID = ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID;
			dtErrors.Merge(MDSValidator.CheckRecordSequencing(iEpisodeID));
			dtErrors.Merge(MDSValidator.CheckRecordTiming(iEpisodeID));

			dgErrors.DataSource = dtErrors;
			// For example, three merged rows show "3 validation message(s)."
			lblResult.Text = dtErrors.Rows.Count == 0 ? "No validation errors." : dtErrors.Rows.Count.ToString() + " validation message(s).";
			// True is returned even when messages were found.
			return true;
		}
	}
}
