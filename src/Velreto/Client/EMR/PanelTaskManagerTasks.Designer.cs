namespace Velreto.Client.EMR
{
    partial class PanelTaskManagerTasks
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblIncomplete = new System.Windows.Forms.Label();
            this.lblCancelled = new System.Windows.Forms.Label();
            this.lblComplete = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvTasks = new Velreto.Client.Common.DataGridViewCustom();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbShift = new Velreto.Client.Common.CustomComboBox();
            this.cmbStatus = new Velreto.Client.Common.CustomComboBox();
            this.cmbOrder = new Velreto.Client.Common.CustomComboBox();
            this.btnPrint = new Velreto.Client.Common.VelretoButton();
            this.EMRTaskScheduleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMROrderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EpisodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResidentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResidentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResidentNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new Velreto.Client.Common.DataGridViewShortDateColumn();
            this.Recipient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaskCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaskStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompletedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompletionDate = new Velreto.Client.Common.DataGridViewShortDateColumn();
            this.Documentation = new System.Windows.Forms.DataGridViewImageColumn();
            this.GeneralOrderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRN_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderTypeText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CancelReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIncomplete
            // 
            this.lblIncomplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIncomplete.AutoSize = true;
            this.lblIncomplete.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncomplete.Location = new System.Drawing.Point(467, 573);
            this.lblIncomplete.Name = "lblIncomplete";
            this.lblIncomplete.Size = new System.Drawing.Size(0, 11);
            this.lblIncomplete.TabIndex = 17;
            this.lblIncomplete.Visible = false;
            // 
            // lblCancelled
            // 
            this.lblCancelled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCancelled.AutoSize = true;
            this.lblCancelled.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelled.Location = new System.Drawing.Point(325, 573);
            this.lblCancelled.Name = "lblCancelled";
            this.lblCancelled.Size = new System.Drawing.Size(0, 11);
            this.lblCancelled.TabIndex = 16;
            this.lblCancelled.Visible = false;
            // 
            // lblComplete
            // 
            this.lblComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblComplete.AutoSize = true;
            this.lblComplete.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComplete.Location = new System.Drawing.Point(194, 573);
            this.lblComplete.Name = "lblComplete";
            this.lblComplete.Size = new System.Drawing.Size(0, 11);
            this.lblComplete.TabIndex = 15;
            this.lblComplete.Visible = false;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(81, 573);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(0, 11);
            this.lblTotal.TabIndex = 14;
            this.lblTotal.Visible = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(397, 573);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "Incomplete:";
            this.label7.Visible = false;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(263, 573);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "Cancelled:";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(133, 573);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "Complete:";
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(8, 573);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "Total Tasks:";
            this.label4.Visible = false;
            // 
            // dgvTasks
            // 
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.AllowUserToDeleteRows = false;
            this.dgvTasks.AllowUserToOrderColumns = true;
            this.dgvTasks.AllowUserToResizeRows = false;
            this.dgvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTasks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTasks.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTasks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTasks.ColumnHeadersHeight = 26;
            this.dgvTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EMRTaskScheduleID,
            this.OrderDescription,
            this.EMROrderID,
            this.EpisodeID,
            this.ResidentID,
            this.ResidentName,
            this.ResidentNumber,
            this.Description,
            this.Date,
            this.Recipient,
            this.TaskCategory,
            this.TaskStatus,
            this.TaskType,
            this.CompletedBy,
            this.CompletionDate,
            this.Documentation,
            this.GeneralOrderType,
            this.OrderType,
            this.PRN_ID,
            this.OrderTypeText,
            this.PRN,
            this.CancelReason});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTasks.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvTasks.EnableHeadersVisualStyles = false;
            this.dgvTasks.EpisodeNumber = "";
            this.dgvTasks.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvTasks.IsKeyStrokeEnabled = false;
            this.dgvTasks.KeyStrokeSearchField = "";
            this.dgvTasks.Location = new System.Drawing.Point(0, 29);
            this.dgvTasks.MultipleEpisodes = false;
            this.dgvTasks.MultiSelect = false;
            this.dgvTasks.Name = "dgvTasks";
            this.dgvTasks.PanelName = "";
            this.dgvTasks.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTasks.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTasks.RowHeadersVisible = false;
            this.dgvTasks.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvTasks.RowTemplate.Height = 18;
            this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTasks.Size = new System.Drawing.Size(590, 541);
            this.dgvTasks.TabIndex = 9;
            this.dgvTasks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTasks_CellClick);
            this.dgvTasks.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTasks_CellFormatting);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Shift:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(132, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Status:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(274, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Order:";
            // 
            // cmbShift
            // 
            this.cmbShift.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShift.FormattingEnabled = true;
            this.cmbShift.Location = new System.Drawing.Point(29, 3);
            this.cmbShift.Name = "cmbShift";
            this.cmbShift.Size = new System.Drawing.Size(97, 21);
            this.cmbShift.TabIndex = 21;
            this.cmbShift.SelectedIndexChanged += new System.EventHandler(this.cmbShift_SelectedIndexChanged);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(178, 3);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(90, 21);
            this.cmbStatus.TabIndex = 22;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // cmbOrder
            // 
            this.cmbOrder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrder.FormattingEnabled = true;
            this.cmbOrder.Location = new System.Drawing.Point(316, 3);
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.Size = new System.Drawing.Size(236, 21);
            this.cmbOrder.TabIndex = 23;
            this.cmbOrder.SelectedIndexChanged += new System.EventHandler(this.cmbOrder_SelectedIndexChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Icon = "print_24";
            this.btnPrint.Location = new System.Drawing.Point(558, 0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(32, 29);
            this.btnPrint.TabIndex = 24;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // EMRTaskScheduleID
            // 
            this.EMRTaskScheduleID.DataPropertyName = "EMRTaskScheduleID";
            this.EMRTaskScheduleID.HeaderText = "EMRTaskScheduleID";
            this.EMRTaskScheduleID.MinimumWidth = 20;
            this.EMRTaskScheduleID.Name = "EMRTaskScheduleID";
            this.EMRTaskScheduleID.ReadOnly = true;
            this.EMRTaskScheduleID.Visible = false;
            // 
            // OrderDescription
            // 
            this.OrderDescription.DataPropertyName = "OrderDescription";
            this.OrderDescription.HeaderText = "Order Description";
            this.OrderDescription.MinimumWidth = 20;
            this.OrderDescription.Name = "OrderDescription";
            this.OrderDescription.ReadOnly = true;
            this.OrderDescription.Visible = false;
            // 
            // EMROrderID
            // 
            this.EMROrderID.DataPropertyName = "EMROrderID";
            this.EMROrderID.HeaderText = "EMROrderID";
            this.EMROrderID.MinimumWidth = 20;
            this.EMROrderID.Name = "EMROrderID";
            this.EMROrderID.ReadOnly = true;
            this.EMROrderID.Visible = false;
            // 
            // EpisodeID
            // 
            this.EpisodeID.DataPropertyName = "EpisodeID";
            this.EpisodeID.HeaderText = "EpisodeID";
            this.EpisodeID.MinimumWidth = 20;
            this.EpisodeID.Name = "EpisodeID";
            this.EpisodeID.ReadOnly = true;
            this.EpisodeID.Visible = false;
            // 
            // ResidentID
            // 
            this.ResidentID.DataPropertyName = "ResidentID";
            this.ResidentID.HeaderText = "ResidentID";
            this.ResidentID.MinimumWidth = 20;
            this.ResidentID.Name = "ResidentID";
            this.ResidentID.ReadOnly = true;
            this.ResidentID.Visible = false;
            // 
            // ResidentName
            // 
            this.ResidentName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ResidentName.DataPropertyName = "ResidentName";
            this.ResidentName.FillWeight = 17F;
            this.ResidentName.HeaderText = "Resident Name";
            this.ResidentName.MinimumWidth = 62;
            this.ResidentName.Name = "ResidentName";
            this.ResidentName.ReadOnly = true;
            // 
            // ResidentNumber
            // 
            this.ResidentNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ResidentNumber.DataPropertyName = "ResidentNumber";
            this.ResidentNumber.FillWeight = 12F;
            this.ResidentNumber.HeaderText = "Resident #";
            this.ResidentNumber.MinimumWidth = 44;
            this.ResidentNumber.Name = "ResidentNumber";
            this.ResidentNumber.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 23F;
            this.Description.HeaderText = "Task Description";
            this.Description.MinimumWidth = 75;
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Date
            // 
            this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Date.DataPropertyName = "TaskDate";
            this.Date.DateFormat = "MM/dd/yyyy hh:mm tt";
            this.Date.FillWeight = 12F;
            this.Date.HeaderText = "Date";
            this.Date.MinimumWidth = 44;
            this.Date.Name = "Date";
            this.Date.PanelName = "";
            this.Date.ReadOnly = true;
            this.Date.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Recipient
            // 
            this.Recipient.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Recipient.DataPropertyName = "Recipient";
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Recipient.DefaultCellStyle = dataGridViewCellStyle4;
            this.Recipient.FillWeight = 12.67273F;
            this.Recipient.HeaderText = "Recipient";
            this.Recipient.MinimumWidth = 47;
            this.Recipient.Name = "Recipient";
            this.Recipient.ReadOnly = true;
            // 
            // TaskCategory
            // 
            this.TaskCategory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TaskCategory.DataPropertyName = "Category";
            this.TaskCategory.FillWeight = 12.30743F;
            this.TaskCategory.HeaderText = "Category";
            this.TaskCategory.MinimumWidth = 45;
            this.TaskCategory.Name = "TaskCategory";
            this.TaskCategory.ReadOnly = true;
            // 
            // TaskStatus
            // 
            this.TaskStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TaskStatus.DataPropertyName = "Status";
            this.TaskStatus.FillWeight = 11.64627F;
            this.TaskStatus.HeaderText = "Status";
            this.TaskStatus.MinimumWidth = 42;
            this.TaskStatus.Name = "TaskStatus";
            this.TaskStatus.ReadOnly = true;
            // 
            // TaskType
            // 
            this.TaskType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TaskType.DataPropertyName = "TaskType";
            this.TaskType.FillWeight = 12F;
            this.TaskType.HeaderText = "TaskType";
            this.TaskType.MinimumWidth = 100;
            this.TaskType.Name = "TaskType";
            this.TaskType.ReadOnly = true;
            this.TaskType.Visible = false;
            // 
            // CompletedBy
            // 
            this.CompletedBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CompletedBy.DataPropertyName = "CompletedBy";
            this.CompletedBy.FillWeight = 20F;
            this.CompletedBy.HeaderText = "Completed By";
            this.CompletedBy.MinimumWidth = 74;
            this.CompletedBy.Name = "CompletedBy";
            this.CompletedBy.ReadOnly = true;
            // 
            // CompletionDate
            // 
            this.CompletionDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CompletionDate.DataPropertyName = "CompletionDate";
            this.CompletionDate.DateFormat = "MM/dd/yyyy hh:mm tt";
            this.CompletionDate.FillWeight = 20F;
            this.CompletionDate.HeaderText = "Completion Date";
            this.CompletionDate.MinimumWidth = 73;
            this.CompletionDate.Name = "CompletionDate";
            this.CompletionDate.PanelName = "";
            this.CompletionDate.ReadOnly = true;
            this.CompletionDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Documentation
            // 
            this.Documentation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Documentation.DataPropertyName = "Documentation";
            this.Documentation.FillWeight = 20F;
            this.Documentation.HeaderText = "Documentation";
            this.Documentation.MinimumWidth = 35;
            this.Documentation.Name = "Documentation";
            this.Documentation.ReadOnly = true;
            // 
            // GeneralOrderType
            // 
            this.GeneralOrderType.DataPropertyName = "GeneralOrderType";
            this.GeneralOrderType.HeaderText = "GeneralOrderType";
            this.GeneralOrderType.MinimumWidth = 50;
            this.GeneralOrderType.Name = "GeneralOrderType";
            this.GeneralOrderType.ReadOnly = true;
            this.GeneralOrderType.Visible = false;
            // 
            // OrderType
            // 
            this.OrderType.DataPropertyName = "OrderType";
            this.OrderType.HeaderText = "OrderType";
            this.OrderType.MinimumWidth = 20;
            this.OrderType.Name = "OrderType";
            this.OrderType.ReadOnly = true;
            this.OrderType.Visible = false;
            // 
            // PRN_ID
            // 
            this.PRN_ID.DataPropertyName = "PRN_ID";
            this.PRN_ID.HeaderText = "PRN_ID";
            this.PRN_ID.MinimumWidth = 20;
            this.PRN_ID.Name = "PRN_ID";
            this.PRN_ID.ReadOnly = true;
            this.PRN_ID.Visible = false;
            // 
            // OrderTypeText
            // 
            this.OrderTypeText.DataPropertyName = "OrderTypeText";
            this.OrderTypeText.HeaderText = "Order Type";
            this.OrderTypeText.MinimumWidth = 30;
            this.OrderTypeText.Name = "OrderTypeText";
            this.OrderTypeText.ReadOnly = true;
            // 
            // PRN
            // 
            this.PRN.DataPropertyName = "PRN";
            this.PRN.HeaderText = "PRN";
            this.PRN.MinimumWidth = 20;
            this.PRN.Name = "PRN";
            this.PRN.ReadOnly = true;
            // 
            // CancelReason
            // 
            this.CancelReason.DataPropertyName = "CancelReason";
            this.CancelReason.HeaderText = "Cancel Reason";
            this.CancelReason.MinimumWidth = 30;
            this.CancelReason.Name = "CancelReason";
            this.CancelReason.ReadOnly = true;
            // 
            // PanelTaskManagerTasks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.cmbOrder);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.cmbShift);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblIncomplete);
            this.Controls.Add(this.lblCancelled);
            this.Controls.Add(this.lblComplete);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgvTasks);
            this.Name = "PanelTaskManagerTasks";
            this.Size = new System.Drawing.Size(590, 590);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblIncomplete;
        private System.Windows.Forms.Label lblCancelled;
        private System.Windows.Forms.Label lblComplete;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        public Velreto.Client.Common.DataGridViewCustom dgvTasks;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.CustomComboBox cmbShift;
        private Velreto.Client.Common.CustomComboBox cmbStatus;
        private Velreto.Client.Common.CustomComboBox cmbOrder;
        private Velreto.Client.Common.VelretoButton btnPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMRTaskScheduleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMROrderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EpisodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResidentID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResidentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResidentNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private Velreto.Client.Common.DataGridViewShortDateColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Recipient;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompletedBy;
        private Velreto.Client.Common.DataGridViewShortDateColumn CompletionDate;
        private System.Windows.Forms.DataGridViewImageColumn Documentation;
        private System.Windows.Forms.DataGridViewTextBoxColumn GeneralOrderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRN_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderTypeText;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRN;
        private System.Windows.Forms.DataGridViewTextBoxColumn CancelReason;
    }
}
