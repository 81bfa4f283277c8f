namespace Velreto.Client.Common
{
    partial class CtrlEMRRecipientSelector
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblUsers = new System.Windows.Forms.Label();
            this.lblRoles = new System.Windows.Forms.Label();
            this.pnlHideUsers = new System.Windows.Forms.Panel();
            this.btnShowUsers = new VelretoButton();
            this.lblHideUsersMessage = new System.Windows.Forms.Label();
            this.btnAllUsers = new VelretoButton();
            this.btnAllRoles = new VelretoButton();
            this.cblUsers = new CheckBoxList();
            this.cblRoles = new CheckBoxList();
            this.pnlHideUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUsers
            // 
            this.lblUsers.AutoSize = true;
            this.lblUsers.Location = new System.Drawing.Point(210, 4);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new System.Drawing.Size(34, 13);
            this.lblUsers.TabIndex = 7;
            this.lblUsers.Text = "Users";
            // 
            // lblRoles
            // 
            this.lblRoles.AutoSize = true;
            this.lblRoles.Location = new System.Drawing.Point(0, 4);
            this.lblRoles.Name = "lblRoles";
            this.lblRoles.Size = new System.Drawing.Size(34, 13);
            this.lblRoles.TabIndex = 6;
            this.lblRoles.Text = "Roles";
            // 
            // pnlHideUsers
            // 
            this.pnlHideUsers.Controls.Add(this.btnShowUsers);
            this.pnlHideUsers.Controls.Add(this.lblHideUsersMessage);
            this.pnlHideUsers.Location = new System.Drawing.Point(207, 0);
            this.pnlHideUsers.Name = "pnlHideUsers";
            this.pnlHideUsers.Size = new System.Drawing.Size(212, 262);
            this.pnlHideUsers.TabIndex = 10;
            this.pnlHideUsers.Visible = false;
            // 
            // btnShowUsers
            // 
            this.btnShowUsers.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnShowUsers.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowUsers.Icon = "";
            this.btnShowUsers.Location = new System.Drawing.Point(3, 0);
            this.btnShowUsers.Name = "btnShowUsers";
            this.btnShowUsers.ReadOnlyDisabled = false;
            this.btnShowUsers.Size = new System.Drawing.Size(206, 23);
            this.btnShowUsers.TabIndex = 1;
            this.btnShowUsers.Text = "Show User List";
            this.btnShowUsers.UseVisualStyleBackColor = false;
            this.btnShowUsers.Click += new System.EventHandler(this.btnShowUsers_Click);
            // 
            // lblHideUsersMessage
            // 
            this.lblHideUsersMessage.Location = new System.Drawing.Point(6, 30);
            this.lblHideUsersMessage.Name = "lblHideUsersMessage";
            this.lblHideUsersMessage.Size = new System.Drawing.Size(202, 228);
            this.lblHideUsersMessage.TabIndex = 0;
            this.lblHideUsersMessage.Text = "(if hiding users, set HideUsersMessage and this will appear over the User list)";
            // 
            // btnAllUsers
            // 
            this.btnAllUsers.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAllUsers.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllUsers.Icon = "";
            this.btnAllUsers.Location = new System.Drawing.Point(325, 0);
            this.btnAllUsers.Name = "btnAllUsers";
            this.btnAllUsers.ReadOnlyDisabled = false;
            this.btnAllUsers.Size = new System.Drawing.Size(92, 23);
            this.btnAllUsers.TabIndex = 9;
            this.btnAllUsers.Text = "check all";
            this.btnAllUsers.UseVisualStyleBackColor = false;
            this.btnAllUsers.Click += new System.EventHandler(this.btnAllUsers_Click);
            // 
            // btnAllRoles
            // 
            this.btnAllRoles.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAllRoles.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAllRoles.Icon = "";
            this.btnAllRoles.Location = new System.Drawing.Point(111, 0);
            this.btnAllRoles.Name = "btnAllRoles";
            this.btnAllRoles.ReadOnlyDisabled = false;
            this.btnAllRoles.Size = new System.Drawing.Size(92, 23);
            this.btnAllRoles.TabIndex = 8;
            this.btnAllRoles.Text = "check all";
            this.btnAllRoles.UseVisualStyleBackColor = false;
            this.btnAllRoles.Click += new System.EventHandler(this.btnAllRoles_Click);
            // 
            // cblUsers
            // 
            this.cblUsers.AutoScroll = true;
            this.cblUsers.BackColor = System.Drawing.SystemColors.Window;
            this.cblUsers.EnableInside = true;
            this.cblUsers.HasChanged = false;
            this.cblUsers.LabelSize = 3;
            this.cblUsers.ListType = CheckBoxListType.Standard;
            this.cblUsers.Location = new System.Drawing.Point(213, 25);
            this.cblUsers.Name = "cblUsers";
            this.cblUsers.Size = new System.Drawing.Size(202, 233);
            this.cblUsers.TabIndex = 5;
            // 
            // cblRoles
            // 
            this.cblRoles.AutoScroll = true;
            this.cblRoles.BackColor = System.Drawing.SystemColors.Window;
            this.cblRoles.EnableInside = true;
            this.cblRoles.HasChanged = false;
            this.cblRoles.LabelSize = 3;
            this.cblRoles.ListType = CheckBoxListType.Standard;
            this.cblRoles.Location = new System.Drawing.Point(3, 25);
            this.cblRoles.Name = "cblRoles";
            this.cblRoles.Size = new System.Drawing.Size(197, 233);
            this.cblRoles.TabIndex = 4;
            // 
            // CtrlEMRRecipientSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHideUsers);
            this.Controls.Add(this.btnAllUsers);
            this.Controls.Add(this.btnAllRoles);
            this.Controls.Add(this.cblUsers);
            this.Controls.Add(this.cblRoles);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.lblRoles);
            this.DoubleBuffered = true;
            this.Name = "CtrlEMRRecipientSelector";
            this.Size = new System.Drawing.Size(420, 263);
            this.Resize += new System.EventHandler(this.CtrlEMRRecipientSelector_Resize);
            this.pnlHideUsers.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CheckBoxList cblUsers;
        private CheckBoxList cblRoles;
        private System.Windows.Forms.Label lblUsers;
        private System.Windows.Forms.Label lblRoles;
        private VelretoButton btnAllRoles;
        private VelretoButton btnAllUsers;
        private System.Windows.Forms.Panel pnlHideUsers;
        private System.Windows.Forms.Label lblHideUsersMessage;
        private VelretoButton btnShowUsers;
    }
}
