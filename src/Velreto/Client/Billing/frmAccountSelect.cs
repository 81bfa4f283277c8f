/*
 * Shows the GL accounts of a caller's DataSet in a read-only grid and hands back the chosen row's
 * ID and account number. Initialize must run before the form is shown. It stores the DataSet,
 * builds the grid's table style once, binds the xGLChartAccounts table and records the ID to
 * preselect. OnLoad then moves the binding's current row to that ID. Select copies the current row
 * into the public fields and closes with OK; Cancel closes without touching them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
  /// <summary>
  /// Modal GL account picker over the xGLChartAccounts table of the DataSet the caller gives
  /// (Maintenance.GLAdminSelect). After DialogResult.OK the caller reads AccountNumber and
  /// xGLChartAccountsID; after Cancel neither is changed.
  /// </summary>
  public class frmAccountSelect : System.Windows.Forms.Form
  {
    /// <summary>
    /// Read without a null check by OnLoad and btnSelect_Click, so Initialize must have set it
    /// before the form loads.
    /// </summary>
    private DataSet dsAccounts;
    public string AccountNumber = "";
    public int xGLChartAccountsID;
    /// <summary>
    /// Held from Initialize until OnLoad; if no row matches it, the current row stays where the
    /// binding put it.
    /// </summary>
    private int preselectID;

    private System.ComponentModel.IContainer components = null;
    private Common.DataGridCustom dgAccounts;
    private Common.VelretoButton btnSelect;
    private Common.VelretoButton btnCancel;

    public frmAccountSelect()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Lists the accounts of dsAccounts and preselects the row whose xGLChartAccountsID is given.
    /// </summary>
    public void Initialize(DataSet dsAccounts, int xGLChartAccountsID)
    {
      this.dsAccounts = dsAccounts;

      // The style is added only when none exists, so a second Initialize on the same form does not
      // stack duplicate styles.
      if (this.dgAccounts.TableStyles.Count == 0)
      {
        System.Windows.Forms.DataGridTableStyle dgTableStyle = new System.Windows.Forms.DataGridTableStyle();
        dgTableStyle.RowHeadersVisible = false;
        // The style applies only to a bound table of this exact name; a table named otherwise
        // shows default columns.
        dgTableStyle.MappingName = "xGLChartAccounts";

        System.Windows.Forms.DataGridColumnStyle columnStyle = new Common.DataGridTextBoxColumnCustom();
        columnStyle.MappingName = "AccountNumber";
        columnStyle.HeaderText = "Account Number";
        columnStyle.Width = 200;
        dgTableStyle.GridColumnStyles.Add(columnStyle);

        System.Windows.Forms.DataGridColumnStyle columnStyle2 = new Common.DataGridTextBoxColumnCustom();
        columnStyle2.MappingName = "Description";
        columnStyle2.HeaderText = "Description";
        columnStyle2.Width = 280;
        dgTableStyle.GridColumnStyles.Add(columnStyle2);

        this.dgAccounts.TableStyles.Add(dgTableStyle);
      }

      DataTable dt = dsAccounts.Tables["xGLChartAccounts"];
      this.dgAccounts.DataSource = dt;
      // An empty table disables Select, so btnSelect_Click is not reached with no row to read.
      this.btnSelect.Enabled = dt.Rows.Count > 0;

      this.preselectID = xGLChartAccountsID;
    }

    /// <summary>
    /// The preselection is applied once the grid is shown (the grid takes no current row before).
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      DataTable dt = dsAccounts.Tables["xGLChartAccounts"];
      // The grid inherits this form's BindingContext, so this is the same CurrencyManager the grid
      // uses and moving Position moves its selected row.
      CurrencyManager cm = (CurrencyManager)this.BindingContext[dt];
      for (int i = 0; i < dt.Rows.Count; i++)
      {
        // For example, with preselectID 42 on the third row, Position becomes 2.
        if (Convert.ToInt32(dt.Rows[i]["xGLChartAccountsID"]) == preselectID)
        {
          cm.Position = i;
          break;
        }
      }
    }

    private void btnSelect_Click(object sender, EventArgs e)
    {
      DataTable dt = dsAccounts.Tables["xGLChartAccounts"];
      CurrencyManager cm = (CurrencyManager)this.BindingContext[dt];

      // Position is -1 when the list has no current row.
      if (cm.Position >= 0)
      {
        // AllowSorting is off, so the grid's order is the table's and Position indexes dt.Rows
        // directly.
        this.xGLChartAccountsID = Convert.ToInt32(dt.Rows[cm.Position]["xGLChartAccountsID"]);
        this.AccountNumber = dt.Rows[cm.Position]["AccountNumber"].ToString();
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    #region Component Designer generated code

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

    private void InitializeComponent()
    {
      this.dgAccounts = new Velreto.Client.Common.DataGridCustom();
      this.btnSelect = new Velreto.Client.Common.VelretoButton();
      this.btnCancel = new Velreto.Client.Common.VelretoButton();
      ((System.ComponentModel.ISupportInitialize)(this.dgAccounts)).BeginInit();
      this.SuspendLayout();
      // 
      // dgAccounts
      // 
      this.dgAccounts.AllowSorting = false;
      this.dgAccounts.BackColor = System.Drawing.Color.White;
      this.dgAccounts.BackgroundColor = System.Drawing.Color.White;
      this.dgAccounts.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dgAccounts.CaptionVisible = false;
      this.dgAccounts.DataMember = "";
      this.dgAccounts.FlatMode = true;
      this.dgAccounts.ForeColor = System.Drawing.Color.Black;
      this.dgAccounts.Location = new System.Drawing.Point(12, 12);
      this.dgAccounts.Name = "dgAccounts";
      this.dgAccounts.ParentRowsVisible = false;
      this.dgAccounts.ReadOnly = true;
      this.dgAccounts.RowHeadersVisible = false;
      this.dgAccounts.Size = new System.Drawing.Size(500, 338);
      this.dgAccounts.TabIndex = 1;
      // 
      // btnSelect
      // 
      this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSelect.Icon = "go_24";
      this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSelect.Location = new System.Drawing.Point(347, 356);
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Size = new System.Drawing.Size(80, 32);
      this.btnSelect.TabIndex = 2;
      this.btnSelect.Text = "Select";
      this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSelect.UseVisualStyleBackColor = false;
      this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.Icon = "cancel_24";
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(433, 356);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(80, 32);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // frmAccountSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(523, 395);
      this.ControlBox = false;
      this.Controls.Add(this.btnSelect);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.dgAccounts);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "frmAccountSelect";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Select GL Account";
      ((System.ComponentModel.ISupportInitialize)(this.dgAccounts)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
