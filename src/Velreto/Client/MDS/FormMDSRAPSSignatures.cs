/*
 * Shows, read-only, the signature rows the server returns for one MDS ID. The constructor does all
 * the work: it builds a grid whose table style maps three MDSSignature columns. It then fetches
 * the data set with a key from the cached SecurityContext and binds the MDSSignature table, so a
 * failing call makes construction itself fail.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// The signatures of an assessment, opened from the RAPS tab (PanelRAPS "Signatures"): the
	/// MDSSignature rows section AA9 holds for the MDS, read only.
	/// </summary>
	public class FormMDSRAPSSignatures : Form
	{
		private DataGrid dgSignatures;
		private VelretoButton btnClose;

		public FormMDSRAPSSignatures(int MDSID)
		{
			this.dgSignatures = new DataGrid();
			this.dgSignatures.Dock = DockStyle.Fill;
			this.dgSignatures.ReadOnly = true;
			this.dgSignatures.CaptionVisible = false;
			this.dgSignatures.Name = "dgSignatures";
			DataGridTableStyle ts = new DataGridTableStyle();
			// The style applies only while MappingName equals the bound table's name,
			// MDSSignature; otherwise the grid falls back to showing every column.
			ts.MappingName = "MDSSignature";
			ts.RowHeadersVisible = false;
			// AddColumn maps one column by name, and the three columns appear in this order.
			AddColumn(ts, "UserDesc", "Name", 200);
			AddColumn(ts, "SectionList", "Sections", 200);
			AddColumn(ts, "SignatureDate", "Date", 100);
			this.dgSignatures.TableStyles.Add(ts);
			this.btnClose = new VelretoButton();
			this.btnClose.Text = "Close";
			this.btnClose.Dock = DockStyle.Bottom;
			this.btnClose.DialogResult = DialogResult.OK;
			// Docking lays out the last-added control first. The Bottom button therefore takes its
			// strip before the Fill grid takes the rest.
			this.Controls.Add(this.dgSignatures);
			this.Controls.Add(this.btnClose);
			// Enter presses Close, whose DialogResult of OK closes the dialog.
			this.AcceptButton = this.btnClose;
			this.Text = "MDS Signatures";
			this.Width = 540;
			this.Height = 320;

			// The cache must hold a SecurityContext here, or the cast and the key call fail inside
			// the constructor.
			DataSet ds = new Velreto.Server.MDS().GetMDSSectionAA9(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			this.dgSignatures.DataSource = ds.Tables["MDSSignature"];
		}

		private static void AddColumn(DataGridTableStyle ts, string column, string header, int width)
		{
			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.MappingName = column;
			cs.HeaderText = header;
			cs.Width = width;
			// Shows blank cells instead of the grid's default text for nulls.
			cs.NullText = "";
			ts.GridColumnStyles.Add(cs);
		}
	}
}
