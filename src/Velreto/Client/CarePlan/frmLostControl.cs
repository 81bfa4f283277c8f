/*
 * Warns that the named user holds control of the item being edited. ReturnType stays 0 if the user
 * returns to the worksheet and becomes 1 if the user takes control; the caller reads it after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Velreto.Client.CarePlan {
  public class frmLostControl : System.Windows.Forms.Form {
    private System.Windows.Forms.Label label1;
    private Velreto.Client.Common.VelretoButton btnReadonly;
    private Velreto.Client.Common.VelretoButton btnReload;
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Stays 0 unless Take Control is clicked.
    /// </summary>
    public int ReturnType;

    public frmLostControl(string Username) {
      InitializeComponent();

      // Puts the user name in place of the placeholder in the designer text.
      label1.Text = label1.Text.Replace("<Username>", Username);
      this.btnReadonly.Focus();
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLostControl));
      label1 = new System.Windows.Forms.Label();
      btnReadonly = new Velreto.Client.Common.VelretoButton();
      btnReload = new Velreto.Client.Common.VelretoButton();
      this.SuspendLayout();
      // 
      // label1
      // 
      label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label1.Location = new System.Drawing.Point(12, 9);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(416, 85);
      label1.TabIndex = 0;
      label1.Text = "Username: <Username> has control of the item you are working on.\n\nYou can either " +
          "return to the worksheet or you can take control of the item.";
      // 
      // btnReadonly
      // 
      this.btnReadonly.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnReadonly.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnReadonly.Icon = "";
      this.btnReadonly.Location = new System.Drawing.Point(12, 102);
      this.btnReadonly.Name = "btnReadonly";
      this.btnReadonly.ReadOnlyDisabled = false;
      this.btnReadonly.Size = new System.Drawing.Size(180, 30);
      this.btnReadonly.TabIndex = 1;
      this.btnReadonly.Text = "Return to worksheet";
      this.btnReadonly.UseVisualStyleBackColor = false;
      this.btnReadonly.Click += new System.EventHandler(this.btnReadonly_Click);
      // 
      // btnReload
      // 
      this.btnReload.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnReload.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnReload.Icon = "";
      this.btnReload.Location = new System.Drawing.Point(248, 102);
      this.btnReload.Name = "btnReload";
      this.btnReload.ReadOnlyDisabled = false;
      this.btnReload.Size = new System.Drawing.Size(180, 30);
      this.btnReload.TabIndex = 2;
      this.btnReload.Text = "Take Control";
      this.btnReload.UseVisualStyleBackColor = false;
      this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
      // 
      // frmLostControl
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.SystemColors.Window;
      this.ClientSize = new System.Drawing.Size(440, 144);
      this.ControlBox = false;
      this.Controls.Add(this.btnReload);
      this.Controls.Add(this.btnReadonly);
      this.Controls.Add(this.label1);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmLostControl";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Lost Control";
      this.ResumeLayout(false);
    }
    #endregion

    private void btnReadonly_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void btnReload_Click(object sender, EventArgs e) {
      ReturnType = 1;
      this.Close();
    }

  }
}
