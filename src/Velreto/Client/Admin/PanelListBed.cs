/*
 * A user control lists bed prices for the current organisation unit in a read-only grid and lets a
 * user with read-write access add prices. Initialize checks access, fills the service combo and
 * calls ResetData, which fetches the bed list from the server and binds a sorted DataView filtered
 * by service. The two set buttons open a price dialog, build a one-row ListPrice dataset, send it
 * to the server and then call ResetData to reload. dsListBed and dvPricing are shared by these
 * methods, and Initialized controls whether a combo change rebuilds the view.
 */
namespace Velreto.Client.Admin
{
	/// <summary>
	/// UserControl PanelListBed.
	/// </summary>
	public class PanelListBed : Velreto.Client.Common.CustomUserControl
	{
		//containers
		private Velreto.Client.Common.DataGridCustom dgListBed;
		private Velreto.Client.Common.VelretoButton btnSetAll;
		private System.ComponentModel.Container components = null;
		private System.Data.DataSet dsListBed;
		private Admin.FormBedListPrice frmBedList;
		private Velreto.Client.Common.VelretoButton btnReset;
		private Velreto.Client.Common.CustomComboBox cmbService;
		private Admin.FormBedListPriceSet frmBedListSet;
		private System.Data.DataView dvPricing;
		/// <summary>
		/// False until Initialize finishes; while false, cmbService_SelectedIndexChanged does
		/// nothing, so the SelectedIndex change during setup cannot build a view before dsListBed
		/// is loaded.
		/// </summary>
		private bool Initialized;

		/// <summary>
		/// Constructor for bed component.
		/// </summary>
		public PanelListBed()
		{
			InitializeComponent();
		}

