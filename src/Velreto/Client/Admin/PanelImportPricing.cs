/*
 * Reads the chosen file entirely on the client and sends its text to the server, together with the
 * org unit and a freshly generated key, so the server can parse it into a DataSet. The panel then
 * replaces the first entry of the cached "PanelList" with a new post panel and gives it both the
 * DataSet and itself.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Import Ancillary Rates, first step: choose the file and its format, and have the server
	/// read it (Maintenance.ProcessImportPrices or ProcessImportPricesCSV). The result, with its
	/// ErrorInfo table, goes to PanelImportPricingPost for review and posting; that panel comes
	/// back here through Initialize.
	/// </summary>
	public class PanelImportPricing : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.RadioButton rbStandard;
		private System.Windows.Forms.RadioButton rbCSV;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnBrowse;
		private Velreto.Client.Common.VelretoButton btnProcess;

		public PanelImportPricing()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 1 for the standard import file, 2 for a CSV file.
		/// </summary>
		public int ImportType
		{
			// An unchecked CSV button always yields 1, so the standard format is used unless CSV
			// is chosen.
			get { return rbCSV.Checked ? 2 : 1; }
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public bool Initialize()
		{
			// Every access level except READ_WRITE hides the panel and returns false.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Import Ancillary Rates", "", 0, true) != (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			this.Visible = true;
			return true;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				// The filter follows the format chosen at the moment Browse is clicked; changing
				// the format later does not clear the path.
				dlg.Filter = rbCSV.Checked ? "CSV files (*.csv)|*.csv|All files (*.*)|*.*" : "Text files (*.txt)|*.txt|All files (*.*)|*.*";
				if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
					txtFile.Text = dlg.FileName;
			}
		}

		private void btnProcess_Click(object sender, EventArgs e)
		{
			// A blank path, or one that no longer exists, stops here before any read; the path is
			// trimmed the same way each time it is used.
			if (txtFile.Text.Trim().Length == 0 || !File.Exists(txtFile.Text.Trim()))
			{
				MessageBox.Show("Please choose the file to import.");
				return;
			}
			string contents = File.ReadAllText(txtFile.Text.Trim());
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			Cursor.Current = Cursors.WaitCursor;
			// An ImportType of 2 sends the text to the CSV reader, and anything else goes to the
			// standard reader.
			DataSet ds = (ImportType == 2)
				? m.ProcessImportPricesCSV(contents, sc.OrgUnitID, sc.GenerateKey())
				: m.ProcessImportPrices(contents, sc.OrgUnitID, sc.GenerateKey());
			Cursor.Current = Cursors.Default;

			// The post panel takes this panel's place on the panel list, as it does on its way back.
			PanelImportPricingPost pp = new PanelImportPricingPost();
			pp.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(pp);
			ArrayList pl = (ArrayList)Cache.GetCacheObject("PanelList");
			// Only the first list entry is hidden and removed; on an empty list the post panel is
			// simply appended.
			if (pl.Count > 0)
			{
				((Control)pl[0]).Visible = false;
				pl.RemoveAt(0);
			}
			pl.Add(pp);
			// The post panel is already parented and listed when it is initialized; this panel is
			// passed so the flow can later return to it.
			pp.Initialize(ds, this);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.rbStandard = new System.Windows.Forms.RadioButton();
			this.rbCSV = new System.Windows.Forms.RadioButton();
			this.lblFile = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnProcess = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(400, 20);
			this.lblTitle.Text = "Import Ancillary Rates";
			this.rbStandard.Checked = true;
			this.rbStandard.Location = new System.Drawing.Point(16, 40);
			this.rbStandard.Name = "rbStandard";
			this.rbStandard.Size = new System.Drawing.Size(160, 20);
			this.rbStandard.Text = "Standard import file";
			this.rbCSV.Location = new System.Drawing.Point(16, 64);
			this.rbCSV.Name = "rbCSV";
			this.rbCSV.Size = new System.Drawing.Size(160, 20);
			this.rbCSV.Text = "CSV file";
			this.lblFile.Location = new System.Drawing.Point(16, 100);
			this.lblFile.Size = new System.Drawing.Size(60, 20);
			this.lblFile.Text = "File:";
			this.txtFile.Location = new System.Drawing.Point(80, 97);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(420, 21);
			this.btnBrowse.Location = new System.Drawing.Point(506, 96);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(30, 23);
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			this.btnProcess.Location = new System.Drawing.Point(456, 136);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.Size = new System.Drawing.Size(80, 32);
			this.btnProcess.Text = "Process";
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.rbStandard);
			this.Controls.Add(this.rbCSV);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnProcess);
			this.Name = "PanelImportPricing";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
