/*
 * Shows the saved versions of one document, newest first, or of a document group when GroupFlag is
 * 1, and opens the version chosen in the grid. Initialize must run before the form is shown: it
 * fetches the history rows, builds the grid columns and binds the view. The View button reads the
 * current row through the form's binding for that same view. It then opens that version in
 * frmDocView as a modal child of this form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Client;
using Velreto.Server;

namespace Velreto.Client.EMR
{
	public class FormDocumentHistory : Form
	{
		
		private DataView dvGridData;
		private int GroupFlag;
		private DataSet dsChart;
		/// <summary>
		/// Passed on to frmDocView for each version that is opened.
		/// </summary>
		private EMRChartData objChartData;

		#region Windows Form Designer generated code
		private DataGridCustom dgHistory;
		private VelretoButton btnCancel;
		private VelretoButton btnView;
		private System.ComponentModel.IContainer components = null;

		public FormDocumentHistory()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
		}
			base.Dispose( disposing );

		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDocumentHistory));
			this.dgHistory = new Velreto.Client.Common.DataGridCustom();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnView = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
			this.SuspendLayout();
			// 
			// dgHistory
			// 
			this.dgHistory.AllowSorting = false;
			this.dgHistory.BackColor = System.Drawing.Color.White;
			this.dgHistory.BackgroundColor = System.Drawing.Color.White;
			this.dgHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgHistory.CaptionVisible = false;
			this.dgHistory.DataMember = "";
			this.dgHistory.EpisodeNumber = "";
			this.dgHistory.FlatMode = true;
			this.dgHistory.ForeColor = System.Drawing.Color.Black;
			this.dgHistory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgHistory.Location = new System.Drawing.Point(12, 12);
			this.dgHistory.MultipleEpisodes = false;
			this.dgHistory.MultiSelect = false;
			this.dgHistory.Name = "dgHistory";
			this.dgHistory.PanelName = "";
			this.dgHistory.ParentRowsVisible = false;
			this.dgHistory.ReadOnly = true;
			this.dgHistory.RowHeadersVisible = false;
			this.dgHistory.SelectionBackColor = System.Drawing.Color.White;
			this.dgHistory.SelectionForeColor = System.Drawing.Color.Black;
			this.dgHistory.Size = new System.Drawing.Size(440, 286);
			this.dgHistory.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(372, 305);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnView
			// 
			this.btnView.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnView.Icon = "view_24";
			this.btnView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnView.Location = new System.Drawing.Point(286, 305);
			this.btnView.Name = "btnView";
			this.btnView.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnView.ReadOnlyDisabled = false;
			this.btnView.Size = new System.Drawing.Size(80, 32);
			this.btnView.TabIndex = 2;
			this.btnView.Text = "View";
			this.btnView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnView.UseVisualStyleBackColor = false;
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// FormDocumentHistory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(461, 345);
			this.ControlBox = false;
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.dgHistory);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormDocumentHistory";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Document History";
			((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Can be called more than once: the column style is built only the first time, while the
		/// data is fetched again on each call.
		/// </summary>
		public void Initialize(int DocumentID, int GroupFlag, EMRChartData objChartData )
		{
			this.GroupFlag = GroupFlag;
			this.dsChart = objChartData.dsData;
			this.objChartData = objChartData;

			CenterToScreen();

			DataSet dsDocs;

			Velreto.Server.EMR currentServer = new Velreto.Server.EMR();
		
			dsDocs = currentServer.DocumentHistorySelect(DocumentID, GroupFlag, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Sorting by Version DESC puts the newest version on the first row, which becomes the
			// current row after binding.
			dvGridData = new DataView(dsDocs.Tables["DocumentHistory"], "", "Version DESC", DataViewRowState.CurrentRows);
			if (dgHistory.TableStyles.Count == 0)
			{
				// Any exception while building the style is dropped; if it occurs before the Add,
				// the grid falls back to default columns.
				try
				{
					DataGridTableStyle ts;

					ts = new DataGridTableStyle();
					ts.RowHeadersVisible = false;
					// Must equal the DocumentHistory table name, or the grid ignores this style
					// and shows default columns.
					ts.MappingName = "DocumentHistory";
					ts.AllowSorting = false;

					DataGridTextBoxColumnCustom dtVersion = new DataGridTextBoxColumnCustom();
					dtVersion.MappingName = "Version";
					dtVersion.HeaderText = "Version";
					dtVersion.Width = 80;
					AddGridColumn(dtVersion, ts);


					DataGridTextBoxColumn dtTime = new DataGridTextBoxColumn();
					dtTime.MappingName = "ModifyDate";
					dtTime.HeaderText = "Entry Date";
					// Uses a 12-hour clock with an AM/PM marker, with the month before the day.
					dtTime.Format = "MM/dd/yyyy hh:mm tt";
					dtTime.Width = 130;
					AddGridColumn(dtTime, ts);

					DataGridTextBoxColumn dtTime2 = new DataGridTextBoxColumn();
					dtTime2.MappingName = "RecordDate";
					dtTime2.HeaderText = "Record Date";
					dtTime2.Format = "MM/dd/yyyy hh:mm tt";
					dtTime2.Width = 130;
					AddGridColumn(dtTime2, ts);

					DataGridTextBoxColumnCustom dtUser = new DataGridTextBoxColumnCustom();
					dtUser.MappingName = "ModifyUser";
					dtUser.HeaderText = "Modify User";
					dtUser.Width = 100;
					AddGridColumn(dtUser, ts);

					dgHistory.TableStyles.Add(ts);

				}
				catch {}
		}

			// Clearing first drops the binding to any earlier view before the new one is attached.
			dgHistory.DataSource = null;
			dgHistory.DataSource = dvGridData;
		}

		private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
		{
			ts.GridColumnStyles.Add(cs);
		}

		private void btnView_Click(object sender, EventArgs e)
		{
			// The grid has no DataMember and uses the form's BindingContext, so this manager
			// tracks the grid's selected row; Position is -1 when the view is empty.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];

			if (cm.Position >= 0)
			{
				string idColumn = "EMRDocumentHistoryID";

				// Group histories key their rows by EMRDocumentGroupHistoryID instead.
				if (GroupFlag == 1)
				{
					idColumn = "EMRDocumentGroupHistoryID";
				}

				// Each of these columns must hold an integer; an empty or null value makes ToInt32
				// throw.
				int DocumentID = Convert.ToInt32(dvGridData[cm.Position]["DocumentID"].ToString());
				int DocumentTypeID = Convert.ToInt32(dvGridData[cm.Position]["DocumentTypeID"].ToString());

				int DocumentHistoryID = Convert.ToInt32(dvGridData[cm.Position][idColumn].ToString());
				int ParentDocumentID = Convert.ToInt32(dvGridData[cm.Position]["ParentDocumentID"].ToString());
       

			
				frmDocView ff = new frmDocView();
				// The wait cursor covers only the Initialize call, not the time the dialog is
				// open.
				Cursor.Current = Cursors.WaitCursor;
				ff.Initialize(DocumentTypeID, DocumentID, GroupFlag, DocumentHistoryID, true, ParentDocumentID, objChartData, 0);
				Cursor.Current = Cursors.Default;
		
				ff.StartPosition = FormStartPosition.CenterParent;
				ff.ShowDialog(this);

			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	
	}
}
