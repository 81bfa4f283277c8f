/*
 * Shows the workstations currently authorized for the account in a one-column grid and lets the
 * administrator revoke the selected one. Initialize fetches the list from the server.
 * ResetDataGrid binds whichever DataSet comes back, so the same method serves the first load and
 * every refresh. The grid and btnDeny_Click share dvWS: the click finds the selected row through
 * the CurrencyManager of that view, calls the server after a Yes answer, and rebinds the returned
 * list. The constructor only builds controls, so Initialize has to be called before the grid shows
 * any data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin {
    /// <summary>
    /// Lists the workstations authorized for the account and revokes one at a time after the
    /// administrator confirms.
    /// </summary>
    public class PanelWorkstationDeauth : CustomUserControl {
        /// <summary>
        /// View bound to the grid. The BindingContext manager for this exact object tracks which
        /// row is current, and the view is replaced on every ResetDataGrid.
        /// </summary>
        private DataView dvWS;
        private IContainer components;
        private DataGridCustom dgWorkstation;
        private Label label1;
        private VelretoButton btnDeny;

        public PanelWorkstationDeauth()
        {
            InitializeComponent();            
        }


        /// <summary>
        /// Shows the wait cursor around the blocking server call, then binds its result.
        /// </summary>
        public void Initialize()
        {
            Velreto.Server.UserSecurity srv = new Velreto.Server.UserSecurity();
            Cursor.Current = Cursors.WaitCursor;
            // The key comes from the SecurityContext held in the shared cache. It is generated for
            // each server call.
            DataSet dsData = srv.WorkstationAuthorizedSelect(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.ResetDataGrid(dsData);

            Cursor.Current = Cursors.Default;
        }

        public void ResetDataGrid(DataSet dsData) {
            // The table style is built only on the first call and kept for later refreshes.
            // MappingName has to equal the table name "Workstation" or the style does not apply.
            if (dgWorkstation.TableStyles.Count == 0) {
                DataGridTableStyle dgStyle = new DataGridTableStyle();
                dgStyle.RowHeadersVisible = false;
                dgStyle.MappingName = "Workstation";
                dgStyle.AllowSorting = false;

                DataGridColumnStyle column = new DataGridTextBoxColumnCustom();
                column.MappingName = "DisplayWorkstationID";
                column.HeaderText = "Computer Name";
                column.Width = 300;
                AddGridColumn(column, dgStyle);

                dgWorkstation.TableStyles.Add(dgStyle);
            }

            // Each server response brings a new DataSet, so the grid is unbound before the new
            // view is attached.
            this.dgWorkstation.DataSource = null;
            // An empty filter keeps every row, sorted by WorkstationID, so grid position 0 is the
            // lowest ID rather than the first row in the table.
            this.dvWS = new DataView(dsData.Tables["Workstation"], "", "WorkstationID", DataViewRowState.CurrentRows);

            this.dgWorkstation.DataSource = this.dvWS;

            // With no rows the button is disabled, so a click always has a row to act on.
            if (dvWS.Count == 0) {
                btnDeny.Enabled = false;
            }else{
                btnDeny.Enabled = true; 
            }
        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts) {
            ts.GridColumnStyles.Add(cs);
        }

        private void dgWorkstation_CurrentCellChanged(object sender, EventArgs e)
        {

        }

        private void btnDeny_Click(object sender, EventArgs e)
        {
            CurrencyManager cm;

            // Looked up with the same view object that is the grid's DataSource. A different
            // object would give a separate manager whose position does not follow the grid.
            cm = (CurrencyManager)this.BindingContext[dvWS];

            // Position is -1 when the view is empty.
            if (cm.Position >= 0) {
                // Position indexes the sorted view, not the underlying table, so the row matches
                // the grid's current row.
                DataRowView drv = this.dvWS[cm.Position];

                // The prompt names the workstation. Only a Yes answer reaches the server, and No
                // leaves the list untouched. Button1, Yes, is the default.
                if (MessageBox.Show("You are about to remove authorization for workstation " + drv["DisplayWorkstationID"].ToString() + ". Continue? ", "Deauthorize Workstation?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                    Cursor.Current = Cursors.WaitCursor;

                    Velreto.Server.UserSecurity srv = new Velreto.Server.UserSecurity();

                    // The server returns the updated authorized list, which replaces the grid
                    // contents.
                    DataSet dsData = srv.WorkstationDeauthorize(drv["WorkstationID"].ToString(), ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    ResetDataGrid(dsData);

                    Cursor.Current = Cursors.Default;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.dgWorkstation = new DataGridCustom();
            this.label1 = new Label();
            this.btnDeny = new VelretoButton();
            ((ISupportInitialize)this.dgWorkstation).BeginInit();
            this.SuspendLayout();
            // 
            // dgWorkstation
            // 
            this.dgWorkstation.AllowSorting = false;
            this.dgWorkstation.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.dgWorkstation.BackColor = Color.White;
            this.dgWorkstation.BackgroundColor = Color.White;
            this.dgWorkstation.BorderStyle = BorderStyle.None;
            this.dgWorkstation.CaptionVisible = false;
            this.dgWorkstation.DataMember = "";
            this.dgWorkstation.EpisodeNumber = "";
            this.dgWorkstation.FlatMode = true;
            this.dgWorkstation.ForeColor = Color.Black;
            this.dgWorkstation.GridLineStyle = DataGridLineStyle.None;
            this.dgWorkstation.HeaderForeColor = SystemColors.ControlText;
            this.dgWorkstation.Location = new Point(3, 22);
            this.dgWorkstation.MultipleEpisodes = false;
            this.dgWorkstation.MultiSelect = false;
            this.dgWorkstation.Name = "dgWorkstation";
            this.dgWorkstation.PanelName = "";
            this.dgWorkstation.ParentRowsVisible = false;
            this.dgWorkstation.ReadOnly = true;
            this.dgWorkstation.RowHeadersVisible = false;
            this.dgWorkstation.SelectionBackColor = Color.White;
            this.dgWorkstation.SelectionForeColor = Color.Black;
            this.dgWorkstation.Size = new Size(318, 475);
            this.dgWorkstation.TabIndex = 6;
            this.dgWorkstation.TabStop = false;
            this.dgWorkstation.CurrentCellChanged += new EventHandler(this.dgWorkstation_CurrentCellChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(145, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Authorized Workstations";
            // 
            // btnDeny
            // 
            this.btnDeny.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnDeny.BackColor = SystemColors.ButtonFace;
            this.btnDeny.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDeny.Icon = "cancel_24";
            this.btnDeny.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDeny.Location = new Point(212, 512);
            this.btnDeny.Name = "btnDeny";
            this.btnDeny.Padding = new Padding(0, 0, 1, 0);
            this.btnDeny.ReadOnlyDisabled = false;
            this.btnDeny.Size = new Size(109, 32);
            this.btnDeny.TabIndex = 10;
            this.btnDeny.Text = "Deauthorize";
            this.btnDeny.TextAlign = ContentAlignment.MiddleRight;
            this.btnDeny.UseVisualStyleBackColor = false;
            this.btnDeny.Click += new EventHandler(this.btnDeny_Click);
            // 
            // PanelWorkstationDeauth
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnDeny);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgWorkstation);
            this.Name = "PanelWorkstationDeauth";
            this.Size = new Size(792, 571);
            ((ISupportInitialize)this.dgWorkstation).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
