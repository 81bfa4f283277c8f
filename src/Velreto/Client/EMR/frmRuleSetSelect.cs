/*
 * Shows a dialog that lists care-plan rules loaded from the server and lets the user pick one, or
 * add, edit or delete rules. Initialize sets the caption and admin type and then calls
 * RefreshData, which reloads dsRules through Server.Careplan with the cached SecurityContext and
 * rebinds the grid through DrawGrid. Select copies the current row into private fields that
 * callers read through the public properties once the form has closed, and Cancel sets those
 * fields to -999 and empty strings. Add and Edit open frmEditRule modally and, when it returns a
 * positive RefreshData, reload the list and move to that rule.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.CarePlan;

namespace Velreto.Client.EMR
{
    public class frmRuleSetSelect : System.Windows.Forms.Form
    {
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSelect;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Velreto.Client.Common.DataGridCustom dgRule;
        /// <summary>
        /// Selection results: btnSelect_Click fills them from the chosen row and btnCancel_Click
        /// sets them to -999 or "". Until one of the two runs they hold 0 and null.
        /// </summary>
        private int ruleid;
        private string ruletitle;
        private int ruletypeid;
        private string ruletype;
        private Velreto.Client.Common.VelretoButton btnAddRule;
        private Velreto.Client.Common.VelretoButton btnEditRule;
        private Velreto.Client.Common.VelretoButton btnDeleteRule;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Passed unchanged to frmEditRule.Initialize by both Add and Edit. Initialize overwrites
        /// it.
        /// </summary>
        public int AdminType = 0;
        /// <summary>
        /// Replaced as a whole on each RefreshData. Its CPRule table is the grid's data source and
        /// the table behind every row lookup in this form.
        /// </summary>
        private System.Data.DataSet dsRules;

        public int RuleID
        {
            get
            {
                return ruleid;
            }
        }

        public string RuleTitle
        {
            get
            {
                return ruletitle;
            }
        }

        public int RuleTypeID
        {
            get
            {
                return ruletypeid;
            }
        }

        public string RuleType
        {
            get
            {
                return ruletype;
            }
        }

        public frmRuleSetSelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.CenterToScreen();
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

        public void Initialize(int AdminType)
        {            
            this.Text = "Rule Creation/Selection";
            this.AdminType = AdminType;
            
            this.RefreshData();
        }

        /// <summary>
        /// Clears the data source before rebinding so that the grid picks up the newly loaded
        /// table. The table style is built only when none exists, because TableStyles outlives
        /// refreshes and a second copy would be added on each reload. MappingName "CPRule" has to
        /// match the bound table's name for these columns to apply.
        /// </summary>
        private void DrawGrid()
        {
            dgRule.DataSource = null;
            if (dgRule.TableStyles.Count == 0) 
            {
                DataGridTableStyle ds = new DataGridTableStyle();
                ds.RowHeadersVisible = false;
                ds.MappingName = "CPRule";

                DataGridColumnStyle KeyCol = new DataGridTextBoxColumnCustom();
                KeyCol.MappingName = "CPRuleID";
                KeyCol.HeaderText = "ID";
                KeyCol.Width = 100;
                AddGridColumn(KeyCol, ds);

                DataGridColumnStyle RuleCol = new DataGridTextBoxColumnCustom();
                RuleCol.MappingName = "RuleName";
                RuleCol.HeaderText = "Rule";
                RuleCol.Width = 400;
                // An empty NullText shows DBNull values as blank cells instead of the default
                // "(null)".
                RuleCol.NullText = "";
                AddGridColumn(RuleCol, ds);

                DataGridColumnStyle TypeCol = new DataGridTextBoxColumnCustom();
                TypeCol.MappingName = "TypeText";
                TypeCol.HeaderText = "Type";
                TypeCol.Width = 100;
                TypeCol.NullText = "";
                AddGridColumn(TypeCol, ds);

                dgRule.TableStyles.Add(ds);
            }

            dgRule.DataSource = this.dsRules.Tables["CPRule"];
        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuleSetSelect));
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.dgRule = new Velreto.Client.Common.DataGridCustom();
            this.btnAddRule = new Velreto.Client.Common.VelretoButton();
            this.btnEditRule = new Velreto.Client.Common.VelretoButton();
            this.btnDeleteRule = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgRule)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(536, 434);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(450, 434);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(80, 32);
            this.btnSelect.TabIndex = 17;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // dgRule
            // 
            this.dgRule.AllowSorting = false;
            this.dgRule.BackColor = System.Drawing.Color.White;
            this.dgRule.BackgroundColor = System.Drawing.Color.White;
            this.dgRule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgRule.CaptionVisible = false;
            this.dgRule.DataMember = "";
            this.dgRule.EpisodeNumber = "";
            this.dgRule.FlatMode = true;
            this.dgRule.ForeColor = System.Drawing.Color.Black;
            this.dgRule.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRule.Location = new System.Drawing.Point(16, 15);
            this.dgRule.MultipleEpisodes = false;
            this.dgRule.MultiSelect = false;
            this.dgRule.Name = "dgRule";
            this.dgRule.PanelName = "";
            this.dgRule.ParentRowsVisible = false;
            this.dgRule.ReadOnly = true;
            this.dgRule.RowHeadersVisible = false;
            this.dgRule.SelectionBackColor = System.Drawing.Color.White;
            this.dgRule.SelectionForeColor = System.Drawing.Color.Black;
            this.dgRule.Size = new System.Drawing.Size(600, 393);
            this.dgRule.TabIndex = 18;
            this.dgRule.TabStop = false;
            // 
            // btnAddRule
            // 
            this.btnAddRule.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddRule.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnAddRule.Icon = "add_16";
            this.btnAddRule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddRule.Location = new System.Drawing.Point(8, 18);
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAddRule.ReadOnlyDisabled = false;
            this.btnAddRule.Size = new System.Drawing.Size(75, 26);
            this.btnAddRule.TabIndex = 19;
            this.btnAddRule.Text = "Add";
            this.btnAddRule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddRule.UseVisualStyleBackColor = false;
            this.btnAddRule.Click += new System.EventHandler(this.btnAddRule_Click);
            // 
            // btnEditRule
            // 
            this.btnEditRule.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditRule.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnEditRule.Icon = "edit_16";
            this.btnEditRule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditRule.Location = new System.Drawing.Point(85, 18);
            this.btnEditRule.Name = "btnEditRule";
            this.btnEditRule.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEditRule.ReadOnlyDisabled = false;
            this.btnEditRule.Size = new System.Drawing.Size(75, 26);
            this.btnEditRule.TabIndex = 20;
            this.btnEditRule.Text = "Edit";
            this.btnEditRule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditRule.UseVisualStyleBackColor = false;
            this.btnEditRule.Click += new System.EventHandler(this.btnEditRule_Click);
            // 
            // btnDeleteRule
            // 
            this.btnDeleteRule.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteRule.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnDeleteRule.Icon = "del_16";
            this.btnDeleteRule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteRule.Location = new System.Drawing.Point(162, 18);
            this.btnDeleteRule.Name = "btnDeleteRule";
            this.btnDeleteRule.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDeleteRule.ReadOnlyDisabled = false;
            this.btnDeleteRule.Size = new System.Drawing.Size(75, 26);
            this.btnDeleteRule.TabIndex = 21;
            this.btnDeleteRule.Text = "Delete";
            this.btnDeleteRule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteRule.UseVisualStyleBackColor = false;
            this.btnDeleteRule.Click += new System.EventHandler(this.btnDeleteRule_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDeleteRule);
            this.groupBox1.Controls.Add(this.btnAddRule);
            this.groupBox1.Controls.Add(this.btnEditRule);
            this.groupBox1.Location = new System.Drawing.Point(17, 414);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 50);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rules Administration";
            // 
            // frmRuleSetSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(632, 475);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgRule);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRuleSetSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmRuleSetSelect";
            ((System.ComponentModel.ISupportInitialize)(this.dgRule)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// The binding manager for the same table object that DrawGrid bound supplies the
			// current row. Its Position is -1 when the table has no rows.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dsRules.Tables["CPRule"]];

			if(cm.Position >= 0)
			{
				// Position indexes Rows directly, which matches the display because sorting is off
				// on the grid. The lookup goes through Tables[0], so CPRule must be the first
				// table in dsRules.
				DataRow dr = dsRules.Tables[0].Rows[cm.Position];
				this.ruleid = (int)dr["CPRuleID"];
				this.ruletitle = dr["RuleName"].ToString();
				// xCPRuleTypeID comes from the loaded table even though the grid shows no column
				// for it.
				this.ruletypeid = (int) dr["xCPRuleTypeID"];
				this.ruletype = dr["TypeText"].ToString();

				this.Close();
			}
			else
			{
                MessageBox.Show("Please select a Rule.");
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// -999 is the value that marks a cancelled selection for callers that read the
			// properties.
			this.ruleid = -999;
			this.ruletitle = "";
			this.ruletypeid = -999;
			this.ruletype = "";
			this.Close();
		}

		/// <summary>
		/// Scans the CPRule rows for the first CPRuleID equal to ID and makes that row current.
		/// With IDs 5, 9 and 12, an ID of 9 sets CurrentRowIndex to 1. An ID that is not found
		/// leaves the selection unchanged.
		/// </summary>
		public void SelectRule(int ID)
		{
			if (this.dsRules.Tables["CPRule"].Rows.Count > 0)
			{
				for (int i = 0; i < this.dsRules.Tables["CPRule"].Rows.Count; i++)
				{
					if (ID == (int)this.dsRules.Tables["CPRule"].Rows[i]["CPRuleID"])
					{
                        this.dgRule.CurrentRowIndex = i;
						break;
					}
				}
			}
		}

        /// <summary>
        /// Does the same search as SelectRule but sets the binding position. i counts the rows
        /// passed before the match, so it is the row's index, and the position changes only when a
        /// match was found.
        /// </summary>
        private void PositionGrid(int RuleID)
        {
            System.Windows.Forms.CurrencyManager cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[this.dsRules.Tables["CPRule"]];

            int i = 0;
            bool found = false;
            foreach (DataRow cr in this.dsRules.Tables["CPRule"].Rows)
            {
                if ((int)cr["CPRuleID"] == RuleID)
                {
                    found = true;
                    break;
                }
                i += 1;
            }
            if (found)
            {
                cm.Position = i;
            }
        }

        /// <summary>
        /// Runs in two steps. frmRuleType chooses a type from dsRules, and a RuleType of 0 or less
        /// ends the flow. frmEditRule is then opened with rule ID 0 for the chosen type.
        /// </summary>
        private void btnAddRule_Click(object sender, System.EventArgs e)
        {
            frmRuleType refrmRuleType = new frmRuleType();
            refrmRuleType.Initialize(dsRules);

            refrmRuleType.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            refrmRuleType.ShowDialog(this);

            if (refrmRuleType.RuleType > 0)
            {
                int RuleType = refrmRuleType.RuleType;

                frmEditRule frmEditRule = new frmEditRule();
                frmEditRule.Initialize(0,RuleType, this.AdminType);

                frmEditRule.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                frmEditRule.ShowDialog(this);
                // A positive RefreshData is used as the saved rule's ID. The list is reloaded
                // before positioning because PositionGrid searches the fresh dsRules.
                if(frmEditRule.RefreshData > 0)
                {
                    this.RefreshData();
                    this.PositionGrid(frmEditRule.RefreshData);
                }
            }
        }

        private void btnEditRule_Click(object sender, System.EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dsRules.Tables["CPRule"]];

            if (cm.Position >= 0)
            {
                // Both the ID and the type of the current row are needed to open the editor for an
                // existing rule.
                int RuleID = (int)dsRules.Tables["CPRule"].Rows[cm.Position]["CPRuleID"];
                int RuleType = (int)dsRules.Tables["CPRule"].Rows[cm.Position]["xCPRuleTypeID"];

                frmEditRule frmEditRule = new frmEditRule();
                frmEditRule.Initialize(RuleID, RuleType, this.AdminType);

                frmEditRule.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                frmEditRule.ShowDialog(this);
                if (frmEditRule.RefreshData > 0)
                {
                    this.RefreshData();
                    this.PositionGrid(frmEditRule.RefreshData);
                }
            }

        }

        /// <summary>
        /// Deletes the current rule only after a Yes answer. A negative result from DeleteRule is
        /// reported as the rule belonging to a Rule Set, and in that case the list is not reloaded.
        /// </summary>
        private void btnDeleteRule_Click(object sender, System.EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dsRules.Tables["CPRule"]];

            if(cm.Position >= 0) 
            {
                if(MessageBox.Show("Are you sure you want to delete the selected rule?", "Delete Rule?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    int RuleID = (int)dsRules.Tables["CPRule"].Rows[cm.Position]["CPRuleID"];

                    Server.Careplan serv = new Server.Careplan();

                    if(serv.DeleteRule(RuleID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) < 0)
                    {
                        MessageBox.Show("The rule you selected can't be deleted because it is a member of a Rule Set.");
                        return;
                    }

                    this.RefreshData();
                }
            }
        }

        /// <summary>
        /// Loads the rules for the org unit of the cached SecurityContext and rebinds the grid.
        /// Because the grid binds to a new table, the earlier current row is not kept, and Add and
        /// Edit restore it with PositionGrid.
        /// </summary>
        public void RefreshData()
        {
            Server.Careplan serv = new Server.Careplan();
            this.dsRules = serv.RuleSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            this.DrawGrid();
        }

    }
}
