/*
 * Lets the user pick a code from a list, filter it by code prefix and description text, and hand
 * the matching service ID back to the caller. Two constructors load code and description pairs
 * from a text file named after the code type, then preselect a given code. A third loads revenue
 * codes from the maintenance server. Either way the rows land in the CodeTable table, which
 * SetUpDataGrid wraps in a code-sorted view bound to the grid, and typing in either text box
 * resets that view's filter. On Select, the current code and the service date go to the billing
 * server, and a positive ServiceID is passed to SetDropDowns on whichever caller object was given.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Velreto.Client.Common;
using MaintenanceMgr = Velreto.Server.Maintenance;

namespace Velreto.Client.Billing
{
    /// <summary>
    /// Summary description for FormServiceCodeChoose.
    /// </summary>
    public class FormServiceCodeChoose : System.Windows.Forms.Form
    {
        /// <summary>
        /// The table name CodeTable has to match the grid style's MappingName set in SetUpDataGrid,
        /// or the style does not apply.
        /// </summary>
        private DataTable dtCode = new DataTable("CodeTable");
        private Common.VelretoButton btnSelect;
        private Common.VelretoButton btnCancel;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private string strFileName = null;
        private DataGridCustom dgCode;
        private DataView dvCode;
        private TextBox txtDescription;
        private Label label1;
        private Label label2;
        private TextBox txtCode;
        /// <summary>
        /// Only one of frmIN and CtrlIN is set, depending on the constructor used. btn_Click calls
        /// SetDropDowns on frmIN when it is set, and otherwise on CtrlIN.
        /// </summary>
        private PanelServiceChargeDetail frmIN;
        private CtrlAncillaryCharge CtrlIN;
        private MaintenanceMgr m;
        /// <summary>
        /// The revenue constructor never sets this field, so it stays at its default value there.
        /// </summary>
        private DateTime gServiceDate;


        public FormServiceCodeChoose(string FileName, PanelServiceChargeDetail FormIn,DateTime ServiceDate, string hcpcsCode)
        {
            InitializeComponent();
            this.CenterToScreen();
            // For a FileName of "hcpcs", the title reads "Choose a HCPCS Code".
            this.Text = "Choose a " + FileName.ToUpper() + " Code";
            // SpecifyKind keeps the date and time ticks but marks the Kind as Unspecified, so the
            // value is no longer tagged as local or UTC.
            gServiceDate = System.DateTime.SpecifyKind(ServiceDate, DateTimeKind.Unspecified);
            strFileName = FileName;
            frmIN = FormIn;
            // When the file cannot be opened, the grid styles and the view are never built and
            // Select is disabled, which leaves Cancel as the way out.
            if (!SetUpTable())
            {
                MessageBox.Show("Error opening file " + strFileName + " \".txt\".");
                this.btnSelect.Enabled = false;
                return;
            }
            SetUpDataGrid();

            //position the selection to the code it was passed
            PositionGrid(hcpcsCode);
        }


        /// <summary>
        /// Follows the same steps as the constructor above, but the chosen service goes to a
        /// CtrlAncillaryCharge instead of a panel.
        /// </summary>
        public FormServiceCodeChoose(string FileName, CtrlAncillaryCharge FormIn, DateTime ServiceDate, string hcpcsCode)
        {
            InitializeComponent();
            this.CenterToScreen();
            this.Text = "Choose a " + FileName.ToUpper() + " Code";
            gServiceDate = System.DateTime.SpecifyKind(ServiceDate, DateTimeKind.Unspecified);
            strFileName = FileName;
            CtrlIN = FormIn;
            if (!SetUpTable())
            {
                MessageBox.Show("Error opening file " + strFileName + " \".txt\".");
                this.btnSelect.Enabled = false;
                return;
            }
            SetUpDataGrid();

            //position the selection to the code it was passed
            PositionGrid(hcpcsCode);
        }

        private void PositionGrid(string hcpcsCode)
        {
            // The CurrencyManager for dvCode tracks the grid's current row, so setting its
            // Position below moves the grid's selection.
            CurrencyManager cm = (CurrencyManager)(this.BindingContext[dvCode]);
            int i = 0;
            bool lsFound = false;
            // Finds the Position
            foreach (DataRowView view in dvCode)
            {
                // Positions are counted in the view's order, sorted by Code, which is the order
                // the grid shows. The comparison is exact and case-sensitive, and the first match
                // wins.
                if (view["Code"].ToString() == hcpcsCode)
                {
                    lsFound = true;
                    break;
                }
                i += 1;
            }
            //sets the position
            if (lsFound)
            {
                // Mono's DataGrid takes a position only once its window exists; the dialog is not shown yet
                if (!dgCode.IsHandleCreated) { IntPtr handle = dgCode.Handle; }
                cm.Position = i;
            }
        }


        //for revenue codes
        public FormServiceCodeChoose(PanelServiceChargeDetail FormIn)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.CenterToScreen();
            this.Text = "Choose a Revenue Code";
            frmIN = FormIn;
            m = new MaintenanceMgr();
            //build the table
            DataSet dsCode = m.GetRevenueCodes(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The server's table replaces the empty table the field started with. It was looked up
            // by the name CodeTable, so the grid style still applies to it.
            dtCode = dsCode.Tables["CodeTable"];

            //set the file name because it doesn't matter
            strFileName = "revenue";
            SetUpDataGrid();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceCodeChoose));
            this.dgCode = new Velreto.Client.Common.DataGridCustom();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgCode)).BeginInit();
            this.SuspendLayout();
            // 
            // dgCode
            // 
            this.dgCode.AllowSorting = false;
            this.dgCode.BackColor = System.Drawing.Color.White;
            this.dgCode.BackgroundColor = System.Drawing.Color.White;
            this.dgCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgCode.CaptionVisible = false;
            this.dgCode.DataMember = "";
            this.dgCode.EpisodeNumber = "";
            this.dgCode.FlatMode = true;
            this.dgCode.ForeColor = System.Drawing.Color.Black;
            this.dgCode.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgCode.Location = new System.Drawing.Point(8, 72);
            this.dgCode.MultipleEpisodes = false;
            this.dgCode.MultiSelect = false;
            this.dgCode.Name = "dgCode";
            this.dgCode.PanelName = "";
            this.dgCode.ParentRowsVisible = false;
            this.dgCode.ReadOnly = true;
            this.dgCode.RowHeadersVisible = false;
            this.dgCode.SelectionBackColor = System.Drawing.Color.White;
            this.dgCode.SelectionForeColor = System.Drawing.Color.Black;
            this.dgCode.Size = new System.Drawing.Size(392, 208);
            this.dgCode.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(234, 286);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(80, 32);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(320, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btn_CancelClick);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(96, 40);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(304, 20);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(96, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Description:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "Code:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(8, 40);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(80, 20);
            this.txtCode.TabIndex = 5;
            this.txtCode.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // FormServiceCodeChoose
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(408, 330);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.dgCode);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormServiceCodeChoose";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Choose Code";
            ((System.ComponentModel.ISupportInitialize)(this.dgCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btn_Click(object sender, EventArgs e)
        {
            // The handler acts only when the button's Text is "Select", so changing that caption
            // would stop selection from working.
            if (((Button)sender).Text.ToString() == "Select")
            {
                Velreto.Server.Billing theBillingMgr = new Velreto.Server.Billing();
                // CurrentRowIndex indexes the filtered, sorted view. With no rows showing it is
                // -1, and nothing is selected.
                if (dgCode.CurrentRowIndex < 0)
                {
                    return;
                }
                // The code is read through dvCode at the grid's current index, so it is the
                // filtered, sorted row the user sees, not a dtCode row. The service date goes
                // along with it.
                DataSet serviceIDRef = theBillingMgr.GetServiceChargeDetailHCPCSServiceCode(dvCode[dgCode.CurrentRowIndex]["Code"].ToString(), this.gServiceDate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Only the first row of the first returned table is read. A ServiceID of zero or
                // less counts as no associated service.
                if ((int)serviceIDRef.Tables[0].Rows[0]["ServiceID"] > 0)
                {
                    // The cast to object makes this a plain reference check, bypassing any !=
                    // operator the panel type might define.
                    if (((object)this.frmIN) != null)
                    {
                        this.frmIN.SetDropDowns((int)serviceIDRef.Tables[0].Rows[0]["ServiceID"]);
                    }
                    else
                    {
                        this.CtrlIN.SetDropDowns((int)serviceIDRef.Tables[0].Rows[0]["ServiceID"]);
                    }
                    // The dialog closes only after a valid service has been handed back. Otherwise
                    // it stays open behind the message below.
                    base.Close();
                }
                else
                {
                    MessageBox.Show("The selected HCPCS Code has no Service Associated. Please contact your System Administrator.");
                }
            }
        }

        private void btn_CancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets out up a datatable from the file.
        /// </summary>
        /// <returns>Sucess of Failure</returns>
        private bool SetUpTable()
        {
            System.IO.StreamReader srFile;
            try
            {
                // The path is relative, so the file is looked up in the process's current
                // directory. Any failure to open it makes the method return false.
                srFile = System.IO.File.OpenText(strFileName + ".txt");
            }
            catch
            {
                return false;
            }

            DataColumn dc = new DataColumn("Code", System.Type.GetType("System.String"));
            dc.ReadOnly = true;
            dc.Unique = false;
            dtCode.Columns.Add(dc);
            dc = new DataColumn("Description", System.Type.GetType("System.String"));
            dc.ReadOnly = true;
            dc.Unique = false;
            dtCode.Columns.Add(dc);

            DataRow drRow;
            bool dataStart = false;
            string strIn = null;
            // Each line is read in turn. Lines before the marker are fixed-width, and lines after
            // it are separator-delimited.
            while ((strIn = srFile.ReadLine()) != null)
            {
                // A line that is exactly "~~" adds no row. It only switches parsing to the
                // separator format for every later line.
                if (strIn == "~~")
                {
                    dataStart = true;
                }
                else if (dataStart == true)
                {
                    string[] strSplit = strIn.Split(new string[] {"~~"},StringSplitOptions.None);
                    // For example, "99213~~Office visit" splits into two parts and becomes a row.
                    // A line with no separator, or with more than one, is skipped.
                    if (strSplit.Length == 2)
                    {
                        drRow = dtCode.NewRow();
                        drRow["Code"] = strSplit[0].Trim();
                        drRow["Description"] = strSplit[1].Trim();
                        dtCode.Rows.Add(drRow);
                    }
                }
                else
                {
                    drRow = dtCode.NewRow();
                    // The first six characters are the code and the rest is the description. For
                    // example, "A0021 Ambulance" gives Code "A0021" and Description "Ambulance".
                    drRow["Code"] = strIn.Substring(0, 6).ToString().Trim();
                    drRow["Description"] = strIn.Substring(6).ToString().Trim();
                    dtCode.Rows.Add(drRow);
                }
            }
            srFile.Close();
            return true;
        }

        /// <summary>
        /// Creates the data grid.
        /// </summary>
        private void SetUpDataGrid()
        {

            DataGridTableStyle tblStyle;
            // The styles and the view are created only once, so a second call changes nothing.
            if (this.dgCode.TableStyles.Count == 0)
            {
                tblStyle = new DataGridTableStyle();
                tblStyle.MappingName = "CodeTable";
                tblStyle.RowHeadersVisible = false;
                tblStyle.AllowSorting = false;

                DataGridTextBoxColumnCustom dgCboTextCode = new DataGridTextBoxColumnCustom();
                dgCboTextCode.MappingName = "Code";
                dgCboTextCode.HeaderText = "Code";
                dgCboTextCode.Width = 75;
                tblStyle.GridColumnStyles.Add(dgCboTextCode);

                DataGridTextBoxColumnCustom dgCboTextDescription = new DataGridTextBoxColumnCustom();
                dgCboTextDescription.MappingName = "Description";
                dgCboTextDescription.HeaderText = "Description";
                dgCboTextDescription.Width = 300;
                tblStyle.GridColumnStyles.Add(dgCboTextDescription);
                this.dgCode.TableStyles.Add(tblStyle);

                // The view starts with no filter, sorted by Code, showing all current rows.
                // PositionGrid and btn_Click both index rows in this order.
                dvCode = new DataView(dtCode, "", "Code", DataViewRowState.CurrentRows);
                dgCode.DataSource = dvCode;
            }
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The two boxes are joined with AND: the description must contain the text
                // anywhere, and the code must start with it. With "knee" and "E0", the filter is
                // Description like '%knee%' AND Code like 'E0%'. Empty boxes match every row whose
                // values are not null.
                dvCode.RowFilter = "Description like '%" + EscapeLikeValue(txtDescription.Text) + "%' AND Code like '"
                    + EscapeLikeValue(txtCode.Text) + "%' ";
                // Under Mono the grid edits its current cell anew when the filter resets the view, which focuses that cell; the typing goes on in the box
                ((Control)sender).Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Escapes quotes and wildcard characters for use inside a LIKE filter literal.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // Null or empty input becomes an empty string, so the filter falls back to a bare
            // wildcard.
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                // Wildcard and bracket characters are wrapped in brackets so they match as literal
                // text. A single quote is doubled so it cannot end the string literal. For
                // example, "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }//Class
}//namespace
