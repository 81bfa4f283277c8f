/*
 * Shows a modal dialog that loads the rate/category rows for an AR id from the server, lists them
 * in a read-only grid, and lets the user choose one. Initialize must run before the form is shown,
 * because it stores ARID, loads dsDetail and preselects a row. PositionGrid and btnSelect_Click
 * both reach the "RateCat" table through the form's CurrencyManager. On Select, the chosen row is
 * returned through the public fields with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
  public class frmSelectRateCat : System.Windows.Forms.Form
  {
    private int ARID;
    private DataSet dsDetail;
    /// <summary>
    /// Written only when Select succeeds, so callers should read it only after DialogResult.OK.
    /// </summary>
    public string TripleName = "";
    public int XREFInsuranceServiceLocationID;

    private System.ComponentModel.IContainer components;
    private Common.DataGridCustom dgRateCat;
    private Common.VelretoButton btnSelect;
    private Common.VelretoButton btnCancel;

    public frmSelectRateCat()
    {
      InitializeComponent();
    }

    /// <summary>
    /// ARID is stored before ResetDataGrid because the server query uses it. Positioning comes last
    /// so that the grid is already bound.
    /// </summary>
    public void Initialize(int ARID, int XREFInsuranceServiceLocationID)
    {
      this.CenterToScreen();

      this.ARID = ARID;

      Cursor.Current = Cursors.WaitCursor;
      this.ResetDataGrid();
      Cursor.Current = Cursors.Default;
      
      this.PositionGrid(XREFInsuranceServiceLocationID);
    }

    /// <summary>
    /// Scans the rows in order, with i counting the rows before the match; a match on the third row
    /// gives Position 2. With no match, the position is left as binding set it.
    /// </summary>
    private void PositionGrid(int XREFInsuranceServiceLocationID)
    {
      CurrencyManager cm = (CurrencyManager)this.BindingContext[dsDetail.Tables["RateCat"]];

      int i = 0;
      bool Found = false;

      foreach (DataRow dr in dsDetail.Tables["RateCat"].Rows)
      {
        // The cast requires a non-null int value in every row.
        if ((int)dr["XREFInsuranceServiceLocationID"] == XREFInsuranceServiceLocationID)
        {
          Found = true;
          break;
        }
        else
          i++;
        
      }


      if (Found == true)
      {
        cm.Position = i;
      }
    }

    /// <summary>
    /// Reloads the data on every call, but adds the table style only once thanks to the TableStyles
    /// count check.
    /// </summary>
    public void ResetDataGrid()
    {
      Velreto.Server.Billing adapter = new Velreto.Server.Billing();
      this.dsDetail = adapter.GetManualAdjustmentRateCat(ARID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

      if (this.dgRateCat.TableStyles.Count == 0)
      {
        //  declare a table style to define column presentation
        System.Windows.Forms.DataGridTableStyle dgTableStyle =
        new System.Windows.Forms.DataGridTableStyle();
        dgTableStyle.RowHeadersVisible = false;
        dgTableStyle.MappingName = "RateCat";

        //  declare a column style 
        System.Windows.Forms.DataGridColumnStyle columnStyle =
        new Common.DataGridTextBoxColumnCustom();
        columnStyle.MappingName = "TripleName";
        columnStyle.HeaderText = "Rate/Category Code";
        columnStyle.Width = 250;

        //  add the column style to the collection of column styles
        AddGridColumn(columnStyle, dgTableStyle);


        System.Windows.Forms.DataGridColumnStyle columnStyle2 =
        new Common.DataGridTextBoxColumnCustom();
        columnStyle2.MappingName = "PlanName";
        columnStyle2.HeaderText = "Plan";
        columnStyle2.Width = 250;

        //  add the column style to the collection of column styles
        AddGridColumn(columnStyle2, dgTableStyle);

        
        
        //  hook up the table style to the DataTable
        this.dgRateCat.TableStyles.Add(dgTableStyle);
      }

      this.dgRateCat.DataSource = this.dsDetail.Tables["RateCat"];

      // Disabling Select on an empty list keeps the click handler from indexing a missing row.
      if(this.dsDetail.Tables["RateCat"].Rows.Count > 0 )
        this.btnSelect.Enabled = true;
      else
        this.btnSelect.Enabled = false;

    }

    private void AddGridColumn(System.Windows.Forms.DataGridColumnStyle cs, System.Windows.Forms.DataGridTableStyle ts)
    {
      ts.GridColumnStyles.Add(cs);
    }

    private void btnSelect_Click(object sender, EventArgs e)
    {
      CurrencyManager cm = (CurrencyManager)this.BindingContext[dsDetail.Tables["RateCat"]];


      // The CurrencyManager reports -1 when there is no current row.
      if (cm.Position >= 0)
      {
        // The grid has sorting turned off, so the manager's position matches the table's row
        // index.
        this.XREFInsuranceServiceLocationID = (int)this.dsDetail.Tables["RateCat"].Rows[cm.Position]["XREFInsuranceServiceLocationID"];
        this.TripleName = this.dsDetail.Tables["RateCat"].Rows[cm.Position]["TripleName"].ToString();
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Cancel leaves TripleName and XREFInsuranceServiceLocationID unchanged.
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
      this.dgRateCat = new Velreto.Client.Common.DataGridCustom();
      this.btnSelect = new Velreto.Client.Common.VelretoButton();
      this.btnCancel = new Velreto.Client.Common.VelretoButton();
      ((System.ComponentModel.ISupportInitialize)(this.dgRateCat)).BeginInit();
      this.SuspendLayout();
      // 
      // dgRateCat
      // 
      this.dgRateCat.AllowSorting = false;
      this.dgRateCat.BackColor = System.Drawing.Color.White;
      this.dgRateCat.BackgroundColor = System.Drawing.Color.White;
      this.dgRateCat.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dgRateCat.CaptionVisible = false;
      this.dgRateCat.DataMember = "";
      this.dgRateCat.EpisodeNumber = "";
      this.dgRateCat.FlatMode = true;
      this.dgRateCat.ForeColor = System.Drawing.Color.Black;
      this.dgRateCat.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.dgRateCat.Location = new System.Drawing.Point(12, 12);
      this.dgRateCat.MultipleEpisodes = false;
      this.dgRateCat.MultiSelect = false;
      this.dgRateCat.Name = "dgRateCat";
      this.dgRateCat.PanelName = null;
      this.dgRateCat.ParentRowsVisible = false;
      this.dgRateCat.ReadOnly = true;
      this.dgRateCat.RowHeadersVisible = false;
      this.dgRateCat.SelectionBackColor = System.Drawing.Color.White;
      this.dgRateCat.SelectionForeColor = System.Drawing.Color.Black;
      this.dgRateCat.Size = new System.Drawing.Size(500, 338);
      this.dgRateCat.TabIndex = 1;
      // 
      // btnSelect
      // 
      this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSelect.Icon = "go_24";
      this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSelect.Location = new System.Drawing.Point(347, 356);
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
      this.btnSelect.ReadOnlyDisabled = false;
      this.btnSelect.Size = new System.Drawing.Size(80, 32);
      this.btnSelect.TabIndex = 7;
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
      this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
      this.btnCancel.ReadOnlyDisabled = false;
      this.btnCancel.Size = new System.Drawing.Size(80, 32);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // frmSelectRateCat
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(523, 395);
      this.ControlBox = false;
      this.Controls.Add(this.btnSelect);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.dgRateCat);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "frmSelectRateCat";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Select Rate/Category Code";
      ((System.ComponentModel.ISupportInitialize)(this.dgRateCat)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    
    

  }
}
