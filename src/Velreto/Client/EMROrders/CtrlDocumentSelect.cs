using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// One document of a task's documentation set in FormMultiDocumentSelect: the document type's
	/// description as a link that opens the document read-only, as the task list opens a single one.
	/// </summary>
	public class CtrlDocumentSelect : UserControl
	{
		private int mintDocumentID;
		private int mintGroupFlag;
		private int mintDocumentTypeID;
		private EMRChartData mobjChartData;
		private LinkLabel lnkDocument;

		public CtrlDocumentSelect()
		{
			InitializeComponent();
		}

		/// <summary>prowDocType is the type's row of EMRDocuments_Select (a group's row when pintGroupFlag is 1).</summary>
		public void Initialize(int pintDocumentID, int pintGroupFlag, DataRow prowDocType, EMRChartData pobjChartData)
		{
			mintDocumentID = pintDocumentID;
			mintGroupFlag = pintGroupFlag;
			mobjChartData = pobjChartData;
			mintDocumentTypeID = Convert.ToInt32(prowDocType[pintGroupFlag == 1 ? "GroupIndicator" : "xEMRDocumentTypeID"]);
			lnkDocument.Text = Convert.ToString(prowDocType["Description"]);
		}

		private void lnkDocument_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmDocView doc = new frmDocView();
			doc.Initialize(mintDocumentTypeID, mintDocumentID, 0, 0, true, 0, mobjChartData, mintGroupFlag);
			doc.StartPosition = FormStartPosition.CenterParent;
			doc.ShowDialog(this.ParentForm);
		}

		private void InitializeComponent()
		{
			this.lnkDocument = new LinkLabel();
			this.SuspendLayout();
			this.lnkDocument.Dock = DockStyle.Fill;
			this.lnkDocument.Name = "lnkDocument";
			this.lnkDocument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lnkDocument.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkDocument_LinkClicked);
			this.Controls.Add(this.lnkDocument);
			this.Name = "CtrlDocumentSelect";
			this.Size = new System.Drawing.Size(360, 28);
			this.ResumeLayout(false);
		}
	}
}
