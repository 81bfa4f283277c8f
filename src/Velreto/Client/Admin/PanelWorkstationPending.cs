/*
 * Shows the account's pending workstation access requests, the account's authorization code, and
 * the details of the selected request, and lets the administrator approve or deny it. Every server
 * call, whether the first load or an approve or deny, returns a DataSet holding a
 * WorkstationRequest table and a CodeTab table, and ResetDataGrid rebinds both. PopulateUI copies
 * the row at the grid's current position into read-only text boxes; it runs after each rebind and
 * on every CurrentCellChanged. The grid, the detail fields and both buttons share dvWS and find
 * the selected row through its CurrencyManager.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin {
    /// <summary>
    /// Lists pending workstation access requests with the account authorization code, and approves
    /// or denies the selected request.
    /// </summary>
    public class PanelWorkstationPending : CustomUserControl {
        /// <summary>
        /// Null until the first ResetDataGrid, then replaced by each rebind. PopulateUI and both
        /// click handlers read the selection through the manager for this object.
        /// </summary>
        private DataView dvWS;
        private IContainer components;
        private DataGridCustom dgWorkstation;
        private Label label1;
        private Label lblCode;
        private VelretoButton btnAuthorize;
        private VelretoButton btnDeny;
        private TextBox txtWorkstation;
        private TextBox txtIPAddress;
        private TextBox txtRequestDate;
        private TextBox txtEmail;
        private TextBox txtNotes;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private GroupBox groupBox1;

        public PanelWorkstationPending()
        {
            InitializeComponent();            
        }


        /// <summary>
        /// ResetDataGrid has to run before PopulateUI, which reads dvWS.
        /// </summary>
        public void Initialize()
        {
            Velreto.Server.UserSecurity srv = new Velreto.Server.UserSecurity();
            Cursor.Current = Cursors.WaitCursor;
            DataSet dsData = srv.WorkstationPendingSelect(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.ResetDataGrid(dsData);
            this.PopulateUI();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds the five-column table style once, then shows the code and binds the request list
        /// from the given DataSet. Callers still have to run PopulateUI to refresh the details.
        /// </summary>
        public void ResetDataGrid(DataSet dsData) {
            if (dgWorkstation.TableStyles.Count == 0) {
                DataGridTableStyle dgStyle = new DataGridTableStyle();
                dgStyle.RowHeadersVisible = false;
                // Has to equal the table name "WorkstationRequest" for the columns to apply.
                dgStyle.MappingName = "WorkstationRequest";
                dgStyle.AllowSorting = false;

                // The widths 296, 102, 122, 102 and 170 add up to 792 pixels.
                DataGridColumnStyle column = new DataGridTextBoxColumnCustom();
                column.MappingName = "DisplayWorkstationID";
                column.HeaderText = "Computer Name";
                column.Width = 296;
                AddGridColumn(column, dgStyle);

                column = new DataGridTextBoxColumnCustom();
                column.MappingName = "IPAddress";
                column.HeaderText = "IP Address";
                column.Width = 102;
                AddGridColumn(column, dgStyle);

                // A plain DataGridTextBoxColumn so the cast below can set Format (12-hour clock
                // with AM/PM).
                column = new DataGridTextBoxColumn();
                // The hh and tt parts give a 12-hour time, so a request at 14:05 shows 02:05 PM
                // after the date. The detail box uses the same pattern.
                column.MappingName = "RequestDate";
                column.HeaderText = "Date/Time";
                ((DataGridTextBoxColumn)column).Format = "MM/dd/yyyy hh:mm tt";
                column.Width = 122;
                AddGridColumn(column, dgStyle);

                column = new DataGridTextBoxColumnCustom();
                column.MappingName = "Email";
                column.HeaderText = "Email Address";
                column.Width = 102;
                AddGridColumn(column, dgStyle);

                column = new DataGridTextBoxColumnCustom();
                column.MappingName = "Note";
                column.HeaderText = "Note";
                column.Width = 170;
                AddGridColumn(column, dgStyle);

                dgWorkstation.TableStyles.Add(dgStyle);
            }

            // Every response has to carry a CodeTab table with at least one row, or this throws.
            // Only the first row is shown, and it is refreshed after each approve or deny.
            lblCode.Text = dsData.Tables["CodeTab"].Rows[0]["CodeValue"].ToString();

            this.dgWorkstation.DataSource = null;
            // Sorted by RequestDate ascending, so the oldest request is listed first.
            this.dvWS = new DataView(dsData.Tables["WorkstationRequest"], "", "RequestDate", DataViewRowState.CurrentRows);

            this.dgWorkstation.DataSource = this.dvWS;

            // Both actions are disabled on an empty list, because there is no row to act on.
            if (dvWS.Count == 0) {
                btnAuthorize.Enabled = false;
                btnDeny.Enabled = false;
            }else{ 
                btnAuthorize.Enabled = true;
                btnDeny.Enabled = true; 
            }
        }

        /// <summary>
        /// Empties every detail box. lblCode is left alone because ResetDataGrid sets it from each
        /// response.
        /// </summary>
        private void ClearForm() {
            txtWorkstation.Text = "";
            txtRequestDate.Text = "";
            txtNotes.Text = "";
            txtEmail.Text = "";
            txtIPAddress.Text = "";
        }

        /// <summary>
        /// Reads the current position of the grid's view and fills the detail boxes from that row,
        /// or leaves them blank when the position is -1.
        /// </summary>
        private void PopulateUI() {
            // dvWS stays null until the first ResetDataGrid.
            if (this.dvWS != null) {
                CurrencyManager cm;

                cm = (CurrencyManager)this.BindingContext[dvWS];
                // Clearing first leaves the detail fields blank when nothing is selected.
                ClearForm();
                    
                // After a rebind, the new view starts at position 0 when it has rows, so the
                // oldest request is shown. With three pending requests sorted by RequestDate,
                // position 0 is the earliest of the three.
                if (cm.Position >= 0) {
                    DataRowView drv = this.dvWS[cm.Position];
                    txtWorkstation.Text = drv["DisplayWorkstationID"].ToString();
                    txtIPAddress.Text = drv["IPAddress"].ToString();
                    txtEmail.Text = drv["Email"].ToString();
                    // Parsed from its string form with the current culture, then shown in the same
                    // format as the grid column.
                    txtRequestDate.Text = DateTime.Parse(drv["RequestDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt");
                    txtNotes.Text = drv["Note"].ToString();
                }
            }
        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts) {
            ts.GridColumnStyles.Add(cs);
        }

        /// <summary>
        /// Any selection change in the grid refreshes the detail fields.
        /// </summary>
        private void dgWorkstation_CurrentCellChanged(object sender, EventArgs e)
        {
            // Fires on any move of the current cell, including moves within the same row, and
            // rewrites every detail box from the current row.
            this.PopulateUI();
        }

        /// <summary>
        /// Approves the selected request at once, with no confirmation prompt, passing its
        /// WorkstationRequestID and a fresh key.
        /// </summary>
        private void btnAuthorize_Click(object sender, EventArgs e)
        {
            CurrencyManager cm;

            // This is the same view object as the grid's DataSource, so the position is the grid's
            // current row.
            cm = (CurrencyManager)this.BindingContext[dvWS];

            // Position is -1 when no request is listed. In that case nothing happens and the
            // cursor is not changed.
            if (cm.Position >= 0) {
                Cursor.Current = Cursors.WaitCursor;

                // Indexes the view sorted by RequestDate, which matches the grid's row order.
                DataRowView drv = this.dvWS[cm.Position];

                Velreto.Server.UserSecurity srv = new Velreto.Server.UserSecurity();

                // WorkstationRequestID has to be a boxed int for this cast. The server returns the
                // updated pending list and the code.
                DataSet dsData = srv.WorkstationApproveRequest((int)drv["WorkstationRequestID"], ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                ResetDataGrid(dsData);
                // Runs after ResetDataGrid so the details follow the new current row, or clear if
                // no requests remain.
                PopulateUI();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Denies the selected request at once, again without a prompt. Only the server method
        /// differs from btnAuthorize_Click.
        /// </summary>
        private void btnDeny_Click(object sender, EventArgs e)
        {
            CurrencyManager cm;

            cm = (CurrencyManager)this.BindingContext[dvWS];

            if (cm.Position >= 0) {
                Cursor.Current = Cursors.WaitCursor;

                DataRowView drv = this.dvWS[cm.Position];

                Velreto.Server.UserSecurity srv = new Velreto.Server.UserSecurity();

                // Same refresh sequence as authorize. The server returns the updated pending list
                // and the code.
                DataSet dsData = srv.WorkstationDenyRequest((int)drv["WorkstationRequestID"], ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

                ResetDataGrid(dsData);
                PopulateUI();

                Cursor.Current = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The five detail boxes are read-only and skip the tab order, so the panel only displays
        /// request data. lblCode starts empty with AutoSize and grows to fit the code set by
        /// ResetDataGrid.
        /// </summary>
        private void InitializeComponent() {
            this.dgWorkstation = new DataGridCustom();
            this.label1 = new Label();
            this.lblCode = new Label();
            this.btnAuthorize = new VelretoButton();
            this.btnDeny = new VelretoButton();
            this.txtWorkstation = new TextBox();
            this.txtIPAddress = new TextBox();
            this.txtRequestDate = new TextBox();
            this.txtEmail = new TextBox();
            this.txtNotes = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.groupBox1 = new GroupBox();
            ((ISupportInitialize)this.dgWorkstation).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgWorkstation
            // 
            this.dgWorkstation.AllowSorting = false;
            this.dgWorkstation.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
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
            this.dgWorkstation.Size = new Size(789, 308);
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
            this.label1.Size = new Size(241, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Account Workstation Authorization Code:";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new Point(250, 6);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(0, 13);
            this.lblCode.TabIndex = 8;
            // 
            // btnAuthorize
            // 
            this.btnAuthorize.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnAuthorize.BackColor = SystemColors.ButtonFace;
            this.btnAuthorize.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAuthorize.Icon = "save_24";
            this.btnAuthorize.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAuthorize.Location = new Point(565, 536);
            this.btnAuthorize.Name = "btnAuthorize";
            this.btnAuthorize.Padding = new Padding(0, 0, 11, 0);
            this.btnAuthorize.ReadOnlyDisabled = false;
            this.btnAuthorize.Size = new Size(109, 32);
            this.btnAuthorize.TabIndex = 9;
            this.btnAuthorize.Text = "Authorize";
            this.btnAuthorize.TextAlign = ContentAlignment.MiddleRight;
            this.btnAuthorize.UseVisualStyleBackColor = false;
            this.btnAuthorize.Click += new EventHandler(this.btnAuthorize_Click);
            // 
            // btnDeny
            // 
            this.btnDeny.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnDeny.BackColor = SystemColors.ButtonFace;
            this.btnDeny.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDeny.Icon = "cancel_24";
            this.btnDeny.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDeny.Location = new Point(680, 536);
            this.btnDeny.Name = "btnDeny";
            this.btnDeny.Padding = new Padding(0, 0, 25, 0);
            this.btnDeny.ReadOnlyDisabled = false;
            this.btnDeny.Size = new Size(109, 32);
            this.btnDeny.TabIndex = 10;
            this.btnDeny.Text = "Deny";
            this.btnDeny.TextAlign = ContentAlignment.MiddleRight;
            this.btnDeny.UseVisualStyleBackColor = false;
            this.btnDeny.Click += new EventHandler(this.btnDeny_Click);
            // 
            // txtWorkstation
            // 
            this.txtWorkstation.Location = new Point(7, 31);
            this.txtWorkstation.Name = "txtWorkstation";
            this.txtWorkstation.ReadOnly = true;
            this.txtWorkstation.Size = new Size(146, 20);
            this.txtWorkstation.TabIndex = 11;
            this.txtWorkstation.TabStop = false;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new Point(172, 31);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.ReadOnly = true;
            this.txtIPAddress.Size = new Size(146, 20);
            this.txtIPAddress.TabIndex = 12;
            this.txtIPAddress.TabStop = false;
            // 
            // txtRequestDate
            // 
            this.txtRequestDate.Location = new Point(7, 71);
            this.txtRequestDate.Name = "txtRequestDate";
            this.txtRequestDate.ReadOnly = true;
            this.txtRequestDate.Size = new Size(146, 20);
            this.txtRequestDate.TabIndex = 13;
            this.txtRequestDate.TabStop = false;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(7, 110);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new Size(146, 20);
            this.txtEmail.TabIndex = 14;
            this.txtEmail.TabStop = false;
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.txtNotes.Location = new Point(7, 150);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            this.txtNotes.ScrollBars = ScrollBars.Vertical;
            this.txtNotes.Size = new Size(746, 38);
            this.txtNotes.TabIndex = 15;
            this.txtNotes.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(4, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Computer Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(169, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(58, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "IP Address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(4, 54);
            this.label4.Name = "label4";
            this.label4.Size = new Size(64, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Date / Time";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(4, 94);
            this.label5.Name = "label5";
            this.label5.Size = new Size(73, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Email Address";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(4, 133);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Notes";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.groupBox1.Controls.Add(this.txtIPAddress);
            this.groupBox1.Controls.Add(this.txtNotes);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.txtRequestDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtWorkstation);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(3, 336);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(786, 194);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // PanelWorkstationPending
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDeny);
            this.Controls.Add(this.btnAuthorize);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgWorkstation);
            this.Name = "PanelWorkstationPending";
            this.Size = new Size(792, 571);
            ((ISupportInitialize)this.dgWorkstation).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
