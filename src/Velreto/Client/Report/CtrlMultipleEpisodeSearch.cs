/*
 * Lets the user build a list of episodes as a report parameter. Initialize must run first. It
 * creates the dt table through BuildDataGrid and reads the name, required, episodeonly and
 * maxresidents attributes from the XML node. Search, or Enter in the search box, opens a client
 * search and stages the chosen episode in the shared dr field. Add then appends that row to dt,
 * which the grid shows. IsValid, GetResult and SetResult all read or fill dt, and GetResult writes
 * one Episode element per row that SetResult can read back.
 */
namespace Velreto.Client.Report
{
	using System;
	using System.Xml;
	using System.Data;
	using System.Drawing;
	using Velreto.Server;
	using System.Windows.Forms;
	using Velreto.Client.Common;
	using System.ComponentModel;
	using Velreto.Client.Census;

	using System.Security;

	/// <summary>
	/// Summary description for CtrlMultipleEpisodeSearch.
	/// </summary>
	public class CtrlMultipleEpisodeSearch : CustomUserControl, iReportParm
	{
		private Velreto.Client.Common.VelretoButton btnAdd;
		private System.Windows.Forms.TextBox txtEpisode;
		private System.Windows.Forms.TextBox txtResName;
		private Velreto.Client.Common.DataGridCustom dgEpisode;
		private System.Windows.Forms.Label lblEpisodeText;
		private System.Windows.Forms.Label lblResNameText;
		private Velreto.Client.Common.VelretoButton btnSearch;
		private System.Windows.Forms.TextBox txtSearch;
		/// <summary>
		/// Row made by dt.NewRow but not yet added to dt; null means no episode is staged, which
		/// btnAdd_Click checks.
		/// </summary>
		private System.Data.DataRow dr;
		private System.Data.DataTable dt;
		/// <summary>
		/// A value of 1 makes IsValid demand at least one added row; a missing or non-numeric
		/// attribute leaves it at 0.
		/// </summary>
		private int Required;
		/// <summary>
		/// Cap on added rows that btnSearch_Click checks; 0 means no cap.
		/// </summary>
		private int MaxResidents;
		private System.Windows.Forms.GroupBox groupBox1;
		private bool EpisodeOnly;
		private System.ComponentModel.Container components = null;

