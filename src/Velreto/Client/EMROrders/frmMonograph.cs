/*
 * Fetches a monograph's text lines from the drug database server and shows them as one read-only,
 * scrollable block.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Shows a drug monograph (renal or hepatic) of the drug database by its id: the text lines of
	/// FDB.MonographSelect (table MONOGRAPH, LINE_TEXT) read-only.
	/// </summary>
	public class frmMonograph : Form
	{
		private TextBox txtMonograph = new TextBox();
		private Button btnClose = new Button();

		public frmMonograph()
		{
			Text = "Monograph";
			MinimizeBox = false;
			txtMonograph.Name = "txtMonograph";
			txtMonograph.Multiline = true;
			txtMonograph.ReadOnly = true;
			txtMonograph.ScrollBars = ScrollBars.Vertical;
			txtMonograph.SetBounds(10, 10, 560, 380);
			btnClose.Name = "btnClose";
			btnClose.Text = "Close";
			btnClose.SetBounds(485, 400, 85, 25);
			btnClose.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { txtMonograph, btnClose });
			CancelButton = btnClose;
			ClientSize = new System.Drawing.Size(580, 435);
		}

		public void Initialize(int MonographID)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// The security context supplies the OVVersion and a fresh key for the call.
			DataSet ds = new Velreto.Server.FDB().MonographSelect(MonographID, sContext.OVVersion, sContext.GenerateKey());
			StringBuilder sb = new StringBuilder();
			// The result must contain the MONOGRAPH table.
			foreach (DataRow dr in ds.Tables["MONOGRAPH"].Rows)
			{
				// Rows are joined in table order with CRLF, which a multiline TextBox needs to
				// break lines. An empty table leaves the box empty.
				sb.Append(dr["LINE_TEXT"].ToString()).Append("\r\n");
			}
			txtMonograph.Text = sb.ToString();
		}
	}
}
