/*
 * Shows a read-only grid of payor names and amounts from the resident ledger for the episode held
 * in the cached client context. A caller constructs the form and then calls Initialize. Initialize
 * sends a one-row request table to the billing server, binds the returned SummaryInfo table to the
 * grid and sets a footnote saying whether all episodes were counted. Grid styles are built on the
 * first Initialize call only, so later calls just rebind new data. The Close button closes the
 * form, and the title bar has no control box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using BillingMgr = Velreto.Server.Billing;


namespace Velreto.Client.Billing
{
	/// <summary>
	/// Summary description for FormPayorSummary.
	/// </summary>
	public class FormPayorSummary : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private	Common.VelretoButton	btnClose;
        private DataGridCustom dgAR;
        private DataSet dsSummary;
        private Label lblDesc;

		public FormPayorSummary()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Sets up form for data to be displayed.
        /// </summary>
        /// <param name="MultiEpisode">1 to include all episodes of the resident, otherwise only the current episode.</param>
        public void Initialize(int MultiEpisode)
        {
            Cursor.Current = Cursors.WaitCursor;
            //	Call method to fetch data.
            BillingMgr mgr = new BillingMgr();
            // The request is a DataSet holding one FetchRecord row. The column names and types set
            // up here are what GetResidentLedgerPayorSummary receives.
            DataSet dsFetch = new DataSet("FetchDS");
            DataTable dt = new DataTable("FetchRecord");

            dt.Columns.Add("EpisodeID", typeof(Int32));
            dt.Columns.Add("EndDate", typeof(System.DateTime));
            dt.Columns.Add("MultiEpisode", typeof(Int32));
            dsFetch.Tables.Add(dt);

            DataRow drFetch = dsFetch.Tables["FetchRecord"].NewRow();

            ClientContext contx = ((ClientContext)Cache.GetCacheObject("ClientContext"));
            drFetch["EpisodeID"] = contx.EpisodeID;
            // EndDate is sent as DBNull rather than a date, so the request carries no end date.
            drFetch["EndDate"] = DBNull.Value;
            // MultiEpisode is passed through unchanged. Below, only the value 1 picks the
            // all-episodes footnote, and any other value gets the single-episode text.
            drFetch["MultiEpisode"] = MultiEpisode;
            dsFetch.Tables["FetchRecord"].Rows.Add(drFetch);

            dsSummary = mgr.GetResidentLedgerPayorSummary(dsFetch, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //  Update DataGrid.
            dgAR.PanelName = "Resident Ledger";
            // ClientContext is read from the cache again here, under the same key used for
            // EpisodeID above.
            dgAR.EpisodeNumber = ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeNumber;


            // Table styles are added only when none exist. Calling Initialize again therefore does
            // not stack duplicate styles, and the grid keeps the first set.
            if (dgAR.TableStyles.Count == 0 )
            {
                DataGridTableStyle dgTableStyle = new DataGridTableStyle();
                //	Hide the row header column.
                dgTableStyle.RowHeadersVisible = false;
                // The style is applied only because this MappingName matches the name of the bound
                // table, SummaryInfo. If the names differ, the grid falls back to its default
                // columns.
                dgTableStyle.MappingName = "SummaryInfo";

                //	Build the grid based on the structure.
                Velreto.Client.Common.DataGridTextBoxColumnCustom gridColumnPayorName = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
                gridColumnPayorName.MappingName = "PayorName";
                gridColumnPayorName.HeaderText = "Payor";
                gridColumnPayorName.Width = 480;
                AddGridColumn(gridColumnPayorName, dgTableStyle);

                DataGridMoneyColumn gridColumnAmount = new DataGridMoneyColumn();
                gridColumnAmount.MappingName = "Amount";
                gridColumnAmount.HeaderText = "Amount";
                // The column widths 480 and 200 add up to 680, the grid width set in
                // InitializeComponent, so both columns fit without a horizontal scroll.
                gridColumnAmount.Width = 200;
                AddGridColumn(gridColumnAmount, dgTableStyle);

                dgAR.TableStyles.Add(dgTableStyle);
            }

            //	Uses DefaultView of the DataTable.
            dgAR.DataSource = null;
            // Setting DataSource to null first drops the old binding, so the grid rebinds even
            // when Initialize runs again on the same form.
            dgAR.DataSource = dsSummary.Tables["SummaryInfo"];

            if (MultiEpisode == 1)
            {
                lblDesc.Text = "* Includes all episodes for the selected resident";
            }
            else
            {
                lblDesc.Text = "* Only includes the selected episode";
            }

            //  Restore the cursor.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds the column to the grid.
        /// </summary>
        /// <param name="cs">The DataGridColumnStyle to add.</param>
        /// <param name="ts">The DataGridTableStyle to add the column to.</param>
        private void AddGridColumn(System.Windows.Forms.DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPayorSummary));
			this.dgAR = new Velreto.Client.Common.DataGridCustom();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			this.lblDesc = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgAR)).BeginInit();
			this.SuspendLayout();
			// 
			// dgAR
			// 
			this.dgAR.AllowSorting = false;
			this.dgAR.BackColor = System.Drawing.Color.White;
			this.dgAR.BackgroundColor = System.Drawing.Color.White;
			this.dgAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgAR.CaptionVisible = false;
			this.dgAR.DataMember = "";
			this.dgAR.EpisodeNumber = "";
			this.dgAR.FlatMode = true;
			this.dgAR.ForeColor = System.Drawing.Color.Black;
			this.dgAR.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgAR.Location = new System.Drawing.Point(8, 8);
			this.dgAR.MultipleEpisodes = false;
			this.dgAR.MultiSelect = false;
			this.dgAR.Name = "dgAR";
			this.dgAR.PanelName = "";
			this.dgAR.ParentRowsVisible = false;
			this.dgAR.ReadOnly = true;
			this.dgAR.RowHeadersVisible = false;
			this.dgAR.SelectionBackColor = System.Drawing.Color.White;
			this.dgAR.SelectionForeColor = System.Drawing.Color.Black;
			this.dgAR.Size = new System.Drawing.Size(680, 336);
			this.dgAR.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Icon = "exit_24";
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(608, 350);
			this.btnClose.Name = "btnClose";
			this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnClose.ReadOnlyDisabled = false;
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblDesc
			// 
			this.lblDesc.Location = new System.Drawing.Point(8, 352);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(488, 16);
			this.lblDesc.TabIndex = 2;
			// 
			// FormPayorSummary
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 390);
			this.ControlBox = false;
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.dgAR);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormPayorSummary";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Payor Summary";
			((System.ComponentModel.ISupportInitialize)(this.dgAR)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closes the window.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing is all this button does. Nothing is saved, since the grid is read-only.
			this.Close();
		}
	}
}
