/*
 * Presents a drop-down of name/value choices built from an XML field schema and exposes the
 * selection through iConditionValueControl. Initialize reads the schema node and fills dtChoice,
 * either from Choice child elements or from a cached DataSet table. It then optionally adds a
 * value-0 or value -1 row and calls RefreshData. RefreshData binds a filtered, sorted view of
 * dtChoice to the combo. The getters and IsValid read the combo's current selection, while
 * GetResponseDisplay maps it back through the unfiltered dtChoice.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMRData
{
  public class CtrlConditionCombo : CustomUserControl, iConditionValueControl
  {
    /// <summary>
    /// Holds every choice built by Initialize in string Name, Value and SortName columns; the combo
    /// shows a filtered view of it, not the table itself.
    /// </summary>
    public DataTable dtChoice;
    private XmlNode xnSchema;
    /// <summary>
    /// Read from the AllowAll attribute, and -1 when that is absent or not an integer. Above 1, a
    /// value-0 row is added or renamed; exactly 1 hides value-0 rows in RefreshData.
    /// </summary>
    private int AllowAll = -1;
    /// <summary>
    /// Same scheme for value -1, except that any positive number adds or renames the row. Exactly 1
    /// then hides it from the list while leaving it in dtChoice.
    /// </summary>
    private int AllowBlank = -1;
    private int SortOption;

    private IContainer components = null;
    private CustomComboBox cmbCombo;
 
    public CtrlConditionCombo()
    {
      this.InitializeComponent();
    }

    public void Initialize(XmlNode xnSchema)
    {
      this.xnSchema = xnSchema;

      int Type = 1;
      try
      {
        // A missing or non-numeric Type leaves the default 1, so such a schema is read as static
        // choices.
        Type = Convert.ToInt32(xnSchema.SelectSingleNode("@Type").Value);
      }
      catch { }

      this.dtChoice = new DataTable("Choice");

      DataColumn dcName = new DataColumn("Name", typeof(string));
      DataColumn dcValue = new DataColumn("Value", typeof(string));
      DataColumn dcSortName = new DataColumn("SortName", typeof(string));

      this.dtChoice.Columns.Add(dcName);
      this.dtChoice.Columns.Add(dcValue);
      this.dtChoice.Columns.Add(dcSortName);

      // Static Choices
      if (Type == 1)
      {
        int i = 0;
        foreach (XmlNode xnChoice in xnSchema.SelectNodes("Choice"))
        {
          DataRow drChoice = this.dtChoice.NewRow();
          drChoice["Name"] = xnChoice.SelectSingleNode("@Name").Value;
          drChoice["Value"] = xnChoice.SelectSingleNode("@Value").Value;
          // Seven-digit zero padding makes string sorting follow document order: the third Choice
          // gets 0000002, which sorts after 0000001 and before 0000010.
          drChoice["SortName"] = i.ToString("0000000");

          this.dtChoice.Rows.Add(drChoice);
          i++;
        }
      }
      // Local Cache Choices
      else if (Type == 2)
      {
        // Get Available Data
        DataSet dsCached = (DataSet)Cache.GetCacheObject(xnSchema.SelectSingleNode("@CacheName").Value.ToString());
        string strFilter = "";
        // Filters cached rows by the security context when the table has an OrgUnitID column. The
        // FacilityID check runs next, and when both columns exist its assignment replaces this
        // filter.
        if(dsCached.Tables[xnSchema.SelectSingleNode("@TableName").Value.ToString()].Columns.Contains("OrgUnitID")) {
          strFilter = "OrgUnitID=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
        }
        if(dsCached.Tables[xnSchema.SelectSingleNode("@TableName").Value.ToString()].Columns.Contains("FacilityID")) {
          strFilter = "FacilityID=" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
        }
        DataView dvChoices = new DataView(dsCached.Tables[xnSchema.SelectSingleNode("@TableName").Value.ToString()], strFilter, "",
                DataViewRowState.CurrentRows);

        foreach (DataRowView drChoices in dvChoices)
        {
          DataRow drChoice = this.dtChoice.NewRow();
          drChoice["Name"] = drChoices[xnSchema.SelectSingleNode("@DisplayField").Value.ToString()].ToString();
          drChoice["Value"] = drChoices[xnSchema.SelectSingleNode("@ValueField").Value.ToString()].ToString();
          // SortName takes the raw text of the sort column, so numbers compare as strings here,
          // e.g. 10 before 9.
          drChoice["SortName"] = drChoices[xnSchema.SelectSingleNode("@SortField").Value.ToString()].ToString();

          this.dtChoice.Rows.Add(drChoice);
        }

        try
        {
          this.SortOption = Convert.ToInt32(xnSchema.SelectSingleNode("@SortOption").Value.ToString());
        }
        catch { }
      }

      // Allow All
      try
      {
        this.AllowAll = Convert.ToInt32(xnSchema.SelectSingleNode("@AllowAll").Value.ToString());
      }
      catch { }

      // Allow Blank
      try
      {
        this.AllowBlank = Convert.ToInt32(xnSchema.SelectSingleNode("@AllowBlank").Value.ToString());
      }
      catch { }

      // Only values above 1 act here: 2 labels the row All, and any other value above 1 leaves its
      // Name empty. An existing value-0 choice is relabelled rather than duplicated.
      if (this.AllowAll > 1)
      {
        if (this.dtChoice.Select("Value='0'").Length != 0)
        {
          foreach (DataRow drChoice in this.dtChoice.Rows)
          {
            if (drChoice["Value"].ToString() == "0")
            {
              drChoice["Name"] = (this.AllowAll == 2 ? "All" : "");
              drChoice["SortName"] = (this.AllowAll == 2 ? "000      All" : "000         ");
            }
          }
        }
        else
        {
          DataRow drChoice = this.dtChoice.NewRow();
          drChoice["Name"] = (this.AllowAll == 2 ? "All" : "");
          drChoice["Value"] = "0";
          drChoice["SortName"] = (this.AllowAll == 2 ? "000      All" : "000         ");

          this.dtChoice.Rows.Add(drChoice);
        }
      }

      // Runs after the AllowAll step, so with both enabled the table can hold a value-0 row and a
      // value -1 row.
      if (this.AllowBlank > 0)
      {
        if (this.dtChoice.Select("Value='-1'").Length != 0)
        {
          foreach (DataRow drChoice in this.dtChoice.Rows)
          {
            if (drChoice["Value"].ToString() == "-1")
            {
              drChoice["Name"] = (this.AllowBlank == 2 ? "All" : "");
              drChoice["SortName"] = (this.AllowBlank == 2 ? "000      All" : "000         ");
            }
          }
        }
        else
        {
          DataRow drChoice = this.dtChoice.NewRow();
          drChoice["Name"] = (this.AllowBlank == 2 ? "All" : "");
          drChoice["Value"] = "-1";
          drChoice["SortName"] = (this.AllowBlank == 2 ? "000      All" : "000         ");

          this.dtChoice.Rows.Add(drChoice);
        }
      }

      this.RefreshData();
    }

    public void RefreshData()
    {
      // Example: AllowAll 1 and AllowBlank 1 give Value <> '0' AND Value <> '-1'; with SortOption
      // 1 the sort becomes SortName DESC.
      string strFilter = "";

      if (this.AllowAll == 1)
      {
        strFilter = "Value <> '0'";
      }
      if (this.AllowBlank == 1)
      {
        if (strFilter.Length > 0)
        {
          strFilter += " AND ";
        }

        strFilter += "Value <> '-1'";
      }


      DataView dvChoice = new DataView(this.dtChoice, strFilter, "SortName" + (this.SortOption == 1 ? " DESC" : ""),
                DataViewRowState.CurrentRows);

      this.cmbCombo.ValueMember = "Value";
      this.cmbCombo.DisplayMember = "Name";

      this.cmbCombo.DataSource = dvChoice;
    }


    public string GetResponseDisplay()
    {
      // Searches the unfiltered table, so rows hidden by RefreshData still resolve; returns an
      // empty string when no row has the selected value.
      DataRow[] drResponse = this.dtChoice.Select("Value='" + this.cmbCombo.SelectedValue.ToString() + "'");
      string strResponse = "";
      if (drResponse.GetLength(0) > 0)
      {
        strResponse = drResponse[0]["Name"].ToString();
      }

      return strResponse;
    }

    public string GetResponseType()
    {
      return "Value";
    }

    public string GetReponseValue()
    {
      return cmbCombo.SelectedValue.ToString();
    }

    public void SetResponse(string Display, string Value, string Type)
    {
      // Only Value is applied; the display text is looked up again from dtChoice when needed.
      this.cmbCombo.SelectedValue = Value;
    }

    public string IsValid()
    {
      string strError = "";
      if (this.cmbCombo.SelectedIndex < 0)
      {
        // An empty string means valid; messages end in CRLF so callers can join several.
        strError = "Condition Value required\r\n";
      }

      return strError;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.cmbCombo = new CustomComboBox();
      this.SuspendLayout();
      // 
      // cmbCombo
      // 
      this.cmbCombo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      this.cmbCombo.DrawMode = DrawMode.OwnerDrawFixed;
      this.cmbCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbCombo.FormattingEnabled = true;
      this.cmbCombo.Location = new Point(0, 0);
      this.cmbCombo.Name = "cmbCombo";
      this.cmbCombo.Size = new Size(200, 21);
      this.cmbCombo.TabIndex = 0;
      // 
      // CtrlConditionCombo
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.cmbCombo);
      this.Name = "CtrlConditionCombo";
      this.Size = new Size(200, 22);
      this.ResumeLayout(false);
    }
  }
}
