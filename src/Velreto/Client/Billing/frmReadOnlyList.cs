/*
 * Base form that binds a DataTable to a read-only grid. Subclasses call ShowList with what they
 * fetch and use its result to learn whether anything came back. The single Close button answers
 * both Enter and Escape and returns OK.
 */
#region Namespace

using System;
using System.Data;
using System.Windows.Forms;

#endregion Namespace

namespace Velreto.Client.Billing
{
	/// <summary>
	/// A read-only list with a Close button: the base of the AR inquiry's detail windows
	/// (frmARInquiryDetail, frmGLDetailInquiry, frmARClaimDetail), which differ only in what they fetch.
	/// </summary>
	public class frmReadOnlyList : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.DataGridView dgList;
		private System.Windows.Forms.Button btnClose;

		public frmReadOnlyList()
		{
			InitializeComponent();
		}

		/// <summary>Shows the rows of the table; true when it has any.</summary>
		protected bool ShowList(DataTable table)
		{
			dgList.DataSource = table;
			// A null table clears the grid and returns false.
			return table != null && table.Rows.Count > 0;
		}

		private void InitializeComponent()
		{
			this.dgList = new System.Windows.Forms.DataGridView();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
			this.SuspendLayout();
			this.dgList.AllowUserToAddRows = false;
			this.dgList.AllowUserToDeleteRows = false;
			this.dgList.ReadOnly = true;
			this.dgList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgList.Location = new System.Drawing.Point(8, 8);
			this.dgList.Name = "dgList";
			this.dgList.Size = new System.Drawing.Size(684, 300);
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(617, 316);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 26);
			this.btnClose.Text = "Close";
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(700, 350);
			this.Controls.Add(this.dgList);
			this.Controls.Add(this.btnClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Name = "frmReadOnlyList";
			((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