		/// <returns>
		/// Whether or not it is in edit mode
		/// </returns>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Called each time tab is clicked. Begin search by filling component.
		/// </summary>
		/// <returns>
		/// Whether or not it initialized
		/// </returns>
		public bool Initialize()
		{
			// Reset on every call, so a failed access check leaves combo changes disabled.
			Initialized = false;

			// Any access level other than READ_WRITE hides the control and returns false without
			// loading data.
			if (((SecurityContext) Cache.GetCacheObject("SecurityContext")).CheckAccess("List Price Bed", "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}

			// Item order sets the service mapping used everywhere below: index 1 means ServiceID
			// 16, and any other index means ServiceID 7.
			cmbService.Items.Clear();
			cmbService.Items.Add("Bed Charge");
			cmbService.Items.Add("CR Assessment");
			// Fires SelectedIndexChanged, but Initialized is still false here, so only ResetData
			// below builds the view.
			cmbService.SelectedIndex = 0;

			ResetData();

			this.Visible = true;
			
			Initialized = true;

			return true;
		}

		/// <summary>
		/// Replaces dsListBed with a fresh copy from the server on every call, then rebuilds
		/// dvPricing over it, so edits made elsewhere show up after a reload.
		/// </summary>
		private void ResetData()
		{
			Velreto.ServerProxy.Maintenance m = new Velreto.Server.Maintenance();

			dsListBed = m.GetListBed(((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID,
			  ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());


			// Table styles stay on the grid between reloads, so they are built only on the first
			// call.
			if (this.dgListBed.TableStyles.Count == 0)
			{
				//Creates the DataGridTableStyle and sets the MappingName to the DataTable.
				System.Windows.Forms.DataGridTableStyle dgTableStyle = new System.Windows.Forms.DataGridTableStyle();
				dgTableStyle.RowHeadersVisible = false;
				// Must equal the DataTable name that dvPricing wraps, or the grid ignores these
				// column styles.
				dgTableStyle.MappingName = "ListBed";
                                     
				//Sets the style of each column in the table.
				System.Windows.Forms.DataGridColumnStyle dgColumnName = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				// Mapping names must match the server's column names exactly, so this keeps the
				// column's spelling while the header shows the corrected word.
				dgColumnName.MappingName = "Accomodation";
				dgColumnName.HeaderText = "Accommodation";
				dgColumnName.Width = 100;

				System.Windows.Forms.DataGridColumnStyle dgColumnBed = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				dgColumnBed.MappingName = "UnitName";
				dgColumnBed.HeaderText = "Unit";
				dgColumnBed.Width = 90;

				System.Windows.Forms.DataGridColumnStyle dgColumnRm = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				dgColumnRm.MappingName = "RoomName";
				dgColumnRm.HeaderText = "Room";
				dgColumnRm.Width = 90;

				System.Windows.Forms.DataGridColumnStyle dgColumnBed2 = new Velreto.Client.Common.DataGridTextBoxColumnCustom();
				dgColumnBed2.MappingName = "Name";
				dgColumnBed2.HeaderText = "Bed";
				dgColumnBed2.Width = 100;

				//Add a MoneyColumnStyle and set its MappingName to the amount column in the DataTable.
				System.Windows.Forms.DataGridColumnStyle dgColumnAmt = new Velreto.Client.Common.DataGridMoneyColumn();
				dgColumnAmt.MappingName = "BedPrice";
				dgColumnAmt.HeaderText = "Price";
				dgColumnAmt.Width = 68;

				System.Windows.Forms.DataGridColumnStyle dgColDate2 = new Velreto.Client.Common.DataGridShortDateColumn();
				dgColDate2.MappingName = "BedDate";
				dgColDate2.HeaderText = "Effective Date";
				dgColDate2.Width = 80;

				//Add the styles to the Grid.
				this.AddGridColumn(dgColumnName, dgTableStyle);
				this.AddGridColumn(dgColumnBed, dgTableStyle);
				this.AddGridColumn(dgColumnRm, dgTableStyle);
				this.AddGridColumn(dgColumnBed2, dgTableStyle);
				this.AddGridColumn(dgColumnAmt, dgTableStyle);
				this.AddGridColumn(dgColDate2, dgTableStyle);
				this.dgListBed.TableStyles.Add(dgTableStyle);
			}
 
			string sFilter;

			
			sFilter = "";

			// Same index-to-service rule as in Initialize and both save handlers; changing one
			// without the others would filter and save different services.
			if (this.cmbService.SelectedIndex == 1)
			{
				sFilter = "ServiceID = 16";
			}
			else
			{
				sFilter = "ServiceID = 7";
			}

			this.dgListBed.DataSource = null;

                        // Sorting by unit, room, bed and then date keeps each bed's prices
                        // together in date order; CurrentRows leaves out deleted rows.
                        dvPricing = new System.Data.DataView(dsListBed.Tables["ListBed"], sFilter, "UnitName, RoomName, BedID, BedDate", System.Data.DataViewRowState.CurrentRows);


			// The grid shows dvPricing, so grid positions index into this filtered, sorted view
			// and not into the underlying table.
			this.dgListBed.DataSource = dvPricing;
		}

		private void AddGridColumn(System.Windows.Forms.DataGridColumnStyle cs, System.Windows.Forms.DataGridTableStyle ts)
		{
			ts.GridColumnStyles.Add(cs);
		}

		public bool SaveChanges()
		{
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
                        this.dgListBed = new Velreto.Client.Common.DataGridCustom();
			this.btnSetAll = new Velreto.Client.Common.VelretoButton();
			this.btnReset = new Velreto.Client.Common.VelretoButton();
			this.cmbService = new Velreto.Client.Common.CustomComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dgListBed)).BeginInit();
			this.SuspendLayout();
			// 
			// dgListBed
			// 
			this.dgListBed.AllowSorting = false;
			this.dgListBed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.dgListBed.BackColor = System.Drawing.Color.White;
			this.dgListBed.BackgroundColor = System.Drawing.Color.White;
			this.dgListBed.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgListBed.CaptionVisible = false;
			this.dgListBed.DataMember = "";
			this.dgListBed.EpisodeNumber = "";
			this.dgListBed.FlatMode = true;
			this.dgListBed.ForeColor = System.Drawing.Color.Black;
			this.dgListBed.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dgListBed.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgListBed.Location = new System.Drawing.Point(128, 37);
			this.dgListBed.MultipleEpisodes = false;
			this.dgListBed.MultiSelect = false;
            this.dgListBed.Name = "dgListBed";
			this.dgListBed.PanelName = "";
			this.dgListBed.ParentRowsVisible = false;
			this.dgListBed.ReadOnly = true;
			this.dgListBed.RowHeadersVisible = false;
			this.dgListBed.SelectionBackColor = System.Drawing.Color.White;
			this.dgListBed.SelectionForeColor = System.Drawing.Color.Black;
			this.dgListBed.Size = new System.Drawing.Size(528, 511);
			this.dgListBed.TabIndex = 0;
			// 
			// btnSetAll
			// 
			this.btnSetAll.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnSetAll.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSetAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSetAll.Icon = "";
			this.btnSetAll.Location = new System.Drawing.Point(581, 6);
			this.btnSetAll.Name = "btnSetAll";
			this.btnSetAll.Size = new System.Drawing.Size(75, 23);
			this.btnSetAll.TabIndex = 4;
			this.btnSetAll.Text = "Set All";
			this.btnSetAll.UseVisualStyleBackColor = false;
			this.btnSetAll.Click += new System.EventHandler(this.btnSetAll_Click);
			// 
			// btnReset
			// 
			this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnReset.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnReset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnReset.Icon = "";
			this.btnReset.Location = new System.Drawing.Point(500, 6);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(75, 23);
			this.btnReset.TabIndex = 5;
			this.btnReset.Text = "Set";
			this.btnReset.UseVisualStyleBackColor = false;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// cmbService
			// 
			this.cmbService.AccessibleName = "Service";
			this.cmbService.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cmbService.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbService.Location = new System.Drawing.Point(128, 8);
			this.cmbService.Name = "cmbService";
			this.cmbService.Size = new System.Drawing.Size(168, 21);
			this.cmbService.TabIndex = 22;
			this.cmbService.SelectedIndexChanged += new System.EventHandler(this.cmbService_SelectedIndexChanged);
			// 
			// PanelListBed
			// 
			this.Controls.Add(this.cmbService);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnSetAll);
			this.Controls.Add(this.dgListBed);
			this.Name = "PanelListBed";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgListBed)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
		}

