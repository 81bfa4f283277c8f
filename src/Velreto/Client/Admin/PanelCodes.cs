/*
 * Maintains billing and clinical code lists. A type combo picks one of six lists; each list is
 * fetched from the server the first time it is chosen, cached as a table in a shared DataSet and
 * shown in a sorted grid. Selecting a grid row copies it into either the code fields or the
 * word-list control, depending on whether the type is the dictionary (7). Add and Edit unlock the
 * editors and set Action; SaveChanges validates, sends a one-row table to the server, patches the
 * cached table on success, and Initialize then rebuilds the view and reselects the saved row. A
 * dirty flag, set by change handlers and cleared after loads, drives the discard prompts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Velreto.Client.Common;
using Velreto.Server;


namespace Velreto.Client.Admin
{
	/// <summary>
	/// Initialize must run before the type combo or buttons are used, because it creates the server
	/// proxy m that PopulateGrid and the grid handlers rely on. The public Initialize, SaveChanges,
	/// ClearUI and the dirty-flag accessors are the entry points from outside.
	/// </summary>
	public class PanelCodes : CustomUserControl, iCensusAdmin
	{
		Label lblCodeType;
		VelretoButton btnAdd;
		VelretoButton btnEdit;
		VelretoButton btnSave;
		VelretoButton btnCancel;
		
		private System.ComponentModel.Container components = null;

        private CustomComboBox cmbCodeType; 
        /// <summary>
        /// Dirty flag. DataChanged sets it on any watched edit, and btnEdit_Click sets it too.
        /// Loads and successful saves clear it. EditMode and GetDataChanged expose it, and it
        /// triggers the discard prompts in Cancel and on row changes.
        /// </summary>
        private bool bDataChanged = false;
        /// <summary>
        /// Cache of code tables, keyed by the server's table names. A type's table is fetched the
        /// first time that type is selected and reused afterwards. Successful saves patch it in
        /// place, so the grid updates without a refetch.
        /// </summary>
        private DataSet ds;
        private DataGridCustom dgCode;
        /// <summary>
        /// Server proxy. Initialize creates it and SaveChanges creates it again; every server call
        /// goes through it.
        /// </summary>
        private Maintenance m;
        /// <summary>
        /// Grid row last accepted as current. The cell-change handler returns to it when the user
        /// declines to discard edits, and ignores moves onto it.
        /// </summary>
        private int iCurrentRow = 0;
        private GroupBox grpCodes;
        /// <summary>
        /// Holds "Add", "Edit" or empty. It chooses the duplicate rule in IsValid and whether
        /// SaveChanges inserts or updates.
        /// </summary>
        private string Action = "";
        private CustomComboBox cmbStatus;
        private Label lblCurrentStatus;
        private TextBox txtShortDesc;
        private Label lblShortDesc;
        private TextBox txtDescription;
        private Label lblDescription;
        private TextBox txtCode;
        private Label lblCode;

        /// <summary>
        /// View currently bound to the grid; PopulateGrid rebuilds it on each type selection.
        /// </summary>
        private DataView dv;
        /// <summary>
        /// True only while the cell-change handler moves the grid back, so the event raised by that
        /// move is ignored.
        /// </summary>
        private bool bBack;
        private VelretoButton btnGenerate;
        private ucWordList wordList;
        /// <summary>
        /// Server id of the most recently saved code. While it is nonzero, Initialize reselects the
        /// grid row carrying that id instead of row iCurrentRow.
        /// </summary>
        private int iValue;


        public PanelCodes()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            ds = new DataSet();

            // Type list built in memory: the display text is shown, and the integer is the type
            // code passed to the server.
            DataTable dtCode = new DataTable("xCodeType");
            dtCode.Columns.Add("Description", typeof(string));
            dtCode.Columns.Add("xCodeTypeID", typeof(int));

            // Values 2 to 7 are the type codes used throughout, with 7 as the dictionary. The
            // blank row at index 0 means no list is chosen, and the code tests SelectedIndex > 0
            // to detect it.
            dtCode.Rows.Add(new object[] { "", 0 });
            dtCode.Rows.Add(new object[] { "HCPCS", 2 });
            dtCode.Rows.Add(new object[] { "ICD9", 3});
            dtCode.Rows.Add(new object[] { "Medicaid Category", 4});
            dtCode.Rows.Add(new object[] { "Medicaid Rate", 5 });
            dtCode.Rows.Add(new object[] { "Revenue", 6 });
            dtCode.Rows.Add(new object[] { "Dictionary", 7 });

            cmbCodeType.DataSource = dtCode;
            cmbCodeType.DisplayMember = "Description";
            cmbCodeType.ValueMember = "xCodeTypeID";

            dtCode = new DataTable("xStatus");
            dtCode.Columns.Add("Description", typeof(string));
            dtCode.Columns.Add("xStatusID", typeof(int));

            // The blank entry maps to 2, but IsValid rejects index 0 rather than any value. Active
            // is 0 and Inactive -1: PopulateUI selects these values and SaveChanges sends them as
            // RecordStatus.
            dtCode.Rows.Add(new object[] { "", 2 });
            dtCode.Rows.Add(new object[] { "Active", 0});
            dtCode.Rows.Add(new object[] { "Inactive", -1});

            cmbStatus.DataSource = dtCode;
            cmbStatus.DisplayMember = "Description";
            cmbStatus.ValueMember = "xStatusID";
        }

        #region Property
        public bool EditMode
        {
            get { return bDataChanged; }
        }
        #endregion

        #region Initialize Components
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
        this.lblCodeType = new System.Windows.Forms.Label();
        this.cmbCodeType = new Velreto.Client.Common.CustomComboBox();
        this.dgCode = new Velreto.Client.Common.DataGridCustom();
        this.btnAdd = new Velreto.Client.Common.VelretoButton();
        this.btnEdit = new Velreto.Client.Common.VelretoButton();
        this.btnSave = new Velreto.Client.Common.VelretoButton();
        this.btnCancel = new Velreto.Client.Common.VelretoButton();
        this.grpCodes = new System.Windows.Forms.GroupBox();
        this.cmbStatus = new Velreto.Client.Common.CustomComboBox();
        this.txtShortDesc = new System.Windows.Forms.TextBox();
        this.txtDescription = new System.Windows.Forms.TextBox();
        this.txtCode = new System.Windows.Forms.TextBox();
        this.lblCurrentStatus = new System.Windows.Forms.Label();
        this.lblShortDesc = new System.Windows.Forms.Label();
        this.lblDescription = new System.Windows.Forms.Label();
        this.lblCode = new System.Windows.Forms.Label();
        this.btnGenerate = new Velreto.Client.Common.VelretoButton();
        this.wordList = new Velreto.Client.Admin.ucWordList();
        ((System.ComponentModel.ISupportInitialize)(this.dgCode)).BeginInit();
        this.grpCodes.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblCodeType
        // 
        this.lblCodeType.AutoSize = true;
        this.lblCodeType.Location = new System.Drawing.Point(8, 8);
        this.lblCodeType.Name = "lblCodeType";
        this.lblCodeType.Size = new System.Drawing.Size(31, 13);
        this.lblCodeType.TabIndex = 0;
        this.lblCodeType.Text = "Type";
        // 
        // cmbCodeType
        // 
        this.cmbCodeType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cmbCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbCodeType.Location = new System.Drawing.Point(11, 27);
        this.cmbCodeType.Name = "cmbCodeType";
        this.cmbCodeType.Size = new System.Drawing.Size(176, 22);
        this.cmbCodeType.TabIndex = 1;
        this.cmbCodeType.SelectionChangeCommitted += new System.EventHandler(this.cmbCodeType_OnSelectionChangeCommitted);
        // 
        // dgCode
        // 
        this.dgCode.AllowSorting = false;
        this.dgCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.dgCode.BackColor = System.Drawing.Color.White;
        this.dgCode.BackgroundColor = System.Drawing.Color.White;
        this.dgCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.dgCode.CaptionVisible = false;
        this.dgCode.DataMember = "";
        this.dgCode.EpisodeNumber = "";
        this.dgCode.FlatMode = true;
        this.dgCode.ForeColor = System.Drawing.Color.Black;
        this.dgCode.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
        this.dgCode.HeaderForeColor = System.Drawing.SystemColors.ControlText;
        this.dgCode.Location = new System.Drawing.Point(11, 71);
        this.dgCode.MultipleEpisodes = false;
        this.dgCode.MultiSelect = false;
        this.dgCode.Name = "dgCode";
        this.dgCode.PanelName = null;
        this.dgCode.ParentRowsVisible = false;
        this.dgCode.ReadOnly = true;
        this.dgCode.RowHeadersVisible = false;
        this.dgCode.SelectionBackColor = System.Drawing.Color.White;
        this.dgCode.SelectionForeColor = System.Drawing.Color.Black;
        this.dgCode.Size = new System.Drawing.Size(773, 180);
        this.dgCode.TabIndex = 2;
        this.dgCode.CurrentCellChanged += new System.EventHandler(this.dgCode_OnCurrentCellChanged);
        // 
        // btnAdd
        // 
        this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnAdd.Icon = "add_16";
        this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnAdd.Location = new System.Drawing.Point(11, 260);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
        this.btnAdd.ReadOnlyDisabled = false;
        this.btnAdd.Size = new System.Drawing.Size(75, 26);
        this.btnAdd.TabIndex = 3;
        this.btnAdd.Text = "Add";
        this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnAdd.UseVisualStyleBackColor = false;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // btnEdit
        // 
        this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnEdit.Icon = "edit_16";
        this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnEdit.Location = new System.Drawing.Point(92, 260);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
        this.btnEdit.ReadOnlyDisabled = false;
        this.btnEdit.Size = new System.Drawing.Size(75, 26);
        this.btnEdit.TabIndex = 4;
        this.btnEdit.Text = "Edit";
        this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnEdit.UseVisualStyleBackColor = false;
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        // 
        // btnSave
        // 
        this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnSave.Icon = "save_24";
        this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnSave.Location = new System.Drawing.Point(618, 525);
        this.btnSave.Name = "btnSave";
        this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
        this.btnSave.ReadOnlyDisabled = false;
        this.btnSave.Size = new System.Drawing.Size(80, 32);
        this.btnSave.TabIndex = 7;
        this.btnSave.Text = "Save";
        this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnSave.UseVisualStyleBackColor = false;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCancel.Icon = "cancel_24";
        this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnCancel.Location = new System.Drawing.Point(704, 525);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
        this.btnCancel.ReadOnlyDisabled = false;
        this.btnCancel.Size = new System.Drawing.Size(80, 32);
        this.btnCancel.TabIndex = 8;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnCancel.UseVisualStyleBackColor = false;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // grpCodes
        // 
        this.grpCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.grpCodes.Controls.Add(this.cmbStatus);
        this.grpCodes.Controls.Add(this.txtShortDesc);
        this.grpCodes.Controls.Add(this.txtDescription);
        this.grpCodes.Controls.Add(this.txtCode);
        this.grpCodes.Controls.Add(this.lblCurrentStatus);
        this.grpCodes.Controls.Add(this.lblShortDesc);
        this.grpCodes.Controls.Add(this.lblDescription);
        this.grpCodes.Controls.Add(this.lblCode);
        this.grpCodes.Location = new System.Drawing.Point(11, 295);
        this.grpCodes.Name = "grpCodes";
        this.grpCodes.Size = new System.Drawing.Size(773, 224);
        this.grpCodes.TabIndex = 6;
        this.grpCodes.TabStop = false;
        this.grpCodes.Text = "Codes";
        // 
        // cmbStatus
        // 
        this.cmbStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbStatus.Location = new System.Drawing.Point(72, 147);
        this.cmbStatus.Name = "cmbStatus";
        this.cmbStatus.Size = new System.Drawing.Size(200, 22);
        this.cmbStatus.TabIndex = 7;
        // 
        // txtShortDesc
        // 
        this.txtShortDesc.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.txtShortDesc.Location = new System.Drawing.Point(488, 72);
        this.txtShortDesc.MaxLength = 15;
        this.txtShortDesc.Name = "txtShortDesc";
        this.txtShortDesc.Size = new System.Drawing.Size(128, 21);
        this.txtShortDesc.TabIndex = 5;
        // 
        // txtDescription
        // 
        this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.txtDescription.Location = new System.Drawing.Point(240, 72);
        this.txtDescription.MaxLength = 50;
        this.txtDescription.Name = "txtDescription";
        this.txtDescription.Size = new System.Drawing.Size(224, 21);
        this.txtDescription.TabIndex = 3;
        // 
        // txtCode
        // 
        this.txtCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.txtCode.Location = new System.Drawing.Point(72, 72);
        this.txtCode.MaxLength = 20;
        this.txtCode.Name = "txtCode";
        this.txtCode.Size = new System.Drawing.Size(120, 21);
        this.txtCode.TabIndex = 1;
        // 
        // lblCurrentStatus
        // 
        this.lblCurrentStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.lblCurrentStatus.AutoSize = true;
        this.lblCurrentStatus.Location = new System.Drawing.Point(72, 131);
        this.lblCurrentStatus.Name = "lblCurrentStatus";
        this.lblCurrentStatus.Size = new System.Drawing.Size(78, 13);
        this.lblCurrentStatus.TabIndex = 6;
        this.lblCurrentStatus.Text = "Current Status";
        // 
        // lblShortDesc
        // 
        this.lblShortDesc.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.lblShortDesc.AutoSize = true;
        this.lblShortDesc.Location = new System.Drawing.Point(488, 56);
        this.lblShortDesc.Name = "lblShortDesc";
        this.lblShortDesc.Size = new System.Drawing.Size(89, 13);
        this.lblShortDesc.TabIndex = 4;
        this.lblShortDesc.Text = "Short Description";
        // 
        // lblDescription
        // 
        this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.lblDescription.AutoSize = true;
        this.lblDescription.Location = new System.Drawing.Point(240, 56);
        this.lblDescription.Name = "lblDescription";
        this.lblDescription.Size = new System.Drawing.Size(60, 13);
        this.lblDescription.TabIndex = 2;
        this.lblDescription.Text = "Description";
        // 
        // lblCode
        // 
        this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.lblCode.AutoSize = true;
        this.lblCode.Location = new System.Drawing.Point(72, 56);
        this.lblCode.Name = "lblCode";
        this.lblCode.Size = new System.Drawing.Size(32, 13);
        this.lblCode.TabIndex = 0;
        this.lblCode.Text = "Code";
        // 
        // btnGenerate
        // 
        this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnGenerate.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.btnGenerate.Enabled = false;
        this.btnGenerate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnGenerate.Icon = "go_24";
        this.btnGenerate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnGenerate.Location = new System.Drawing.Point(689, 257);
        this.btnGenerate.Name = "btnGenerate";
        this.btnGenerate.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
        this.btnGenerate.ReadOnlyDisabled = false;
        this.btnGenerate.Size = new System.Drawing.Size(95, 32);
        this.btnGenerate.TabIndex = 9;
        this.btnGenerate.Text = "Generate";
        this.btnGenerate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnGenerate.UseVisualStyleBackColor = false;
        this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
        // 
        // wordList
        // 
        this.wordList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.wordList.Location = new System.Drawing.Point(11, 295);
        this.wordList.Name = "wordList";
        this.wordList.Size = new System.Drawing.Size(773, 224);
        this.wordList.TabIndex = 10;
        this.wordList.Visible = false;
        // 
        // PanelCodes
        // 
        this.Controls.Add(this.btnGenerate);
        this.Controls.Add(this.grpCodes);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnEdit);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.dgCode);
        this.Controls.Add(this.cmbCodeType);
        this.Controls.Add(this.wordList);
        this.Controls.Add(this.lblCodeType);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Name = "PanelCodes";
        this.Size = new System.Drawing.Size(795, 560);
        ((System.ComponentModel.ISupportInitialize)(this.dgCode)).EndInit();
        this.grpCodes.ResumeLayout(false);
        this.grpCodes.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

		}
        #endregion
        #endregion

        #region Methods
        public bool Initialize()
        {
            // Any access level other than read-write hides the control and returns false, so the
            // rest of the setup runs only for users with read-write access.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Billing Clinical Codes", "", 0, true) != (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return false;
            }
            
            this.Visible = true;

            m = new Maintenance();

            // Table styles are built once. TableStyles[0] is a shared code style whose MappingName
            // PopulateGrid points at the current table, and the second style matches the
            // dictionary table by its name.
            if (dgCode.TableStyles.Count == 0)
            {
                DataGridTableStyle tableStyle = new DataGridTableStyle();

                tableStyle.RowHeadersVisible = false;
                tableStyle.MappingName = "xRevenueCode";
                tableStyle.AllowSorting = false;

                // Columns map the fields every code table is read for: Code, Description,
                // ShortDesc and StatusDesc.
                DataGridTextBoxColumnCustom xStatusIDCol = new DataGridTextBoxColumnCustom();
                xStatusIDCol.MappingName = "Code";
                xStatusIDCol.HeaderText = "Code";
                xStatusIDCol.Width = 100;
                tableStyle.GridColumnStyles.Add(xStatusIDCol);

                DataGridTextBoxColumnCustom xStatusCol = new DataGridTextBoxColumnCustom();
                xStatusCol.MappingName = "Description";
                xStatusCol.HeaderText = "Description";
                xStatusCol.Width = 300;
                tableStyle.GridColumnStyles.Add(xStatusCol);

                DataGridTextBoxColumnCustom descCol = new DataGridTextBoxColumnCustom();
                descCol.MappingName = "ShortDesc";
                descCol.HeaderText = "ShortDesc";
                descCol.Width = 200;
                tableStyle.GridColumnStyles.Add(descCol);

                DataGridTextBoxColumnCustom xDescCol = new DataGridTextBoxColumnCustom();
                xDescCol.MappingName = "StatusDesc";
                xDescCol.HeaderText = "Status";
                xDescCol.Width = 168;
                tableStyle.GridColumnStyles.Add(xDescCol);

                dgCode.TableStyles.Add(tableStyle);

                DataGridTableStyle tableStyleDict = new DataGridTableStyle();

                tableStyleDict.RowHeadersVisible = false;
                tableStyleDict.MappingName = "xDictionary";
                tableStyleDict.AllowSorting = false;

                DataGridTextBoxColumnCustom wordCol = new DataGridTextBoxColumnCustom();
                wordCol.MappingName = "Word";
                wordCol.HeaderText = "Word";
                // The single Word column is as wide as the grid itself.
                wordCol.Width = dgCode.Width;
                tableStyleDict.GridColumnStyles.Add(wordCol);
                
                dgCode.TableStyles.Add(tableStyleDict);

            }

            // Hooks change handlers on the text boxes and combos, then locks the editors.
            // SetReadOnly with true also clears bDataChanged.
            SetChanges(this.Controls);
            SetReadOnly(this.Controls, true);

            // Rebinds the grid for the current type before any row is read from it.
            PopulateGrid();

            // The blank entry yields 0, which matches none of the type branches below.
            int typeCode = (int)cmbCodeType.SelectedValue;

            Action = "";
            txtCode.Text = "";
            txtDescription.Text = "";
            txtShortDesc.Text = "";
            cmbStatus.SelectedIndex = 0;

            // PopulateGrid sets DataSource to null when no type is selected, so in that case the
            // fields stay blank.
            if (dgCode.DataSource != null)
            {
                PopulateUI(typeCode);
            }

            bDataChanged = false;

            // With a list shown, either return to the remembered row or, after a save, find the
            // saved id.
            if (cmbCodeType.SelectedIndex > 0)
            {
                if (iValue == 0)
                {
                    dgCode.CurrentRowIndex = iCurrentRow;
                    PopulateUI(typeCode);
                }
                else //reposition current row based on update
                {
                    // Dictionary rows carry their id in xDictionaryID and the others in ID. For
                    // example, if the server returned 57 for a new HCPCS code, the loop scans the
                    // Code-sorted view until a row has ID 57 and selects that index; if no row
                    // matches, the selection stays as it was.
                    string code = typeCode == 7 ? "xDictionaryID" : "ID";
                    DataView view = (DataView)dgCode.DataSource;
                    for (int i = 0; i < view.Count; i++)
                    {
                        if ((int)view[i][code] == iValue)
                        {
                            // Forcing -1 makes the new index differ from iCurrentRow. The
                            // cell-change event raised by the assignment then passes its guard,
                            // records the row and fills the fields.
                            iCurrentRow = -1;
                            dgCode.CurrentRowIndex = i;
                            break;
                        }
                    }
                }
            }

            // Shows the word list for the dictionary, or the Codes group for every other type.
            SetWordListVisibility(typeCode == 7);

            // PopulateUI above writes text boxes whose TextChanged handler sets the flag, so the
            // flag is cleared again as the last step.
            bDataChanged = false;

            return true;
        }

        /// <summary>
        /// Copies the grid's current row into the editors for the given type. With no current row
        /// (index -1), the editors are left untouched.
        /// </summary>
        private void PopulateUI(int typeCode)
        {
            DataView view = (DataView)dgCode.DataSource;

            if (dgCode.CurrentRowIndex > -1)
            {
                if (typeCode != 7) //only update fields for non-dictionary
                {
                    txtCode.Text = view[dgCode.CurrentRowIndex]["Code"].ToString();
                    txtDescription.Text = view[dgCode.CurrentRowIndex]["Description"].ToString();
                    txtShortDesc.Text = view[dgCode.CurrentRowIndex]["ShortDesc"].ToString();
                    // Any status text other than exactly "Active" selects Inactive (-1).
                    if (view[dgCode.CurrentRowIndex]["StatusDesc"].ToString() == "Active")
                    {
                        cmbStatus.SelectedValue = 0;
                    }
                    else
                    {
                        cmbStatus.SelectedValue = -1;
                    }
                }
                else //dictionary update
                {
                    // A dictionary row has only a word, which goes to the word-list control.
                    wordList.Text = view[dgCode.CurrentRowIndex]["Word"].ToString();
                }
                    
            }
        }

        /// <summary>
        /// Binds the grid to the selected type's list, fetching it only if ds lacks that table.
        /// Each code table is keyed on Code, so IsValid can detect duplicates with Rows.Find.
        /// </summary>
        private void PopulateGrid()
        {
            if (cmbCodeType.SelectedIndex > 0)
            {
                switch ((int)cmbCodeType.SelectedValue)
                {
                    case 2:
                        if (!ds.Tables.Contains("xHCPCSCode"))
                        {
                            // The type code and a key generated from the cached security context
                            // go to the server, which returns a DataSet holding the named table.
                            DataSet ds1 = m.GetAdmin_Code((int)cmbCodeType.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            // The table is copied because a DataTable can belong to only one
                            // DataSet.
                            ds.Tables.Add(ds1.Tables["xHCPCSCode"].Copy());
                            ds.Tables["xHCPCSCode"].PrimaryKey = new DataColumn[] { ds.Tables["xHCPCSCode"].Columns["Code"] };
                        }

                        // The view has an empty filter, is sorted by Code and shows current rows
                        // only. It is rebuilt on each selection, so it follows the cached table.
                        dv = new DataView(ds.Tables["xHCPCSCode"], "", "Code", DataViewRowState.CurrentRows);
                        // Points the shared code style at this table, so the grid shows its
                        // columns.
                        dgCode.TableStyles[0].MappingName = "xHCPCSCode";
                        dgCode.DataSource = dv;
                        btnGenerate.Enabled = true;

                        break;
                    case 3:
                        if (!ds.Tables.Contains("xDiagnosis"))
                        {
                            DataSet ds1 = m.GetAdmin_Code((int)cmbCodeType.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            ds.Tables.Add(ds1.Tables["xDiagnosis"].Copy());
                            ds.Tables["xDiagnosis"].PrimaryKey = new DataColumn[] { ds.Tables["xDiagnosis"].Columns["Code"] };
                        }

                        dv = new DataView(ds.Tables["xDiagnosis"], "", "Code", DataViewRowState.CurrentRows);
                        dgCode.TableStyles[0].MappingName = "xDiagnosis";
                        dgCode.DataSource = dv;
                        btnGenerate.Enabled = true;

                        break;
                    case 4:
                        if (!ds.Tables.Contains("xMedicaidCategoryCode"))
                        {
                            DataSet ds1 = m.GetAdmin_Code((int)cmbCodeType.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            ds.Tables.Add(ds1.Tables["xMedicaidCategoryCode"].Copy());
                            ds.Tables["xMedicaidCategoryCode"].PrimaryKey = new DataColumn[] { ds.Tables["xMedicaidCategoryCode"].Columns["Code"] };
                        }

                        dv = new DataView(ds.Tables["xMedicaidCategoryCode"], "", "Code", DataViewRowState.CurrentRows);
                        dgCode.TableStyles[0].MappingName = "xMedicaidCategoryCode";
                        dgCode.DataSource = dv;
                        btnGenerate.Enabled = false;
                        break;
                    case 5:
                        if (!ds.Tables.Contains("xMedicaidRateCode"))
                        {
                            DataSet ds1 = m.GetAdmin_Code((int)cmbCodeType.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            ds.Tables.Add(ds1.Tables["xMedicaidRateCode"].Copy());
                            ds.Tables["xMedicaidRateCode"].PrimaryKey = new DataColumn[] { ds.Tables["xMedicaidRateCode"].Columns["Code"] };
                        }

                        dv = new DataView(ds.Tables["xMedicaidRateCode"], "", "Code", DataViewRowState.CurrentRows);
                        dgCode.TableStyles[0].MappingName = "xMedicaidRateCode";
                        dgCode.DataSource = dv;
                        btnGenerate.Enabled = false;
                        break;
                    case 6:
                        if (!ds.Tables.Contains("xRevenueCode"))
                        {
                            DataSet ds1 = m.GetAdmin_Code((int)cmbCodeType.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            ds.Tables.Add(ds1.Tables["xRevenueCode"].Copy());
                            ds.Tables["xRevenueCode"].PrimaryKey = new DataColumn[] { ds.Tables["xRevenueCode"].Columns["Code"] };
                        }

                        dv = new DataView(ds.Tables["xRevenueCode"], "", "Code", DataViewRowState.CurrentRows);
                        dgCode.TableStyles[0].MappingName = "xRevenueCode";
                        dgCode.DataSource = dv;
                        btnGenerate.Enabled = false;

                        break;

                    case 7:

                        if (!ds.Tables.Contains("xDictionary"))
                        {
                            DataSet ds1 = m.GetAdmin_Code((int)cmbCodeType.SelectedValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            ds.Tables.Add(ds1.Tables["xDictionary"].Copy());

                            // The dictionary is keyed on its id instead. Auto-increment ids would
                            // count down -1, -2, and so on, so they cannot clash with positive
                            // server ids.
                            ds.Tables["xDictionary"].PrimaryKey = new DataColumn[] { ds.Tables["xDictionary"].Columns["xDictionaryID"] };
                            ds.Tables["xDictionary"].PrimaryKey[0].AutoIncrement = true;
                            ds.Tables["xDictionary"].PrimaryKey[0].AutoIncrementSeed = -1;
                            ds.Tables["xDictionary"].PrimaryKey[0].AutoIncrementStep = -1;

                        }

                        // Dictionary rows are sorted by Word and use the second table style, which
                        // matches by table name.
                        dv = new DataView(ds.Tables["xDictionary"], "", "Word", DataViewRowState.CurrentRows);
                        dgCode.DataSource = dv;

                        // The word list receives both the grid and the table it edits.
                        wordList.Initialize(dgCode, ds.Tables["xDictionary"]);
                        btnGenerate.Enabled = true;

                        break;

                    default:
                        btnGenerate.Enabled = false;
                        break;
                }
            }
            else
            {
                // With no type selected, the grid is cleared and Generate is disabled.
                dgCode.DataSource = null;
                btnGenerate.Enabled = false;
            }

            // The blank type gives value 0, so the code fields are shown.
            SetWordListVisibility((int)cmbCodeType.SelectedValue == 7);

        }

        private void SetWordListVisibility(bool visibility)
        {
            // The word list and the Codes group occupy the same rectangle, so exactly one is shown
            // at a time. The group's children and the status combo are toggled as well.
            wordList.Visible = visibility;
            grpCodes.Visible = !visibility;

            foreach (Control ctrl in grpCodes.Controls)
            {
                ctrl.Visible = !visibility;
            }

            cmbStatus.Visible = !visibility;

            // Refresh repaints at once, so the swap between the two editors shows immediately.
            this.Refresh();
        }

        /// <summary>
        /// Runs every check and collects every failure into one message shown once. Returns false
        /// if any check fails.
        /// </summary>
        public bool IsValid()
        {
            bool valid = true;
            string sMessage = "";
            
            if ((int)cmbCodeType.SelectedValue != 7) //only validate normal code
            {
                if (txtCode.Text.Length == 0)
                {
                    valid = false;
                    sMessage += "Code Required.\n";
                }if (txtDescription.Text.Length == 0)
                {
                    valid = false;
                    sMessage += "Description Required.\n";
                }
                if (cmbStatus.SelectedIndex == 0)
                {
                    valid = false;
                    sMessage += "Current Status Required.\n";
                }

                DataView view = (DataView)dgCode.DataSource;
                // Find works because PopulateGrid keyed each code table on Code. The lookup
                // matches the exact key value.
                DataRow dr = view.Table.Rows.Find(txtCode.Text);

                if (Action == "Edit")
                {
                    // When editing, matching the row being edited is allowed, so saving with the
                    // code unchanged passes. Only a different row with the same code fails.
                    if (dr != null && dr != view[dgCode.CurrentRowIndex].Row)
                    {
                        valid = false;
                        sMessage += "Cannot enter a duplicate code.";
                    }
                }
                else //add
                {
                    if (dr != null )
                    {
                        valid = false;
                        sMessage += "Cannot enter a duplicate code.";
                    }
                }
            }
            else //dictionary, check for blank words
            {
                // Blank-word checking is delegated to the word-list control.
                valid = wordList.IsValid();

                if (!valid)
                {
                    sMessage += "Word cannot be empty.";
                }

                // Single quotes are doubled for the filter expression, so the word O'Neil is
                // searched as Word='O''Neil'. This search runs only for adds that already passed
                // the blank check.
                if (valid && Action == "Add" && ds.Tables["xDictionary"].Select(string.Format("Word='{0}'", wordList.Text.Trim().Replace("'", "''"))).Length > 0)
                {
                    valid = false;
                    sMessage += "Duplicate words not allowed.";
                }
            }

            if (!valid)
            {
                MessageBox.Show(sMessage, "Error: Codes");
            }
            
            return valid;
        }

        /// <summary>
        /// Sends one row to the server through SetAdmin_Code. A CodeID of 0 marks an insert;
        /// otherwise CodeID carries the id of the grid's current row.
        /// </summary>
        public bool SaveChanges()
        {

            if (!IsValid())
            {
                return false;
            }

            //Set up Table to hold data and load into Dataset
            DataTable dt = new DataTable("Codes");

            dt.Columns.Add("CodeID", typeof(int));
            dt.Columns.Add("Type", typeof(int));
            dt.Columns.Add("Code", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("ShortDesc", typeof(string));
            dt.Columns.Add("RecordStatus", typeof(int));

            int typeCode = (int)cmbCodeType.SelectedValue;

            DataRow Row = dt.NewRow();
            if (Action == "Add")
            {
                Row["CodeID"] = 0;
            }
            else
            {
                string code = typeCode == 7 ? "xDictionaryID" : "ID";
                Row["CodeID"] = (int)((DataView)dgCode.DataSource)[dgCode.CurrentRowIndex][code];
            }

            Row["Type"] = typeCode;
            // The dictionary reuses the same row shape: the word goes in Code, both descriptions
            // are empty and RecordStatus is 1.
            Row["Code"] = typeCode == 7 ? wordList.Text : txtCode.Text;
            Row["Description"] = typeCode != 7 ? txtDescription.Text : string.Empty;
            Row["ShortDesc"] = typeCode != 7 ? txtShortDesc.Text : string.Empty;
            Row["RecordStatus"] = typeCode != 7 ? cmbStatus.SelectedValue : 1;

            dt.Rows.Add(Row);

            DataSet dsCodes = new DataSet();
            dsCodes.Tables.Add(dt);

            m = new Maintenance();

            int retVal = m.SetAdmin_Code(dsCodes, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The grid copy is changed only when the server returns a positive value. A result of
            // 0 or less leaves the form in edit mode and the method returns false.
            if (retVal > 0)
            {
                bDataChanged = false;

                DataView view = (DataView)dgCode.DataSource;

                if (Action == "Add")
                {
                    if (typeCode != 7)
                    {
                        // The cached table gets a row matching the saved one, with the server's
                        // returned id, so the grid shows it after the refresh. StatusDesc is
                        // derived from the status value, where 0 gives Active and anything else
                        // gives Inactive.
                        DataRow dr = view.Table.NewRow();
                        dr["ID"] = retVal;
                        dr["Code"] = txtCode.Text;
                        dr["Description"] = txtDescription.Text;
                        dr["ShortDesc"] = txtShortDesc.Text;

                        if ((int)cmbStatus.SelectedValue == 0)
                        {
                            dr["StatusDesc"] = "Active";
                        }
                        else
                        {
                            dr["StatusDesc"] = "Inactive";
                        }

                        view.Table.Rows.Add(dr);
                    }
                    else //Dictionary save
                    {
                        // The new word gets the returned id explicitly, so the auto-increment seed
                        // is not used for it.
                        DataRow dr = ds.Tables["xDictionary"].NewRow();

                        dr["xDictionaryID"] = retVal;
                        dr["Word"] = wordList.Text;

                        ds.Tables["xDictionary"].Rows.Add(dr);
                    }

                    // Stored so that Initialize selects the new row after the reload.
                    iValue = retVal;
                    
                }
                else //From form from grid, for updates that aren't additions
                {
                    if (typeCode != 7)
                    {
                        // Edits are written into the row under the grid's cursor, the same row
                        // whose id was sent as CodeID.
                        DataRow dr = view[dgCode.CurrentRowIndex].Row;
                        dr.BeginEdit();
                        dr["Code"] = txtCode.Text;
                        dr["Description"] = txtDescription.Text;
                        dr["ShortDesc"] = txtShortDesc.Text;

                        if ((int)cmbStatus.SelectedValue == 0)
                        {
                            dr["StatusDesc"] = "Active";
                        }
                        else
                        {
                            dr["StatusDesc"] = "Inactive";
                        }

                        dr.EndEdit();

                        iValue = retVal;
                    }
                    else
                    {
                        DataRow dr = view[dgCode.CurrentRowIndex].Row;
                        dr.BeginEdit();
                        dr["Word"] = wordList.Text;
                        dr.EndEdit();
                    }
                }


                // Commits the local edits so the cached tables hold no pending changes. The
                // CurrentRows view still shows the rows.
                ds.AcceptChanges();
                Action = String.Empty;
                // Reloads in the read-only state and reselects the saved row through iValue.
                Initialize();
            }
            else
            {
                MessageBox.Show("The code could not be saved.", "Error: Codes");
                return false;
            }

            return true;
            
        }

        public void PopulateUI()
        {
            // Reads the type from the combo and fills the editors from the grid's current row.
            int typeCode = (int)cmbCodeType.SelectedValue;

            PopulateUI(typeCode);
        }

        public bool GetDataChanged()
        {
            return bDataChanged;
        }

        public void SetDataChanged(bool b)
        {
            bDataChanged = b;
        }


        /// <summary>
        /// Set up event handler to track textbox data changes.
        /// </summary>
        private void SetChanges(Control.ControlCollection collControl)
        {
            // Recurses through nested controls, so the text boxes inside the Codes group are
            // hooked too. The grid and its children are skipped.
            foreach (Control c in collControl)
            {
                if (!(c is DataGridCustom))
                {
                    if (c is TextBox)
                    {
                        ((TextBox)c).TextChanged += new EventHandler(DataChanged);
                    }

                    if (c is CustomComboBox)
                    {
                        // Changing the type selects another list rather than editing one, so it
                        // does not mark data as changed.
                        if (c.Name != "cmbCodeType")
                        {
                            ((CustomComboBox)c).SelectionChangeCommitted += new EventHandler(DataChanged);
                        }
                    }
                  
                    //Use Recursion to handle nested controls.
                    SetChanges(c.Controls);
                }
            }
        }

        /// <summary>
        /// Event handler to track textbox changes.
        /// </summary>
        protected void DataChanged(object sender, EventArgs e)
        {
            // Any watched text or selection change makes the control dirty until the next load or
            // save.
            this.bDataChanged = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveChanges();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (bDataChanged)
            {
                // Answering No keeps the pending edits. Otherwise Initialize clears the fields,
                // locks them and reselects the row.
                if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
            }

            this.Initialize();
        }

        public void ClearUI()
        {
            // Performs the same reset as Initialize, including its access check.
            Initialize();
        }

        /// <summary>
        /// Locks (true) or unlocks (false) the editors under a control collection, recursing into
        /// children but skipping the grid. Buttons named btnSave and btnCancel take the opposite
        /// state from the other buttons found, so locking enables the rest and disables Save and
        /// Cancel.
        /// </summary>
        private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
        {
            foreach (Control c in collControl)
            {
                if (!(c is DataGridCustom))
                {
                    if (c is TextBox)
                    {
                        ((TextBox)c).ReadOnly = bFlag;
                        ((TextBox)c).TabStop = !bFlag;
                    }

                    if (c is CustomComboBox)
                    {
                        if (((CustomComboBox)c).Name != "cmbCodeType")
                        {
                            ((CustomComboBox)c).Enabled = !bFlag;
                        }
                    }

                    if (c is DateTimePickerCustom)
                    {
                        ((DateTimePickerCustom)c).SetReadOnly(bFlag);
                    }

                    if (c is Button)
                    {
                        if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
                        {
                            c.Enabled = !bFlag;
                        }
                        else
                        {
                            ((Button)c).Enabled = bFlag;
                        }
                    }
                                        
                    //Use Recursion to handle nested controls.
                    SetReadOnly(c.Controls, bFlag);
                }
            }

            // Each call leaves the flag at !bFlag, so when two calls run in a row the last one
            // decides it.
            bDataChanged = !bFlag;
        }
      
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cmbCodeType.SelectedIndex > 0)
            {
                // Action set to Add makes SaveChanges send CodeID 0, and makes IsValid reject any
                // existing match.
                Action = "Add";

                if ((int)cmbCodeType.SelectedValue != 7) //handle saving to xCode
                {

                    txtCode.Text = "";
                    txtDescription.Text = "";
                    txtShortDesc.Text = "";
                    cmbStatus.SelectedIndex = 0;

                    // Unlocks the code fields and locks the word list; the last call leaves the
                    // dirty flag cleared.
                    SetReadOnly(grpCodes.Controls, false);
                    SetReadOnly(wordList.Controls, true);

                    // Set after the SetReadOnly calls, so those calls cannot override them.
                    btnSave.Enabled = true;
                    btnCancel.Enabled = true;
                    btnGenerate.Enabled = false;

                }
                else //Save to xDictionary
                {
                    wordList.Text = string.Empty;

                    // The reverse order for the dictionary: the word list is unlocked and the
                    // Codes group locked.
                    SetReadOnly(wordList.Controls, false);
                    SetReadOnly(grpCodes.Controls, true);

                    btnSave.Enabled = true;
                    btnCancel.Enabled = true;
                    btnGenerate.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show("Please make a valid code type selection.");
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit needs a selected row, because SaveChanges reads that row's id.
            if (dgCode.CurrentRowIndex > -1)
            {
                Action = "Edit";

                if ((int)cmbCodeType.SelectedValue != 7) //handle xCode edit
                {
                    SetReadOnly(grpCodes.Controls, false);
                    SetReadOnly(wordList.Controls, true);
                }
                else //handle xDictionary edit
                {
                    SetReadOnly(wordList.Controls, false);
                    SetReadOnly(grpCodes.Controls, true);
                }

                // Set after the SetReadOnly calls, whose last one clears it. Leaving the row will
                // then ask for confirmation even if nothing was typed.
                bDataChanged = true;

                //Enable these buttons.
                btnCancel.Enabled = true;
                btnSave.Enabled = true;

                //Disable all but the save and cancel buttons.
                btnAdd.Enabled = false;
                btnGenerate.Enabled = false;

            }
            else
            {
                MessageBox.Show("Please select a valid code to edit.");
            }
        }

        protected void dgCode_OnCurrentCellChanged(object sender, EventArgs e)
        {
            // Acts only on a real row, not during the handler's own move back, and not when the
            // row is the one already recorded.
            if (dgCode.CurrentRowIndex > -1 && !bBack && dgCode.CurrentRowIndex != iCurrentRow)
            {
                if (EditMode == true)
                {
                    if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        bBack = true;
                        // bBack is set around the move so the event it raises is ignored.
                        dgCode.BindingContext[dgCode.DataSource].Position = iCurrentRow;
                        bBack = false;
                        // Mono's DataGrid ignores that move while it raises this event for the click (the grid
                        // stays on the clicked row, which Save then writes), so the row is put back after it.
                        BeginInvoke(new MethodInvoker(delegate { dgCode.CurrentRowIndex = iCurrentRow; }));
                        return;
                    }
                }

                bBack = false;

                // Records the binding position, which the guard compares against later moves.
                iCurrentRow = dgCode.BindingContext[dgCode.DataSource].Position;

                PopulateUI();
                bDataChanged = false;
                // Leaving a row locks the editors and disables Save and Cancel.
                SetReadOnly(this.Controls, true);

                if (cmbCodeType.SelectedIndex > 0)
                {
                    switch ((int)cmbCodeType.SelectedValue)
                    {
                        // Generate is enabled for HCPCS, ICD9 and the dictionary, the same types
                        // as in PopulateGrid.
                        case 2:
                        case 3:
                        case 7:
                            btnGenerate.Enabled = true;
                            break;
                        case 4:
                        case 5:
                        case 6:
                            btnGenerate.Enabled = false;
                            break;
                        default:
                            btnGenerate.Enabled = false;
                            break;
                    }
                }
                else
                {
                    btnGenerate.Enabled = false;
                }
            }

        }

        protected void cmbCodeType_OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            // Switching lists rebinds the grid. PopulateUI then reads the grid's current row, and
            // the flag is cleared afterwards to undo what its text changes set.
            PopulateGrid();
            iCurrentRow = 0;
            
            int typeCode = (int)cmbCodeType.SelectedValue;
            
            PopulateUI(typeCode);

            bDataChanged = false;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // A separate server client is used here rather than the Maintenance proxy.
            Velreto.Server.Client client = new Velreto.Server.Client();

            string desc = "";

            // Maps the type to the name the server expects. Other types leave desc empty.
            switch ((int)cmbCodeType.SelectedValue)
            {
                case 2: //hcpcs
                    desc = "hcpcs";
                    break;
                case 3: //icd9
                    desc = "icd9";
                    break;
                case 7: //dictionary
                    desc = "dictionary";
                    break;
                
                          
            }

            // A return of 0 is reported as success; any other value is reported as an error.
            if (client.CreateBillingClinicalCodeFile(desc, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0)
            {

                MessageBox.Show(desc.ToUpper() + " file stamping complete");
            }
            else
            {
                MessageBox.Show("There was an error stamping the " + desc.ToUpper() + " file");
            }
        }
        #endregion
    }
}
