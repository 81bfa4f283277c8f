using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Word editor of PanelCodes for the dictionary code type (xDictionary): the word being
	/// edited, with the dictionary words that begin with it listed below as a guide. A click on a
	/// listed word selects that word's row in the code grid.
	/// </summary>
	public class ucWordList : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblWord;
		private System.Windows.Forms.TextBox txtWord;
		private System.Windows.Forms.ListBox lstWords;

		private DataGridCustom dgCode;
		private DataTable dtDictionary;

		public ucWordList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The word being edited.
		/// </summary>
		public override string Text
		{
			get { return txtWord.Text; }
			set { txtWord.Text = value; }
		}

		/// <summary>
		/// Takes the grid that lists the dictionary and the dictionary table.
		/// </summary>
		public void Initialize(DataGridCustom Grid, DataTable Dictionary)
		{
			dgCode = Grid;
			dtDictionary = Dictionary;
			txtWord.Text = string.Empty;
			FillList();
		}

		/// <summary>
		/// A word may not be empty.
		/// </summary>
		public bool IsValid()
		{
			return txtWord.Text.Trim().Length > 0;
		}

		private void FillList()
		{
			lstWords.Items.Clear();
			if (dtDictionary == null) return;
			string filter = txtWord.Text.Trim().Length == 0 ? "" : string.Format("Word LIKE '{0}*'", txtWord.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]"));
			foreach (DataRowView drv in new DataView(dtDictionary, filter, "Word", DataViewRowState.CurrentRows))
				lstWords.Items.Add(drv["Word"].ToString());
		}

		private void txtWord_TextChanged(object sender, EventArgs e)
		{
			FillList();
		}

		private void lstWords_DoubleClick(object sender, EventArgs e)
		{
			if (lstWords.SelectedItem == null || dgCode == null) return;
			DataView dv = dgCode.DataSource as DataView;
			if (dv == null) return;
			for (int i = 0; i < dv.Count; i++)
			{
				if (dv[i]["Word"].ToString() == lstWords.SelectedItem.ToString())
				{
					dgCode.CurrentRowIndex = i;
					break;
				}
			}
		}

		private void InitializeComponent()
		{
			this.lblWord = new System.Windows.Forms.Label();
			this.txtWord = new System.Windows.Forms.TextBox();
			this.lstWords = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			this.lblWord.Location = new System.Drawing.Point(0, 4);
			this.lblWord.Size = new System.Drawing.Size(80, 20);
			this.lblWord.Text = "Word:";
			this.txtWord.Location = new System.Drawing.Point(84, 0);
			this.txtWord.Name = "txtWord";
			this.txtWord.Size = new System.Drawing.Size(300, 21);
			this.txtWord.TextChanged += new System.EventHandler(this.txtWord_TextChanged);
			this.lstWords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstWords.Location = new System.Drawing.Point(84, 28);
			this.lstWords.Name = "lstWords";
			this.lstWords.Size = new System.Drawing.Size(300, 190);
			this.lstWords.DoubleClick += new System.EventHandler(this.lstWords_DoubleClick);
			this.Controls.Add(this.lblWord);
			this.Controls.Add(this.txtWord);
			this.Controls.Add(this.lstWords);
			this.Name = "ucWordList";
			this.Size = new System.Drawing.Size(773, 224);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
