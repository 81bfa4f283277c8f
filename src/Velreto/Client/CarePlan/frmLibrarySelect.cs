/*
 * Lets the user pick one care-plan library item (Problem, Goal or Approach) from a grid and hands
 * the choice back through read-only properties. Intialize must run before the form is shown: it
 * loads the library DataSet from the server, sets the title, builds each approach's discipline
 * list, copies the Library schema into a local table and creates the grid columns. SetupData then
 * fills that local table, either with every row or only with rows linked to the given parent items
 * in the cross-reference table, depending on the "Show All" checkbox. Toggling the checkbox reruns
 * SetupData and keeps the selected item. Select copies the chosen row into fields; Cancel sets
 * LibraryID to -999.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Velreto.Client.CarePlan {
  public class frmLibrarySelect : System.Windows.Forms.Form {
    private Velreto.Client.Common.VelretoButton btnSelect;
    private Velreto.Client.Common.VelretoButton btnCancel;
    private System.ComponentModel.Container components = null;
    private Velreto.Client.Common.DataGridViewCustom dgLibrary;
    private System.Windows.Forms.CheckBox chkFilter;
    /// <summary>
    /// Stays 0 until a button is clicked; Select sets it from the row's LibraryID and Cancel sets
    /// it to -999.
    /// </summary>
    private int CPLibraryID;
    private string CPTitle;
    private string CPDescription;
    private string CPDescriptionRTF;
    private System.Data.DataTable dtCPDisciplines;
    /// <summary>
    /// Set only by Select; Cancel leaves it unchanged.
    /// </summary>
    private int CPStrengthFlag;
    private int TypeID;
    /// <summary>
    /// Server result; the code reads its Library, Disciplines and XREFCPPGALibrary tables.
    /// </summary>
    private System.Data.DataSet ds;
    /// <summary>
    /// Holds one Library table with the server schema, which SetupData clears and refills with the
    /// rows to show.
    /// </summary>
    private System.Data.DataSet dsLocal;
    /// <summary>
    /// Default view of the local Library table and the grid's data source, so binding positions
    /// index into this view.
    /// </summary>
    private System.Data.DataView dvLib;
    private int ProblemLibraryID;
    private int GoalLibraryID;
    public frmLibrarySelect() {
      InitializeComponent();

      // Filled by Select with the discipline rows of the chosen item.
      dtCPDisciplines = new System.Data.DataTable("Disciplines");
      dtCPDisciplines.Columns.Add("ApproachLibraryID", typeof(int));
      dtCPDisciplines.Columns.Add("xCPDisciplineID", typeof(int));
      dtCPDisciplines.Columns.Add("Description", typeof(string));
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    public int LibraryID {
      get {
        return CPLibraryID;
      }
    }

    public string Title {
      get {
        return CPTitle;
      }
    }

    public string Description {
      get {
        return CPDescription;
      }
    }

    public string DescriptionRTF {
      get {
        return CPDescriptionRTF;
      }
    }

    public int StrengthFlag {
      get {
        return CPStrengthFlag;
      }
    }

    public System.Data.DataTable Disciplines {
      get {
        return dtCPDisciplines;
      }
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLibrarySelect));
      this.dgLibrary = new Velreto.Client.Common.DataGridViewCustom();
      this.btnSelect = new Velreto.Client.Common.VelretoButton();
      this.btnCancel = new Velreto.Client.Common.VelretoButton();
      this.chkFilter = new System.Windows.Forms.CheckBox();

      ((System.ComponentModel.ISupportInitialize)(this.dgLibrary)).BeginInit();
      this.SuspendLayout();

      // dgLibrary
      this.dgLibrary.AllowUserToAddRows = false;
      this.dgLibrary.AllowUserToDeleteRows = false;
      this.dgLibrary.AllowUserToResizeRows = false;
      this.dgLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dgLibrary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgLibrary.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dgLibrary.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dgLibrary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgLibrary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgLibrary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dgLibrary.EnableHeadersVisualStyles = false;
      this.dgLibrary.EpisodeNumber = "";
      this.dgLibrary.GridColor = System.Drawing.SystemColors.ControlLight;
      this.dgLibrary.IsKeyStrokeEnabled = false;
      this.dgLibrary.KeyStrokeSearchField = "";
      this.dgLibrary.Location = new System.Drawing.Point(8, 34);
      this.dgLibrary.MultipleEpisodes = false;
      this.dgLibrary.MultiSelect = false;
      this.dgLibrary.Name = "dgLibrary";
      this.dgLibrary.PanelName = "";
      this.dgLibrary.ReadOnly = true;
      this.dgLibrary.RowHeadersVisible = false;
      this.dgLibrary.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.dgLibrary.RowTemplate.Height = 18;
      this.dgLibrary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgLibrary.Size = new System.Drawing.Size(488, 426);
      this.dgLibrary.TabIndex = 0;
      this.dgLibrary.TabStop = false;
      this.dgLibrary.Sorted += new System.EventHandler(this.dgLibrary_Sorted);

      // btnSelect
      this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnSelect.Icon = "go_24";
      this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSelect.Location = new System.Drawing.Point(330, 466);
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
      this.btnSelect.ReadOnlyDisabled = false;
      this.btnSelect.Size = new System.Drawing.Size(80, 32);
      this.btnSelect.TabIndex = 1;
      this.btnSelect.Text = "Select";
      this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSelect.UseVisualStyleBackColor = false;
      this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);

      // btnCancel
      this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.Icon = "cancel_24";
      this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCancel.Location = new System.Drawing.Point(416, 466);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
      this.btnCancel.ReadOnlyDisabled = false;
      this.btnCancel.Size = new System.Drawing.Size(80, 32);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

      // chkFilter
      this.chkFilter.AutoSize = true;
      this.chkFilter.Location = new System.Drawing.Point(367, 11);
      this.chkFilter.Name = "chkFilter";
      this.chkFilter.Size = new System.Drawing.Size(129, 17);
      this.chkFilter.TabIndex = 3;
      this.chkFilter.Text = "Show All Library Items";
      this.chkFilter.UseVisualStyleBackColor = true;
      this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);

      // frmLibrarySelect
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(504, 510);
      this.ControlBox = false;
      this.Controls.Add(this.chkFilter);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnSelect);
      this.Controls.Add(this.dgLibrary);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmLibrarySelect";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "frmLibrarySelect";
      ((System.ComponentModel.ISupportInitialize)(this.dgLibrary)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// TypeID is a CPLibraryType value; ProblemLibraryID and GoalLibraryID are the parent items
    /// that SetupData uses for filtering.
    /// </summary>
    public void Intialize(int TypeID, int ProblemLibraryID, int GoalLibraryID) {
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

      Velreto.Server.Careplan cpSrv = new Velreto.Server.Careplan();
      // Fetches the library for this type and for the org unit in the cached security context.
      ds = cpSrv.LibraryPopupSelect(TypeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
      dsLocal = new System.Data.DataSet();

      this.TypeID = TypeID;
      this.ProblemLibraryID = ProblemLibraryID;
      this.GoalLibraryID = GoalLibraryID;

      if (TypeID == (int)Velreto.Client.Common.CPLibraryType.Approach) {
        this.Text = "Approach Library";

        // For each approach, joins the descriptions of its discipline rows, sorted by Description,
        // with ", "; rows "Beta" and "Alpha" give "Alpha, Beta", and no rows gives "".
        ds.Tables["Library"].Columns.Add("Disciplines", typeof(string));
        foreach (DataRow row in ds.Tables["Library"].Rows) {
          DataView dv = new DataView(ds.Tables["Disciplines"].Copy(), "CPApproachLibraryID=" + row["LibraryID"].ToString(), "Description", DataViewRowState.CurrentRows);
          string disciplines = "";
          foreach (DataRowView dr in dv) {
            if (disciplines.Length > 0) {
              disciplines += ", " + dr["Description"].ToString();
            } else {
              disciplines = dr["Description"].ToString();
            }
          }
          row["Disciplines"] = disciplines;
        }
      } else if (TypeID == (int)Velreto.Client.Common.CPLibraryType.Problem) {
        this.Text = "Problem Library";
      } else if (TypeID == (int)Velreto.Client.Common.CPLibraryType.Goal) {
        this.Text = "Goal Library";
      }

      // Since this form can be used for different types of Library setups, we need to display the correct columns 
      // and only the current version each time the library selection box is opened
      dsLocal.Tables.Add(ds.Tables["Library"].Clone());

      // Detached before the column check so the grid is not bound while columns are added.
      dgLibrary.DataSource = null;
      // Columns are built only when the grid has none, so a later call keeps the first call's
      // columns.
      if (dgLibrary.Columns.Count == 0) {
        // Set Grid Settings
        dgLibrary.RowHeadersVisible = false;
        dgLibrary.AutoGenerateColumns = false;
        dgLibrary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

        // Add the appropriate columns depending on if this is an Approach or Problem/Goal library
        if (TypeID < (int)Velreto.Client.Common.CPLibraryType.Approach) {

          Velreto.Client.Common.DataGridViewColumnCustom gCol = new Velreto.Client.Common.DataGridViewColumnCustom();
          gCol.DataPropertyName = "Title";
          gCol.HeaderText = "Title";
          gCol.MinimumWidth = 500;
          gCol.FillWeight = 100;
          dgLibrary.AddGridColumn(gCol);
        } else {
          Velreto.Client.Common.DataGridViewColumnCustom gCol = new Velreto.Client.Common.DataGridViewColumnCustom();
          gCol.DataPropertyName = "Title";
          gCol.HeaderText = "Title";
          gCol.MinimumWidth = 250;
          gCol.FillWeight = 40;
          dgLibrary.AddGridColumn(gCol);

          gCol = new Velreto.Client.Common.DataGridViewColumnCustom();
          gCol.DataPropertyName = "Disciplines";
          gCol.HeaderText = "Discipline";
          gCol.MinimumWidth = 300;
          gCol.FillWeight = 60;
          dgLibrary.AddGridColumn(gCol);
        }
      }

      SetupData();

      // Switching to Fill after binding lets the fill weights share the grid width.
      dgLibrary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      dgLibrary.AutoResizeColumns();

      // With no parent goal (Approach) or no parent problem (Goal), "Show All" is checked. Its
      // CheckedChanged handler runs SetupData again with the filter off.
      if ((TypeID == (int)Velreto.Client.Common.CPLibraryType.Approach) && (GoalLibraryID == 0)) {
        chkFilter.Checked = true;
      } if ((TypeID == (int)Velreto.Client.Common.CPLibraryType.Goal) && (ProblemLibraryID == 0)) {
        chkFilter.Checked = true;
      }

      System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Problem rows are always all kept. For Goal, each row needs a cross-reference row with this
    /// ProblemLibraryID; for any other type, it needs one with this problem, this goal and the
    /// row's ID. For example, with problem 5 and goal 12, approach 30 is kept only if a 5/12/30 row
    /// exists. Checking "Show All" skips these tests.
    /// </summary>
    private void SetupData() {
      // Cleared first so that repeated calls do not add duplicate rows.
      dsLocal.Tables["Library"].Clear();
      foreach (DataRow row in ds.Tables["Library"].Rows) {
        if (TypeID == (int)Velreto.Client.Common.CPLibraryType.Problem) {
          dsLocal.Tables["Library"].ImportRow(row);
        } else if (TypeID == (int)Velreto.Client.Common.CPLibraryType.Goal) {
          if (chkFilter.Checked) {
            dsLocal.Tables["Library"].ImportRow(row);
          } else {
            if (ds.Tables["XREFCPPGALibrary"].Select("CPProblemLibraryID=" + ProblemLibraryID.ToString() +
              " AND CPGoalLibraryID=" + row["LibraryID"].ToString()).GetLength(0) > 0) {
              dsLocal.Tables["Library"].ImportRow(row);
            }
          }
        } else {
          if (chkFilter.Checked) {
            dsLocal.Tables["Library"].ImportRow(row);
          } else {
            if (ds.Tables["XREFCPPGALibrary"].Select("CPProblemLibraryID=" + ProblemLibraryID.ToString() +
              " AND CPGoalLibraryID=" + GoalLibraryID.ToString() + " AND CPApproachLibraryID=" + row["LibraryID"].ToString()).GetLength(0) > 0) {
              dsLocal.Tables["Library"].ImportRow(row);
            }
          }
        }
      }

      dvLib = dsLocal.Tables["Library"].DefaultView;
      // Setting the source to null before reassigning it forces the grid to rebind to the refilled
      // view.
      dgLibrary.DataSource = null;
      dgLibrary.DataSource = dvLib;

      if (dvLib.Count > 0) {
        dgLibrary.SelectGridRowByIndex(0);
      }
    }

    /// <summary>
    /// After a column sort reorders the view, re-applies the selection to the grid's current row.
    /// </summary>
    private void dgLibrary_Sorted(object sender, EventArgs e) {
      if (dgLibrary.CurrentRow != null) {
        dgLibrary.SelectGridRowByIndex(dgLibrary.CurrentRow.Index);
      }
    }

    private void btnSelect_Click(object sender, EventArgs e) {
      // The binding position is -1 when the view has no rows, which leads to the prompt below.
      int currentRow = dgLibrary.BindingContext[dvLib].Position;
      if (currentRow >= 0) {
        System.Data.DataRowView drSelected = dvLib[currentRow];
        // Direct casts need LibraryID and StrengthFlag to hold ints in the chosen row.
        CPLibraryID = (int)drSelected["LibraryID"];
        CPTitle = drSelected["Title"].ToString();
        CPDescription = drSelected["Description"].ToString();
        CPDescriptionRTF = drSelected["DescriptionRTF"].ToString();
        CPStrengthFlag = (int)drSelected["StrengthFlag"];

        // Finds the discipline rows whose CPApproachLibraryID equals the chosen ID and copies
        // them, sorted by Description, into the Disciplines table.
        DataView dvDisciplines = new DataView(ds.Tables["Disciplines"].Copy(), "CPApproachLibraryID=" + CPLibraryID.ToString(), "Description", DataViewRowState.CurrentRows);

        foreach (DataRowView dr in dvDisciplines) {
          DataRow drDiscipline = dtCPDisciplines.NewRow();
          drDiscipline["ApproachLibraryID"] = (int)dr["CPApproachLibraryID"];
          drDiscipline["xCPDisciplineID"] = (int)dr["xCPDisciplineID"];
          drDiscipline["Description"] = dr["Description"].ToString();
          dtCPDisciplines.Rows.Add(drDiscipline);
        }

        this.Close();
      } else {
        MessageBox.Show("Please select a Library Item.");
      }
    }

    private void btnCancel_Click(object sender, EventArgs e) {
      // -999 tells the caller that nothing was chosen.
      CPLibraryID = -999;
      CPTitle = "";
      CPDescription = "";
      CPDescriptionRTF = "";
      this.Close();
    }

    /// <summary>
    /// Looks for the ID in the shown rows first. If it is absent, "Show All" is unchecked and the
    /// ID exists in the full server table, checking the box refills the view, and the single
    /// recursive call then finds the ID. Because the box is now checked, the recursion cannot
    /// repeat.
    /// </summary>
    public void SelectLibraryItem(int ID) {
      bool found = false;

      if (dvLib.Count > 0) {
        for (int i = 0; i < dvLib.Count; i++) {
          if (ID == (int)dvLib[i]["LibraryID"]) {
            dgLibrary.SelectGridRowByIndex(i);
            found = true;
            break;
          }
        }
      }

      if (!found) {
        if (!chkFilter.Checked) {
          // Make sure the ID exists in this library
          if (ds.Tables["Library"].Rows.Count > 0) {
            for (int i = 0; i < ds.Tables["Library"].Rows.Count; i++) {
              if (ID == (int)ds.Tables["Library"].Rows[i]["LibraryID"]) {
                found = true;
                break;
              }
            }
          }

          if (found) {
            chkFilter.Checked = true;
            SelectLibraryItem(ID);
          }
        }
      }
    }

    /// <summary>
    /// Remembers the LibraryID of the current row, rebuilds the rows, then selects that ID again.
    /// If the ID was filtered out or no row was current, the first-row selection made by SetupData
    /// stays.
    /// </summary>
    private void chkFilter_CheckedChanged(object sender, EventArgs e) {
      int currentID = 0;
      int currentRow = dgLibrary.BindingContext[dvLib].Position;
      if (currentRow >= 0) {
        currentID = (int)dvLib[currentRow]["LibraryID"];
      }

      SetupData();

      if (currentID > 0) {
        if (dvLib.Count > 0) {
          for (int i = 0; i < dvLib.Count; i++) {
            if (currentID == (int)dvLib[i]["LibraryID"]) {
              dgLibrary.SelectGridRowByIndex(i);
              break;
            }
          }
        }
      }
    }
  }
}