		/// <summary>
		/// Opens the set dialog with 0 instead of a bed ID and saves one row for the accommodation
		/// chosen in the dialog.
		/// </summary>
		private void btnSetAll_Click(object sender, System.EventArgs e)
		{
			this.frmBedListSet = new Admin.FormBedListPriceSet(0);
			this.frmBedListSet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.frmBedListSet.ShowDialog(this.ParentForm);

			// Cancelling the dialog sends nothing and leaves the grid as it was.
			if (this.frmBedListSet.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// The table and column names here form the shape that SetBedListPrice receives,
				// and both set handlers build it the same way.
				System.Data.DataSet ds = new System.Data.DataSet("ListDS");
				System.Data.DataTable dt = new System.Data.DataTable("ListPrice");
				dt.Columns.Add(new System.Data.DataColumn("BedID", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("EffectiveDate", typeof(System.DateTime)));
				dt.Columns.Add(new System.Data.DataColumn("BedPrice", typeof(decimal)));
				dt.Columns.Add(new System.Data.DataColumn("FacilityID", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("xAccomodationID", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("ServiceID", typeof(int)));
				ds.Tables.Add(dt);

				System.Data.DataRow dr = ds.Tables["ListPrice"].NewRow();
				// 0 stands in place of a specific bed here, unlike btnReset_Click, which sends the
				// selected row's BedID.
				dr["BedID"] = 0;
				// The dialog's text is parsed directly; text that is not a date or decimal throws
				// here, before anything reaches the server.
				dr["EffectiveDate"] = System.DateTime.Parse(this.frmBedListSet.dtpcDate.Text);
				dr["BedPrice"] = System.Convert.ToDecimal(this.frmBedListSet.txtPrice.Text);
				dr["FacilityID"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
				dr["xAccomodationID"] = this.frmBedListSet.cmbAccomodation.SelectedValue;
				// Saves under the service currently shown in the grid, using the same index rule
				// as the filter.
				dr["ServiceID"] = (this.cmbService.SelectedIndex == 1 ? 16 : 7);

				ds.Tables["ListPrice"].Rows.Add(dr);

				Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", "server");
	
				Velreto.ServerProxy.Maintenance m = new Velreto.Server.Maintenance();
				m.SetBedListPrice(ds, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// Reloads from the server so the new price appears; this also rebinds the grid, so
				// the previous selection is lost.
				ResetData();
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CurrencyManager cm =
				(System.Windows.Forms.CurrencyManager)
				this.BindingContext[dvPricing];

			if (cm.Position >= 0)
			{
				int bigTripleID = (int) dvPricing[cm.Position]["BigTripleID"];

				if (bigTripleID > 0)
				{
					this.frmBedList = new FormBedListPrice();

					this.frmBedList.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
					this.frmBedList.ShowDialog(this.ParentForm);

					if (this.frmBedList.DialogResult == System.Windows.Forms.DialogResult.OK)
					{
						Velreto.ServerProxy.Maintenance m = new Velreto.Server.Maintenance();
						m.UpdateBedListPrice(
							bigTripleID,
							System.Convert.ToDecimal(this.frmBedList.txtPrice.Text),
							((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

						ResetData();
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("You can only edit a record that has an effective date. Choose Set to add a price to this bed.");
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("You must select a bed to edit.");
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// The CurrencyManager for dvPricing gives the grid's current row; Position is -1 when
			// the view has no rows.
			System.Windows.Forms.CurrencyManager cm =
				(System.Windows.Forms.CurrencyManager)
				this.BindingContext[dvPricing];

			if (cm.Position >= 0)
			{
				// Reads BedID from the selected row of the sorted view, so any of a bed's dated
				// rows gives the same bed.
				int bedID = (int) dvPricing[cm.Position]["BedID"];

				this.frmBedListSet = new FormBedListPriceSet(bedID);
				this.frmBedListSet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				this.frmBedListSet.ShowDialog(this.ParentForm);

				// Apart from the BedID, the row sent is built exactly as in btnSetAll_Click.
				if (this.frmBedListSet.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					System.Data.DataSet ds = new System.Data.DataSet("ListDS");
					System.Data.DataTable dt = new System.Data.DataTable("ListPrice");
					dt.Columns.Add(new System.Data.DataColumn("BedID", typeof(int)));
					dt.Columns.Add(new System.Data.DataColumn("EffectiveDate", typeof(System.DateTime)));
					dt.Columns.Add(new System.Data.DataColumn("BedPrice", typeof(decimal)));
					dt.Columns.Add(new System.Data.DataColumn("FacilityID", typeof(int)));
					dt.Columns.Add(new System.Data.DataColumn("xAccomodationID", typeof(int)));
					dt.Columns.Add(new System.Data.DataColumn("ServiceID", typeof(int)));
					ds.Tables.Add(dt);

					System.Data.DataRow dr = ds.Tables["ListPrice"].NewRow();
					// Ties the new price to the selected bed, while the accommodation still comes
					// from the dialog.
					dr["BedID"] = bedID;
					dr["EffectiveDate"] = System.DateTime.Parse(this.frmBedListSet.dtpcDate.Text);
					dr["BedPrice"] = System.Convert.ToDecimal(this.frmBedListSet.txtPrice.Text);
					dr["FacilityID"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
					dr["xAccomodationID"] = this.frmBedListSet.cmbAccomodation.SelectedValue;
					dr["ServiceID"] = (this.cmbService.SelectedIndex == 1 ? 16 : 7);

					ds.Tables["ListPrice"].Rows.Add(dr);

					Velreto.Client.Common.CommonFunctions.TZProcessDataSet(ds, "server", "server");
	
					Velreto.ServerProxy.Maintenance m = new Velreto.Server.Maintenance();
					m.SetBedListPrice(ds, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

					ResetData();
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("You must select a bed to reset.");
			}
		}

		/// <summary>
		/// Re-filters the cached dsListBed without calling the server, so switching services shows
		/// data from the last ResetData.
		/// </summary>
		private void cmbService_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skips work until Initialize has loaded dsListBed; without this check the
			// SelectedIndex set during setup would reach a null dataset on the first call.
			if (this.Initialized)
			{
				string sFilter = "";

				if (this.cmbService.SelectedIndex == 1)
				{
					sFilter = "ServiceID = 16";
				}
				else
				{
					sFilter = "ServiceID = 7";
				}

				// The grid is unbound first and then rebound to a new view built with the same
				// sort as ResetData, so rows stay ordered by unit, room, bed and date.
				this.dgListBed.DataSource = null;

				dvPricing = new System.Data.DataView(dsListBed.Tables["ListBed"], sFilter, "UnitName, RoomName, BedID, BedDate", System.Data.DataViewRowState.CurrentRows);


				this.dgListBed.DataSource = dvPricing;
			}
		}
	}
}
