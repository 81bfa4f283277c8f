/*
 * Shows a fixed dialog listing the assessors whose active period covers a given assessment date,
 * and passes the chosen one back to the calling panel. The constructor copies the cached
 * "Assessor" table, deletes rows outside the date range, and builds three grid columns. It then
 * binds the grid to a filtered DataView. The Select handler reads the chosen row back through that
 * same view by grid row index and calls SetAssessor on the panel. So the order of grid rows must
 * stay the same as the order of view rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	public class FormAssessor: Form
	{
		#region "Private Declarations"

	    private DataGridViewCustom dgAssessor;
        private VelretoButton btnSelect;
        private VelretoButton btnCancel;
        
        private PanelDiag pnlIn = null;
		
		private System.ComponentModel.Container components = null;
        private DataTable dtAssessor = null;
        private DataView dvAssessor;

		#endregion

		#region "Constructors"
		public FormAssessor()
		{
			InitializeComponent();
		}

		public FormAssessor(PanelDiag pnlIn, DateTime AssessmentDate)
		{
			InitializeComponent();
			CenterToScreen();

			this.pnlIn = pnlIn;
			
            // Copy() gives the form its own table, so the row deletions below do not change the
            // cached DataSet.
            dtAssessor = ((DataSet)Cache.GetCacheObject("MDSPRISupport")).Tables["Assessor"].Copy();

            foreach (DataRow dr in dtAssessor.Rows)
            {
                DateTime StartDate = (DateTime)dr["StartDate"];
                DateTime EndDate;
                // A DBNull EndDate gives an empty string here, so an assessor with no end date
                // counts as active up to today.
                if (dr["EndDate"].ToString().Length > 0)
                {               
                    EndDate = (DateTime)dr["EndDate"];
                }
                else
                {
                    EndDate = DateTime.Today;
                }

                // A row is kept only when StartDate <= AssessmentDate <= EndDate. For example, an
                // open-ended row that started before the assessment date is still dropped if the
                // assessment date is later than today.
                if (StartDate > AssessmentDate || AssessmentDate > EndDate)
                {
                    dr.Delete();
                }
            }

            // Commits the deletions so that the rows marked Deleted are removed from the table
            // before the DataView is built on it.
            dtAssessor.AcceptChanges();

            // Headers are hidden, so the HeaderText values set below are never shown.
            // AutoGenerateColumns is off, so only the three columns added here appear.
            dgAssessor.ColumnHeadersVisible = false;
            dgAssessor.RowHeadersVisible = false;
            dgAssessor.AutoGenerateColumns = false;

            dgAssessor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // Assessor ID
            DataGridViewColumnCustom colAssessorID = new DataGridViewColumnCustom();
            colAssessorID.DataPropertyName = "AssessorNumber";
            colAssessorID.HeaderText = "Number";
            colAssessorID.MinimumWidth = 60;
            colAssessorID.FillWeight = 5;
            AddGridColumn(colAssessorID);

            // LastName
            DataGridViewColumnCustom colAssessorName1 = new DataGridViewColumnCustom();
            colAssessorName1.DataPropertyName = "LastName";
            colAssessorName1.HeaderText = "Last Name";
            colAssessorName1.MinimumWidth = 150;
            colAssessorName1.FillWeight = 45;
            AddGridColumn(colAssessorName1);

            // First Name
            DataGridViewColumnCustom colAssessorName2 = new DataGridViewColumnCustom();
            colAssessorName2.DataPropertyName = "FirstName";
            colAssessorName2.HeaderText = "First Name";
            colAssessorName2.MinimumWidth = 150;
            colAssessorName2.FillWeight = 40;
            AddGridColumn(colAssessorName2);

            // The grid binds to this view rather than the table, so grid row indexes refer to view
            // rows; btnSelect_Click depends on this.
            dvAssessor = new DataView(dtAssessor);
            // Shows only rows with xAssessorID = 1 whose OrgUnitID equals the OrgUnitID of the
            // cached SecurityContext.
            dvAssessor.RowFilter = "xAssessorID = 1 AND OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();

            dgAssessor.DataSource = dvAssessor;
            // Fill is switched on only after the columns and data are in place. Width is then
            // shared by FillWeight 5:45:40, so the number column gets about 5/90 of it, but never
            // less than its 60 minimum.
            dgAssessor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgAssessor.AutoResizeColumns();
            // If the filter leaves no rows, Select stays disabled, because the click handler reads
            // SelectedRows[0].
            btnSelect.Enabled = dvAssessor.Count > 0;
		}

        /// <summary>
        /// Adds a column to the assessor grid. With programmatic sort mode, a header click does not
        /// re-sort rows, so grid indexes keep matching the view. ApplySecurity is called after the
        /// column has joined the grid.
        /// </summary>
        private void AddGridColumn(DataGridViewColumnCustom col)
        {
            col.SortMode = DataGridViewColumnSortMode.Programmatic;
            dgAssessor.Columns.Add(col);
            col.ApplySecurity();
        }

		#endregion

		#region "Clean Up"

		/// <summary>
		/// Releases the designer component container when disposing is true, then lets the base
		/// Form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Builds the layout: a read-only, single-select grid with no user add, delete or row
		/// resize, plus the Select and Cancel buttons wired to their click handlers.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAssessor));
            this.dgAssessor = new Velreto.Client.Common.DataGridViewCustom();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgAssessor)).BeginInit();
            this.SuspendLayout();
            // 
            // dgAssessor
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAssessor.AllowUserToAddRows = false;
            this.dgAssessor.AllowUserToDeleteRows = false;
            this.dgAssessor.AllowUserToResizeRows = false;
            this.dgAssessor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAssessor.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAssessor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgAssessor.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgAssessor.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgAssessor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgAssessor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgAssessor.EnableHeadersVisualStyles = false;
            this.dgAssessor.EpisodeNumber = "";
            this.dgAssessor.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgAssessor.IsKeyStrokeEnabled = false;
            this.dgAssessor.KeyStrokeSearchField = "";
            this.dgAssessor.Location = new System.Drawing.Point(8, 8);
            this.dgAssessor.MultipleEpisodes = false;
            this.dgAssessor.MultiSelect = false;
            this.dgAssessor.Name = "dgAssessor";
            this.dgAssessor.PanelName = "";
            this.dgAssessor.ReadOnly = true;
            this.dgAssessor.RowHeadersVisible = false;
            this.dgAssessor.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgAssessor.RowTemplate.Height = 18;
            this.dgAssessor.Size = new System.Drawing.Size(400, 200);
            this.dgAssessor.TabIndex = 4;
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleName = "Select Button";
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(242, 214);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnSelect.Size = new System.Drawing.Size(80, 32);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(328, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormAssessor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(416, 251);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.dgAssessor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAssessor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Choose Assessor";
            ((System.ComponentModel.ISupportInitialize)(this.dgAssessor)).EndInit();
            this.ResumeLayout(false);

		}
        #region "Button Events"

        /// <summary>
        /// Closes without calling SetAssessor, so the panel's assessor stays unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the surname, first name, number and ID from the view row at the selected grid row
        /// index. The AssessorID column must hold an int for the cast to succeed. The form closes
        /// only after the panel has been updated.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            pnlIn.SetAssessor(dvAssessor[dgAssessor.SelectedRows[0].Index]["LastName"].ToString(),
                dvAssessor[dgAssessor.SelectedRows[0].Index]["FirstName"].ToString(),
                dvAssessor[dgAssessor.SelectedRows[0].Index]["AssessorNumber"].ToString(),
                (int)dvAssessor[dgAssessor.SelectedRows[0].Index]["AssessorID"]);

            Close();
        }

        #endregion

    }
}
