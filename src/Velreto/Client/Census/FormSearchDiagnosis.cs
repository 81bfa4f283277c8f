/*
 * Reads a fixed-width diagnosis file into a table, shows it in a grid through a view sorted by
 * code, and narrows that view as the user types in the code and description boxes. Moving the
 * grid's current row copies that row's code and description into the detail boxes. Add, or a
 * double-click, raises SetDiagnosis for the current row. The grid's CurrentRowIndex links the
 * handlers: each one indexes dv with it, so the index always refers to the filtered, sorted view
 * rather than to the underlying table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.Census;

namespace Velreto.Client.Census {
    /// <summary>
    /// Dialog that lists diagnosis codes from a local file, filters them by code and description,
    /// and raises SetDiagnosis with the chosen entry. Initialize must run before the dialog is
    /// shown, since dv is only built there.
    /// </summary>
    public class FormSearchDiagnosis : System.Windows.Forms.Form {
        private System.Windows.Forms.TextBox txtSearch;
        /// <summary>
        /// Read-only grid bound to dv; its current row is the selection every handler reads.
        /// </summary>
        private Velreto.Client.Common.DataGridCustom dgICD9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCode;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCurCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCurDescription;
        private Velreto.Client.Common.VelretoButton btnClose;
      
        public event DiagnosisEventHandler SetDiagnosis;
        /// <summary>
        /// RowFilter on this view is replaced on each keystroke, while its sort on Code stays
        /// fixed.
        /// </summary>
        private System.Data.DataView dv;
        
        private System.ComponentModel.Container components = null;
        
        public FormSearchDiagnosis() {
            InitializeComponent();

        }
        /// <summary>
        /// Returns false, after showing a message, only when the file cannot be opened. The
        /// relative name resolves against the process working directory.
        /// </summary>
        public bool Initialize() {
           
            Cursor.Current =  Cursors.WaitCursor;

            System.IO.StreamReader srIN;
            try {
                // Only opening the file is guarded; any exception here becomes the message and a
                // false return.
                srIN = System.IO.File.OpenText("icd9.txt");
            
            } catch {
                Cursor.Current =  Cursors.Default;
                System.Windows.Forms.MessageBox.Show("Invalid ICD9 File");
                return false;
            }
            // The table name must match the MappingName given to the grid style further down.
            DataTable dtDiagnosisTable = new DataTable("xDiagnosis");

            // xDiagnosisID is never shown in the grid but is read back by btnAdd_Click when
            // raising SetDiagnosis.
            dtDiagnosisTable.Columns.Add("xDiagnosisID",typeof(int));
            dtDiagnosisTable.Columns.Add("Code",typeof(string));
            dtDiagnosisTable.Columns.Add("Description", typeof(string));
            DataRow dr;

            string sData = null;
            
            // Fixed-width lines: characters 0-5 are the ID, 6-55 the description, 56 onward the
            // code. A shorter line or a non-numeric ID throws out of this method.
            while ( (sData = srIN.ReadLine() ) != null ) {
                dr = dtDiagnosisTable.NewRow();
                // For example, "   123" followed by a 50-character padded description and then
                // "250.00" gives ID 123 and code "250.00".
                dr["xDiagnosisID"]=int.Parse(sData.Substring(0,6).Trim());
                dr["Description"]=sData.Substring(6,50).ToString().Trim();
                dr["Code"]=sData.Substring(56).ToString().Trim();
                dtDiagnosisTable.Rows.Add(dr);
            }
            srIN.Close();
         
            // Sorted by Code. Grid row indexes refer to this view's order, so dv[CurrentRowIndex]
            // is the row on screen.
            dv= new DataView(dtDiagnosisTable, "","Code",DataViewRowState.CurrentRows);

            
            DataGridTableStyle dgTablestyle = new DataGridTableStyle();
            // Must equal the table name, or the grid ignores this style.
            dgTablestyle.MappingName = "xDiagnosis"; 
            dgTablestyle.RowHeadersVisible = false;
            dgTablestyle.AllowSorting=false;

            // Widths are in pixels: 62 plus 280 gives 342, which fits inside the 360-pixel grid.
            DataGridColumnStyle dgColumnStyle1 = new DataGridTextBoxColumnCustom();
            dgColumnStyle1.Width=62;
            
            AddGridColumn(dgColumnStyle1,dgTablestyle,"Code");
            DataGridColumnStyle dgColumnStyle2 = new DataGridTextBoxColumnCustom();
            dgColumnStyle2.Width=280;
            AddGridColumn(dgColumnStyle2,dgTablestyle,"Description");
            dgICD9.TableStyles.Add(dgTablestyle);
            dgICD9.DataSource= dv;

            // An empty file leaves no current row, and this indexing throws.
            txtCurCode.Text= dv[dgICD9.CurrentRowIndex]["Code"].ToString(); 
            txtCurDescription.Text= dv[dgICD9.CurrentRowIndex]["Description"].ToString(); 
            
            Cursor.Current =  Cursors.Default;
            return true;

        }

        /// <summary>
        /// One name serves as both the bound column and its header text, and null cells show as a
        /// blank.
        /// </summary>
        private void  AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts,string pstrMappingHeaderName) {
            
            cs.MappingName = pstrMappingHeaderName;
            cs.HeaderText = pstrMappingHeaderName;
            cs.NullText = " ";
            // Double-clicking a cell acts the same as pressing Add.
            if (cs is DataGridTextBoxColumnCustom) ((DataGridTextBoxColumnCustom)cs).OnDblClickCell+=new EventHandler(btnAdd_Click);
            ts.GridColumnStyles.Add(cs);
        }

        /// <summary>
        /// Only designer components are disposed here; child controls are disposed by the base
        /// Form.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Both search boxes share txtSearch_TextChanged, the grid's CurrentCellChanged runs
        /// dgICD9_Click, and a grid double-click runs btnAdd_Click.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearchDiagnosis));
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.dgICD9 = new Velreto.Client.Common.DataGridCustom();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCurCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCurDescription = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgICD9)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.AccessibleName = "";
            this.txtSearch.Location = new System.Drawing.Point(80, 24);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(208, 20);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleName = "";
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(288, 240);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "";
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_24";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(202, 240);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(80, 32);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgICD9
            // 
            this.dgICD9.AllowSorting = false;
            this.dgICD9.BackColor = System.Drawing.Color.White;
            this.dgICD9.BackgroundColor = System.Drawing.Color.White;
            this.dgICD9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgICD9.CaptionVisible = false;
            this.dgICD9.DataMember = "";
            this.dgICD9.EpisodeNumber = "";
            this.dgICD9.FlatMode = true;
            this.dgICD9.ForeColor = System.Drawing.Color.Black;
            this.dgICD9.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgICD9.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgICD9.Location = new System.Drawing.Point(8, 56);
            this.dgICD9.MultipleEpisodes = false;
            this.dgICD9.MultiSelect = false;
            this.dgICD9.Name = "dgICD9";
            this.dgICD9.PanelName = null;
            this.dgICD9.ParentRowsVisible = false;
            this.dgICD9.ReadOnly = true;
            this.dgICD9.RowHeadersVisible = false;
            this.dgICD9.SelectionBackColor = System.Drawing.Color.White;
            this.dgICD9.SelectionForeColor = System.Drawing.Color.Black;
            this.dgICD9.Size = new System.Drawing.Size(360, 136);
            this.dgICD9.TabIndex = 4;
            this.dgICD9.CurrentCellChanged += new System.EventHandler(this.dgICD9_Click);
            this.dgICD9.DoubleClick += new System.EventHandler(this.btnAdd_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(80, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Description";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.AccessibleName = "";
            this.txtCode.Location = new System.Drawing.Point(8, 24);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(60, 20);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Code";
            // 
            // txtCurCode
            // 
            this.txtCurCode.AccessibleName = "Code";
            this.txtCurCode.Location = new System.Drawing.Point(8, 216);
            this.txtCurCode.Name = "txtCurCode";
            this.txtCurCode.ReadOnly = true;
            this.txtCurCode.Size = new System.Drawing.Size(60, 20);
            this.txtCurCode.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(80, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "Description";
            // 
            // txtCurDescription
            // 
            this.txtCurDescription.AccessibleName = "";
            this.txtCurDescription.Location = new System.Drawing.Point(80, 216);
            this.txtCurDescription.Name = "txtCurDescription";
            this.txtCurDescription.Size = new System.Drawing.Size(288, 20);
            this.txtCurDescription.TabIndex = 8;
            // 
            // FormSearchDiagnosis
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(377, 284);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCurCode);
            this.Controls.Add(this.txtCurDescription);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.dgICD9);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchDiagnosis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search For Diagnosis Information";
            ((System.ComponentModel.ISupportInitialize)(this.dgICD9)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Shared by both search boxes. Description matches anywhere and code matches by prefix, so
        /// "250" finds "250.00". Quotes are doubled to stay literal in the filter. When nothing
        /// matches, indexing throws, the exception is swallowed and the detail boxes keep their old
        /// values.
        /// </summary>
        private void txtSearch_TextChanged(object sender, System.EventArgs e) {
            string sSeach=txtSearch.Text;
            try{
                // Both clauses always apply, so an empty box matches everything: with both boxes
                // empty the filter is Description like '%%' AND Code like '%'.
                dv.RowFilter="Description like '%"+ sSeach.Replace("'", "''") +"%' AND Code like '"+ txtCode.Text.Replace("'", "''") +"%' ";

                // Reads whichever row the grid reports as current within the newly filtered view.
                txtCurCode.Text= dv[dgICD9.CurrentRowIndex]["Code"].ToString(); 
                txtCurDescription.Text= dv[dgICD9.CurrentRowIndex]["Description"].ToString(); 


            } catch{}; 

        }

        private void btnClose_Click(object sender, System.EventArgs e) {
            Close();
        }

        /// <summary>
        /// The ID comes from the view row, but the code and description come from the text boxes.
        /// Any edit to the description is sent as typed. The dialog stays open after Add.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e) {
            // A value of -1 means the grid has no current row, so nothing is raised.
            if (dgICD9.CurrentRowIndex>-1) {
                
                   if (txtCurDescription.Text.Trim().Length>0) {
                        // The int cast relies on the xDiagnosisID column type set in Initialize.
                        SetDiagnosis(this, new DiagnosisEventArgs((int) dv[dgICD9.CurrentRowIndex]["xDiagnosisID"], txtCurCode.Text,txtCurDescription.Text));
                    } else {
                       MessageBox.Show("Description Required");
                   }
            }
        }

        /// <summary>
        /// Wired to CurrentCellChanged, so it also runs on keyboard moves.
        /// </summary>
        private void dgICD9_Click(object sender, System.EventArgs e) {
            // Needs dv from Initialize, and the index refers to the filtered view, not the full
            // table.
            txtCurCode.Text= dv[dgICD9.CurrentRowIndex]["Code"].ToString(); 
            txtCurDescription.Text= dv[dgICD9.CurrentRowIndex]["Description"].ToString(); 
        }
    }

}