		public CtrlMultipleEpisodeSearch()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Initialize(System.Xml.XmlNode Node)
		{
			// BuildDataGrid makes a new empty table on each call, so calling Initialize again
			// drops any rows already added.
			BuildDataGrid();
			//set up the datagrid
			if(this.dgEpisode.TableStyles.Count == 0)
			{
				DataGridTableStyle ts1 = new DataGridTableStyle();
				ts1.RowHeadersVisible = false; //<-- important for showing all columns
				// Matches the table name "Episodes" given in BuildDataGrid. EpisodeID gets no
				// column style, so it stays hidden while still carried in each row.
				ts1.MappingName = "Episodes";

				Velreto.Client.Common.DataGridTextBoxColumnCustom ES = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				ES.MappingName = "EpisodeNumber";
				ES.HeaderText = "Episode #";
				ES.Width = 187;
				ts1.GridColumnStyles.Add(ES);

				Velreto.Client.Common.DataGridTextBoxColumnCustom PT = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				PT.MappingName = "ClientNumber";
				PT.HeaderText = "Resident #";
				PT.Width = 187;
				ts1.GridColumnStyles.Add(PT);

				Velreto.Client.Common.DataGridTextBoxColumnCustom AM = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				AM.MappingName = "ResidentName";
				AM.HeaderText = "Resident Name";
				AM.Width = 265;
				ts1.GridColumnStyles.Add(AM);
				//add styles to grid

				this.dgEpisode.TableStyles.Add(ts1);
			}

			// Unlike the later attributes this read is not guarded, so a node without @name makes
			// SelectSingleNode return null and Initialize throws here.
			this.groupBox1.Text = Node.SelectSingleNode("@name").Value;
			try
			{
				this.Required = Convert.ToInt32(Node.SelectSingleNode("@required").Value);
			}
			catch{}
			try
			{
				// Only the exact string "1" turns EpisodeOnly on; a missing attribute is swallowed
				// and leaves it false.
				if ( Node.SelectSingleNode("@episodeonly").Value == "1" )
				{
					EpisodeOnly = true;
				}
			}
			catch{}
			try
			{
				this.MaxResidents = Convert.ToInt32(Node.SelectSingleNode("@maxresidents").Value);
			}
			catch{}


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public string IsValid()
		{
			string Result = "";
			// Counts only rows added with Add, not a row still staged in dr. An empty string means
			// valid.
			if ( Required ==1 && dt.Rows.Count == 0)
			{
				Result = groupBox1.Text + " required";
			}
			return Result;
		}

		public string GetResult()
		{
			// Example: one row with EpisodeNumber 7, ClientNumber 12, ResidentName "Doe, Jan" and
			// EpisodeID 3 yields <Parameter name="..."><Episode ResidentNumber="12"
			// EpisodeNumber="7" EpisodeName="Doe, Jan" EpisodeID="3"/></Parameter>. An empty table
			// yields an empty Parameter element.
			string R = "<Parameter name=\"" + SecurityElement.Escape(groupBox1.Text) + "\">";
			foreach(DataRow dr in dt.Rows)
			{
				R = R + "<Episode ResidentNumber=\"" + SecurityElement.Escape(dr["ClientNumber"].ToString()) + "\" "
					+ "EpisodeNumber=\"" + SecurityElement.Escape(dr["EpisodeNumber"].ToString()) + "\" "
					+ "EpisodeName=\"" + SecurityElement.Escape(dr["ResidentName"].ToString()) + "\" "
					+ "EpisodeID=\"" + dr["EpisodeID"].ToString() + "\""
					+ "/>";
			}

			R = R + "</Parameter>";
			return R;
		}

		public void SetResult(string Node)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// Wrapping the fragment in one root lets a string that holds several Parameter
				// elements load as one document.
				doc.LoadXml("<Parameters>" + Node + "</Parameters>");
				XmlNodeList Nl =doc.SelectNodes("Parameters/Parameter/Episode");
				foreach (XmlNode xNode1 in Nl)
				{
					// The local dr shadows the field, so a row staged by a search is left alone.
					// Rows are appended to whatever is already in dt.
					DataRow dr;
					dr = dt.NewRow();
					dr["EpisodeNumber"] = xNode1.SelectSingleNode("@EpisodeNumber").Value.ToString();
					dr["ClientNumber"] = xNode1.SelectSingleNode("@ResidentNumber").Value.ToString();
					dr["ResidentName"] = xNode1.SelectSingleNode("@EpisodeName").Value.ToString();
					// If an attribute is missing or EpisodeID is not an integer, the exception
					// ends the loop. Rows added before that point stay in the table.
					dr["EpisodeID"] = Convert.ToInt32(xNode1.SelectSingleNode("@EpisodeID").Value.ToString());
					dt.Rows.Add(dr);	
				}
			}
			catch{}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.txtEpisode = new System.Windows.Forms.TextBox();
			this.txtResName = new System.Windows.Forms.TextBox();
			this.dgEpisode = new Velreto.Client.Common.DataGridCustom();
			this.lblEpisodeText = new System.Windows.Forms.Label();
			this.lblResNameText = new System.Windows.Forms.Label();
			this.btnSearch = new Velreto.Client.Common.VelretoButton();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgEpisode)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnAdd);
			this.groupBox1.Controls.Add(this.txtEpisode);
			this.groupBox1.Controls.Add(this.txtResName);
			this.groupBox1.Controls.Add(this.dgEpisode);
			this.groupBox1.Controls.Add(this.lblEpisodeText);
			this.groupBox1.Controls.Add(this.lblResNameText);
			this.groupBox1.Controls.Add(this.btnSearch);
			this.groupBox1.Controls.Add(this.txtSearch);
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(768, 256);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Button";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAdd.Icon = "add_16";
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(676, 28);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.btnAdd.Size = new System.Drawing.Size(75, 26);
			this.btnAdd.TabIndex = 10;
			this.btnAdd.Text = "Add";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(btnAdd_Click);
			// 
			// txtEpisode
			// 
			this.txtEpisode.AccessibleName = "Episode #";
			this.txtEpisode.Location = new System.Drawing.Point(535, 32);
			this.txtEpisode.Name = "txtEpisode";
			this.txtEpisode.ReadOnly = true;
			this.txtEpisode.Size = new System.Drawing.Size(120, 20);
			this.txtEpisode.TabIndex = 9;
			// 
			// txtResName
			// 
			this.txtResName.AccessibleName = "Resident Name";
			this.txtResName.Location = new System.Drawing.Point(328, 32);
			this.txtResName.Name = "txtResName";
			this.txtResName.ReadOnly = true;
			this.txtResName.Size = new System.Drawing.Size(198, 20);
			this.txtResName.TabIndex = 8;
			// 
			// dgEpisode
			// 
			this.dgEpisode.AllowSorting = false;
			this.dgEpisode.BackColor = System.Drawing.Color.White;
			this.dgEpisode.BackgroundColor = System.Drawing.Color.White;
			this.dgEpisode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgEpisode.CaptionVisible = false;
			this.dgEpisode.DataMember = "";
			this.dgEpisode.EpisodeNumber = "";
			this.dgEpisode.FlatMode = true;
			this.dgEpisode.ForeColor = System.Drawing.Color.Black;
			this.dgEpisode.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgEpisode.Location = new System.Drawing.Point(16, 64);
			this.dgEpisode.MultipleEpisodes = false;
			this.dgEpisode.MultiSelect = false;
			this.dgEpisode.Name = "dgEpisode";
			this.dgEpisode.PanelName = null;
			this.dgEpisode.ParentRowsVisible = false;
			this.dgEpisode.ReadOnly = true;
			this.dgEpisode.RowHeadersVisible = false;
			this.dgEpisode.SelectionBackColor = System.Drawing.Color.White;
			this.dgEpisode.SelectionForeColor = System.Drawing.Color.Black;
			this.dgEpisode.Size = new System.Drawing.Size(639, 184);
			this.dgEpisode.TabIndex = 6;
			this.dgEpisode.TabStop = false;
			// 
			// lblEpisodeText
			// 
			this.lblEpisodeText.Location = new System.Drawing.Point(532, 16);
			this.lblEpisodeText.Name = "lblEpisodeText";
			this.lblEpisodeText.Size = new System.Drawing.Size(100, 16);
			this.lblEpisodeText.TabIndex = 3;
			this.lblEpisodeText.Text = "Episode #";
			// 
			// lblResNameText
			// 
			this.lblResNameText.Location = new System.Drawing.Point(325, 16);
			this.lblResNameText.Name = "lblResNameText";
			this.lblResNameText.Size = new System.Drawing.Size(100, 16);
			this.lblResNameText.TabIndex = 2;
			this.lblResNameText.Text = "Resident Name";
			// 
			// btnSearch
			// 
			this.btnSearch.AccessibleName = "Search";
			this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSearch.Icon = "search_16";
			this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearch.Location = new System.Drawing.Point(238, 28);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.btnSearch.Size = new System.Drawing.Size(75, 26);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "Search";
			this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(btnSearch_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.AccessibleName = "Search";
			this.txtSearch.Location = new System.Drawing.Point(16, 32);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(216, 20);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// CtrlMultipleEpisodeSearch
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "CtrlMultipleEpisodeSearch";
			this.Size = new System.Drawing.Size(778, 256);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgEpisode)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Example: with MaxResidents 3 and three rows added, this shows the message, disables
			// Add and skips the search. With MaxResidents 0 it never blocks.
			if( dt.Rows.Count == this.MaxResidents && this.MaxResidents > 0 )
			{
				MessageBox.Show("You have selected the max number of residents allowed.");
				btnAdd.Enabled = false;
			}
			else
			{
				FormClientSearch TempForm = new FormClientSearch(this.txtSearch.Text, EpisodeOnly);
				// The dialog opens only when the form's SearchContext has no episode after
				// construction; otherwise that context is used as it is.
				if(TempForm.SearchContext.EpisodeID == 0)
				{
					TempForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
					TempForm.ShowDialog(this.ParentForm);
				}
				// A positive EpisodeID means an episode was chosen. It is only staged in dr, and a
				// second search before Add replaces it.
				if (TempForm.SearchContext.EpisodeID > 0)
				{
					this.txtEpisode.Text = TempForm.SearchContext.EpisodeNumber;
					this.txtResName.Text = TempForm.SearchContext.LastName + " , " + TempForm.SearchContext.FirstName;
					dr = dt.NewRow();
					dr["EpisodeNumber"] = TempForm.SearchContext.EpisodeNumber;
					dr["ClientNumber"] = TempForm.SearchContext.ClientNumber;
					dr["ResidentName"] = TempForm.SearchContext.LastName + ", " + TempForm.SearchContext.FirstName;
					dr["EpisodeID"] = TempForm.SearchContext.EpisodeID;
				}			
			}
			// Cleared on every path, including the blocked one.
			this.txtSearch.Text = "";
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
				if (this.dr == null)
				{
					MessageBox.Show("Please select an episode.");
					return;
				}
			
			// Added while the grid is unbound: Mono's grid, told of a first row, moves to it before it has made
			// its rows, fails (the DataView drops the error) and never shows the rows; bound again it makes them.
			this.dgEpisode.DataSource = null;
			dt.Rows.Add(dr);
			this.dgEpisode.DataSource = this.dt;
			// A DataRow that already belongs to a table throws if added again. Clearing dr also
			// makes the next click ask for a new search.
			dr= null;
			this.txtEpisode.Text = "";
			this.txtResName.Text = "";		
		}

		private void txtSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Going through the button makes Enter take the same MaxResidents check as a click.
			if ( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return )
				btnSearch.PerformClick();
		}

		private void BuildDataGrid()
		{
			dt = new DataTable("Episodes");
			dt.Columns.Add("EpisodeNumber", typeof(string));
			dt.Columns.Add("ClientNumber", typeof(string));
			dt.Columns.Add("ResidentName", typeof(string));
			// Typed int to match the Convert.ToInt32 in SetResult.
			dt.Columns.Add("EpisodeID", typeof(int));

			this.dgEpisode.DataSource = this.dt;
		}
	}
}
