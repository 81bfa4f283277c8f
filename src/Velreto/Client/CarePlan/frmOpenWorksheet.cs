/*
 * Asks whether to open a worksheet that another named user controls in read-only mode or to take
 * control. The choice is left in ReadOnly for the caller to read after the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Velreto.Client.CarePlan {
  public class frmOpenWorksheet : System.Windows.Forms.Form {
    private Velreto.Client.Common.VelretoButton btnReadOnly;
    private Velreto.Client.Common.VelretoButton button1;
    private System.Windows.Forms.Label label1;
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// False until a button sets it, so only Open read-only leaves it true.
    /// </summary>
    public bool ReadOnly;

    public frmOpenWorksheet(string User) {
      InitializeComponent();

      // Replace changes every occurrence, so both placeholders in the label receive the name.
      label1.Text = label1.Text.Replace("<Username>", User);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenWorksheet));
      this.btnReadOnly = new Velreto.Client.Common.VelretoButton();
      this.button1 = new Velreto.Client.Common.VelretoButton();
      this.label1 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // btnReadOnly
      // 
      this.btnReadOnly.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnReadOnly.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnReadOnly.Icon = "";
      this.btnReadOnly.Location = new System.Drawing.Point(133, 80);
      this.btnReadOnly.Name = "btnReadOnly";
      this.btnReadOnly.ReadOnlyDisabled = false;
      this.btnReadOnly.Size = new System.Drawing.Size(125, 30);
      this.btnReadOnly.TabIndex = 0;
      this.btnReadOnly.Text = "Open read-only";
      this.btnReadOnly.UseVisualStyleBackColor = false;
      this.btnReadOnly.Click += new System.EventHandler(this.btnReadOnly_Click);
      // 
      // button1
      // 
      this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.button1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.button1.Icon = "";
      this.button1.Location = new System.Drawing.Point(264, 80);
      this.button1.Name = "button1";
      this.button1.ReadOnlyDisabled = false;
      this.button1.Size = new System.Drawing.Size(125, 30);
      this.button1.TabIndex = 1;
      this.button1.Text = "Take control";
      this.button1.UseVisualStyleBackColor = false;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(12, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(496, 68);
      this.label1.TabIndex = 2;
      this.label1.Text = "User: <Username> currently has control of this worksheet.\n\nWould you like to open" +
          " the worksheet in read-only mode or would you like to take control from <Username" +
          ">?";
      // 
      // frmOpenWorksheet
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.SystemColors.Window;
      this.ClientSize = new System.Drawing.Size(520, 122);
      this.ControlBox = false;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.btnReadOnly);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmOpenWorksheet";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Open Worksheet";
      this.ResumeLayout(false);
    }
    #endregion

    private void btnReadOnly_Click(object sender, EventArgs e) {
      ReadOnly = true;
      this.Close();
    }

    private void button1_Click(object sender, EventArgs e) {
      ReadOnly = false;
      this.Close();
    }
  }
}
