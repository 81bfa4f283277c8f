/*
 * Modal picker that lists the current episode's MDS3 assessments and reports the chosen one
 * through public fields. Initialize must run before the form is shown. It fetches the list from
 * the server, builds the grid columns on the first call only, and binds a filtered view. It then
 * moves the current row to a given assessment ID. Select copies the current row into the public
 * fields and closes with OK. Cancel closes with Cancel and leaves the fields untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Velreto.Server;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
	public class frmMDSAssessmentSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filtered view shared by Initialize, PositionGrid and btnSelect_Click. It is the grid's
		/// data source and also the key used to look up its binding manager.
		/// </summary>
		private DataView mdvData;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The public fields below are the dialog's output. They keep these defaults unless
		/// btnSelect_Click runs, so callers should read them only after a DialogResult of OK.
		/// </summary>
		public string Description = "";
        public string A0310A = "";
        public string A0310B = "";
        public string A0310C = "";
		public DateTime AssessmentDate = DateTime.MinValue;
		public int MDS3AssessmentID = -1;
        public bool ResumeTherapy = false;
        public int xAcuityID = 0;
		private Velreto.Client.Common.VelretoButton btnSelect;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.DataGridViewCustom dgvHistory;
		#region Constructor

		public	frmMDSAssessmentSelect()
		{
			InitializeComponent();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// The parameter hides the field of the same name, so calling this does not change the
		/// MDS3AssessmentID field. It only chooses which row starts as current. The method can be
		/// called again: columns are not rebuilt, but the data is refetched and rebound.
		/// </summary>
		public void Initialize(int MDS3AssessmentID)
		{
			Cursor.Current = Cursors.WaitCursor;

			Velreto.ServerProxy.MDS ObjS = new Velreto.Server.MDS();
			// The episode comes from the cached ClientContext, and the request key is generated by
			// the cached SecurityContext. Both must already be in the cache before this runs.
			DataSet ds = ObjS.MDS3_EpisodeAssessmentList_Select(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID
                                                                                                                             , false
				, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Columns are built only when the grid has none, so repeated calls do not add
			// duplicates. With AutoGenerateColumns off, only these columns appear, each filled
			// from the field named in its DataPropertyName.
			if (dgvHistory.Columns.Count == 0)
			{
				dgvHistory.RowHeadersVisible = false;
				dgvHistory.AutoGenerateColumns = false;
                // Sizing stays off while columns are added and is switched to Fill after binding.
                // Fill shares the spare width by FillWeight, within each column's MinimumWidth.
                // For example, a weight-15 column gets fifteen times the extra width of a weight-1
                // column.
                dgvHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                Velreto.Client.Common.DataGridViewNotesColumn colNotes = new Velreto.Client.Common.DataGridViewNotesColumn();
                colNotes.DataPropertyName = "HasNote";
                colNotes.HeaderText = "Notes";
                colNotes.MinimumWidth = 40;
                colNotes.FillWeight = 1f;
                dgvHistory.AddGridColumn(colNotes);


                Velreto.Client.Common.DataGridViewShortDateColumn colA2300_ARD = new Velreto.Client.Common.DataGridViewShortDateColumn();
                colA2300_ARD.DataPropertyName = "A2300_ARD";
                colA2300_ARD.HeaderText = "Date";
                colA2300_ARD.MinimumWidth = 80;
                colA2300_ARD.FillWeight = 5;
                dgvHistory.AddGridColumn(colA2300_ARD);

                // The local variable names here are only labels. The cell text comes from
                // DataPropertyName, so this column shows the OBRA reason text field.
                Velreto.Client.Common.DataGridViewColumnCustom colA0310A = new Velreto.Client.Common.DataGridViewColumnCustom();
                colA0310A.DataPropertyName = "xMDS3OBRAReasonTextNoHtml";
                colA0310A.HeaderText = "Primary Reason";
                colA0310A.MinimumWidth = 180;
                colA0310A.FillWeight = 15f;
                dgvHistory.AddGridColumn(colA0310A);


                Velreto.Client.Common.DataGridViewColumnCustom colA0310F = new Velreto.Client.Common.DataGridViewColumnCustom();
                colA0310F.DataPropertyName = "xMDS3VELLABEXCodeTextNoHtml";
                colA0310F.HeaderText = "VELLABEX Assessment";
                colA0310F.MinimumWidth = 180;
                colA0310F.FillWeight = 15f;
                dgvHistory.AddGridColumn(colA0310F);


                Velreto.Client.Common.DataGridViewColumnCustom colA0310E = new Velreto.Client.Common.DataGridViewColumnCustom();
                colA0310E.DataPropertyName = "xMDS3VELLABEX_OMRATextNoHtml";
                colA0310E.HeaderText = "VELLABEX - OMRA";
                colA0310E.MinimumWidth = 180;
                colA0310E.FillWeight = 15f;
                dgvHistory.AddGridColumn(colA0310E);


                Velreto.Client.Common.DataGridViewColumnCustom colA0310D = new Velreto.Client.Common.DataGridViewColumnCustom();
                colA0310D.DataPropertyName = "xMDS3EntryDischargeTextNoHtml";
                colA0310D.HeaderText = "Entry/Discharge";
                colA0310D.MinimumWidth = 180;
                colA0310D.FillWeight = 15f;
                dgvHistory.AddGridColumn(colA0310D);

                Velreto.Client.Common.DataGridViewColumnCustom colFormType = new Velreto.Client.Common.DataGridViewColumnCustom();
                colFormType.DataPropertyName = "FormType";
                colFormType.HeaderText = "Form Type";
                colFormType.MinimumWidth = 180;
                colFormType.FillWeight = 15f;
                dgvHistory.AddGridColumn(colFormType);


                Velreto.Client.Common.DataGridViewColumnCustom colCorrectionRequest = new Velreto.Client.Common.DataGridViewColumnCustom();
                colCorrectionRequest.DataPropertyName = "CorrectionRequest";
                colCorrectionRequest.HeaderText = "Correction Request";
                colCorrectionRequest.MinimumWidth = 80;
                colCorrectionRequest.FillWeight = 5;
                dgvHistory.AddGridColumn(colCorrectionRequest);

                Velreto.Client.Common.DataGridViewColumnCustom colSubmissionStatus = new Velreto.Client.Common.DataGridViewColumnCustom();
                colSubmissionStatus.DataPropertyName = "SubmissionStatus";
                colSubmissionStatus.HeaderText = "Processing Status";
                colSubmissionStatus.MinimumWidth = 180;
                colSubmissionStatus.FillWeight = 15f;
                dgvHistory.AddGridColumn(colSubmissionStatus);


                Velreto.Client.Common.DataGridViewColumnCustom colHasCAT = new Velreto.Client.Common.DataGridViewColumnCustom();
                colHasCAT.DataPropertyName = "HasCAT";
                colHasCAT.HeaderText = "CATS";
                colHasCAT.MinimumWidth = 40;
                colHasCAT.FillWeight = 1f;
                dgvHistory.AddGridColumn(colHasCAT);

                Velreto.Client.Common.DataGridViewColumnCustom colHIPPS = new Velreto.Client.Common.DataGridViewColumnCustom();
                colHIPPS.DataPropertyName = "Z0100A_HIPPS";
                colHIPPS.HeaderText = "HIPPS";
                colHIPPS.MinimumWidth = 80;
                colHIPPS.FillWeight = 5;
                dgvHistory.AddGridColumn(colHIPPS);

                Velreto.Client.Common.DataGridViewColumnCustom colRUGSIII = new Velreto.Client.Common.DataGridViewColumnCustom();
                colRUGSIII.DataPropertyName = "RUGSIII_HIPPS";
                colRUGSIII.HeaderText = "RUGS III";
                colRUGSIII.MinimumWidth = 80;
                colRUGSIII.FillWeight = 5;
                dgvHistory.AddGridColumn(colRUGSIII);

                Velreto.Client.Common.DataGridViewColumnCustom colADLScore = new Velreto.Client.Common.DataGridViewColumnCustom();
                colADLScore.DataPropertyName = "ADLScore";
                colADLScore.HeaderText = "ADL";
                colADLScore.MinimumWidth = 40;
                colADLScore.FillWeight = 1f;
                dgvHistory.AddGridColumn(colADLScore);

                Velreto.Client.Common.DataGridViewShortDateColumn colSubmissionDate = new Velreto.Client.Common.DataGridViewShortDateColumn();
                colSubmissionDate.DataPropertyName = "SubmissionDate";
                colSubmissionDate.HeaderText = "Processing Date";
                colSubmissionDate.MinimumWidth = 80;
                colSubmissionDate.FillWeight = 5f;
                dgvHistory.AddGridColumn(colSubmissionDate);

                // Rows with a value in this column are the ones that make btnSelect_Click set
                // ResumeTherapy to true.
                Velreto.Client.Common.DataGridViewShortDateColumn colResumeDate = new Velreto.Client.Common.DataGridViewShortDateColumn();
                colResumeDate.DataPropertyName = "ResumeDate";
                colResumeDate.HeaderText = "Therapy Resumption Date";
                colResumeDate.MinimumWidth = 80;
                colResumeDate.FillWeight = 5f;
                dgvHistory.AddGridColumn(colResumeDate);
			}

			// The data set must contain a table named MDS3Assessment. Rows whose xAcuityID is null
			// are filtered out, so btnSelect_Click always finds a value to convert for that field.
			// An empty sort keeps the table's own row order.
			mdvData = new DataView(ds.Tables["MDS3Assessment"], "xAcuityID is not null", "", DataViewRowState.CurrentRows);

			// Clearing the source first detaches the previous view before the new one is bound.
			dgvHistory.DataSource = null;
			dgvHistory.DataSource = mdvData;

            dgvHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvHistory.AutoResizeColumns();

			// This must come after binding, because PositionGrid reads the binding manager for the
			// view that was just bound.
			PositionGrid(MDS3AssessmentID);

			Cursor.Current = Cursors.Default;
		}

		#endregion

		#region Private Methods

			/// <summary>
			/// Scans the view in display order and counts rows until the ID matches. For example, a
			/// match on the third row gives Position 2. If nothing matches, the current position is
			/// left as the binding manager already had it. Each row's MDS3AssessmentID must hold a
			/// boxed int for the cast to succeed.
			/// </summary>
			private void PositionGrid(int MDS3AssessmentID)
			{
                // Setting Position on this manager moves the current row for controls bound
                // through the form's BindingContext.
                CurrencyManager cm = (CurrencyManager)BindingContext[mdvData];
				int Position = 0;
				bool Found = false;

				foreach (DataRowView drv in mdvData)
				{
					if ((int)drv["MDS3AssessmentID"] == MDS3AssessmentID)
					{
						Found = true;
						break;
					}

					Position++;
				}

				if (Found)
					cm.Position = Position;
			}

		#endregion

		#region Control Events

		/// <summary>
		/// Closing this way leaves every public output field as it was before the dialog opened.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
            // The binding manager reports -1 when the view has no rows. That case falls through to
            // the message instead of indexing into the view.
            if (dgvHistory.BindingContext[mdvData].Position >= 0)
			{
                DataRowView drv = mdvData[dgvHistory.BindingContext[mdvData].Position];

				// The date is round-tripped through its string form, so A2300_ARD must be non-null
				// and parsable under the current culture.
				AssessmentDate = DateTime.Parse(drv["A2300_ARD"].ToString());
				// The MDS3Assessment text is read from the row even though no grid column shows
				// it. The result is the date in month/day/four-digit-year form, then " - ", then
				// that text.
				Description = AssessmentDate.ToString("MM/dd/yyyy") + " - " + drv["MDS3Assessment"].ToString();
				// These conversions go through ToString, so each of these fields must hold a
				// non-null value. ResumeDate is the only field here tested for DBNull.
				MDS3AssessmentID = Convert.ToInt32(drv["MDS3AssessmentID"].ToString());
                xAcuityID = Convert.ToInt32(drv["xAcuityID"].ToString());
                A0310A = drv["A0310A_OBRA"].ToString();
                A0310B = drv["A0310B_VELLABEX"].ToString();
                A0310C = drv["A0310C_VELLABEX_OMRA"].ToString();
                ResumeTherapy = (!(drv["ResumeDate"] is DBNull));
				// Callers that opened the form with ShowDialog see OK and can then read the fields
				// set above.
				this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
                MessageBox.Show("You must select the MDS Assessment.");
		}

		#endregion

		#region Dispose

        /// <summary>
        /// The components container is disposed only on an explicit dispose, not from a finalizer.
        /// The base class then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.dgvHistory = new Velreto.Client.Common.DataGridViewCustom();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleName = "Select Button";
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(657, 461);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(80, 32);
            this.btnSelect.TabIndex = 10;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(743, 461);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.AllowUserToResizeRows = false;
            this.dgvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHistory.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHistory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistory.EnableHeadersVisualStyles = false;
            this.dgvHistory.EpisodeNumber = "";
            this.dgvHistory.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvHistory.IsKeyStrokeEnabled = false;
            this.dgvHistory.KeyStrokeSearchField = "";
            this.dgvHistory.Location = new System.Drawing.Point(2, 4);
            this.dgvHistory.Margin = new System.Windows.Forms.Padding(8, 8, 8, 3);
            this.dgvHistory.MultipleEpisodes = false;
            this.dgvHistory.MultiSelect = false;
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.PanelName = "";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvHistory.RowTemplate.Height = 18;
            this.dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistory.Size = new System.Drawing.Size(830, 438);
            this.dgvHistory.TabIndex = 12;
            // 
            // frmMDSAssessmentSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(835, 505);
            this.ControlBox = false;
            this.Controls.Add(this.dgvHistory);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmMDSAssessmentSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MDS Assessment Selection";
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
