/*
 * Keeps an editable table of a page's row and column sizes and reports the whole edit as one
 * event. Initialize must run before the form is shown. It fills the table from the page, accepts
 * the changes so the loaded lines become the baseline, and binds the grid. The add and delete
 * buttons change only that table. OK finds which baseline lines are marked deleted and hands the
 * table and those positions to TableLayoutChanged subscribers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Dashboard.Admin
{
    /// <summary>
    /// Edits a page's rows and columns: one line per row or column with its size in percent.
    /// Lines can be added and deleted; OK raises TableLayoutChanged with the new styles and the
    /// positions of the rows and columns that were deleted.
    /// </summary>
    public class PageAreaLayout : clsPopupFormBase
    {
        /// <summary>
        /// Holds one Styles row per line, with its type (Row or Column), its position Order and its
        /// size; the grid edits these rows directly.
        /// </summary>
        private dsTableLayout layout = new dsTableLayout();
        private DataGridView grdStyles;
        private Button btnAddRow;
        private Button btnAddColumn;
        private Button btnDelete;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Row and column counts at load. OK reports a deleted line only if its original position
        /// is below these, so only lines the page already had are reported.
        /// </summary>
        private int originalRows;
        private int originalColumns;

        public event EventHandler<PageLayoutChangeEventArgs> TableLayoutChanged;

        public PageAreaLayout()
        {
            InitializeLayoutComponent();
        }

        public void Initialize(Page page)
        {
            layout.Styles.Clear();
            for (int i = 0; i < page.RowStyles.Count; i++)
                layout.Styles.AddStylesRow("Row", i, page.RowStyles[i].Height);
            for (int i = 0; i < page.ColumnStyles.Count; i++)
                layout.Styles.AddStylesRow("Column", i, page.ColumnStyles[i].Width);
            // Marks the loaded lines unchanged, so a later delete leaves them in the Deleted state
            // with their original values. A line added and then deleted is removed outright and is
            // never reported.
            layout.AcceptChanges();
            originalRows = page.RowStyles.Count;
            originalColumns = page.ColumnStyles.Count;
            // Type DESC puts all Row lines before all Column lines, each group sorted by Order.
            grdStyles.DataSource = new DataView(layout.Styles, "", "Type DESC, Order", DataViewRowState.CurrentRows);
        }

        private void AddStyle(string type)
        {
            int order = 0;
            // Takes the position after the highest current one of that type: Orders 0, 1, 2 give
            // 3, and no lines give 0. Deleted lines are skipped, so deleting Order 2 and then
            // adding gives 2 again. The new line starts at size 0.
            foreach (dsTableLayout.StylesRow row in layout.Styles.Select("Type='" + type + "'", "", DataViewRowState.CurrentRows))
                order = Math.Max(order, row.Order + 1);
            layout.Styles.AddStylesRow(type, order, 0);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grdStyles.CurrentRow != null && grdStyles.CurrentRow.DataBoundItem is DataRowView)
                ((DataRowView)grdStyles.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PageLayoutChangeEventArgs args = new PageLayoutChangeEventArgs();
            foreach (DataRow row in layout.Styles.Select("", "", DataViewRowState.Deleted))
            {
                // A deleted row's current values can't be read, so the type and position come from
                // its original version.
                string type = Convert.ToString(row["Type", DataRowVersion.Original]);
                int order = Convert.ToInt32(row["Order", DataRowVersion.Original]);
                // Any type other than Row counts as a column.
                if (type == "Row" && order < originalRows) args.DeletedRows.Add(order);
                else if (type != "Row" && order < originalColumns) args.DeletedColumns.Add(order);
            }
            // The table still holds its pending changes, deleted lines included, when subscribers
            // get it.
            args.TableLayout = layout;
            if (TableLayoutChanged != null)
                TableLayoutChanged(this, args);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeLayoutComponent()
        {
            this.grdStyles = new DataGridView();
            this.btnAddRow = new Button();
            this.btnAddColumn = new Button();
            this.btnDelete = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.grdStyles.Location = new Point(12, 12);
            this.grdStyles.Size = new Size(300, 200);
            // Lines are added and deleted only through the buttons, so every new line gets its
            // Order from AddStyle.
            this.grdStyles.AllowUserToAddRows = false;
            this.grdStyles.AllowUserToDeleteRows = false;
            this.btnAddRow.Text = "Add Row";
            this.btnAddRow.Location = new Point(320, 12);
            this.btnAddRow.Click += delegate { AddStyle("Row"); };
            this.btnAddColumn.Text = "Add Column";
            this.btnAddColumn.Location = new Point(320, 42);
            this.btnAddColumn.Click += delegate { AddStyle("Column"); };
            this.btnDelete.Text = "Delete";
            this.btnDelete.Location = new Point(320, 72);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnOK.Text = "OK";
            this.btnOK.Location = new Point(156, 222);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(237, 222);
            // Cancel, or Escape, closes the form without raising TableLayoutChanged.
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(405, 257);
            this.Controls.AddRange(new Control[] { this.grdStyles, this.btnAddRow, this.btnAddColumn, this.btnDelete, this.btnOK, this.btnCancel });
            this.Text = "Page Layout";
            this.ResumeLayout(false);
        }
    }
}
