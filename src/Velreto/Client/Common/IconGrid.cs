using System;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Collections;
using System.Data;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Provides resource management capabilities for use with PropertyGrid.
    /// </summary>
    public class IconGrid : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Design.IWindowsFormsEditorService editorService;
		private IconData mIconSelected = null;

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private DataGridViewCustom dgIcons;
        private System.Windows.Forms.DataGridViewImageColumn Icon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Resource;
        #endregion

        /// <summary>
        /// Initializes a new instance of the IconGrid using the given IWindowsFormsEditorService.
        /// </summary>
        /// <param name="editorService">A IWindowsFormsEditorService, typically obtained from a type descriptor context.</param>
        public IconGrid(System.Windows.Forms.Design.IWindowsFormsEditorService editorService) 
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();
            
            // Store a local copy of the passed-in WindowsFormsEditorService
            this.editorService = editorService;

            // Create a new datatable.  We use a datatable so we can make a custom dataview for filtering
            DataTable table = new DataTable();
            // Add the two columns
            table.Columns.Add("Icon", typeof(Image));
            // The Name column is what the "Name" sort of the DataView and the grid's
            // KeyStrokeSearchField both look up, so renaming it breaks sorting and type-to-find.
            table.Columns.Add("Name");
            // Get the images from the manager, and add them to the datatable
            IDictionaryEnumerator resources = Velreto.Client.Common.Properties.Resources.ResourceManager.GetResourceSet(System.Windows.Forms.Application.CurrentCulture, true, true).GetEnumerator();
            // Only Image resources whose key does not start with "btn_" are offered; every other
            // resource in the set is skipped.
            while (resources.MoveNext())
            {
                // Put the icons (that we care about) in a datatable
				if (resources.Value is Image && !resources.Key.ToString().StartsWith("btn_"))
                    table.Rows.Add(new object[] { (Image)resources.Value, resources.Key.ToString() });
            }

            // Stop the grid from auto generating the columns - without this, we end up with 3 columns
            this.dgIcons.AutoGenerateColumns = false;
            // Set the datasource for the grid - for sorting purposes, use a DataView at a "base", so we don't mess up our table for future use
            this.dgIcons.DataSource = new DataView(table, String.Empty, "Name", DataViewRowState.CurrentRows);
			// Need to set the focus so that the grid will be sorted correctly
			Focus();
		}

		/// <summary>
		/// Stays null until a row is clicked, so callers must treat null as "no choice made".
		/// </summary>
		public IconData SelectedIcon
		{
			get { return mIconSelected; }
			set { mIconSelected = value; }
		}

        #region Event Handlers
        
        /// <summary>
        /// Any failure building the IconData leaves the previous selection in place, yet the
        /// drop-down is still closed in the finally block so the editor never hangs open.
        /// </summary>
        private void dgIcons_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
			try
			{
				// Each row has the image, and the filename
				mIconSelected = new IconData((Image)this.dgIcons[0, e.RowIndex].Value, Convert.ToString(this.dgIcons[1, e.RowIndex].Value));
			}
			catch { }
			finally
			{
				Invalidate(false);
				editorService.CloseDropDown();
			}
        }
        #endregion

        #region Dispose
        /// <summary>
        /// The CellClick handler is unhooked here before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				dgIcons.CellClick -= new System.Windows.Forms.DataGridViewCellEventHandler(dgIcons_CellClick);
			}

			base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgIcons = new DataGridViewCustom();
            this.Icon = new System.Windows.Forms.DataGridViewImageColumn();
            this.Resource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgIcons)).BeginInit();
            this.SuspendLayout();
            // 
            // dgIcons
            // 
            this.dgIcons.AllowUserToAddRows = false;
            this.dgIcons.AllowUserToDeleteRows = false;
            this.dgIcons.AllowUserToResizeColumns = false;
            this.dgIcons.AllowUserToResizeRows = false;
            this.dgIcons.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgIcons.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgIcons.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgIcons.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgIcons.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgIcons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgIcons.ColumnHeadersVisible = false;
            this.dgIcons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Icon,
            this.Resource});
            this.dgIcons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgIcons.EnableHeadersVisualStyles = false;
            this.dgIcons.EpisodeNumber = "";
            this.dgIcons.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgIcons.IsKeyStrokeEnabled = true;
            this.dgIcons.KeyStrokeSearchField = "Name";
            this.dgIcons.Location = new System.Drawing.Point(0, 0);
            this.dgIcons.MultipleEpisodes = false;
            this.dgIcons.MultiSelect = false;
            this.dgIcons.Name = "dgIcons";
            this.dgIcons.PanelName = "";
            this.dgIcons.ReadOnly = true;
            this.dgIcons.RowHeadersVisible = false;
            this.dgIcons.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgIcons.RowTemplate.Height = 18;
            this.dgIcons.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgIcons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgIcons.Size = new System.Drawing.Size(138, 150);
            this.dgIcons.TabIndex = 0;
            this.dgIcons.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgIcons_CellClick);
            // 
            // Icon
            // 
            this.Icon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Icon.DataPropertyName = "Icon";
            this.Icon.FillWeight = 20F;
            this.Icon.HeaderText = "Icon";
            this.Icon.Name = "Icon";
            this.Icon.ReadOnly = true;
            this.Icon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Icon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Resource
            // 
            this.Resource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Resource.DataPropertyName = "Name";
            this.Resource.FillWeight = 80F;
            this.Resource.HeaderText = "Name";
            this.Resource.MinimumWidth = 20;
            this.Resource.Name = "Resource";
            this.Resource.ReadOnly = true;
            // 
            // IconGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgIcons);
            this.DoubleBuffered = true;
            this.Name = "IconGrid";
            this.Size = new System.Drawing.Size(138, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dgIcons)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

	/// <summary>
	/// Immutable pairing of a resource image with its resource key, as picked in IconGrid.
	/// </summary>
	public class IconData
	{
		#region Properties
		/// <summary>
		/// The icon that the data is based on
		/// </summary>
		private Image mIcon = null;
		public Image Icon
		{
			get { return mIcon; }
		}

		private string mName = String.Empty;
		public string Name
		{
			get { return mName; }
		}
		#endregion //Properties

		#region Constructors
		/// <summary>
		/// Constructor for the item.  
		/// </summary>
		/// <param name="icon">The icon that the resource refers to</param>
		/// <param name="name">The name of the icon</param>
		public IconData(Image icon, string name)
		{
			mIcon = icon;
			mName = name;
		}
		#endregion //Constructors
	}
}
